using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace TelneVo.Tests
{
    /// <summary>
    /// One test a job of the app, each run through the phone as the start command runs it, with a
    /// fresh store, against the stand-in server.
    /// </summary>
    public class JobTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Login types the user name into control 1 and the password into control 2, then taps
        /// control 3, using the numbers printed on the login screen.
        /// </summary>
        static readonly string[] Login = { "1 cmartin", "2 bde2026", "3" };
        readonly StandInServer server;
        readonly string store = Path.GetTempFileName();

        public JobTests(StandInServer server)
        {
            this.server = server;
            // GetTempFileName creates an empty file. Deleting it now means the first run finds no
            // store, as on a fresh install, while the path stays unique to this test.
            File.Delete(store);
            server.ClearOutbox();
        }

        public void Dispose() => File.Delete(store);

        string Run(params string[] lines) => StandInServer.Run(store, server.Address, lines);

        string RunLoggedIn(params string[] lines) => Run(Login.Concat(lines).ToArray());

        /// <summary>
        /// Each screen is printed after a line of 40 dashes. The last "-----" falls inside the
        /// final separator, so the substring holds only the last screen.
        /// </summary>
        static string LastScreen(string output) => output.Substring(output.LastIndexOf("-----", StringComparison.Ordinal));

        /// <summary>
        /// Each part is located by its first occurrence. The check needs all parts to be present
        /// with their positions ascending, so positions 3, 10 and 7 fail.
        /// </summary>
        static void InOrder(string text, params string[] parts)
        {
            var positions = parts.Select(part => text.IndexOf(part, StringComparison.Ordinal)).ToArray();
            Assert.DoesNotContain(-1, positions);
            Assert.Equal(positions.OrderBy(p => p), positions);
        }

        [Fact]
        public void StartShowsTheLoginPageOverAccueilWithTheClubsLoaded()
        {
            // With no input, the run prints the start screen and then sleeps.
            var screen = Run();

            Assert.Contains("== Connexion ==", screen);
            Assert.NotEmpty(App.listeClubs);
            // The run leaves its App and Application.Current in static state, so they can still be
            // inspected after Run returns.
            Assert.IsType<Accueil>(((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.NavigationStack[0]);
        }

        [Fact]
        public void LoginClosesTheLoginPageAndShowsTheEvents()
        {
            var screen = LastScreen(RunLoggedIn());

            Assert.Contains("== Accueil ==", screen);
            Assert.Contains("Forum Atlantique", screen);
            Assert.Equal("Camille", App.mainUser.Prenom);
        }

        [Fact]
        public void WrongPasswordKeepsTheUserNameAndBackStaysOnTheLoginPage()
        {
            // The failed login raises an alert, and "back" answers a pending dialog with its last
            // button instead of navigating. The screen that follows therefore shows the login page
            // again.
            var screen = LastScreen(Run("1 cmartin", "2 faux", "3", "back"));

            Assert.Contains("== Connexion ==", screen);
            Assert.Contains("Echec de connexion", screen);
            Assert.Contains("[1] Utilisateur: cmartin\n", screen);
            Assert.Contains("[2] Mot de passe: \n", screen);
        }

        [Fact]
        public void RestartKeepsTheUserLoggedIn()
        {
            // The second run uses the same store, so the properties saved at sleep by the first
            // run restore the login.
            RunLoggedIn();
            var screen = Run();

            Assert.DoesNotContain("Connexion", screen);
            Assert.Contains("== Accueil ==", screen);
            Assert.Equal("Camille", App.mainUser.Prenom);
        }

        [Fact]
        public void AccueilGroupsTheEventsByDayAndRefreshFetchesAgain()
        {
            // The server's events.json is edited in place and written back in the finally block,
            // so later tests see the original data. Day headers are formatted with the current
            // culture rather than fixed text.
            var events = Path.Combine(server.Data, "events.json");
            var original = File.ReadAllText(events);
            try
            {
                var screen = LastScreen(RunLoggedIn());
                InOrder(screen,
                    "# " + new DateTime(2027, 1, 8).ToString("dddd d MMMM"),
                    "[1] image forum.png | 8 " + new DateTime(2027, 1, 8).ToString("MMM") + " | Forum Atlantique | Hall principal",
                    "# " + new DateTime(2027, 1, 15).ToString("dddd d MMMM"),
                    "[2] 15 ", "Petit-déjeuner du BDE", "[3] 15 ", "Tournoi de foot", "[4] image soiree_integration.png",
                    "# " + new DateTime(2027, 1, 20).ToString("dddd d MMMM"),
                    "Sortie ski", "Concert du club Zik");

                // After removing the fifth entry, the test expects Forum Atlantique to be gone
                // after refresh.
                var list = JArray.Parse(original);
                list.RemoveAt(4);
                File.WriteAllText(events, list.ToString());
                screen = LastScreen(Run("refresh"));

                Assert.Contains("Soirée d'intégration", screen);
                Assert.DoesNotContain("Forum Atlantique", screen);
            }
            finally
            {
                File.WriteAllText(events, original);
            }
        }

        [Fact]
        public void AccueilKeepsTheCachedEventsWithTheServerDown()
        {
            RunLoggedIn();
            // Down is an address where no server answers, so the refresh fails and the events
            // cached in the store must still show.
            var screen = StandInServer.Run(store, StandInServer.Down, "refresh");

            Assert.Contains("Forum Atlantique", LastScreen(screen));
        }

        [Fact]
        public void TappingAnEventOpensItsPage()
        {
            // "1" opens the first event row and "back" returns to Accueil. "3" then opens the
            // third row, which the grouped list shows as Tournoi de foot.
            var output = RunLoggedIn("1", "back", "3");

            var forum = output.Substring(output.IndexOf("== Forum Atlantique ==", StringComparison.Ordinal));
            InOrder(forum, "== Forum Atlantique ==\nimage forum.png", "Hall principal", "Rencontre avec les entreprises partenaires.");
            var tournoi = LastScreen(output);
            Assert.Contains("== Tournoi de foot ==", tournoi);
            Assert.Contains("Tournoi inter-promos", tournoi);
            Assert.DoesNotContain("image", tournoi);
        }

        [Fact]
        public void EveryMenuEntryOpensItsPageAndClosesTheMenu()
        {
            // Each "menu" reopens the menu before its entry is tapped, and the entries are
            // numbered 1 to 6 in menu order.
            var output = RunLoggedIn("menu", "1", "menu", "2", "menu", "3", "menu", "4", "menu", "5", "menu", "6");

            InOrder(output, "== Le BDE ==", "== Clubs ==", "== Les Partenariats ==",
                "== Réservation de la Camionnette ==", "== Réservation de la MDE ==", "== Paramètres ==");
            Assert.False(((MasterDetailPage)Application.Current.MainPage).IsPresented);
        }

        [Fact]
        public void ContactingABdeMemberSendsAMailSignedByTheUser()
        {
            // Each number refers to a control on the screen printed just before it. Group headers
            // take no number, so "3" picks the third member.
            var output = RunLoggedIn("menu", "1", "3", "1 Soirée", "2 Une question", "3", "2", "3", "1");

            InOrder(output, "# Bureau", "Inès Garnier | Vice-Présidente Intérieur", "# Clubs", "Denis Benoit", "== Inès Garnier ==");
            Assert.Contains("Message envoyé", LastScreen(output));
            Assert.Equal("To: ines.garnier@eleves.example\nSubject: Soirée\n\nMail envoyé par l'appli par Camille Martin\n\nUne question\n----\n", server.Outbox);
        }

        [Fact]
        public void ContactingABdeMemberWithTheServerDownShowsTheFailure()
        {
            RunLoggedIn();
            var screen = StandInServer.Run(store, StandInServer.Down, "menu", "1", "3", "3", "1");

            Assert.Contains("Echec lors de l'envoie du message", LastScreen(screen));
        }

        [Fact]
        public void ClubsAreSplitByTypeAndTheActionSheetSubscribesAndUnsubscribes()
        {
            var output = RunLoggedIn("menu", "2", "3", "2", "4", "1");

            var tabs = output.Substring(output.IndexOf("*Sports*", StringComparison.Ordinal));
            InOrder(tabs, "Rugby Masculin", "*Assos*", "[4] image brio.png | BRIO", "** BRIO **", "[1] (Ajouter à mon flux d'actu)");
            Assert.DoesNotContain("Zik", tabs);
            // Subscribing must change both the server's user record and the local mainUser.
            Assert.Contains("581", server.User("1042"));
            Assert.Contains("581", App.mainUser.listeIDClubsAbonne);

            // Removing the store forces a new login, so mainUser is reloaded from the server and
            // shows the subscription as the server holds it.
            File.Delete(store);
            output = RunLoggedIn("menu", "2", "2", "4", "1");

            Assert.Contains("[1] (Retirer de mon flux d'actu)", output);
            Assert.DoesNotContain("581", server.User("1042"));
            Assert.DoesNotContain("581", App.mainUser.listeIDClubsAbonne);
        }

        [Fact]
        public void TheClubPageSwitchSubscribesAndUnsubscribes()
        {
            var output = RunLoggedIn("menu", "2", "4", "2", "1");

            InOrder(output, "** bda **", "(Voir la page du club)", "== bda ==", "[1] switch off", "[1] switch on");
            Assert.Contains("634", server.User("1042"));

            File.Delete(store);
            output = RunLoggedIn("menu", "2", "4", "2", "1");

            InOrder(output, "== bda ==\nimage 634\nS'abonner au flux de ce club\n[1] switch on", "[1] switch off");
            Assert.DoesNotContain("634", server.User("1042"));
        }

        [Fact]
        public void VanBookingMailsTheReservationAndOpensThePlanning()
        {
            // "7 14:05" sets the return time picker. The expected dates use today's date in the
            // current culture, because the date pickers are left unchanged.
            var output = RunLoggedIn("menu", "4", "2 Club Ski", "3 0612345678", "7 14:05", "9", "1", "1");

            Assert.Contains("Réservation envoyée", output);
            Assert.Contains("ouvre: https://calendar.google.com/calendar/embed?title=Agenda+Camionnette", output);
            var today = DateTime.Now.ToString("d MMMM");
            Assert.Equal("To: reservations@campus.example\nSubject: Réservation Camionnette\n\nRéservation faite via l'appli par Camille Martin\n\n"
                + "Association:   Club Ski\nTéléphone:   0612345678\nDate d'emprunt:   " + today + " 12h00\nDate de retour:   " + today + " 14h05\n\n"
                + "Précisions:   Informations supplémentaires\n\n----\n", server.Outbox);
        }

        [Fact]
        public void RoomBookingNeedsARoomThenMailsTheReservation()
        {
            // Tapping send with no room chosen must show the warning and send no mail.
            var output = RunLoggedIn("menu", "5", "10");

            Assert.Contains("Merci de choisir la salle à réserver", LastScreen(output));
            Assert.Equal("", server.Outbox);

            // No login lines are needed because the store from the previous run keeps the user
            // logged in.
            output = Run("menu", "5", "3 Salle Haute", "4 Théâtre", "10", "1", "1", "2");

            Assert.Contains("Réservation envoyée", output);
            InOrder(output, "ouvre: https://www.google.com/calendar/embed?title=Agenda%20Salle%20Basse", "ouvre: https://calendar.google.com/calendar/embed?title=Agenda+Salle+Haute");
            InOrder(server.Outbox, "To: reservations@school.example\nSubject: Réservation MDE\n", "Salle:   Salle Haute\nAssociation:   Théâtre\n", "Heures:   12h00 à 12h00\n");
        }

        [Fact]
        public void LogoutPutsTheLoginPageOnTopAndForgetsTheUser()
        {
            var screen = LastScreen(RunLoggedIn("menu", "6", "1"));

            Assert.Contains("== Connexion ==", screen);
            var stored = JObject.Parse(File.ReadAllText(store));
            // The logged property is stored as the text "False", not as a JSON boolean.
            Assert.Equal("False", (string)stored["logged"]);
            Assert.Null(stored["mainUser"]);
            // A new run with the same store must start on the login page.
            Assert.Contains("== Connexion ==", Run());
        }

        [Fact]
        public void PartenariatsOpensFromTheMenu()
        {
            var screen = LastScreen(RunLoggedIn("menu", "3"));

            Assert.Contains("== Les Partenariats ==", screen);
            Assert.Contains("C'est les Partenariats", screen);
        }
    }
}
