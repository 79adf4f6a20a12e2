namespace VelmeTia
{
    partial class FrmCategories
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCategories));
            this.listBoxMere = new System.Windows.Forms.ListBox();
            this.listBoxEnfant1 = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listBoxEnfant2 = new System.Windows.Forms.ListBox();
            this.listBoxEnfant3 = new System.Windows.Forms.ListBox();
            this.labelCategorie = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxMere
            // 
            this.listBoxMere.FormattingEnabled = true;
            this.listBoxMere.Location = new System.Drawing.Point(18, 53);
            this.listBoxMere.Name = "listBoxMere";
            this.listBoxMere.Size = new System.Drawing.Size(202, 160);
            this.listBoxMere.TabIndex = 0;
            this.listBoxMere.Click += new System.EventHandler(this.listBoxMere_Click);
            // 
            // listBoxEnfant1
            // 
            this.listBoxEnfant1.FormattingEnabled = true;
            this.listBoxEnfant1.Location = new System.Drawing.Point(236, 53);
            this.listBoxEnfant1.Name = "listBoxEnfant1";
            this.listBoxEnfant1.Size = new System.Drawing.Size(202, 160);
            this.listBoxEnfant1.TabIndex = 2;
            this.listBoxEnfant1.Click += new System.EventHandler(this.listBoxEnfant1_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Image = global::VelmeTia.Properties.Resources.valide;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(345, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 32);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listBoxEnfant2
            // 
            this.listBoxEnfant2.FormattingEnabled = true;
            this.listBoxEnfant2.Location = new System.Drawing.Point(18, 234);
            this.listBoxEnfant2.Name = "listBoxEnfant2";
            this.listBoxEnfant2.Size = new System.Drawing.Size(202, 160);
            this.listBoxEnfant2.TabIndex = 4;
            this.listBoxEnfant2.Click += new System.EventHandler(this.listBoxEnfant2_Click);
            // 
            // listBoxEnfant3
            // 
            this.listBoxEnfant3.FormattingEnabled = true;
            this.listBoxEnfant3.Location = new System.Drawing.Point(236, 234);
            this.listBoxEnfant3.Name = "listBoxEnfant3";
            this.listBoxEnfant3.Size = new System.Drawing.Size(202, 160);
            this.listBoxEnfant3.TabIndex = 5;
            this.listBoxEnfant3.Click += new System.EventHandler(this.listBoxEnfant3_Click);
            // 
            // labelCategorie
            // 
            this.labelCategorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCategorie.Location = new System.Drawing.Point(15, 12);
            this.labelCategorie.Name = "labelCategorie";
            this.labelCategorie.Size = new System.Drawing.Size(423, 38);
            this.labelCategorie.TabIndex = 6;
            this.labelCategorie.Text = "Votre article sera dans la catégorie suivante: ";
            this.labelCategorie.UseMnemonic = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxEnfant2);
            this.groupBox1.Controls.Add(this.labelCategorie);
            this.groupBox1.Controls.Add(this.listBoxMere);
            this.groupBox1.Controls.Add(this.listBoxEnfant3);
            this.groupBox1.Controls.Add(this.listBoxEnfant1);
            this.groupBox1.Controls.Add(this.buttonOK);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(457, 438);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // FrmCategories
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(484, 452);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCategories";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selection Catégorie";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxMere;
        private System.Windows.Forms.ListBox listBoxEnfant1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ListBox listBoxEnfant2;
        private System.Windows.Forms.ListBox listBoxEnfant3;
        private System.Windows.Forms.Label labelCategorie;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
