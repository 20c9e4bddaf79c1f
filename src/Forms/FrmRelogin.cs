/*
 * The relogin button or Enter returns OK, and the exit button or Esc returns Cancel.
 */
using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// 帐号在其他地方登录时的提示：OK重新登录，Cancel退出程序
    /// </summary>
    public partial class FrmRelogin : Form
    {
        public FrmRelogin()
        {
            InitializeComponent();
        }
    }
}
