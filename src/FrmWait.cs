using System.Drawing;
using System.Windows.Forms;

namespace VelmeTia
{
    /// <summary>
    /// A small wait window shown above the others during long work; one at a time.
    /// </summary>
    public class FrmWait : Form
    {
        private static FrmWait frmWait;
        private Label labelMessage;

        public FrmWait()
        {
            labelMessage = new Label();
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labelMessage);
            ClientSize = new Size(280, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        public static void ShowSplashScreen(string sMessage)
        {
            if (frmWait == null) frmWait = new FrmWait();
            frmWait.labelMessage.Text = sMessage;
            frmWait.Show();
            frmWait.Refresh();
        }

        /// <summary>
        /// Does nothing when no wait window is shown.
        /// </summary>
        public static void CloseSplashScreen()
        {
            if (frmWait == null) return;
            frmWait.Close();
            frmWait = null;
        }
    }
}
