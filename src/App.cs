/*
 * Restores the login flag and the serialized user from the persisted application properties, then
 * creates the shared REST client and the main page. The club list is loaded from an embedded JSON
 * resource when the app starts. Other classes read these static fields, so the constructor runs
 * before any of them.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TelneVo
{
    public class App : Application
    {
        public static RestService restService { get; private set; }
        public static User mainUser { get; set; }
        public static bool IsUserLoggedIn { get; set; }

        public static List<Club> listeClubs { get; set; }

        public App()
        {
            IsUserLoggedIn = false;

            if (Current.Properties.ContainsKey("logged"))
            {
                // Only the exact string "True" counts as logged in, which is the form LoginPage
                // writes with bool.ToString().
                IsUserLoggedIn = Current.Properties["logged"] as string == "True";
            }

            mainUser = new User();

            if (Current.Properties.ContainsKey("mainUser"))
            {
                mainUser = JsonConvert.DeserializeObject<User>(Current.Properties["mainUser"] as string);
            }


            restService = new RestService();
            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            listeClubs = JsonConvert.DeserializeObject<List<Club>>(Ressources.listeClubsJson);
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
