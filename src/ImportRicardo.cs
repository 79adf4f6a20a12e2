/*
 * Imports listings from a semicolon-separated export file the user picks: doTraitement reads it as
 * ISO-8859-1, skips the first line as a header, turns each other line into a Produit through
 * parseProduitRicardo and passes the whole list to doAddArticle. parseProduitRicardo maps fixed
 * column positions to product fields and tries to download up to three pictures into
 * Parametre.sRepertoireImage. doAddArticle gives each product a new id and hands it to
 * ToolKit.bindingDataToGrid with the grid's last row index. Both phases show the wait screen and
 * disable Parametre.frmMain while they run, and turn failures into message boxes rather than
 * throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using System.Text;

namespace VelmeTia
{
    public class ImportRicardo
    {
        public ImportRicardo() { }

        /*******************************************
         * Méthode: Traitement de la demande d'acquisition des annonces par .txt ou
         * .csv.
         * Vérification du type de fichier avant le traitement.
         * Si erreur génère un  message d'erreur
         * Paramètre(s): N/A
         * Retour:N/A
         * *****************************************/
        public void doTraitement()
        {
            // A null name skips the whole else branch, so nothing is read and the status label is
            // not refreshed either.
            string fileName = ToolKit.openFileDialogue("CSV");
            //true si ok sinon false
            if (fileName == null)
            {
            }
            else
            {

                // Declared before the try so that the catch can close a file that was opened
                // before the failure.
                StreamReader objReader = null;
                try
                {
                    FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));
                    // The form stays disabled after reading; doAddArticle disables it again and
                    // enables it once every product has been handled.
                    if (Parametre.frmMain != null)
                        Parametre.frmMain.Enabled = false;

                    List<Produit> lProds = new List<Produit>();
                    objReader = new StreamReader(fileName, System.Text.Encoding.GetEncoding("ISO-8859-1"));


                    // Starting at -1 makes the first line read index 0, the header that is
                    // skipped; a file with a header and three rows gives three products.
                    int i = -1;
                    while (!objReader.EndOfStream)
                    {
                        i++;
                        string line = objReader.ReadLine();
                        if (i == 0)
                        {
                            continue;
                        }
                        // A row that parseProduitRicardo cannot read comes back as null and is
                        // still added, so the list keeps one entry per data row.
                        lProds.Add(parseProduitRicardo(line));
                    }
                    // The file is closed and the wait screen taken down before doAddArticle runs,
                    // because that method opens its own wait screen.
                    objReader.Close();
                    FrmWait.CloseSplashScreen();
                    //ok il y a un article d'importer on essaye d'inserer
                    doAddArticle(lProds);
                }
                catch (Exception erreur)
                {
                    // On an exception the reader is closed, and the splash screen and the main
                    // form are given back before the message.
                    if (objReader != null) objReader.Close();
                    FrmWait.CloseSplashScreen();
                    if (Parametre.frmMain != null)
                        Parametre.frmMain.Enabled = true;
                    MessageBox.Show(ToolKit.getMessage("537") + " - " + erreur.Message, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reached after the success path and after the catch, so the product count is
                // refreshed either way.
                Parametre.frmMain.toolStripStatusLabel.Text = ToolKit.getNbProduit();
            }
        }

        /// <summary>
        /// Returns true only when no product raised an error; otherwise it shows the collected
        /// errors and returns false. Each product's failure is caught inside the loop, so the outer
        /// catch only sees errors from the surrounding steps, such as the wait screen or the
        /// message boxes.
        /// </summary>
        private bool doAddArticle(List<Produit> lProds)
        {
            string sGridToPost = "";
            string sError = "";
            // CRLF separates the error entries, so each failed product gets its own line in the
            // message box.
            string saut = '\r'.ToString() + '\n'.ToString();
            Cursor.Current = Cursors.Default;

            if (Parametre.frmMain != null)
                Parametre.frmMain.Enabled = false;
            try
            {
                FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));

                foreach (Produit prod in lProds)
                {
                    try
                    {
                        //Première ligne on prend le numéro de la dernière ligne du grid
                        int nbLigneGridDataXtVente = Parametre.frmXtVente.gridXtEnVente.Rows.Count - 1;
                        // A leading "-" plus the current time marks a locally created article. Two
                        // products within one tick of the clock would get the same id, so the next
                        // tick is awaited while the id is taken.
                        prod.idarticle = "-" + ToolKit.getDateHourMinSecond();
                        while (ToolKit.getSelectedProduit(prod.idarticle) != null) prod.idarticle = "-" + ToolKit.getDateHourMinSecond();
                        // The row index is computed again in each pass, from the grid's row count
                        // at that moment minus one.
                        ToolKit.bindingDataToGrid(prod, nbLigneGridDataXtVente, Parametre.MODEAJOUT);
                    }
                    catch (Exception err)
                    {
                        // One failing product is recorded and skipped so the rest are still
                        // imported; a null entry from the parser (a short line) is recorded
                        // without a title.
                        sError += saut + " L'article " + prod?.title + " n'a pas été ajouté. " + err.Message;
                    }
                    
                }


                // This cleanup comes before the message boxes below, on both the error branch and
                // the no-error branch.
                FrmWait.CloseSplashScreen();
                if (Parametre.frmMain != null)
                    Parametre.frmMain.Enabled = true;

                //Message déposé dans le grid data
                if (!sError.Trim().Equals(""))
                {
                    // The label is prefixed only when there is at least one error, so an
                    // error-free run leaves sError blank for the test below.
                    sError = ToolKit.getLabelExtra("537") + ": " + sError;
                }
                ToolKit.bringMeToFront();
                // A blank sError picks message 538 and returns true; any error picks message 547
                // with the error list and returns false.
                if (sError.Trim().Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("538") + saut + sError, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ToolKit.getMessage("547") + saut + sGridToPost + sError, 
                        ToolKit.getLabelExtra("308"), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return false;
                }
                return true;

            }
            catch (Exception erreur)
            {
                // Errors gathered before the exception are reported together with the exception's
                // own message.
                if (!sError.Trim().Equals(""))
                {
                    sError = ToolKit.getLabelExtra("537") + ": " + sError;
                }

                if (Parametre.frmMain != null)
                    Parametre.frmMain.Enabled = true;
                MessageBox.Show(ToolKit.getMessage("312") + saut
                    + sError + saut + erreur.Message,
                    ToolKit.getLabelExtra("308"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return false;
            }
        }



        /********************************
         * Méthode: Parser les lignes d'un article provenant
         * d'un import Ricardo
         * Paramètre(s):
         * sLineRicardo: La ligne .csv contenant les informations 
         * d'un article
         * Retour: Produit
         * *********************************/
        public Produit parseProduitRicardo(string sLineRicardo)
        {
            // One FtpTool serves all three picture downloads for the line. The line needs at least
            // 59 columns because index 58 is read; a shorter line throws inside the outer try and
            // the method returns null.
            FtpTool ftpPicture = new FtpTool();

            try
            {
                Produit produitRicardo = new Produit();
                //on supprime les ""
                string sLineRicardoSansGuillemets = sLineRicardo.Replace("\"", "");
                // Every double quote is removed before splitting on ';', so "a";"b" becomes the
                // two columns a and b.
                string[] asLineRicardo = sLineRicardoSansGuillemets.Split(';');
                // These fields take fixed values or the logged-in user's id rather than values
                // read from the line; the category fields start empty.
                produitRicardo.sell_state = "4";
                produitRicardo.state = asLineRicardo[17];
                produitRicardo.person_id = Utilisateur.sPersonId;
                produitRicardo.buyer_id = "";
                produitRicardo.category_id = "";
                produitRicardo.category_name = "";
                produitRicardo.category_list = "";

                // Column 7 holds the title and column 9 the description, while column 17 feeds
                // state and column 19 feeds waranty.
                produitRicardo.title = asLineRicardo[7];
                //Patch provisoire pour suppression du mot "[personalauctionspage]"
                string sTempDescription = asLineRicardo[9].Trim().Replace("[personalauctionspage]", "");

                // Every "<br>" is removed, not replaced with anything: "Bonne <br>état" becomes
                // "Bonne état".
                produitRicardo.description = sTempDescription.Trim().Replace("<br>", "");
                produitRicardo.waranty = asLineRicardo[19];
                //Patch pour association image
                produitRicardo.picture1 = "";
                // Column 24 holds the first picture URL; an empty column leaves picture1 as "".
                string sPicturePath = asLineRicardo[24];
                if (!sPicturePath.Trim().Equals(""))
                {
                    // Uri needs an absolute address, so a relative or malformed value throws here,
                    // outside the inner try, and the whole line becomes null.
                    Uri uri = new Uri(sPicturePath);
                    // The last path segment is taken as the file name: a path ending in
                    // /img/photo.jpg gives photo.jpg, which is also the local file name under
                    // Parametre.sRepertoireImage.
                    produitRicardo.picture1 = uri.Segments[uri.Segments.Length - 1].Trim();
                }
                // Download and image errors are swallowed, so the product keeps its picture name
                // even when the file could not be fetched or read.
                try
                {
                    ftpPicture.LoadPicture2(sPicturePath, Parametre.sRepertoireImage + produitRicardo.picture1);

                    // Opening the file as a Bitmap checks that it decodes, and disposing it at
                    // once releases the lock GDI+ holds on the source file.
                    produitRicardo.pictureBitmap1 = new Bitmap(Parametre.sRepertoireImage + produitRicardo.picture1, false);
                    produitRicardo.pictureBitmap1.Dispose();
                }
                catch { }

                produitRicardo.picture2 = "";
                // The same steps as for the first picture, here for column 25 into picture2.
                sPicturePath = asLineRicardo[25];
                if (!sPicturePath.Trim().Equals(""))
                {
                    Uri uri = new Uri(sPicturePath);
                    produitRicardo.picture2 = uri.Segments[uri.Segments.Length - 1].Trim();
                }
                try
                {
                    ftpPicture.LoadPicture2(sPicturePath, Parametre.sRepertoireImage + produitRicardo.picture2);
                    produitRicardo.pictureBitmap2 = new Bitmap(Parametre.sRepertoireImage + produitRicardo.picture2, false);
                    produitRicardo.pictureBitmap2.Dispose();
                }
                catch { }

                produitRicardo.picture3 = "";
                // The same steps again, for column 26 into picture3.
                sPicturePath = asLineRicardo[26];
                if (!sPicturePath.Trim().Equals(""))
                {
                    Uri uri = new Uri(sPicturePath);
                    produitRicardo.picture3 = uri.Segments[uri.Segments.Length - 1].Trim();
                }
                try
                {
                    ftpPicture.LoadPicture2(sPicturePath, Parametre.sRepertoireImage + produitRicardo.picture3);

                    produitRicardo.pictureBitmap3 = new Bitmap(Parametre.sRepertoireImage + produitRicardo.picture3, false);
                    produitRicardo.pictureBitmap3.Dispose();
                }
                catch { }

                // Prices go through ToolKit.getMonnaie: the start price from column 34, the step
                // from column 36 and the direct price from column 35.
                produitRicardo.start_price = ToolKit.getMonnaie(asLineRicardo[34]);
                produitRicardo.step_price = ToolKit.getMonnaie(asLineRicardo[36]);
                produitRicardo.direct_price = ToolKit.getMonnaie(asLineRicardo[35]);
                // The raw direct-price column decides the type: a blank column gives "1" and any
                // non-blank one gives "2".
                if (asLineRicardo[35].Trim().Equals(""))
                {
                    produitRicardo.type = "1";
                }
                else
                {
                    produitRicardo.type = "2";
                }

                // The current price starts equal to the start price, since both are read from
                // column 34.
                produitRicardo.actual_price = ToolKit.getMonnaie(asLineRicardo[34]);
                // Availability comes from column 42, the article count from 13, shipping from 44
                // to 46 and payment from 37 and 38.
                produitRicardo.disponibility = asLineRicardo[42];
                produitRicardo.nb_articles = asLineRicardo[13];
                produitRicardo.shipping_type = asLineRicardo[44];
                produitRicardo.shipping_text = asLineRicardo[45];
                produitRicardo.shipping_price = ToolKit.getMonnaie(asLineRicardo[46]);
                produitRicardo.payement_condition = asLineRicardo[37];
                produitRicardo.payement_text = asLineRicardo[38];
                produitRicardo.payement_method = "";


                string date_start = asLineRicardo[56];
                string time_start = "00:00";
                // An empty date column leaves date_start as "" and time_start as "00:00", which
                // has no seconds part, unlike a parsed time.
                if (!date_start.Equals(""))
                {
                    // DateTime.Parse reads the text by the current culture, and a value it rejects
                    // throws, so the line becomes null. The result is written as dd/MM/yyyy and
                    // HH:mm:ss on a 24-hour clock: day 5, month 3 at 9:07 pm gives 05/03/<year>
                    // and 21:07:00.
                    DateTime updatedOn = DateTime.Parse(date_start);
                    date_start = updatedOn.Day.ToString().PadLeft(2, '0') +
                        "/" + updatedOn.Month.ToString().PadLeft(2, '0') +
                        "/" + updatedOn.Year.ToString().PadLeft(2, '0');
                    time_start = updatedOn.Hour.ToString().PadLeft(2, '0') +
                        ":" + updatedOn.Minute.ToString().PadLeft(2, '0') +
                        ":" + updatedOn.Second.ToString().PadLeft(2, '0');
                }
                produitRicardo.date_start = date_start;
                produitRicardo.time_start = time_start;
                // Column 58 goes to the hours and column 57 to the days.
                produitRicardo.nb_hours = asLineRicardo[58];
                produitRicardo.nb_days = asLineRicardo[57];
                produitRicardo.date_sold = "";
                produitRicardo.reactivation = "0";
                produitRicardo.nb_view = "";
                return produitRicardo;
            }
            catch
            {
                // Any failure above, such as a short line, a bad URL or an unparseable date,
                // yields null rather than a partly filled product.
                return null;
            }
        }

    }
}
