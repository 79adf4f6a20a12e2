/*
 * Holds application-wide state as public static fields: form references and a product list shared
 * between forms, web api addresses, FTP settings, edit-mode names and per-user file paths. Static
 * fields initialize in textual order the first time Parametre is used. At that moment
 * ToolKit.getEnv runs, App.config is read, FrmMessage is created and the per-user data folder is
 * resolved. The derived api addresses are fixed at that point, so assigning sSite later does not
 * change them.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using VelmeTia.Utilitaires;
using VelmeTia.Objtes;

namespace VelmeTia.Utilitaires
{
    class Parametre
    {
        #region Parameters

        public static FormLogin frmLogin;
        public static MDIMain frmMain;
        public static FrmProduitEnVente frmXtVente;
        public static List<Produit> listeProduit;
        public static FrmProduitDetail frmXtDetail;
        /// <summary>
        /// The site's base address, from App.config's appSettings; the api addresses below follow it.
        /// </summary>
        public static string sSite = ConfigurationManager.AppSettings["site"] ?? "https://www.auction-site.example/";
        /// <summary>
        /// These fields must stay below sSite, because if they were moved above it, sSite would
        /// still be null and this value would be just "api/time.php".
        /// </summary>
        public static string sHTTPHeure = sSite + "api/time.php";
        public static string sHTTPLogin = sSite + "api/connexion.php";
        public static string sHTTPLoginOublie = sSite + "api/get_password.php";
        public static string sHTTPPersonInfo = sSite + "api/get_person.php";
        public static string sHTTPArticlesVenteAchat = sSite + "api/get_articles.php";
        public static string sHTTPArticle = sSite + "api/get_article.php";

        /// <summary>
        /// This address is not built from sSite, so a "site" entry in App.config does not move it;
        /// the same holds for the credits, conditions and sponsor addresses below.
        /// </summary>
        public static string sHTTPEmplacementImage = "http://www.auction-site.example/pictures/articles/thumbs/";

        public static string sHTTPAjoutArticle = sSite + "api/post_article.php";
        public static string sHHTPModifArticle = sSite + "api/edit_article.php";
        public static string sHHTPReloadArticle = sSite + "api/repost_article.php";
        public static string sHHTPCategories = sSite + "api/get_categories.php";
        public static string sHHTPCredits = "http://www.auction-site.example/index.php?pn=acheter_credits_step1&l=fr";
        public static string sHHTPConditionsUtilisation = "http://www.auction-site.example/conditions-generales.php";
        public static string sHTTPSuppressionArticle = sSite + "api/delete_article.php";
        public static string sHTTPLogos = sSite + "api/get_pub.php";
        public static string sHTTPRepLogos = "http://www.auction-site.example/pictures/sponsors-app/";

        public static string sLangue = ToolKit.getEnv();
        public static bool isLoaded = false;
        public static MessageExterne mExtern = new MessageExterne();
        /// <summary>
        /// Each ftp setting falls back to its literal only when its appSettings key is absent,
        /// because ?? replaces null but keeps an empty configured value.
        /// </summary>
        public static string sftpHost = ConfigurationManager.AppSettings["ftpHost"] ?? "ftp.file-host.example";
        public static string sftpUser = ConfigurationManager.AppSettings["ftpUser"] ?? "ftp-user";
        public static string sftpPassword = ConfigurationManager.AppSettings["ftpPassword"] ?? "YOUR_FTP_PASSWORD";
        /// <summary>
        /// The port is kept as a string, so callers must parse it before using it as a number.
        /// </summary>
        public static string sftpPort = ConfigurationManager.AppSettings["ftpPort"] ?? "21";
        /// <summary>
        /// The value ends with the platform separator (for example "thumbs\" on Windows), so a file
        /// name can be appended directly.
        /// </summary>
        public static string sftpThumbs = "thumbs" + Path.DirectorySeparatorChar;
        public static int sftpTentative = 5;
        public static int largeurImage = 350;
        public static int hauteurImage = 270;
        public static int ligneSelectionnee = 0;
        /// <summary>
        /// A single instance is created during type initialization and shared by every caller.
        /// </summary>
        public static FrmMessage frmMessage = new FrmMessage();
        public static string MODEAJOUT = "AJOUT";
        public static string MODEMODIF = "MODIFICATION";
        public static string MODERELOAD = "REPUBLICATION";
        public static string MODEEFFACE = "EFFACE";
        public static string MODEVISUALISATION = "VISUALISATION";
        public static string MODECONSULT = "CONSULT";
        public static string MODEDUPLICATION = "DUPLICATION";
        /// <summary>
        /// LocalUserAppDataPath has no trailing separator, hence the joins; reading it also creates
        /// that per-user folder if missing.
        /// </summary>
        public static string sDataFileLoginXml = Path.Combine(Application.LocalUserAppDataPath, "data", "login.xml");
        public static string sDataFileXml = "";
        public static string sDataFileXmlOrg = Path.Combine(Application.LocalUserAppDataPath, "data", "dataVelmetia.xml");
        /// <summary>
        /// Unlike the xml file paths, this folder path ends with a separator, so image file names
        /// can be appended by plain concatenation.
        /// </summary>
        public static string sRepertoireImage = Path.Combine(Application.LocalUserAppDataPath, "images") + Path.DirectorySeparatorChar;
        /// <summary>
        /// The DTD is resolved beside the executable rather than in the per-user folder, so all
        /// users of the install share one copy.
        /// </summary>
        public static string sXmlDTD = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "data", "data.dtd");
        public static string sHHTPLink1 = "";
        public static string sHHTPLink2 = "";
        public static string sHHTPLink3 = "";
        public static string sHHTPLink4 = "";
        public static string sHHTPLink5 = "";
        #endregion

        public Parametre()
        {

        }
    }
}
