/*
 * Shows the user's articles in a read-only grid, loaded from a cached XML file or, when that file
 * is absent, from an HTTP post whose reply is then cached. loadDataInGrid drives the flow: it gets
 * the XML text, getListOfProduit checks it against a DTD through verifFormatXml and turns each
 * article element into a Produit, and bindingdata fills the grid. The full list is kept in
 * Parametre.listeProduit, which doSearch filters by title without changing it. Selecting a row
 * reads the product key from the hidden ninth column to set the main form's menu by sell state,
 * and a double-click opens a modal detail form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using System.IO;
using System.Xml.Schema;

namespace VelmeTia
{
    public partial class FrmProduitEnVente : Form
    {
        public int orgWidth = 0;
        public int orgHeight = 0;
        /// <summary>
        /// Holds whichever list bindingdata last put in the grid, so after a search it is the
        /// filtered subset rather than the full list.
        /// </summary>
        public List<Produit> listeProduitEnCours = new List<Produit>();
        /// <summary>
        /// Validation flag shared with ValidationHandler: verifFormatXml sets it to true before
        /// reading, and any DTD validation event turns it false.
        /// </summary>
        private bool valid = true; 
        public FrmProduitEnVente()
        {
            InitializeComponent();
            // The button and the group box take the same label key, so they always show the same
            // text.
            bttRecherche.Text = ToolKit.getLabelExtra("539");
            grpRecheche.Text = ToolKit.getLabelExtra("539");
            lblRechercheTitle.Text = ToolKit.getLabelExtra("338");
        }
        public void setfocus()
        {
            txtRechercheTitre.Focus();
        }
        /// <summary>
        /// ligne is the row to select once the grid is filled; an index outside the grid is
        /// swallowed by the try around the selection, leaving nothing selected.
        /// </summary>
        public void loadDataInGrid(int ligne)
        {
            FrmWait.ShowSplashScreen(ToolKit.getMessage("334"));

            // The main form stays disabled while loading and is re-enabled both on the error path
            // and at the end.
            if (Parametre.frmMain != null) Parametre.frmMain.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            string sData = "";
            bool bLocale = false;

            // With no cached file, the data comes from the server and bLocale stays false, which
            // later makes getListOfProduit download each picture; with a cached file, pictures are
            // read from disk only.
            if (!File.Exists(Parametre.sDataFileXml))
            {
                postHttp objpHtml = new postHttp();
                Cursor.Current = Cursors.WaitCursor;
                sData = objpHtml.HttpPost(Parametre.sHTTPArticlesVenteAchat, "person_id=" + Utilisateur.sPersonId + "&type=1&lang=fr");
                // A reply beginning with "0" is treated as an error code and handed whole to
                // ToolKit.getMessage for the text shown; any other reply is saved as the new cache
                // file.
                if (sData.StartsWith("0"))
                {
                    FrmWait.CloseSplashScreen();
                    if (Parametre.frmMain != null) Parametre.frmMain.Enabled = true;
                    MessageBox.Show(ToolKit.getMessage(sData), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ToolKit.createXml(Parametre.sDataFileXml, sData);
            }
            else
            {
                sData = File.ReadAllText(Parametre.sDataFileXml, System.Text.Encoding.GetEncoding("utf-8"));
                bLocale = true;
            }

            // If the XML fails validation and the user accepts a reload, getListOfProduit calls
            // this method again, and the list it returns is assigned and bound here a second time.
            Parametre.listeProduit = getListOfProduit(sData, bLocale);

            gridXtEnVente.Columns["Column1"].HeaderText = ToolKit.getLabelExtra("400");
            gridXtEnVente.Columns["Column2"].HeaderText = ToolKit.getLabelExtra("401");
            gridXtEnVente.Columns["Column3"].HeaderText = ToolKit.getLabelExtra("402");
            gridXtEnVente.Columns["Column4"].HeaderText = ToolKit.getLabelExtra("403");
            gridXtEnVente.Columns["Column5"].HeaderText = ToolKit.getLabelExtra("404");
            gridXtEnVente.Columns["Column6"].HeaderText = ToolKit.getLabelExtra("405");
            gridXtEnVente.Columns["Column7"].HeaderText = ToolKit.getLabelExtra("406");
            gridXtEnVente.Columns["Column8"].HeaderText = ToolKit.getLabelExtra("407");
            // Set before binding so every row created afterwards gets the 45-pixel height.
            gridXtEnVente.RowTemplate.Height = 45;
            // Widths are set by index from 1 to 8, so the image column at index 0 keeps its
            // designer width of 54 and the hidden key column at index 8 gets 100.
            gridXtEnVente.Columns[1].Width = 260;
            gridXtEnVente.Columns[2].Width = 100;
            gridXtEnVente.Columns[3].Width = 100;
            gridXtEnVente.Columns[4].Width = 80;
            gridXtEnVente.Columns[5].Width = 100;
            gridXtEnVente.Columns[6].Width = 120;
            gridXtEnVente.Columns[7].Width = 100;
            gridXtEnVente.Columns[8].Width = 100;

            bindingdata(Parametre.listeProduit);

            Cursor.Current = Cursors.Default;



            try
            {
                // Wrapped in try because Parametre.frmMain may be null here, unlike the null
                // checks used earlier in this method.
                Parametre.frmMain.toolStripStatusLabel.Text = ToolKit.getNbProduit();
            }
            catch { }
            FrmWait.CloseSplashScreen();
            try
            {
                if (!Parametre.frmMain.Enabled) Parametre.frmMain.Enabled = true;
            }
            catch { }
            //pour la selection de ligne.
            try
            {
                gridXtEnVente.Rows[ligne].Selected = true;
                gridXtEnVente.Rows[ligne].Cells[0].Selected = true;
            }
            catch { }

            try
            {
                ToolKit.SetForegroundWindow(this.Handle);
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Clears the grid, then hands each product to ToolKit.bindingDataToGrid with its running
        /// index j as the row number, in list order.
        /// </summary>
        private void bindingdata(List<Produit> lProds)
        {
            try
            {
                try
                {
                    // If clearing throws, the grid is refreshed and the clear is tried once more;
                    // a second failure falls to the outer catch, which also leaves
                    // listeProduitEnCours unchanged.
                    if (gridXtEnVente.Rows != null) gridXtEnVente.Rows.Clear();
                }
                catch
                {
                    gridXtEnVente.Refresh();
                    if (gridXtEnVente.Rows != null) gridXtEnVente.Rows.Clear();
                }
                int j = 0;
                foreach (Produit p in lProds)
                {
                    ToolKit.bindingDataToGrid(p, j, Parametre.MODECONSULT);
                    j++;
                }
                listeProduitEnCours = lProds;
            }
            catch { }
            // Shrinking the width by 10 and setting it back raises two resize changes on the grid
            // of Parametre.frmXtVente, which makes it lay out again with the new rows.
            int ii = Parametre.frmXtVente.gridXtEnVente.Width;
            Parametre.frmXtVente.gridXtEnVente.Width = ii - 10;
            Parametre.frmXtVente.gridXtEnVente.Width = ii;
        }
        /// <summary>
        /// Rebuilds the articles element in a fresh document that carries a DOCTYPE pointing at
        /// Parametre.sXmlDTD, saves it to a temp file and reads it back with DTD validation,
        /// returning the valid flag; any exception returns false.
        /// </summary>
        private bool verifFormatXml(XmlDocument xdoc)
        {
            XmlReader objReader = null;
            try
            {
                XmlDocument objXML = new XmlDocument();
                XmlDeclaration xmldecl = objXML.CreateXmlDeclaration("1.0", null, null);
                xmldecl.Encoding = "utf-8";
                XmlNode objNew = objXML.CreateNode(xmldecl.NodeType, "", "");
                objXML.AppendChild(objNew);
                XmlDocumentType xmlDocType = objXML.CreateDocumentType("articles", null, Parametre.sXmlDTD, null);
                objXML.AppendChild(xmlDocType);
                
                XmlNode objNode = xdoc.SelectSingleNode("/articles");
                // An articles element with no children counts as valid without any DTD check; a
                // document with no articles root makes objNode null and ends in the catch,
                // returning false.
                if (objNode.ChildNodes.Count == 0) return true;
                XmlNode objTMP = objXML.CreateNode(objNode.NodeType, "articles", "");
                // objTMP wraps a copy of the whole articles element, so its single child is that
                // copy, which is then moved under objXML after the DOCTYPE.
                objTMP.InnerXml = objNode.OuterXml;

                foreach(XmlNode noeud in objTMP.ChildNodes){
                    objXML.AppendChild(noeud);
                }

                string sTemp = Path.GetTempPath() + "dataAdgujer.xml";
                objXML.Save(sTemp);

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ProhibitDtd = false;
                // Since .NET Framework 4.5.2 the reader has no resolver by default, and without one
                // it never reads the DTD file, so every listing would fail.
                settings.XmlResolver = new XmlUrlResolver();
                settings.ValidationType = ValidationType.DTD;
                settings.CloseInput = true;
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
                objReader = XmlReader.Create(sTemp, settings);
                // Reset just before reading, since the field keeps the result of the previous
                // call.
                valid = true;

                while (objReader.Read()) ;
                objReader.Close(); objReader = null;
                
                // On the success path the reader is closed before the temp file is deleted; on the
                // exception path the temp file is not deleted.
                ToolKit.deleteFile(sTemp);
                return valid;

            }
            catch
            {
                try
                {
                    objReader.Close();
                }
                catch { }
                return false;
            }
        }

        protected void ValidationHandler(object sender, ValidationEventArgs args)
        {
            valid = false;
        }

        /// <summary>
        /// Joins the image folder and a file name taken from the XML and throws ArgumentException
        /// unless the resulting full path lies under the base folder. Example: folder "C:\img\" and
        /// name "..\a.jpg" resolve to "C:\a.jpg", which does not start with "C:\img\", so it throws
        /// and the caller skips that picture.
        /// </summary>
        private static string cheminImage(string sNom)
        {
            string sRepertoire = Parametre.sRepertoireImage ?? "";
            string sChemin = sRepertoire + sNom;
            string sSep = Path.DirectorySeparatorChar.ToString();
            string sBase = Path.GetFullPath(sRepertoire.Length == 0 ? "." : sRepertoire);
            // Without a trailing separator the folder name is only a prefix: "C:\img" plus "a.jpg"
            // gives "C:\imga.jpg", so the base used for the check becomes the parent folder "C:\".
            if (sRepertoire.Length > 0 && !sRepertoire.EndsWith(sSep) && !sRepertoire.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                sBase = Path.GetDirectoryName(sBase) ?? sBase;
            }
            if (!sBase.EndsWith(sSep)) sBase += sSep;
            // The unnormalized sChemin is returned; the full path is used only for the prefix
            // test, which ignores case.
            string sComplet = Path.GetFullPath(sChemin.Length == 0 ? "." : sChemin);
            if (!sComplet.StartsWith(sBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(sNom);
            }
            return sChemin;
        }

        /// <summary>
        /// Parses the XML into Produit objects, skipping articles marked for deletion. Invalid XML
        /// offers a reload or ends the process, and any other exception shows its message and ends
        /// the process with code -1.
        /// </summary>
        public List<Produit> getListOfProduit(string sdatxml, bool bLocale)
        {
            List<Produit> lProduit = new List<Produit>();

            String newline = "\r" + "\n";
            // Opened before parsing and closed in the finally block, so it is released on every
            // return path, including the reload return.
            FtpTool obj = new FtpTool(Parametre.sftpHost, Parametre.sftpPort, Parametre.sftpUser, Parametre.sftpPassword, Parametre.sftpTentative);
            try
            {
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external resources referenced by the
                // reply; the DTD check is done separately in verifFormatXml.
                xdoc.XmlResolver = null;

                xdoc.LoadXml(sdatxml);
                bool bValid = verifFormatXml(xdoc);
                if (!bValid)
                {
                    try { ToolKit.SetForegroundWindow(this.Handle); }
                    catch { ToolKit.bringMeToFront(); }

                    // Yes deletes the cache and reloads from the server; No ends the process with
                    // exit code 1.
                    if (MessageBox.Show(ToolKit.getMessage("559") + newline + ToolKit.getMessage("560"), ToolKit.getLabelExtra("308"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        ToolKit.deleteFile(Parametre.sDataFileXml);
                        loadDataInGrid(0);
                        // The reload has filled the list; the caller binds it again.
                        return Parametre.listeProduit;
                    }
                    else
                    {
                        System.Environment.Exit(1);
                    }
                }
                XmlNodeList articleNodeList = xdoc.SelectNodes("/articles/article");
                foreach (XmlNode node in articleNodeList)
                {
                    Produit produit = new Produit();
                    try
                    {
                        // A supprimer value of "1" skips the article; when the element is missing,
                        // the exception is swallowed and the article is kept.
                        string slTmp = node.SelectSingleNode("supprimer").InnerText;
                        if (slTmp.Equals("1")) continue;
                    }
                    catch { } 
                    // The elements read without a null check are required: a missing one throws a
                    // NullReferenceException that reaches the outer catch and ends the process.
                    produit.idarticle = node.Attributes["id"].InnerText;       
                    produit.sell_state = node.SelectSingleNode("sell_state").InnerText;       
                    produit.state = node.SelectSingleNode("state").InnerText;       
                    produit.person_id = node.SelectSingleNode("person_id").InnerText;       
                    produit.buyer_id = node.SelectSingleNode("buyer_id").InnerText;       
                    produit.type = node.SelectSingleNode("type").InnerText;   
        
                    produit.category_id = node.SelectSingleNode("category_id").InnerText;       
                    produit.category_name = node.SelectSingleNode("category_name").InnerText;       
                    produit.category_list = node.SelectSingleNode("category_list").InnerText;       
                    produit.title = node.SelectSingleNode("title").InnerText;       
                    produit.description = node.SelectSingleNode("description").InnerText;       
                    produit.waranty = node.SelectSingleNode("waranty").InnerText;       
                    // date_modification is optional; when it is missing, date_modif keeps its
                    // previous value.
                    try {
                        produit.date_modif = node.SelectSingleNode("date_modification").InnerText; 
                    }
                    catch
                    { }
                    produit.datesynchro = produit.date_modif;
                    DateTime newDate;


                    // bValid is reused here; a synchro date that does not parse, including a null
                    // one, is replaced with the current timestamp from
                    // ToolKit.getDateHourMinSecond2.
                    bValid = DateTime.TryParse(produit.datesynchro, out newDate);
                    if (!bValid) produit.datesynchro = ToolKit.getDateHourMinSecond2();

                    produit.picture1 = node.SelectSingleNode("picture1").InnerText;       
                    // Called for every article, before the first picture is written.
                    ToolKit.createFolder(Parametre.sRepertoireImage);
                    // Any failure in resolving the path, downloading or decoding leaves
                    // pictureBitmap1 unset and does not drop the article.
                    try
                    {
                        string sLocal1 = cheminImage(produit.picture1);
                        if (!bLocale)
                        {
                            obj.LoadPicture(Parametre.sHTTPEmplacementImage + produit.picture1, sLocal1);
                        }
                        produit.pictureBitmap1 = new Bitmap(sLocal1, false);
                    }
                    catch { }
                    produit.picture2 = node.SelectSingleNode("picture2").InnerText;       
                    try
                    {
                        string sLocal2 = cheminImage(produit.picture2);
                        if (!bLocale)
                        {
                            obj.LoadPicture(Parametre.sHTTPEmplacementImage + produit.picture2, sLocal2);
                        }
                        produit.pictureBitmap2 = new Bitmap(sLocal2, false);
                        produit.pictureBitmap2.Dispose();
                    }
                    catch { }
                    produit.picture3 = node.SelectSingleNode("picture3").InnerText;
                    try
                    {
                        string sLocal3 = cheminImage(produit.picture3);
                        if (!bLocale)
                        {
                            obj.LoadPicture(Parametre.sHTTPEmplacementImage + produit.picture3, sLocal3);
                        }
                        produit.pictureBitmap3 = new Bitmap(sLocal3, false);
                        produit.pictureBitmap3.Dispose();
                    }
                    catch { }

                    produit.start_price = node.SelectSingleNode("start_price").InnerText;
                    produit.step_price = node.SelectSingleNode("step_price").InnerText;
                    produit.direct_price = node.SelectSingleNode("direct_price").InnerText;
                    produit.actual_price = node.SelectSingleNode("actual_price").InnerText;
                    produit.disponibility = node.SelectSingleNode("disponibility").InnerText;
                    produit.nb_articles = node.SelectSingleNode("nb_articles").InnerText;
                    produit.nb_bids = node.SelectSingleNode("nb_bids").InnerText;
                    produit.shipping_type = node.SelectSingleNode("shipping_type").InnerText;
                    produit.shipping_text = node.SelectSingleNode("shipping_text").InnerText;
                    produit.shipping_price = node.SelectSingleNode("shipping_price").InnerText;
                    produit.payement_condition = node.SelectSingleNode("payement_condition").InnerText;
                    produit.payement_text = node.SelectSingleNode("payement_text").InnerText;
                    produit.payement_method = node.SelectSingleNode("payement_method").InnerText;
                    produit.date_start = node.SelectSingleNode("date_start").InnerText;
                    produit.date_stop = node.SelectSingleNode("date_stop").InnerText;
                    produit.date_sold = node.SelectSingleNode("date_sold").InnerText;
                    produit.reactivation = node.SelectSingleNode("reactivation").InnerText;
                    produit.nb_view = node.SelectSingleNode("nb_view").InnerText;    
                    // remiseenvente is optional; it is read only when present.
                    if(node.SelectSingleNode("remiseenvente")!=null) produit.remiseenvente = node.SelectSingleNode("remiseenvente").InnerText;
                    lProduit.Add(produit);
                }
            }
            catch(Exception ex)
            {
                FrmWait.CloseSplashScreen();
                MessageBox.Show(ex.Message, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }
            finally
            {
                obj.closeFtp();    
            }
            return lProduit;
        }
        private void gridXtEnVente_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Stores the selected row index in Parametre.ligneSelectionnee, looks up the product from
        /// the hidden key in cell 8 and sets the main form's menu by sell_state: 1 and 5 show
        /// delete and edit, 4 shows delete and re-list, and 2 and 3 hide all three.
        /// </summary>
        public void gridXtEnVente_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int ligneChoisi = gridXtEnVente.SelectedRows[0].Index;
                Parametre.ligneSelectionnee = ligneChoisi;
                int modif = int.Parse(ToolKit.getSelectedProduit(gridXtEnVente.SelectedRows[0].Cells[8].Value.ToString()).sell_state);
                if (Parametre.frmMain != null)
                {
                    // A sell_state outside 1 to 5 leaves the menu as it was; a missing selection
                    // or a non-numeric state throws and is swallowed before the switch.
                    switch (modif)
                    {
                        case 1:
                            Parametre.frmMain.mnuSupprimerProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorDel.Visible = true;
                            Parametre.frmMain.mnuModifierProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorEdit.Visible = true;
                            Parametre.frmMain.mnuRemettreProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorRev.Visible = false;
                            break;
                        case 2:
                            Parametre.frmMain.mnuSupprimerProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorDel.Visible = false;
                            Parametre.frmMain.mnuModifierProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorEdit.Visible = false;
                            Parametre.frmMain.mnuRemettreProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorRev.Visible = false;
                            break;
                        case 3:
                            Parametre.frmMain.mnuSupprimerProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorDel.Visible = false;
                            Parametre.frmMain.mnuModifierProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorEdit.Visible = false;
                            Parametre.frmMain.mnuRemettreProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorRev.Visible = false;
                            break;
                        case 4:
                            Parametre.frmMain.mnuSupprimerProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorDel.Visible = true;
                            Parametre.frmMain.mnuRemettreProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorRev.Visible = true;
                            Parametre.frmMain.mnuModifierProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorEdit.Visible = false;
                            break;
                        case 5:
                            Parametre.frmMain.mnuSupprimerProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorDel.Visible = true;
                            Parametre.frmMain.mnuModifierProduit.Visible = true;
                            Parametre.frmMain.toolStripSeparatorEdit.Visible = true;
                            Parametre.frmMain.mnuRemettreProduit.Visible = false;
                            Parametre.frmMain.toolStripSeparatorRev.Visible = false;
                            break;
                    }
                }   
            }
            catch{}
        }
        private void bttRecherche_Click(object sender, EventArgs e)
        {
            doSearch();
        }
        /// <summary>
        /// A blank search box rebinds the full list. Otherwise titles are matched by
        /// case-insensitive substring on trimmed text, so "  Velo " matches "Vieux velo rouge".
        /// </summary>
        private void doSearch()
        {
            if (txtRechercheTitre.Text.Trim().Equals(""))
            {
                bindingdata(Parametre.listeProduit);
            }
            else
            {
                List<Produit> lGrid = new List<Produit>();
                // Each search filters Parametre.listeProduit again rather than the previous
                // results, so searches never narrow one another.
                foreach (Produit p in Parametre.listeProduit)
                {
                    if (p.title.Trim().ToLower().Contains(txtRechercheTitre.Text.Trim().ToLower())) lGrid.Add(p);
                }
                bindingdata(lGrid);
            }
        }
        private void FrmProduitEnVente_Resize(object sender, EventArgs e)
        {
            // Keeps the grid at 98% of the client width and 85% of its height; for the designer's
            // 644x532 client area this gives 631x452.
            this.gridXtEnVente.Size = new System.Drawing.Size((int)(this.ClientSize.Width * 0.98), (int)(this.ClientSize.Height * 0.85));
            
        }
        /// <summary>
        /// Enter in the title box runs the same search as the button.
        /// </summary>
        private void txtRechercheTitre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                doSearch();
            }
        }
        /// <summary>
        /// Sell states "2" and "3" open the detail form in MODEVISUALISATION, and any other state
        /// opens it in MODEMODIF; the form is modal, and any failure, such as having no selected
        /// row, is swallowed.
        /// </summary>
        private void gridXtEnVente_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Produit produit = ToolKit.getSelectedProduit(gridXtEnVente.SelectedRows[0].Cells[8].Value.ToString());
                if (produit.sell_state.Equals("2") || produit.sell_state.Equals("3"))
                {
                    Parametre.frmXtDetail = new FrmProduitDetail(produit, Parametre.MODEVISUALISATION);
                }
                else
                {
                    Parametre.frmXtDetail = new FrmProduitDetail(produit, Parametre.MODEMODIF);
                }
                Parametre.frmXtDetail.ShowDialog();
            }
            catch { }
        }
    }
}
