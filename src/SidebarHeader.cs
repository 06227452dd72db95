using Xamarin.Forms;

namespace TelneVo
{
    public class SidebarHeader : ViewCell
    {
        public StackLayout layout { get; set; }
        public Label text { get; set; }
        public BoxView ligne { get; set; }

        public SidebarHeader()
        {
            //Création du contenu
            ligne = new BoxView
            {
                HeightRequest = 2,
                BackgroundColor = Ressources.jaune
            };
            text = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 22,
                TextColor = Ressources.jaune
            };

            //Création de la cellule
            layout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { text, ligne }
            };
            // Assigning View makes the stack the header's rendered content.
            View = layout;
        }
    }
}
