/*
 * Holds the logged-in user's data; the login page serializes it to JSON and App restores it at
 * startup.
 */
using System.Collections.Generic;

namespace TelneVo
{
    public class User
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Mail { get; set; }
        public string Telephone { get; set; }
        public string Annee { get; set; }
        public string ID { get; set; }
        public string user_login { get; set; }
        public bool isAdherent { get; set; }
        public List<string> listeIDClubsAbonne { get; set; }

        /// <summary>
        /// Starts with an empty club list so callers can add to it without checking for null.
        /// </summary>
        public User()
        {
            listeIDClubsAbonne = new List<string>();
        }
    }
}
