/*
 * Searches users by name, by XMID or at random on a background thread, and sends a friend request
 * to the selected result. btn_find_Click checks the input, disables the find button and starts a
 * Thread_findUser that holds this form. The worker reports back through refreshUserList, which
 * moves to the UI thread, re-enables the button and fills the list. btn_addFriend_Click asks for
 * verification text through FrmInputData and posts a message carrying that text and the chosen
 * group id.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using obbeRa;
using velveTo.Entities;
using velveTo.Public;
using velveTo.Threads;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 查找用户（按用户名模糊查找、按XMID或随机）并向选中的用户发送好友请求
    /// </summary>
    public partial class FrmFindUser : Form
    {
        public FrmFindUser()
        {
            InitializeComponent();
            // 对方同意后，会被加入这里选择的我的好友分组
            foreach (TreeNode node in Program.frmMain.tv_friends.Nodes)
            {
                if (node.Tag is FriendGroup)
                    cb_group.Items.Add(new FriendGroupWrapper((FriendGroup)node.Tag));
            }
            if (cb_group.Items.Count > 0)
                cb_group.SelectedIndex = 0;
        }

        private void btn_find_Click(object sender, EventArgs e)
        {
            Thread_findUser finder;
            if (rb_byName.Checked)
            {
                // A name search needs a keyword that is not blank after trimming.
                if (txt_keyword.Text.Trim() == "")
                {
                    MessageBox.Show("请输入要查找的用户名", "提示");
                    return;
                }
                finder = new Thread_findUser(this, 0, txt_keyword.Text.Trim(), 20, 1);
            }
            else if (rb_byXMID.Checked)
            {
                int xmid;
                // The keyword must parse as an int. Empty text or text such as "abc" is rejected
                // before any thread starts.
                if (!int.TryParse(txt_keyword.Text.Trim(), out xmid))
                {
                    MessageBox.Show("请输入正确的XMID", "提示");
                    return;
                }
                finder = new Thread_findUser(this, 1, xmid);
            }
            else
            {
                // The second argument differs per branch: 0 for name, 1 for XMID, 2 for random.
                finder = new Thread_findUser(this, 2, 20, 1);
            }
            // The button stays disabled until refreshUserList runs, which prevents overlapping
            // searches. The list is cleared so old rows do not mix with new results.
            btn_find.Enabled = false;
            lv_users.Items.Clear();
            Thread newThread = new Thread(new ThreadStart(finder.run));
            // As a background thread, it does not keep the process alive after the window closes.
            newThread.IsBackground = true;
            newThread.Start();
        }

        public delegate void refreshUserListHandler(User[] users);
        /// <summary>
        /// 由Thread_findUser在工作线程中调用；users为null表示查找失败
        /// </summary>
        public void refreshUserList(User[] users)
        {
            // Invoke calls this same method again on the UI thread and blocks the worker until it
            // finishes.
            if (this.InvokeRequired)
            {
                // 查找期间窗口可能已被关闭
                try
                {
                    this.Invoke(new refreshUserListHandler(refreshUserList), new object[] { users });
                }
                catch (Exception e)
                {
                    Logger.log(e.Message);
                }
                return;
            }
            // Re-enabled before the null check, so the user can retry after a failed search.
            btn_find.Enabled = true;
            if (users == null)
            {
                MessageBox.Show("查找用户失败，请稍后再试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (User user in users)
            {
                // 按XMID查找不到时，结果中只有一个null
                if (user == null)
                    continue;
                // The first column shows the XMID computed from the id. The User is kept in Tag
                // for btn_addFriend_Click.
                ListViewItem item = new ListViewItem(MultiUtils.getXMIDByID(user.id).ToString());
                item.SubItems.Add(user.name);
                item.SubItems.Add(user.nick);
                item.SubItems.Add(user.status);
                item.Tag = user;
                lv_users.Items.Add(item);
            }
            // The list is also empty when every returned entry was null.
            if (lv_users.Items.Count == 0)
                MessageBox.Show("没有找到符合条件的用户", "提示");
        }

        private void btn_addFriend_Click(object sender, EventArgs e)
        {
            if (lv_users.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要添加的用户", "提示");
                return;
            }
            User user = (User)lv_users.SelectedItems[0].Tag;
            // Compared by id, so the user's own record found in search is refused.
            if (user.id == Program.currentUser.id)
            {
                MessageBox.Show("不能添加自己为好友", "提示");
                return;
            }
            // No group is selected only when the main tree has no friend groups.
            if (cb_group.SelectedItem == null)
            {
                MessageBox.Show("请先新建一个好友分组", "提示");
                return;
            }
            FrmInputData frm = new FrmInputData("加为好友", "请输入验证信息", "我是" + Program.currentUser.name);
            // Cancelling the input dialog sends nothing.
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;
            // 内容格式为“验证信息|分组id”，对方同意后回传，我方据此把对方加入该分组
            obbeRa.Message msg = new obbeRa.Message();
            msg.type = 1;
            msg.sender_id = Program.currentUser.id;
            msg.target_id = user.id;
            // For example, the text " hello " and group 3 give "hello|3".
            msg.content = frm.m_data.Trim() + "|" + ((FriendGroupWrapper)cb_group.SelectedItem).id;
            msg.create_time = DateTime.Now;
            // A failed send is logged and reported, and nothing is retried.
            try
            {
                Program.getProxy().addMessage(msg, Program.key);
                MessageBox.Show("好友请求已发送", "提示");
            }
            catch (Exception ex)
            {
                Logger.log("发送好友请求失败：" + ex.Message);
                MessageBox.Show("发送好友请求失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
