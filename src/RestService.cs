using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TelneVo
{
    /// <summary>
    /// Client REST du serveur de l'appli. L'adresse du serveur vient de la variable
    /// d'environnement TELNEVO_API, par défaut http://localhost:5080/.
    /// </summary>
    public class RestService
    {
        HttpClient client;

        public RestService()
        {
            var adresse = Environment.GetEnvironmentVariable("TELNEVO_API") ?? "http://localhost:5080/";
            client = new HttpClient { BaseAddress = new Uri(adresse) };
        }

        /// <summary>
        /// Liste des événements, null quand l'appel échoue.
        /// </summary>
        public async Task<List<EventItem>> getEventList()
        {
            try
            {
                var json = await client.GetStringAsync("events");
                return JsonConvert.DeserializeObject<List<EventItem>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Vérifie le login et le hash du mot de passe; un appel qui échoue donne rep à false.
        /// </summary>
        public async Task<ReponseLogin> checkUserLogin(string user_login, string password)
        {
            try
            {
                var response = await client.PostAsync("login", contenuJson(new { user_login, password }));
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<ReponseLogin>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                return new ReponseLogin { rep = false };
            }
        }

        public async Task<User> getUserData(string id)
        {
            var json = await client.GetStringAsync("users/" + id);
            return JsonConvert.DeserializeObject<User>(json);
        }

        public async Task addUserAbo(string userId, string clubId)
        {
            var response = await client.PostAsync("users/" + userId + "/clubs/" + clubId, null);
            response.EnsureSuccessStatusCode();
        }

        public async Task supprUserAbo(string userId, string clubId)
        {
            var response = await client.DeleteAsync("users/" + userId + "/clubs/" + clubId);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Envoie un mail par le serveur; true seulement quand le serveur l'a pris.
        /// </summary>
        public async Task<bool> sendMail(string to, string subject, string body)
        {
            try
            {
                var response = await client.PostAsync("mail", contenuJson(new { to, subject, body }));
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static StringContent contenuJson(object valeur)
        {
            return new StringContent(JsonConvert.SerializeObject(valeur), Encoding.UTF8, "application/json");
        }
    }
}
