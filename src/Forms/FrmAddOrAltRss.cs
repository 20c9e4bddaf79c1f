/*
 * Dialog for a channel's name and address; when view-only, both fields are read-only and OK acts
 * like cancel.
 */
using System;
using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// 新建或查看/修改频道：确定后由调用者读取txt_name和txt_url
    /// </summary>
    public partial class FrmAddOrAltRss : Form
    {
        bool m_viewOnly;

        public FrmAddOrAltRss(string caption, bool viewOnly)
        {
            InitializeComponent();
            this.Text = caption;
            m_viewOnly = viewOnly;
            // 公共频道仅可查看，不可修改
            txt_name.ReadOnly = viewOnly;
            txt_url.ReadOnly = viewOnly;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; view-only gives Cancel, the same
            // result as the cancel button.
            this.DialogResult = m_viewOnly ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
