/*
 * Simple page titled "Les Partenariats" that shows only one fixed black text label on a white
 * background.
 */
using Xamarin.Forms;

namespace TelneVo
{
    public class Partenariats : ContentPage
    {
        public Partenariats()
        {
            Title = "Les Partenariats";
            BackgroundColor = Color.White;

            Content = new StackLayout { 
                Children = {
                    new Label { Text = "C'est les Partenariats", TextColor = Color.Black }
                }
            };
        }
    }
}
