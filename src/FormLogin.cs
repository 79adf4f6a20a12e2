/*
 * Shows the login dialog and checks that both fields are filled. It posts the credentials to
 * Parametre.sHTTPLogin, and on a reply that does not start with "0" it records the user in
 * Utilisateur, opens MDIMain and hides itself. When "remember" is checked, the user name and a
 * DPAPI-protected password go into the login XML file. If that file exists at Load, the form fills
 * the fields from it and calls doLogin at once, disabled meanwhile. Leaving the user box fills the
 * password from that file for a matching user.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using VelmeTia.Objtes;
using VelmeTia.Utilitaires;

namespace VelmeTia
{
    public class FormLogin : System.Windows.Forms.Form
    {

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.TextBox txtMotDePass;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bttCancel;
        private System.Windows.Forms.Button bttVal;
        private System.Windows.Forms.Label oubliePass;
        private System.Windows.Forms.CheckBox checkRemind;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormLogin()
        {
            //
            // Required for Windows Form Designer support
            //
           
            InitializeComponent();
            initialiseExtra();
            
        }
      
        /// <summary>
        /// Replaces the designer's fixed texts with labels looked up by key through
        /// ToolKit.getLabelExtra; "301".getLabelExtra() is the extension-method form of the same
        /// lookup.
        /// </summary>
        void initialiseExtra()
        {
            this.Text = ToolKit.getLabelExtra("300");
            oubliePass.Text = "301".getLabelExtra();
            lblUser.Text = ToolKit.getLabelExtra("302");
            lblPass.Text = ToolKit.getLabelExtra("303");
            bttVal.Text = ToolKit.getLabelExtra("304");
            bttCancel.Text = ToolKit.getLabelExtra("305");
            checkRemind.Text = ToolKit.getLabelExtra("221");
        }

        /// <summary>
        /// Checks the user box first, then the password box. At the first empty one it shows a
        /// warning, moves focus there and returns false. Text made only of spaces is not empty and
        /// passes.
        /// </summary>
        bool verifieLasaisie()
        {
            bool bControle = false;

            try
            {

                if (txtUser.Text.Equals(""))
                {
                    MessageBox.Show("0::210".getMessage(), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUser.Focus();
                    return bControle;
                }

                if (txtMotDePass.Text.Equals(""))
                {
                    MessageBox.Show("0::211".getMessage(), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMotDePass.Focus();
                    return bControle;
                }
                bControle = true;
            }
            catch { }
            // Reached with true only when both boxes are non-empty; an exception in the checks
            // also leaves false.
            return bControle;
        }

        private void bttVal_Click(object sender, System.EventArgs e)
        {
            doLogin();
        }

        /// <summary>
        /// follow HttpLOGIN Service and connect from
        /// </summary>
        public void doLogin()
        {
            bool bControle = verifieLasaisie();

            // The saved login file is deleted on failed validation, so a file holding a blank user
            // or password is not loaded and retried at the next start.
            if (!bControle)
            {
                ToolKit.deleteFile(Parametre.sDataFileLoginXml);
                // FormLogin_Load disables the form before an automatic login.
                this.Enabled = true;
                return;
            }

            postHttp http = new postHttp();

            Cursor.Current = Cursors.WaitCursor;

            FrmWait.ShowSplashScreen("333".getMessage());
            this.Enabled = false;
            // Both values are URI-escaped, so a password such as "a&b=c" is sent as "a%26b%3Dc"
            // and cannot split the form body into extra fields.
            string sMessage = http.HttpPost(Parametre.sHTTPLogin, "username=" + Uri.EscapeDataString(txtUser.Text) + "&password=" + Uri.EscapeDataString(txtMotDePass.Text));

            // Cursor, splash screen and Enabled are restored before the reply is examined, so both
            // the failure return and the success path start from a usable form.
            Cursor.Current = Cursors.Default;
            FrmWait.CloseSplashScreen();
            this.Enabled = true;
            // A reply starting with "0" is treated as a failure code and turned into text by
            // getMessage, like the local "0::210" keys. The form stays open and the saved login is
            // left as it was.
            if (sMessage.StartsWith("0"))
            {
                MessageBox.Show(sMessage.getMessage(), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The saved values are the box text as typed, while Utilisateur below keeps them
            // trimmed.
            if (checkRemind.Checked) { saveLogin(txtUser.Text, txtMotDePass.Text); }
            Utilisateur.sUser = txtUser.Text.Trim();
            Utilisateur.sPasswd = txtMotDePass.Text.Trim();
            // The person id comes from the server reply. It is then inserted before the extension
            // of sDataFileXmlOrg in the same directory: "data.xml" with id "42" gives
            // "data42.xml".
            Utilisateur.sPersonId = Utilisateur.getPersonId(sMessage);

            // pour les messages des ftp chaque personne doit disposer d'un xml local
            Parametre.sDataFileXml = Path.GetDirectoryName(Parametre.sDataFileXmlOrg) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(Parametre.sDataFileXmlOrg) + Utilisateur.sPersonId + Path.GetExtension(Parametre.sDataFileXmlOrg);

            // when the connection succeeded show MDI Main

            this.Enabled = false;

            // MDIMain becomes the program's main window through Parametre.frmMain. The login form
            // is only hidden, and stays disabled behind it.
            Parametre.frmMain = new MDIMain();
            Parametre.frmMain.Show();
            this.Hide();
        }

        /// <summary>
        /// this record the login password
        /// </summary>
        /// <param name="login"></param>
        /// <param name="pwd"></param>
        private void saveLogin(string login, string pwd)
        {

            System.Xml.XmlDocument xmlDoc;
            // The password is protected before anything is written, so the file never receives the
            // typed text.
            pwd = protegerMotDePasse(pwd);

            // On first use the directory and an empty configuration root are created, so the Load
            // and SelectSingleNode below find a document to work on.
            if (!System.IO.File.Exists(Parametre.sDataFileLoginXml))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Parametre.sDataFileLoginXml));
                creerXML();
            }


            xmlDoc = new XmlDocument();

            xmlDoc.Load(Parametre.sDataFileLoginXml);

            XmlNode root = xmlDoc.SelectSingleNode("/configuration");



            // User names match ignoring case. An existing entry only gets its pwd attribute
            // replaced, and the loop stops at the first match; otherwise a new login element is
            // appended.
            if( checkLogin( login ) )
            {

                XmlNodeList nodes = xmlDoc.SelectNodes("/configuration/login");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    String suser = node.Attributes["user"].InnerText;
                    if (login.ToUpper().Equals(suser.ToUpper()))
                    {
                        node.Attributes["pwd"].InnerText = pwd;
                        break;
                    }
                }

            }
            else
            {
                #region createXMLNoded
                XmlElement elt;
                XmlAttribute attr;
                elt = xmlDoc.CreateElement("", "login", "");
                attr = xmlDoc.CreateAttribute("user");
                elt.Attributes.Append(attr);
                // Item(0) and Item(1) address the attributes in the order they were appended:
                // user, then pwd.
                elt.Attributes.Item(0).Value = login;
                attr = xmlDoc.CreateAttribute("pwd");
                elt.Attributes.Append(attr);
                elt.Attributes.Item(1).Value = pwd;
                root.AppendChild(elt);
                #endregion
            }
           xmlDoc.Save(Parametre.sDataFileLoginXml);
        
        
        }
        /// <summary>
        /// The password as login.xml keeps it: protected for this Windows user (DPAPI), so the
        /// file alone does not give it away.
        /// </summary>
        private static string protegerMotDePasse(string pwd)
        {
            // Stored as Base64 of a DPAPI blob in CurrentUser scope with no extra entropy, so only
            // the same Windows account on this machine can unprotect it.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A password saved by protegerMotDePasse; one that an earlier version saved in clear is
        /// read as it is.
        /// </summary>
        private static string lireMotDePasse(string pwd)
        {
            try
            {
                // Text that is not Base64 raises FormatException. Base64 that is not a blob this
                // user can unprotect raises CryptographicException. In both cases the stored text
                // is returned unchanged.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(pwd), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException) { return pwd; }
            catch (CryptographicException) { return pwd; }
        }

        /// <summary>
        /// verify if user exist
        /// </summary>
        /// <param name="login"></param>
        /// <returns></returns>
        private string verifyLogin(string login)
        {
            // Returns "" when the file is missing or no entry matches. With several entries for
            // the same name ignoring case, the loop does not stop, so the last one wins.
            string strRet="";
            if (System.IO.File.Exists(Parametre.sDataFileLoginXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Parametre.sDataFileLoginXml);

                XmlNodeList nodes = xmlDoc.SelectNodes("/configuration/login");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    String suser = node.Attributes["user"].InnerText;
                    if (login.ToUpper().Equals(suser.ToUpper()))
                    {
                        strRet = lireMotDePasse(node.Attributes["pwd"].InnerText);
                    }

                }

            
            }
           

            return strRet;

        }
        /// <summary>
        /// True when any login entry's user equals the given name ignoring case; the file is loaded
        /// again, independently of the document saveLogin holds.
        /// </summary>
        private bool checkLogin(string login)
        {
            bool bIsExist = false;
            if (System.IO.File.Exists(Parametre.sDataFileLoginXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Parametre.sDataFileLoginXml);

                XmlNodeList nodes = xmlDoc.SelectNodes("/configuration/login");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    String suser = node.Attributes["user"].InnerText;
                    if (login.ToUpper().Equals(suser.ToUpper()))
                    {
                        bIsExist = true;
                    }
                }


            }
            return bIsExist;
        }

        /// <summary>
        /// creation du fichier loginXml
        /// </summary>
        /// <returns></returns>
        private bool creerXML()
        {
            // Writes an XML declaration and an empty configuration root, replacing any file at
            // that path; it always returns true.
            XmlDocument xmlDoc;
            XmlElement elt;
            xmlDoc = new XmlDocument();
            // declaration
            System.Xml.XmlNode docNode = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(docNode);
            // fin de la declaration 
            
            elt = xmlDoc.CreateElement("", "configuration", "");
            xmlDoc.AppendChild(elt);
            xmlDoc.Save(Parametre.sDataFileLoginXml);

            return true;
        }
       

        private void bttCancel_Click(object sender, System.EventArgs e)
        {
            // Ends the whole process with exit code 0 instead of closing only this form.
            Environment.Exit(0);
        }

        private void oubliePass_Click(object sender, System.EventArgs e)
        {
            // Opens FrmInPutBox modally with label key "306" and the "LOGINOUBLIE" argument; the
            // login form waits until it is closed.
            FrmInPutBox frm = new FrmInPutBox(ToolKit.getLabelExtra("306"),"LOGINOUBLIE");
            frm.ShowDialog();
        }

        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the user box submits just like the connect button.
            if (e.KeyCode == Keys.Return)
            {
                doLogin();
            }
        }

        private void txtMotDePass_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box submits as well.
            if (e.KeyCode == Keys.Return)
            {
                doLogin();
            }
        }

        private void txtUser_Leave(object sender, System.EventArgs e)
        {
            // The password box is always overwritten. It gets the saved password for this user, or
            // "" when the file or the entry is missing, so a password typed before the user name
            // is cleared.
            txtMotDePass.Text = verifyLogin(txtUser.Text);
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            
            // Without a saved login file the form just waits for the user.
            if (!System.IO.File.Exists(Parametre.sDataFileLoginXml)) return;
            // Disabled so nothing can be typed during the automatic login; doLogin re-enables it
            // on its failure paths.
            this.Enabled = false;

            try
            {
                parseloginXml();
                doLogin();
            
            }
            catch (Exception ex)
            {
                // An unreadable saved login is dropped, as doLogin drops one that fails its checks.
                ToolKit.deleteFile(Parametre.sDataFileLoginXml);
                // doLogin may have opened the splash before the exception, so it is closed here
                // too.
                FrmWait.CloseSplashScreen();
                this.Enabled = true;
                MessageBox.Show(ex.Message, ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void parseloginXml()
        {
            #region parse login

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Parametre.sDataFileLoginXml);

            //      lecture des valeurs et attribues authetification
            XmlNodeList nodes = xmlDoc.SelectNodes("/configuration/login");
            // Every entry is assigned in turn, so the fields end with the last entry's values.
            // With no entries the fields stay empty, and doLogin's validation then deletes the
            // file.
            foreach (System.Xml.XmlNode node in nodes)
            {
                this.txtUser.Text = node.Attributes["user"].InnerText;
                this.txtMotDePass.Text = lireMotDePasse(node.Attributes["pwd"].InnerText);
            }


            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposal; it is null when
            // there are none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkRemind = new System.Windows.Forms.CheckBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.txtMotDePass = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bttCancel = new System.Windows.Forms.Button();
            this.bttVal = new System.Windows.Forms.Button();
            this.oubliePass = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkRemind);
            this.groupBox1.Controls.Add(this.lblPass);
            this.groupBox1.Controls.Add(this.txtMotDePass);
            this.groupBox1.Controls.Add(this.lblUser);
            this.groupBox1.Controls.Add(this.txtUser);
            this.groupBox1.Location = new System.Drawing.Point(11, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // checkRemind
            // 
            this.checkRemind.AutoSize = true;
            this.checkRemind.Location = new System.Drawing.Point(10, 78);
            this.checkRemind.Name = "checkRemind";
            this.checkRemind.Size = new System.Drawing.Size(163, 17);
            this.checkRemind.TabIndex = 4;
            this.checkRemind.Text = "Se souvenir du mot de passe";
            this.checkRemind.UseVisualStyleBackColor = true;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(7, 45);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(71, 13);
            this.lblPass.TabIndex = 3;
            this.lblPass.Text = "Mot de passe";
            // 
            // txtMotDePass
            // 
            this.txtMotDePass.Location = new System.Drawing.Point(91, 42);
            this.txtMotDePass.Name = "txtMotDePass";
            this.txtMotDePass.Size = new System.Drawing.Size(156, 20);
            this.txtMotDePass.TabIndex = 2;
            this.txtMotDePass.UseSystemPasswordChar = true;
            this.txtMotDePass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMotDePass_KeyDown);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(7, 19);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(53, 13);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "Utilisateur";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(91, 16);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(156, 20);
            this.txtUser.TabIndex = 0;
            this.txtUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUser_KeyDown);
            this.txtUser.Leave += new System.EventHandler(this.txtUser_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bttCancel);
            this.groupBox2.Controls.Add(this.bttVal);
            this.groupBox2.Location = new System.Drawing.Point(12, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // bttCancel
            // 
            this.bttCancel.Image = global::VelmeTia.Properties.Resources.cancel;
            this.bttCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttCancel.Location = new System.Drawing.Point(153, 12);
            this.bttCancel.Name = "bttCancel";
            this.bttCancel.Size = new System.Drawing.Size(93, 32);
            this.bttCancel.TabIndex = 1;
            this.bttCancel.Text = "&Annuler";
            this.bttCancel.UseVisualStyleBackColor = true;
            this.bttCancel.Click += new System.EventHandler(this.bttCancel_Click);
            // 
            // bttVal
            // 
            this.bttVal.Image = global::VelmeTia.Properties.Resources.network1;
            this.bttVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttVal.Location = new System.Drawing.Point(6, 12);
            this.bttVal.Name = "bttVal";
            this.bttVal.Size = new System.Drawing.Size(93, 32);
            this.bttVal.TabIndex = 0;
            this.bttVal.Text = "&Connecter";
            this.bttVal.UseVisualStyleBackColor = true;
            this.bttVal.Click += new System.EventHandler(this.bttVal_Click);
            // 
            // oubliePass
            // 
            this.oubliePass.AutoSize = true;
            this.oubliePass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oubliePass.ForeColor = System.Drawing.Color.Blue;
            this.oubliePass.Location = new System.Drawing.Point(13, 6);
            this.oubliePass.Name = "oubliePass";
            this.oubliePass.Size = new System.Drawing.Size(240, 13);
            this.oubliePass.TabIndex = 2;
            this.oubliePass.Text = "Cliquez ici si vous avez oublié votre mot de passe";
            this.oubliePass.Click += new System.EventHandler(this.oubliePass_Click);
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(272, 189);
            this.Controls.Add(this.oubliePass);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
