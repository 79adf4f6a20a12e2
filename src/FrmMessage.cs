using System.Windows.Forms;

namespace VelmeTia
{
    /// <summary>
    /// The shared message window of Parametre.frmMessage.
    /// </summary>
    public class FrmMessage : Form
    {
    }
}
