/*
 * Lays out one sidebar row as a 40×40 image followed by a large, vertically centred label in a
 * horizontal stack. The controls are public so that the list's item template can bind them after
 * construction.
 */
using Xamarin.Forms;

namespace TelneVo
{
    public class SidebarCell : ViewCell
    {
        public StackLayout layout { get; set; }
        public Label text { get; set; }
        public Image img { get; set; }

        public SidebarCell()
        {
            //Création du contenu
            img = new Image
            {
                HeightRequest = 40,
                WidthRequest = 40,
            };
            text = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Ressources.bleuGris
            };

            //Création de la cellule
            layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { img, text }
            };
            // Assigning View makes the stack the cell's rendered content.
            View = layout;
        }
    }
}
