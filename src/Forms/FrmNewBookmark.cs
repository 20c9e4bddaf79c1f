/*
 * Dialog that closes with OK or Cancel from its buttons, Enter or Esc.
 */
using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// 新建书签：确定后由调用者读取txt_name和txt_url
    /// </summary>
    public partial class FrmNewBookmark : Form
    {
        public FrmNewBookmark()
        {
            // Without this call the public text boxes stay null.
            InitializeComponent();
        }
    }
}
