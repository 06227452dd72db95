/*
 * Detail page for one club, showing its image and a switch that adds or removes it from the user's
 * subscriptions through Clubs.sabonner.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace TelneVo
{
	public class ClubPage : ContentPage
	{
		Club club;

		public ClubPage (Club clubItem)
		{
			club = clubItem;
			Title = club.user_login;
			BackgroundColor=Color.White;
			//Chargement de l'image
			Image image = new Image {
				Source = club.ID,
				HeightRequest=120
			};

			//Bouton pour s'abonner
			Switch abo=new Switch {
				IsToggled=App.mainUser.listeIDClubsAbonne.Contains(club.ID)
			};
			// The handler is attached after IsToggled is set, so setting the starting state does
			// not trigger a subscription call.
			abo.Toggled += changeAbonne;

			//Affichage info bouton
			Label abonne=new Label {
				Text="S'abonner au flux de ce club",
				TextColor=Color.Black,
				FontSize=20
			};

			StackLayout hAbonne = new StackLayout {
				Orientation=StackOrientation.Horizontal,
				VerticalOptions=LayoutOptions.CenterAndExpand,
				Children = {
					abonne,abo
				}
			};

			StackLayout vStack = new StackLayout {
				Children = {
					image,hAbonne
				}
			};

			Content = vStack;


		}

		async void changeAbonne(object sender,ToggledEventArgs e){

			// The new value is inverted: switching on gives Value true, so dejaAbonne is false and
			// the club gets added.
			await Clubs.sabonner (club,!e.Value);
		}
	}
}
