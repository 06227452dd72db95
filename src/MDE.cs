/*
 * Builds a reservation form for one of two rooms: a room picker, association, phone, date, start
 * and end times and free notes, sent as a plain-text mail. Two buttons open each room's calendar
 * outside the app so availability can be checked first. On send, the handler clears the three
 * status labels, requires a room to be chosen and asks for confirmation. It then assembles the
 * message field by field and mails it through App.restService.sendMail to a fixed reservations
 * address with a fixed subject. The bool result selects the success or the failure label.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelneVo
{
    /// <summary>
    /// Page permettant de réserver les salles de la Maison Des Elèves.
    /// Affiche les agendas en lecture seule des salles.
    /// </summary>
	public class MDE : ContentPage
	{
        /// <summary>
        /// Form fields are kept as members because onSendButtonClicked reads them when composing
        /// the message.
        /// </summary>
        Entry association;
        Entry telephone;
        DatePicker dateEmprunt;

        TimePicker timeEmprunt;
        TimePicker timeRetour;
        
        Editor precisions;

        Label echec;
        Label reussite;
        Label erreurPicker;

        Picker picker;

        /// <summary>
        /// Builds every control, then stacks the status labels at the top, followed by the calendar
        /// buttons, the picker error, the picker and the form, all inside a ScrollView so the long
        /// form can scroll.
        /// </summary>
        public MDE()
		{
            BackgroundColor = Ressources.gris;
            Title = "Réservation de la MDE";
            Button sendButton = new Button
            {
                Text = "Envoyer",
                BackgroundColor = Ressources.bleuFonce,
                TextColor = Ressources.bleuGris,
                WidthRequest = 75,
            };

            picker = new Picker
            {
                Title = "Choix Salle MDE",
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // Item order fixes the indexes: 0 is Salle Haute and 1 is Salle Basse; the send
            // handler reads the chosen text back through SelectedIndex.
            picker.Items.Add("Salle Haute");
            picker.Items.Add("Salle Basse");
            

            association = new Entry
            {
                Placeholder = "Association",
                PlaceholderColor = Color.Gray,
                TextColor = Color.Black,
                BackgroundColor = Color.White,
            };

            telephone = new Entry
            {
                Placeholder = "Téléphone",
                PlaceholderColor = Color.Gray,
                TextColor = Color.Black,
                BackgroundColor = Color.White,
                Keyboard = Keyboard.Telephone,
            };

            // A MinimumDate of today keeps the user from picking a past borrowing date.
            dateEmprunt = new DatePicker
            {
                Date = DateTime.Now,
                MinimumDate = DateTime.Now,
            };

            // Both times start at 12:00, so a form sent untouched reports 12h00 à 12h00; the two
            // times are mailed as chosen, without being compared.
            timeEmprunt = new TimePicker
            {
                Time = new TimeSpan(12, 0, 0),
            };

            timeRetour = new TimePicker
            {
                Time = new TimeSpan(12, 0, 0),
            };

            FrameBlue frameDate = new FrameBlue(dateEmprunt);
            StackLayout horizDate = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = {
                    new Label{
                        Text = "Date d'emprunt: ",
                        TextColor = Color.Black,
                    },
                    frameDate,
                }
            };
            FrameBlue frameEmprunt = new FrameBlue(timeEmprunt);
            FrameBlue frameRetour = new FrameBlue(timeRetour);
            StackLayout horizTime = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 10,
                Children = {
                    frameEmprunt,
                    new Label {
                        Text = "à",
                        TextColor = Color.Black,
                    },
                    frameRetour,
                }
            };
            StackLayout horaires = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = {
                    new Label {
                        Text = "Heures: ",
                        TextColor = Color.Black,
                    },
                    horizTime,
                }
            };

            // The starting gray text is the editor's Text, not a placeholder, so it ends up in the
            // mail unless the user replaces it.
            precisions = new Editor
            {
                Text = "Informations supplémentaires",
                TextColor = Color.Gray,
                BackgroundColor = Color.White,
                HeightRequest = 150,
            };


            echec = new Label
            {
                Text = "Echec lors de l'envoie de la réservation",
                TextColor = Color.Red,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                IsEnabled = false,
            };

            reussite = new Label
            {
                Text = "Réservation envoyée",
                TextColor = Color.Green,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                IsEnabled = false,
            };

            // Shown only when send is pressed with no room selected.
            erreurPicker = new Label
            {
                Text = "Merci de choisir la salle à réserver",
                TextColor = Color.Red,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                IsEnabled = false,
            };

            Button planningSBButton = new Button
            {
                Text = "Planning Salle Basse",
                FontSize = 12,
                TextColor = Ressources.bleuGris,
                BackgroundColor = Ressources.bleuFonce,
            };
            planningSBButton.Clicked += onPlanningSBClicked;

            Button planningSHButton = new Button
            {
                Text = "Planning Salle Haute",
                FontSize = 12,
                TextColor = Ressources.bleuGris,
                BackgroundColor = Ressources.bleuFonce,
            };
            planningSHButton.Clicked += onPlanningSHClicked;

            // Each button sits in its own FillAndExpand stack, so the two split the row width.
            StackLayout horizButtons = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    new StackLayout {Children = { planningSBButton },HorizontalOptions=LayoutOptions.FillAndExpand },
                    new StackLayout {Children = { planningSHButton },HorizontalOptions=LayoutOptions.FillAndExpand },
                }
            };


            StackLayout layout = new StackLayout
            {
                Padding = new Thickness(20, 10, 20, 0),
                Spacing = 20,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    echec,
                    reussite,
                    horizButtons,
                    erreurPicker,
                    new FrameBlue(picker),
                    association,
                    telephone,
                    horizDate,
                    horaires,
                    precisions,
                    sendButton,
                },
            };

            sendButton.Clicked += onSendButtonClicked;

            Content = new ScrollView { Content = layout };
		}

        /// <summary>
        /// Hands a fixed calendar address for Salle Basse to Device.OpenUri, which opens it outside
        /// the app.
        /// </summary>
        private void onPlanningSBClicked(Object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.google.com/calendar/embed?title=Agenda%20Salle%20Basse&showPrint=0&showTabs=0&showCalendars=0&showTz=0&height=600&wkst=2&bgcolor=%23FFFFFF&src=room-calendar-1%40calendar.example&color=%232952A3&ctz=Europe%2FParis"));
        }
        /// <summary>
        /// Same as above for Salle Haute, with its own calendar address.
        /// </summary>
        private void onPlanningSHClicked(Object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://calendar.google.com/calendar/embed?title=Agenda+Salle+Haute&height=800&width=1000&wkst=2&bgcolor=%23FFFFFF&src=room-calendar-2@calendar.example&color=%23711616&ctz=Europe/Paris"));
        }

        /// <summary>
        /// Declared async void as an event handler; the awaits let the dialog and the mail call run
        /// without blocking the UI thread.
        /// </summary>
        async  private void onSendButtonClicked(object sender, EventArgs e)
        {
            // All three status labels are reset so only the result of this press is shown.
            echec.IsVisible = false;
            echec.IsEnabled = false;
            reussite.IsVisible = false;
            reussite.IsEnabled = false;
            erreurPicker.IsVisible = false;
            erreurPicker.IsEnabled = false;

            // SelectedIndex is -1 while no room has been picked; the handler then stops here with
            // the picker error and never reaches the confirmation dialog.
            if (picker.SelectedIndex == -1)
            {
                erreurPicker.IsVisible = true;
                erreurPicker.IsEnabled = true;
            }
            else { 
                bool response = await DisplayAlert("Confirmation", "Confirmes-tu l'envoie de la réservation?", "Envoyer", "Annuler");
                if (response)
                {
                    // The message starts with the sender's first and last name from App.mainUser,
                    // then adds one line per field.
                    string message = "Réservation faite via l'appli par " + App.mainUser.Prenom + " " + App.mainUser.Nom + "\n\n";
                    // For example, index 1 yields "Salle:   Salle Basse".
                    message = message+"Salle:   "+ picker.Items[picker.SelectedIndex] + "\n";
                    message = message+"Association:   " + association.Text + "\n";
                    message = message+"Téléphone:   " + telephone.Text + "\n";
                    // The "d MMMM" format keeps the day and the month name without the year, in
                    // the current culture; for example, 5 March becomes "5 mars" under a French
                    // culture.
                    message = message+"Date d'emprunt:   " + dateEmprunt.Date.ToString("d MMMM") +"\n";
                    // Hours come from the Hours property without padding and minutes from the "mm"
                    // format with two digits, so 9:05 to 14:30 gives "9h05 à 14h30", followed by a
                    // blank line.
                    message = message+"Heures:   " + timeEmprunt.Time.Hours.ToString() + "h" + timeEmprunt.Time.ToString("mm") + " à "+timeRetour.Time.Hours.ToString()+"h"+timeRetour.Time.ToString("mm") + "\n\n";
                    message = message+"Précisions:   " + precisions.Text + "\n";
                    // Recipient and subject are fixed; only the body varies with the form.
                    bool res = await App.restService.sendMail( "reservations@school.example", "Réservation MDE", message);
                    // The bool from sendMail picks which label appears; the form is not cleared
                    // either way.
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
}
