/*
 * Lists every friend group in the main window's tree except the group being deleted, so the user
 * can pick where its friends move. On confirmation it stores the chosen group's id in
 * move_groupID.
 */
using System;
using System.Windows.Forms;
using obbeRa;
using velveTo.Entities;

namespace velveTo.Forms
{
    /// <summary>
    /// 删除好友分组前选择另一个分组，被删分组中的好友将移入该分组；确定后调用者读取move_groupID
    /// </summary>
    public partial class FrmDelFriendGroup : Form
    {
        /// <summary>
        /// Meaningful only after the dialog closes with OK.
        /// </summary>
        public int move_groupID;

        public FrmDelFriendGroup(int groupId, string groupName)
        {
            InitializeComponent();
            lbl_info.Text = "删除分组“" + groupName + "”后，其中的好友将移动到：";
            foreach (TreeNode node in Program.frmMain.tv_friends.Nodes)
            {
                FriendGroup group = node.Tag as FriendGroup;
                // Excluding groupId stops the friends from being moved into the group that is
                // about to disappear.
                if (group != null && group.id != groupId)
                    cb_group.Items.Add(new FriendGroupWrapper(group));
            }
            if (cb_group.Items.Count > 0)
                cb_group.SelectedIndex = 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // If the deleted group is the only one, the list is empty, so OK stays blocked and
            // only Cancel can close the dialog.
            if (cb_group.SelectedItem == null)
            {
                MessageBox.Show("请选择目标分组", "提示");
                return;
            }
            move_groupID = ((FriendGroupWrapper)cb_group.SelectedItem).id;
            this.DialogResult = DialogResult.OK;
        }
    }
}
