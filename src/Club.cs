using System;

using Xamarin.Forms;

using System.Net.Http;
using Newtonsoft.Json;

namespace TelneVo
{
    /// <summary>
    /// Structure Club, utilisé pour communiquer avec le serveur
    /// </summary>
    public class Club
    {/// <summary>
     /// login du responsable de ce club
     /// </summary>
        public String user_login
        {
            get;
            set;
        }
        /// <summary>
        /// Id unique du club
        /// </summary>
        public String ID
        {
            get;
            set;
        }
        /// <summary>
        /// Type du club
        /// </summary>
        public String type_club
        {
            get;
            set;
        }
        /// <summary>
        /// Image principale du club
        /// </summary>
        public String ImgSource
        {
            get;
            set;
        }
        /// <summary>
        /// Logo du club
        /// </summary>
        public String logo
        {
            get;
            set;
        }
        
    }

}
