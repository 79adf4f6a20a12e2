/*
 * Lets the user pick a category by drilling down a tree, fetching each level's children as XML
 * over an HTTP POST and binding them into the next of four list boxes. Startup loads the top level
 * with id "-1". Each click clears the deeper lists, records the clicked id and name in categorie,
 * builds the path text shown in the label and kept in categorieText, then loads that item's
 * children. After the form closes, the caller reads getCategorie() and categorieText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VelmeTia.Objtes;
using System.Xml;
using System.IO;
using VelmeTia.Utilitaires;
using System.Data;
using VelmeTia.Properties;

namespace VelmeTia
{
    public partial class FrmCategories : Form
    {
        /// <summary>
        /// Label text: a message prefix, " : ", then the category path.
        /// </summary>
        private string sCat = "";
        /// <summary>
        /// The current choice. transformData sets it to the first parsed category only while it is
        /// still null; every later click replaces it.
        /// </summary>
        private Categorie categorie;
        public string categorieText;

        public FrmCategories()
        {
            this.InitializeComponent();
            this.initialise();
        }

        private void initialise()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string sXml = this.getCategorie("-1");
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            this.construireList(this.listBoxMere, this.transformData(sXml));
        }

        private void construireList(ListBox listbox, List<Categorie> categories)
        {
            // An empty result leaves the list's binding unchanged. The click handlers null deeper
            // lists beforehand, so those stay empty.
            if (categories.Count > 0)
            {
                DataTable dt = new DataTable();
                // Rows.Add fills these columns by position, first ID then LIBELLE.
                dt.Columns.Add("ID");
                dt.Columns.Add("LIBELLE");
                foreach (Categorie cat in categories)
                {
                    dt.Rows.Add(cat.getCoupleCategorie());
                }
                listbox.DataSource = dt;
                listbox.ValueMember = "ID";
                listbox.DisplayMember = "LIBELLE";
            }
        }

        private string getCategorie(string categorie_id)
        {
            postHttp post = new postHttp();
            // The id goes in a form-encoded body. "-1" requests the top level.
            string sXml = post.HttpPost(Parametre.sHHTPCategories, "category_id=" + categorie_id);
            return sXml;
        }

        private List<Categorie> transformData(string sXML)
        {
            List<Categorie> categories = new List<Categorie>();
            try
            {
                byte[] bData = System.Text.Encoding.UTF8.GetBytes(sXML);
                MemoryStream mem = new MemoryStream(bData);
                mem.Flush();
                mem.Position = 0;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(mem);
                // Expected shape: a categories root holding category elements, each with an id
                // attribute and a name child.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/categories/category");
                foreach (XmlNode node in xmlNodeList)
                {
                    Categorie cat = new Categorie();
                    cat.id = node.Attributes["id"].InnerText;
                    // InnerText already decodes one level of escaping, so this undoes a second
                    // one: "A &amp;amp; B" becomes "A &amp; B" and then "A & B".
                    cat.libelle = node.SelectSingleNode("name").InnerText.Replace("&amp;","&");
                    categories.Add(cat);
                    // At startup nothing is chosen yet, so the first top-level category becomes
                    // the default selection.
                    if (categorie == null)
                    {
                        categorie = cat;
                        this.categorieText = cat.libelle;
                    }
                }
            }
            catch
            {

            }
            // A parse error, a missing id attribute or a missing name element jumps to the empty
            // catch. The list then holds only the categories read before the failure, possibly
            // none.
            return categories;

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only closes the form. The caller reads the selection afterwards.
            this.Close();
        }

        public Categorie getCategorie()
        {
            return this.categorie;
        }

        private void listBoxMere_Click(object sender, EventArgs e)
        {
            // Deeper lists are cleared first so children of the previous selection never stay
            // visible.
            listBoxEnfant1.DataSource = null;
            listBoxEnfant2.DataSource = null;
            listBoxEnfant3.DataSource = null;
            // SelectedValue is null when the list is unbound or no item is selected.
            if (listBoxMere.SelectedValue == null)
                return;
            string sId = listBoxMere.SelectedValue.ToString();
            // A non-numeric id is ignored and the previous selection is kept.
            if (ToolKit.isNumeric(sId))
            {
                sCat = ToolKit.getMessage("323") + " : " + listBoxMere.Text;
                this.categorieText = listBoxMere.Text;
                labelCategorie.Text = sCat;
                // Whatever transformData assigns to categorie here is overwritten on the next
                // line.
                construireList(listBoxEnfant1, transformData(getCategorie(sId)));
                this.categorie = new Categorie(sId, listBoxMere.Text);
                buttonOK.Enabled = true;
            }
        }

        private void listBoxEnfant1_Click(object sender, EventArgs e)
        {
            listBoxEnfant2.DataSource = null;
            listBoxEnfant3.DataSource = null;
            if (listBoxEnfant1.SelectedValue == null)
                return;
            string sId = listBoxEnfant1.SelectedValue.ToString();
            if (ToolKit.isNumeric(sId))
            {
                // With "A" picked above and "B" here, categorieText becomes "A - B".
                sCat = ToolKit.getMessage("323") + " : " + listBoxMere.Text + " - " + listBoxEnfant1.Text;
                this.categorieText = listBoxMere.Text + " - " + listBoxEnfant1.Text;
                labelCategorie.Text = sCat;
                construireList(listBoxEnfant2, transformData(getCategorie(sId)));
                this.categorie = new Categorie(sId, listBoxEnfant1.Text);
            }
        }

        private void listBoxEnfant2_Click(object sender, EventArgs e)
        {
            // Only the deepest list lies below this level, so only it is cleared.
            listBoxEnfant3.DataSource = null;
            if (listBoxEnfant2.SelectedValue == null)
                return;
            string sId = listBoxEnfant2.SelectedValue.ToString();
            if (ToolKit.isNumeric(sId))
            {
                sCat = ToolKit.getMessage("323") + " : " + listBoxMere.Text + " - " + listBoxEnfant1.Text + " - " + listBoxEnfant2.Text;
                this.categorieText = listBoxMere.Text + " - " + listBoxEnfant1.Text + " - " + listBoxEnfant2.Text;
                labelCategorie.Text = sCat;
                construireList(listBoxEnfant3, transformData(getCategorie(sId)));
                this.categorie = new Categorie(sId, listBoxEnfant2.Text);
            }
        }

        private void listBoxEnfant3_Click(object sender, EventArgs e)
        {
            // There is no fifth list, so the children of a level-four item replace this list's own
            // entries. This lets the user keep descending within it.
            if (listBoxEnfant3.SelectedValue == null)
                return;
            string sId = listBoxEnfant3.SelectedValue.ToString();
            if (ToolKit.isNumeric(sId))
            {
                sCat = ToolKit.getMessage("323") + " : " + listBoxMere.Text + " - " + listBoxEnfant1.Text + " - " + listBoxEnfant2.Text + " - " + listBoxEnfant3.Text;
                this.categorieText = listBoxMere.Text + " - " + listBoxEnfant1.Text + " - " + listBoxEnfant2.Text + " - " + listBoxEnfant3.Text;
                labelCategorie.Text = sCat;
                // The clicked name is taken before the fetched children rebind this same list,
                // replacing the entries the user was choosing from.
                this.categorie = new Categorie(sId, listBoxEnfant3.Text);
                construireList(listBoxEnfant3, transformData(getCategorie(sId)));
            }

        }
    }
}
