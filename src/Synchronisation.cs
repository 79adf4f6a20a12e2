/*
 * Keeps the local article XML file in step with the article list on the web site. doTraitement
 * fetches the site's list over HTTP, sorts local articles into the Hashtable queues (new articles,
 * deletions online, changes online) and, through comparaison, asks the user with FrmMessageSynchro
 * about articles changed on both sides. reCreateDataLocale then drains those queues, sending each
 * article by HTTP post after uploading its pictures and thumbnails by FTP and renaming them after
 * the id the site returns. The queues are shared state that the comparison fills and the sending
 * reads, so every comparison must finish before any sending starts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using VelmeTia.Utilitaires;
using VelmeTia.Objtes;

namespace VelmeTia
{
    /// <summary>
    /// Holds its queues in fields, so one instance can run doTraitement more than once; the queues
    /// are emptied only after the site's list has been fetched successfully.
    /// </summary>
    public class Synchronisation
    {
        /// <summary>
        /// Raw text of the local data file, decoded as ISO-8859-1 at the start of doTraitement.
        /// </summary>
        private String sContentXmlLocale = "";
        /// <summary>
        /// Raw reply of the site's article list; comparaison and getAddToLocale parse it again on
        /// every call.
        /// </summary>
        private String sContentXmlOnLine = "";

        /// <summary>
        /// New local articles (negative id) to create on the site, keyed 0, -1, -2 and so on in the
        /// order found, so keys never collide.
        /// </summary>
        private Hashtable hAjoutVersOnline = new Hashtable();
        /// <summary>
        /// Local articles written back into the reloaded local file, keyed by their element: those
        /// whose post failed or never ran, and those the user chose to leave as they are.
        /// </summary>
        private Hashtable hInsertVersLocale = new Hashtable();
        /// <summary>
        /// Articles to delete on the site, keyed by their id string; a second article with the same
        /// id makes Add throw ArgumentException.
        /// </summary>
        private Hashtable hDeleteVersOnline = new Hashtable();
        /// <summary>
        /// Local articles whose id no longer appears in the site's list, keyed by id; comparaison
        /// stops at them without queuing them anywhere else.
        /// </summary>
        private Hashtable hDeleteVersLocale = new Hashtable();
        /// <summary>
        /// Articles with a positive id to post as changes or relistings, keyed by their id string;
        /// duplicates throw as in hDeleteVersOnline.
        /// </summary>
        private Hashtable hModifier = new Hashtable();

     
      


        public Synchronisation()
        {

        }

        /// <summary>
        /// Runs one full synchronisation: fetch, compare, send, rebuild the local file, restore
        /// kept articles, then report. The splash screen stays open throughout except while
        /// comparaison shows a dialog.
        /// </summary>
        public  void  doTraitement()
        {    
            FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));

            // The file is decoded as ISO-8859-1 into a string before LoadXml, so an encoding named
            // in its XML declaration does not change how it is read.
            sContentXmlLocale = System.IO.File.ReadAllText(Parametre.sDataFileXml, Encoding.GetEncoding("iso-8859-1") );

            postHttp oPost = new postHttp();
      
          

            Cursor.Current = Cursors.WaitCursor;

            // The reply is either an error code or the site's article XML, which is kept in
            // sContentXmlOnLine for comparaison.
            String sRes = oPost.HttpPost(Parametre.sHTTPArticlesVenteAchat, "person_id=" + Objtes.Utilisateur.sPersonId + "&type=1&lang=fr");



            // A reply starting with "0" is taken as failure: the whole reply is used as a message
            // key for getMessage, and nothing local is read further, queued or changed.
            if (sRes.StartsWith("0"))
            {
                FrmWait.CloseSplashScreen();
                Cursor.Current = Cursors.Default;
                ToolKit.bringMeToFront();
                MessageBox.Show(ToolKit.getMessage(sRes), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ToolKit.getMessage("558"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                sContentXmlOnLine = sRes;

                XmlDocument oDocLocale = new XmlDocument();
                oDocLocale.LoadXml(sContentXmlLocale);

                // The XPath comparison is numeric, so only ids below zero are selected; an id of 0
                // or a non-numeric id matches neither this query nor the positive one below.
                XmlNodeList oListArticle = oDocLocale.SelectNodes("//articles/article[@id<0]");

                hAjoutVersOnline.Clear();


                int iIndex = 0;
                //Recherche des produits devant etre ajouter
                foreach (XmlNode oNodeProd in oListArticle)
                {
                    // A new article with no supprimer element makes InnerText throw
                    // NullReferenceException; the empty catch swallows it and the article is
                    // queued as if unmarked.
                    try
                    {
                        String sVal = oNodeProd.SelectSingleNode("supprimer").InnerText;

                        // A new article marked for deletion was never on the site, so it is
                        // skipped; it also joins no other queue and so is not written back after
                        // the reload.
                        if (sVal.Equals("1"))
                            continue;

                    }
                    catch { }

                    // Example: three new articles found in file order get keys 0, -1 and -2.
                    hAjoutVersOnline.Add(iIndex, oNodeProd.Clone());
                    iIndex--;
                }

                // Articles already known to the site (positive id) go through comparaison one by
                // one, which may stop the loop on a modal dialog for each conflicting article.
                XmlNodeList oListProd = oDocLocale.SelectNodes("//articles/article[@id>0]");

                hModifier.Clear();

                hDeleteVersLocale.Clear();


                hDeleteVersOnline.Clear();

                hInsertVersLocale.Clear();


                //Recherche des produits devant etre modifier
                foreach (XmlNode oNodeProd in oListProd)
                {
                    // All queues must be cleared before this loop, since comparaison adds to them
                    // with Add, which throws on a key left from an earlier run.
                    comparaison(oNodeProd);
                }


                // All network work happens here. The local data file is deleted afterwards and
                // the grid reload rebuilds it from the site; the local articles that were not
                // sent then go back into it, over the site's version.
                String sValStatus = reCreateDataLocale();


                // Removed only after reCreateDataLocale has finished, so every article still to be
                // sent was already read out of the file into the queues.
                ToolKit.deleteFile(Parametre.sDataFileXml);



         



                // If this reload does not recreate the file, the File.Exists test below fails and
                // the kept articles are not written anywhere.
                Parametre.frmXtVente.loadDataInGrid(0);

                if (hInsertVersLocale.Count > 0 && System.IO.File.Exists(Parametre.sDataFileXml))
                {
                    // Load reads the rebuilt file from disk, not the string decoded as ISO-8859-1
                    // earlier.
                    XmlDocument oDocRecharge = new XmlDocument();
                    oDocRecharge.Load(Parametre.sDataFileXml);
                    foreach (XmlNode oNodeProd in hInsertVersLocale.Values)
                    {
                        // The kept nodes belong to the earlier document, and ReplaceChild or
                        // AppendChild throw for a node owned by another XmlDocument, hence the
                        // deep import.
                        XmlNode oNodeGarde = oDocRecharge.ImportNode(oNodeProd, true);
                        // The id is quoted, so this is an exact text match: a kept article "1234"
                        // replaces the site's article "1234", while an unsent new article such as
                        // "-3" finds nothing and is appended to the document element.
                        XmlNode oNodeSite = oDocRecharge.SelectSingleNode("//articles/article[@id='" + oNodeProd.Attributes["id"].Value + "']");
                        if (oNodeSite != null)
                            oNodeSite.ParentNode.ReplaceChild(oNodeGarde, oNodeSite);
                        else
                            oDocRecharge.DocumentElement.AppendChild(oNodeGarde);
                    }
                    // The file is written back as UTF-8 even though it was first read as
                    // ISO-8859-1; the using block closes the writer.
                    using (XmlTextWriter writer = new XmlTextWriter(Parametre.sDataFileXml, Encoding.UTF8))
                        oDocRecharge.Save(writer);
                    // Reloaded a second time so the grid shows the restored local versions.
                    Parametre.frmXtVente.loadDataInGrid(0);
                }


                FrmWait.CloseSplashScreen();

                ToolKit.bringMeToFront();
                
                // reCreateDataLocale returns exactly "OK" only when every post returned an empty
                // message and nothing threw; anything else is the gathered error text appended to
                // message 558.
                if (sValStatus.Equals("OK"))
                {
                    
                    MessageBox.Show(ToolKit.getMessage("557"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                 
                }
                else
                {
                    MessageBox.Show(ToolKit.getMessage("558") + " " + sValStatus, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Posts a deletion for one article and returns an empty string on success or a line of
        /// error text for reCreateDataLocale to gather.
        /// </summary>
        private String deleteProduit(XmlNode oNodeProd)
        {
            String sMessage = "";

            String sIdProd = oNodeProd.Attributes["id"].Value.ToString();

            // An id starting with "-" returns an empty message without any post, so envoye treats
            // the article as done and drops it from what goes back into the local file.
            if (sIdProd.Trim().StartsWith("-")) //Ne concerne pas les articles non enregistre d'ou le test
                return "";

            postHttp oPost = new postHttp();

            String sReturn = oPost.HttpPost(Parametre.sHTTPSuppressionArticle, "article_id=" + sIdProd);

            // A reply starting with "0" is an error code; the reply itself is the key passed to
            // getMessage, and the message names the article by id.
            if (sReturn.StartsWith("0"))
            {
                sMessage = ToolKit.getMessage("561") + " " + sIdProd + ":" + ToolKit.getMessage(sReturn) + ". ";
            }

            return sMessage;
        }

        /// <summary>
        /// Sends local edits of an existing article: builds thumbnails, uploads pictures and
        /// thumbnails by FTP, posts the fields, then renames the uploaded files after the id in the
        /// reply. Returns "" on success or an error line, as the other send methods do.
        /// </summary>
        private String modifierProduit(XmlNode oNodeProd)
        {
            

            String sMessage = "";

            // picture1, picture2 and picture3 map to the suffixes _0, _1 and _2 and to the post
            // fields picture0, picture1 and picture2.
            Produit oProdInfoACreer = ToolKit.parseNodeToProduit(oNodeProd);

            FtpTool oFtp = new FtpTool(Parametre.sftpHost, Parametre.sftpPort, Parametre.sftpUser, Parametre.sftpPassword, Parametre.sftpTentative);

            String sPath0 = "";
            String sPath1 = "";
            String sPath2 = "";

            // A picture name becomes a path under sRepertoireImage; an empty name leaves its path
            // empty, and every later step for that slot is skipped.
            if (!oProdInfoACreer.picture1.Equals(""))
                sPath0 = Parametre.sRepertoireImage + oProdInfoACreer.picture1;

            if (!oProdInfoACreer.picture2.Equals(""))
                sPath1 = Parametre.sRepertoireImage + oProdInfoACreer.picture2;

            if (!oProdInfoACreer.picture3.Equals(""))
                sPath2 = Parametre.sRepertoireImage + oProdInfoACreer.picture3;

            String sThumbPath0 = "";
            String sThumbPath1 = "";
            String sThumbPath2 = "";
            
            
            if (sPath0 != null && !sPath0.Equals(""))
            {
                // Each thumbnail is sized from largeurImage by hauteurImage, and
                // resizeImageAndSave returns the path of the saved file.
                sThumbPath0 = ToolKit.resizeImageAndSave(sPath0, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath1 != null && !sPath1.Equals(""))
            {
                sThumbPath1 = ToolKit.resizeImageAndSave(sPath1, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath2 != null && !sPath2.Equals(""))
            {
                sThumbPath2 = ToolKit.resizeImageAndSave(sPath2, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sThumbPath0 != null && !sThumbPath0.Equals(""))
                oFtp.upload(sThumbPath0, Parametre.sftpThumbs.Replace("\\", ""));

            if (sThumbPath1 != null && !sThumbPath1.Equals(""))
                oFtp.upload(sThumbPath1, Parametre.sftpThumbs.Replace("\\", ""));


            if (sThumbPath2 != null && !sThumbPath2.Equals(""))
                oFtp.upload(sThumbPath2, Parametre.sftpThumbs.Replace("\\", ""));

       
        
            // Full-size pictures are uploaded with an empty remote folder.
            if (!sPath0.Equals("")) oFtp.upload(sPath0, "");
            if (!sPath1.Equals("")) oFtp.upload(sPath1, "");
            if (!sPath2.Equals("")) oFtp.upload(sPath2, "");
 

            postHttp oPost = new postHttp();


            // Each value is URL-encoded, so a "&", "=", "+" or "%" inside a title or description
            // reaches the server as typed.
            String sReturn = oPost.HttpPost(Parametre.sHHTPModifArticle, "article_id=" + Uri.EscapeDataString(oProdInfoACreer.idarticle)
                                 + "&person_id=" + Uri.EscapeDataString(oProdInfoACreer.person_id)
                                 + "&type=" + Uri.EscapeDataString(oProdInfoACreer.type)
                                 + "&category=" + Uri.EscapeDataString(oProdInfoACreer.category_id)
                                 + "&title=" + Uri.EscapeDataString(oProdInfoACreer.title)
                                 + "&description=" + Uri.EscapeDataString(oProdInfoACreer.description)
                                 + "&waranty=" + Uri.EscapeDataString(oProdInfoACreer.waranty)
                                 + "&waranty_text=" + Uri.EscapeDataString(oProdInfoACreer.waranty_text)
                                 + "&state=" + Uri.EscapeDataString(oProdInfoACreer.state)
                                 + "&start_price=" + Uri.EscapeDataString(oProdInfoACreer.start_price)
                                 + "&step_price=" + Uri.EscapeDataString(oProdInfoACreer.step_price)
                                 + "&direct_price=" + Uri.EscapeDataString(oProdInfoACreer.direct_price)
                                 + "&disponibility=" + Uri.EscapeDataString(oProdInfoACreer.disponibility)
                                 + "&nb_articles=" + Uri.EscapeDataString(oProdInfoACreer.nb_articles)
                                 + "&shipping_type=" + Uri.EscapeDataString(oProdInfoACreer.shipping_type)
                                 + "&shipping_text=" + Uri.EscapeDataString(oProdInfoACreer.shipping_text)
                                 + "&shipping_price=" + Uri.EscapeDataString(oProdInfoACreer.shipping_price)
                                 + "&payement_condition=" + Uri.EscapeDataString(oProdInfoACreer.payement_condition)
                                 + "&payement_text=" + Uri.EscapeDataString(oProdInfoACreer.payement_text)
                                 + "&payement_method=" + Uri.EscapeDataString(oProdInfoACreer.payement_method)
                                 + "&picture0=" + Uri.EscapeDataString(oProdInfoACreer.picture1)
                                 + "&picture1=" + Uri.EscapeDataString(oProdInfoACreer.picture2)
                                 + "&picture2=" + Uri.EscapeDataString(oProdInfoACreer.picture3) 
                                 );

            if (sReturn.StartsWith("0"))
            {
                sMessage = ToolKit.getMessage("562") + " " + oProdInfoACreer.title + ":" + ToolKit.getMessage(sReturn) + ". ";
            }
            else
            {

                // The part after the first "::" is taken as the article id; with a reply such as
                // "1::1234", Split gives ["1","1234"] and the id is "1234". A reply with no second
                // part throws IndexOutOfRangeException, which reCreateDataLocale catches, ending
                // the run.
                String sIdProdCreer = sReturn.Split(new String[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[1];


                if (oProdInfoACreer.picture1 != null)
                {
                    if (!oProdInfoACreer.picture1.Equals(""))
                    {
                        // The remote name passed is the local file name; example: picture1
                        // "photo.JPG" with id "1234" becomes "1234_0.jpg" and its thumbnail goes
                        // under sftpThumbs with the same new name.
                        oFtp.rename(System.IO.Path.GetFileName(sPath0), sIdProdCreer + "_0" + System.IO.Path.GetExtension(sPath0).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath0), Parametre.sftpThumbs + sIdProdCreer + "_0"  + System.IO.Path.GetExtension(sThumbPath0).ToLower());  
                    }
                }


                if (oProdInfoACreer.picture2 != null)
                {
                    if (!oProdInfoACreer.picture2.Equals(""))
                    {
                        oFtp.rename(System.IO.Path.GetFileName(sPath1), sIdProdCreer + "_1" + System.IO.Path.GetExtension(sPath1).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath1), Parametre.sftpThumbs + sIdProdCreer + "_1" + System.IO.Path.GetExtension(sThumbPath1).ToLower());
                    }
                }


                if (oProdInfoACreer.picture3 != null)
                {
                    if (!oProdInfoACreer.picture3.Equals(""))
                    {
                        oFtp.rename(System.IO.Path.GetFileName(sPath2), sIdProdCreer + "_2" + System.IO.Path.GetExtension(sPath2).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath2), Parametre.sftpThumbs + sIdProdCreer + "_2" + System.IO.Path.GetExtension(sThumbPath2).ToLower());
                    }
                }
            }

            oFtp.closeFtp();

            // Local pictures and thumbnails are deleted only when the post succeeded; after a
            // failure they stay on disk along with the article kept for the local file.
            if (!sReturn.StartsWith("0"))
            {

               
                ToolKit.deleteFile(sPath0);
                ToolKit.deleteFile(sPath1);
                ToolKit.deleteFile(sPath2);
                ToolKit.deleteFile(sThumbPath0);
                ToolKit.deleteFile(sThumbPath1);
                ToolKit.deleteFile(sThumbPath2);


            }

            return sMessage;
        }

        /// <summary>
        /// Relists an article on the reload endpoint with the same picture handling as
        /// modifierProduit, adding the reactivation and start-date fields to the post.
        /// </summary>
        private String remiseEnVenteProduit(XmlNode oNodeProd)
        {
            String sMessage = "";

            Produit oProdInfoACreer = ToolKit.parseNodeToProduit(oNodeProd);

            FtpTool oFtp = new FtpTool(Parametre.sftpHost, Parametre.sftpPort, Parametre.sftpUser, Parametre.sftpPassword, Parametre.sftpTentative);

            String sPath0 = "";
            String sPath1 = "";
            String sPath2 = "";

            if (!oProdInfoACreer.picture1.Equals(""))
                sPath0 = Parametre.sRepertoireImage + oProdInfoACreer.picture1;

            if (!oProdInfoACreer.picture2.Equals(""))
                sPath1 = Parametre.sRepertoireImage + oProdInfoACreer.picture2;

            if (!oProdInfoACreer.picture3.Equals(""))
                sPath2 = Parametre.sRepertoireImage + oProdInfoACreer.picture3;

            String sThumbPath0 = "";
            String sThumbPath1 = "";
            String sThumbPath2 = "";
            
            
            if (sPath0 != null && !sPath0.Equals(""))
            {
                sThumbPath0 = ToolKit.resizeImageAndSave(sPath0, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath1 != null && !sPath1.Equals(""))
            {
                sThumbPath1 = ToolKit.resizeImageAndSave(sPath1, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath2 != null && !sPath2.Equals(""))
            {
                sThumbPath2 = ToolKit.resizeImageAndSave(sPath2, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sThumbPath0 != null && !sThumbPath0.Equals(""))
                oFtp.upload(sThumbPath0, Parametre.sftpThumbs.Replace("\\", ""));

            if (sThumbPath1 != null && !sThumbPath1.Equals(""))
                oFtp.upload(sThumbPath1, Parametre.sftpThumbs.Replace("\\", ""));


            if (sThumbPath2 != null && !sThumbPath2.Equals(""))
                oFtp.upload(sThumbPath2, Parametre.sftpThumbs.Replace("\\", ""));


         
        
            if (!sPath0.Equals("")) oFtp.upload(sPath0, "");
            if (!sPath1.Equals("")) oFtp.upload(sPath1, "");
            if (!sPath2.Equals("")) oFtp.upload(sPath2, "");
 

            postHttp oPost = new postHttp();


            String sReturn = oPost.HttpPost(Parametre.sHHTPReloadArticle, "article_id=" + Uri.EscapeDataString(oProdInfoACreer.idarticle) 
                                 + "&person_id=" + Uri.EscapeDataString(oProdInfoACreer.person_id)
                                 + "&type=" + Uri.EscapeDataString(oProdInfoACreer.type)
                                 + "&category=" + Uri.EscapeDataString(oProdInfoACreer.category_id)
                                 + "&title=" + Uri.EscapeDataString(oProdInfoACreer.title)
                                 + "&description=" + Uri.EscapeDataString(oProdInfoACreer.description)
                                 + "&waranty=" + Uri.EscapeDataString(oProdInfoACreer.waranty)
                                 + "&waranty_text=" + Uri.EscapeDataString(oProdInfoACreer.waranty_text)
                                 + "&state=" + Uri.EscapeDataString(oProdInfoACreer.state)
                                 + "&start_price=" + Uri.EscapeDataString(oProdInfoACreer.start_price)
                                 + "&step_price=" + Uri.EscapeDataString(oProdInfoACreer.step_price)
                                 + "&direct_price=" + Uri.EscapeDataString(oProdInfoACreer.direct_price)
                                 + "&disponibility=" + Uri.EscapeDataString(oProdInfoACreer.disponibility)
                                 + "&nb_articles=" + Uri.EscapeDataString(oProdInfoACreer.nb_articles)
                                 + "&shipping_type=" + Uri.EscapeDataString(oProdInfoACreer.shipping_type)
                                 + "&shipping_text=" + Uri.EscapeDataString(oProdInfoACreer.shipping_text)
                                 + "&shipping_price=" + Uri.EscapeDataString(oProdInfoACreer.shipping_price)
                                 + "&payement_condition=" + Uri.EscapeDataString(oProdInfoACreer.payement_condition)
                                 + "&payement_text=" + Uri.EscapeDataString(oProdInfoACreer.payement_text)
                                 + "&payement_method=" + Uri.EscapeDataString(oProdInfoACreer.payement_method)
                                 + "&reactivation=" + Uri.EscapeDataString(oProdInfoACreer.reactivation)
                                 + "&nb_days_reactivation=" + Uri.EscapeDataString(oProdInfoACreer.nb_days_reactivation)
                                 + "&date_start_type=" + Uri.EscapeDataString(oProdInfoACreer.date_start_type)
                                 + "&date_start=" + Uri.EscapeDataString(oProdInfoACreer.date_start)
                                 + "&time_start=" + Uri.EscapeDataString(oProdInfoACreer.time_start)
                                 + "&nb_days=" + Uri.EscapeDataString(oProdInfoACreer.nb_days)
                                 + "&nb_hours=" + Uri.EscapeDataString(oProdInfoACreer.nb_hours)
                                 + "&picture0=" + Uri.EscapeDataString(oProdInfoACreer.picture1)
                                 + "&picture1=" + Uri.EscapeDataString(oProdInfoACreer.picture2)
                                 + "&picture2=" + Uri.EscapeDataString(oProdInfoACreer.picture3) 
                                 );

            // On failure the message names the article by idarticle, where modifierProduit and
            // ajouterProduit use the title.
            if (sReturn.StartsWith("0"))
            {
                sMessage = ToolKit.getMessage("567") + " " + oProdInfoACreer.idarticle + ":" + ToolKit.getMessage(sReturn) + ". ";
            }
            else
            {

                // Same id extraction as in modifierProduit, with the same exception when the reply
                // has no second "::" part.
                String sIdProdCreer = sReturn.Split(new String[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[1];


                if (!oProdInfoACreer.picture1.Equals(""))
                {
                    oFtp.rename(System.IO.Path.GetFileName(sPath0), sIdProdCreer + "_0" + System.IO.Path.GetExtension(sPath0).ToLower() );
                    oFtp.rename(System.IO.Path.GetFileName(sThumbPath0), Parametre.sftpThumbs + sIdProdCreer + "_0"  + System.IO.Path.GetExtension(sThumbPath0).ToLower());
                }


                if (!oProdInfoACreer.picture2.Equals(""))
                {
                    oFtp.rename(System.IO.Path.GetFileName(sPath1), sIdProdCreer + "_1" + System.IO.Path.GetExtension(sPath1).ToLower() );
                    oFtp.rename(System.IO.Path.GetFileName(sThumbPath1), Parametre.sftpThumbs + sIdProdCreer + "_1" + System.IO.Path.GetExtension(sThumbPath1).ToLower());
                }


                if (!oProdInfoACreer.picture3.Equals(""))
                {
                    oFtp.rename(System.IO.Path.GetFileName(sPath2), sIdProdCreer + "_2" + System.IO.Path.GetExtension(sPath2).ToLower() );
                    oFtp.rename(System.IO.Path.GetFileName(sThumbPath2), Parametre.sftpThumbs + sIdProdCreer + "_2" + System.IO.Path.GetExtension(sThumbPath2).ToLower());
                }
            }

            // Unlike modifierProduit and ajouterProduit, this method deletes no local picture or
            // thumbnail after a successful post.
            oFtp.closeFtp();

            return sMessage;
        }

        /// <summary>
        /// Creates an article on the site: same picture upload and rename steps as modifierProduit,
        /// but the post carries sell_state=1 and no article_id, so the id used for renaming is the
        /// new one from the reply.
        /// </summary>
        private String ajouterProduit(XmlNode oNodeProd)
        {
            

            String sMessage = "";

            Produit oProdInfoACreer = ToolKit.parseNodeToProduit(oNodeProd);

            FtpTool oFtp = new FtpTool(Parametre.sftpHost, Parametre.sftpPort, Parametre.sftpUser, Parametre.sftpPassword, Parametre.sftpTentative);

            String sPath0 = "";
            String sPath1 = "";
            String sPath2 = "";

            if (!oProdInfoACreer.picture1.Equals(""))
                sPath0 = Parametre.sRepertoireImage + oProdInfoACreer.picture1;

            if (!oProdInfoACreer.picture2.Equals(""))
                sPath1 = Parametre.sRepertoireImage + oProdInfoACreer.picture2;

            if (!oProdInfoACreer.picture3.Equals(""))
                sPath2 = Parametre.sRepertoireImage + oProdInfoACreer.picture3;

            String sThumbPath0 = "";
            String sThumbPath1 = "";
            String sThumbPath2 = "";
            
            
            if (sPath0 != null && !sPath0.Equals(""))
            {
                sThumbPath0 = ToolKit.resizeImageAndSave(sPath0, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath1 != null && !sPath1.Equals(""))
            {
                sThumbPath1 = ToolKit.resizeImageAndSave(sPath1, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sPath2 != null && !sPath2.Equals(""))
            {
                sThumbPath2 = ToolKit.resizeImageAndSave(sPath2, new Size(Parametre.largeurImage, Parametre.hauteurImage)); }

            if (sThumbPath0 != null && !sThumbPath0.Equals(""))
                oFtp.upload(sThumbPath0, Parametre.sftpThumbs.Replace("\\", ""));

            if (sThumbPath1 != null && !sThumbPath1.Equals(""))
                oFtp.upload(sThumbPath1, Parametre.sftpThumbs.Replace("\\", ""));


            if (sThumbPath2 != null && !sThumbPath2.Equals(""))
                oFtp.upload(sThumbPath2, Parametre.sftpThumbs.Replace("\\", ""));


         
        
            if (!sPath0.Equals("")) oFtp.upload(sPath0, "");
            if (!sPath1.Equals("")) oFtp.upload(sPath1, "");
            if (!sPath2.Equals("")) oFtp.upload(sPath2, "");
 

            postHttp oPost = new postHttp();


            // Besides the fields modifierProduit sends, the post carries the reactivation and
            // start-date fields, as in remiseEnVenteProduit.
            String sReturn = oPost.HttpPost(Parametre.sHTTPAjoutArticle, "sell_state=1"
                                 + "&person_id=" + Uri.EscapeDataString(oProdInfoACreer.person_id)
                                 + "&type=" + Uri.EscapeDataString(oProdInfoACreer.type)
                                 + "&category=" + Uri.EscapeDataString(oProdInfoACreer.category_id)
                                 + "&title=" + Uri.EscapeDataString(oProdInfoACreer.title)
                                 + "&description=" + Uri.EscapeDataString(oProdInfoACreer.description)
                                 + "&waranty=" + Uri.EscapeDataString(oProdInfoACreer.waranty)
                                 + "&waranty_text=" + Uri.EscapeDataString(oProdInfoACreer.waranty_text)
                                 + "&state=" + Uri.EscapeDataString(oProdInfoACreer.state)
                                 + "&start_price=" + Uri.EscapeDataString(oProdInfoACreer.start_price)
                                 + "&step_price=" + Uri.EscapeDataString(oProdInfoACreer.step_price)
                                 + "&direct_price=" + Uri.EscapeDataString(oProdInfoACreer.direct_price)
                                 + "&disponibility=" + Uri.EscapeDataString(oProdInfoACreer.disponibility)
                                 + "&nb_articles=" + Uri.EscapeDataString(oProdInfoACreer.nb_articles)
                                 + "&shipping_type=" + Uri.EscapeDataString(oProdInfoACreer.shipping_type)
                                 + "&shipping_text=" + Uri.EscapeDataString(oProdInfoACreer.shipping_text)
                                 + "&shipping_price=" + Uri.EscapeDataString(oProdInfoACreer.shipping_price)
                                 + "&payement_condition=" + Uri.EscapeDataString(oProdInfoACreer.payement_condition)
                                 + "&payement_text=" + Uri.EscapeDataString(oProdInfoACreer.payement_text)
                                 + "&payement_method=" + Uri.EscapeDataString(oProdInfoACreer.payement_method)
                                 + "&reactivation=" + Uri.EscapeDataString(oProdInfoACreer.reactivation)
                                 + "&nb_days_reactivation=" + Uri.EscapeDataString(oProdInfoACreer.nb_days_reactivation)
                                 + "&date_start_type=" + Uri.EscapeDataString(oProdInfoACreer.date_start_type)
                                 + "&date_start=" + Uri.EscapeDataString(oProdInfoACreer.date_start)
                                 + "&time_start=" + Uri.EscapeDataString(oProdInfoACreer.time_start)
                                 + "&nb_days=" + Uri.EscapeDataString(oProdInfoACreer.nb_days)
                                 + "&nb_hours=" + Uri.EscapeDataString(oProdInfoACreer.nb_hours)
                                 + "&picture0=" + Uri.EscapeDataString(oProdInfoACreer.picture1)
                                 + "&picture1=" + Uri.EscapeDataString(oProdInfoACreer.picture2)
                                 + "&picture2=" + Uri.EscapeDataString(oProdInfoACreer.picture3) 
                                 );

            if (sReturn.StartsWith("0"))
            {
                // The failure message names the article by its title.
                sMessage = ToolKit.getMessage("563") + " " + oProdInfoACreer.title + ":" + ToolKit.getMessage(sReturn) + ". ";
            }
            else
            {

                String sIdProdCreer = sReturn.Split(new String[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[1];


                if (oProdInfoACreer.picture1 != null)
                {
                    if (!oProdInfoACreer.picture1.Equals(""))
                    {
                        oFtp.rename(System.IO.Path.GetFileName(sPath0), sIdProdCreer + "_0" + System.IO.Path.GetExtension(sPath0).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath0), Parametre.sftpThumbs + sIdProdCreer + "_0"  + System.IO.Path.GetExtension(sThumbPath0).ToLower());  
                    }
                }


                if (oProdInfoACreer.picture2 != null)
                {
                    if (!oProdInfoACreer.picture2.Equals(""))
                    {
                        oFtp.rename(System.IO.Path.GetFileName(sPath1), sIdProdCreer + "_1" + System.IO.Path.GetExtension(sPath1).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath1), Parametre.sftpThumbs + sIdProdCreer + "_1" + System.IO.Path.GetExtension(sThumbPath1).ToLower());
                    }
                }


                if (oProdInfoACreer.picture3 != null)
                {
                    if (!oProdInfoACreer.picture3.Equals(""))
                    {
                        oFtp.rename(System.IO.Path.GetFileName(sPath2), sIdProdCreer + "_2" + System.IO.Path.GetExtension(sPath2).ToLower() );
                        oFtp.rename(System.IO.Path.GetFileName(sThumbPath2), Parametre.sftpThumbs + sIdProdCreer + "_2" + System.IO.Path.GetExtension(sThumbPath2).ToLower());
                    }
                }
            }

            oFtp.closeFtp();

            // As in modifierProduit, local files are removed only after a successful post.
            if (!sReturn.StartsWith("0"))
            {

               
                ToolKit.deleteFile(sPath0);
                ToolKit.deleteFile(sPath1);
                ToolKit.deleteFile(sPath2);
                ToolKit.deleteFile(sThumbPath0);
                ToolKit.deleteFile(sThumbPath1);
                ToolKit.deleteFile(sThumbPath2);


            }

            return sMessage;
        }

      
        /// <summary>
        /// Sends every queue in turn (deletions, then changes, then new articles) and returns "OK"
        /// or the gathered error text. Articles whose post succeeds are removed from
        /// hInsertVersLocale by envoye.
        /// </summary>
        private String reCreateDataLocale()
        {
            String sReturn = "OK";
            String sMessage = "";

            // Every queued article is kept for the local file until its post goes through.
            foreach (Hashtable hFile in new Hashtable[] { hDeleteVersOnline, hModifier, hAjoutVersOnline })
                foreach (XmlNode oNodeProd in hFile.Values)
                    hInsertVersLocale[oNodeProd] = oNodeProd;

            // An exception thrown inside ends the run; its text follows the messages gathered
            // before it.
            try
            {


                // Deletions go first, so they are sent before any change or creation in the same
                // run.
                foreach (XmlNode oNodeProd in hDeleteVersOnline.Values)
                {

                    // If any send method throws, the articles not reached yet are still in
                    // hInsertVersLocale from the copy above and so are written back to the local
                    // file.
                    sMessage += envoye(oNodeProd, deleteProduit(oNodeProd));

                }



                // Each article from hModifier goes to exactly one endpoint, chosen by its id sign
                // and its remiseenvente flag.
                foreach (XmlNode oNodeProd in hModifier.Values)
                {
                    String sRemise = "";

                    // A missing remiseenvente element leaves sRemise empty, which selects
                    // modifierProduit.
                    if (oNodeProd.SelectSingleNode("remiseenvente") != null)
                    {
                        sRemise = oNodeProd.SelectSingleNode("remiseenvente").InnerText;
                    }

                    String sRef = oNodeProd.Attributes["id"].InnerText;

                    if (sRef.Trim().StartsWith("-"))
                    {
                        sMessage += envoye(oNodeProd, ajouterProduit(oNodeProd));
                    }
                    else
                    {
                        // Only the text "1" selects the relisting endpoint; any other value is
                        // posted as a plain change.
                        if (sRemise.Equals("1"))
                        {

                            sMessage += envoye(oNodeProd, remiseEnVenteProduit(oNodeProd));

                        }
                        else
                        {

                            sMessage += envoye(oNodeProd, modifierProduit(oNodeProd));
                        }
                    }
                }

             





                // New local articles are sent last; each one that succeeds is left out of the
                // local file, and the reload brings it back from the site under its new id.
                foreach (XmlNode oNodeProd in hAjoutVersOnline.Values)
                {
                    sMessage += envoye(oNodeProd, ajouterProduit(oNodeProd));
                }
 

                // Error messages end with ". ", so a non-empty total means at least one post
                // failed.
                if (!sMessage.Trim().Equals(""))
                    sReturn = sMessage;

            }
            catch (Exception ex)
            {
                // The exception text is appended after the messages gathered so far, so the result
                // is never "OK" after an exception.
                sReturn = sMessage + ex.Message;
            }


            return sReturn;
        }

        /// <summary>
        /// Hands on a post's error text; an article whose post went through is no longer kept for
        /// the local file.
        /// </summary>
        private String envoye(XmlNode oNodeProd, String sErreur)
        {
            // Only an exactly empty message counts as success; Hashtable.Remove does nothing for a
            // node no longer present.
            if (sErreur.Equals("")) hInsertVersLocale.Remove(oNodeProd);
            return sErreur;
        }

        /// <summary>
        /// Builds a table keyed by the id attribute of each node returned for "//articles" in the
        /// stored online reply, so sContentXmlOnLine must be set before it runs.
        /// </summary>
        private Hashtable getAddToLocale(XmlDocument xDocLocale)
        {
            Hashtable hData = new Hashtable();

            XmlDocument oDocAdd = new XmlDocument();
            oDocAdd.LoadXml(sContentXmlOnLine);

            XmlNodeList oListArticle = oDocAdd.SelectNodes("//articles");


            foreach (XmlNode oNodeProd in oListArticle)
            {

                // Any exception for one node, for example a missing id attribute, is swallowed and
                // that node is skipped.
                try
                {
                    String sId = oNodeProd.Attributes["id"].Value.ToString();
                    if (xDocLocale.SelectNodes("//articles/article[@id==" + sId + "]") == null) //Produit qui n'est pas dans le XML
                    {
                        hData.Add(sId, oNodeProd);
                    }

                }
                catch { }

            }


            return hData;
        }
                  



        /// <summary>
        /// Decides what happens to one local article with a positive id by comparing three dates:
        /// datesynchro and date_modification from the local node, and date_modification of the same
        /// id in the site's list. It may queue the article, ask the user, or do nothing.
        /// </summary>
        private void comparaison(XmlNode oNode)
        {
            String sId = oNode.Attributes["id"].Value.ToString(); ;

            String sTitle = oNode.SelectSingleNode("title").InnerText;

            // The cleaned title is only used in the message shown to the user; the node itself is
            // not changed.
            sTitle = sTitle.Replace("EtAmp;", "&").Replace("&amp;", "&");

            String sDateLocale = "";
            String sDateOnLine = "";


            if (oNode.SelectSingleNode("datesynchro") != null)
            {
                sDateLocale = oNode.SelectSingleNode("datesynchro").InnerText;
            }

            if (oNode.SelectSingleNode("date_modification") != null)
            {
                sDateOnLine = oNode.SelectSingleNode("date_modification").InnerText;
            }

            bool bDel = false;
            try
            {
                String sDel = oNode.SelectSingleNode("supprimer").InnerText;
                if (sDel.Equals("1"))
                    bDel = true;
            }
            catch { }

            XmlDocument oDocLocale = new XmlDocument();
            // Each call parses the whole online reply again, so the work grows with the number of
            // local articles times the size of that reply.
            oDocLocale.LoadXml(sContentXmlOnLine);

            //Si le produit n'est plus en ligne alors le mettre dans la liste des produit a supprimer
            XmlNode oNodeFind = oDocLocale.SelectSingleNode("//articles/article[@id=" + sId + "]");

            if (oNodeFind == null)
            {
                // The article goes into no other queue and not into hInsertVersLocale, so the
                // reloaded local file does not get it back.
                hDeleteVersLocale.Add(sId, oNode);
                return;
            }
            

            String sDateOnLineFil = "";

            if (oNodeFind.SelectSingleNode("date_modification") != null)
            {
                sDateOnLineFil = oNodeFind.SelectSingleNode("date_modification").InnerText;
            }

            DateTime dateLocale = new DateTime();
            DateTime dateOnLine = new DateTime();
            DateTime dateOnLineRef = new DateTime();

            // TryParse uses the current culture; on failure it leaves DateTime.MinValue, which the
            // final comparison below still uses.
            bool bdateLocal = DateTime.TryParse(sDateLocale, out dateLocale);
            bool bdateOnLine = DateTime.TryParse(sDateOnLine, out dateOnLine);
            bool bdateOnLineFil = DateTime.TryParse(sDateOnLineFil, out dateOnLineRef);


            String sMessage = "";
            String sRemise = "";

            // If either date_modification fails to parse, no question is asked and the article
            // falls through to the automatic rules at the end.
            if (bdateOnLine && bdateOnLineFil)
            {

                // The site's date equals the one stored locally: nothing has changed online, and
                // the method returns before the supprimer flag is looked at, so the article joins
                // no queue.
                if (dateOnLineRef.CompareTo(dateOnLine) == 0) //Aucun changement
                    return;

                //La date on line de ref ne correspond pas a la date de synchro locale, la version online est plus vieille donc rien a faire, tout a ete fait precedement
                if (dateOnLineRef.CompareTo(dateLocale) > 0 && dateOnLineRef.CompareTo(dateOnLine) == 0)
                    return;


                // Past the return above, the site date already differs from the stored one, so
                // this test is true exactly when it also differs from datesynchro.
                if (!(dateOnLineRef.CompareTo(dateOnLine) == 0 ||
                     dateOnLineRef.CompareTo(dateLocale) == 0))
                {
                    // Example: stored online date 10:00, datesynchro 11:00 and site date 12:00
                    // gives a site date later than datesynchro, so message 548 with the title is
                    // shown.
                    if (dateOnLine.CompareTo(dateLocale) != 0)
                    {

                        // In this branch sRemise stays empty, so the dialog below offers choice
                        // 550 or 551, never 566.
                        if (dateOnLineRef.CompareTo(dateLocale) > 0)
                            sMessage = ToolKit.getLabelExtra("548").Replace("?548", " " + sTitle + " ");

                        // The site date is earlier than datesynchro; only here does the
                        // remiseenvente flag choose between messages 565 and 548.
                        if (dateOnLineRef.CompareTo(dateLocale) < 0)
                        {
                            if (oNode.SelectSingleNode("remiseenvente") != null)
                            {
                                sRemise = oNode.SelectSingleNode("remiseenvente").InnerText;
                            }

                            if (sRemise.Equals("1"))
                            {
                                sMessage = ToolKit.getLabelExtra("565").Replace("?565", " " + sTitle + " ");
                            }
                            else
                            {
                                sMessage = ToolKit.getLabelExtra("548").Replace("?548", " " + sTitle + " ");
                            }
                        }
                    }
                }

            }


            // A message means the article changed on both sides; the user's answer decides whether
            // the local version is sent or only kept for the local file.
            if (!sMessage.Equals(""))
            {
            // Affichage de l'action proposer

                String sStr1 = "";
                String sStr2 = "";

                // The first choice names the action that answer "1" performs: delete online (550),
                // relist (566) or send the change (551).
                if (bDel)
                {
                    sStr1 = ToolKit.getLabelExtra("550");
                }
                else
                {
                   if( sRemise.Equals("1"))
                   { 
                    sStr1 = ToolKit.getLabelExtra("566");
                   }
                   else
                   {
                       sStr1 = ToolKit.getLabelExtra("551"); 
                   }
                }

                sStr2 = ToolKit.getLabelExtra("552");

                String sRetourLigne = "\r" + "\n";


                FrmMessageSynchro fr = new FrmMessageSynchro();

                fr.Text = ToolKit.getLabelExtra("554");
                
                String sLabel = ToolKit.getLabelExtra("553");

                // The label reads: conflict message, blank line, question 553, blank line, then
                // the two numbered choices.
                fr.setLabelMessage(sMessage + sRetourLigne + sRetourLigne + sLabel + sRetourLigne + sRetourLigne + "1- " + sStr1 + sRetourLigne + "2- " + sStr2);

                fr.setCaptionButton1(ToolKit.getLabelExtra("555"));
                fr.setCaptionButton2(ToolKit.getLabelExtra("556"));

                // The splash is closed so the modal dialog can be seen and answered, then reopened
                // with message 335 afterwards.
                FrmWait.CloseSplashScreen(); 
      
                ToolKit.bringMeToFront();


                fr.ShowDialog();

                System.Threading.Thread.Sleep(100);

                FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));

                ToolKit.bringMeToFront();

                // Only choice "1" queues the article. Any other answer leaves it out of every
                // queue, so neither side is touched for it in this run: its local version is kept.
                if (fr.sChoix.Equals("1"))
                {
                    if (bDel)
                    {
                        // The same deletion or change queue as the automatic rules below, so
                        // answer "1" is sent exactly like an unconflicted local edit.
                        hDeleteVersOnline.Add(sId, oNode);
                    }
                    else
                    {
                        hModifier.Add(sId, oNode);
                    }
                }
                else
                {
                    // Keyed by the node, and each node is visited once, so this Add cannot
                    // collide; reCreateDataLocale later writes into this table with the indexer
                    // instead.
                    hInsertVersLocale.Add(oNode, oNode);
                }
                fr.Dispose();
            }
            else
            {
                // No conflict message: a deletion mark is sent to the site; for example, when the
                // site date equals datesynchro but differs from the stored date, this branch is
                // reached.
                if (bDel)
                {
                    hDeleteVersOnline.Add(sId, oNode);
                }
                else
                {
                    // Example: stored online date 12:00 and site date 11:00 queues the change; a
                    // site date later than the stored one queues nothing, and the reload replaces
                    // the local copy with the site's.
                    if (dateOnLine.CompareTo(dateOnLineRef) > 0) //online sans changement et locale changement
                    {
                        hModifier.Add(sId, oNode);
                    }
                }
            }
        }

      
        
        
       
    }
}
