/*
 * Drives the article form's add, edit, relist and delete paths in the running program after a
 * reset and a login, then checks the grid, the status bar, the in-memory list and the local
 * articles file. Each test opens the form from a menu item or a grid double-click and handles it
 * in a handler registered on a Dialogs object, whose Messages are compared in order. The tests
 * expect the five articles 1001 to 1005 before any step, so an added article becomes the sixth
 * row. After every change the local file must keep SiteDate as its synchro date.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using VelmeTia;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using Xunit;

public class ArticleEditingTests
{
    /// <summary>
    /// Kept in the sortable yyyy-MM-dd HH:mm:ss form, so an ordinal string comparison with
    /// date_modification orders the two times the same way a date comparison would. After each
    /// change, datesynchro must still equal it and date_modification must sort after it.
    /// </summary>
    const string SiteDate = "2026-12-01 10:00:00";

    [Fact]
    public void AddedArticlesGetANegativeIdTheirPicturesAndAPlaceInTheGridAndTheFile()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            // Both pictures are created on disk first. The picture1 and picture2 assertions expect
            // the lamp to land in slot 1 and the chair in slot 2, following the order of the two
            // load clicks.
            string lamp = Articles.Picture("lampe.jpg", Color.Wheat), chair = Articles.Picture("chaise.jpg", Color.Tan);
            using (Dialogs dialogs = new Dialogs().Choose(lamp, chair).On<FrmCategories>(Articles.ChooseLaptops)
                .On<FrmProduitDetail>(form =>
                {
                    Button save = Ui.Find<Button>(form, "buttonValider");
                    // The save button's rectangle is taken to screen coordinates and then into the
                    // form's client coordinates. It must fit inside the client area, so the button
                    // can be reached at the form's opening size.
                    Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(save.RectangleToScreen(save.ClientRectangle))));
                    Ui.Find<Button>(form, "buttonCategory").PerformClick();
                    Ui.Find<Button>(form, "buttonChargerImage1").PerformClick();
                    Ui.Find<Button>(form, "buttonChargerImage2").PerformClick();
                    Articles.Fill(form, "Lampe de bureau", "45");
                    Articles.Save(form);
                }))
            {
                Articles.Menu(main, "mnuAjouterProduit");
                Assert.Equal(new[] { "L'article a été ajouté." }, dialogs.Messages);
            }

            string id = Articles.Ids().Last();
            Assert.StartsWith("-", id);
            // Five rows plus the new one give 6 in the status bar, and row index 5 is the added
            // article, whose first cell must hold a value.
            Assert.Equal("Articles en vente - 6", main.toolStripStatusLabel.Text);
            Assert.NotNull(Parametre.frmXtVente.gridXtEnVente.Rows[5].Cells[0].Value);
            XElement article = Articles.Local(id);
            Assert.Equal("Lampe de bureau", (string)article.Element("title"));
            Assert.Equal("111", (string)article.Element("category_id"));
            // The typed price "45" is stored with two decimals as "45.00"; category 111 comes from
            // the laptop choice in the category dialog.
            Assert.Equal("45.00", (string)article.Element("direct_price"));
            // A stored picture name is the slot number, an underscore, digits and then the chosen
            // file's name. The second picture must also exist as a copy in the program's picture
            // folder.
            Assert.Matches("^1_[0-9]+lampe\\.jpg$", (string)article.Element("picture1"));
            Assert.Matches("^2_[0-9]+chaise\\.jpg$", (string)article.Element("picture2"));
            Assert.True(File.Exists(Parametre.sRepertoireImage + (string)article.Element("picture2")));
            // Assert.Same requires the lookup by id to return the very object at the end of the
            // in-memory list, not an equal copy.
            Assert.Same(ToolKit.getSelectedProduit(id), Parametre.listeProduit.Last());
        });
    }

    [Fact]
    public void RemovedPictureIsNotSavedAndAFailedSaveKeepsTheFormOpen()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            string lamp = Articles.Picture("lampe.jpg", Color.Wheat), chair = Articles.Picture("chaise.jpg", Color.Tan);
            using (Dialogs dialogs = new Dialogs().Choose(lamp, chair).On<FrmCategories>(Articles.ChooseLaptops)
                .On<FrmProduitDetail>(form =>
                {
                    Ui.Find<Button>(form, "buttonCategory").PerformClick();
                    Ui.Find<Button>(form, "buttonChargerImage1").PerformClick();
                    Ui.Find<Button>(form, "buttonChargerImage2").PerformClick();
                    // Slot 2 gets the chair and is emptied again before saving, so picture2 must
                    // come out as an empty string.
                    Ui.Find<Button>(form, "buttonEnlever2").PerformClick();
                    Articles.Fill(form, "Lampe de bureau", "45");
                    // The lamp file is deleted after being chosen, so the first save fails. The
                    // form must stay open with its typed title, and recreating the same file lets
                    // the second save succeed, giving the failure and success messages in that
                    // order.
                    File.Delete(lamp);
                    Articles.Save(form);
                    Assert.True(form.Visible);
                    Assert.Equal("Lampe de bureau", Ui.Find<TextBox>(form, "textTitle").Text);
                    Articles.Picture("lampe.jpg", Color.Wheat);
                    Articles.Save(form);
                }))
            {
                Articles.Menu(main, "mnuAjouterProduit");
                Assert.Equal(new[] { "L'article n'a pas pu être enregistré.", "L'article a été ajouté." }, dialogs.Messages);
            }
            XElement article = Articles.Local(Articles.Ids().Last());
            Assert.Matches("^1_[0-9]+lampe\\.jpg$", (string)article.Element("picture1"));
            Assert.Equal("", (string)article.Element("picture2"));
        });
    }

    [Fact]
    public void SavingStopsAtTheFirstFieldCheckWithItsMessage()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            Stand.LogIn();
            FrmProduitDetail form = new FrmProduitDetail(Parametre.MODEAJOUT);
            form.Show();
            // The first save, on an empty form, must report only the title, because checking stops
            // at the first fault. Each later save fixes that field and leaves one new fault, so
            // the five messages come one per save: title, direct price, number of articles, days,
            // terms.
            using (Dialogs dialogs = new Dialogs().On<FrmCategories>(Articles.ChooseLaptops))
            {
                Articles.Save(form);
                Articles.Fill(form, "Lampe", "abc");
                Ui.Find<Button>(form, "buttonCategory").PerformClick();
                Articles.Save(form);
                Ui.Find<TextBox>(form, "textDirectPrice1").Text = "45";
                Ui.Find<TextBox>(form, "textNbArticles").Text = "deux";
                Articles.Save(form);
                Ui.Find<TextBox>(form, "textNbArticles").Text = "2";
                // An index of -1 leaves the days list with no choice.
                Ui.Find<ComboBox>(form, "comboDays").SelectedIndex = -1;
                Articles.Save(form);
                Ui.Find<ComboBox>(form, "comboDays").SelectedIndex = 1;
                Ui.Find<CheckBox>(form, "checkValidateAll").Checked = false;
                Articles.Save(form);
                Assert.Equal(new[] { "Le champ « Titre » est obligatoire.", "Le champ « Prix d'achat direct » doit être un nombre.",
                    "Le champ « Nombre d'articles » doit être un nombre.", "Le champ « Jours » est obligatoire.",
                    "Veuillez accepter les conditions d'utilisation." }, dialogs.Messages);
            }
            // None of the failed saves may add a row to the grid or an article to the local file.
            Assert.Equal(5, Parametre.frmXtVente.gridXtEnVente.Rows.Count);
            Assert.Equal(5, XDocument.Load(Parametre.sDataFileXml).Root.Elements("article").Count());
            // The form was shown directly rather than from a menu, so the test closes it itself.
            form.Close();
        });
    }

    [Fact]
    public void EditedArticleIsStampedWithTheSiteTimeAndKeepsItsSynchroDateAndSiteValues()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            Articles.Select("1001");
            using (Dialogs dialogs = new Dialogs().On<FrmProduitDetail>(form =>
            {
                TextBox title = Ui.Find<TextBox>(form, "textTitle");
                // The form must open with the seeded title and direct price of 1001.
                Assert.Equal("Ordinateur portable 14 pouces", title.Text);
                Assert.Equal("500", Ui.Find<TextBox>(form, "textDirectPrice1").Text);
                // The ampersand shows how a special character is handled: the grid shows it as
                // typed, while the local file must hold "EtAmp;" in its place.
                title.Text = "Portable & housse";
                Ui.Find<CheckBox>(form, "checkValidateAll").Checked = true;
                Articles.Save(form);
            }))
            {
                Articles.Menu(main, "mnuModifierProduit");
                Assert.Equal(new[] { "L'article a été modifié." }, dialogs.Messages);
            }
            Assert.Equal("Portable & housse", Parametre.frmXtVente.gridXtEnVente.Rows[0].Cells[1].Value);
            XElement article = Articles.Local("1001");
            Assert.Equal("Portable EtAmp; housse", (string)article.Element("title"));
            // date_modification is restamped at save and datesynchro is unchanged. actual_price,
            // nb_bids and picture2 are site-side values that the edit must not disturb.
            Assert.True(string.CompareOrdinal((string)article.Element("date_modification"), SiteDate) > 0);
            Assert.Equal(SiteDate, (string)article.Element("datesynchro"));
            Assert.Equal("380.00", (string)article.Element("actual_price"));
            Assert.Equal("3", (string)article.Element("nb_bids"));
            Assert.Equal("1001_1.jpg", (string)article.Element("picture2"));
        });
    }

    [Fact]
    public void SoldArticleOpensReadOnlyAndItsButtonOnlyCloses()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            Stand.LogIn();
            Articles.Select("1002");
            // The whole file text is kept so the end of the test can prove that closing the
            // read-only form wrote nothing.
            string before = File.ReadAllText(Parametre.sDataFileXml);
            // seen proves the handler ran; without it, a form that never opened would skip every
            // assertion inside and the test would still pass.
            bool seen = false;
            using (new Dialogs().On<FrmProduitDetail>(form =>
            {
                seen = true;
                Assert.True(Ui.Find<TextBox>(form, "textTitle").ReadOnly);
                // In WinForms button text the ampersand marks the next letter, F, as the access
                // key.
                Assert.Equal("&Fermer", Ui.Find<Button>(form, "buttonValider").Text);
                Articles.Save(form);
                Assert.False(form.Visible);
            }))
            {
                // This form is opened by a double-click on the grid rather than from a menu.
                Ui.Raise(Parametre.frmXtVente.gridXtEnVente, "OnDoubleClick");
            }
            Assert.True(seen);
            Assert.Equal(before, File.ReadAllText(Parametre.sDataFileXml));
        });
    }

    [Fact]
    public void RelistedArticleIsMarkedForRelisting()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            Articles.Select("1004");
            using (Dialogs dialogs = new Dialogs().On<FrmProduitDetail>(form =>
            {
                Ui.Find<ComboBox>(form, "comboDays").SelectedIndex = 6;
                Ui.Find<ComboBox>(form, "comboHours").SelectedIndex = 0;
                // The terms box must be ticked for the save to pass, as the field-check test
                // shows.
                Ui.Find<CheckBox>(form, "checkValidateAll").Checked = true;
                Articles.Save(form);
            }))
            {
                Articles.Menu(main, "mnuRemettreProduit");
                Assert.Equal(new[] { "L'article a été remis en vente." }, dialogs.Messages);
            }
            XElement article = Articles.Local("1004");
            // The relist is recorded in the local file as remiseenvente "1" with datesynchro kept,
            // and the in-memory article returns to sell_state "1".
            Assert.Equal("1", (string)article.Element("remiseenvente"));
            Assert.Equal(SiteDate, (string)article.Element("datesynchro"));
            Assert.True(string.CompareOrdinal((string)article.Element("date_modification"), SiteDate) > 0);
            Assert.Equal("1", ToolKit.getSelectedProduit("1004").sell_state);
        });
    }

    [Fact]
    public void DeletedArticleLeavesTheGridAndIsNotShownAfterARestart()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            Articles.Select("1005");
            Articles.Menu(main, "mnuSupprimerProduit");
            Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, Articles.Ids());
            Assert.Equal("Articles en vente - 4", main.toolStripStatusLabel.Text);
            // The deleted article stays in the local file, flagged with supprimer "1" and given a
            // fresh date_modification, rather than being removed.
            XElement article = Articles.Local("1005");
            Assert.Equal("1", (string)article.Element("supprimer"));
            Assert.True(string.CompareOrdinal((string)article.Element("date_modification"), SiteDate) > 0);
            Assert.Equal(SiteDate, (string)article.Element("datesynchro"));

            // Logging in again reloads the articles, and the flagged article must stay out of the
            // grid.
            Stand.LogIn();
            Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, Articles.Ids());
        });
    }
}
