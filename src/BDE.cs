/*
 * Loads the BDE members from the JSON text in Ressources and sets each member's display name and
 * picture. It then shows them in a ListView grouped by section, with a YellowHeader per group
 * bound to the section. Choosing a row pushes a ContactBDE page for that member and clears the
 * selection.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

using Xamarin.Forms;

namespace TelneVo
{
    /// <summary>
    /// Liste des membres du BDE, groupés par section; un membre choisi ouvre la page pour le
    /// contacter.
    /// </summary>
    public class BDE : ContentPage
    {
        ListView listMembres;

        public BDE()
        {
            Title = "Le BDE";
            BackgroundColor = Color.White;

            var membres = JsonConvert.DeserializeObject<List<MembreBDE>>(Ressources.listeMembresBDEJson);
            foreach (var membre in membres)
            {
                // The row's TextCell binds to nomComplet, so the name is built here: prenom "Inès"
                // and nom "Garnier" give "Inès Garnier".
                membre.nomComplet = membre.prenom + " " + membre.nom;
                membre.imgSource = "logoBDE.png";
            }

            listMembres = new ListView
            {
                // Les sections gardent l'ordre des données.
                ItemsSource = membres.GroupBy(membre => membre.section).ToList(),
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell { TextColor = Ressources.bleuFonce, DetailColor = Color.Gray };
                    cell.SetBinding(TextCell.TextProperty, "nomComplet");
                    cell.SetBinding(TextCell.DetailProperty, "poste");
                    return cell;
                }),
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsGroupingEnabled = true,
                GroupDisplayBinding = new Binding("Key"),
                GroupHeaderTemplate = new DataTemplate(() =>
                {
                    YellowHeader header = new YellowHeader();
                    // Each group is an IGrouping keyed by section, so Key is the section text
                    // shown in the header.
                    header.text.SetBinding(Label.TextProperty, "Key");
                    return header;
                }),
            };
            listMembres.ItemSelected += onMembreSelected;

            Content = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Children = { listMembres }
            };
        }

        void onMembreSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem back to null below raises ItemSelected again with a null item,
            // and the null check makes that second call do nothing. Clearing also lets the same
            // member be chosen again after coming back.
            var membre = e.SelectedItem as MembreBDE;
            if (membre != null)
            {
                Navigation.PushAsync(new ContactBDE(membre));
                listMembres.SelectedItem = null;
            }
        }
    }
}
