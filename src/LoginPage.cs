/*
 * Shows the login form and checks the credentials with the REST service. On a click the password
 * is hashed and the server's answer is stored in the persisted "logged" property. On success the
 * user's data is fetched and serialized to "mainUser", and a modal login page is closed so the
 * home list refreshes; on failure an error frame appears. The back button does nothing on this
 * page.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace TelneVo
{
    public class LoginPage : ContentPage
    {
        Entry userName;
        Entry password;
        Label messageLabel;
        Frame messageFrame;
        Button loginButton;

        public LoginPage()
        {   
            Title = "Connexion";
            BackgroundColor = Ressources.bleuClair;
            // The text starts as a single space and the frame starts hidden; both are shown only
            // after a failed attempt.
            messageLabel = new Label { Text = " ", TextColor = Color.Red };
            messageFrame = new Frame{
                Content = messageLabel,
                BackgroundColor = Ressources.gris,
                OutlineColor = Color.Red,
                IsVisible = false
            };

            userName = new Entry {
                Placeholder = "Utilisateur",
                PlaceholderColor = Color.Gray,
                TextColor = Color.Black
            };
            var nameCellView = new StackLayout {
                Children = { userName }
            };

            password = new Entry {
                Placeholder = "Mot de passe", 
                PlaceholderColor = Color.Gray,
                TextColor = Color.Black,
                IsPassword = true
            };
            var passwordCellView = new StackLayout {
                Children = { password }
            };

            loginButton = new Button {
                Text = "Connexion",
                BackgroundColor = Ressources.bleuFonce,
            };
            loginButton.Clicked += OnLoginButtonClicked;

            var layout = new StackLayout {
                Padding = 0,
                Spacing = 20,
                Children = { nameCellView, passwordCellView, loginButton }
            };

            var frame = new Frame{
                Content = layout,
                BackgroundColor = Ressources.gris,
                OutlineColor = Ressources.bleuFonce,
                VerticalOptions = LayoutOptions.Center
            };

            var imageLayout = new StackLayout {
                Padding = new Thickness(0,0,0,75),
                Children = { new Image {Source = "logoBDE.png" , HeightRequest = 150}}
            };

            Title = "Connexion";

            Content = new StackLayout {
                Padding = new Thickness(10,0,10,0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { imageLayout,messageFrame,frame }
            };
        }

        async void OnLoginButtonClicked(object sender, EventArgs e)
        {
            this.IsBusy = true;
            // Disabling the button during the awaits stops a second request from starting while
            // the first is still pending.
            loginButton.IsEnabled = false;

            var userLogin = userName.Text;

            var passHashé = Security.hasher(password.Text); 

            var reponse = await App.restService.checkUserLogin(userLogin, passHashé);

            // Stored as "True" or "False", the exact form the App constructor compares against on
            // the next launch.
            Application.Current.Properties["logged"] = reponse.rep.ToString();

            if (reponse.rep)
            {
                App.IsUserLoggedIn = true;
                App.mainUser = await App.restService.getUserData(reponse.id);
                Application.Current.Properties["mainUser"] = JsonConvert.SerializeObject(App.mainUser);


                // The page is dismissed only when it is shown modally. The first page of the
                // detail's navigation stack is then cast to Accueil and its event list is
                // refreshed, so MainPage must be a MasterDetailPage whose root page is Accueil, or
                // the cast throws.
                if (Navigation.ModalStack.Count > 0)
                {
                    await Navigation.PopModalAsync();
                    ((Accueil)((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.NavigationStack.First()).refreshEventList();
                }

            }
            else
            { 
                messageLabel.Text = "Echec de connexion";
                messageFrame.IsVisible = true;
                // Only the password is cleared, so the user name stays in place for a retry.
                password.Text = string.Empty;
            }
            loginButton.IsEnabled = true;
            this.IsBusy = false;
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the hardware back button cannot close
        /// the login page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
