/*
 * Shows a grouped, pull-to-refresh list of events, with each group headed by its dateString.
 * refreshEventList fetches events with EventControl.getEventList, groups them with
 * EventControl.makeGroups and caches them as JSON under the "events" key of
 * Application.Current.Properties. When fetches return null, it retries and then falls back to that
 * cache. The constructor, OnAppearing and the pull gesture each start that refresh. Tapping an
 * event opens an EventPage for it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelneVo
{
    /// <summary>
    /// Page d'accueil, affiche la liste des événements avec l'image et le titre associé
    /// </summary>
	public class Accueil : ContentPage
	{
        ListView listEventView;
        List<EventItem> eventList;
        public ListView ListView { get { return listEventView; } }
        Label erreurConnexion;

        public Accueil()
		{
			Title = "Accueil";
            BackgroundColor = Color.White;

            Icon = "";

			listEventView = new ListView
			{
                ItemTemplate = new DataTemplate(() =>
                {
                    return new EventDisplay();
                }),
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                IsGroupingEnabled = true,
                HasUnevenRows = true,
                GroupDisplayBinding = new Binding("dateString"),
                GroupHeaderTemplate = new DataTemplate(() =>
                {
                    YellowHeader header = new YellowHeader();
                    header.text.SetBinding(Label.TextProperty, "dateString");
                    return header;
                }),
                IsPullToRefreshEnabled = true,
                RefreshCommand = new Command(() =>
                {
                    refreshEventList();
                }),
            };
            // refreshEventList is async void and returns at its first pending await, so the cache
            // read below can fill the list before the network answers.
            refreshEventList();

            if (Application.Current.Properties.ContainsKey("events"))
            {
                eventList = JsonConvert.DeserializeObject<List<EventItem>>(Application.Current.Properties["events"] as string);

                listEventView.ItemsSource = EventControl.makeGroups(eventList);
            }
            
            StackLayout events = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 0, 20, 0),

                Children = { listEventView }
            };

            erreurConnexion = Ressources.connexionImpossible;

            Content = new StackLayout
            {
                Children = { erreurConnexion, events }
            };

            ListView.ItemSelected += onEventSelected;
        }

        protected override void OnAppearing()
        {
            refreshEventList();
        }

        public async void refreshEventList()
        {
            eventList = await EventControl.getEventList();
            
            if (eventList != null)
            { 
                listEventView.ItemsSource = EventControl.makeGroups(eventList);

                Application.Current.Properties["events"] = JsonConvert.SerializeObject(eventList);
            }
            else
            {
                // After a failed first fetch, up to three more attempts are made, four in total;
                // the first success updates the list and the cache, then ends the loop.
                for (int i = 0; i < 3; i++)
                {
                    eventList = await EventControl.getEventList();

                    if (eventList != null)
                    {
                        listEventView.ItemsSource = EventControl.makeGroups(eventList);

                        Application.Current.Properties["events"] = JsonConvert.SerializeObject(eventList);


                        break;
                    }
                }
                // The cached JSON is used only when every attempt returned null; with no cache,
                // the list keeps whatever it showed before.
                if (eventList == null && Application.Current.Properties.ContainsKey("events"))
                {
                    eventList = JsonConvert.DeserializeObject<List<EventItem>>(Application.Current.Properties["events"] as string);

                    listEventView.ItemsSource = EventControl.makeGroups(eventList);
                }
            }
            
            // Every path reaches this line, so the pull-to-refresh spinner stops even when the
            // refresh came from the constructor or OnAppearing.
            listEventView.IsRefreshing = false;
        }

        private void onEventSelected(object sender, SelectedItemChangedEventArgs e)
        {
            EventItem eventItem = e.SelectedItem as EventItem;
            if (eventItem != null)
            {
                Navigation.PushAsync(new EventPage(eventItem));
                // Clearing the selection lets the same event be tapped again; the ItemSelected
                // raised by this reset carries a null item, which the check above ignores.
                ListView.SelectedItem = null;
            }
        }

        
    }

}
