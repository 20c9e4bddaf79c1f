/*
 * Lists the given wrappers and returns the chosen one's inner RssGroup. Each list entry shows its
 * wrapper's ToString text, since no DisplayMember is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using obbeRa;
using velveTo.Entities;

namespace velveTo.Forms
{
    /// <summary>
    /// 选择目标频道组：确定后由调用者读取selectedGroup
    /// </summary>
    public partial class FrmSelectRssGroups : Form
    {
        // 就是所选包装对象中的RssGroup本身，调用者按引用查找对应节点
        public RssGroup selectedGroup;

        /// <summary>
        /// Groups are listed in the given order. With an empty list, OK only ever shows the
        /// warning.
        /// </summary>
        public FrmSelectRssGroups(List<RssGroupWrapper> groups)
        {
            InitializeComponent();
            foreach (RssGroupWrapper rgw in groups)
            {
                lb_groups.Items.Add(rgw);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (lb_groups.SelectedItem == null)
            {
                MessageBox.Show("请选择一个频道组", "提示");
                return;
            }
            // The cast holds because only RssGroupWrapper items are added. Setting DialogResult
            // closes the modal dialog.
            selectedGroup = ((RssGroupWrapper)lb_groups.SelectedItem)._rssGroup;
            this.DialogResult = DialogResult.OK;
        }
    }
}
