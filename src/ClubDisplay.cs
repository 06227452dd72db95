/*
 * A list row for one club: the row's BindingContext supplies "user_login" to the bold title and
 * "ImgSource" to the left image. The row is built left to right as image, text, then a fixed
 * details icon, framed on white and padded at the top so rows are spaced apart.
 */
using Xamarin.Forms;

namespace TelneVo
{
	public class ClubDisplay : ViewCell
	{
		public Label Title{ get; set; }
		public Image Img{ get; set; }
		public Label IDclub{ get; set; }

		public StackLayout layoutTxt{ get; set; }
		public StackLayout layoutMore{ get; set; }
		public StackLayout layoutImg{ get; set; }
		public StackLayout layout{ get; set; }
		public Frame frame{ get; set; }


		public ClubDisplay ()
		{
			Title = new Label {
				TextColor = Ressources.bleuFonce, 
				FontSize = 20, 
				FontAttributes = FontAttributes.Bold
			};
			// The text comes from the bound item's user_login, so the row shows whatever club
			// object the list hands it.
			Title.SetBinding (Label.TextProperty, "user_login");

			layoutTxt = new StackLayout {
				Padding=0,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.CenterAndExpand,
				Children = {
					Title
				}
			};

			// Fixed icon at the right end; it is not bound, so every row shows the same one.
			layoutMore = new StackLayout {
				Padding=new Thickness(10,0,10,0),
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.End,
				VerticalOptions=LayoutOptions.FillAndExpand,

				Children = {
					new Image {
						Source = "detailsClubs.png",
						WidthRequest = 30
					}
				}
			};

			Img = new Image ();
			// Bound rather than set, so the image follows the item reused for this cell.
			Img.SetBinding (Image.SourceProperty, "ImgSource");

			layoutImg = new StackLayout {
				Padding=new Thickness(10,1,10,1),
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.End,
				VerticalOptions=LayoutOptions.FillAndExpand,

				Children = {
					Img
				}
			};

			layout = new StackLayout{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = {
					layoutImg,
					layoutTxt,
					layoutMore
				}
			};

			frame = new Frame { 
				Content = layout,
				HasShadow = false,
				OutlineColor = Ressources.bleuFonce,
				BackgroundColor=Color.White,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding=0
			};

			// The 3-unit top padding leaves a strip outside the frame, which separates one row
			// from the next.
			View = new ContentView{
				Padding=new Thickness(0,3,0,0),
				HorizontalOptions=LayoutOptions.FillAndExpand,
				Content = frame
			};
		}
	}
}
