/*
 * Exercises the import of a competitor's semicolon-separated export and the CSV and Excel exports
 * of the grid, all through the main menu after a reset and a login. ExportLine builds import lines
 * with only a few columns filled, and the file is written in ISO-8859-1 so the accented titles go
 * in in that encoding. Exports go to temp paths that Temp clears first, so an existence check sees
 * only this run's output.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using VelmeTia;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using Xunit;

public class ImportExportTests
{
    static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

    /// <summary>A line of the competitor's export: the 59 columns parseProduitRicardo reads.</summary>
    static string ExportLine(string title, string picture, string start, string direct)
    {
        // All 59 fields start empty, and only the indexes set below carry values: the title at 7,
        // the picture at 24, the start price at 34 and the direct price at 35.
        string[] c = Enumerable.Repeat("", 59).ToArray();
        // The description carries a marker and a line break after "Décrite"; after import it must
        // be just "Décrite".
        c[7] = title; c[9] = "Décrite[personalauctionspage]<br>"; c[13] = "2"; c[17] = "1"; c[19] = "1";
        c[24] = picture; c[34] = start; c[35] = direct; c[36] = "1"; c[37] = "1"; c[42] = "0"; c[44] = "3"; c[46] = "8.5";
        c[57] = "7"; c[58] = "0";
        // Each value is wrapped in double quotes and joined with semicolons.
        return string.Join(";", c.Select(v => "\"" + v + "\""));
    }

    static string Temp(string name)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        // File.Delete does not throw when the file is absent, so a fresh name works as well.
        File.Delete(path);
        return path;
    }

    [Fact]
    public void ImportAddsEachGoodLineAndRecordsAShortOneWithoutLosingTheRest()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            // The chair picture goes into the FTP folder, which the site server gives out under
            // /pictures/articles/, so the URL in the chair line resolves.
            File.Copy(Articles.Picture("chaise.jpg", Color.Tan), Path.Combine(Stand.FtpFolder, "concurrent_chaise.jpg"));
            string csv = Temp("export.csv");
            // The file has four lines: a header of 59 column names, the chair with a picture URL
            // and no direct price, a two-field line too short to read, and a table whose start
            // price uses a decimal comma.
            File.WriteAllLines(csv, new[] {
                string.Join(";", Enumerable.Range(0, 59).Select(i => "col" + i)),
                ExportLine("Chaise en chêne", "http://127.0.0.1:8088/pictures/articles/concurrent_chaise.jpg", "20", ""),
                "\"trop\";\"courte\"",
                ExportLine("Table ronde", "", "80,5", "150") }, Latin1);
            using (Dialogs dialogs = new Dialogs().Choose(csv))
            {
                Articles.Menu(main, "mnuImporter");
                string message = dialogs.Messages.Single();
                Assert.StartsWith("L'importation est terminée, avec des erreurs.", message);
                // The short line has no title, so its message holds two spaces where the title
                // would go.
                Assert.Contains("L'article  n'a pas été ajouté.", message);
            }

            string[] ids = Articles.Ids();
            // Five articles plus two imported make seven: the header and the short line add
            // nothing. ids[5] is the chair and ids[6] the table, in file order.
            Assert.Equal(7, ids.Length);
            Assert.Equal("Articles en vente - 7", main.toolStripStatusLabel.Text);
            Produit chair = ToolKit.getSelectedProduit(ids[5]), table = ToolKit.getSelectedProduit(ids[6]);
            Assert.StartsWith("-", chair.idarticle);
            Assert.NotEqual(chair.idarticle, table.idarticle);
            // The chair, without a direct price, gets type "1", and the table, with one, gets type
            // "2". Both take sell state "4", and "80,5" becomes "80.50".
            Assert.Equal(new[] { "Chaise en chêne", "4", "20.00", "1", "Décrite" },
                new[] { chair.title, chair.sell_state, chair.start_price, chair.type, chair.description });
            Assert.Equal(new[] { "Table ronde", "80.50", "150.00", "2" }, new[] { table.title, table.start_price, table.direct_price, table.type });
            // The chair's picture must be downloaded into the program's picture folder under its
            // own name.
            Assert.True(File.Exists(Parametre.sRepertoireImage + "concurrent_chaise.jpg"));
            Assert.NotNull(Parametre.frmXtVente.gridXtEnVente.Rows[5].Cells[0].Value);
            Assert.Equal("4", (string)Articles.Local(table.idarticle).Element("sell_state"));
        });
    }

    [Fact]
    public void CsvExportWritesOneLinePerArticleOfTheGrid()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            string csv = Temp("articles.csv");
            using (Dialogs dialogs = new Dialogs().Choose(csv))
            {
                Articles.Menu(main, "mnuExporterCSV");
                Assert.Equal(new[] { "L'exportation est terminée." }, dialogs.Messages);
            }
            // Each line must equal getLine of the article at the same position in
            // listeProduitEnCours, so the export follows the grid's current list and order.
            Assert.Equal(Parametre.frmXtVente.listeProduitEnCours.Select(p => p.getLine()), File.ReadAllLines(csv));
            Assert.StartsWith("1001;1;1;7;;2;111;Portables;Ordinateur portable 14 pouces;", File.ReadAllLines(csv)[0]);
        });
    }

    [Fact]
    public void ExcelExportSavesTitleHeadersAndOneRowPerArticle()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            string xls = Temp("articles.xls");
            using (Dialogs dialogs = new Dialogs().Choose(xls))
            {
                Articles.Menu(main, "mnuExporterExcel");
                Assert.Equal(new[] { "L'exportation est terminée." }, dialogs.Messages);
            }
            // The .xls is read back as tab-separated lines: ten in all, with the title in row 1,
            // the headers in row 4 and the five articles in rows 5 to 9, each starting at column
            // 1.
            string[][] rows = File.ReadAllLines(xls).Select(l => l.Split('\t')).ToArray();
            Assert.Equal(10, rows.Length);
            Assert.Equal("Liste des articles en vente", rows[1][1]);
            Assert.Equal(new[] { "Numéro", "Statut", "État" }, rows[4].Skip(1).Take(3));
            Assert.Equal("Vues", rows[4][33]);
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, rows.Skip(5).Select(r => r[1]));
            Assert.Equal("Ordinateur portable 14 pouces", rows[5][9]);
            // The picture column holds the HTTP picture location followed by the file name.
            Assert.Equal(Parametre.sHTTPEmplacementImage + "1001_1.jpg", rows[5][14]);
        });
    }

    [Fact]
    public void ExcelExportToAMissingFolderSaysItFailed()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            // The test relies on the "absent" folder not existing under the temp path.
            using (Dialogs dialogs = new Dialogs().Choose(Path.Combine(Path.GetTempPath(), "absent", "articles.xls")))
            {
                Articles.Menu(main, "mnuExporterExcel");
                Assert.StartsWith("L'exportation a échoué - ", dialogs.Messages.Single());
            }
            // The main window must be left enabled after the failure.
            Assert.True(main.Enabled);
        });
    }

    [Fact]
    public void EmptyGridExportsNothing()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain main = Stand.LogIn();
            FrmProduitEnVente list = Parametre.frmXtVente;
            // A search for a title that no article has empties the grid.
            Ui.Find<System.Windows.Forms.TextBox>(list, "txtRechercheTitre").Text = "aucun titre";
            Ui.Find<System.Windows.Forms.Button>(list, "bttRecherche").PerformClick();
            // A path is offered for each export, but neither file may be written.
            using (Dialogs dialogs = new Dialogs().Choose(Temp("vide.csv"), Temp("vide.xls")))
            {
                Articles.Menu(main, "mnuExporterCSV");
                Articles.Menu(main, "mnuExporterExcel");
                Assert.Equal(new[] { "Aucun article à exporter.", "Aucun article à exporter." }, dialogs.Messages);
            }
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "vide.csv")));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "vide.xls")));
        });
    }
}
