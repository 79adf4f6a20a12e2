using System.Drawing;
namespace VelmeTia
{
    partial class FrmProduitEnVente
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProduitEnVente));
            this.gridXtEnVente = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRechercheTitle = new System.Windows.Forms.Label();
            this.grpRecheche = new System.Windows.Forms.GroupBox();
            this.bttRecherche = new System.Windows.Forms.Button();
            this.txtRechercheTitre = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridXtEnVente)).BeginInit();
            this.grpRecheche.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridXtEnVente
            // 
            this.gridXtEnVente.AllowUserToAddRows = false;
            this.gridXtEnVente.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridXtEnVente.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridXtEnVente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridXtEnVente.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridXtEnVente.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridXtEnVente.Location = new System.Drawing.Point(12, 65);
            this.gridXtEnVente.MultiSelect = false;
            this.gridXtEnVente.Name = "gridXtEnVente";
            this.gridXtEnVente.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridXtEnVente.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridXtEnVente.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridXtEnVente.Size = new System.Drawing.Size(629, 455);
            this.gridXtEnVente.TabIndex = 0;
            this.gridXtEnVente.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridXtEnVente_CellDoubleClick);
            this.gridXtEnVente.SelectionChanged += new System.EventHandler(this.gridXtEnVente_SelectionChanged);
            this.gridXtEnVente.DoubleClick += new System.EventHandler(this.gridXtEnVente_DoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 54;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 73;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 73;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 73;
            // 
            // Column5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 73;
            // 
            // Column6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 73;
            // 
            // Column7
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 73;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 73;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            this.Column9.Width = 73;
            // 
            // lblRechercheTitle
            // 
            this.lblRechercheTitle.AutoSize = true;
            this.lblRechercheTitle.Location = new System.Drawing.Point(6, 25);
            this.lblRechercheTitle.Name = "lblRechercheTitle";
            this.lblRechercheTitle.Size = new System.Drawing.Size(31, 13);
            this.lblRechercheTitle.TabIndex = 1;
            this.lblRechercheTitle.Text = "Titre:";
            // 
            // grpRecheche
            // 
            this.grpRecheche.Controls.Add(this.bttRecherche);
            this.grpRecheche.Controls.Add(this.txtRechercheTitre);
            this.grpRecheche.Controls.Add(this.lblRechercheTitle);
            this.grpRecheche.ForeColor = System.Drawing.Color.Black;
            this.grpRecheche.Location = new System.Drawing.Point(15, 4);
            this.grpRecheche.Name = "grpRecheche";
            this.grpRecheche.Size = new System.Drawing.Size(626, 51);
            this.grpRecheche.TabIndex = 2;
            this.grpRecheche.TabStop = false;
            this.grpRecheche.Tag = "";
            this.grpRecheche.Text = "Recherche";
            // 
            // bttRecherche
            // 
            this.bttRecherche.Image = global::VelmeTia.Properties.Resources.find;
            this.bttRecherche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttRecherche.Location = new System.Drawing.Point(530, 13);
            this.bttRecherche.Name = "bttRecherche";
            this.bttRecherche.Size = new System.Drawing.Size(87, 29);
            this.bttRecherche.TabIndex = 3;
            this.bttRecherche.Text = "&Recherche";
            this.bttRecherche.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bttRecherche.UseVisualStyleBackColor = true;
            this.bttRecherche.Click += new System.EventHandler(this.bttRecherche_Click);
            // 
            // txtRechercheTitre
            // 
            this.txtRechercheTitre.Location = new System.Drawing.Point(102, 18);
            this.txtRechercheTitre.Name = "txtRechercheTitre";
            this.txtRechercheTitre.Size = new System.Drawing.Size(411, 20);
            this.txtRechercheTitre.TabIndex = 2;
            this.txtRechercheTitre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRechercheTitre_KeyDown);
            // 
            // FrmProduitEnVente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(644, 532);
            this.ControlBox = false;
            this.Controls.Add(this.grpRecheche);
            this.Controls.Add(this.gridXtEnVente);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProduitEnVente";
            this.ShowInTaskbar = false;
            this.Resize += new System.EventHandler(this.FrmProduitEnVente_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridXtEnVente)).EndInit();
            this.grpRecheche.ResumeLayout(false);
            this.grpRecheche.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView gridXtEnVente;
        private System.Windows.Forms.Label lblRechercheTitle;
        private System.Windows.Forms.GroupBox grpRecheche;
        private System.Windows.Forms.Button bttRecherche;
        private System.Windows.Forms.TextBox txtRechercheTitre;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    }
}
