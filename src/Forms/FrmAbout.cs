/*
 * About dialog: the constructor fills the version label with a string built from the current
 * version.
 */
using System.Windows.Forms;
using velveTo.Public;

namespace velveTo.Forms
{
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
            this.lb_version.Text = "版本：" + MultiUtils.generateVersionString(Configuration.getCurrentVersion());
        }
    }
}
