namespace TelneVo
{
    /// <summary>
    /// Réponse du serveur à une demande de connexion: rep indique si le login et le mot de passe
    /// correspondent, id est alors l'ID de l'utilisateur.
    /// </summary>
    public class ReponseLogin
    {
        public bool rep { get; set; }
        public string id { get; set; }
    }
}
