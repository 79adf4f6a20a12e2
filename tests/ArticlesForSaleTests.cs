/*
 * Checks how the list of articles for sale is filled and used after a reset and a login against
 * the site: the first load from the site with thumbnails and a cached local file, the menus each
 * row's sell state allows, the title search, and recovery from a cached file that does not load.
 * Rows are read through Articles.Ids and the grid of Parametre.frmXtVente.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using VelmeTia;
using VelmeTia.Utilitaires;
using Xunit;

public class ArticlesForSaleTests
{
    [Fact]
    public void ArticlesComeFromTheSiteWithThumbnailsThenFromTheCachedFile()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            DataGridView grid = Parametre.frmXtVente.gridXtEnVente;
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, Articles.Ids());
            // Every row's first cell must hold a value once the thumbnails are loaded, and 1001's
            // picture must be downloaded into the picture folder.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.NotNull(r.Cells[0].Value));
            Assert.True(File.Exists(Parametre.sRepertoireImage + "1001_1.jpg"));
            Assert.True(File.Exists(Parametre.sDataFileXml));
            Assert.Equal("Articles en vente - 5", main.toolStripStatusLabel.Text);

            // The title is changed in the site's data file, which the site server rereads on every
            // call. The reload must still show the old title, which proves that loadDataInGrid(0)
            // reads the cached local file and not the site.
            XDocument site = XDocument.Load(Stand.SiteData);
            site.Root.Element("articles").Element("article").SetElementValue("title", "Changé sur le site");
            site.Save(Stand.SiteData);
            Parametre.frmXtVente.loadDataInGrid(0);
            Assert.Equal("Ordinateur portable 14 pouces", grid.Rows[0].Cells[1].Value);
        });
    }

    [Fact]
    public void SelectedRowShowsTheMenusItsSellStateAllows()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            DataGridView grid = Parametre.frmXtVente.gridXtEnVente;
            // The expected menus by row index: the second and third articles allow none, the
            // fourth allows relist and delete, and the others allow edit and delete.
            string[] expected = { "edit delete", "", "", "relist delete", "edit delete" };
            for (int i = grid.Rows.Count - 1; i >= 0; i--)
            {
                grid.CurrentCell = grid.Rows[i].Cells[1];
                string shown = string.Join(" ", new[] {
                    main.mnuModifierProduit.Available ? "edit" : null, main.mnuRemettreProduit.Available ? "relist" : null,
                    main.mnuSupprimerProduit.Available ? "delete" : null }.Where(s => s != null));
                Assert.Equal(expected[i], shown);
                // The separator before the delete item must be shown exactly when the delete item
                // is.
                Assert.Equal(main.mnuSupprimerProduit.Available, main.toolStripSeparatorDel.Available);
            }
        });
    }

    [Fact]
    public void SearchNarrowsTheGridByTitleIgnoringCaseAndBlankBringsAllBack()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            Stand.LogIn();
            FrmProduitEnVente list = Parametre.frmXtVente;
            TextBox title = Ui.Find<TextBox>(list, "txtRechercheTitre");
            // The upper-case query must still match 1004 alone, and a query of only spaces counts
            // as blank and brings all five rows back.
            title.Text = "CLAVIER";
            Ui.Find<Button>(list, "bttRecherche").PerformClick();
            Assert.Equal(new[] { "1004" }, Articles.Ids());
            title.Text = "  ";
            Ui.Find<Button>(list, "bttRecherche").PerformClick();
            Assert.Equal(5, list.gridXtEnVente.Rows.Count);
        });
    }

    [Fact]
    public void InvalidCachedFileIsDeletedAndTheArticlesReloadedFromTheSite()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            Stand.LogIn();
            // An article with an element the program does not know makes the cached file invalid.
            File.WriteAllText(Parametre.sDataFileXml, "<articles><article id=\"1\"><inconnu>x</inconnu></article></articles>");
            // The "Yes" answer accepts the reload. The grid and the list must then hold five
            // articles again, and the rewritten file must include 1005.
            using (Dialogs dialogs = new Dialogs().Click("Yes"))
            {
                Parametre.frmXtVente.loadDataInGrid(0);
                Assert.StartsWith("Le fichier des articles n'est pas valable.", dialogs.Messages.Single());
            }
            Assert.Equal(5, Parametre.frmXtVente.gridXtEnVente.Rows.Count);
            Assert.Equal(5, Parametre.listeProduit.Count);
            Assert.Contains("1005", File.ReadAllText(Parametre.sDataFileXml));
        });
    }
}
