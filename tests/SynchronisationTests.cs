/*
 * Changes articles locally through the main window's menus, runs synchronisation, then checks the
 * site data, the FTP folder, the local data file and the sale grid. Each test starts from
 * Stand.Reset and Stand.LogIn. The article and category windows open modally, so the handlers that
 * fill them are registered with Dialogs.On before the menu click, and file dialogs take paths
 * queued with Choose. Site.Set edits the site's copy directly to stand for a change made there by
 * another session.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using VelmeTia;
using VelmeTia.Utilitaires;
using Xunit;

public class SynchronisationTests
{
    /// <summary>Edits an article's title through the article form, as the edit menu opens it.</summary>
    static void EditTitle(MDIMain main, string id, string title)
    {
        // The modify menu acts on the current grid row, and Select picks the row whose column 8
        // holds the id.
        Articles.Select(id);
        // The handler must exist before the menu click, because the article form is modal and the
        // click returns only after the form closes.
        using (new Dialogs().On<FrmProduitDetail>(form =>
        {
            Ui.Find<TextBox>(form, "textTitle").Text = title;
            Ui.Find<CheckBox>(form, "checkValidateAll").Checked = true;
            Articles.Save(form);
        }))
        {
            Articles.Menu(main, "mnuModifierProduit");
        }
    }

    [Fact]
    public void SynchronisingSendsAddsEditsRelistsAndDeletesThenReloadsFromTheSite()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            // Picture always saves in JPEG format whatever the extension, so the extension checked
            // later comes from the chosen file's name.
            string lamp = Articles.Picture("lampe.jpg", Color.Wheat), chair = Articles.Picture("chaise.png", Color.Tan);
            // The two queued paths are used in order by the two picture buttons. The category
            // button opens FrmCategories, where ChooseLaptops takes the first entry at each of
            // three levels.
            using (new Dialogs().Choose(lamp, chair).On<FrmCategories>(Articles.ChooseLaptops).On<FrmProduitDetail>(form =>
            {
                Ui.Find<Button>(form, "buttonCategory").PerformClick();
                Ui.Find<Button>(form, "buttonChargerImage1").PerformClick();
                Ui.Find<Button>(form, "buttonChargerImage2").PerformClick();
                Articles.Fill(form, "Lampe de bureau", "45");
                Articles.Save(form);
            }))
            {
                Articles.Menu(main, "mnuAjouterProduit");
            }
            // The +, = and % in this title carry meaning in URL-encoded data, and the site is
            // expected to store them unchanged.
            EditTitle(main, "1001", "Portable + housse = 100% neuf");
            Articles.Select("1004");
            using (new Dialogs().On<FrmProduitDetail>(form => { Articles.Fill(form, "Clavier mécanique suisse", "60"); Articles.Save(form); }))
            {
                // This relists 1004. After synchronisation the site is expected to show sell_state
                // "1" and the typed price "60" as "60.00".
                Articles.Menu(main, "mnuRemettreProduit");
            }
            Articles.Select("1005");
            // No Dialogs instance is live here, so the delete is expected to open no modal window.
            Articles.Menu(main, "mnuSupprimerProduit");

            using (Dialogs dialogs = new Dialogs())
            {
                Articles.Menu(main, "mnuSynchroniser");
                Assert.Equal(new[] { "La synchronisation est terminée." }, dialogs.Messages);
            }

            XElement added = Stand.SiteArticle("1006");
            Assert.Equal("Lampe de bureau", (string)added.Element("title"));
            // The new article's pictures are expected to be renamed to its site id plus their
            // position, keeping their own extension: 1006_0.jpg and 1006_1.png.
            Assert.Equal("1006_0.jpg", (string)added.Element("picture1"));
            Assert.Equal("1006_1.png", (string)added.Element("picture2"));
            foreach (string folder in new[] { Stand.FtpFolder, Path.Combine(Stand.FtpFolder, "thumbs") })
            {
                Assert.True(File.Exists(Path.Combine(folder, "1006_0.jpg")), folder);
                Assert.True(File.Exists(Path.Combine(folder, "1006_1.png")), folder);
                Assert.Empty(Directory.GetFiles(folder, "?_*"));
            }
            Assert.Equal("Portable + housse = 100% neuf", (string)Stand.SiteArticle("1001").Element("title"));
            Assert.Equal("1", (string)Stand.SiteArticle("1004").Element("sell_state"));
            Assert.Equal("60.00", (string)Stand.SiteArticle("1004").Element("direct_price"));
            Assert.Null(Stand.SiteArticle("1005"));

            // The grid is reloaded from the site: 1005 is gone and the added article appears as
            // 1006.
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1006" }, Articles.Ids());
            Assert.NotNull(Parametre.frmXtVente.gridXtEnVente.Rows[4].Cells[0].Value);
            // The reloaded local copy of the new article is expected to carry no datesynchro
            // element.
            Assert.Null(Articles.Local("1006").Element("datesynchro"));
        });
    }

    [Fact]
    public void UnchangedArticlesAreNotSent()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            string before = File.ReadAllText(Stand.SiteData);
            using (Dialogs dialogs = new Dialogs())
            {
                Articles.Menu(main, "mnuSynchroniser");
                Assert.Equal(new[] { "La synchronisation est terminée." }, dialogs.Messages);
            }
            // With nothing changed locally, the site file must stay identical, character for
            // character.
            Assert.Equal(before, File.ReadAllText(Stand.SiteData));
        });
    }

    [Fact]
    public void ArticlesChangedOnBothSidesAskWhichWins()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            EditTitle(main, "1001", "Portable modifié ici");
            EditTitle(main, "1005", "Sécateur modifié ici");
            foreach (string id in new[] { "1001", "1005" })
            {
                Site.Set(id, "title", "Modifié sur le site");
                // Each article now has a site modification time later than its local edit, so both
                // count as changed on both sides.
                Site.Set(id, "date_modification", "2026-12-31 00:00:00");
            }
            string asked = "";
            using (new Dialogs().On<FrmMessageSynchro>(form =>
            {
                string message = form.Controls.OfType<Label>().Single().Text;
                asked += message.Contains("Portable") ? "1001 " : "1005 ";
                Assert.Contains("a été modifié sur le site et sur ce poste.", message);
                // Choix &1 is clicked for the laptop and Choix &2 for the other article. The
                // asserts below show that choice 1 sends the local version to the site, while
                // choice 2 keeps the site's version and leaves the local file unchanged.
                form.Controls.OfType<Button>().Single(b => b.Text == (message.Contains("Portable") ? "Choix &1" : "Choix &2")).PerformClick();
            }))
            {
                Articles.Menu(main, "mnuSynchroniser");
            }
            Assert.Equal("1001 1005 ", asked);
            Assert.Equal("Portable modifié ici", (string)Stand.SiteArticle("1001").Element("title"));
            Assert.Equal("Modifié sur le site", (string)Stand.SiteArticle("1005").Element("title"));
            Assert.Equal("2026-12-31 00:00:00", (string)Stand.SiteArticle("1005").Element("date_modification"));
            Assert.Equal("Sécateur modifié ici", (string)Articles.Local("1005").Element("title"));
        });
    }

    [Fact]
    public void ArticleThatCannotBeSentEndsInTheFailureMessageAndStaysLocal()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            string csv = Path.Combine(Path.GetTempPath(), "perdue.csv");
            // The import line has 59 empty fields. Field 7 holds the title and field 24 holds a
            // picture path whose file the site can't provide. The first CSV line is a header.
            string[] line = Enumerable.Repeat("", 59).ToArray();
            line[7] = "Photo perdue"; line[24] = "http://127.0.0.1:8088/pictures/articles/absente.jpg";
            File.WriteAllLines(csv, new[] { "en-tete", string.Join(";", line) });
            using (new Dialogs().Choose(csv))
            {
                Articles.Menu(main, "mnuImporter");
            }
            using (Dialogs dialogs = new Dialogs())
            {
                Articles.Menu(main, "mnuSynchroniser");
                Assert.StartsWith("La synchronisation a échoué.", dialogs.Messages.Single());
            }
            // The failed article is expected to stay in the grid's sixth row under its imported
            // title.
            Assert.Equal("Photo perdue", Parametre.frmXtVente.gridXtEnVente.Rows[5].Cells[1].Value);
        });
    }

    [Fact]
    public void RefusedPostEndsInTheFailureMessageWithTheSitesAndKeepsThePictures()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            EditTitle(main, "1001", "Portable et sa housse");
            // Setting sell_state to "2" on the site makes it refuse the edit. The failure message
            // then carries the site's own text, and the article's local pictures must survive.
            Site.Set("1001", "sell_state", "2");
            using (Dialogs dialogs = new Dialogs())
            {
                Articles.Menu(main, "mnuSynchroniser");
                Assert.Equal(new[] { "La synchronisation a échoué. Échec de la modification de l'article Portable et sa housse:"
                    + "Cette opération n'est pas permise pour cet article.. " }, dialogs.Messages);
            }
            Assert.Equal("Ordinateur portable 14 pouces", (string)Stand.SiteArticle("1001").Element("title"));
            Assert.Equal("Portable et sa housse", Parametre.frmXtVente.gridXtEnVente.Rows[0].Cells[1].Value);
            Assert.True(File.Exists(Parametre.sRepertoireImage + "1001_0.jpg"));
            Assert.True(File.Exists(Parametre.sRepertoireImage + Parametre.sftpThumbs + "1001_0.jpg"));
        });
    }
}
