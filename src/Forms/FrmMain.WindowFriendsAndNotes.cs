/*
 * Drives part of the main window: drag feedback in the bookmark list, the tray icon and window
 * lifecycle, friend groups and friends in tv_friends, handling of queued incoming messages, and
 * private notes with their tags. Server calls go through Program.getProxy() with Program.key.
 * Begin/End calls finish on a callback thread and add the new tree node or list item through
 * m_synchronizationContext.Send once the server has returned the id. setBlinkIcon, setTreeNodeText
 * and refreshNoteCount re-invoke themselves on the UI thread when called from workers. In
 * tv_friends, top-level nodes are tagged with FriendGroup and their children with FriendInfo; note
 * tag items hold a PrivateNoteTag, or null for a system tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using obbeRa;
using velveTo.Helper;
using XMUtils.Utils;
using velveTo.Entities;
using System.Security.Cryptography;
using velveTo.Threads;
using velveTo.Entity;
using velveTo.Public;
using velveTo.MemEntity;
using velveTo.DataEntity;
using System.Web;



namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
        
        /// <summary>
        /// Converts the screen drop position to list coordinates and moves the drag image through
        /// ImageList_DragMove. The image is offset by the list's position and the toolbar height:
        /// with Left 0, Top 30 and a 25-pixel toolbar, client point (10,40) moves the image to
        /// (10,35). A move is offered only while the cursor is over an existing item.
        /// </summary>
        private void lvBookmark_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = lv_bookmark.PointToClient(new Point(e.X, e.Y));
            APIWrapper.ImageList_DragMove(clientPoint.X - lv_bookmark.Left, clientPoint.Y - lv_bookmark.Top + tb_bookmark.Height);
            ListViewItem itemAt = this.lv_bookmark.GetItemAt(clientPoint.X, clientPoint.Y);
            if (itemAt == null)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Hides the drag image for this list and disables timer_for_drag, so its ticks stop once
        /// the cursor has left the list.
        /// </summary>
        private void lvBookmark_DragLeave(object sender, EventArgs e)
        {
            APIWrapper.ImageList_DragLeave(this.lv_bookmark.Handle);
            timer_for_drag.Enabled = false;
        }

        /// <summary>
        /// For a move, the standard drag cursors are turned off and the list shows the plain arrow.
        /// Any other effect keeps the system drag cursors.
        /// </summary>
        private void lvBookmark_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;
                lv_bookmark.Cursor = Cursors.Default;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        /// <summary>
        /// Returns the bookmark navigation node for a folder, matching by displayed name rather
        /// than by any id. Example: folder B inside folder A gives nameDependency ["B","A"]; the
        /// loop then finds A under the root and B under A. If a level has no match, result stays on
        /// the last node found, so the deepest match is returned. With duplicate sibling names, the
        /// first one wins.
        /// </summary>
        private TreeNode getTreeNodeOfFolder(MemPriFolder folder)
        {
            if (folder == null)
            {
                return null;
            }
            else
            {
                //get name dependency
                List<string> nameDependency = new List<string>();
                MemPriFolder current=folder;
                // Climbs toward the root, collecting names from leaf to root. The chain must reach
                // a folder whose data is null before a null parent, because current.parent is
                // dereferenced on every step.
                while (current.data!=null)
                {
                    nameDependency.Add(current.data.name);
                    current = current.parent;
                }

                //find corresponding tree node
                TreeNode result = this.tv_bookmarkNav.Nodes[0];//start from root node
                // Walks the names in reverse, so matching starts at the top-level folder just
                // below the root node.
                for (int i = nameDependency.Count - 1; i >= 0; i--)
                {
                    TreeNode curNode = result;
                    foreach (TreeNode item in curNode.Nodes)
                    {
                        if (item.Text == nameDependency[i])
                        {
                            result = item;
                            break;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Return submits the edit by clicking btnUpdate. Any other key goes to base.OnKeyDown,
        /// which raises the form's own KeyDown handlers.
        /// </summary>
        private void txt_url_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnUpdate.PerformClick();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Same Return-to-submit behaviour as the URL box, so either field can commit the edit.
        /// </summary>
        private void txt_ObjName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnUpdate.PerformClick();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Aborts each background worker through MiscUtil.abortThread, including every web
        /// thumbnail thread. It then stops the tray blinking and shows the offline icon, because
        /// online is passed as false.
        /// </summary>
        private void stopAllThread()
        {
            MiscUtil.abortThread(this.m_thdSub_processBookmark);
            MiscUtil.abortThread(this.m_thdSub_processLocalMsg);
            MiscUtil.abortThread(this.m_thdSub_commWithRemote);
            MiscUtil.abortThread(this.m_thdSub_loadFriendSharedBKs);
            MiscUtil.abortThread(this.m_thdSub_loadRssData);
            MiscUtil.abortThread(this.m_thdSub_loadNotes);
            foreach (Thread thread in this.m_thdSub_getWebThumbnails)
            {
                MiscUtil.abortThread(thread);
            }
            setBlinkIcon(false, false);
        }
     

        /// <summary>
        /// Runs only when the form really closes (see FrmMain_FormClosing). It stops the proxy
        /// helper if one exists and unregisters hotkeys when they are configured. A hotkey failure
        /// is only logged, so the appbar release and the logout still run. Logout is skipped in
        /// offline mode.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {               
            if (this.proxyHelper != null)
            {
                this.proxyHelper.stopService();
            }
            if (Configuration.useHotKey)
            {
                try
                {
                    UnregisterHotkeys();
                }
                catch (Exception ex)
                {
                    Logger.log("Exception: " + ex.Message);
                }
            }
            this.RegisterAppBar(false);
            if (!this.m_isOffLineUse)
            {
                Program.logout();
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless mi_exit has set m_closeWnd, closing is cancelled and the window is minimized.
            // FrmMain_SizeChanged then hides it, so the close button sends the app to the tray
            // instead of exiting.
            if (!this.m_closeWnd)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void mi_faq_Click(object sender, EventArgs e)
        {
            // The FAQ file is looked up in the application's startup folder. If it exists,
            // Process.Start opens it with the shell's associated program; if not, the user gets a
            // message instead.
            string path = Application.StartupPath + @"\" + MultiUtils.FAQ_FILE;
            FileInfo info = new FileInfo(path);
            if (!info.Exists)
            {
                MessageBox.Show(LanguageUtil.translate("没有找到常见问题文件。用户可以在XXMark主页上找到更多信息。"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                Process.Start(info.FullName);
            }
        }

        

        private void mi_about_Click(object sender, EventArgs e)
        {
            new FrmAbout().ShowDialog(this);
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Hiding on minimize removes the window from the taskbar, so the only way back is the
            // tray icon or mi_showPanel.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A tray double-click first handles the newest pending message, one per double-click.
            // Only when the queue is empty does it open the panel.
            if (MessageManager.UniqueInstance._msgs.Count > 0)
            {
                processLastMessage();
            }
            else
            {
                this.mi_showPanel.PerformClick();
            }
        }

        private void mi_showPanel_Click(object sender, EventArgs e)
        {
            // Show must come before restoring the state, because a minimized window was hidden by
            // FrmMain_SizeChanged. Activate runs either way, to bring an already visible window to
            // the front.
            if (this.WindowState == FormWindowState.Minimized)
            {
                base.Show();
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void mi_exit_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, otherwise FrmMain_FormClosing would cancel the
            // close and minimize instead.
            this.m_closeWnd = true;
            this.Close();
        }

        private void mi_sysSetting_Click(object sender, EventArgs e)
        {
            this.systemSettingToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Suggests the first free default group name among the top-level nodes, then asks the user
        /// to confirm or edit it. Example: if the base name and "base (1)" both exist, the first
        /// pass moves to "(1)" with count 2, the second moves to "(2)" with count 3, and "(2)" is
        /// free. No node is added here; OnaddFriendGroupComplete adds it once the server returns
        /// the id.
        /// </summary>
        private void addFriendGroup()
        {
            if (this.m_isOffLineUse)
            {
                return;
            }
            string name = LanguageUtil.translate(MultiUtils.DEFAULT_FRIENDGROUP_NAME);
            int count = 1;
            bool available = false;
            while (!available)
            {
                available = true;
                foreach (TreeNode node in tv_friends.Nodes)
                {                    
                    if (node.Text == name)
                    {
                        available = false;
                        break;
                    }
                }
                if (available)
                {
                    break;
                }
                name = LanguageUtil.translate(MultiUtils.DEFAULT_FRIENDGROUP_NAME) + " (" + count.ToString() + ")";
                count++;
            }

            FrmInputData frm = new FrmInputData(LanguageUtil.translate("新建好友分组"), LanguageUtil.translate("分组名称"),name);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                FriendGroup friendgroup = new FriendGroup();
                friendgroup.name = frm.m_data.Trim();
                friendgroup.uid = Program.currentUser.id;
                // The group itself is the async state, so the completion callback can set its id
                // and show its name.
                Program.getProxy().BeginaddFriendGroup(friendgroup, Program.key, new AsyncCallback(OnaddFriendGroupComplete), friendgroup);
            }
        }

        /// <summary>
        /// Runs on the async callback thread. EndaddFriendGroup supplies the server id before the
        /// node is built. Send blocks until the UI thread has added the node, and the node is
        /// tagged with the group so that deletion and friend placement can find it by id later.
        /// </summary>
        private void OnaddFriendGroupComplete(IAsyncResult result)
        {
            FriendGroup group = result.AsyncState as FriendGroup;
            group.id= Program.getProxy().EndaddFriendGroup(result);
            result.AsyncWaitHandle.Close();

            SendOrPostCallback callBack = delegate(object state)
            {
                TreeNode node = this.tv_friends.Nodes.Add(group.name);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.Tag = group;
            };

            this.m_synchronizationContext.Send(callBack, null);
        }

        private void timer_blink_Tick(object sender, EventArgs e)
        {
            // Each tick swaps between the online icon and the blank icon; m_blinkNextOnline
            // records which one comes next.
            if (this.m_blinkNextOnline)
            {
                this.notifyIcon.Icon = this.m_IconOnline;
                this.m_blinkNextOnline = false;
            }
            else
            {
                this.notifyIcon.Icon = this.m_IconBlank;
                this.m_blinkNextOnline = true;
            }
        }

        /// <summary>
        /// Make the icon blink/stop blinking
        /// </summary>
        /// <param name="enabled">to enable or disable the blinking function</param>
        /// <param name="online">when blinking stops, this parameter indicates whether the online or offline icon is shown</param>
        public void setBlinkIcon(bool enabled, bool online)
        {
            // Worker threads are marshalled synchronously onto the UI thread. A disposed form is
            // left alone, so late callers after shutdown do not touch the icon. Enabling only
            // starts the timer; disabling also sets the final icon.
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new setBlinkIconHandler(this.setBlinkIcon), new object[] { enabled, online });
            }
            else if (!(Program.frmMain.IsDisposed))
            {
                this.timer_blink.Enabled = enabled;
                if (!enabled)
                {
                    if (online)
                    {
                        this.notifyIcon.Icon = this.m_IconOnline;
                    }
                    else
                    {
                        this.notifyIcon.Icon = this.m_IconOffline;
                    }
                }
            }
        }

        /// <summary>
        /// Safe entry point for worker threads to rename a tree node. It re-invokes itself on the
        /// UI thread, and a null node is ignored.
        /// </summary>
        public void setTreeNodeText(TreeNode node, string text)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new setTreeNodeTextHandler(this.setTreeNodeText), new object[] { node, text });
            }
            else if (node != null)
            {
                node.Text = text;
            }
        }

        /// <summary>
        /// A top-level node is a friend group and a child node is a friend. Groups and friends are
        /// removed from the tree right away, without waiting for the server's async delete to
        /// finish. If starting the server call throws, the error is only logged.
        /// </summary>
        private void deleteDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tv_friends.SelectedNode;
            if (node != null)
            {
                if (node.Parent == null)
                {
                    // At least one group must remain, so deleting the last top-level node is
                    // refused.
                    if (this.tv_friends.Nodes.Count == 1)
                    {
                        MessageBox.Show(LanguageUtil.translate("您至少需要保留一个好友分组。"), LanguageUtil.translate("提示"));
                    }
                    else
                    {
                        FriendGroup group = (FriendGroup)node.Tag;
                        FrmDelFriendGroup frm = new FrmDelFriendGroup(group.id,node.Text);
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {                            
                            try
                            {
                                // FrmDelFriendGroup supplies move_groupID, the group that receives
                                // this group's friends. The server is told about the same move.
                                Program.getProxy().deleteFriendGroupAsync(group.id, frm.move_groupID,Program.key, new object());
                            }
                            catch (Exception exception)
                            {
                                Logger.log(exception.Message);
                            }

                            TreeNode target = null;
                            // Finds the destination group's node by FriendGroup id among the
                            // top-level nodes.
                            foreach (TreeNode item in tv_friends.Nodes)
                            {
                                if (((FriendGroup)(item.Tag)).id == frm.move_groupID)
                                {
                                    target = item;
                                    break;
                                }
                            }
                            // The children are copied to an array first, because each Remove
                            // changes node.Nodes and would break a loop over that collection.
                            TreeNode[] friendNodes = new TreeNode[node.Nodes.Count];
                            node.Nodes.CopyTo(friendNodes, 0);
                            foreach (TreeNode item in friendNodes)
                            {
                                // Each friend's group_id is changed along with its node, so the
                                // cached FriendInfo matches its new parent group.
                                item.Remove();
                                ((FriendInfo)item.Tag).group_id = frm.move_groupID;
                                target.Nodes.Add(item);
                            }
                            node.Remove();
                        }
                    }
                    // Ends here so that a group node never reaches the friend-deletion branch
                    // below.
                    return;
                }
                // Friend branch: after confirmation, the node is removed and the FriendInfo is
                // dropped from BufferManager's friend list.
                FriendInfo info = (FriendInfo)node.Tag;
                if (MessageBox.Show(LanguageUtil.translate("确定要删除好友") + ": " + info.remark + "?", LanguageUtil.translate("提示"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    try
                    {
                        Program.getProxy().deleteFriendAsync(info.id, Program.key, new object());
                    }
                    catch (Exception exception)
                    {
                        Logger.log(exception.Message);
                    }
                    node.Remove();
                    BufferManager.UniqueInstance.friendInfos.Remove(info);
                }
            }
        }

        /// <summary>
        /// Handles only the newest (last) queued message. The sender is first cached in
        /// _user_buffer, replacing any earlier copy under the same id. Dispatch then follows the
        /// message type: 1 is a friend request, 2 an acceptance, 3 a rejection, then Common (chat),
        /// 0 (system) and anything else. Afterwards the message is deleted on the server and
        /// locally.
        /// </summary>
        private void processLastMessage()
        {
            if (MessageManager.UniqueInstance._msgs.Count != 0)
            {
                LocalMessage localMsg = MessageManager.UniqueInstance._msgs[MessageManager.UniqueInstance._msgs.Count - 1];
                User user = localMsg._msg.sender;
                if (BufferManager.UniqueInstance._user_buffer.ContainsKey(user.id))
                {
                    BufferManager.UniqueInstance._user_buffer[user.id] = user;
                }
                else
                {
                    BufferManager.UniqueInstance._user_buffer.Add(user.id, user);
                }
                // A request's content has the form "text|groupId", and the text before the last
                // '|' is shown in the confirm dialog. Example: "abc|7" shows "abc". Both replies
                // send back the unchanged content, which lets the type 2 branch read the group id
                // again. OK sends type 2, No sends type 3, and any other result sends no reply,
                // although the message is still deleted below.
                if (localMsg._msg.type == 1)
                {
                    int pos = localMsg._msg.content.LastIndexOf("|");
                    string name = localMsg._msg.content.Substring(0, pos);
                    FrmConfirmFriend frm = new FrmConfirmFriend(user, name);
                    DialogResult confirmResult = frm.ShowDialog(this);
                    if (confirmResult == DialogResult.OK)
                    {
                        obbeRa.Message acceptReply = new obbeRa.Message();
                        acceptReply.sender_id = Program.currentUser.id;
                        acceptReply.target_id = localMsg._msg.sender_id;
                        acceptReply.type = 2;
                        acceptReply.create_time = DateTime.Now;
                        acceptReply.content = localMsg._msg.content;
                        try
                        {
                            Program.getProxy().addMessageAsync(acceptReply, Program.key, new object());
                            // When the user also chose to add the requester back, the new friend
                            // goes into the group picked in the dialog. OnaddFriendComplete adds
                            // the tree node after the server returns an id.
                            if (frm.cb_addFriend.Checked)
                            {
                                FriendInfo info = new FriendInfo();
                                info.friend_id = user.id;
                                FriendGroupWrapper selectGroup = (FriendGroupWrapper)frm.cb_group.SelectedItem;
                                info.group_id = selectGroup.id;
                                info.friend = user;
                                info.remark = user.name;
                                Program.getProxy().BeginaddFriend(info,Program.key,new AsyncCallback(this.OnaddFriendComplete),info);
                            }
                        }
                        catch (Exception exception)
                        {
                            Logger.log(exception.Message);
                        }
                    }
                    else if (confirmResult == DialogResult.No)
                    {
                        obbeRa.Message rejectReply = new obbeRa.Message();
                        rejectReply.sender_id = Program.currentUser.id;
                        rejectReply.target_id = localMsg._msg.sender_id;
                        rejectReply.type = 3;
                        rejectReply.create_time = DateTime.Now;
                        rejectReply.content = localMsg._msg.content;
                        try
                        {
                            Program.getProxy().addMessageAsync(rejectReply, Program.key, new object());
                        }
                        catch (Exception exception)
                        {
                            Logger.log(exception.Message);
                        }
                    }
                }
                else if (localMsg._msg.type == 2)
                {
                    MessageBox.Show(user.name + " " + LanguageUtil.translate("同意了你的添加好友请求"), LanguageUtil.translate("提示"));
                    // Reads the group id after the last '|' of the echoed content. Example:
                    // "abc|7" gives fid 7.
                    int pos = localMsg._msg.content.LastIndexOf("|");
                    string strfid = localMsg._msg.content.Substring(pos + 1, localMsg._msg.content.Length - pos - 1);
                    int fid = int.Parse(strfid);
                    bool found_fid = false;
                    foreach (TreeNode node in tv_friends.Nodes)
                    {
                        FriendGroup fgroup = (FriendGroup)node.Tag;
                        if (fgroup.id == fid)
                        {
                            found_fid = true;
                            break;
                        }
                    }
                    // If no top-level group has that id, the first group is used instead. With no
                    // groups at all, the method returns before the deletion below, so the message
                    // stays queued.
                    if (!found_fid)
                    {
                        if (tv_friends.Nodes.Count == 0)
                        {
                            MessageBox.Show("添加好友失败。请至少新建一个好友分组", "提示");
                            return;
                        }
                        fid = ((FriendGroup)(tv_friends.Nodes[0].Tag)).id;
                    }
                    FriendInfo info = new FriendInfo();
                    info.friend_id = localMsg._msg.sender_id;
                    info.group_id = fid;
                    info.remark = user.name;
                    info.friend = user;
                    try
                    {
                        // The id the service gives is kept, so that editing or deleting this
                        // friend later in the session reaches the service.
                        info.id = Program.getProxy().addFriend(info, Program.key);
                        BufferManager.UniqueInstance.friendInfos.Add(info);
                        foreach (TreeNode node in tv_friends.Nodes)
                        {
                            if (((FriendGroup)(node.Tag)).id == fid)
                            {
                                string content = info.remark;
                                // The node text is the remark, followed by the trimmed status in
                                // parentheses when there is one. Example: remark "abc" with status
                                // "busy" becomes "abc(busy)".
                                if (info.friend.status.Trim() != "")
                                {
                                    content += "(" + info.friend.status.Trim() + ")";
                                }
                                TreeNode friendNode = new TreeNode(content);
                                friendNode.Tag = info;
                                friendNode.ImageIndex = 2;
                                friendNode.SelectedImageIndex = 2;
                                node.Nodes.Add(friendNode);
                                break;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.log(exception.Message);
                    }
                }
                else if (localMsg._msg.type == 3)
                {
                    MessageBox.Show(user.name + LanguageUtil.translate("拒绝了您的添加好友请求"), LanguageUtil.translate("提示"));
                }
                else if (localMsg._msg.type == (int)MsgType.Common)
                {
                    // Reuses an open chat window for this sender or creates a new one, then shows
                    // the message in it.
                    FrmChat chatform = this.findChatForm(localMsg._msg.sender_id);
                    if (chatform == null)
                    {
                        chatform = newChatForm(localMsg._msg.sender_id, null);
                    }
                    chatform.Show();
                    this.showMsgInChatForm(chatform, localMsg._msg, true);
                    chatform.Activate();
                }
                else if (localMsg._msg.type == 0)
                {
                    MessageBox.Show(localMsg._msg.content, "系统消息");
                }
                else
                {
                    MessageBox.Show(LanguageUtil.translate("未知的消息类型") + ": " + localMsg._msg.type + ". " + LanguageUtil.translate("请更新你的XXMark版本"), LanguageUtil.translate("提示"));
                }
                try
                {
                    // Deletion runs even when the user cancelled the dialog, so each message is
                    // handled once. If starting the server delete throws, the local removal is
                    // skipped as well and the message stays queued.
                    Logger.log("Deleting message with id = " + localMsg._msg.id + "...");
                    Program.getProxy().delMessageAsync(localMsg._msg.id, Program.key, new object());
                    Logger.log("done");
                    // The shared list is locked so that removing the message and recording its id
                    // in _dealed_msgIDs happen together for any code that locks the same list. The
                    // Contains check keeps the id from being added twice.
                    lock (MessageManager.UniqueInstance._msgs)
                    {
                        MessageManager.UniqueInstance._msgs.Remove(localMsg);
                        if (!MessageManager.UniqueInstance._dealed_msgIDs.Contains(localMsg._msg.id))
                        {
                            MessageManager.UniqueInstance._dealed_msgIDs.Add(localMsg._msg.id);
                        }
                    }
                }
                catch (Exception error)
                {
                    Logger.log("删除消息失败，可能会导致消息重复接收。" + error.Message);
                }
                // The tray stops blinking and shows the online icon only once every queued message
                // has been handled.
                if (MessageManager.UniqueInstance._msgs.Count == 0)
                {
                    this.setBlinkIcon(false, true);
                }
            }
        }

        /// <summary>
        /// Runs on the async callback thread. It stores the server id and adds the friend to
        /// BufferManager before switching to the UI thread. The node goes under the top-level group
        /// whose id equals group_id; if none matches, no node is added.
        /// </summary>
        private void OnaddFriendComplete(IAsyncResult result)
        {
            FriendInfo friendInfo = (FriendInfo)result.AsyncState;
            friendInfo.id= Program.getProxy().EndaddFriend(result);
            BufferManager.UniqueInstance.friendInfos.Add(friendInfo);
            
            SendOrPostCallback callBack = delegate(object state)
            {
                //show new friend in tree
                foreach (TreeNode node in this.tv_friends.Nodes)
                {
                    if (((FriendGroup)node.Tag).id == friendInfo.group_id)
                    {
                        string content = friendInfo.remark;
                        if (friendInfo.friend.status.Trim() != "")
                        {
                            content += "(" + friendInfo.friend.status.Trim() + ")";
                        }
                        TreeNode tn = new TreeNode(content);
                        tn.Tag = friendInfo;
                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        node.Nodes.Add(tn);
                        break;
                    }
                }
            };
            
            this.m_synchronizationContext.Send(callBack, null);
        }

        private void sendMessageSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works only on friend nodes, which have a parent, and opens the existing chat window
            // for that friend when there is one.
            TreeNode node = this.tv_friends.SelectedNode;
            if ((node != null) && (node.Parent != null))
            {
                FriendInfo info = (FriendInfo)node.Tag;
                FrmChat chatform = this.findChatForm(info.friend_id);
                if (chatform == null)
                {
                    chatform = newChatForm(info.friend_id, info.remark);
                }
                chatform.Show();
                chatform.Activate();
            }
        }

        /// <summary>
        /// All detail fields and both lists are cleared first, so selecting a group node leaves the
        /// panel empty. For a friend, topics for the current month and the friend's shared
        /// bookmarks are then loaded on the existing worker thread fields.
        /// </summary>
        private void tv_friends_AfterSelect(object sender, TreeViewEventArgs e)
        {
            txt_friendXMID.Text = "";
            txt_friendName.Text = "";
            txt_friendNick.Text = "";
            txt_friendRemark.Text = "";
            txt_friendSelfRemark.Text = "";
            lv_friendTopics.Items.Clear();
            lv_friendSharedBookmark.Items.Clear();
            if (e.Node.Tag.GetType() == typeof(FriendInfo))
            {
                FriendInfo fInfo = (FriendInfo)e.Node.Tag;
                txt_friendXMID.Text = MultiUtils.getXMIDByID(fInfo.friend_id).ToString();
                txt_friendName.Text = fInfo.friend.name;
                txt_friendNick.Text = fInfo.friend.nick;
                txt_friendRemark.Text = fInfo.remark;
                txt_friendSelfRemark.Text = fInfo.friend.remark;

                topicTime = DateTime.Now;
                lb_TopicTime.Text = topicTime.Year.ToString() + "年" + topicTime.Month + "月";
                //获取话题
                DateTime start = new DateTime(topicTime.Year, topicTime.Month, 1);
                DateTime end = start.AddMonths(1).AddDays(-1);
                Thread_loadTopicsByTime thread_loadTopics = new Thread_loadTopicsByTime(fInfo.friend_id, start, end);                
                MiscUtil.startThread(m_thdSub_loadFriendTopics, thread_loadTopics.run);
                //获取分享的收藏夹
                Thread_loadFriendSharedBookmarks thread_loadSharedBookmarks = new Thread_loadFriendSharedBookmarks(fInfo.friend_id);
                MiscUtil.startThread(m_thdSub_loadFriendSharedBKs, thread_loadSharedBookmarks.run);
            }
        }

        private void tv_friends_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Group nodes have no parent and are ignored. A friend node opens the chat window,
            // reusing an open one when it exists.
            if (e.Node.Parent != null)
            {
                FriendInfo info = (FriendInfo)e.Node.Tag;
                FrmChat chatform = this.findChatForm(info.friend_id);
                if (chatform == null)
                {
                    chatform = newChatForm(info.friend_id, info.remark);
                }
                chatform.Show();
                chatform.Activate();
            }
        }

        /// <summary>
        /// Offline mode does nothing. A blank name is rejected. The list item is added only in
        /// OnaddPrivateNoteTagComplete, once the server has returned the tag id.
        /// </summary>
        private void btn_newNoteTag_Click(object sender, EventArgs e)
        {
            if (this.m_isOffLineUse)
            {
                return;
            }
            FrmInputData frm = new FrmInputData(LanguageUtil.translate("新建标签"), LanguageUtil.translate("标签名称"), null);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (frm.m_data.Trim() == "")
                {
                    MessageBox.Show("请输入标签名称", "提示");
                    return;
                }

                PrivateNoteTag ptag = new PrivateNoteTag();
                ptag.name = frm.m_data.Trim();
                ptag.uid = Program.currentUser.id;
                Program.getProxy().BeginaddPrivateNoteTag(ptag, Program.key, new AsyncCallback(OnaddPrivateNoteTagComplete),ptag);
            }
        }

        /// <summary>
        /// Runs on the async callback thread. The tag gets its server id before the UI thread adds
        /// the list item with image 6 and the tag attached.
        /// </summary>
        private void OnaddPrivateNoteTagComplete(IAsyncResult result)
        {
            PrivateNoteTag tag = result.AsyncState as PrivateNoteTag;
            tag.id = Program.getProxy().EndaddPrivateNoteTag(result);
            result.AsyncWaitHandle.Close();
            
            SendOrPostCallback callBack = delegate(object state)
            {
                ListViewItem item = this.lv_noteTagList.Items.Add(tag.name);
                item.ImageIndex = 6;
                item.Tag = tag;
            };

            this.m_synchronizationContext.Send(callBack, null);
        }

        private void btn_altNoteTag_Click(object sender, EventArgs e)
        {
            if (lv_noteTagList.SelectedItems.Count == 0)
            {
                MessageBox.Show(LanguageUtil.translate("请选择一个标签"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Only the first selected tag is renamed. A null Tag marks a system tag, and such tags
            // cannot be changed.
            PrivateNoteTag ptag = (PrivateNoteTag)lv_noteTagList.SelectedItems[0].Tag;
            if (ptag == null)
            {
                MessageBox.Show("系统标签不能修改", "提示");
                return;
            }

            FrmInputData frm = new FrmInputData(LanguageUtil.translate("修改标签"), LanguageUtil.translate("标签名称"), ptag.name);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The list text is updated whether or not the server call started, because a
                // failure is only logged.
                ptag.name = frm.m_data;
                try
                {
                    Program.getProxy().updatePrivateNoteTagAsync(ptag,Program.key, new object());
                }
                catch (Exception exception)
                {
                    Logger.log(exception.Message);
                }
                lv_noteTagList.SelectedItems[0].Text = ptag.name;
            }
        }

        private void btn_delNoteTag_Click(object sender, EventArgs e)
        {
            if (lv_noteTagList.SelectedItems.Count == 0)
            {
                MessageBox.Show("请首先选择要删除的标签","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("确实要删除选中的标签？这不会删除标签下的记事。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {                
                // Every selected tag is handled. Each system tag shows its own message and is
                // skipped, while the others are deleted on the server and removed from the list.
                // Notes under a deleted tag are kept.
                foreach (ListViewItem item in lv_noteTagList.SelectedItems)
                {
                    PrivateNoteTag ptag = (PrivateNoteTag)item.Tag;
                    if (ptag == null)
                    {
                        MessageBox.Show("系统标签不能删除", "提示");
                        continue;
                    }
                    try
                    {
                        Program.getProxy().deletePrivateNoteTagAsync(ptag.id, Program.key, new object());
                    }
                    catch (Exception exception)
                    {
                        Logger.log(exception.Message);
                    }
                    item.Remove();
                }
            }
        }

        private void btn_newNote_Click(object sender, EventArgs e)
        {
            openNewNoteWnd();
        }

        /// <summary>
        /// When the tag tab (index 1) is active and tags are selected, the new note window starts
        /// with those tags, and a selected system tag adds a null entry. Otherwise it gets no tags.
        /// The window is modeless.
        /// </summary>
        private void openNewNoteWnd()
        {
            if (this.m_isOffLineUse)
            {
                return;
            }
            PrivateNoteTag[] tags = null;
            if ((this.tabControl_note.SelectedIndex == 1) && (this.lv_noteTagList.SelectedItems.Count > 0))
            {
                tags = new PrivateNoteTag[this.lv_noteTagList.SelectedItems.Count];
                for (int i = 0; i < this.lv_noteTagList.SelectedItems.Count; i++)
                {
                    tags[i] = (PrivateNoteTag)this.lv_noteTagList.SelectedItems[i].Tag;
                }
            }
            FrmAddOrAltNote note = new FrmAddOrAltNote(null, tags);
            note.Show();
            note.Activate();
        }

        private void lv_noteTagList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected tag drives the note list, and clearing the selection leaves
            // the list as it is.
            if (lv_noteTagList.SelectedItems.Count == 0)
            {
                return;
            }
            refreshNotesByTag(lv_noteTagList.SelectedItems[0]);
        }

        public void refreshNotesByTag(ListViewItem tagItem)
        {
            // Notes load on the m_thdSub_loadNotes worker rather than on the UI thread.
            Thread_loadNotes thread = new Thread_loadNotes(tagItem);
            MiscUtil.startThread(this.m_thdSub_loadNotes, thread.loadByTagItem);
        }

        private void btn_altNote_Click(object sender, EventArgs e)
        {
            // Opens a modeless edit window for the first selected note.
            if (lv_noteList.SelectedItems.Count == 0)
            {
                return;
            }
            PrivateNote selNote = (PrivateNote)lv_noteList.SelectedItems[0].Tag;
            FrmAddOrAltNote note = new FrmAddOrAltNote(selNote, null);
            note.Show();
        }

        private void lv_noteList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_noteList.SelectedItems.Count > 0)
            {
                string detail = ((PrivateNote)lv_noteList.SelectedItems[0].Tag).text;
                // A multiline TextBox shows line breaks only for CRLF, so bare LF is converted.
                // Example: "a\nb" becomes "a\r\nb". Text that already contains any CRLF is left
                // untouched.
                if (detail.Contains("\n")&&(!detail.Contains("\r\n")))
                {
                    detail = detail.Replace("\n","\r\n");
                }
                txt_noteDetail.Text = detail;
            }
        }

        /// <summary>
        /// After confirmation, every selected note is deleted on the server and removed from the
        /// list, and then the detail box is cleared. A failure to start a delete is only logged.
        /// </summary>
        private void btn_delNote_Click(object sender, EventArgs e)
        {
            if (lv_noteList.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("确实要删除选中的记事？本操作不可恢复。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {                    
                    foreach (ListViewItem item in lv_noteList.SelectedItems)
                    {
                        PrivateNote selNote = (PrivateNote)item.Tag;
                        try
                        {
                            Program.getProxy().deletePrivateNoteAsync(selNote.id, Program.key, new object());
                        }
                        catch (Exception exception)
                        {
                            Logger.log(exception.Message);
                        }
                        item.Remove();
                    }
                    txt_noteDetail.Text = "";                    
                }
            }
        }

        private void lv_noteList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking edits the selected note, or starts a new note when nothing is
            // selected.
            if (lv_noteList.SelectedItems.Count > 0)
            {
                btn_altNote.PerformClick();
            }
            else
            {
                btn_newNote.PerformClick();
            }
        }

        public void refreshNoteCount(int year, int month, long[] noteCount)
        {
            // Called from worker threads. It re-invokes itself on the UI thread and returns, so
            // the list is filled only once.
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new refreshNoteCountHandler(refreshNoteCount), new object[] { year, month, noteCount });
                return;
            }
            lv_noteCount.Items.Clear();
            // Exactly 12 counts are read as per-month totals for the year. Any other length is
            // read as per-day totals for the given month, so 30 counts give rows for days 1 to 30.
            if (noteCount.Length == 12)
            {//year
                for (int i = 0; i < noteCount.Length; i++)
                {
                    ListViewItem item = new ListViewItem(year.ToString() + "年" + (i+1).ToString() + "月");
                    item.SubItems.Add(noteCount[i].ToString());
                    item.ImageIndex = 7;
                    lv_noteCount.Items.Add(item);
                }
            }
            else
            {//month
                for (int i = 0; i < noteCount.Length; i++)
                {
                    ListViewItem item = new ListViewItem(year.ToString() + "年" + month.ToString() + "月" + (i+1).ToString() + "日");
                    item.SubItems.Add(noteCount[i].ToString());
                    item.ImageIndex = 7;
                    lv_noteCount.Items.Add(item);
                }
            }
        }
    }
}
