namespace VelmeTia
{
    partial class FrmInPutBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInPutBox));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInPut = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bttCancel = new System.Windows.Forms.Button();
            this.bttVal = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            // groupBox1
            this.groupBox1.Controls.Add(this.txtInPut);
            this.groupBox1.Location = new System.Drawing.Point(11, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;

            // txtInPut
            this.txtInPut.Location = new System.Drawing.Point(13, 16);
            this.txtInPut.Name = "txtInPut";
            this.txtInPut.Size = new System.Drawing.Size(364, 20);
            this.txtInPut.TabIndex = 0;

            // groupBox2
            this.groupBox2.Controls.Add(this.bttCancel);
            this.groupBox2.Controls.Add(this.bttVal);
            this.groupBox2.Location = new System.Drawing.Point(12, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(383, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            
            // bttCancel
            this.bttCancel.Image = Properties.Resources.cancel;
            this.bttCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttCancel.Location = new System.Drawing.Point(283, 10);
            this.bttCancel.Name = "bttCancel";
            this.bttCancel.Size = new System.Drawing.Size(93, 32);
            this.bttCancel.TabIndex = 2;
            this.bttCancel.Text = "&Annuler";
            this.bttCancel.UseVisualStyleBackColor = true;
            this.bttCancel.Click += new System.EventHandler(this.bttCancel_Click);
            
            //bttVal
            this.bttVal.Image = Properties.Resources.valide;
            this.bttVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttVal.Location = new System.Drawing.Point(12, 10);
            this.bttVal.Name = "bttVal";
            this.bttVal.Size = new System.Drawing.Size(93, 32);
            this.bttVal.TabIndex = 1;
            this.bttVal.Text = "&Valider";
            this.bttVal.UseVisualStyleBackColor = true;
            this.bttVal.Click += bttVal_Click;

            //this
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(406, 114);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInPutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmInPutBox";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtInPut;
        private System.Windows.Forms.Button bttVal;
        private System.Windows.Forms.Button bttCancel;
    }
}
