/*
 * Shows an incoming friend request with the requester's name, an XMID computed from their id and
 * the request text. It also offers the main window's friend groups so the caller can read the
 * add-back choice and the target group.
 */
using System;
using System.Windows.Forms;
using obbeRa;
using velveTo.Entities;
using velveTo.Public;

namespace velveTo.Forms
{
    /// <summary>
    /// 处理收到的好友请求：接受返回OK，拒绝返回No；调用者读取cb_addFriend和cb_group
    /// </summary>
    public partial class FrmConfirmFriend : Form
    {
        public FrmConfirmFriend(User requester, string requestText)
        {
            InitializeComponent();
            txt_name.Text = requester.name;
            txt_xmid.Text = MultiUtils.getXMIDByID(requester.id).ToString();
            txt_requestText.Text = requestText;
            // Only top-level nodes of the main form's friend tree whose Tag is a FriendGroup are
            // offered. Other nodes are skipped.
            foreach (TreeNode node in Program.frmMain.tv_friends.Nodes)
            {
                if (node.Tag is FriendGroup)
                    cb_group.Items.Add(new FriendGroupWrapper((FriendGroup)node.Tag));
            }
            // 勾选“同时加对方为好友”时必须有选中的分组
            if (cb_group.Items.Count > 0)
                cb_group.SelectedIndex = 0;
            else
                cb_addFriend.Checked = cb_addFriend.Enabled = false;
        }

        /// <summary>
        /// Keeps the group list usable only while add-back is checked.
        /// </summary>
        private void cb_addFriend_CheckedChanged(object sender, EventArgs e)
        {
            cb_group.Enabled = cb_addFriend.Checked;
        }
    }
}
