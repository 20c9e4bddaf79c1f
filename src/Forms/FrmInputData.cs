/*
 * Shows a one-line prompt; only the OK button copies the box text into m_data, so on Cancel it
 * stays empty.
 */
using System;
using System.Windows.Forms;

namespace velveTo.Forms
{
    /// <summary>
    /// 通用的单行输入对话框：确定后由调用者读取m_data
    /// </summary>
    public partial class FrmInputData : Form
    {
        public string m_data = "";

        public FrmInputData(string caption, string prompt, string initialText)
        {
            InitializeComponent();
            this.Text = caption;
            this.lbl_prompt.Text = prompt;
            this.txt_data.Text = initialText;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Enter also reaches this handler, since btn_ok is the AcceptButton.
            m_data = txt_data.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
