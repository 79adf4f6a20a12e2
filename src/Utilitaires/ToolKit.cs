using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using VelmeTia.Objtes;

namespace VelmeTia.Utilitaires
{
    /// <summary>
    /// Shared helpers: messages, files, dates, pictures, dialogs, and the grid and local data
    /// file kept in step.
    /// </summary>
    static class ToolKit
    {
        /// <summary>
        /// The elements of a local article, in the order they are written. Each one is the Produit
        /// field of the same name, except date_modification, which is date_modif.
        /// </summary>
        private static readonly string[] champsArticle = {
            "sell_state", "state", "person_id", "buyer_id", "type", "category_id", "category_name",
            "category_list", "title", "description", "waranty", "waranty_text", "date_modification",
            "picture1", "picture2", "picture3", "start_price", "step_price", "direct_price",
            "actual_price", "disponibility", "nb_articles", "nb_bids", "shipping_type", "shipping_text",
            "shipping_price", "payement_condition", "payement_text", "payement_method", "date_start",
            "time_start", "date_stop", "date_sold", "reactivation", "nb_view", "nb_days", "nb_hours",
            "nb_days_reactivation", "date_start_type", "datesynchro", "supprimer", "remiseenvente" };

        /// <summary>
        /// What only the site sets, which the article form doesn't carry: an edit keeps it.
        /// </summary>
        private static readonly string[] champsSite = { "buyer_id", "actual_price", "nb_bids", "date_stop", "date_sold", "nb_view" };

        #region Messages

        /// <summary>
        /// The language of the messages file: the user's, when a file ships for it, else French.
        /// </summary>
        public static string getEnv()
        {
            string sLangue = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            string sFichier = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "messages." + sLangue + ".properties");
            return File.Exists(sFichier) ? sLangue : "fr";
        }

        /// <summary>
        /// A code such as "210", or a site reply such as "0::101" whose second field is the code.
        /// </summary>
        public static string getMessage(this string sCode)
        {
            if (sCode.Contains("::")) sCode = Parametre.mExtern.getCodeMessage(sCode);
            return Parametre.mExtern.getMessage(sCode);
        }

        public static string getLabelExtra(this string sCode)
        {
            return Parametre.mExtern.getMessage(sCode);
        }

        public static string getNbProduit()
        {
            return getLabelExtra("612") + " " + Parametre.listeProduit.Count;
        }

        #endregion

        #region Files

        public static void deleteFile(string sPath)
        {
            if (File.Exists(sPath)) File.Delete(sPath);
        }

        public static void createFolder(string sPath)
        {
            Directory.CreateDirectory(sPath);
        }

        /// <summary>
        /// Writes UTF-8 with a byte order mark, so readers that assume another encoding still
        /// decode it as UTF-8.
        /// </summary>
        public static void createXml(string sPath, string sXml)
        {
            createFolder(Path.GetDirectoryName(sPath));
            File.WriteAllText(sPath, sXml, Encoding.UTF8);
        }

        #endregion

        #region Values

        public static bool isNumeric(string s)
        {
            return !string.IsNullOrEmpty(s) && s.All(char.IsDigit);
        }

        public static bool isAdresseEmail(string s)
        {
            return Regex.IsMatch(s, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }

        /// <summary>
        /// A price as "whole.cents", e.g. "12,5" gives "12.50"; blank or unreadable gives "0.00".
        /// </summary>
        public static string getMonnaie(string s)
        {
            decimal d;
            if (!decimal.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d)) d = 0;
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public static string getDateHourMinSecond()
        {
            return FrmProduitDetail.getDateHourMinSecond();
        }

        public static string getDateHourMinSecond2()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The site's clock, so local modification dates compare with the site's own.
        /// </summary>
        public static string getDateHourServer()
        {
            return new postHttp().HttpPost(Parametre.sHTTPHeure, "");
        }

        #endregion

        #region Articles

        public static Produit getSelectedProduit(string sKey)
        {
            return Parametre.listeProduit.Find(p => p.idarticle.Equals(sKey));
        }

        private static FieldInfo champProduit(string sElement)
        {
            return typeof(Produit).GetField(sElement.Equals("date_modification") ? "date_modif" : sElement);
        }

        /// <summary>
        /// A product from a local article element; missing elements give empty fields.
        /// </summary>
        public static Produit parseNodeToProduit(XmlNode oNode)
        {
            Produit produit = new Produit();
            produit.idarticle = oNode.Attributes["id"].Value;
            foreach (string sElement in champsArticle)
                champProduit(sElement).SetValue(produit, getElement(oNode, sElement));
            return produit;
        }

        private static void setElement(XmlNode oArticle, string sElement, string sValeur)
        {
            XmlNode oChamp = oArticle.SelectSingleNode(sElement);
            if (oChamp == null) oChamp = oArticle.AppendChild(oArticle.OwnerDocument.CreateElement(sElement));
            oChamp.InnerText = sValeur ?? "";
        }

        private static string getElement(XmlNode oArticle, string sElement)
        {
            XmlNode oChamp = oArticle.SelectSingleNode(sElement);
            return oChamp == null ? "" : oChamp.InnerText;
        }

        /// <summary>
        /// A grid row: picture 1, title, sell state, start, current and direct prices, bids, end
        /// date, and the id in the hidden last column.
        /// </summary>
        private static object[] ligneGrille(Produit p)
        {
            Image miniature = null;
            string sImage = Parametre.sRepertoireImage + p.picture1;
            if (!p.picture1.Equals("") && File.Exists(sImage))
            {
                using (Image image = Image.FromFile(sImage))
                    miniature = resizeImage(image, new Size(54, 42));
            }
            return new object[] { miniature, p.title.Replace("EtAmp;", "&").Replace("&amp;", "&"), p.sell_state,
                p.start_price, p.actual_price, p.direct_price, p.nb_bids, p.date_stop, p.idarticle };
        }

        /// <summary>
        /// The row holds its values before it is added, as the selection it may get on adding
        /// reads its id (FrmProduitEnVente.gridXtEnVente_SelectionChanged).
        /// </summary>
        private static void ajouterLigne(DataGridView grid, Produit produit)
        {
            DataGridViewRow ligne = (DataGridViewRow)grid.RowTemplate.Clone();
            ligne.CreateCells(grid, ligneGrille(produit));
            grid.Rows.Add(ligne);
        }

        /// <summary>
        /// Keeps the grid, Parametre.listeProduit and the local data file in step. MODECONSULT
        /// only shows the product. MODEAJOUT adds it everywhere. MODEMODIF and MODERELOAD replace
        /// row iRow, the list entry and the element; MODEEFFACE marks the element deleted and
        /// removes the row and entry. Those three stamp date_modification with the site's time
        /// and keep datesynchro, so Synchronisation sees what changed.
        /// </summary>
        public static void bindingDataToGrid(Produit produit, int iRow, string sMode)
        {
            DataGridView grid = Parametre.frmXtVente.gridXtEnVente;
            if (sMode.Equals(Parametre.MODECONSULT))
            {
                ajouterLigne(grid, produit);
                return;
            }

            XmlDocument xDoc = new XmlDocument();
            if (File.Exists(Parametre.sDataFileXml))
                xDoc.Load(Parametre.sDataFileXml);
            else
                xDoc.LoadXml("<articles/>");

            XmlElement oArticle;
            if (sMode.Equals(Parametre.MODEAJOUT))
            {
                oArticle = xDoc.CreateElement("article");
                oArticle.SetAttribute("id", produit.idarticle);
                xDoc.DocumentElement.AppendChild(oArticle);
                foreach (string sElement in champsArticle)
                    setElement(oArticle, sElement, (string)champProduit(sElement).GetValue(produit));
                Parametre.listeProduit.Add(produit);
                ajouterLigne(grid, produit);
            }
            else
            {
                oArticle = (XmlElement)xDoc.SelectSingleNode("/articles/article[@id='" + produit.idarticle + "']");
                int iIndex = Parametre.listeProduit.FindIndex(p => p.idarticle.Equals(produit.idarticle));
                string sDateSynchro = getElement(oArticle, "datesynchro");
                if (sDateSynchro.Equals("")) sDateSynchro = getElement(oArticle, "date_modification");
                produit.date_modif = getDateHourServer();

                if (sMode.Equals(Parametre.MODEEFFACE))
                {
                    setElement(oArticle, "supprimer", "1");
                    setElement(oArticle, "date_modification", produit.date_modif);
                    Parametre.listeProduit.RemoveAt(iIndex);
                    grid.Rows.RemoveAt(iRow);
                }
                else
                {
                    foreach (string sElement in champsSite)
                        if (((string)champProduit(sElement).GetValue(produit)).Equals(""))
                            champProduit(sElement).SetValue(produit, getElement(oArticle, sElement));
                    foreach (string sElement in champsArticle)
                        setElement(oArticle, sElement, (string)champProduit(sElement).GetValue(produit));
                    Parametre.listeProduit[iIndex] = produit;
                    grid.Rows[iRow].SetValues(ligneGrille(produit));
                }
                produit.datesynchro = sDateSynchro;
                setElement(oArticle, "datesynchro", sDateSynchro);
            }

            using (XmlTextWriter writer = new XmlTextWriter(Parametre.sDataFileXml, Encoding.UTF8))
                xDoc.Save(writer);
        }

        #endregion

        #region Pictures

        public static Image resizeImage(Image image, Size size)
        {
            return new Bitmap(image, size);
        }

        /// <summary>
        /// Saves a thumbnail of the same name in the thumbs folder of the image folder, in the
        /// picture's own format, and returns its path.
        /// </summary>
        public static string resizeImageAndSave(string sPath, Size size)
        {
            string sDossier = Parametre.sRepertoireImage + Parametre.sftpThumbs;
            createFolder(sDossier);
            string sMiniature = sDossier + Path.GetFileName(sPath);
            using (Image image = Image.FromFile(sPath))
            using (Image miniature = resizeImage(image, size))
                miniature.Save(sMiniature, image.RawFormat);
            return sMiniature;
        }

        #endregion

        #region Dialogs and windows

        /// <summary>
        /// A picture by default, or a "CSV" file; null when the user cancels.
        /// </summary>
        public static string openFileDialogue(string sType = "")
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = sType.Equals("CSV") ? "CSV (*.csv, *.txt)|*.csv;*.txt|*.*|*.*" : "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp|*.*|*.*";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Where to save a "CSV" or an "EXCEL" export; null when the user cancels.
        /// </summary>
        public static string saveFileDialogue(string sType)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = sType.Equals("CSV") ? "CSV (*.csv)|*.csv" : "Excel (*.xls)|*.xls";
                dialog.DefaultExt = sType.Equals("CSV") ? "csv" : "xls";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public static void SetForegroundWindow(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null) return;
            form.Activate();
            form.BringToFront();
        }

        public static void bringMeToFront()
        {
            if (Parametre.frmMain != null) SetForegroundWindow(Parametre.frmMain.Handle);
        }

        #endregion
    }
}
