/*
 * A one-field input dialog whose caller gives it a title and a key. The key, stored at
 * construction, decides what the validate button does, and "LOGINOUBLIE" is the only key handled.
 * For that key, the text must be non-empty and pass ToolKit.isAdresseEmail. It is then posted to
 * Parametre.sHTTPLoginOublie, and a message chosen from the reply is shown.
 */
using System;
using System.Windows.Forms;
using VelmeTia.Utilitaires;

namespace VelmeTia
{
    public partial class FrmInPutBox : Form
    {
        /// <summary>
        /// The key is compared only in bttVal_Click, and any value other than "LOGINOUBLIE" makes
        /// the validate button do nothing.
        /// </summary>
        private string sCrtkey = "";

        public FrmInPutBox(string sTitle, String skey)
        {
            InitializeComponent();
            // This runs after InitializeComponent so the ToolKit captions replace the designer's
            // default button texts; in the reverse order the designer texts would win.
            initialiseExtra();
            this.Text = sTitle;
            sCrtkey = skey;
        }        

        #region Functions

        private void initialiseExtra()
        {
            bttVal.Text = ToolKit.getLabelExtra("307");
            bttCancel.Text = ToolKit.getLabelExtra("305");
        }

        #endregion

        private void bttVal_Click(object sender, EventArgs e)
        {
            switch (sCrtkey)
            {
                case "LOGINOUBLIE":
                    // The empty check uses the untrimmed text, so input of spaces only passes here
                    // and is rejected by the e-mail check below, with the same message.
                    if (txtInPut.Text.Equals(""))
                    {
                        MessageBox.Show(ToolKit.getMessage("0::214"),ToolKit.getLabelExtra ("308"),MessageBoxButtons.OK ,MessageBoxIcon.Exclamation );
                    }
                    else if ( !ToolKit.isAdresseEmail (txtInPut.Text.Trim ()) )
                    {
                        MessageBox.Show(ToolKit.getMessage("0::214"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        var objHttp = new postHttp();
                        Cursor.Current = Cursors.WaitCursor;
                        // EscapeDataString keeps characters such as + or & in the address from
                        // being read as form field separators. The post runs on the UI thread,
                        // with the wait cursor shown until it returns.
                        var htmlResponse = objHttp.HttpPost(Parametre.sHTTPLoginOublie, "email=" + Uri.EscapeDataString(txtInPut.Text.Trim ()));
                        Cursor.Current = Cursors.Default;
                        // A reply starting with "1" serves as the message key itself; any other
                        // reply, an empty one included, shows message 215.
                        if (!htmlResponse.StartsWith("1"))
                        {
                            MessageBox.Show(ToolKit.getMessage("215"), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show(ToolKit.getMessage(htmlResponse), ToolKit.getLabelExtra("308"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;
            }
        }

        private void bttCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
