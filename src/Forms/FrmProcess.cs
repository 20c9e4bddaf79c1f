using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// Modal progress box shown while bookmarks are loaded or updated. FrmMain keeps one instance:
    /// hiding it ends ShowDialog without disposing it, so the next ShowDialog reuses it.
    /// </summary>
    public partial class FrmProcess : Form
    {
        public FrmProcess()
        {
            InitializeComponent();
        }
    }
}
