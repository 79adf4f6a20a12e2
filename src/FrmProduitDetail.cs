/*
 * A Windows Forms dialog for creating, editing, relisting or viewing one Produit across five tabs.
 * The constructors call loadScreen to set localized captions and fill the combo lists; loadProduit
 * then copies an existing product into the controls, turning stored index strings and
 * "units.cents" prices back into selections and boxes. View mode finishes by making the form
 * read-only. On confirm, verifieLasaisie checks the fields in tab order, and doTraitement builds a
 * new Produit from the controls, copies any chosen images into the image folder and passes the
 * product to ToolKit.bindingDataToGrid. The state they share is the mode string, the loaded
 * produit, the chosen categorie and the three image paths, which the image buttons and
 * gererBoutonImage keep in step with the picture boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelmeTia.Utilitaires;
using VelmeTia.Objtes;

namespace VelmeTia
{
    /// <summary>
    /// Its behaviour depends on sMode. Add and reload modes enable and check the start, duration
    /// and reactivation tab. Edit mode disables that tab. Visualisation mode makes every field
    /// read-only and turns the confirm button into a close button.
    /// </summary>
    public class FrmProduitDetail : Form
    {
        /// <summary>
        /// Product given to the second constructor. It stays null when only a mode is given, and
        /// doTraitement and the confirm handler read it inside try blocks.
        /// </summary>
        Produit produit;
        /// <summary>
        /// Category rebuilt by loadProduit from the stored id and name, or replaced by the one
        /// picked in FrmCategories; doTraitement saves its id.
        /// </summary>
        Categorie categorie;
        /// <summary>
        /// Compared with the Parametre constants (MODEAJOUT, MODEMODIF, MODERELOAD,
        /// MODEVISUALISATION, MODECONSULT) to decide which fields are editable, validated and
        /// saved.
        /// </summary>
        String sMode;


        /// <summary>
        /// Full path of the image shown in each slot, or "" when the slot is empty. doTraitement
        /// compares it with the image folder plus the stored name to tell a newly picked file from
        /// the one already saved.
        /// </summary>
        String sPictureName1;
        String sPictureName2;
        String sPictureName3;

        /// <summary>
        /// Reset to "" in loadScreen together with the image paths.
        /// </summary>
        String sPictureNameThumbs1;
        String sPictureNameThumbs2;
        String sPictureNameThumbs3;

        private Panel panelPrixLivraison;
        private TextBox textStartPrice2;
        private Label label10;
        private Label label9;
        private TextBox textStartPrice1;
        private Label labelStartPrice;
        private TabControl tabControl1;
        private TabPage tabDescription;
        private Panel panelDescription;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private TextBox textNbArticles;
        private Label labelNbArticles;
        private ComboBox comboState;
        private Label labelState;
        private ComboBox comboWarranty;
        private Label labelWarranty;
        private RichTextBox richTextDescription;
        private Label labelDescription;
        private TextBox textTitle;
        private Label labeltitle;
        private TabPage tabPrixLivraison;
        private TabPage tabConditionPaiement;
        private TabPage tabVenteReactivation;
        private TabPage tabConditionUtilisation;
        private TextBox textDirectPrice2;
        private Label label14;
        private TextBox textDirectPrice1;
        private Label label13;
        private ComboBox comboDirectPrice;
        private Label labelDirectPrice;
        private TextBox textStepPrice2;
        private Label label12;
        private TextBox textStepPrice1;
        private Label label11;
        private Label labelStepPrice;
        private ComboBox comboDisponibility;
        private Label labelDisponibility;
        private TextBox textShippingPrice2;
        private Label label18;
        private Label label19;
        private TextBox textShippingPrice1;
        private Label labelShippingPrice;
        private ComboBox comboShippingType;
        private Label labelShippingType;
        private Panel panelConditionPaiement;
        private CheckBox checkVersementPostal;
        private CheckBox checkVersementBancaire;
        private CheckBox checkCash;
        private Label labelPayementMethod;
        private ComboBox comboPayementCondition;
        private Label labelPayementCondition;
        private Panel panelVenteReactivation;
        private CheckBox checkReactivation;
        private Label labelReactivationAuto;
        private Label labelReactivation;
        private Label labelConditionUtilisation3;
        private CheckBox checkValidateAll;
        private Label labelConditionUtilisation2;
        private Label labelConditionUtilisation1;
        private Button buttonValider;
        private Button buttonChargerImage1;
        private Button buttonChargerImage3;
        private Button buttonChargerImage2;
        private Label labelCategory;
        private Label labelPayementConditionDescription;
        private Label labelShippingText;
        private Label labelWarranty_Text;
        private Panel panelConditionUtilisation;
        private Label labelImage;
        private Button buttonEnlever3;
        private Button buttonEnlever2;
        private Button buttonEnlever1;
        private Panel panelVente;
        private Label labelDureeVente;
        private ComboBox comboDatestartType;
        private DateTimePicker dtpDateStart;
        private Label labelAt;
        private ComboBox comboTimeStart2;
        private Label labelHour;
        private ComboBox comboTimeStart1;
        private Label labelDuree;
        private ComboBox comboDays;
        private ComboBox comboHours;
        private Label labelDays;
        private Label labelHours;
        private Panel panelReactivation;
        private Panel panelPlanification;
        private RichTextBox richTextWarrantyText;
        private Panel panelDescriptionGarantie;
        private RichTextBox richTextShippingText;
        private Panel panelDescriptionConditionEnvoi;
        private Button buttonCategory;
        private TextBox textCategory;
        private Panel panelDirectPrice;
        /// <summary>
        /// Created here rather than in InitializeComponent. loadScreen fills its items, sizes it
        /// and adds it to panelReactivation at run time.
        /// </summary>
        private ComboBox comboNbReactivation = new ComboBox();
        private Panel panelPayementCondition;
        private RichTextBox richTextDescriptionPayementCondition;
        private LinkLabel linkLabelCondition;
        private Button buttonAnnuler;
        private Panel panelButton;
        private TextBox textWarranty;
        private TextBox textState;
        private TextBox textDirectPrice;
        private TextBox textDisponibility;
        private TextBox textShippingType;
        private TextBox textPayementCondition;
        private Label labelTypeVente;
        private ComboBox comboTypeVente;
        private Panel panelEnchere;
        private Panel panelAchatDirect;
        private TextBox textTypeVente;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used for a new entry. No product is loaded and produit stays null, so the form starts
        /// empty with the start-type default set by loadScreen.
        /// </summary>
        public FrmProduitDetail(String mode)
        {
            InitializeComponent();
            sMode = mode;
            loadScreen();
        }

        /// <summary>
        /// Used to show or change an existing product. loadScreen must run before loadProduit,
        /// because loadProduit selects combo entries by index and those entries exist only after
        /// loadScreen adds them. In the reverse order the first SelectedIndex assignment would
        /// throw.
        /// </summary>
        public FrmProduitDetail(Produit produit, String mode)
        {
            InitializeComponent();

            this.produit = produit;
            sMode = mode;

            loadScreen();
            loadProduit(produit);
        }

        /// <summary>
        /// Sets every caption from ToolKit.getMessage keys, fills the fixed combo lists and places
        /// some controls just after their labels. The combo lists are added in a fixed order
        /// because a saved product keeps only SelectedIndex as a string for warranty, state,
        /// disponibility, shipping type, payment condition and sale type. Inserting or reordering
        /// an Add call changes what every stored value means.
        /// </summary>
        private void loadScreen()
        {
            // Every slot starts empty; the image handlers and loadProduit fill the paths later.
            sPictureName1 = sPictureName2 = sPictureName3 = "";
            sPictureNameThumbs1 = sPictureNameThumbs2 = sPictureNameThumbs3 = "";

            // Tabs are addressed by position, 0 to 4, in the order InitializeComponent adds them
            // to tabControl1.
            tabControl1.TabPages[0].Text = ToolKit.getMessage("420");
            tabControl1.TabPages[1].Text = ToolKit.getMessage("421");
            tabControl1.TabPages[2].Text = ToolKit.getMessage("422");
            tabControl1.TabPages[3].Text = ToolKit.getMessage("423");
            tabControl1.TabPages[4].Text = ToolKit.getMessage("424");

            buttonValider.Text = ToolKit.getMessage("489");

            labeltitle.Text = ToolKit.getMessage("410");
            labelCategory.Text = ToolKit.getMessage("411");
            labelDescription.Text = ToolKit.getMessage("412");
            labelWarranty.Text = ToolKit.getMessage("413");
            labelWarranty_Text.Text = ToolKit.getMessage("414");
            labelState.Text = ToolKit.getMessage("415");
            labelNbArticles.Text = ToolKit.getMessage("416");
            labelImage.Text = ToolKit.getMessage("417");

            // The labels are AutoSize, so their width follows the localized text set just above.
            // The field is moved afterwards to sit right after its label, and setting the label
            // text after this line would leave a gap or an overlap.
            textCategory.Location = new Point(labelCategory.Left + labelCategory.Width, labelCategory.Top);

            richTextWarrantyText.Location = new Point(labelWarranty_Text.Left + labelWarranty_Text.Width, labelWarranty_Text.Top);

            labelStartPrice.Text = ToolKit.getMessage("425");
            labelStepPrice.Text = ToolKit.getMessage("426");
            labelDirectPrice.Text = ToolKit.getMessage("427");
            labelDisponibility.Text = ToolKit.getMessage("428");
            labelShippingType.Text = ToolKit.getMessage("429");
            labelShippingText.Text = ToolKit.getMessage("430");
            labelShippingPrice.Text = ToolKit.getMessage("431");
            richTextShippingText.Location = new Point(labelShippingText.Left + labelShippingText.Width, labelShippingText.Top);

            labelPayementCondition.Text = ToolKit.getMessage("432");
            labelPayementConditionDescription.Text = ToolKit.getMessage("433");
            richTextDescriptionPayementCondition.Location = new Point(labelPayementConditionDescription.Left + labelPayementConditionDescription.Width, labelPayementConditionDescription.Top);
            labelPayementMethod.Text = ToolKit.getMessage("434");
            // Editing disables the whole start, duration and reactivation tab. doTraitement then
            // copies those values from the loaded product instead of reading these controls.
            if (sMode.Equals(Parametre.MODEMODIF))
            {
                panelVenteReactivation.Enabled = false;
            }

            labelReactivationAuto.Text = ToolKit.getMessage("435");
            labelDureeVente.Text = ToolKit.getMessage("320");

            if (sMode.Equals(Parametre.MODEAJOUT))
                labelReactivation.Text = ToolKit.getMessage("499");

            buttonChargerImage1.Text = ToolKit.getMessage("495");
            buttonChargerImage2.Text = ToolKit.getMessage("495");
            buttonChargerImage3.Text = ToolKit.getMessage("495");
            buttonEnlever1.Text = ToolKit.getMessage("497");
            buttonEnlever2.Text = ToolKit.getMessage("497");
            buttonEnlever3.Text = ToolKit.getMessage("497");

            // Index 0 of comboWarranty is the choice that shows the warranty text panel, and it is
            // the only one whose text doTraitement saves.
            comboWarranty.Items.Add(ToolKit.getMessage("456"));
            comboWarranty.Items.Add(ToolKit.getMessage("457"));

            comboState.Items.Add(ToolKit.getMessage("450"));
            comboState.Items.Add(ToolKit.getMessage("451"));
            comboState.Items.Add(ToolKit.getMessage("452"));
            comboState.Items.Add(ToolKit.getMessage("453"));
            comboState.Items.Add(ToolKit.getMessage("454"));
            comboState.Items.Add(ToolKit.getMessage("455"));

            comboDirectPrice.Items.Add(ToolKit.getMessage("490"));
            comboDirectPrice.Items.Add(ToolKit.getMessage("491"));

            // Sale type index: 0 shows panelAchatDirect only, 1 shows panelEnchere only and 2
            // shows both. Validation and saving use the same numbering.
            comboTypeVente.Items.Add(ToolKit.getMessage("570"));
            comboTypeVente.Items.Add(ToolKit.getMessage("571"));
            comboTypeVente.Items.Add(ToolKit.getMessage("572"));

            comboDisponibility.Items.Add(ToolKit.getMessage("458"));
            comboDisponibility.Items.Add(ToolKit.getMessage("459"));
            comboDisponibility.Items.Add(ToolKit.getMessage("460"));
            comboDisponibility.Items.Add(ToolKit.getMessage("461"));
            comboDisponibility.Items.Add(ToolKit.getMessage("462"));
            comboDisponibility.Items.Add(ToolKit.getMessage("463"));

            // Index 0 is the shipping choice that opens the shipping text panel, and it is the
            // only one whose text is saved.
            comboShippingType.Items.Add(ToolKit.getMessage("464"));
            comboShippingType.Items.Add(ToolKit.getMessage("465"));
            comboShippingType.Items.Add(ToolKit.getMessage("466"));
            comboShippingType.Items.Add(ToolKit.getMessage("467"));
            comboShippingType.Items.Add(ToolKit.getMessage("468"));
            comboShippingType.Items.Add(ToolKit.getMessage("469"));
            comboShippingType.Items.Add(ToolKit.getMessage("470"));
            comboShippingType.Items.Add(ToolKit.getMessage("471"));
            comboShippingType.Items.Add(ToolKit.getMessage("472"));
            comboShippingType.Items.Add(ToolKit.getMessage("473"));

            checkCash.Text = ToolKit.getMessage("474");
            checkVersementBancaire.Text = ToolKit.getMessage("475");
            checkVersementPostal.Text = ToolKit.getMessage("476");

            // Index 0 opens the payment condition text panel, and it is the only one whose text is
            // saved.
            comboPayementCondition.Items.Add(ToolKit.getMessage("478"));
            comboPayementCondition.Items.Add(ToolKit.getMessage("479"));
            comboPayementCondition.Items.Add(ToolKit.getMessage("480"));
            comboPayementCondition.Items.Add(ToolKit.getMessage("481"));
            comboPayementCondition.Items.Add(ToolKit.getMessage("482"));
            comboPayementCondition.Items.Add(ToolKit.getMessage("483"));

            checkReactivation.Text = ToolKit.getMessage("484");
            // Add mode keeps its own text, set above.
            if (!sMode.Equals(Parametre.MODEAJOUT))
                labelReactivation.Text = ToolKit.getMessage("485");
            comboDatestartType.Items.Add(ToolKit.getMessage("321"));
            comboDatestartType.Items.Add(ToolKit.getMessage("322"));
            labelDuree.Text = ToolKit.getMessage("329");
            labelDays.Text = ToolKit.getMessage("330");
            labelHours.Text = ToolKit.getMessage("331");

            // Eleven entries, "0" to "10", so SelectedIndex equals the chosen number and
            // doTraitement stores the index directly. With nothing chosen it stores "-1".
            comboNbReactivation.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"});
            comboNbReactivation.Size = new Size(40, 21);
            comboNbReactivation.DropDownStyle = ComboBoxStyle.DropDownList;
            // Placed right of the checkbox and 5 pixels lower. The label built next is placed the
            // same way after the combo, so the row reads checkbox, count, caption.
            comboNbReactivation.Location = new Point(checkReactivation.Left + checkReactivation.Width, checkReactivation.Top+5);
            panelReactivation.Controls.Add(comboNbReactivation);
            Label label = new Label();
            label.Location = new Point(comboNbReactivation.Left + comboNbReactivation.Width, comboNbReactivation.Top+5);
            label.Text = ToolKit.getMessage("436");
            panelReactivation.Controls.Add(label);
            




            labelConditionUtilisation1.Text = ToolKit.getMessage("486");
            labelConditionUtilisation2.Text = ToolKit.getMessage("487");
            labelConditionUtilisation3.Text = ToolKit.getMessage("488");
            // Same placement rule as the category field: the checkbox is moved just past the width
            // of the localized label.
            checkValidateAll.Location = new Point(labelConditionUtilisation3.Left + labelConditionUtilisation3.Width, labelConditionUtilisation3.Top);


            linkLabelCondition.Text = ToolKit.getMessage("337");

            // Setting index 0 fires comboDureeVente_SelectedIndexChanged, which hides
            // panelPlanification. A new or relisted product therefore starts on the first
            // start-type entry with no date or time fields shown; other modes leave the combo
            // unselected.
            if (sMode.Equals(Parametre.MODEAJOUT) || sMode.Equals(Parametre.MODERELOAD))
            {
                comboDatestartType.SelectedIndex = 0;
                
            }
        }

        /// <summary>
        /// Copies a stored product into the controls. Each index field is a numeric string passed
        /// to int.Parse, so a non-numeric or out-of-range value throws out of the constructor.
        /// Prices are split on the dot, which makes the dot required: a price stored without one
        /// makes Split('.')[1] throw IndexOutOfRangeException.
        /// </summary>
        private void loadProduit(Produit produit)
        {
            // Stored text encodes "&" as "EtAmp;" (see doTraitement), and may also hold "&amp;".
            // Both are turned back into "&" before display, so a save followed by a reload gives
            // back the same text.
            textTitle.Text = produit.title.Replace("EtAmp;", "&").Replace("&amp;", "&");
            
            // Line breaks stored as "<br />" are removed before decoding, so they do not appear as
            // text in the box.
            richTextDescription.Text = produit.description.Replace("<br />", "").Replace ("EtAmp;", "&").Replace("&amp;", "&");

            textCategory.Text = produit.category_list.Replace("EtAmp;", "&").Replace("&amp;", "&");
            // Rebuilding the Categorie here gives doTraitement an id even when the category picker
            // is not opened again.
            categorie = new Categorie(produit.category_id, produit.category_name.Replace("EtAmp;", "&").Replace("&amp;", "&"));

            // Setting SelectedIndex fires comboWarranty_SelectedIndexChanged, which shows the text
            // panel for index 0; the warranty text is loaded only in that case.
            comboWarranty.SelectedIndex = int.Parse(produit.waranty);
            if (produit.waranty.Equals("0"))
            {
                richTextWarrantyText.Text = produit.waranty_text.Replace("EtAmp;", "&").Replace("&amp;", "&");
            }
            
            comboState.SelectedIndex = int.Parse(produit.state);
            
            textNbArticles.Text = produit.nb_articles;

            // For each slot, a stored name with a non-null bitmap is reloaded from the image
            // folder, drawn scaled into the box, and its remove button is shown. The product's
            // bitmap is then disposed, leaving the box with what resizeImage returned. A stored
            // name whose bitmap is null leaves the slot untouched, and an empty name passes the
            // slot to gererBoutonImage.
            if (!produit.picture1.Equals(""))
            {
                if (produit.pictureBitmap1 != null)
                {
                    // Setting the folder path here lets doTraitement compare it with the same
                    // folder plus picture1 and recognise an unchanged image.
                    sPictureName1 = Parametre.sRepertoireImage + produit.picture1;
                    produit.pictureBitmap1 = new Bitmap(sPictureName1, false);
                    
                    pictureBox1.Image = ToolKit.resizeImage(produit.pictureBitmap1, new Size(pictureBox1.Width, pictureBox1.Height));

                    buttonEnlever1.Visible = true;

                    produit.pictureBitmap1.Dispose();
                }
            }
            else
            {
                // MODEMODIF matches neither mode branch in gererBoutonImage, so the call only
                // applies its load-button visibility rules.
                gererBoutonImage(pictureBox1, buttonChargerImage1, buttonEnlever1, Parametre.MODEMODIF);
            }
            if (!produit.picture2.Equals(""))
            {
                if (produit.pictureBitmap2 != null)
                {
                    sPictureName2 = Parametre.sRepertoireImage + produit.picture2;
                    
                    produit.pictureBitmap2 = new Bitmap(sPictureName2, false);
                    pictureBox2.Image = ToolKit.resizeImage(produit.pictureBitmap2, new Size(pictureBox2.Width, pictureBox2.Height));

                    buttonChargerImage2.Visible = true;
                    buttonEnlever2.Visible = true;

                    produit.pictureBitmap2.Dispose();

                }
            }
            else
            {
                gererBoutonImage(pictureBox2, buttonChargerImage2, buttonEnlever2, Parametre.MODEMODIF);
            }
            if (!produit.picture3.Equals(""))
            {
                if (produit.pictureBitmap3 != null)
                {
                    sPictureName3 = Parametre.sRepertoireImage + produit.picture3;
                    
                    produit.pictureBitmap3 = new Bitmap(sPictureName3, false);
                    pictureBox3.Image = ToolKit.resizeImage(produit.pictureBitmap3, new Size(pictureBox3.Width, pictureBox3.Height));

                    buttonChargerImage3.Visible = true;
                    buttonEnlever3.Visible = true;
                    
                    produit.pictureBitmap3.Dispose();
                }
            }
            else
            {
                gererBoutonImage(pictureBox3, buttonChargerImage3, buttonEnlever3, Parametre.MODEMODIF);
            }
            // Example: "150.05" puts 150 in the units box and 05 in the cents box.
            textStartPrice1.Text = produit.start_price.Split('.')[0];
            textStartPrice2.Text = produit.start_price.Split('.')[1];

            // Once a product has bids (nb_bids neither "0" nor empty), its start price can no
            // longer be edited.
            if (!produit.nb_bids.Equals("0")&&!produit.nb_bids.Equals(""))
            {
                textStartPrice1.ReadOnly = true;
                textStartPrice2.ReadOnly = true;
            }

            textStepPrice1.Text = produit.step_price.Split('.')[0];
            textStepPrice2.Text = produit.step_price.Split('.')[1];

            comboDirectPrice.Items.Add(ToolKit.getMessage("490"));
            comboDirectPrice.Items.Add(ToolKit.getMessage("491"));

            // "2" selects index 2, "1" selects index 1, and any other value, including "", selects
            // 0. Each assignment fires comboTypeVente_SelectedIndexChanged, which shows the
            // matching price panels.
            if (produit.type.Equals("2"))
            {
                comboTypeVente.SelectedIndex = 2;
            }
            else
            {
                if (produit.type.Equals("1"))
                {
                    comboTypeVente.SelectedIndex = 1;
                }
                else
                {
                    comboTypeVente.SelectedIndex = 0;
                    
                }
                

            }

            // The direct price is split only for the types that use it. An index-1 product holds
            // "00.00" from doTraitement, which is not shown.
            if (comboTypeVente.SelectedIndex == 0 || comboTypeVente.SelectedIndex == 2)
            {
                textDirectPrice1.Text = produit.direct_price.Split('.')[0];
                textDirectPrice2.Text = produit.direct_price.Split('.')[1];
            }

            comboDisponibility.SelectedIndex = int.Parse(produit.disponibility);

            // Selecting the stored index fires comboShippingType_SelectedIndexChanged, which shows
            // the text panel for index 0, the only case where the shipping text is loaded.
            comboShippingType.SelectedIndex = int.Parse(produit.shipping_type);
            if (produit.shipping_type.Equals("0"))
            {
                richTextShippingText.Text = produit.shipping_text.Replace("EtAmp;", "&").Replace("&amp;", "&");
            }
            
            textShippingPrice1.Text = produit.shipping_price.Split('.')[0];
            textShippingPrice2.Text = produit.shipping_price.Split('.')[1];

            // payement_method is a comma list of method codes; for example "0,2" ticks checkCash
            // and checkVersementPostal. A piece that is not a number is skipped by the empty
            // catch, any number other than 0, 1 or 2 falls through the switch, and boxes that are
            // already ticked are not cleared here.
            String[] s = produit.payement_method.Split(',');
            for(int i = 0; i < s.Length; i++)
            {
                try
                {
                    switch (int.Parse(s[i]))
                    {
                        case 0:
                            checkCash.Checked = true;
                            break;
                        case 1:
                            checkVersementBancaire.Checked = true;
                            break;
                        case 2:
                            checkVersementPostal.Checked = true;
                            break;
                    }
                }
                catch
                { }
 
            }

            // As with warranty and shipping, selecting index 0 fires the handler that shows the
            // condition text panel, and the condition text is loaded only then.
            comboPayementCondition.SelectedIndex = int.Parse(produit.payement_condition);
            if (produit.payement_condition.Equals("0"))
            {
                richTextDescriptionPayementCondition.Text = produit.payement_text.Replace("EtAmp;", "&").Replace("&amp;", "&");
            }

            // View mode is applied last, after every value is in place, because it copies the
            // combo texts into read-only text boxes.
            if (sMode.Equals(Parametre.MODEVISUALISATION))
            {
                ModeVisualisation();
            }
            
        }

        /// <summary>
        /// Turns the filled form read-only. ComboBox has no ReadOnly property, so each combo is
        /// hidden and a read-only TextBox of the same size shows its current Text. Text fields
        /// become ReadOnly, checkboxes and the schedule and terms panels are disabled, and the
        /// image buttons are hidden. It must run after the combos are selected, or the copies would
        /// show empty text.
        /// </summary>
        private void ModeVisualisation()
        {
            textTitle.ReadOnly = true;
            richTextDescription.ReadOnly = true;
            textCategory.ReadOnly = true;
            buttonCategory.Visible = false;
            textWarranty.Text = comboWarranty.Text;
            textWarranty.Size = comboWarranty.Size;
            textWarranty.Visible = true;
            comboWarranty.Visible = false;
            richTextWarrantyText.ReadOnly = true;
            textState.Text = comboState.Text;
            textState.Size = comboState.Size;
            textState.Visible = true;
            comboState.Visible = false;
            textNbArticles.ReadOnly = true;
            buttonEnlever1.Visible = false;
            buttonEnlever2.Visible = false;
            buttonEnlever3.Visible = false;
            buttonChargerImage1.Visible = false;
            buttonChargerImage2.Visible = false;
            buttonChargerImage3.Visible = false;

            textStartPrice1.ReadOnly = true;
            textStartPrice2.ReadOnly = true;
            textStartPrice1.ReadOnly = true;
            textStartPrice2.ReadOnly = true;
            textStepPrice1.ReadOnly = true;
            textStepPrice2.ReadOnly = true;


            // Because comboTypeVente is hidden, the price panels are set here from its index: 0
            // shows panelAchatDirect, 1 shows panelEnchere and 2 shows both.
            textTypeVente.Text = comboTypeVente.Text;
            textTypeVente.Size = comboTypeVente.Size;
            textTypeVente.Visible = true;
            comboTypeVente.Visible = false;

            if (comboTypeVente.SelectedIndex.ToString().Equals("0"))
                panelAchatDirect.Visible = true;

            if (comboTypeVente.SelectedIndex.ToString().Equals("1"))
                panelEnchere.Visible = true;

            if (comboTypeVente.SelectedIndex.ToString().Equals("2"))
            {
                panelAchatDirect.Visible = true;
                panelEnchere.Visible = true;
            }

            textDirectPrice1.ReadOnly = true;
            textDirectPrice2.ReadOnly = true;
            textDisponibility.Text = comboDisponibility.Text;
            textDisponibility.Size = comboDisponibility.Size;
            textDisponibility.Visible = true;
            comboDisponibility.Visible = false;
            textShippingType.Text = comboShippingType.Text;
            textShippingType.Size = comboShippingType.Size;
            textShippingType.Visible = true;
            comboShippingType.Visible = false;
            richTextShippingText.ReadOnly = true;
            textShippingPrice1.ReadOnly = true;
            textShippingPrice2.ReadOnly = true;
            checkCash.Enabled = false;
            checkVersementBancaire.Enabled = false;
            checkVersementPostal.Enabled = false;
            textPayementCondition.Text = comboPayementCondition.Text;
            textPayementCondition.Size = comboPayementCondition.Size;
            textPayementCondition.Visible = true;
            comboPayementCondition.Visible = false;
            richTextDescriptionPayementCondition.ReadOnly = true;
            panelVenteReactivation.Enabled = false;
            panelConditionUtilisation.Enabled = false;

            // Cancel is hidden and the confirm button gets a new caption; in this mode
            // buttonValider_Click closes the form straight away.
            buttonAnnuler.Visible = false;
            buttonValider.Text = ToolKit.getMessage("336");


        }

        /// <summary>
        /// Checks the fields in tab order and stops at the first problem. It shows message 217 for
        /// an empty field, or 218 when ToolKit.isNumeric fails, with "%217_0" or "%218_0" replaced
        /// by the field's caption. It then switches to the tab that holds the field, focuses the
        /// field and returns false. It returns true only when every check passes, and any exception
        /// on the way is swallowed and gives false.
        /// </summary>
        private bool verifieLasaisie()
        {
            // Starts false, so each early return reports failure without setting it.
            bool bSaisieOk = false;
            try
            {
                if (textTitle.Text.Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("410")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    textTitle.Focus();
                    return bSaisieOk;
                }

                if (textCategory.Text.Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("411")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    textCategory.Focus();
                    return bSaisieOk;
                }

                if (richTextDescription.Text.Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("412")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    richTextDescription.Focus();
                    return bSaisieOk;
                }

                if (comboWarranty.SelectedIndex == -1)
                {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("413")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                        comboWarranty.Focus();
                        return bSaisieOk;
                }

                if (comboState.SelectedIndex == -1)
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("415")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    comboState.Focus();
                    return bSaisieOk;
                }

                if (textNbArticles.Text.Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("416")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    textNbArticles.Focus();
                    return bSaisieOk;
                }

                // The empty case has already returned above, so this only tests the numeric form;
                // what counts as numeric is ToolKit.isNumeric's rule.
                if (!textNbArticles.Text.Equals("") && !ToolKit.isNumeric(textNbArticles.Text))
                {
                    MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("416")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabDescription"];
                    textNbArticles.Focus();
                    return bSaisieOk;
                }

                // Start and step prices are required only for sale types 1 and 2. With no sale
                // type chosen (index -1), neither this block nor the direct price block runs.
                if (comboTypeVente.SelectedIndex == 1 || comboTypeVente.SelectedIndex == 2)
                {
                    if (textStartPrice1.Text.Equals(""))
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("425")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStartPrice1.Focus();
                        return bSaisieOk;
                    }

                    if (!textStartPrice1.Text.Equals("") && !ToolKit.isNumeric(textStartPrice1.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("425")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStartPrice1.Focus();
                        return bSaisieOk;
                    }

                    // An empty cents box is filled with "00" before it is tested, so "12" with no
                    // cents is saved as "12.00".
                    if (textStartPrice2.Text.Equals(""))
                        textStartPrice2.Text = "00";

                    if (!textStartPrice2.Text.Equals("") && !ToolKit.isNumeric(textStartPrice2.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("425")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStartPrice2.Focus();
                        return bSaisieOk;
                    }

                    if (textStepPrice1.Text.Equals(""))
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("426")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStepPrice1.Focus();
                        return bSaisieOk;
                    }

                    if (!textStepPrice1.Text.Equals("") && !ToolKit.isNumeric(textStepPrice1.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("426")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStepPrice1.Focus();
                        return bSaisieOk;
                    }

                    if (textStepPrice2.Text.Equals(""))
                        textStepPrice2.Text = "00";

                    if (!textStepPrice2.Text.Equals("") && !ToolKit.isNumeric(textStepPrice2.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("426")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textStepPrice2.Focus();
                        return bSaisieOk;
                    }
                }

                // The direct price is required for sale types 0 and 2.
                if (comboTypeVente.SelectedIndex == 0 || comboTypeVente.SelectedIndex == 2)
                {
                    if (textDirectPrice1.Text.Equals(""))
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("427")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textDirectPrice1.Focus();
                        return bSaisieOk;
                    }

                    if (!textDirectPrice1.Text.Equals("") && !ToolKit.isNumeric(textDirectPrice1.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("427")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textDirectPrice1.Focus();
                        return bSaisieOk;
                    }

                    if (textDirectPrice2.Text.Equals(""))
                        textDirectPrice2.Text = "00";

                    if (!textDirectPrice2.Text.Equals("") && !ToolKit.isNumeric(textDirectPrice2.Text))
                    {
                        MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("427")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        textDirectPrice2.Focus();
                        return bSaisieOk;
                    }
                }

                    // Disponibility, shipping type and shipping price are required whatever the
                    // sale type.
                    if (comboDisponibility.SelectedIndex == -1)
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("428")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                        comboDisponibility.Focus();
                        return bSaisieOk;
                    }

                if (comboShippingType.SelectedIndex == -1)
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("429")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                    comboShippingType.Focus();
                    return bSaisieOk;
                }

                if (textShippingPrice1.Text.Equals(""))
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("431")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                    textShippingPrice1.Focus();
                    return bSaisieOk;
                }

                if (!textShippingPrice1.Text.Equals("") && !ToolKit.isNumeric(textShippingPrice1.Text))
                {
                    MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("431")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                    textShippingPrice1.Focus();
                    return bSaisieOk;
                }

                if (textShippingPrice2.Text.Equals(""))
                    textShippingPrice2.Text = "00";

                if (!textShippingPrice2.Text.Equals("") && !ToolKit.isNumeric(textShippingPrice2.Text))
                {
                    MessageBox.Show(ToolKit.getMessage("218").Replace("%218_0", ToolKit.getMessage("431")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabPrixLivraison"];
                    textShippingPrice2.Focus();
                    return bSaisieOk;
                }

                if (comboPayementCondition.SelectedIndex == -1)
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("432")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabConditionPaiement"];
                    comboPayementCondition.Focus();
                    return bSaisieOk;
                }

                // At least one payment method must be ticked. No field is focused because the
                // message concerns the whole group.
                if (!checkCash.Checked && !checkVersementBancaire.Checked && !checkVersementPostal.Checked)
                {
                    MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("434")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabConditionPaiement"];
                    return bSaisieOk;
                }

                // Start, duration and reactivation are checked only for a new or relisted product,
                // the same modes in which doTraitement reads those controls. In edit mode that tab
                // is disabled and the values come from the loaded product.
                if (sMode.Equals(Parametre.MODEAJOUT) || sMode.Equals(Parametre.MODERELOAD))
                {
                    if (comboDatestartType.SelectedIndex == -1)
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("320")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                        comboDatestartType.Focus();
                        return bSaisieOk;
                    }

                    // Index 1 of comboDatestartType shows panelPlanification, so hour and minute
                    // are required only then; doTraitement joins them into time_start.
                    if (comboDatestartType.SelectedIndex == 1)
                    {
                        if (comboTimeStart1.SelectedIndex == -1)
                        {
                            MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("320")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                            comboTimeStart1.Focus();
                            return bSaisieOk;
                        }

                        if (comboTimeStart2.SelectedIndex == -1)
                        {
                            MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("320")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                            comboTimeStart2.Focus();
                            return bSaisieOk;
                        }
                        
                    }

                    if (comboDays.SelectedIndex == -1)
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("330")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                        comboDays.Focus();
                        return bSaisieOk;
                    }

                    if (comboHours.SelectedIndex == -1)
                    {
                        MessageBox.Show(ToolKit.getMessage("217").Replace("%217_0", ToolKit.getMessage("331")), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                        comboHours.Focus();
                        return bSaisieOk;
                    }

                    // A reactivation count is required only when the box is ticked. When it is
                    // unticked the combo may stay unselected, and doTraitement stores "-1".
                    if (checkReactivation.Checked)
                    {
                        if (comboNbReactivation.SelectedIndex == -1)
                        {
                            MessageBox.Show(ToolKit.getMessage("219"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            tabControl1.SelectedTab = tabControl1.TabPages["tabVenteReactivation"];
                            comboNbReactivation.Focus();
                            return bSaisieOk;
                        }
                    }
                }

                // Runs only after every check has passed, and blanks the fields the chosen sale
                // type does not use. For type 0 the start and step prices are later saved as ".";
                // for type 1 the direct price is saved as "00.00".
                if (comboTypeVente.SelectedIndex == 0)
                {
                    textStartPrice1.Text = "";
                    textStartPrice2.Text = "";
                    textStepPrice1.Text = "";
                    textStepPrice2.Text = "";
                }
                if (comboTypeVente.SelectedIndex == 1)
                {
                    textDirectPrice1.Text = "";
                    textDirectPrice2.Text = "";
                }

                bSaisieOk = true;

            }
            catch
            {

            }

            return bSaisieOk;
        }

        /// <summary>
        /// In view mode this handler only closes the form. Otherwise it validates the fields,
        /// requires the terms checkbox, then saves through doTraitement while the wait screen is
        /// shown. On success it shows a message chosen by mode (312 for add, 313 for edit, 328 for
        /// any other), releases the loaded product's bitmaps and closes; on failure it shows 314
        /// and returns.
        /// </summary>
        private void buttonValider_Click(object sender, EventArgs e)
        {
            if (sMode.Equals(Parametre.MODEVISUALISATION))
            {
                Close();
                return;
            }

            try
            {
                if (!verifieLasaisie()) return;
                // The terms checkbox is tested after field validation, so field errors are
                // reported first.
                if (!checkValidateAll.Checked)
                {
                    MessageBox.Show(ToolKit.getMessage("496"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tabControl1.SelectedTab = tabControl1.TabPages["tabConditionUtilisation"];
                    return;
                }

                // The wait screen is shown and the caller's form is disabled while saving. That
                // form is re-enabled afterwards; a failed save keeps it open with what was entered.
                FrmWait.ShowSplashScreen(ToolKit.getMessage("335"));
                // Parametre.frmXtDetail may be null. When it is set, it is disabled for the save
                // and re-enabled in both the success and failure branches below.
                if (Parametre.frmXtDetail != null)
                    Parametre.frmXtDetail.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;


                

                // doTraitement turns any exception into false, so every save error ends in the
                // failure branch.
                bool bResult = doTraitement(sMode);
                Cursor.Current = Cursors.Default;
                FrmWait.CloseSplashScreen();
                


                if (bResult)
                {
                    if (Parametre.frmXtDetail != null)
                        Parametre.frmXtDetail.Enabled = true;

                    ToolKit.SetForegroundWindow(this.Handle);

                    MessageBox.Show(this, sMode.Equals(Parametre.MODEAJOUT) ? ToolKit.getMessage("312") : sMode.Equals(Parametre.MODEMODIF) ? ToolKit.getMessage("313") : ToolKit.getMessage("328"),
                                    ToolKit.getLabelExtra("308"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (Parametre.frmXtDetail != null)
                        Parametre.frmXtDetail.Enabled = true;
                    MessageBox.Show(this, ToolKit.getMessage("314"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Each dispose sits in its own try. In add mode produit is null, and a bitmap may
                // also be null; either case throws, and the empty catch lets the remaining
                // disposes and Close still run.
                try
                {
                    produit.pictureBitmap1.Dispose();
                }
                catch
                {
                }

                try
                {
                    produit.pictureBitmap2.Dispose();
                }
                catch
                {
                }

                try
                {
                    produit.pictureBitmap3.Dispose();
                }
                catch
                {
                }


                Close();
                Cursor.Current = Cursors.Default;
            }
            catch(Exception ex)
            {
                // Any exception that escapes the steps above is shown with its message and stack
                // trace, and the form stays open.
                MessageBox.Show(ex.Message +" "+ ex.StackTrace);
            }
        }

        /// <summary>
        /// Opens ToolKit's file dialog, where null means nothing was picked and nothing changes.
        /// The file is loaded, drawn scaled into the box, and disposed at once, because
        /// Image.FromFile keeps the file open until disposal. Only the path is kept, for
        /// doTraitement to reopen when saving.
        /// </summary>
        private void buttonChargerImage1_Click(object sender, EventArgs e)
        {
            String s = ToolKit.openFileDialogue();
            if (s != null)
            {
                Image img = Image.FromFile(s);
                pictureBox1.Image = ToolKit.resizeImage(img, new Size(pictureBox1.Width, pictureBox1.Height));
                img.Dispose();
                sPictureName1 = s;

                gererBoutonImage(pictureBox1, buttonChargerImage1, buttonEnlever1, Parametre.MODEAJOUT);
            }
            
        }

        /// <summary>
        /// Keeps the load and remove buttons in step with which picture boxes hold an image.
        /// MODEAJOUT shows the slot's remove button once its box has an image. MODEEFFACE clears
        /// the box, hides its remove button and shows its load button. Any other mode only applies
        /// the shared rules that follow.
        /// </summary>
        private void gererBoutonImage(PictureBox pictureBox, Button buttonChargerImage, Button buttonEnlever, String mode)
        {
            if (mode.Equals(Parametre.MODEAJOUT))
            {
                if (pictureBox.Image != null)
                {
                    buttonEnlever.Visible = true;
                }
            }

            if (mode.Equals(Parametre.MODEEFFACE))
            {
                pictureBox.Image = null;
                pictureBox.Refresh();
                buttonEnlever.Visible = false;
                buttonChargerImage.Visible = true;
                
            }
            if (pictureBox1.Image == null && (pictureBox2.Image != null || pictureBox3.Image != null))
                buttonChargerImage1.Visible = false;
            
            // Only the load button of the first empty slot is shown, and the load buttons of the
            // other empty slots are hidden. Slots that hold an image keep their load button as it
            // was. Example: with boxes 1 and 2 filled and 3 empty, firstNull gives "3", button 3
            // is shown, and buttons 1 and 2 are left alone.
            if (firstNull(pictureBox).Equals("1"))
            {
                buttonChargerImage1.Visible = true;
                if (pictureBox2.Image == null) buttonChargerImage2.Visible = false;
                if (pictureBox3.Image == null) buttonChargerImage3.Visible = false;
                
            }

            else if (firstNull(pictureBox).Equals("2"))
            {
                buttonChargerImage2.Visible = true;
                if (pictureBox1.Image == null) buttonChargerImage1.Visible = false;
                if (pictureBox3.Image == null) buttonChargerImage3.Visible = false;

            }
            else if (firstNull(pictureBox).Equals("3"))
            {
                buttonChargerImage3.Visible = true;
                if (pictureBox1.Image == null) buttonChargerImage1.Visible = false;
                if (pictureBox2.Image == null) buttonChargerImage2.Visible = false;

            }


            if (pictureBox1.Image == null && pictureBox2.Image == null && pictureBox3.Image == null)
            {
                buttonChargerImage1.Visible = true;
                buttonChargerImage2.Visible = false;
                buttonChargerImage3.Visible = false;
            }

        }

        /// <summary>
        /// Returns the number of the first picture box without an image as a string, "1" to "3", or
        /// "0" when all three are filled. The answer depends only on pictureBox1 to pictureBox3,
        /// not on p.
        /// </summary>
        private String firstNull(PictureBox p)
        {
            if (pictureBox1.Image == null)
                return "1";

            if (pictureBox2.Image == null)
                return "2";

            if (pictureBox3.Image == null)
                return "3";

            return "0";
        }

        /// <summary>
        /// Same steps as the first slot: null from the dialog changes nothing; otherwise the image
        /// is shown scaled, the loaded file is released, and the path is kept for saving.
        /// </summary>
        private void buttonChargerImage2_Click(object sender, EventArgs e)
        {
            String s = ToolKit.openFileDialogue();
            if (s != null)
            {
                Image img = Image.FromFile(s);
                pictureBox2.Image = ToolKit.resizeImage(img, new Size(pictureBox2.Width, pictureBox2.Height));
                img.Dispose();
                sPictureName2 = s;
                
                gererBoutonImage(pictureBox2, buttonChargerImage2, buttonEnlever2, Parametre.MODEAJOUT);
            }
        }

        private void buttonChargerImage3_Click(object sender, EventArgs e)
        {
            String s = ToolKit.openFileDialogue();
            if (s != null)
            {
                Image img = Image.FromFile(s);
                pictureBox3.Image = ToolKit.resizeImage(img, new Size(pictureBox3.Width, pictureBox3.Height));
                img.Dispose();
                sPictureName3 = s;
                
                gererBoutonImage(pictureBox3, buttonChargerImage3, buttonEnlever3, Parametre.MODEAJOUT);
            }
        }

        /// <summary>
        /// Clearing the path means doTraitement sees the slot as empty. With no image left in the
        /// box, it also skips the branch that keeps the stored name, so the saved product gets no
        /// name for this slot.
        /// </summary>
        private void buttonEnlever1_Click(object sender, EventArgs e)
        {
            sPictureName1 = "";
            gererBoutonImage(pictureBox1, buttonChargerImage1, buttonEnlever1, Parametre.MODEEFFACE);
        }

        private void buttonEnlever2_Click(object sender, EventArgs e)
        {
            sPictureName2 = "";
            gererBoutonImage(pictureBox2, buttonChargerImage2, buttonEnlever2, Parametre.MODEEFFACE);
        }

        private void buttonEnlever3_Click(object sender, EventArgs e)
        {
            sPictureName3 = "";
            gererBoutonImage(pictureBox3, buttonChargerImage3, buttonEnlever3, Parametre.MODEEFFACE);
        }

        /// <summary>
        /// Index 0 hides the date and time panel; any other index, including -1, shows it.
        /// </summary>
        private void comboDureeVente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboDatestartType.SelectedIndex == 0)
                panelPlanification.Visible = false;
            else
                panelPlanification.Visible = true;
        }

        /// <summary>
        /// Only index 0 shows the warranty text panel; loadProduit relies on this when it selects
        /// the stored index.
        /// </summary>
        private void comboWarranty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboWarranty.SelectedIndex == 0)
                panelDescriptionGarantie.Visible = true;
            else
                panelDescriptionGarantie.Visible = false;
        }

        

        /// <summary>
        /// Only index 0 shows the shipping text panel, which matches the only case where
        /// doTraitement saves its text.
        /// </summary>
        private void comboShippingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboShippingType.SelectedIndex == 0)
                panelDescriptionConditionEnvoi.Visible = true;
            else
                panelDescriptionConditionEnvoi.Visible = false;
        }

        /// <summary>
        /// Opens FrmCategories modally. After it closes, its Categorie is kept for saving and its
        /// categorieText is shown; verifieLasaisie checks only that the shown text is not empty.
        /// </summary>
        private void buttonCategory_Click(object sender, EventArgs e)
        {
            FrmCategories f = new FrmCategories();
            f.ShowDialog();

            categorie = f.getCategorie();
            textCategory.Text = f.categorieText;
        }

        private void comboDirectPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only index 0 shows the payment condition text panel, which matches what doTraitement
        /// saves.
        /// </summary>
        private void comboPayementCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboPayementCondition.SelectedIndex == 0)
                panelPayementCondition.Visible = true;
            else
                panelPayementCondition.Visible = false;
        }

        /// <summary>
        /// Closes without saving; images are copied to the image folder only inside doTraitement.
        /// </summary>
        private void buttonAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Process.Start hands Parametre.sHHTPConditionsUtilisation to the shell's default handler.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Parametre.sHHTPConditionsUtilisation);
        }

        /// <summary>
        /// Keeps tabControl1 at 98% of the client width and 88% of the client height, then puts
        /// panelButton just below it, aligned with its right edge. Example at 848 by 485 with the
        /// tab control at left 12 and top 13: the size becomes 831 by 426 and the bottom 439. The
        /// buttons then go to y = 439 + 439/100 = 443 and x = 843 - 200 = 643.
        /// </summary>
        private void FrmProduitDetail_Resize(object sender, EventArgs e)
        {
            tabControl1.Size = new Size((int)(ClientSize.Width * 0.98), (int)(ClientSize.Height * 0.88));

            int iBottom = tabControl1.Bottom + tabControl1.Bottom / 100;

            int iRight = tabControl1.Right - panelButton.Width;
            
            panelButton.Location = new Point(iRight, iBottom);
            
        }

        /// <summary>
        /// Each tab's background panel is sized to the whole tab control, so it fills its page at
        /// any window size. FrmProduitDetail_Resize triggers this when it resizes tabControl1.
        /// </summary>
        private void tabControl1_Resize(object sender, EventArgs e)
        {
            panelDescription.Size = new Size(tabControl1.Width, tabControl1.Height);
            panelPrixLivraison.Size = new Size(tabControl1.Width, tabControl1.Height);
            panelConditionPaiement.Size = new Size(tabControl1.Width, tabControl1.Height);
            panelVenteReactivation.Size = new Size(tabControl1.Width, tabControl1.Height);
            panelConditionUtilisation.Size = new Size(tabControl1.Width, tabControl1.Height);
        }

        /// <summary>
        /// Pages are looked up by their Name key, and focus goes to the first field of the page
        /// just opened.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabDescription"]) textTitle.Focus();
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabPrixLivraison"]) textStartPrice1.Focus();
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabConditionPaiement"]) comboPayementCondition.Focus();
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabVenteReactivation"]) comboDatestartType.Focus();
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabConditionUtilisation"]) buttonValider.Focus();
        }

        /// <summary>
        /// Ticking the terms box moves focus to the confirm button; unticking moves it to cancel.
        /// </summary>
        private void checkValidateAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkValidateAll.Checked)
                buttonValider.Focus();
            else
                buttonAnnuler.Focus();
        }

        private void FrmProduitDetail_Load(object sender, EventArgs e)
        {
            // Auto-scaling resizes the children after the form's Resize has placed them, which
            // would leave the buttons below the window; place them again at the final size.
            FrmProduitDetail_Resize(this, e);
            // Focus is put on the title and a Tab key is sent, so focus ends on the next control
            // in tab order.
            textTitle.Focus();
            SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Builds a new Produit from the controls and hands it to ToolKit.bindingDataToGrid with a
        /// grid row and the mode. Free text has "&amp;" replaced by "EtAmp;", index fields are
        /// saved as SelectedIndex strings, and prices as "units.cents". Values the controls do not
        /// hold come from the loaded product. It returns false if any step throws and true
        /// otherwise, and the finally block releases the three bitmaps either way.
        /// </summary>
        private bool doTraitement(String sModeParam)
        {
            Produit produitInsert = new Produit();

            try
            {

                if (sModeParam.Equals(Parametre.MODEAJOUT))
                {
                    // A new product gets "-" followed by ToolKit's timestamp string as its id, and
                    // sell_state "1". Other modes keep the loaded id and sell_state.
                    produitInsert.idarticle = "-" + ToolKit.getDateHourMinSecond();
                    produitInsert.sell_state = "1";
                }
                else
                {
                    produitInsert.idarticle = produit.idarticle;
                    produitInsert.sell_state = produit.sell_state;
                    
                }

                produitInsert.person_id = Utilisateur.sPersonId;

                produitInsert.type = comboTypeVente.SelectedIndex.ToString();

                // When the category id is empty, the loaded product's id is used instead.
                produitInsert.category_id = categorie.id;
                if (produitInsert.category_id.Equals(""))
                {
                    produitInsert.category_id = produit.category_id;
                }
                // The shown category text is saved as both name and list, with the "&" encoding
                // that loadProduit reverses.
                produitInsert.category_name = textCategory.Text.Replace("&", "EtAmp;");
                produitInsert.category_list = textCategory.Text.Replace("&", "EtAmp;");

                produitInsert.title = textTitle.Text.Replace("&", "EtAmp;");

                produitInsert.description = richTextDescription.Text.Replace("&", "EtAmp;");

                produitInsert.waranty = comboWarranty.SelectedIndex.ToString();
                // Warranty text is saved only for index 0, the choice that shows its panel; other
                // choices save "".
                produitInsert.waranty_text = (comboWarranty.SelectedIndex == 0 ? richTextWarrantyText.Text : "").Replace("&", "EtAmp;");

                produitInsert.state = comboState.SelectedIndex.ToString();
                // The two boxes are joined with a dot: "25" and "50" give "25.50". For sale type 0
                // verifieLasaisie has blanked both boxes, so the value is ".".
                produitInsert.start_price = textStartPrice1.Text + "." + textStartPrice2.Text;
                
                produitInsert.step_price = textStepPrice1.Text + "." + textStepPrice2.Text;

                // Types 0 and 2 use the entered direct price; type 1 stores "00.00".
                produitInsert.direct_price = (comboTypeVente.SelectedIndex == 0 || comboTypeVente.SelectedIndex == 2) ? 
                    textDirectPrice1.Text + "." + textDirectPrice2.Text : "00.00";

                produitInsert.disponibility = comboDisponibility.SelectedIndex.ToString();

                produitInsert.nb_articles = textNbArticles.Text;


                produitInsert.shipping_type = comboShippingType.SelectedIndex.ToString();
                produitInsert.shipping_text = (comboShippingType.SelectedIndex == 0 ? richTextShippingText.Text : "").Replace("&", "EtAmp;");
                produitInsert.shipping_price = textShippingPrice1.Text + "." + textShippingPrice2.Text;

                // Builds a comma list of the ticked codes, with a comma only between codes: cash
                // and postal give "0,2", bank alone gives "1", and all three give "0,1,2".
                // loadProduit splits the same format.
                produitInsert.payement_method = (checkCash.Checked ? "0" : "")
                    + (checkVersementBancaire.Checked ? (checkCash.Checked ? "," : "") + "1" : "")
                        + (checkVersementPostal.Checked ? ((checkCash.Checked || checkVersementBancaire.Checked) ? "," : "") + "2" : "");


                produitInsert.payement_condition = comboPayementCondition.SelectedIndex.ToString();
                produitInsert.payement_text = (comboPayementCondition.SelectedIndex == 0 ? richTextDescriptionPayementCondition.Text : "").Replace("&", "EtAmp;");

                // New and relisted products take schedule and reactivation from the controls and
                // restart with sell_state "1" and nb_bids "0". Edits copy these values from the
                // loaded product.
                if (sModeParam.Equals(Parametre.MODEAJOUT) || sModeParam.Equals(Parametre.MODERELOAD))
                {
                    produitInsert.sell_state = "1";
                    produitInsert.reactivation = checkReactivation.Checked ? "1" : "0";
                    // The items are "0" to "10", so the index is the count; with nothing selected
                    // the value is "-1".
                    produitInsert.nb_days_reactivation = comboNbReactivation.SelectedIndex.ToString();
                    produitInsert.date_start_type = comboDatestartType.SelectedIndex.ToString();

                    produitInsert.date_start = comboDatestartType.SelectedIndex == 1 ? dtpDateStart.Text : "";
                    // Joins hour and minute as "HH:MM"; for example "09" and "05" give "09:05".
                    // This is read only when index 1 is selected, and verifieLasaisie has already
                    // required both combos in that case.
                    produitInsert.time_start = comboDatestartType.SelectedIndex == 1 ? comboTimeStart1.SelectedItem.ToString()+":"+comboTimeStart2.SelectedItem.ToString() : "";

                    // comboDays holds "1" to "10" and comboHours "0" to "24". The item text is
                    // saved here, not the index.
                    produitInsert.nb_days = comboDays.SelectedItem != null ? comboDays.SelectedItem.ToString() : "";
                    produitInsert.nb_hours = comboHours.SelectedItem != null ? comboHours.SelectedItem.ToString() : "";

                    produitInsert.nb_bids = "0";
                }
                else
                {
                    produitInsert.reactivation = produit.reactivation;
                    produitInsert.nb_days_reactivation = produit.nb_days_reactivation;
                    produitInsert.date_start_type = produit.date_start_type;

                    produitInsert.date_start = produit.date_start;
                    produitInsert.time_start = produit.time_start;

                    produitInsert.nb_days = produit.nb_days;
                    produitInsert.nb_hours = produit.nb_hours;
                }

                // remiseenvente is copied from the loaded product in every mode except add, then
                // set to "1" below for a relist.
                if (!sModeParam.Equals(Parametre.MODEAJOUT))
                {
                    produitInsert.remiseenvente = produit.remiseenvente;
                }

                // With a loaded product, its datesynchro is kept. Without one, both datesynchro
                // and date_modif come from ToolKit.getDateHourServer.
                if(produit != null) {
                    produitInsert.datesynchro = produit.datesynchro;
                }
                else
                {
                    produitInsert.datesynchro = ToolKit.getDateHourServer();
                    produitInsert.date_modif = ToolKit.getDateHourServer();
                }

                if (sModeParam.Equals(Parametre.MODERELOAD))
                    produitInsert.remiseenvente = "1";


                // One timestamp is shared by all three images, and the "1_", "2_" and "3_"
                // prefixes keep their saved names apart even when one file is picked for two
                // slots. Example: s = "123" and "vase.jpg" in slot 1 give "1_123vase.jpg".
                String s = ToolKit.getDateHourMinSecond();
                // In add mode a picked file is opened as a Bitmap and saved under the new name in
                // Parametre.sRepertoireImage. The bitmap stays on produitInsert for
                // bindingDataToGrid and is disposed in the finally block.
                if (!sPictureName1.Trim().Equals("") && Parametre.MODEAJOUT.Equals(sModeParam))
                {
                    String sExt = System.IO.Path.GetExtension(sPictureName1);
                    produitInsert.picture1 = "1_"+s + System.IO.Path.GetFileNameWithoutExtension(sPictureName1) + sExt;

                    Bitmap bitmap = new Bitmap(sPictureName1, false);

                    bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture1);

                    produitInsert.pictureBitmap1 = bitmap;
                
                }
                else
                {
                    // MODECONSULT, or add mode with an empty slot, does nothing here, so the slot
                    // gets no name.
                    if (Parametre.MODECONSULT.Equals(sModeParam) || Parametre.MODEAJOUT.Equals(sModeParam))
                    {

                    }
                    else
                    {
                        // In the remaining modes, a path other than the folder plus the stored
                        // name is a newly picked file and is copied the same way. An unchanged
                        // image that is still shown keeps its stored name and is reopened from its
                        // path.
                        if (!sPictureName1.Trim().Equals(Parametre.sRepertoireImage + produit.picture1) && !sPictureName1.Trim().Equals(""))
                        {
                            String sExt = System.IO.Path.GetExtension(sPictureName1);
                            produitInsert.picture1 = "1_" + s + System.IO.Path.GetFileNameWithoutExtension(sPictureName1) + sExt;

                            Bitmap bitmap = new Bitmap(sPictureName1, false);

                            bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture1);

                            produitInsert.pictureBitmap1 = bitmap;

                        }
                        else
                        {
                            if (pictureBox1.Image != null)
                            {
                                produitInsert.picture1 = produit.picture1;
                                produitInsert.pictureBitmap1 = new Bitmap(sPictureName1, false);
                            }
                        }
                    }
                }

                if (!sPictureName2.Trim().Equals("") && Parametre.MODEAJOUT.Equals(sModeParam))
                {
                    String sExt = System.IO.Path.GetExtension(sPictureName2);
                    produitInsert.picture2 = "2_" + s + System.IO.Path.GetFileNameWithoutExtension(sPictureName2) + sExt;

                    Bitmap bitmap = new Bitmap(sPictureName2, false);

                    bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture2);

                    produitInsert.pictureBitmap2 = bitmap;
                }
                else
                {
                    if (Parametre.MODECONSULT.Equals(sModeParam) || Parametre.MODEAJOUT.Equals(sModeParam))
                    {

                    }
                    else
                    {
                        // Same rule as slot 1: a different non-empty path is copied under a new
                        // "2_" name, and an unchanged image that is still shown keeps picture2.
                        if (!sPictureName2.Trim().Equals(Parametre.sRepertoireImage + produit.picture2) && !sPictureName2.Trim().Equals(""))
                        {
                            String sExt = System.IO.Path.GetExtension(sPictureName2);
                            produitInsert.picture2 = "2_" + s + System.IO.Path.GetFileNameWithoutExtension(sPictureName2) + sExt;

                            Bitmap bitmap = new Bitmap(sPictureName2, false);

                            bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture2);

                            produitInsert.pictureBitmap2 = bitmap;

                        }
                        else
                        {
                            if (pictureBox2.Image != null)
                            {
                                produitInsert.picture2 = produit.picture2;
                                produitInsert.pictureBitmap2 = new Bitmap(sPictureName2, false);
                            }
                        }
                    }
                }
                if (!sPictureName3.Trim().Equals("") && Parametre.MODEAJOUT.Equals(sModeParam))
                {
                    String sExt = System.IO.Path.GetExtension(sPictureName3);
                    produitInsert.picture3 = "3_" + s + System.IO.Path.GetFileNameWithoutExtension(sPictureName3) + sExt;

                    Bitmap bitmap = new Bitmap(sPictureName3, false);

                    bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture3);

                    produitInsert.pictureBitmap3 = bitmap;
                    
                }
                else
                {
                    if (Parametre.MODECONSULT.Equals(sModeParam) || Parametre.MODEAJOUT.Equals(sModeParam))
                    {

                    }
                    else
                    {
                        // Same rule as slot 1, with the "3_" prefix and picture3.
                        if (!sPictureName3.Trim().Equals(Parametre.sRepertoireImage + produit.picture3) && !sPictureName3.Trim().Equals(""))
                        {
                            String sExt = System.IO.Path.GetExtension(sPictureName3);
                            produitInsert.picture3 = "3_" + s + System.IO.Path.GetFileNameWithoutExtension(sPictureName3) + sExt;

                            Bitmap bitmap = new Bitmap(sPictureName3, false);

                            bitmap.Save(Parametre.sRepertoireImage + produitInsert.picture3);

                            produitInsert.pictureBitmap3 = bitmap;

                        }
                        else
                        {
                            if (pictureBox3.Image != null)
                            {
                                produitInsert.picture3 = produit.picture3;
                                produitInsert.pictureBitmap3 = new Bitmap(sPictureName3, false);
                            }
                        }
                    }
                }

                // Picks the grid row to update: in add mode the last row index (Rows.Count - 1),
                // otherwise the first selected row. A negative result is raised to 0, and any
                // failure, such as no selected row, leaves 0.
                int iRow = 0;
                try
                {
                    if (sModeParam.Equals(Parametre.MODEAJOUT))
                    {
                        iRow = Parametre.frmXtVente.gridXtEnVente.Rows.Count - 1;
                    }
                    else
                    {
                        iRow = Parametre.frmXtVente.gridXtEnVente.SelectedRows[0].Index;
                    }
                    if (iRow < 0) iRow = 0;
                }
                catch
                {
                }


                // Receives the finished product, the row and the mode; any exception it throws
                // makes doTraitement return false.
                ToolKit.bindingDataToGrid(produitInsert, iRow, sModeParam);
            }
            catch
            {

                // The return inside catch still runs the finally block below.
                return false;
            }
            finally
            {
                // Each dispose has its own try because any of the three bitmaps is null when its
                // slot got no image.
                try
                {
                    produitInsert.pictureBitmap1.Dispose();
                }
                catch
                {
                }

                try
                {
                    produitInsert.pictureBitmap2.Dispose();
                }
                catch
                {
                }

                try
                {
                    produitInsert.pictureBitmap3.Dispose();
                }
                catch
                {
                }


            }

            return true;

        }

        /// <summary>
        /// Builds a digits-only timestamp: day, month, hour, minute and second padded to two
        /// digits, the year kept as is because Padding does not shorten, and milliseconds padded to
        /// four. Example: day 5 gives "05" and millisecond 42 gives "0042"; with a four-digit year
        /// the result has 18 digits.
        /// </summary>
        public static String getDateHourMinSecond()
        {
            DateTime dt = DateTime.Now;

            return Padding(dt.Day, 2, '0') + Padding(dt.Month, 2, '0') + Padding(dt.Year, 2, '0') + Padding(dt.Hour, 2, '0') + Padding(dt.Minute, 2, '0') + Padding(dt.Second, 2, '0') + Padding(dt.Millisecond, 4, '0');
        }

        /// <summary>
        /// Left-pads the decimal form of nbr with c up to longueur characters, and returns a longer
        /// string unchanged. Examples: (7, 2, '0') gives "07" and (123, 2, '0') gives "123".
        /// </summary>
        public static String Padding(int nbr, int longueur, char c)
        {

            String s = System.Convert.ToString(nbr);
            if (s.Length > longueur)
                return s;

            String p = multiply(c, longueur - s.Length);

            return p + s;


        }

        /// <summary>
        /// Returns c repeated length times; a length of zero or less gives an empty string.
        /// </summary>
        public static String multiply(char c, int length)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
                builder.Append(c);

            return builder.ToString();
        }

        /// <summary>
        /// Shows the price panels for the chosen sale type. Index -1 matches no branch and leaves
        /// both panels as they are.
        /// </summary>
        private void comboTypeVente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboTypeVente.SelectedIndex==0)
            {
                panelAchatDirect.Visible = true;
                panelEnchere.Visible = false;
            }
            if (comboTypeVente.SelectedIndex == 1)
            {
                panelAchatDirect.Visible = false;
                panelEnchere.Visible = true;
            }
            if (comboTypeVente.SelectedIndex == 2)
            {
                panelAchatDirect.Visible = true;
                panelEnchere.Visible = true;
            }
            
        }

        /// <summary>
        /// Disposes the designer component container, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProduitDetail));
            this.panelPrixLivraison = new System.Windows.Forms.Panel();
            this.textTypeVente = new System.Windows.Forms.TextBox();
            this.comboDirectPrice = new System.Windows.Forms.ComboBox();
            this.textDirectPrice = new System.Windows.Forms.TextBox();
            this.panelAchatDirect = new System.Windows.Forms.Panel();
            this.labelDirectPrice = new System.Windows.Forms.Label();
            this.panelDirectPrice = new System.Windows.Forms.Panel();
            this.textDirectPrice1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textDirectPrice2 = new System.Windows.Forms.TextBox();
            this.panelEnchere = new System.Windows.Forms.Panel();
            this.textStepPrice2 = new System.Windows.Forms.TextBox();
            this.labelStartPrice = new System.Windows.Forms.Label();
            this.textStartPrice1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textStartPrice2 = new System.Windows.Forms.TextBox();
            this.labelStepPrice = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textStepPrice1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboTypeVente = new System.Windows.Forms.ComboBox();
            this.labelTypeVente = new System.Windows.Forms.Label();
            this.textShippingType = new System.Windows.Forms.TextBox();
            this.textDisponibility = new System.Windows.Forms.TextBox();
            this.panelDescriptionConditionEnvoi = new System.Windows.Forms.Panel();
            this.labelShippingText = new System.Windows.Forms.Label();
            this.richTextShippingText = new System.Windows.Forms.RichTextBox();
            this.textShippingPrice2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textShippingPrice1 = new System.Windows.Forms.TextBox();
            this.labelShippingPrice = new System.Windows.Forms.Label();
            this.comboShippingType = new System.Windows.Forms.ComboBox();
            this.labelShippingType = new System.Windows.Forms.Label();
            this.comboDisponibility = new System.Windows.Forms.ComboBox();
            this.labelDisponibility = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.panelDescription = new System.Windows.Forms.Panel();
            this.buttonCategory = new System.Windows.Forms.Button();
            this.textWarranty = new System.Windows.Forms.TextBox();
            this.textState = new System.Windows.Forms.TextBox();
            this.textCategory = new System.Windows.Forms.TextBox();
            this.panelDescriptionGarantie = new System.Windows.Forms.Panel();
            this.labelWarranty_Text = new System.Windows.Forms.Label();
            this.richTextWarrantyText = new System.Windows.Forms.RichTextBox();
            this.buttonEnlever3 = new System.Windows.Forms.Button();
            this.buttonEnlever2 = new System.Windows.Forms.Button();
            this.buttonEnlever1 = new System.Windows.Forms.Button();
            this.labelImage = new System.Windows.Forms.Label();
            this.buttonChargerImage1 = new System.Windows.Forms.Button();
            this.labelCategory = new System.Windows.Forms.Label();
            this.buttonChargerImage3 = new System.Windows.Forms.Button();
            this.buttonChargerImage2 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textNbArticles = new System.Windows.Forms.TextBox();
            this.labelNbArticles = new System.Windows.Forms.Label();
            this.comboState = new System.Windows.Forms.ComboBox();
            this.labelState = new System.Windows.Forms.Label();
            this.comboWarranty = new System.Windows.Forms.ComboBox();
            this.labelWarranty = new System.Windows.Forms.Label();
            this.richTextDescription = new System.Windows.Forms.RichTextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.labeltitle = new System.Windows.Forms.Label();
            this.tabPrixLivraison = new System.Windows.Forms.TabPage();
            this.tabConditionPaiement = new System.Windows.Forms.TabPage();
            this.panelConditionPaiement = new System.Windows.Forms.Panel();
            this.textPayementCondition = new System.Windows.Forms.TextBox();
            this.panelPayementCondition = new System.Windows.Forms.Panel();
            this.labelPayementConditionDescription = new System.Windows.Forms.Label();
            this.richTextDescriptionPayementCondition = new System.Windows.Forms.RichTextBox();
            this.checkVersementPostal = new System.Windows.Forms.CheckBox();
            this.checkVersementBancaire = new System.Windows.Forms.CheckBox();
            this.checkCash = new System.Windows.Forms.CheckBox();
            this.labelPayementMethod = new System.Windows.Forms.Label();
            this.comboPayementCondition = new System.Windows.Forms.ComboBox();
            this.labelPayementCondition = new System.Windows.Forms.Label();
            this.tabVenteReactivation = new System.Windows.Forms.TabPage();
            this.panelVenteReactivation = new System.Windows.Forms.Panel();
            this.panelReactivation = new System.Windows.Forms.Panel();
            this.checkReactivation = new System.Windows.Forms.CheckBox();
            this.labelReactivationAuto = new System.Windows.Forms.Label();
            this.labelReactivation = new System.Windows.Forms.Label();
            this.panelVente = new System.Windows.Forms.Panel();
            this.panelPlanification = new System.Windows.Forms.Panel();
            this.comboTimeStart2 = new System.Windows.Forms.ComboBox();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.labelAt = new System.Windows.Forms.Label();
            this.comboTimeStart1 = new System.Windows.Forms.ComboBox();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelHours = new System.Windows.Forms.Label();
            this.comboHours = new System.Windows.Forms.ComboBox();
            this.labelDays = new System.Windows.Forms.Label();
            this.comboDays = new System.Windows.Forms.ComboBox();
            this.labelDuree = new System.Windows.Forms.Label();
            this.comboDatestartType = new System.Windows.Forms.ComboBox();
            this.labelDureeVente = new System.Windows.Forms.Label();
            this.tabConditionUtilisation = new System.Windows.Forms.TabPage();
            this.panelConditionUtilisation = new System.Windows.Forms.Panel();
            this.linkLabelCondition = new System.Windows.Forms.LinkLabel();
            this.labelConditionUtilisation2 = new System.Windows.Forms.Label();
            this.labelConditionUtilisation3 = new System.Windows.Forms.Label();
            this.labelConditionUtilisation1 = new System.Windows.Forms.Label();
            this.checkValidateAll = new System.Windows.Forms.CheckBox();
            this.buttonValider = new System.Windows.Forms.Button();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.panelButton = new System.Windows.Forms.Panel();
            this.panelPrixLivraison.SuspendLayout();
            this.panelAchatDirect.SuspendLayout();
            this.panelDirectPrice.SuspendLayout();
            this.panelEnchere.SuspendLayout();
            this.panelDescriptionConditionEnvoi.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDescription.SuspendLayout();
            this.panelDescription.SuspendLayout();
            this.panelDescriptionGarantie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPrixLivraison.SuspendLayout();
            this.tabConditionPaiement.SuspendLayout();
            this.panelConditionPaiement.SuspendLayout();
            this.panelPayementCondition.SuspendLayout();
            this.tabVenteReactivation.SuspendLayout();
            this.panelVenteReactivation.SuspendLayout();
            this.panelReactivation.SuspendLayout();
            this.panelVente.SuspendLayout();
            this.panelPlanification.SuspendLayout();
            this.tabConditionUtilisation.SuspendLayout();
            this.panelConditionUtilisation.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrixLivraison
            // 
            this.panelPrixLivraison.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelPrixLivraison.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrixLivraison.Controls.Add(this.textTypeVente);
            this.panelPrixLivraison.Controls.Add(this.comboDirectPrice);
            this.panelPrixLivraison.Controls.Add(this.textDirectPrice);
            this.panelPrixLivraison.Controls.Add(this.panelAchatDirect);
            this.panelPrixLivraison.Controls.Add(this.panelEnchere);
            this.panelPrixLivraison.Controls.Add(this.comboTypeVente);
            this.panelPrixLivraison.Controls.Add(this.labelTypeVente);
            this.panelPrixLivraison.Controls.Add(this.textShippingType);
            this.panelPrixLivraison.Controls.Add(this.textDisponibility);
            this.panelPrixLivraison.Controls.Add(this.panelDescriptionConditionEnvoi);
            this.panelPrixLivraison.Controls.Add(this.textShippingPrice2);
            this.panelPrixLivraison.Controls.Add(this.label18);
            this.panelPrixLivraison.Controls.Add(this.label19);
            this.panelPrixLivraison.Controls.Add(this.textShippingPrice1);
            this.panelPrixLivraison.Controls.Add(this.labelShippingPrice);
            this.panelPrixLivraison.Controls.Add(this.comboShippingType);
            this.panelPrixLivraison.Controls.Add(this.labelShippingType);
            this.panelPrixLivraison.Controls.Add(this.comboDisponibility);
            this.panelPrixLivraison.Controls.Add(this.labelDisponibility);
            this.panelPrixLivraison.Location = new System.Drawing.Point(0, 0);
            this.panelPrixLivraison.Name = "panelPrixLivraison";
            this.panelPrixLivraison.Size = new System.Drawing.Size(818, 394);
            this.panelPrixLivraison.TabIndex = 1;
            // 
            // textTypeVente
            // 
            this.textTypeVente.Location = new System.Drawing.Point(165, 20);
            this.textTypeVente.Name = "textTypeVente";
            this.textTypeVente.ReadOnly = true;
            this.textTypeVente.Size = new System.Drawing.Size(81, 20);
            this.textTypeVente.TabIndex = 44;
            this.textTypeVente.Text = "TypeVente";
            this.textTypeVente.Visible = false;
            // 
            // comboDirectPrice
            // 
            this.comboDirectPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDirectPrice.FormattingEnabled = true;
            this.comboDirectPrice.Location = new System.Drawing.Point(603, 23);
            this.comboDirectPrice.Name = "comboDirectPrice";
            this.comboDirectPrice.Size = new System.Drawing.Size(97, 21);
            this.comboDirectPrice.TabIndex = 13;
            this.comboDirectPrice.Visible = false;
            this.comboDirectPrice.SelectedIndexChanged += new System.EventHandler(this.comboDirectPrice_SelectedIndexChanged);
            // 
            // textDirectPrice
            // 
            this.textDirectPrice.Location = new System.Drawing.Point(557, 24);
            this.textDirectPrice.Name = "textDirectPrice";
            this.textDirectPrice.ReadOnly = true;
            this.textDirectPrice.Size = new System.Drawing.Size(40, 20);
            this.textDirectPrice.TabIndex = 37;
            this.textDirectPrice.Text = "DirectPrice";
            this.textDirectPrice.Visible = false;
            // 
            // panelAchatDirect
            // 
            this.panelAchatDirect.Controls.Add(this.labelDirectPrice);
            this.panelAchatDirect.Controls.Add(this.panelDirectPrice);
            this.panelAchatDirect.Location = new System.Drawing.Point(5, 107);
            this.panelAchatDirect.Name = "panelAchatDirect";
            this.panelAchatDirect.Size = new System.Drawing.Size(455, 39);
            this.panelAchatDirect.TabIndex = 43;
            this.panelAchatDirect.Visible = false;
            // 
            // labelDirectPrice
            // 
            this.labelDirectPrice.AutoSize = true;
            this.labelDirectPrice.Location = new System.Drawing.Point(1, 8);
            this.labelDirectPrice.Name = "labelDirectPrice";
            this.labelDirectPrice.Size = new System.Drawing.Size(64, 13);
            this.labelDirectPrice.TabIndex = 11;
            this.labelDirectPrice.Text = "Achat direct";
            // 
            // panelDirectPrice
            // 
            this.panelDirectPrice.Controls.Add(this.textDirectPrice1);
            this.panelDirectPrice.Controls.Add(this.label13);
            this.panelDirectPrice.Controls.Add(this.label14);
            this.panelDirectPrice.Controls.Add(this.textDirectPrice2);
            this.panelDirectPrice.Location = new System.Drawing.Point(150, 3);
            this.panelDirectPrice.Name = "panelDirectPrice";
            this.panelDirectPrice.Size = new System.Drawing.Size(189, 32);
            this.panelDirectPrice.TabIndex = 31;
            // 
            // textDirectPrice1
            // 
            this.textDirectPrice1.Location = new System.Drawing.Point(41, 6);
            this.textDirectPrice1.MaxLength = 12;
            this.textDirectPrice1.Name = "textDirectPrice1";
            this.textDirectPrice1.Size = new System.Drawing.Size(66, 20);
            this.textDirectPrice1.TabIndex = 15;
            this.textDirectPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "CHF";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(114, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = ".";
            // 
            // textDirectPrice2
            // 
            this.textDirectPrice2.Location = new System.Drawing.Point(131, 6);
            this.textDirectPrice2.MaxLength = 2;
            this.textDirectPrice2.Name = "textDirectPrice2";
            this.textDirectPrice2.Size = new System.Drawing.Size(35, 20);
            this.textDirectPrice2.TabIndex = 17;
            this.textDirectPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelEnchere
            // 
            this.panelEnchere.Controls.Add(this.textStepPrice2);
            this.panelEnchere.Controls.Add(this.labelStartPrice);
            this.panelEnchere.Controls.Add(this.textStartPrice1);
            this.panelEnchere.Controls.Add(this.label9);
            this.panelEnchere.Controls.Add(this.label10);
            this.panelEnchere.Controls.Add(this.textStartPrice2);
            this.panelEnchere.Controls.Add(this.labelStepPrice);
            this.panelEnchere.Controls.Add(this.label11);
            this.panelEnchere.Controls.Add(this.textStepPrice1);
            this.panelEnchere.Controls.Add(this.label12);
            this.panelEnchere.Location = new System.Drawing.Point(5, 47);
            this.panelEnchere.Name = "panelEnchere";
            this.panelEnchere.Size = new System.Drawing.Size(342, 58);
            this.panelEnchere.TabIndex = 42;
            this.panelEnchere.Visible = false;
            // 
            // textStepPrice2
            // 
            this.textStepPrice2.Location = new System.Drawing.Point(281, 34);
            this.textStepPrice2.MaxLength = 2;
            this.textStepPrice2.Name = "textStepPrice2";
            this.textStepPrice2.Size = new System.Drawing.Size(35, 20);
            this.textStepPrice2.TabIndex = 10;
            this.textStepPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelStartPrice
            // 
            this.labelStartPrice.AutoSize = true;
            this.labelStartPrice.Location = new System.Drawing.Point(1, 6);
            this.labelStartPrice.Name = "labelStartPrice";
            this.labelStartPrice.Size = new System.Drawing.Size(72, 13);
            this.labelStartPrice.TabIndex = 1;
            this.labelStartPrice.Text = "Prix de depart";
            // 
            // textStartPrice1
            // 
            this.textStartPrice1.Location = new System.Drawing.Point(191, 6);
            this.textStartPrice1.MaxLength = 12;
            this.textStartPrice1.Name = "textStartPrice1";
            this.textStartPrice1.Size = new System.Drawing.Size(66, 20);
            this.textStartPrice1.TabIndex = 2;
            this.textStartPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(157, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "CHF";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(264, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = ".";
            // 
            // textStartPrice2
            // 
            this.textStartPrice2.Location = new System.Drawing.Point(281, 6);
            this.textStartPrice2.MaxLength = 2;
            this.textStartPrice2.Name = "textStartPrice2";
            this.textStartPrice2.Size = new System.Drawing.Size(35, 20);
            this.textStartPrice2.TabIndex = 5;
            this.textStartPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelStepPrice
            // 
            this.labelStepPrice.AutoSize = true;
            this.labelStepPrice.Location = new System.Drawing.Point(1, 34);
            this.labelStepPrice.Name = "labelStepPrice";
            this.labelStepPrice.Size = new System.Drawing.Size(54, 13);
            this.labelStepPrice.TabIndex = 6;
            this.labelStepPrice.Text = "Incrément";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(157, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "CHF";
            // 
            // textStepPrice1
            // 
            this.textStepPrice1.Location = new System.Drawing.Point(191, 34);
            this.textStepPrice1.MaxLength = 12;
            this.textStepPrice1.Name = "textStepPrice1";
            this.textStepPrice1.Size = new System.Drawing.Size(66, 20);
            this.textStepPrice1.TabIndex = 8;
            this.textStepPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(264, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = ".";
            // 
            // comboTypeVente
            // 
            this.comboTypeVente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTypeVente.FormattingEnabled = true;
            this.comboTypeVente.Location = new System.Drawing.Point(166, 20);
            this.comboTypeVente.Name = "comboTypeVente";
            this.comboTypeVente.Size = new System.Drawing.Size(184, 21);
            this.comboTypeVente.TabIndex = 41;
            this.comboTypeVente.SelectedIndexChanged += new System.EventHandler(this.comboTypeVente_SelectedIndexChanged);
            // 
            // labelTypeVente
            // 
            this.labelTypeVente.AutoSize = true;
            this.labelTypeVente.Location = new System.Drawing.Point(7, 23);
            this.labelTypeVente.Name = "labelTypeVente";
            this.labelTypeVente.Size = new System.Drawing.Size(76, 13);
            this.labelTypeVente.TabIndex = 40;
            this.labelTypeVente.Text = "Type de vente";
            // 
            // textShippingType
            // 
            this.textShippingType.Location = new System.Drawing.Point(166, 185);
            this.textShippingType.Name = "textShippingType";
            this.textShippingType.ReadOnly = true;
            this.textShippingType.Size = new System.Drawing.Size(100, 20);
            this.textShippingType.TabIndex = 39;
            this.textShippingType.Text = "ShippingType";
            this.textShippingType.Visible = false;
            // 
            // textDisponibility
            // 
            this.textDisponibility.Location = new System.Drawing.Point(166, 149);
            this.textDisponibility.Name = "textDisponibility";
            this.textDisponibility.ReadOnly = true;
            this.textDisponibility.Size = new System.Drawing.Size(81, 20);
            this.textDisponibility.TabIndex = 38;
            this.textDisponibility.Text = "Disponibility";
            this.textDisponibility.Visible = false;
            // 
            // panelDescriptionConditionEnvoi
            // 
            this.panelDescriptionConditionEnvoi.Controls.Add(this.labelShippingText);
            this.panelDescriptionConditionEnvoi.Controls.Add(this.richTextShippingText);
            this.panelDescriptionConditionEnvoi.Location = new System.Drawing.Point(329, 185);
            this.panelDescriptionConditionEnvoi.Name = "panelDescriptionConditionEnvoi";
            this.panelDescriptionConditionEnvoi.Size = new System.Drawing.Size(482, 102);
            this.panelDescriptionConditionEnvoi.TabIndex = 30;
            this.panelDescriptionConditionEnvoi.Visible = false;
            // 
            // labelShippingText
            // 
            this.labelShippingText.AutoSize = true;
            this.labelShippingText.Location = new System.Drawing.Point(14, 3);
            this.labelShippingText.Name = "labelShippingText";
            this.labelShippingText.Size = new System.Drawing.Size(60, 13);
            this.labelShippingText.TabIndex = 27;
            this.labelShippingText.Text = "Description";
            // 
            // richTextShippingText
            // 
            this.richTextShippingText.Location = new System.Drawing.Point(98, 4);
            this.richTextShippingText.Name = "richTextShippingText";
            this.richTextShippingText.Size = new System.Drawing.Size(248, 96);
            this.richTextShippingText.TabIndex = 29;
            this.richTextShippingText.Text = "";
            // 
            // textShippingPrice2
            // 
            this.textShippingPrice2.Location = new System.Drawing.Point(287, 217);
            this.textShippingPrice2.MaxLength = 2;
            this.textShippingPrice2.Name = "textShippingPrice2";
            this.textShippingPrice2.Size = new System.Drawing.Size(35, 20);
            this.textShippingPrice2.TabIndex = 26;
            this.textShippingPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(270, 217);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(10, 13);
            this.label18.TabIndex = 25;
            this.label18.Text = ".";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(163, 217);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(28, 13);
            this.label19.TabIndex = 24;
            this.label19.Text = "CHF";
            // 
            // textShippingPrice1
            // 
            this.textShippingPrice1.Location = new System.Drawing.Point(197, 217);
            this.textShippingPrice1.MaxLength = 12;
            this.textShippingPrice1.Name = "textShippingPrice1";
            this.textShippingPrice1.Size = new System.Drawing.Size(66, 20);
            this.textShippingPrice1.TabIndex = 23;
            this.textShippingPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelShippingPrice
            // 
            this.labelShippingPrice.AutoSize = true;
            this.labelShippingPrice.Location = new System.Drawing.Point(7, 217);
            this.labelShippingPrice.Name = "labelShippingPrice";
            this.labelShippingPrice.Size = new System.Drawing.Size(65, 13);
            this.labelShippingPrice.TabIndex = 22;
            this.labelShippingPrice.Text = "Frais de port";
            // 
            // comboShippingType
            // 
            this.comboShippingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboShippingType.FormattingEnabled = true;
            this.comboShippingType.Location = new System.Drawing.Point(166, 185);
            this.comboShippingType.Name = "comboShippingType";
            this.comboShippingType.Size = new System.Drawing.Size(156, 21);
            this.comboShippingType.TabIndex = 21;
            this.comboShippingType.SelectedIndexChanged += new System.EventHandler(this.comboShippingType_SelectedIndexChanged);
            // 
            // labelShippingType
            // 
            this.labelShippingType.AutoSize = true;
            this.labelShippingType.Location = new System.Drawing.Point(7, 185);
            this.labelShippingType.Name = "labelShippingType";
            this.labelShippingType.Size = new System.Drawing.Size(93, 13);
            this.labelShippingType.TabIndex = 20;
            this.labelShippingType.Text = "Conditions d\'envoi";
            // 
            // comboDisponibility
            // 
            this.comboDisponibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisponibility.FormattingEnabled = true;
            this.comboDisponibility.Location = new System.Drawing.Point(166, 149);
            this.comboDisponibility.Name = "comboDisponibility";
            this.comboDisponibility.Size = new System.Drawing.Size(156, 21);
            this.comboDisponibility.TabIndex = 19;
            // 
            // labelDisponibility
            // 
            this.labelDisponibility.AutoSize = true;
            this.labelDisponibility.Location = new System.Drawing.Point(7, 149);
            this.labelDisponibility.Name = "labelDisponibility";
            this.labelDisponibility.Size = new System.Drawing.Size(68, 13);
            this.labelDisponibility.TabIndex = 18;
            this.labelDisponibility.Text = "Disponibilités";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDescription);
            this.tabControl1.Controls.Add(this.tabPrixLivraison);
            this.tabControl1.Controls.Add(this.tabConditionPaiement);
            this.tabControl1.Controls.Add(this.tabVenteReactivation);
            this.tabControl1.Controls.Add(this.tabConditionUtilisation);
            this.tabControl1.Location = new System.Drawing.Point(12, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(826, 420);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Resize += new System.EventHandler(this.tabControl1_Resize);
            // 
            // tabDescription
            // 
            this.tabDescription.Controls.Add(this.panelDescription);
            this.tabDescription.Location = new System.Drawing.Point(4, 22);
            this.tabDescription.Name = "tabDescription";
            this.tabDescription.Padding = new System.Windows.Forms.Padding(3);
            this.tabDescription.Size = new System.Drawing.Size(818, 394);
            this.tabDescription.TabIndex = 0;
            this.tabDescription.Text = "Description de l\'article";
            this.tabDescription.UseVisualStyleBackColor = true;
            // 
            // panelDescription
            // 
            this.panelDescription.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDescription.Controls.Add(this.buttonCategory);
            this.panelDescription.Controls.Add(this.textWarranty);
            this.panelDescription.Controls.Add(this.textState);
            this.panelDescription.Controls.Add(this.textCategory);
            this.panelDescription.Controls.Add(this.panelDescriptionGarantie);
            this.panelDescription.Controls.Add(this.buttonEnlever3);
            this.panelDescription.Controls.Add(this.buttonEnlever2);
            this.panelDescription.Controls.Add(this.buttonEnlever1);
            this.panelDescription.Controls.Add(this.labelImage);
            this.panelDescription.Controls.Add(this.buttonChargerImage1);
            this.panelDescription.Controls.Add(this.labelCategory);
            this.panelDescription.Controls.Add(this.buttonChargerImage3);
            this.panelDescription.Controls.Add(this.buttonChargerImage2);
            this.panelDescription.Controls.Add(this.pictureBox3);
            this.panelDescription.Controls.Add(this.pictureBox2);
            this.panelDescription.Controls.Add(this.pictureBox1);
            this.panelDescription.Controls.Add(this.textNbArticles);
            this.panelDescription.Controls.Add(this.labelNbArticles);
            this.panelDescription.Controls.Add(this.comboState);
            this.panelDescription.Controls.Add(this.labelState);
            this.panelDescription.Controls.Add(this.comboWarranty);
            this.panelDescription.Controls.Add(this.labelWarranty);
            this.panelDescription.Controls.Add(this.richTextDescription);
            this.panelDescription.Controls.Add(this.labelDescription);
            this.panelDescription.Controls.Add(this.textTitle);
            this.panelDescription.Controls.Add(this.labeltitle);
            this.panelDescription.Location = new System.Drawing.Point(0, 0);
            this.panelDescription.Name = "panelDescription";
            this.panelDescription.Size = new System.Drawing.Size(818, 394);
            this.panelDescription.TabIndex = 0;
            // 
            // buttonCategory
            // 
            this.buttonCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCategory.Location = new System.Drawing.Point(754, 12);
            this.buttonCategory.Name = "buttonCategory";
            this.buttonCategory.Size = new System.Drawing.Size(40, 23);
            this.buttonCategory.TabIndex = 1;
            this.buttonCategory.Text = "...";
            this.buttonCategory.UseVisualStyleBackColor = true;
            this.buttonCategory.Click += new System.EventHandler(this.buttonCategory_Click);
            // 
            // textWarranty
            // 
            this.textWarranty.Location = new System.Drawing.Point(188, 154);
            this.textWarranty.Name = "textWarranty";
            this.textWarranty.ReadOnly = true;
            this.textWarranty.Size = new System.Drawing.Size(45, 20);
            this.textWarranty.TabIndex = 35;
            this.textWarranty.Text = "warranty";
            this.textWarranty.Visible = false;
            // 
            // textState
            // 
            this.textState.Location = new System.Drawing.Point(188, 180);
            this.textState.Name = "textState";
            this.textState.ReadOnly = true;
            this.textState.Size = new System.Drawing.Size(47, 20);
            this.textState.TabIndex = 36;
            this.textState.Text = "State";
            this.textState.Visible = false;
            // 
            // textCategory
            // 
            this.textCategory.Location = new System.Drawing.Point(576, 13);
            this.textCategory.Name = "textCategory";
            this.textCategory.ReadOnly = true;
            this.textCategory.Size = new System.Drawing.Size(170, 20);
            this.textCategory.TabIndex = 33;
            this.textCategory.TabStop = false;
            // 
            // panelDescriptionGarantie
            // 
            this.panelDescriptionGarantie.Controls.Add(this.labelWarranty_Text);
            this.panelDescriptionGarantie.Controls.Add(this.richTextWarrantyText);
            this.panelDescriptionGarantie.Location = new System.Drawing.Point(379, 153);
            this.panelDescriptionGarantie.Name = "panelDescriptionGarantie";
            this.panelDescriptionGarantie.Size = new System.Drawing.Size(432, 74);
            this.panelDescriptionGarantie.TabIndex = 32;
            this.panelDescriptionGarantie.Visible = false;
            // 
            // labelWarranty_Text
            // 
            this.labelWarranty_Text.AutoSize = true;
            this.labelWarranty_Text.Location = new System.Drawing.Point(3, 3);
            this.labelWarranty_Text.Name = "labelWarranty_Text";
            this.labelWarranty_Text.Size = new System.Drawing.Size(60, 13);
            this.labelWarranty_Text.TabIndex = 23;
            this.labelWarranty_Text.Text = "Description";
            // 
            // richTextWarrantyText
            // 
            this.richTextWarrantyText.Location = new System.Drawing.Point(130, 0);
            this.richTextWarrantyText.Name = "richTextWarrantyText";
            this.richTextWarrantyText.Size = new System.Drawing.Size(270, 74);
            this.richTextWarrantyText.TabIndex = 4;
            this.richTextWarrantyText.Text = "";
            // 
            // buttonEnlever3
            // 
            this.buttonEnlever3.Location = new System.Drawing.Point(402, 354);
            this.buttonEnlever3.Name = "buttonEnlever3";
            this.buttonEnlever3.Size = new System.Drawing.Size(100, 23);
            this.buttonEnlever3.TabIndex = 28;
            this.buttonEnlever3.Text = "button1";
            this.buttonEnlever3.UseVisualStyleBackColor = true;
            this.buttonEnlever3.Visible = false;
            this.buttonEnlever3.Click += new System.EventHandler(this.buttonEnlever3_Click);
            // 
            // buttonEnlever2
            // 
            this.buttonEnlever2.Location = new System.Drawing.Point(296, 354);
            this.buttonEnlever2.Name = "buttonEnlever2";
            this.buttonEnlever2.Size = new System.Drawing.Size(100, 23);
            this.buttonEnlever2.TabIndex = 27;
            this.buttonEnlever2.Text = "button1";
            this.buttonEnlever2.UseVisualStyleBackColor = true;
            this.buttonEnlever2.Visible = false;
            this.buttonEnlever2.Click += new System.EventHandler(this.buttonEnlever2_Click);
            // 
            // buttonEnlever1
            // 
            this.buttonEnlever1.Location = new System.Drawing.Point(188, 354);
            this.buttonEnlever1.Name = "buttonEnlever1";
            this.buttonEnlever1.Size = new System.Drawing.Size(100, 23);
            this.buttonEnlever1.TabIndex = 26;
            this.buttonEnlever1.Text = "button1";
            this.buttonEnlever1.UseVisualStyleBackColor = true;
            this.buttonEnlever1.Visible = false;
            this.buttonEnlever1.Click += new System.EventHandler(this.buttonEnlever1_Click);
            // 
            // labelImage
            // 
            this.labelImage.AutoSize = true;
            this.labelImage.Location = new System.Drawing.Point(4, 233);
            this.labelImage.Name = "labelImage";
            this.labelImage.Size = new System.Drawing.Size(36, 13);
            this.labelImage.TabIndex = 25;
            this.labelImage.Text = "Image";
            // 
            // buttonChargerImage1
            // 
            this.buttonChargerImage1.Location = new System.Drawing.Point(188, 324);
            this.buttonChargerImage1.Name = "buttonChargerImage1";
            this.buttonChargerImage1.Size = new System.Drawing.Size(100, 23);
            this.buttonChargerImage1.TabIndex = 7;
            this.buttonChargerImage1.Text = "button1";
            this.buttonChargerImage1.UseVisualStyleBackColor = true;
            this.buttonChargerImage1.Click += new System.EventHandler(this.buttonChargerImage1_Click);
            // 
            // labelCategory
            // 
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(517, 13);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(52, 13);
            this.labelCategory.TabIndex = 22;
            this.labelCategory.Text = "Catégorie";
            // 
            // buttonChargerImage3
            // 
            this.buttonChargerImage3.Location = new System.Drawing.Point(402, 324);
            this.buttonChargerImage3.Name = "buttonChargerImage3";
            this.buttonChargerImage3.Size = new System.Drawing.Size(100, 23);
            this.buttonChargerImage3.TabIndex = 18;
            this.buttonChargerImage3.Text = "button1";
            this.buttonChargerImage3.UseVisualStyleBackColor = true;
            this.buttonChargerImage3.Visible = false;
            this.buttonChargerImage3.Click += new System.EventHandler(this.buttonChargerImage3_Click);
            // 
            // buttonChargerImage2
            // 
            this.buttonChargerImage2.Location = new System.Drawing.Point(296, 324);
            this.buttonChargerImage2.Name = "buttonChargerImage2";
            this.buttonChargerImage2.Size = new System.Drawing.Size(100, 23);
            this.buttonChargerImage2.TabIndex = 17;
            this.buttonChargerImage2.Text = "button1";
            this.buttonChargerImage2.UseVisualStyleBackColor = true;
            this.buttonChargerImage2.Visible = false;
            this.buttonChargerImage2.Click += new System.EventHandler(this.buttonChargerImage2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(402, 233);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(100, 87);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(296, 233);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 87);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(188, 233);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 87);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // textNbArticles
            // 
            this.textNbArticles.Location = new System.Drawing.Point(188, 207);
            this.textNbArticles.MaxLength = 6;
            this.textNbArticles.Name = "textNbArticles";
            this.textNbArticles.Size = new System.Drawing.Size(92, 20);
            this.textNbArticles.TabIndex = 6;
            this.textNbArticles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNbArticles
            // 
            this.labelNbArticles.AutoSize = true;
            this.labelNbArticles.Location = new System.Drawing.Point(4, 207);
            this.labelNbArticles.Name = "labelNbArticles";
            this.labelNbArticles.Size = new System.Drawing.Size(167, 13);
            this.labelNbArticles.TabIndex = 9;
            this.labelNbArticles.Text = "Nombre de pieces mises en vente";
            // 
            // comboState
            // 
            this.comboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboState.FormattingEnabled = true;
            this.comboState.Location = new System.Drawing.Point(188, 180);
            this.comboState.Name = "comboState";
            this.comboState.Size = new System.Drawing.Size(185, 21);
            this.comboState.TabIndex = 5;
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(4, 180);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(76, 13);
            this.labelState.TabIndex = 7;
            this.labelState.Text = "Etat de l\'article";
            // 
            // comboWarranty
            // 
            this.comboWarranty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWarranty.FormattingEnabled = true;
            this.comboWarranty.Location = new System.Drawing.Point(188, 153);
            this.comboWarranty.Name = "comboWarranty";
            this.comboWarranty.Size = new System.Drawing.Size(185, 21);
            this.comboWarranty.TabIndex = 3;
            this.comboWarranty.SelectedIndexChanged += new System.EventHandler(this.comboWarranty_SelectedIndexChanged);
            // 
            // labelWarranty
            // 
            this.labelWarranty.AutoSize = true;
            this.labelWarranty.Location = new System.Drawing.Point(4, 153);
            this.labelWarranty.Name = "labelWarranty";
            this.labelWarranty.Size = new System.Drawing.Size(47, 13);
            this.labelWarranty.TabIndex = 5;
            this.labelWarranty.Text = "Garantie";
            // 
            // richTextDescription
            // 
            this.richTextDescription.Location = new System.Drawing.Point(188, 40);
            this.richTextDescription.MaxLength = 65535;
            this.richTextDescription.Name = "richTextDescription";
            this.richTextDescription.Size = new System.Drawing.Size(322, 107);
            this.richTextDescription.TabIndex = 2;
            this.richTextDescription.Text = "";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(4, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Description";
            // 
            // textTitle
            // 
            this.textTitle.Location = new System.Drawing.Point(188, 13);
            this.textTitle.MaxLength = 150;
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(322, 20);
            this.textTitle.TabIndex = 0;
            // 
            // labeltitle
            // 
            this.labeltitle.AutoSize = true;
            this.labeltitle.Location = new System.Drawing.Point(4, 13);
            this.labeltitle.Name = "labeltitle";
            this.labeltitle.Size = new System.Drawing.Size(78, 13);
            this.labeltitle.TabIndex = 1;
            this.labeltitle.Text = "Titre de l\'article";
            // 
            // tabPrixLivraison
            // 
            this.tabPrixLivraison.Controls.Add(this.panelPrixLivraison);
            this.tabPrixLivraison.Location = new System.Drawing.Point(4, 22);
            this.tabPrixLivraison.Name = "tabPrixLivraison";
            this.tabPrixLivraison.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrixLivraison.Size = new System.Drawing.Size(818, 394);
            this.tabPrixLivraison.TabIndex = 1;
            this.tabPrixLivraison.Text = "Prix et condition de livraison";
            this.tabPrixLivraison.UseVisualStyleBackColor = true;
            // 
            // tabConditionPaiement
            // 
            this.tabConditionPaiement.Controls.Add(this.panelConditionPaiement);
            this.tabConditionPaiement.Location = new System.Drawing.Point(4, 22);
            this.tabConditionPaiement.Name = "tabConditionPaiement";
            this.tabConditionPaiement.Padding = new System.Windows.Forms.Padding(3);
            this.tabConditionPaiement.Size = new System.Drawing.Size(818, 394);
            this.tabConditionPaiement.TabIndex = 2;
            this.tabConditionPaiement.Text = "Condition et méthodes de paiement";
            this.tabConditionPaiement.UseVisualStyleBackColor = true;
            // 
            // panelConditionPaiement
            // 
            this.panelConditionPaiement.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelConditionPaiement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConditionPaiement.Controls.Add(this.textPayementCondition);
            this.panelConditionPaiement.Controls.Add(this.panelPayementCondition);
            this.panelConditionPaiement.Controls.Add(this.checkVersementPostal);
            this.panelConditionPaiement.Controls.Add(this.checkVersementBancaire);
            this.panelConditionPaiement.Controls.Add(this.checkCash);
            this.panelConditionPaiement.Controls.Add(this.labelPayementMethod);
            this.panelConditionPaiement.Controls.Add(this.comboPayementCondition);
            this.panelConditionPaiement.Controls.Add(this.labelPayementCondition);
            this.panelConditionPaiement.Location = new System.Drawing.Point(0, 0);
            this.panelConditionPaiement.Name = "panelConditionPaiement";
            this.panelConditionPaiement.Size = new System.Drawing.Size(818, 394);
            this.panelConditionPaiement.TabIndex = 0;
            // 
            // textPayementCondition
            // 
            this.textPayementCondition.Location = new System.Drawing.Point(196, 11);
            this.textPayementCondition.Name = "textPayementCondition";
            this.textPayementCondition.ReadOnly = true;
            this.textPayementCondition.Size = new System.Drawing.Size(100, 20);
            this.textPayementCondition.TabIndex = 10;
            this.textPayementCondition.Text = "PayementCondition";
            this.textPayementCondition.Visible = false;
            // 
            // panelPayementCondition
            // 
            this.panelPayementCondition.Controls.Add(this.labelPayementConditionDescription);
            this.panelPayementCondition.Controls.Add(this.richTextDescriptionPayementCondition);
            this.panelPayementCondition.Location = new System.Drawing.Point(402, 11);
            this.panelPayementCondition.Name = "panelPayementCondition";
            this.panelPayementCondition.Size = new System.Drawing.Size(377, 110);
            this.panelPayementCondition.TabIndex = 9;
            this.panelPayementCondition.Visible = false;
            // 
            // labelPayementConditionDescription
            // 
            this.labelPayementConditionDescription.AutoSize = true;
            this.labelPayementConditionDescription.Location = new System.Drawing.Point(3, 3);
            this.labelPayementConditionDescription.Name = "labelPayementConditionDescription";
            this.labelPayementConditionDescription.Size = new System.Drawing.Size(60, 13);
            this.labelPayementConditionDescription.TabIndex = 7;
            this.labelPayementConditionDescription.Text = "Description";
            // 
            // richTextDescriptionPayementCondition
            // 
            this.richTextDescriptionPayementCondition.Location = new System.Drawing.Point(69, 3);
            this.richTextDescriptionPayementCondition.Name = "richTextDescriptionPayementCondition";
            this.richTextDescriptionPayementCondition.Size = new System.Drawing.Size(285, 96);
            this.richTextDescriptionPayementCondition.TabIndex = 8;
            this.richTextDescriptionPayementCondition.Text = "";
            // 
            // checkVersementPostal
            // 
            this.checkVersementPostal.AutoSize = true;
            this.checkVersementPostal.Location = new System.Drawing.Point(196, 104);
            this.checkVersementPostal.Name = "checkVersementPostal";
            this.checkVersementPostal.Size = new System.Drawing.Size(107, 17);
            this.checkVersementPostal.TabIndex = 5;
            this.checkVersementPostal.Text = "Versement postal";
            this.checkVersementPostal.UseVisualStyleBackColor = true;
            // 
            // checkVersementBancaire
            // 
            this.checkVersementBancaire.AutoSize = true;
            this.checkVersementBancaire.Location = new System.Drawing.Point(196, 80);
            this.checkVersementBancaire.Name = "checkVersementBancaire";
            this.checkVersementBancaire.Size = new System.Drawing.Size(120, 17);
            this.checkVersementBancaire.TabIndex = 4;
            this.checkVersementBancaire.Text = "Versement bancaire";
            this.checkVersementBancaire.UseVisualStyleBackColor = true;
            // 
            // checkCash
            // 
            this.checkCash.AutoSize = true;
            this.checkCash.Location = new System.Drawing.Point(196, 56);
            this.checkCash.Name = "checkCash";
            this.checkCash.Size = new System.Drawing.Size(207, 17);
            this.checkCash.TabIndex = 3;
            this.checkCash.Text = "Cash lors de la récupération de l\'article";
            this.checkCash.UseVisualStyleBackColor = true;
            // 
            // labelPayementMethod
            // 
            this.labelPayementMethod.AutoSize = true;
            this.labelPayementMethod.Location = new System.Drawing.Point(6, 56);
            this.labelPayementMethod.Name = "labelPayementMethod";
            this.labelPayementMethod.Size = new System.Drawing.Size(115, 13);
            this.labelPayementMethod.TabIndex = 2;
            this.labelPayementMethod.Text = "Méthodes de paiement";
            // 
            // comboPayementCondition
            // 
            this.comboPayementCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPayementCondition.FormattingEnabled = true;
            this.comboPayementCondition.Location = new System.Drawing.Point(196, 11);
            this.comboPayementCondition.Name = "comboPayementCondition";
            this.comboPayementCondition.Size = new System.Drawing.Size(167, 21);
            this.comboPayementCondition.TabIndex = 1;
            this.comboPayementCondition.SelectedIndexChanged += new System.EventHandler(this.comboPayementCondition_SelectedIndexChanged);
            // 
            // labelPayementCondition
            // 
            this.labelPayementCondition.AutoSize = true;
            this.labelPayementCondition.Location = new System.Drawing.Point(6, 11);
            this.labelPayementCondition.Name = "labelPayementCondition";
            this.labelPayementCondition.Size = new System.Drawing.Size(117, 13);
            this.labelPayementCondition.TabIndex = 0;
            this.labelPayementCondition.Text = "Conditions de paiement";
            // 
            // tabVenteReactivation
            // 
            this.tabVenteReactivation.Controls.Add(this.panelVenteReactivation);
            this.tabVenteReactivation.Location = new System.Drawing.Point(4, 22);
            this.tabVenteReactivation.Name = "tabVenteReactivation";
            this.tabVenteReactivation.Padding = new System.Windows.Forms.Padding(3);
            this.tabVenteReactivation.Size = new System.Drawing.Size(818, 394);
            this.tabVenteReactivation.TabIndex = 3;
            this.tabVenteReactivation.Text = "Début de la vente, durée et réactivation";
            this.tabVenteReactivation.UseVisualStyleBackColor = true;
            // 
            // panelVenteReactivation
            // 
            this.panelVenteReactivation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelVenteReactivation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVenteReactivation.Controls.Add(this.panelReactivation);
            this.panelVenteReactivation.Controls.Add(this.panelVente);
            this.panelVenteReactivation.Location = new System.Drawing.Point(0, 0);
            this.panelVenteReactivation.Name = "panelVenteReactivation";
            this.panelVenteReactivation.Size = new System.Drawing.Size(818, 394);
            this.panelVenteReactivation.TabIndex = 0;
            // 
            // panelReactivation
            // 
            this.panelReactivation.Controls.Add(this.checkReactivation);
            this.panelReactivation.Controls.Add(this.labelReactivationAuto);
            this.panelReactivation.Controls.Add(this.labelReactivation);
            this.panelReactivation.Location = new System.Drawing.Point(4, 94);
            this.panelReactivation.Name = "panelReactivation";
            this.panelReactivation.Size = new System.Drawing.Size(809, 146);
            this.panelReactivation.TabIndex = 4;
            // 
            // checkReactivation
            // 
            this.checkReactivation.Location = new System.Drawing.Point(192, 3);
            this.checkReactivation.Name = "checkReactivation";
            this.checkReactivation.Size = new System.Drawing.Size(374, 33);
            this.checkReactivation.TabIndex = 1;
            this.checkReactivation.Text = "Si l\'article ne se vend pas lors du premier essai, le remettre en vente,";
            this.checkReactivation.UseVisualStyleBackColor = true;
            // 
            // labelReactivationAuto
            // 
            this.labelReactivationAuto.AutoSize = true;
            this.labelReactivationAuto.Location = new System.Drawing.Point(6, 12);
            this.labelReactivationAuto.Name = "labelReactivationAuto";
            this.labelReactivationAuto.Size = new System.Drawing.Size(135, 13);
            this.labelReactivationAuto.TabIndex = 0;
            this.labelReactivationAuto.Text = "Réactivation automatique *";
            // 
            // labelReactivation
            // 
            this.labelReactivation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReactivation.Location = new System.Drawing.Point(189, 62);
            this.labelReactivation.Name = "labelReactivation";
            this.labelReactivation.Size = new System.Drawing.Size(554, 70);
            this.labelReactivation.TabIndex = 2;
            this.labelReactivation.Text = "Les frais vous seront facturés à nouveau (1 réactivation = 1 ticket)";
            // 
            // panelVente
            // 
            this.panelVente.Controls.Add(this.panelPlanification);
            this.panelVente.Controls.Add(this.labelHours);
            this.panelVente.Controls.Add(this.comboHours);
            this.panelVente.Controls.Add(this.labelDays);
            this.panelVente.Controls.Add(this.comboDays);
            this.panelVente.Controls.Add(this.labelDuree);
            this.panelVente.Controls.Add(this.comboDatestartType);
            this.panelVente.Controls.Add(this.labelDureeVente);
            this.panelVente.Location = new System.Drawing.Point(4, 4);
            this.panelVente.Name = "panelVente";
            this.panelVente.Size = new System.Drawing.Size(809, 85);
            this.panelVente.TabIndex = 3;
            // 
            // panelPlanification
            // 
            this.panelPlanification.Controls.Add(this.comboTimeStart2);
            this.panelPlanification.Controls.Add(this.dtpDateStart);
            this.panelPlanification.Controls.Add(this.labelAt);
            this.panelPlanification.Controls.Add(this.comboTimeStart1);
            this.panelPlanification.Controls.Add(this.labelHour);
            this.panelPlanification.Location = new System.Drawing.Point(280, 3);
            this.panelPlanification.Name = "panelPlanification";
            this.panelPlanification.Size = new System.Drawing.Size(247, 47);
            this.panelPlanification.TabIndex = 13;
            this.panelPlanification.Visible = false;
            // 
            // comboTimeStart2
            // 
            this.comboTimeStart2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeStart2.FormattingEnabled = true;
            this.comboTimeStart2.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.comboTimeStart2.Location = new System.Drawing.Point(195, 17);
            this.comboTimeStart2.Name = "comboTimeStart2";
            this.comboTimeStart2.Size = new System.Drawing.Size(40, 21);
            this.comboTimeStart2.TabIndex = 7;
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateStart.Location = new System.Drawing.Point(9, 18);
            this.dtpDateStart.MinDate = new System.DateTime(2010, 8, 3, 0, 0, 0, 0);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(99, 20);
            this.dtpDateStart.TabIndex = 3;
            // 
            // labelAt
            // 
            this.labelAt.AutoSize = true;
            this.labelAt.Location = new System.Drawing.Point(115, 17);
            this.labelAt.Name = "labelAt";
            this.labelAt.Size = new System.Drawing.Size(13, 13);
            this.labelAt.TabIndex = 4;
            this.labelAt.Text = "à";
            // 
            // comboTimeStart1
            // 
            this.comboTimeStart1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeStart1.FormattingEnabled = true;
            this.comboTimeStart1.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.comboTimeStart1.Location = new System.Drawing.Point(135, 17);
            this.comboTimeStart1.Name = "comboTimeStart1";
            this.comboTimeStart1.Size = new System.Drawing.Size(40, 21);
            this.comboTimeStart1.TabIndex = 5;
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(175, 17);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(13, 13);
            this.labelHour.TabIndex = 6;
            this.labelHour.Text = "h";
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Location = new System.Drawing.Point(288, 56);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(45, 13);
            this.labelHours.TabIndex = 12;
            this.labelHours.Text = "heure(s)";
            // 
            // comboHours
            // 
            this.comboHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHours.FormattingEnabled = true;
            this.comboHours.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24"});
            this.comboHours.Location = new System.Drawing.Point(241, 56);
            this.comboHours.Name = "comboHours";
            this.comboHours.Size = new System.Drawing.Size(40, 21);
            this.comboHours.TabIndex = 11;
            // 
            // labelDays
            // 
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new System.Drawing.Point(199, 56);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(35, 13);
            this.labelDays.TabIndex = 10;
            this.labelDays.Text = "jour(s)";
            // 
            // comboDays
            // 
            this.comboDays.DisplayMember = "0";
            this.comboDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDays.FormattingEnabled = true;
            this.comboDays.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.comboDays.Location = new System.Drawing.Point(152, 56);
            this.comboDays.Name = "comboDays";
            this.comboDays.Size = new System.Drawing.Size(40, 21);
            this.comboDays.TabIndex = 9;
            // 
            // labelDuree
            // 
            this.labelDuree.AutoSize = true;
            this.labelDuree.Location = new System.Drawing.Point(6, 56);
            this.labelDuree.Name = "labelDuree";
            this.labelDuree.Size = new System.Drawing.Size(43, 13);
            this.labelDuree.TabIndex = 8;
            this.labelDuree.Text = "Durée *";
            // 
            // comboDatestartType
            // 
            this.comboDatestartType.DisplayMember = "0";
            this.comboDatestartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDatestartType.FormattingEnabled = true;
            this.comboDatestartType.Location = new System.Drawing.Point(152, 20);
            this.comboDatestartType.Name = "comboDatestartType";
            this.comboDatestartType.Size = new System.Drawing.Size(121, 21);
            this.comboDatestartType.TabIndex = 1;
            this.comboDatestartType.SelectedIndexChanged += new System.EventHandler(this.comboDureeVente_SelectedIndexChanged);
            // 
            // labelDureeVente
            // 
            this.labelDureeVente.AutoSize = true;
            this.labelDureeVente.Location = new System.Drawing.Point(3, 20);
            this.labelDureeVente.Name = "labelDureeVente";
            this.labelDureeVente.Size = new System.Drawing.Size(99, 13);
            this.labelDureeVente.TabIndex = 0;
            this.labelDureeVente.Text = "Début de la vente *";
            // 
            // tabConditionUtilisation
            // 
            this.tabConditionUtilisation.Controls.Add(this.panelConditionUtilisation);
            this.tabConditionUtilisation.Location = new System.Drawing.Point(4, 22);
            this.tabConditionUtilisation.Name = "tabConditionUtilisation";
            this.tabConditionUtilisation.Padding = new System.Windows.Forms.Padding(3);
            this.tabConditionUtilisation.Size = new System.Drawing.Size(818, 394);
            this.tabConditionUtilisation.TabIndex = 4;
            this.tabConditionUtilisation.Text = "Conditions d\'utilisation";
            this.tabConditionUtilisation.UseVisualStyleBackColor = true;
            // 
            // panelConditionUtilisation
            // 
            this.panelConditionUtilisation.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelConditionUtilisation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConditionUtilisation.Controls.Add(this.linkLabelCondition);
            this.panelConditionUtilisation.Controls.Add(this.labelConditionUtilisation2);
            this.panelConditionUtilisation.Controls.Add(this.labelConditionUtilisation3);
            this.panelConditionUtilisation.Controls.Add(this.labelConditionUtilisation1);
            this.panelConditionUtilisation.Controls.Add(this.checkValidateAll);
            this.panelConditionUtilisation.Location = new System.Drawing.Point(0, 0);
            this.panelConditionUtilisation.Name = "panelConditionUtilisation";
            this.panelConditionUtilisation.Size = new System.Drawing.Size(818, 394);
            this.panelConditionUtilisation.TabIndex = 4;
            // 
            // linkLabelCondition
            // 
            this.linkLabelCondition.AutoSize = true;
            this.linkLabelCondition.Location = new System.Drawing.Point(211, 128);
            this.linkLabelCondition.Name = "linkLabelCondition";
            this.linkLabelCondition.Size = new System.Drawing.Size(146, 13);
            this.linkLabelCondition.TabIndex = 4;
            this.linkLabelCondition.TabStop = true;
            this.linkLabelCondition.Text = "Lire les conditions d’utilisation";
            this.linkLabelCondition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelConditionUtilisation2
            // 
            this.labelConditionUtilisation2.Location = new System.Drawing.Point(6, 54);
            this.labelConditionUtilisation2.Name = "labelConditionUtilisation2";
            this.labelConditionUtilisation2.Size = new System.Drawing.Size(749, 37);
            this.labelConditionUtilisation2.TabIndex = 1;
            this.labelConditionUtilisation2.Text = resources.GetString("labelConditionUtilisation2.Text");
            // 
            // labelConditionUtilisation3
            // 
            this.labelConditionUtilisation3.AutoSize = true;
            this.labelConditionUtilisation3.Location = new System.Drawing.Point(6, 127);
            this.labelConditionUtilisation3.Name = "labelConditionUtilisation3";
            this.labelConditionUtilisation3.Size = new System.Drawing.Size(174, 13);
            this.labelConditionUtilisation3.TabIndex = 3;
            this.labelConditionUtilisation3.Text = "J\'accepte les conditions d\'utilisation";
            // 
            // labelConditionUtilisation1
            // 
            this.labelConditionUtilisation1.Location = new System.Drawing.Point(7, 16);
            this.labelConditionUtilisation1.Name = "labelConditionUtilisation1";
            this.labelConditionUtilisation1.Size = new System.Drawing.Size(748, 23);
            this.labelConditionUtilisation1.TabIndex = 0;
            this.labelConditionUtilisation1.Text = "Veuillez prendre connaissance des conditions d\'utilisation d\'Velmetia.example";
            // 
            // checkValidateAll
            // 
            this.checkValidateAll.AutoSize = true;
            this.checkValidateAll.Location = new System.Drawing.Point(190, 127);
            this.checkValidateAll.Name = "checkValidateAll";
            this.checkValidateAll.Size = new System.Drawing.Size(15, 14);
            this.checkValidateAll.TabIndex = 2;
            this.checkValidateAll.UseVisualStyleBackColor = true;
            this.checkValidateAll.CheckedChanged += new System.EventHandler(this.checkValidateAll_CheckedChanged);
            // 
            // buttonValider
            // 
            this.buttonValider.Image = ((System.Drawing.Image)(resources.GetObject("buttonValider.Image")));
            this.buttonValider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonValider.Location = new System.Drawing.Point(103, 6);
            this.buttonValider.Name = "buttonValider";
            this.buttonValider.Size = new System.Drawing.Size(93, 32);
            this.buttonValider.TabIndex = 3;
            this.buttonValider.Text = "Valider";
            this.buttonValider.UseVisualStyleBackColor = true;
            this.buttonValider.Click += new System.EventHandler(this.buttonValider_Click);
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.Image = global::VelmeTia.Properties.Resources.cancel;
            this.buttonAnnuler.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAnnuler.Location = new System.Drawing.Point(5, 6);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(93, 32);
            this.buttonAnnuler.TabIndex = 4;
            this.buttonAnnuler.Text = "Annuler";
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonValider);
            this.panelButton.Controls.Add(this.buttonAnnuler);
            this.panelButton.Location = new System.Drawing.Point(635, 435);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(200, 45);
            this.panelButton.TabIndex = 5;
            // 
            // FrmProduitDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(848, 485);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProduitDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velmetia - Detail Produit";
            this.Load += new System.EventHandler(this.FrmProduitDetail_Load);
            this.Resize += new System.EventHandler(this.FrmProduitDetail_Resize);
            this.panelPrixLivraison.ResumeLayout(false);
            this.panelPrixLivraison.PerformLayout();
            this.panelAchatDirect.ResumeLayout(false);
            this.panelAchatDirect.PerformLayout();
            this.panelDirectPrice.ResumeLayout(false);
            this.panelDirectPrice.PerformLayout();
            this.panelEnchere.ResumeLayout(false);
            this.panelEnchere.PerformLayout();
            this.panelDescriptionConditionEnvoi.ResumeLayout(false);
            this.panelDescriptionConditionEnvoi.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabDescription.ResumeLayout(false);
            this.panelDescription.ResumeLayout(false);
            this.panelDescription.PerformLayout();
            this.panelDescriptionGarantie.ResumeLayout(false);
            this.panelDescriptionGarantie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPrixLivraison.ResumeLayout(false);
            this.tabConditionPaiement.ResumeLayout(false);
            this.panelConditionPaiement.ResumeLayout(false);
            this.panelConditionPaiement.PerformLayout();
            this.panelPayementCondition.ResumeLayout(false);
            this.panelPayementCondition.PerformLayout();
            this.tabVenteReactivation.ResumeLayout(false);
            this.panelVenteReactivation.ResumeLayout(false);
            this.panelReactivation.ResumeLayout(false);
            this.panelReactivation.PerformLayout();
            this.panelVente.ResumeLayout(false);
            this.panelVente.PerformLayout();
            this.panelPlanification.ResumeLayout(false);
            this.panelPlanification.PerformLayout();
            this.tabConditionUtilisation.ResumeLayout(false);
            this.panelConditionUtilisation.ResumeLayout(false);
            this.panelConditionUtilisation.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
