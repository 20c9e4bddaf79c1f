/*
 * Collects a trimmed, non-empty keyword and a title-or-content choice, and closes with OK only
 * after both fields are set.
 */
using System;
using System.Windows.Forms;
using velveTo.Enum;

namespace velveTo.Forms
{
    /// <summary>
    /// 搜索记事：确定后由调用者读取keywords和searchType
    /// </summary>
    public partial class FrmSearchNote : Form
    {
        public string keywords;
        /// <summary>
        /// The default matches rb_byContent, which starts checked.
        /// </summary>
        public SearchType searchType = SearchType.byContent;

        public FrmSearchNote()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected, and the dialog stays open because DialogResult is
            // not set.
            if (txt_keywords.Text.Trim() == "")
            {
                MessageBox.Show("请输入要搜索的关键字", "提示");
                return;
            }
            keywords = txt_keywords.Text.Trim();
            searchType = rb_byTitle.Checked ? SearchType.byTitle : SearchType.byContent;
            this.DialogResult = DialogResult.OK;
        }
    }
}
