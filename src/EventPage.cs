/*
 * Builds a read-only page for one event from an EventItem. The header is a shadowed frame that
 * stacks an optional image above an 80-unit-high row; that row holds a date column, a thin
 * divider, and the name and location. The event's post content sits below the frame. All the work
 * happens in the constructor, and the page keeps no state once it is built.
 */
using Xamarin.Forms;

namespace TelneVo
{
    public class EventPage : ContentPage
    {
        public EventPage(EventItem eventItem)
        {
            // The same value also fills the bold title label below.
            Title = eventItem.event_name;
            BackgroundColor = Color.White;
            
            var title = new Label
            {
                Text = eventItem.event_name,
                TextColor = Ressources.bleuFonce,
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
            };

            var location = new Label
            {
                Text = eventItem.location_name,
                TextColor = Ressources.bleuFonce,
                FontSize = 15,
            };

            // Only a width is requested, so its height comes from the horizontal dateStack it sits
            // in, which makes it a one-unit vertical divider at half opacity.
            var line = new BoxView()
            {
                BackgroundColor = Color.Black,
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Start,
                Opacity = 0.5
            };

            var titleLayout = new StackLayout
            {
                Padding = 0,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,

                Children = { title, location }
            };

            // dateString is shown exactly as the item supplies it, so any formatting must already
            // be done by EventItem.
            var date = new Label
            {
                FontSize = 25,
                TextColor = Ressources.bleuFonce,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,

                Text = eventItem.dateString
            };

            // Setting both WidthRequest and MinimumWidthRequest to 80 keeps the date column from
            // being squeezed when a long title in titleLayout competes for the row's width.
            var dateStack = new StackLayout()
            {
                WidthRequest = 80,
                MinimumWidthRequest = 80,
                Padding = new Thickness(10, 0, 0, 0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10,
                Children = {date, line }
            };

            // The fixed height of 80 caps the row, so a title and location that need more vertical
            // room than that get less space.
            var descriptionBox = new StackLayout()
            {
                HeightRequest = 80,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,

                Children = {dateStack, titleLayout}
            };

            // IsVisible is tied to HasImage, and a hidden view takes no space in a StackLayout, so
            // an event without an image collapses the header to just descriptionBox.
            var image = new Image()
            {
                HeightRequest = 200,
                Aspect = Aspect.AspectFill,
                Source = eventItem.imageSource,
                IsVisible = eventItem.HasImage
            };

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,

                Children = { new StackLayout {
                               Children = {image}},
                               descriptionBox }
            };

            // Padding 0 lets the image and the date row run to the frame's outline, which is drawn
            // in the same dark blue as the text.
            var headerFrame = new Frame
            {
                Content = headerLayout,
                HasShadow = true,
                OutlineColor = Ressources.bleuFonce,
                BackgroundColor = Ressources.gris,
                IsClippedToBounds = false,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 0
            };

            // The post content goes into a Label as plain text.
            var description = new Label
            {
                Text = eventItem.post_content,
                TextColor = Color.Black
            };

            var descriptionLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10, 5, 10, 0),
                Children = { description }
            };

            var mainLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { headerFrame, descriptionLayout }
            };

            // Content is assigned only after the whole tree is built, so the page gets the
            // finished header and description in one step.
            Content = mainLayout;
        }
    }
}
