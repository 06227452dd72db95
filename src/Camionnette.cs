using System;
using System.Net.Http;

using Xamarin.Forms;
using Newtonsoft.Json;

namespace TelneVo
{
	public class Camionnette : ContentPage
	{
		//Element de la vue

		Entry association;

		Entry telephone;

		DatePicker dateEmprunt;
		DatePicker dateRetour;


		TimePicker timeEmprunt;
		TimePicker timeRetour;


		Editor precisions;

		Label Echec;
		Label Reussite;

		/// <summary>
		/// Van booking form. It sends one e-mail per confirmed send and has no local storage.
		/// </summary>
		public Camionnette(){

			BackgroundColor=Ressources.gris;
			Title = "Réservation de la Camionnette";
			//Boutton d'envoie (il est hors du scollView)
			Button send = new Button {
				Text="Envoyer",
				BackgroundColor=Ressources.bleuFonce,
				TextColor=Ressources.bleuGris,
				WidthRequest=75
			};
			//Champs a remplir
			association = new Entry{
				Placeholder="Association",
				PlaceholderColor=Color.Gray,
				TextColor=Color.Black,
				BackgroundColor=Color.White
			};

			telephone = new Entry{
				Placeholder="Téléphone",
				PlaceholderColor=Color.Gray,
				TextColor=Color.Black,
				BackgroundColor=Color.White,
				Keyboard=Keyboard.Telephone,
			};



			//Date d'emprunt

			dateEmprunt = new DatePicker {
				Date=DateTime.Now,
				MinimumDate=DateTime.Now,
				MaximumDate=DateTime.Now.AddDays(14),
			};

			timeEmprunt = new TimePicker {
				Time=new TimeSpan(12,0,0)
			};

			//Rq: La date d'emprunt rentre en jeu dans la date minimale de retour (il faut que date emprunt soit inférieur à la date de retour)
			dateRetour = new DatePicker {
				Date=DateTime.Now,
				MinimumDate=dateEmprunt.Date,
				MaximumDate=DateTime.Now.AddDays(14),

				BindingContext=dateEmprunt,
			};
			// Binding to dateEmprunt.Date keeps the return minimum equal to the pickup date when
			// that date changes. It does not apply to the times, so a same-day return can still
			// have an earlier hour than the pickup.
			dateRetour.SetBinding (DatePicker.MinimumDateProperty,"Date");

			timeRetour = new TimePicker {
				Time=new TimeSpan(12,0,0)
			};



			//Positionement des datepickers (eux j'arrive pas a les metres en hSTack sinon ils prennent trop de place! Je les met dnc dans des stackleay a part)

			StackLayout hDateEmprunt = new StackLayout {
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				Children = {
					new Label{Text="Date d'emprunt: ",TextColor=Color.Black}, //On met du texte pour que le lecteur est une idée de ce qu'il regarde
					new FrameBlue(new StackLayout {		//New framblue car champs date emprunt et retour estt blue
						Orientation=StackOrientation.Horizontal,
						HorizontalOptions=LayoutOptions.Center,
						Children = {	//On trouve enfin les champs dates qu'il faut organiser correctement
							dateEmprunt,
							timeEmprunt
						}
					})
				}
			};

			StackLayout hDateRetour = new StackLayout { //Idem que pour hDateEmprunt
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				Children = {
					new Label{Text="Date de retour: ",TextColor=Color.Black},
					new FrameBlue(new StackLayout {
						Orientation=StackOrientation.Horizontal,
						HorizontalOptions=LayoutOptions.Center,
						Children = {
							dateRetour,
							timeRetour
						}
					})
				}
			};

			//Info supplémentaire
			precisions = new Editor {
				Text="Informations supplémentaires",
				TextColor=Color.Gray,
				BackgroundColor=Color.White,
				HeightRequest=150
			};

			//Indication reussite bien passée
			Echec=new Label {
				Text="Echec lors de l'envoie de la réservation",
				TextColor=Color.Red,
				HorizontalTextAlignment=TextAlignment.Center,
				IsVisible=false,
				IsEnabled=false
			};
			Reussite=new Label {
				Text="Réservation envoyée",
				TextColor=Color.Green,
				HorizontalTextAlignment=TextAlignment.Center,
				IsVisible=false,
				IsEnabled=false
			};

			//Lien vers le planningde la camionnette
			Button planning=new Button {
				Text="Planning Camionnette",
				TextColor=Ressources.bleuGris,
				BackgroundColor=Ressources.bleuFonce
			};
			planning.Clicked+=onPlanningClicked;

			//Organisation verticale des differents éléments
			StackLayout boxVert = new StackLayout {
				Padding= new Thickness(20,10,20,0),
				Spacing= 20,
				VerticalOptions=LayoutOptions.StartAndExpand,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				Children = {
					Echec,Reussite,
					planning,
					association,
					telephone,
					hDateEmprunt,
					hDateRetour,
					precisions,
					send
				}
			};

			//Scollview pour pouvoir deroule les options
			send.Clicked+=onSendButtonClicked;
			// The send button is also inside this ScrollView, at the bottom of boxVert.
			Content=new ScrollView {
				Content=boxVert
			};
		}

		void onPlanningClicked(object sender,EventArgs e){
			var uri = new Uri ("https://calendar.google.com/calendar/embed?title=Agenda+Camionnette&showPrint=0&showTabs=0&showCalendars=0&showTz=0&height=600&wkst=2&bgcolor=%23FFFFFF&src=CALENDAR_ID@group.calendar.google.com&color=%232952A3&ctz=Europe/Paris");
			Device.OpenUri (uri);
		}

		/// <summary>
		/// Both result labels are hidden first, so only the outcome of this send shows, even after
		/// an earlier failure.
		/// </summary>
		async void onSendButtonClicked(object sender,EventArgs e){
			//Confirmer l'envoie
			Echec.IsVisible=false;
			Echec.IsEnabled = false;

			Reussite.IsVisible = false;
			Reussite.IsEnabled = false;

			// DisplayAlert returns true only for "Envoyer". Cancelling sends nothing and leaves
			// both labels hidden.
			bool confirmer=await DisplayAlert ("Confirmation","Confirmes-tu l'envoie de la réservation?","Envoyer","Annuler");
			if(confirmer){
				//Déf du msg
				string msgText="Réservation faite via l'appli par "+App.mainUser.Prenom+" "+App.mainUser.Nom+"\n\n";
				// Empty fields give null Text, which concatenates as nothing, so the mail still
				// goes with blank values.
				msgText+="Association:   "+association.Text+"\n";
				msgText+="Téléphone:   "+telephone.Text+"\n";
				// Hours are unpadded and minutes padded: 9:05 gives "9h05", 14:30 gives "14h30".
				// "d MMMM" uses the device culture for the month name.
				msgText+="Date d'emprunt:   "+dateEmprunt.Date.ToString("d MMMM")+" "+timeEmprunt.Time.Hours.ToString()+"h"+timeEmprunt.Time.Minutes.ToString("00")+"\n";
				msgText+="Date de retour:   "+dateRetour.Date.ToString("d MMMM")+" "+timeRetour.Time.Hours.ToString()+"h"+timeRetour.Time.Minutes.ToString("00")+"\n\n";
				// If the user never edits the Editor, its placeholder-like default text is sent as
				// is.
				msgText+="Précisions:   "+precisions.Text+"\n";

				//Envoie du message
				bool envoie=await App.restService.sendMail("reservations@campus.example","Réservation Camionnette",msgText);
				//Affichage
				if (envoie) {
					Reussite.IsVisible = true;
					Reussite.IsEnabled = true;
				} else {
					Echec.IsVisible = true;
					Echec.IsEnabled = true;
				}
			}
		}

	}
}
