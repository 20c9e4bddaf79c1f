using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// Modal progress box shown while bookmarks are loaded or updated. FrmMain keeps one instance:
    /// hideProcessDlg ends ShowDialog by setting DialogResult, which does not dispose it, so the next ShowDialog reuses it.
    /// </summary>
    public partial class FrmProcess : Form
    {
        public FrmProcess()
        {
            InitializeComponent();
        }
    }
}
