/*
 * Holds one member's identity, section, role and contact details, with extra fields for an image
 * and a full name.
 */
using Xamarin.Forms;

namespace TelneVo
{
    public class MembreBDE
    {
        public int id { get; set; }
        public string nom { get; set; }
        public string prenom { get; set; }
        public string section { get; set; }
        public string poste { get; set; }
        public string email { get; set; }
        public string telephone { get; set; }

        //Extra
        public ImageSource imgSource { get; set; }
        public string nomComplet { get; set; }
    }
}
