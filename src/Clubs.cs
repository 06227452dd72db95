/*
 * Lists clubs with the ClubDisplay row template; picking one opens an action sheet to subscribe,
 * unsubscribe or open ClubPage. The static sabonner updates the server and then the user's local
 * list, and ClubPage calls it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelneVo
{
	public class Clubs : ContentPage
	{
		
		public ListView listClubs { get; set; }

		public Clubs()
		{
			BackgroundColor = Ressources.gris;
			listClubs = new ListView {
				RowHeight = 60
			};


			listClubs.ItemTemplate = new DataTemplate (typeof(ClubDisplay));


			Content = listClubs;

			listClubs.ItemSelected += onClubSelected;
		}


		async void onClubSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var item = e.SelectedItem as Club;
			if (item != null) {

				bool dejaAbonne = App.mainUser.listeIDClubsAbonne.Contains (item.ID);

				// Clearing the selection lets the same row be picked again; this raises
				// ItemSelected with null, which the check above ignores.
				listClubs.SelectedItem = null;
				string ajouterStr="Ajouter à mon flux d'actu";
				if (dejaAbonne) {
					ajouterStr="Retirer de mon flux d'actu";
				}
				string voirStr="Voir la page du club";
				// Choosing "Annuler" returns that text, which matches neither option, so nothing
				// happens.
				string action = await DisplayActionSheet (item.user_login, "Annuler", null, ajouterStr, voirStr);


				if(action==ajouterStr){
					await sabonner (item, dejaAbonne);
				}
				else if(action==voirStr){
					await Navigation.PushAsync (new ClubPage (item));
				}
			}
		}

		/// <summary>
		/// dejaAbonne gives the current state, so true removes the subscription and false adds it.
		/// </summary>
		public static async Task sabonner(Club club, bool dejaAbonne){
			//On ajoute le club a ses abonnement
			if (!dejaAbonne) {
				// The local list is only changed after the awaited call returns, so if it throws,
				// the list keeps its old contents.
				await App.restService.addUserAbo (App.mainUser.ID, club.ID);
				App.mainUser.listeIDClubsAbonne.Add (club.ID);
			}
			//On le supprime de ses abonnements
			else {
				await App.restService.supprUserAbo (App.mainUser.ID, club.ID);
				App.mainUser.listeIDClubsAbonne.Remove (club.ID);
			}
		}
	}
}
