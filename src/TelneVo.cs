/*
 * Holds the shared look and static data of a Xamarin.Forms app, plus a small password-hashing
 * helper. Ressources keeps, in static fields, the app colours, one red "Connexion Impossible"
 * label that starts hidden and disabled, and two JSON arrays written into the source as plain
 * strings. FrameBlue and YellowHeader build their views from those colours, so changing a colour
 * field changes every view built after the change. No call order is needed: the static fields are
 * set up the first time Ressources is used, and the two view classes do all their work in their
 * constructors. Security.hasher stands alone and uses none of the other types.
 */
namespace TelneVo
{
	/// <summary>
	/// Only a holder for static members. The members JSON holds 32 objects with id, nom, prenom,
	/// section, poste, email, telephone and ordre. The ordre number starts again at 1 in each
	/// section, so it is not unique across the array, and inside a section it does not always
	/// follow array order. The clubs JSON stores ID and type_club as strings ("1", "2" or "3"), and
	/// ImgSource is always null. The same logo name can serve more than one club, so ID is the only
	/// field that can tell the entries apart. Parsing these strings is left to the callers.
	/// </summary>
	public class Ressources
	{
		/// <summary>
		/// The constructor is empty, and every other member is static. Creating an instance gives
		/// access to nothing that the class name alone does not already reach.
		/// </summary>
		public Ressources()
		{

		}

		//COULEURS
		public static Xamarin.Forms.Color bleuFonce = Xamarin.Forms.Color.FromHex ("#1B1464");
		/// <summary>
		/// Yellow. YellowHeader uses it for both the header text and the line under it. These
		/// colour fields are public and not readonly, so any code can assign a new value. Views
		/// that have already copied the old value keep it, because Color is a struct. FromHex reads
		/// the "#RRGGBB" strings when the class is first used.
		/// </summary>
		public static Xamarin.Forms.Color jaune = Xamarin.Forms.Color.FromHex ("#FCDA21");
		/// <summary>
		/// Light blue. It sits with the other colours so every page can read it from one place.
		/// </summary>
		public static Xamarin.Forms.Color bleuClair = Xamarin.Forms.Color.FromHex ("#213472");
		/// <summary>
		/// Grey, set up at the same moment as the other colours.
		/// </summary>
		public static Xamarin.Forms.Color gris = Xamarin.Forms.Color.FromHex ("#F5F5F5");
		/// <summary>
		/// Greyish blue, the last of the five colours made in the same way with FromHex.
		/// </summary>
		public static Xamarin.Forms.Color bleuGris = Xamarin.Forms.Color.FromHex ("#b3c3e3");

		//Import des Labels et Buttons nécessaires à travers plusieurs pages

		//Connexion Impossible : envoyé quand aucune connexion internet disponible
		public static Xamarin.Forms.Label connexionImpossible = new Xamarin.Forms.Label
		{
			Text = "Connexion Impossible",
			TextColor = Xamarin.Forms.Color.Red,
			HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
			IsVisible=false,
			IsEnabled=false
		};


		//Liste des membres BDE
		public static string listeMembresBDEJson = 
		"[{\"id\": 1," +
		"\"nom\": \"Dupont\"," +
		"\"prenom\": \"Paul\"," +
		"\"section\": \"Bureau\"," +
		"\"poste\": \"Président\"," +
		"\"email\": \"paul.dupont@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 01\"," +
		"\"ordre\": 1}, " +



		"{\"id\": 2," +
		"\"nom\": \"Lefort\"," +
		"\"prenom\": \"Marc\"," +
		"\"section\": \"Bureau\"," +
		"\"poste\": \"Trésorier Général\"," +
		"\"email\": \"marc.lefort@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 02\"," +
		"\"ordre\": 2}, " +



		"{\"id\": 3," +
		"\"nom\": \"Garnier\"," +
		"\"prenom\": \"Inès\"," +
		"\"section\": \"Bureau\"," +
		"\"poste\": \"Vice-Présidente Intérieur\"," +
		"\"email\": \"ines.garnier@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 03\"," +
		"\"ordre\": 3}, " +



		"{\"id\": 4," +
		"\"nom\": \"Perrin\"," +
		"\"prenom\": \"Hugo\"," +
		"\"section\": \"Bureau\"," +
		"\"poste\": \"Vice-Président Extérieur\"," +
		"\"email\": \"hugo.perrin@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 04\"," +
		"\"ordre\": 4}, " +



		"{\"id\": 5," +
		"\"nom\": \"Carré\"," +
		"\"prenom\": \"Lucie\"," +
		"\"section\": \"Bureau\"," +
		"\"poste\": \"Secrétaire Générale\"," +
		"\"email\": \"lucie.carre@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 05\"," +
		"\"ordre\": 5}, " +



		"{\"id\": 6," +
		"\"nom\": \"Benoit\"," +
		"\"prenom\": \"Denis\"," +
		"\"section\": \"Clubs\"," +
		"\"poste\": \"Responsable des Clubs\"," +
		"\"email\": \"denis.benoit@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 06\"," +
		"\"ordre\": 1}, " +



		"{\"id\": 7," +
		"\"nom\": \"Faure\"," +
		"\"prenom\": \"Emma\"," +
		"\"section\": \"Clubs\"," +
		"\"poste\": \"Trésorière des Clubs\"," +
		"\"email\": \"emma.faure@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 07\"," +
		"\"ordre\": 2}, " +



		"{\"id\": 8," +
		"\"nom\": \"Roche\"," +
		"\"prenom\": \"Jules\"," +
		"\"section\": \"Réseaux\"," +
		"\"poste\": \"Responsable C5\"," +
		"\"email\": \"jules.roche@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 08\"," +
		"\"ordre\": 1}, " +



		"{\"id\": 9," +
		"\"nom\": \"Marchand\"," +
		"\"prenom\": \"Léo\"," +
		"\"section\": \"Réseaux\"," +
		"\"poste\": \"Respo BREI/BNEI\"," +
		"\"email\": \"leo.marchand@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 09\"," +
		"\"ordre\": 2}, " +

		"{\"id\": 10," +
		"\"nom\": \"Giraud\"," +
		"\"prenom\": \"Tom\"," +
		"\"section\": \"Réseaux\"," +
		"\"poste\": \"Responsable Alumnis\"," +
		"\"email\": \"tom.giraud@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 10\"," +
		"\"ordre\": 3}, " +

		"{\"id\": 11," +
		"\"nom\": \"Lacroix\"," +
		"\"prenom\": \"Chloé\"," +
		"\"section\": \"Réseaux\"," +
		"\"poste\": \"Responsable Écoles\"," +
		"\"email\": \"chloe.lacroix@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 11\"," +
		"\"ordre\": 4}, " +


		"{\"id\": 12," +
		"\"nom\": \"Fontaine\"," +
		"\"prenom\": \"Léa\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Responsable Caisse\"," +
		"\"email\": \"lea.fontaine@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 12\"," +
		"\"ordre\": 1}, " +


		"{\"id\": 13," +
		"\"nom\": \"Masson\"," +
		"\"prenom\": \"Noah\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Responsable MDE\"," +
		"\"email\": \"noah.masson@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 13\"," +
		"\"ordre\": 2}, " +


		"{\"id\": 14," +
		"\"nom\": \"Morel\"," +
		"\"prenom\": \"Gabriel\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Responsable Camionette\"," +
		"\"email\": \"gabriel.morel@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 14\"," +
		"\"ordre\": 4}, " +

		"{\"id\": 15," +
		"\"nom\": \"Blanc\"," +
		"\"prenom\": \"Manon\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Responsable Études\"," +
		"\"email\": \"manon.blanc@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 15\"," +
		"\"ordre\": 3}, " +


		"{\"id\": 16," +
		"\"nom\": \"Guérin\"," +
		"\"prenom\": \"Zoé\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Responsable International\"," +
		"\"email\": \"zoe.guerin@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 16\"," +
		"\"ordre\": 5}, " +


		"{\"id\": 17," +
		"\"nom\": \"Fabre\"," +
		"\"prenom\": \"Alice\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Membre du Pôle Services\"," +
		"\"email\": \"alice.fabre@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 17\"," +
		"\"ordre\": 6}, " +


		"{\"id\": 18," +
		"\"nom\": \"Mercier\"," +
		"\"prenom\": \"Jade\"," +
		"\"section\": \"Services\"," +
		"\"poste\": \"Membre du Pôle Services\"," +
		"\"email\": \"jade.mercier@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 18\"," +
		"\"ordre\": 7}, " +



		"{\"id\": 19," +
		"\"nom\": \"Dumas\"," +
		"\"prenom\": \"Adrien\"," +
		"\"section\": \"Partenariats\"," +
		"\"poste\": \"Responsable du Pôle Partenariats\"," +
		"\"email\": \"adrien.dumas@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 19\"," +
		"\"ordre\": 1}, " +


		"{\"id\": 20," +
		"\"nom\": \"Barbier\"," +
		"\"prenom\": \"Lucas\"," +
		"\"section\": \"Partenariats\"," +
		"\"poste\": \"Responsable du Pôle Partenariats\"," +
		"\"email\": \"lucas.barbier@mail.example\"," +
		"\"telephone\": \"06 00 00 00 20\"," +
		"\"ordre\": 2}, " +


		"{\"id\": 21," +
		"\"nom\": \"Renard\"," +
		"\"prenom\": \"Anna\"," +
		"\"section\": \"Partenariats\"," +
		"\"poste\": \"Membre du Pôle Partenariats\"," +
		"\"email\": \"anna.renard@mail.example\"," +
		"\"telephone\": \"06 00 00 00 21\"," +
		"\"ordre\": 3}, " +


		"{\"id\": 22," +
		"\"nom\": \"Picard\"," +
		"\"prenom\": \"Victor\"," +
		"\"section\": \"Partenariats\"," +
		"\"poste\": \"Membre du Pôle Partenariats\"," +
		"\"email\": \"victor.picard@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 22\"," +
		"\"ordre\": 4}, " +


		"{\"id\": 23," +
		"\"nom\": \"Brun\"," +
		"\"prenom\": \"Eva\"," +
		"\"section\": \"Partenariats\"," +
		"\"poste\": \"Membre du Pôle Partenariats\"," +
		"\"email\": \"eva.brun@mail.example\"," +
		"\"telephone\": \"06 00 00 00 23\"," +
		"\"ordre\": 5}, " +



		"{\"id\": 24," +
		"\"nom\": \"Gautier\"," +
		"\"prenom\": \"Lina\"," +
		"\"section\": \"Events\"," +
		"\"poste\": \"Co-Responsable du Pôle Event\"," +
		"\"email\": \"lina.gautier@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 24\"," +
		"\"ordre\": 1}, " +


		"{\"id\": 25," +
		"\"nom\": \"Colin\"," +
		"\"prenom\": \"Samuel\"," +
		"\"section\": \"Events\"," +
		"\"poste\": \"Co-Responsable du Pôle Event\"," +
		"\"email\": \"samuel.colin@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 25\"," +
		"\"ordre\": 2}, " +


		"{\"id\": 26," +
		"\"nom\": \"Leroy\"," +
		"\"prenom\": \"Margaux\"," +
		"\"section\": \"Events\"," +
		"\"poste\": \"Responsable Prévention\"," +
		"\"email\": \"margaux.leroy@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 26\"," +
		"\"ordre\": 3}, " +


		"{\"id\": 27," +
		"\"nom\": \"Caron\"," +
		"\"prenom\": \"Maxime\"," +
		"\"section\": \"Events\"," +
		"\"poste\": \"Membre du Pôle Event\"," +
		"\"email\": \"maxime.caron@mail.example\"," +
		"\"telephone\": \"06 00 00 00 27\"," +
		"\"ordre\": 4}, " +



		"{\"id\": 28," +
		"\"nom\": \"Vidal\"," +
		"\"prenom\": \"Raphaël\"," +
		"\"section\": \"Communication / Media\"," +
		"\"poste\": \"Responsable Communication\"," +
		"\"email\": \"raphael.vidal@mail.example\"," +
		"\"telephone\": \"06 00 00 00 28\"," +
		"\"ordre\": 1}, " +


		"{\"id\": 29," +
		"\"nom\": \"Rey\"," +
		"\"prenom\": \"Nina\"," +
		"\"section\": \"Communication / Media\"," +
		"\"poste\": \"Responsable Média\"," +
		"\"email\": \"nina.rey@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 29\"," +
		"\"ordre\": 2}, " +


		"{\"id\": 30," +
		"\"nom\": \"Noël\"," +
		"\"prenom\": \"Bastien\"," +
		"\"section\": \"Communication / Media\"," +
		"\"poste\": \"Webmaster\"," +
		"\"email\": \"bastien.noel@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 30\"," +
		"\"ordre\": 3}, " +


		"{\"id\": 31," +
		"\"nom\": \"Aubert\"," +
		"\"prenom\": \"Quentin\"," +
		"\"section\": \"Communication / Media\"," +
		"\"poste\": \"Membre du Pôle Média\"," +
		"\"email\": \"quentin.aubert@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 31\"," +
		"\"ordre\": 3}, " +



		"{\"id\": 32," +
		"\"nom\": \"Hubert\"," +
		"\"prenom\": \"Romain\"," +
		"\"section\": \"Communication / Media\"," +
		"\"poste\": \"Membre du Pôle Média\"," +
		"\"email\": \"romain.hubert@eleves.example\"," +
		"\"telephone\": \"06 00 00 00 32\"," +
		"\"ordre\": 5}]";

		//Liste de l'ensemble des clubs possibles
		public static string listeClubsJson =
		"[{\"user_login\":\"bda\",\"ID\":\"634\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"logoBDA\"},"
		+
		"{\"user_login\":\"bde\",\"ID\":\"635\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"logoBDE\"},"
		+
		"{\"user_login\":\"6trouilles\",\"ID\":\"539\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"6trouilles\"},"
		+
		"{\"user_login\":\"Accents\",\"ID\":\"540\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"accents\"},"
		+
		"{\"user_login\":\"Astronomie\",\"ID\":\"541\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"astronomie\"},"
		+
		"{\"user_login\":\"Aumônerie\",\"ID\":\"542\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"aumonerie\"},"
		+
		"{\"user_login\":\"Centrale By Night\",\"ID\":\"543\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"cbn\"},"
		+
		"{\"user_login\":\"Centrale Cooking Club\",\"ID\":\"544\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"ccc\"},"
		+
		"{\"user_login\":\"Croisière\",\"ID\":\"545\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"croisiere\"},"
		+
		"{\"user_login\":\"Centrale Image\",\"ID\":\"546\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"centrale_image\"},"
		+
		"{\"user_login\":\"Centrale Karting Club\",\"ID\":\"547\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"ckc\"},"
		+
		"{\"user_login\":\"Centrale Shaker Club\",\"ID\":\"548\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"shaker_club\"},"
		+
		"{\"user_login\":\"Centrale Vert\",\"ID\":\"549\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"centrale_vert\"},"
		+
		"{\"user_login\":\"CNT-CNC\",\"ID\":\"550\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"cnt_cnc\"},"
		+
		"{\"user_login\":\"Créa Danse\",\"ID\":\"551\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"crea_danse\"},"
		+
		"{\"user_login\":\"DDSG\",\"ID\":\"552\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"ddsg\"},"
		+
		"{\"user_login\":\"Do It Yourself\",\"ID\":\"553\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"do_it_yourself\"},"
		+
		"{\"user_login\":\"Epic Centrale Nerd\",\"ID\":\"554\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"ecnerd\"},"
		+
		"{\"user_login\":\"Equitation\",\"ID\":\"555\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"equitation\"},"
		+
		"{\"user_login\":\"Eveil Initiative\",\"ID\":\"556\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"eveil_initiative\"},"
		+
		"{\"user_login\":\"F&S\",\"ID\":\"557\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"f_s\"},"
		+
		"{\"user_login\":\"Génépi\",\"ID\":\"558\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"genepi\"},"
		+
		"{\"user_login\":\"Go\",\"ID\":\"559\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"go\"},"
		+
		"{\"user_login\":\"Japon\",\"ID\":\"560\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"japon\"},"
		+
		"{\"user_login\":\"Jeux de Rôle\",\"ID\":\"561\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"jeux_role\"},"
		+
		"{\"user_login\":\"Les Petits Nobels\",\"ID\":\"562\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"petits_nobels\"},"
		+
		"{\"user_login\":\"Magie\",\"ID\":\"563\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"magie\"},"
		+
		"{\"user_login\":\"Nantrobot\",\"ID\":\"564\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"nantrobot\"},"
		+
		"{\"user_login\":\"Némo\",\"ID\":\"565\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"nemo\"},"
		+
		"{\"user_login\":\"Oenologie\",\"ID\":\"566\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"oeno\"},"
		+
		"{\"user_login\":\"Pompom girls\",\"ID\":\"567\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"pompom\"},"
		+
		"{\"user_login\":\"Reflets de France\",\"ID\":\"568\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"rdf\"},"
		+
		"{\"user_login\":\"Run & Bike\",\"ID\":\"569\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"run_bike\"},"
		+
		"{\"user_login\":\"Serveur des élèves\",\"ID\":\"570\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"sde\"},"
		+
		"{\"user_login\":\"Ski\",\"ID\":\"571\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"ski\"},"
		+
		"{\"user_login\":\"Skydive\",\"ID\":\"572\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"skydive\"},"
		+
		"{\"user_login\":\"Start Me Up\",\"ID\":\"573\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"start_me_up\"},"
		+
		"{\"user_login\":\"Taverne\",\"ID\":\"574\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"taverne\"},"
		+
		"{\"user_login\":\"Téléthon\",\"ID\":\"575\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"telethon\"},"
		+
		"{\"user_login\":\"Théâtre\",\"ID\":\"576\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"theatre\"},"
		+
		"{\"user_login\":\"WEI\",\"ID\":\"577\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"wei\"},"
		+
		"{\"user_login\":\"West Wind Mahjong\",\"ID\":\"578\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"mahjong\"},"
		+
		"{\"user_login\":\"Zik\",\"ID\":\"579\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"zik\"},"
		+
		"{\"user_login\":\"WEN\",\"ID\":\"580\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"wen\"},"
		+
		"{\"user_login\":\"BRIO\",\"ID\":\"581\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"brio\"},"
		+
		"{\"user_login\":\"CNE\",\"ID\":\"582\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"cne\"},"
		+
		"{\"user_login\":\"Saildrone\",\"ID\":\"583\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"saildrone\"},"
		+
		"{\"user_login\":\"Fanfrale\",\"ID\":\"584\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"fanfrale\"},"
		+
		"{\"user_login\":\"Forum Atlantique\",\"ID\":\"585\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"fa\"},"
		+
		"{\"user_login\":\"ISF\",\"ID\":\"586\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"isf\"},"
		+
		"{\"user_login\":\"NEB\",\"ID\":\"587\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"neb\"},"
		+
		"{\"user_login\":\"Enactus(SIFE)\",\"ID\":\"588\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"enactus\"},"
		+
		"{\"user_login\":\"TEDx\",\"ID\":\"589\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"tedx\"},"
		+
		"{\"user_login\":\"Team Voile Centrale Nantes\",\"ID\":\"590\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"tvcn\"},"
		+
		"{\"user_login\":\"ECNiouzes\",\"ID\":\"591\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"ecniouzes\"},"
		+
		"{\"user_login\":\"CAB\",\"ID\":\"592\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"cab\"},"
		+
		"{\"user_login\":\"REV\",\"ID\":\"593\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"rev\"},"
		+
		"{\"user_login\":\"Take My Andes\",\"ID\":\"594\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"tma\"},"
		+
		"{\"user_login\":\"MIK\",\"ID\":\"595\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"mik\"},"
		+
		"{\"user_login\":\"Centrale Nantes Alumni\",\"ID\":\"596\",\"type_club\":\"3\",\"ImgSource\":null,\"logo\":\"cna\"},"
		+
		"{\"user_login\":\"Arts pla\",\"ID\":\"597\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"arts_pla\"},"
		+
		"{\"user_login\":\"Brazuka\",\"ID\":\"598\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"brazuka\"},"
		+
		"{\"user_login\":\"Chinamour\",\"ID\":\"599\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"chinamour\"},"
		+
		"{\"user_login\":\"Ciné\",\"ID\":\"600\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"cine\"},"
		+
		"{\"user_login\":\"COGEN\",\"ID\":\"601\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"cogen\"},"
		+
		"{\"user_login\":\"COGEN orchestre\",\"ID\":\"602\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"cogen\"},"
		+
		"{\"user_login\":\"Echecs\",\"ID\":\"603\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"echecs\"},"
		+
		"{\"user_login\":\"Impro\",\"ID\":\"604\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"impro\"},"
		+
		"{\"user_login\":\"Japanim\",\"ID\":\"605\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"japanim\"},"
		+
		"{\"user_login\":\"Jonglage\",\"ID\":\"606\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"jonglage\"},"
		+
		"{\"user_login\":\"Mao\",\"ID\":\"607\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"mao\"},"
		+
		"{\"user_login\":\"Musique Classique\",\"ID\":\"608\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"musique_classique\"},"
		+
		"{\"user_login\":\"Nuclerez\",\"ID\":\"609\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"nuclerez\"},"
		+
		"{\"user_login\":\"Rock\",\"ID\":\"610\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"rock\"},"
		+
		"{\"user_login\":\"Salsa\",\"ID\":\"611\",\"type_club\":\"2\",\"ImgSource\":null,\"logo\":\"salsa\"},"
		+
		"{\"user_login\":\"Rugby Masculin\",\"ID\":\"612\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"rugbyM\"},"
		+
		"{\"user_login\":\"Rugby Féminin\",\"ID\":\"613\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"rugbyF\"},"
		+
		"{\"user_login\":\"Foot Féminin\",\"ID\":\"614\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"footF\"},"
		+
		"{\"user_login\":\"Foot Masculin\",\"ID\":\"615\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"footM\"},"
		+
		"{\"user_login\":\"Hand Masculin\",\"ID\":\"616\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"handM\"},"
		+
		"{\"user_login\":\"Hand Féminin\",\"ID\":\"617\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"handF\"},"
		+
		"{\"user_login\":\"Volley Féminin\",\"ID\":\"618\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"volleyF\"},"
		+
		"{\"user_login\":\"Volley Masculin\",\"ID\":\"619\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"volleyM\"},"
		+
		"{\"user_login\":\"Basket Féminin\",\"ID\":\"620\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"basketF\"},"
		+
		"{\"user_login\":\"Basket Masculin\",\"ID\":\"621\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"basketM\"},"
		+
		"{\"user_login\":\"Aviron\",\"ID\":\"622\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"aviron\"},"
		+
		"{\"user_login\":\"Badminton\",\"ID\":\"623\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"badminton\"},"
		+
		"{\"user_login\":\"Raid\",\"ID\":\"624\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"raid\"},"
		+
		"{\"user_login\":\"Futsal\",\"ID\":\"625\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"footM\"},"
		+
		"{\"user_login\":\"Ecalade\",\"ID\":\"626\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"escalade\"},"
		+
		"{\"user_login\":\"Tennis\",\"ID\":\"627\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"tennis\"},"
		+
		"{\"user_login\":\"Tir a larc\",\"ID\":\"628\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"tir_arc\"},"
		+
		"{\"user_login\":\"bds\",\"ID\":\"632\",\"type_club\":\"1\",\"ImgSource\":null,\"logo\":\"logoBDS\"}]";


	}
	/// <summary>
	/// A Frame that wraps one view and applies the app's padding, clipping and platform-specific
	/// background. Each instance is set up fully in its constructor.
	/// </summary>
	public class FrameBlue: Xamarin.Forms.Frame
	{
		/// <summary>
		/// The given view becomes the frame's only content. It is assigned last, after every frame
		/// property is set. If null is passed, the frame is simply empty, because nothing here
		/// checks the argument.
		/// </summary>
		public FrameBlue(Xamarin.Forms.View content): base()
		{
			// Thickness takes left, top, right and bottom in that order. So (0, 5, 5, 5) leaves no
			// space on the left and 5 units on the other three sides, and the content touches the
			// left edge.
			this.Padding = new Xamarin.Forms.Thickness (0, 5, 5, 5);
			// Clipping stops child content that is larger than the frame from drawing outside the
			// padded area.
			this.IsClippedToBounds = true;
			// The shadow is turned off so that the frame shows only its background colour and no
			// raised outline.
			this.HasShadow = false;
			// Device.OnPlatform takes its arguments in the order iOS, Android, Windows Phone. Only
			// Android gets the dark blue background; the other two keep the default colour.
			this.BackgroundColor = Xamarin.Forms.Device.OnPlatform (Xamarin.Forms.Color.Default, Ressources.bleuFonce, Xamarin.Forms.Color.Default);
			// Setting Content after the layout properties means the child is placed into a frame
			// that is already fully configured.
			this.Content = content;
		}
	}
	//Templates qui définit un cell en tant que header (jaune) 
	public class YellowHeader : Xamarin.Forms.ViewCell
	{
		/// <summary>
		/// Callers set text.Text to give the header its caption, because the constructor leaves the
		/// label empty. If another Label is assigned to this property later, nothing is shown for
		/// it: the layout's Children still hold the label created in the constructor.
		/// </summary>
		public Xamarin.Forms.Label text { get; set; }
		/// <summary>
		/// A public field so callers can change the header's background or padding after
		/// construction. The same object is the cell's View.
		/// </summary>
		public Xamarin.Forms.StackLayout layout;
		/// <summary>
		/// The yellow line drawn under the header text. It is 2 units high and stretches to the
		/// width of the layout.
		/// </summary>
		Xamarin.Forms.BoxView ligne;
		/// <summary>
		/// Builds the whole cell: a label stacked above a yellow line on a white background.
		/// </summary>
		public YellowHeader()
		{
			// The line and the label must exist before the layout is built, because the layout's
			// Children initializer reads their values at that moment. If they were created later,
			// the layout would be given null children instead.
			this.ligne = new Xamarin.Forms.BoxView { HeightRequest = 2, BackgroundColor = Ressources.jaune };
			// Font size 22 in yellow sets the heading apart from ordinary cells. Vertical centring
			// only acts on the label's own slot inside the stack.
			this.text = new Xamarin.Forms.Label { VerticalOptions = Xamarin.Forms.LayoutOptions.Center, FontSize = 22, TextColor = Ressources.jaune };
			// Children are added in order, label first and then line, so the line sits under the
			// text. Top padding of 10 adds space above the caption, and End alignment pushes the
			// stack to the bottom of the cell whenever the row is taller than its content.
			this.layout = new Xamarin.Forms.StackLayout
			{
				BackgroundColor = Xamarin.Forms.Color.White,
				Padding = new Xamarin.Forms.Thickness (0,10,0,0),
				VerticalOptions = Xamarin.Forms.LayoutOptions.End,
				Children = { text, ligne }
			};
			// A ViewCell shows only what is assigned to View, so this line is what puts the layout
			// on screen. Without it the cell is blank.
			this.View = this.layout;

		}

	}

	/// <summary>
	/// A helper class with a single static method; nothing here creates or needs an instance.
	/// </summary>
	public class Security
	{
		/// <summary>
		/// Returns a SHA-1 hash of the password with a fixed prefix added in front, made by the
		/// EasyEncryption library. The same input always gives the same output, so two hashes match
		/// only if both came from this method with the same prefix. Changing the prefix changes
		/// every result, and stored hashes would no longer match.
		/// </summary>
		public static string hasher (string pass)
		{
			// A null password is not hashed. An empty string is not null, so it passes this check
			// and is hashed with the prefix like any other value.
			if (pass != null) {
				// The prefix is placed before the password and the whole string is hashed in one
				// call. For example, passing "abc" hashes the prefix followed directly by "abc",
				// with no separator between them.
				return EasyEncryption.SHA.ComputeSHA1Hash ("SALT_PLACEHOLDER" + pass);
			} else {
				// Returning an empty string rather than throwing means a null input gives a result
				// that cannot equal the hash of any real password, including the hash of an empty
				// one.
				return string.Empty;
			}
		}
	}
    }
