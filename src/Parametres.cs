/*
 * Settings page whose only action is a logout toolbar item. Logging out clears the stored login
 * flags and the current user, then shows the login page modally.
 */
using System;

using Xamarin.Forms;

namespace TelneVo
{
    public class Parametres : ContentPage
    {
        public Parametres()
        {

            Title = "Paramètres";
            BackgroundColor = Color.White;

            ToolbarItem logout = new ToolbarItem { Text = "Déconnexion" };
            logout.Clicked += onLogoutClicked;
            // Handlers run in subscription order. onLogoutClicked returns at its first await, so
            // this pop runs while the login page is being shown, removing Parametres from the
            // stack behind it.
            logout.Clicked += (object sender, EventArgs e) =>
            {
                Navigation.PopAsync();
            };

            ToolbarItems.Add(logout);
        }

        public async void onLogoutClicked(object sender, EventArgs e)
        {
            // The flag is stored as the string form of false, not as a bool.
            Application.Current.Properties["logged"] = false.ToString();
            Application.Current.Properties.Remove("mainUser");

            // A fresh empty User replaces the old one rather than null.
            App.mainUser = new User();
            App.IsUserLoggedIn = false;

            await Navigation.PushModalAsync(new LoginPage());
        }
    }
}
