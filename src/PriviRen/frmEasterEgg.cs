using System.Windows.Forms;

namespace PriviRen
{
    /// <summary>
    /// The dialog that the search box opens
    /// </summary>
    public class frmEasterEgg : Form
    {
        public frmEasterEgg()
        {
            this.Text = "PriviRen";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
