/*
 * Root page that pairs a Sidebar as master with a navigation stack, whose first page is Accueil,
 * as detail. Choosing a sidebar entry builds a new page from the entry's type and pushes it onto
 * the detail stack. Each time the root appears without a logged-in user, a login page is shown
 * modally.
 */
using System;

using Xamarin.Forms;

namespace TelneVo
{
    public class MainPage : MasterDetailPage
    {
        /// <summary>
        /// Kept as a field so OnItemSelected can reach its ListView to clear the selection.
        /// </summary>
        Sidebar sidebar;

        public MainPage()
        {
            sidebar = new Sidebar();
            Master = sidebar;
            Detail = new NavigationPage(new Accueil()) { BarBackgroundColor = Ressources.bleuClair, BarTextColor = Ressources.bleuGris };

            // Listen for the ItemSelected event on the sidebar to switch the detail page.
            sidebar.ListView.ItemSelected += OnItemSelected;
        }

        /// <summary>
        /// This runs every time the page appears, so the login check repeats after any modal page
        /// closes.
        /// </summary>
        protected override async void OnAppearing() 
        {
            if (!App.IsUserLoggedIn) 
            {
                await Navigation.PushModalAsync(new LoginPage());
            }
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as SidebarItem;
            if (item != null)
            {
                // TargetType must be a Page with a public parameterless constructor, or the
                // creation or cast throws. Each pick pushes a fresh instance, so the stack grows
                // rather than being replaced.
                Detail.Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType));
                // Clearing the selection lets the same entry be picked again. It fires
                // ItemSelected once more with null, and the null check ignores that.
                sidebar.ListView.SelectedItem = null;
                IsPresented = false;
            }
        }
    }
}
