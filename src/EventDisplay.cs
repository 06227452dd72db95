/*
 * Builds the list cell for one event: a card with an optional image above a row that holds the
 * date, the text and a details icon, divided by thin vertical lines. Every shown value comes from
 * bindings on the cell's BindingContext. The items must therefore expose event_name,
 * location_name, dateString, imageSource and HasImage, as the items prepared by EventControl do.
 * All the views are built once in the constructor and exposed as properties.
 */
using Xamarin.Forms;

namespace TelneVo
{
    public class EventDisplay : ViewCell
    {
        public Label Title { get; set; }
        public Label Detail { get; set; }
        public Label Date { get; set; }
        public Image Img { get; set; }
        public StackLayout layoutTxt { get; set; }
        public StackLayout layoutDate { get; set; }
        public StackLayout layoutMore { get; set; }
        public StackLayout layoutEvent { get; set; }
        public StackLayout layoutImage { get; set; }
        public BoxView ligneGauche { get; set; }
        public BoxView ligneDroite { get; set; }
        public Frame frame { get; set; }        

        public EventDisplay()
        {
            // Title label
            Title = new Label {
                TextColor = Ressources.bleuFonce,
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
            };
            // Bindings use property names given as strings, so renaming a property on the item
            // leaves the label empty without any error.
            Title.SetBinding(Label.TextProperty, "event_name");

            // Detail label
            Detail = new Label {
                TextColor = Ressources.bleuFonce,
                FontSize = 15,
            };
            Detail.SetBinding(Label.TextProperty, "location_name");


            //Séparateur
            ligneGauche = new BoxView{
                BackgroundColor = Color.Black,
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Start,
                Opacity = 0.5
            };

            ligneDroite = new BoxView{
                BackgroundColor = Color.Black,
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.End,
                Opacity = 0.5
            };

            // Text Layout
            layoutTxt = new StackLayout {
                Padding = 0,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { Title , Detail }
            };

            // Date label
            Date = new Label {
                FontSize = 25,
                TextColor = Ressources.bleuFonce,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // dateString holds the day and the month on two lines, so they appear stacked in the
            // date column.
            Date.SetBinding(Label.TextProperty, "dateString");

            // Date Layout
            layoutDate = new StackLayout {
                WidthRequest = 80,
                MinimumWidthRequest = 80,
                Padding = new Thickness(10,0,0,0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
                Children = { Date, ligneGauche }
            };

            // The right-hand block is a separator and then a details.png icon 30 wide, pushed to
            // the end of the row.
            layoutMore = new StackLayout{
                Padding = new Thickness(0,0,10,0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
                Children = { ligneDroite , new Image {Source = "details.png" , WidthRequest = 30} }
            };

            // AllXamLayout
            layoutEvent = new StackLayout{
                HeightRequest = 80,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children = { layoutDate, layoutTxt ,layoutMore  }
            };

            //IMAGEVIEW
            Img = new Image {
                Aspect = Aspect.AspectFit,
                HeightRequest = 120,
            };
            Img.SetBinding(Image.SourceProperty, "imageSource");
            // When HasImage is false the image is hidden and the card shrinks to just the event
            // row; the 120 height applies only when the image is shown.
            Img.SetBinding(Image.IsVisibleProperty, "HasImage");

            layoutImage = new StackLayout() {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children = {
                    new StackLayout() {
                        Children = { Img},
                    },
                    layoutEvent
                },
            };

            //FRAME
            frame = new Frame {
                Content = layoutImage,
                HasShadow = true,
                OutlineColor = Ressources.bleuFonce,
                BackgroundColor = Ressources.gris,
                IsClippedToBounds = false,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 0,
            };


            // Main Layout
            View = new ContentView() {
                Padding = new Thickness(0, 10, 0, 10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = frame
            };
        }
    }
}
