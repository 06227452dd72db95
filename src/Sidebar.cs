/*
 * Builds a page whose only content is a grouped list of sidebar entries. Each SidebarGroup
 * supplies a header label through Groupe, and each SidebarItem in it supplies an icon and a title.
 * The list draws rows with SidebarCell and headers with SidebarHeader, binding their public
 * controls to those properties by name. The finished list is kept in a field and exposed
 * read-only.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;

namespace TelneVo
{
    public class Sidebar : ContentPage
    {
        /// <summary>
        /// Assigned once in the constructor and not replaced afterwards in this class.
        /// </summary>
        ListView listSidebar;
        public ListView ListView { get { return listSidebar; } }

        public Sidebar()
        {

            //Création du contenu
            var lstGrp = new List<SidebarGroup>()
            {
                new SidebarGroup("Accueil"){
                    // TargetType carries the page type for the entry; the row template only
                    // displays Title and ImgSource.
                    new SidebarItem { Title="Le BDE", ImgSource="groupe.png", TargetType=typeof(BDE) },
                    new SidebarItem { Title="Clubs", ImgSource="groupe.png", TargetType=typeof(ClubsAssoSports) },
                    new SidebarItem { Title="Partenariats", ImgSource="groupe.png", TargetType=typeof(Partenariats) }
                },
                new SidebarGroup("Services"){
                    new SidebarItem { Title="Camionnette", ImgSource="camionette.png", TargetType=typeof(Camionnette) },
                    new SidebarItem { Title="MDE", ImgSource="groupe.png", TargetType=typeof(MDE) }
                },
                new SidebarGroup(""){
                    new SidebarItem { Title="Paramètres", ImgSource="parametres.png", TargetType=typeof(Parametres) }
                }
            };

            //Création des items
            listSidebar = new ListView
            {
                ItemsSource = lstGrp,
                ItemTemplate = new DataTemplate(() =>
                {
                    // A new cell is built for each row; the binding paths are plain strings, so
                    // they must match the SidebarItem property names exactly, or the control stays
                    // empty.
                    var cell = new SidebarCell();
                    cell.img.SetBinding(Image.SourceProperty, "ImgSource");
                    cell.text.SetBinding(Label.TextProperty, "Title");
                    return cell;
                }),
                BackgroundColor = Ressources.bleuClair,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                IsGroupingEnabled = true,
                GroupDisplayBinding = new Binding("Groupe"),
                GroupHeaderTemplate = new DataTemplate(() =>
                {
                    // Headers bind to SidebarGroup.Groupe; the last group has an empty name, so
                    // its header shows an empty label above the yellow line.
                    var header = new SidebarHeader();
                    header.text.SetBinding(Label.TextProperty, "Groupe");
                    // Setting the header background to the list colour keeps headers from standing
                    // out against the rows.
                    header.layout.SetValue(VisualElement.BackgroundColorProperty, Ressources.bleuClair);
                    return header;
                }),
            };
                
            //Création du conteneur
            Padding = new Thickness(20, Device.OnPlatform(30, 10, 10), 0, 0);
            // Matches the list background, so the padding area around the list looks the same as
            // the list.
            BackgroundColor = Ressources.bleuClair;
            Icon = "hamburger.png";
            Title = "Sidebar";
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { listSidebar }
            };
        }
    }
}
