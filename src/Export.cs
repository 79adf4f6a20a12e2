/*
 * Turns a list of Produit objects into a file the user picks: either a text file with one line per
 * product, or an Excel workbook built through Office interop. doTraitement is the entry point. It
 * stops on an empty list, stores the list in listProdEnCR, and picks the export from the type
 * string given to the constructor. Once a path is chosen, both exports show the wait screen,
 * disable the main form, write, then undo both and report success or the exception text. In the
 * workbook, creerLesEnTeteExcel writes the header row and putnewLine fills each product row, and
 * the two must keep the same column order.
 */
using System;
using System.Collections.Generic;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace VelmeTia
{
    /// <summary>
    /// Holds one export request: the format chosen at construction and the product list handed to
    /// doTraitement. The export methods read that list from the field, not from a parameter.
    /// </summary>
    public class Export
    {
        /// <summary>
        /// Format selector compared against exactly "CSV" in doTraitement. The comparison is
        /// case-sensitive, so "csv" or any other text leads to the Excel export.
        /// </summary>
        string sTypeExport = "";
        /// <summary>
        /// Products to export, shared between doTraitement and both export methods. doTraitement
        /// stores the caller's list reference here, so the exports iterate that same list object.
        /// If an export method is called directly instead, it works on this initial empty list: the
        /// text export gives an empty file, and the Excel export gives a workbook with title and
        /// headers but no data rows.
        /// </summary>
        List<Produit> listProdEnCR = new List<Produit>();

        /// <summary>
        /// The type string is kept as given and only read later in doTraitement; nothing is checked
        /// here.
        /// </summary>
        public Export(string sType)
        {
            sTypeExport = sType;
        }

        /// <summary>
        /// Control comes back here after either export finishes, whether it succeeded, was
        /// cancelled at the file dialog or failed, because both handle the exceptions from their
        /// main work themselves.
        /// </summary>
        public void doTraitement(List<Produit> listProdEnCours)
        {
            // An empty list stops here, before any file dialog opens, so no file is created or
            // replaced. The stop message follows ToolKit.bringMeToFront, as the success messages
            // do.
            if (listProdEnCours.Count == 0)
            {
                // No ads 
                ToolKit.bringMeToFront();

                // Message and caption text come from ToolKit lookups by key. Caption key 308 is
                // the one every dialog in this class uses.
                MessageBox.Show(ToolKit.getMessage("501"),
                    ToolKit.getLabelExtra("308"),
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            
            // Must be set before the dispatch below, because doTraitementCSV and doTraitementExcel
            // take no list argument and iterate this field.
            listProdEnCR = listProdEnCours;
            // Only the exact string "CSV" chooses the text export; every other value goes to
            // Excel.
            if (sTypeExport.Equals("CSV"))
            {
                // CSV
                doTraitementCSV();
            }
            else
            {
                // Excel
                doTraitementExcel();
            }

            // This is reached after both exports return, including when the user cancels the file
            // dialog or the export fails. Each export closes its wait screen itself, so this call
            // only makes sure none is left.
            FrmWait.CloseSplashScreen();
        }
        
        /// <summary>
        /// Writes each product as one text line from Produit.getLine, in list order, to a file
        /// chosen by the user. The steps run in this order: dialog, wait screen and disabled main
        /// form, write, close the wait screen, re-enable the form, confirm. Any exception jumps to
        /// the catch, which undoes the lock and shows the error instead.
        /// </summary>
        public void doTraitementCSV()
        {
            try
            {
                // A null path means no file was chosen. Returning here happens before the wait
                // screen and the lock, so there is nothing to undo.
                String sPathFile = ToolKit.saveFileDialogue("CSV");
                if (sPathFile == null)
                {
                    return;
                }

                // Message key 335 is the wait-screen text, shared with the Excel export.
                FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));
            
                // Lock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = false;

                // The false argument opens the file for overwrite rather than append, so a second
                // export to the same path replaces the first. StreamWriter writes UTF-8 by
                // default.
                StreamWriter sw = new StreamWriter(sPathFile,false);
                foreach (Produit prodLocal in listProdEnCR)
                {
                    // A line break inside a product's text would split that product over several
                    // lines, so breaks are removed before WriteLine adds the single terminator. CR
                    // LF pairs are deleted first, then lone CR and LF each become a space; doing
                    // it the other way would turn a pair into two spaces. Example: "A\r\nB\rC\nD"
                    // becomes "AB\rC\nD", then "AB C D".
                    sw.WriteLine(prodLocal.getLine().Replace("\r\n", "").Replace(
                        '\r'.ToString() + '\n'.ToString(),
                        "").Replace('\r', ' ').Replace('\n', ' ').Replace("\r", "").Replace("\n", ""));
                }
                // Close flushes the buffered lines to disk. The success message below is reached
                // only after it returns, so a write error still ends in the catch.
                sw.Close();

                FrmWait.CloseSplashScreen();

                // Unlock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = true;

                ToolKit.bringMeToFront();

                // Message key 535 is the success text, shared with the Excel export. It is shown
                // only after every product was written and the file closed.
                MessageBox.Show(ToolKit.getMessage("535"),
                        ToolKit.getLabelExtra("308"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Unlock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = true;
                // The catch covers failures from the dialog, from opening the file and from each
                // getLine call alike. It sets Enabled to true even if the form was never disabled,
                // which leaves such a form as it was.
                FrmWait.CloseSplashScreen();
                // Error key 536 is followed by the exception's own message, so the user sees the
                // specific cause. Unlike the success path, no bringMeToFront call comes before
                // this dialog.
                MessageBox.Show(ToolKit.getMessage("536") + " - " + ex.Message, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Builds one worksheet through Excel interop and saves it to the chosen path. It holds a
        /// merged title block at b2:e3, header row 5 from creerLesEnTeteExcel, and one row per
        /// product from row 6 via putnewLine. The three locals are declared before the try so the
        /// finally can see them.
        /// </summary>
        public void doTraitementExcel()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel._Workbook classeur = null;
            // Set only after the save-and-close succeeds. The finally uses it to tell an unsaved
            // workbook, which it closes without saving, from one the save has already closed.
            bool bEnregistre = false;
            try
            {
                // As in the text export, a null path returns before Excel is started. The finally
                // still runs but finds both COM locals null, so it does nothing.
                String sPathFile = ToolKit.saveFileDialogue("EXCEL");
                if (sPathFile == null)
                {
                    return;
                }

                FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));

                // Lock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = false;

                // Starts a new Excel application instance owned by this method. The finally quits
                // it and releases the reference, whatever happens after this line.
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // xlWBATWorksheet creates a workbook that holds a single worksheet, which is then
                // the active sheet read below.
                classeur = excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                // This sheet is handed by ref to both layout helpers; they write through it and
                // never replace it.
                Microsoft.Office.Interop.Excel._Worksheet feuilleTest = classeur.ActiveSheet;
                // The indexer with two corner cells returns the rectangle b2 to e3, four columns
                // by two rows, which is then merged into one title cell.
                Microsoft.Office.Interop.Excel.Range plageRangeTitre = feuilleTest["b2", "e3"];
                plageRangeTitre.MergeCells = true;
                plageRangeTitre.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
                // Setting Value2 on the merged range puts the title label, key 502, into the
                // single merged cell.
                plageRangeTitre.Value2 = ToolKit.getLabelExtra("502");
                plageRangeTitre.VerticalAlignment = 2;
                plageRangeTitre.HorizontalAlignment = 3;
                // The fill is set from the integer that Color.Gray.ToArgb returns; each header
                // cell in creerLesEnTeteExcel gets the same gray.
                plageRangeTitre.Interior.Color = Color.Gray.ToArgb();
                
                // Fills row 5 and formats whole columns b to ah. Column formats cover every row,
                // so they also reach the data cells written next and the title rows above.
                creerLesEnTeteExcel(ref feuilleTest);

                // Zero-based position in the list, which putnewLine turns into the sheet row: the
                // first product lands on row 6 and the tenth on row 15.
                int iPos = 0;
                foreach (Produit prodLocal in listProdEnCR)
                {
                    // Each call makes three interop calls per cell over 33 cells, about a hundred
                    // per row, plus the picture checks. Run time therefore grows with the number
                    // of products.
                    putnewLine(ref feuilleTest, prodLocal, iPos);
                    iPos++;
                }

                // Called on the target path just before the save below. Keep this order: running
                // it after Close would act on the file just written.
                ToolKit.deleteFile(sPathFile);
                // Close with true and a file name saves the workbook to that path and closes it in
                // one call.
                classeur.Close(true, sPathFile, Type.Missing);
                // Set right after the save so that the finally does not close this workbook a
                // second time.
                bEnregistre = true;

                // Excel is still running at this point. It is only quit in the finally, after the
                // confirmation dialog below has been dismissed.
                FrmWait.CloseSplashScreen();

                // Unlock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = true;

                ToolKit.bringMeToFront();

                MessageBox.Show(ToolKit.getMessage("535"),
                        ToolKit.getLabelExtra("308"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                // Unlock the screen
                if (Parametre.frmMain != null) Parametre.frmMain.Enabled = true;
                // Any failure from Excel startup up to the save lands here. The workbook may still
                // be open while the error dialog shows; the finally cleans up after the dialog is
                // dismissed.
                FrmWait.CloseSplashScreen();
                MessageBox.Show(ToolKit.getMessage("536") + " - " + ex.Message, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Whatever the outcome, a workbook left open by a failure is closed unsaved, and
                // Excel is quit and let go, so that no hidden Excel stays behind.
                if (classeur != null && !bEnregistre) classeur.Close(false, Type.Missing, Type.Missing);
                // Quit runs even after a successful save, because closing the workbook alone
                // leaves the Excel application running.
                if (excelApp != null) excelApp.Quit();
                // FinalReleaseComObject drops the runtime's references to each COM object so that
                // Excel can exit. Nulls from a cancelled or early-failed export are skipped, and
                // so is anything IsComObject rejects.
                foreach (object oCom in new object[] { classeur, excelApp })
                    if (oCom != null && Marshal.IsComObject(oCom)) Marshal.FinalReleaseComObject(oCom);
            }
        }

        /// <summary>
        /// Writes one product into sheet row 6 + iPos across the 33 columns b to ah, each cell with
        /// a thin, automatic-colour border. The column order here must match the header labels from
        /// creerLesEnTeteExcel, so moving a field means moving its header too.
        /// </summary>
        private void putnewLine(ref Microsoft.Office.Interop.Excel._Worksheet feuilleTest, Produit prodCr, int iPos)
        {
            // Rows 2 and 3 hold the title, row 4 stays blank and row 5 holds the headers, hence
            // the offset 6. Example: iPos 0 gives row 6 and iPos 4 gives row 10.
            Int32 iLigne = 6 + iPos;
            // Each cell is addressed as a one-cell range by giving the same address for both
            // corners, for example "b6" and "b6".
            Microsoft.Office.Interop.Excel.Range plageRange = feuilleTest["b" + iLigne.ToString(), "b" + iLigne.ToString()];
            // Value2 is set straight from the Produit field, with no conversion or number format
            // applied in this class.
            plageRange.Value2 = prodCr.idarticle;
            plageRange.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange1 = feuilleTest["c" + iLigne.ToString(), "c" + iLigne.ToString()];
            plageRange1.Value2 = prodCr.sell_state;
            plageRange1.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange2 = feuilleTest["d" + iLigne.ToString(), "d" + iLigne.ToString()];
            plageRange2.Value2 = prodCr.state;
            plageRange2.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange3 = feuilleTest["e" + iLigne.ToString(), "e" + iLigne.ToString()];
            plageRange3.Value2 = prodCr.person_id;
            plageRange3.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange4 = feuilleTest["f" + iLigne.ToString(), "f" + iLigne.ToString()];
            plageRange4.Value2 = prodCr.buyer_id;
            plageRange4.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange5 = feuilleTest["g" + iLigne.ToString(), "g" + iLigne.ToString()];
            plageRange5.Value2 = prodCr.type;
            plageRange5.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange6 = feuilleTest["h" + iLigne.ToString(), "h" + iLigne.ToString()];
            plageRange6.Value2 = prodCr.category_id;
            plageRange6.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange7 = feuilleTest["i" + iLigne.ToString(), "i" + iLigne.ToString()];
            plageRange7.Value2 = prodCr.category_name;
            plageRange7.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange8 = feuilleTest["j" + iLigne.ToString(), "j" + iLigne.ToString()];
            plageRange8.Value2 = prodCr.title;
            plageRange8.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange9 = feuilleTest["k" + iLigne.ToString(), "k" + iLigne.ToString()];
            plageRange9.Value2 = prodCr.description;
            plageRange9.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange10 = feuilleTest["l" + iLigne.ToString(), "l" + iLigne.ToString()];
            plageRange10.Value2 = prodCr.waranty;
            plageRange10.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange11 = feuilleTest["m" + iLigne.ToString(), "m" + iLigne.ToString()];
            plageRange11.Value2 = prodCr.waranty_text;
            plageRange11.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            // Columns n to r hold up to five picture entries. A blank or whitespace-only name
            // leaves the cell as an empty string. Otherwise the stored name, untrimmed, is
            // appended to Parametre.sHTTPEmplacementImage. Example: picture1 "  " gives "", while
            // "a.jpg" gives that prefix followed by "a.jpg".
            Microsoft.Office.Interop.Excel.Range plageRange12 = feuilleTest["n" + iLigne.ToString(), "n" + iLigne.ToString()];
            String sValPicture1 = "";
            if (!prodCr.picture1.Trim().Equals("")) sValPicture1 = Parametre.sHTTPEmplacementImage + prodCr.picture1;
            plageRange12.Value2 = sValPicture1;
            plageRange12.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange13 = feuilleTest["o" + iLigne.ToString(), "o" + iLigne.ToString()];
            String sValPicture2 = "";
            if (!prodCr.picture2.Trim().Equals("")) sValPicture2 = Parametre.sHTTPEmplacementImage + prodCr.picture2;
            plageRange13.Value2 = sValPicture2;
            plageRange13.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange14 = feuilleTest["p" + iLigne.ToString(), "p" + iLigne.ToString()];
            String sValPicture3 = "";
            if (!prodCr.picture3.Trim().Equals("")) sValPicture3 = Parametre.sHTTPEmplacementImage + prodCr.picture3;
            plageRange14.Value2 = sValPicture3;
            plageRange14.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange15 = feuilleTest["q" + iLigne.ToString(), "q" + iLigne.ToString()];
            String sValPicture4 = "";
            if (!prodCr.picture4.Trim().Equals("")) sValPicture4 = Parametre.sHTTPEmplacementImage + prodCr.picture4;
            plageRange15.Value2 = sValPicture4;
            plageRange15.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange16 = feuilleTest["r" + iLigne.ToString(), "r" + iLigne.ToString()];
            String sValPicture5 = "";
            if (!prodCr.picture5.Trim().Equals("")) sValPicture5 = Parametre.sHTTPEmplacementImage + prodCr.picture5;
            plageRange16.Value2 = sValPicture5;
            plageRange16.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange17 = feuilleTest["s" + iLigne.ToString(), "s" + iLigne.ToString()];
            // Columns s to v carry the four price fields; creerLesEnTeteExcel sets each of these
            // columns to width 12.
            plageRange17.Value2 = prodCr.start_price;
            plageRange17.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange18 = feuilleTest["t" + iLigne.ToString(), "t" + iLigne.ToString()];
            plageRange18.Value2 = prodCr.step_price;
            plageRange18.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange19 = feuilleTest["u" + iLigne.ToString(), "u" + iLigne.ToString()];
            plageRange19.Value2 = prodCr.direct_price;
            plageRange19.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange20 = feuilleTest["v" + iLigne.ToString(), "v" + iLigne.ToString()];
            plageRange20.Value2 = prodCr.actual_price;
            plageRange20.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange21 = feuilleTest["w" + iLigne.ToString(), "w" + iLigne.ToString()];
            plageRange21.Value2 = prodCr.disponibility;
            plageRange21.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange22 = feuilleTest["x" + iLigne.ToString(), "x" + iLigne.ToString()];
            plageRange22.Value2 = prodCr.nb_articles;
            plageRange22.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange23 = feuilleTest["y" + iLigne.ToString(), "y" + iLigne.ToString()];
            plageRange23.Value2 = prodCr.shipping_text;
            plageRange23.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange24 = feuilleTest["z" + iLigne.ToString(), "z" + iLigne.ToString()];
            plageRange24.Value2 = prodCr.shipping_price;
            plageRange24.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            // After z, the column names continue with two letters, aa to ah, and the same string
            // concatenation builds their addresses, for example "aa6".
            Microsoft.Office.Interop.Excel.Range plageRange25 = feuilleTest["aa" + iLigne.ToString(), "aa" + iLigne.ToString()];
            plageRange25.Value2 = prodCr.payement_condition;
            plageRange25.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange26 = feuilleTest["ab" + iLigne.ToString(), "ab" + iLigne.ToString()];
            plageRange26.Value2 = prodCr.payement_text;
            plageRange26.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange27 = feuilleTest["ac" + iLigne.ToString(), "ac" + iLigne.ToString()];
            plageRange27.Value2 = prodCr.payement_method;
            plageRange27.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange28 = feuilleTest["ad" + iLigne.ToString(), "ad" + iLigne.ToString()];
            // Columns ad to af carry the three date fields. They are written as the Produit values
            // are, and columns ad and ae are widened to 20 in creerLesEnTeteExcel.
            plageRange28.Value2 = prodCr.date_start;
            plageRange28.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange29 = feuilleTest["ae" + iLigne.ToString(), "ae" + iLigne.ToString()];
            plageRange29.Value2 = prodCr.date_stop;
            plageRange29.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange30 = feuilleTest["af" + iLigne.ToString(), "af" + iLigne.ToString()];
            plageRange30.Value2 = prodCr.date_sold;
            plageRange30.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange31 = feuilleTest["ag" + iLigne.ToString(), "ag" + iLigne.ToString()];
            plageRange31.Value2 = prodCr.reactivation;
            plageRange31.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);

            Microsoft.Office.Interop.Excel.Range plageRange32 = feuilleTest["ah" + iLigne.ToString(), "ah" + iLigne.ToString()];
            // ah is the last column, and its header is also the last one written by
            // creerLesEnTeteExcel.
            plageRange32.Value2 = prodCr.nb_view;
            plageRange32.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
        }

        /// <summary>
        /// Writes the 33 labels of header row 5, columns b to ah, each in a gray, thin-bordered
        /// cell. It also sets column-wide formatting: vertical alignment 1 on every one of these
        /// columns, plus widths, wrapping or horizontal alignment on some. From column d onward,
        /// each label key is 500 plus the column number: d (4) uses 504 and ah (34) uses 534.
        /// Column b uses 503 and c uses 402.
        /// </summary>
        private void creerLesEnTeteExcel(ref Microsoft.Office.Interop.Excel._Worksheet feuilleTest)
        {
            Microsoft.Office.Interop.Excel.Range pRange = feuilleTest["b5", "b5"];
            pRange.Value2 = ToolKit.getLabelExtra("503");
            pRange.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange.Interior.Color = Color.Gray.ToArgb();
            // WrapText and alignment are set on the whole column rather than on the header cell,
            // so every data row in column b takes the same format.
            feuilleTest.Columns["b", Type.Missing].WrapText = true;
            feuilleTest.Columns["b", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange2 = feuilleTest["c5", "c5"];
            pRange2.Value2 = ToolKit.getLabelExtra("402");
            pRange2.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange2.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["c", Type.Missing].WrapText = true;
            feuilleTest.Columns["c", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange3 = feuilleTest["d5", "d5"];
            pRange3.Value2 = ToolKit.getLabelExtra("504");
            pRange3.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange3.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["d", Type.Missing].WrapText = true;
            feuilleTest.Columns["d", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange4 = feuilleTest["e5", "e5"];
            pRange4.Value2 = ToolKit.getLabelExtra("505");
            pRange4.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange4.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["e", Type.Missing].WrapText = true;
            feuilleTest.Columns["e", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange5 = feuilleTest["f5", "f5"];
            pRange5.Value2 = ToolKit.getLabelExtra("506");
            pRange5.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange5.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["f", Type.Missing].WrapText = true;
            feuilleTest.Columns["f", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange6 = feuilleTest["g5", "g5"];
            pRange6.Value2 = ToolKit.getLabelExtra("507");
            pRange6.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange6.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["g", Type.Missing].WrapText = true;
            feuilleTest.Columns["g", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange7 = feuilleTest["h5", "h5"];
            pRange7.Value2 = ToolKit.getLabelExtra("508");
            pRange7.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange7.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["h", Type.Missing].WrapText = true;
            feuilleTest.Columns["h", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange8 = feuilleTest["i5", "i5"];
            pRange8.Value2 = ToolKit.getLabelExtra("509");
            pRange8.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange8.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["i", Type.Missing].WrapText = true;
            // Columns given a ColumnWidth get a fixed width in Excel's character units: 12, 20, 25
            // or 50 in this method. Columns b to h, l and ah keep the default width.
            feuilleTest.Columns["i", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["i", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange9 = feuilleTest["j5", "j5"];
            pRange9.Value2 = ToolKit.getLabelExtra("510");
            pRange9.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange9.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["j", Type.Missing].WrapText = true;
            feuilleTest.Columns["j", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["j", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange10 = feuilleTest["k5", "k5"];
            pRange10.Value2 = ToolKit.getLabelExtra("511");
            pRange10.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange10.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["k", Type.Missing].WrapText = true;
            // The description column k gets the widest setting, 50, as do y and ab. With wrapping
            // on, long text wraps inside the cell instead of running into the next one.
            feuilleTest.Columns["k", Type.Missing].ColumnWidth = 50;
            feuilleTest.Columns["k", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange11 = feuilleTest["l5", "l5"];
            pRange11.Value2 = ToolKit.getLabelExtra("512");
            pRange11.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange11.Interior.Color = Color.Gray.ToArgb();
            // Column l is set only for vertical alignment. It gets neither WrapText nor a width,
            // so its values stay on one line.
            feuilleTest.Columns["l", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange12 = feuilleTest["m5", "m5"];
            pRange12.Value2 = ToolKit.getLabelExtra("513");
            pRange12.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange12.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["m", Type.Missing].WrapText = true;
            feuilleTest.Columns["m", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["m", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange13 = feuilleTest["n5", "n5"];
            pRange13.Value2 = ToolKit.getLabelExtra("514");
            pRange13.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange13.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["n", Type.Missing].WrapText = true;
            feuilleTest.Columns["n", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["n", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange14 = feuilleTest["o5", "o5"];
            pRange14.Value2 = ToolKit.getLabelExtra("515");
            pRange14.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange14.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["o", Type.Missing].WrapText = true;
            feuilleTest.Columns["o", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["o", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange15 = feuilleTest["p5", "p5"];
            pRange15.Value2 = ToolKit.getLabelExtra("516");
            pRange15.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange15.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["p", Type.Missing].WrapText = true;
            feuilleTest.Columns["p", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["p", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange16 = feuilleTest["q5", "q5"];
            pRange16.Value2 = ToolKit.getLabelExtra("517");
            pRange16.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange16.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["q", Type.Missing].WrapText = true;
            feuilleTest.Columns["q", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["q", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange17 = feuilleTest["r5", "r5"];
            pRange17.Value2 = ToolKit.getLabelExtra("518");
            pRange17.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange17.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["r", Type.Missing].WrapText = true;
            feuilleTest.Columns["r", Type.Missing].ColumnWidth = 25;
            feuilleTest.Columns["r", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange18 = feuilleTest["s5", "s5"];
            pRange18.Value2 = ToolKit.getLabelExtra("519");
            pRange18.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange18.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["s", Type.Missing].WrapText = true;
            feuilleTest.Columns["s", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["s", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange19 = feuilleTest["t5", "t5"];
            pRange19.Value2 = ToolKit.getLabelExtra("520");
            pRange19.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
            pRange19.Interior.Color = Color.Gray.ToArgb();
            // Columns t to x also skip WrapText, as l does, and get only width 12 and the vertical
            // alignment.
            feuilleTest.Columns["t", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["t", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange20 = feuilleTest["u5", "u5"];
            pRange20.Value2 = ToolKit.getLabelExtra("521");
            pRange20.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange20.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["u", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["u", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange21 = feuilleTest["v5", "v5"];
            pRange21.Value2 = ToolKit.getLabelExtra("522");
            pRange21.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange21.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["v", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["v", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange22 = feuilleTest["w5", "w5"];
            pRange22.Value2 = ToolKit.getLabelExtra("523");
            pRange22.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange22.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["w", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["w", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange23 = feuilleTest["x5", "x5"];
            pRange23.Value2 = ToolKit.getLabelExtra("524");
            pRange23.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange23.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["x", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["x", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange24 = feuilleTest["y5", "y5"];
            pRange24.Value2 = ToolKit.getLabelExtra("525");
            pRange24.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange24.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["y", Type.Missing].WrapText = true;
            feuilleTest.Columns["y", Type.Missing].ColumnWidth = 50;
            feuilleTest.Columns["y", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange25 = feuilleTest["z5", "z5"];
            pRange25.Value2 = ToolKit.getLabelExtra("526");
            pRange25.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange25.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["z", Type.Missing].WrapText = true;
            feuilleTest.Columns["z", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["z", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange26 = feuilleTest["aa5", "aa5"];
            pRange26.Value2 = ToolKit.getLabelExtra("527");
            pRange26.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange26.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["aa", Type.Missing].WrapText = true;
            feuilleTest.Columns["aa", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["aa", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange27 = feuilleTest["ab5", "ab5"];
            pRange27.Value2 = ToolKit.getLabelExtra("528");
            pRange27.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange27.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ab", Type.Missing].WrapText = true;
            feuilleTest.Columns["ab", Type.Missing].ColumnWidth = 50;
            feuilleTest.Columns["ab", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange28 = feuilleTest["ac5", "ac5"];
            pRange28.Value2 = ToolKit.getLabelExtra("529");
            pRange28.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange28.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ac", Type.Missing].WrapText = true;
            feuilleTest.Columns["ac", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["ac", Type.Missing].VerticalAlignment = 1;
            // Only column ac gets horizontal alignment 1, while ae, af and ag get 2. These
            // settings also apply to the whole column, data cells included.
            feuilleTest.Columns["ac", Type.Missing].HorizontalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange29 = feuilleTest["ad5", "ad5"];
            pRange29.Value2 = ToolKit.getLabelExtra("530");
            pRange29.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
            pRange29.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ad", Type.Missing].WrapText = true;
            feuilleTest.Columns["ad", Type.Missing].ColumnWidth = 20;
            feuilleTest.Columns["ad", Type.Missing].VerticalAlignment = 1;

            Microsoft.Office.Interop.Excel.Range pRange30 = feuilleTest["ae5", "ae5"];
            pRange30.Value2 = ToolKit.getLabelExtra("531");
            pRange30.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
            pRange30.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ae", Type.Missing].WrapText = true;
            feuilleTest.Columns["ae", Type.Missing].ColumnWidth = 20;
            feuilleTest.Columns["ae", Type.Missing].VerticalAlignment = 1;
            feuilleTest.Columns["ae", Type.Missing].HorizontalAlignment = 2;

            Microsoft.Office.Interop.Excel.Range pRange31 = feuilleTest["af5", "af5"];
            pRange31.Value2 = ToolKit.getLabelExtra("532");
            pRange31.BorderAround(Type.Missing, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
            pRange31.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["af", Type.Missing].WrapText = true;
            feuilleTest.Columns["af", Type.Missing].ColumnWidth = 20;
            feuilleTest.Columns["af", Type.Missing].VerticalAlignment = 1;
            feuilleTest.Columns["af", Type.Missing].HorizontalAlignment = 2;

            Microsoft.Office.Interop.Excel.Range pRange32 = feuilleTest["ag5", "ag5"];
            pRange32.Value2 = ToolKit.getLabelExtra("533");
            pRange32.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange32.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ag", Type.Missing].WrapText = true;
            feuilleTest.Columns["ag", Type.Missing].ColumnWidth = 12;
            feuilleTest.Columns["ag", Type.Missing].VerticalAlignment = 1;
            feuilleTest.Columns["ag", Type.Missing].HorizontalAlignment = 2;

            // Last header, above the nb_view values in column ah. It sets wrapping and vertical
            // alignment but no width.
            Microsoft.Office.Interop.Excel.Range pRange33 = feuilleTest["ah5", "ah5"];
            pRange33.Value2 = ToolKit.getLabelExtra("534");
            pRange33.BorderAround(Type.Missing,Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic,Type.Missing);
            pRange33.Interior.Color = Color.Gray.ToArgb();
            feuilleTest.Columns["ah", Type.Missing].WrapText = true;
            feuilleTest.Columns["ah", Type.Missing].VerticalAlignment = 1;
        }
    }
}
