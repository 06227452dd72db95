/*
 * Lets the user write a mail to one BDE member, shown with the member's picture, a subject entry,
 * a message editor and a send button. On send, the handler clears both status labels and asks for
 * confirmation. It then prefixes the message with the sender's first and last name from
 * App.mainUser and passes it to App.restService.sendMail with the member's email. The returned
 * bool chooses whether the success or the failure label appears.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelneVo
{
    /// <summary>
    /// Page permettant d'envoyer un mail à l'adresse du membre du BDE choisi,
    /// ajoute au début du message le prénom et le nom de l'utilisateur qui l'envoie.
    /// </summary>
	public class ContactBDE : ContentPage
	{
        /// <summary>
        /// Member passed in by the caller; it supplies the title, the picture and the recipient
        /// address used when sending.
        /// </summary>
        MembreBDE membreBDE;
        Entry subject;
        Editor body;
        Label echec;
        Label reussite;
        public ContactBDE(MembreBDE membre)
		{
            BackgroundColor = Ressources.gris;
			membreBDE = membre;
			Title = membreBDE.prenom+" "+membreBDE.nom;

            Button sendButton = new Button {
                Text="Envoyer",
                BackgroundColor = Ressources.bleuFonce,
                TextColor=Ressources.bleuGris,
                WidthRequest = 75,
            };

            subject = new Entry
            {
                Placeholder = "Sujet",
                PlaceholderColor = Color.Black,
                TextColor = Color.Black,
                BackgroundColor = Color.White,
            };

            body = new Editor
            {
                Text = "Message",
                TextColor = Color.Black,
                BackgroundColor = Color.White,
                HeightRequest = 150,
            };

            // Hidden until a send fails; kept as a field, like reussite, so the click handler can
            // show it.
            echec = new Label
            {
                Text = "Echec lors de l'envoie du message",
                TextColor = Color.Red,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                IsEnabled = false,
            };

            reussite = new Label
            {
                Text = "Message envoyé",
                TextColor = Color.Green,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                IsEnabled = false,
            };

            StackLayout layout = new StackLayout
            {
                Padding = new Thickness(20, 10, 20, 0),
                Spacing = 20,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children ={
                    echec,
                    reussite,
                    new Image
                    {
                        Source = membre.imgSource,
                        HeightRequest = 150,
                        WidthRequest = 150,
                    },
                    subject,
                    body,
                    sendButton
                },
            };

            sendButton.Clicked += onSendButtonClicked;

            Content = new ScrollView { Content = layout };
		}

        async private void onSendButtonClicked(object sender, EventArgs e)
        {
            // Both labels are hidden first, so only the outcome of the latest attempt is visible,
            // and nothing shows if the user cancels.
            echec.IsVisible = false;
            echec.IsEnabled = false;
            reussite.IsVisible = false;
            reussite.IsEnabled = false;
            // DisplayAlert yields true only when the user taps the accept button, Envoyer.
            bool response = await DisplayAlert("Confirmation", "Confirmes-tu l'envoie du mail?", "Envoyer", "Annuler");
            if (response)
            {
                // For a user with Prenom P and Nom N, the text reads "Mail envoyé par l'appli par
                // P N", then a blank line, then the editor content.
                string message = "Mail envoyé par l'appli par "+App.mainUser.Prenom + " " + App.mainUser.Nom +"\n\n"+ body.Text;
                bool res = await App.restService.sendMail(membreBDE.email, subject.Text, message);
                if (res)
                {
                    reussite.IsVisible = true;
                    reussite.IsEnabled = true;
                }
                else
                {
                    echec.IsVisible = true;
                    echec.IsEnabled = true;
                }
            }
                
            
        }
	}

}
