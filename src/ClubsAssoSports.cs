using System.Linq;

using Xamarin.Forms;

namespace TelneVo
{
    /// <summary>
    /// Les clubs de App.listeClubs en trois onglets selon type_club: Clubs (2), Assos (3) et
    /// Sports (1).
    /// </summary>
    public class ClubsAssoSports : TabbedPage
    {
        public ClubsAssoSports()
        {
            Title = "Clubs";
            BackgroundColor = Ressources.gris;

            // ClubDisplay lie ImgSource, que les données laissent à null: l'image est le logo.
            foreach (var club in App.listeClubs)
            {
                club.ImgSource = club.logo + ".png";
            }

            Children.Add(ongletClubs("Clubs", "2"));
            Children.Add(ongletClubs("Assos", "3"));
            Children.Add(ongletClubs("Sports", "1"));
        }

        static Clubs ongletClubs(string titre, string typeClub)
        {
            var page = new Clubs { Title = titre };
            page.listClubs.ItemsSource = App.listeClubs.Where(club => club.type_club == typeClub).ToList();
            return page;
        }
    }
}
