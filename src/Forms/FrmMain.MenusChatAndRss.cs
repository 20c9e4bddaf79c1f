/*
 * Handles the main window's menus, note statistics, private chat, friend tree and RSS channel
 * panel. Slow work such as loading notes, counting notes and fetching channel data runs on
 * background threads. Those threads call back into the public refresh methods here, and each of
 * them first re-invokes itself on the UI thread through Program.frmMain before touching any
 * control. Open chat windows are kept in the shared m_frmChats list and looked up by friend id. In
 * the RSS tree, Nodes[0] is treated as the private root (its Tag is 0) and Nodes[1] as the public
 * root. Edits there go to the server proxy first, and the tree changes only if that call does not
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using velveTo.Helper;
using velveTo.MemEntity;
using velveTo.Public;
using velveTo.Entities;
using obbeRa;
using System.Threading;
using System.Xml.Serialization;
using velveTo.Threads;
using XMUtils.Utils;

namespace velveTo.Forms
{
    public partial class FrmMain
        : Form
    {
        #region > events handles <

        /// <summary>
        /// Counts notes per month of the year picked in calendar_note. The first column is
        /// relabelled before the count thread starts. The 12 month rows that result are what
        /// lv_noteCount_SelectedIndexChanged later uses to tell months from days.
        /// </summary>
        private void ll_statByMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lv_noteCount.Columns[0].Text = "月份";
            int year = this.calendar_note.SelectionStart.Year;
            Thread_getNotesCountByTime ts = new Thread_getNotesCountByTime(year);
            // The thread is a local rather than a tracked field, so each click starts a new
            // counting thread alongside any earlier one. IsBackground keeps it from holding the
            // process open at exit.
            Thread t = new Thread(new ThreadStart(ts.run));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Counts notes per day of the calendar's selected month, using both the year and the month
        /// from the calendar selection.
        /// </summary>
        private void ll_statByDay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int year, month;
            Thread_getNotesCountByTime ts;

            year = this.calendar_note.SelectionStart.Year;
            month = this.calendar_note.SelectionStart.Month;
            lv_noteCount.Columns[0].Text = "日期";
            ts = new Thread_getNotesCountByTime(year, month);
            Thread t = new Thread(new ThreadStart(ts.run));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Turns the selected statistics row back into a date range and loads those notes. The row
        /// count alone decides what a row means: exactly 12 rows are months, more than 12 are days
        /// of the calendar's month, and fewer than 12 do nothing.
        /// </summary>
        private void lv_noteCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_noteCount.SelectedItems.Count == 0)
                return;

            if (lv_noteCount.Items.Count == 12)
            {
                int year = this.calendar_note.SelectionStart.Year;
                // Row index is zero-based, so the third of 12 rows gives month 3. The range then
                // runs from the first of March to the first of April.
                int month = lv_noteCount.SelectedItems[0].Index + 1;
                DateTime start, end;
                start = new DateTime(year, month, 1);
                // AddMonths also rolls December over into January of the following year.
                end = start.AddMonths(1);

                Thread_loadNotes tln = new Thread_loadNotes(start, end, velveTo.Enum.DataUsage.display);
                MiscUtil.startThread(m_thdSub_loadNotes, tln.loadByTime);
            }
            if (lv_noteCount.Items.Count > 12)
            {
                int year = this.calendar_note.SelectionStart.Year;
                int month = this.calendar_note.SelectionStart.Month;
                // Row 0 is day 1. The year and month still come from the calendar, not from the
                // list.
                int day = lv_noteCount.SelectedItems[0].Index + 1;
                DateTime start, end;
                start = new DateTime(year, month, day);
                // AddDays(1) crosses month ends correctly, so selecting the 31st gives an end on
                // the 1st of the next month.
                end = start.AddDays(1);

                Thread_loadNotes tln = new Thread_loadNotes(start, end, velveTo.Enum.DataUsage.display);
                MiscUtil.startThread(m_thdSub_loadNotes, tln.loadByTime);
            }
        }
        public delegate void refreshNoteListHandler(obbeRa.PrivateNote[] notes);
        /// <summary>
        /// Can be called from any thread. Invoke is synchronous, so a worker calling this blocks
        /// until the UI thread has rebuilt the list. The list and the detail box are cleared before
        /// the null check, so passing null empties the view.
        /// </summary>
        public void refreshNoteList(obbeRa.PrivateNote[] notes)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new refreshNoteListHandler(refreshNoteList), new object[] { notes });
                return;
            }
            else
            {
                lv_noteList.Items.Clear();
                this.txt_noteDetail.Clear();

                if (notes == null)
                    return;
                foreach (obbeRa.PrivateNote note in notes)
                {
                    string title;
                    // A note with a missing or whitespace-only title is listed by its text
                    // instead. Either way the label is cut to NoteItemTextMaxLength by
                    // getLeftSubString.
                    if (note.title != null && note.title.Trim() != "")
                        title = note.title;
                    else
                        title = note.text;

                    title = MiscUtil.getLeftSubString(title, MultiUtils.NoteItemTextMaxLength);
                    ListViewItem lvi = new ListViewItem(title);
                    lvi.SubItems.Add(note.create_time.ToString());
                    // The note object rides in Tag so that later selection handlers can get the
                    // whole note back from the list item.
                    lvi.Tag = note;
                    lvi.ImageIndex = 8;
                    lv_noteList.Items.Add(lvi);
                }
            }
        }
        public delegate void refreshFriendTopicsHandler(obbeRa.Topic[] topics);
        /// <summary>
        /// Same marshal-then-rebuild pattern as refreshNoteList. Unlike that method there is no
        /// null check, and topic text is not shortened before display.
        /// </summary>
        public void refreshFriendTopics(obbeRa.Topic[] topics)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new refreshFriendTopicsHandler(refreshFriendTopics), new object[] { topics });
                return;
            }
            else
            {
                lv_friendTopics.Items.Clear();
                foreach (obbeRa.Topic topic in topics)
                {
                    ListViewItem lvi = new ListViewItem(topic.text);
                    lvi.SubItems.Add(topic.create_time.ToString());
                    lvi.Tag = topic;
                    // The tooltip repeats the topic text on the item itself.
                    lvi.ToolTipText = topic.text;
                    lvi.ImageIndex = 8;
                    lv_friendTopics.Items.Add(lvi);
                }

            }
        }

        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing from this menu only minimizes the form; it stays loaded and keeps running.
            this.WindowState = FormWindowState.Minimized;
        }

        private void exitProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Reuses mi_exit's click handler by simulating a click, so both menus take the same
            // exit path.
            this.mi_exit.PerformClick();
            
        }

        private void systemSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSystemSetting fss = new FrmSystemSetting();
            // Shown modally with this form as owner, so the main window is blocked until the
            // dialog closes.
            fss.ShowDialog(this);
        }

        private void personalSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPersonalSetting fps = new FrmPersonalSetting();
            fps.ShowDialog(this);
        }

        private void clearMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mi_clearMem.PerformClick();
        }

        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The FAQ file is looked for next to the executable. If it is missing, a message box
            // is shown and nothing is launched.
            string faq_path = Application.StartupPath + @"\" + MultiUtils.FAQ_FILE;
            FileInfo fi = new FileInfo(faq_path);
            if (!fi.Exists)
            {
                MessageBox.Show("未能找到常见问题说明文件，您可以到xxmark的主页上找到最新的文档",
                                 "提示");
                return;
            }
            // Process.Start on a file path opens it with the program the shell associates with its
            // extension.
            Process.Start(fi.FullName);
        }

        private void aboutDorbeVoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout fa = new FrmAbout();
            fa.ShowDialog(this);
        }

        private void goToHomePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address in the user's default browser through the shell.
            Process.Start("http://www.homepage.example");
        }
        private void loadBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the split button's own click, so menu and toolbar behave the same.
            this.btnLoadAll.PerformButtonClick();
        }
        private void updateBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnUpdateAll.PerformButtonClick();
        }

        private void newNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openNewNoteWnd();
        }

        private void localization()
        {

        }

        /// <summary>
        /// Only the item being checked acts. applyNewLanguage unchecks the other items, which fires
        /// this handler again with Checked false, and those calls are ignored here.
        /// </summary>
        private void languageMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem miSender = (ToolStripMenuItem)sender;
           
            if (miSender.Checked)
            {
                applyNewLanguage(miSender);
            }
        }

        /// <summary>
        /// Same guard as languageMenuItem_CheckedChanged. The unchecks made by applyNewSearchEngine
        /// come back here and are skipped.
        /// </summary>
        private void seMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem miSender = (ToolStripMenuItem)sender;

            if (miSender.Checked)
            {
                applyNewSearchEngine(miSender);
            }
        }

        /// <summary>
        /// Gives the search engine drop-down radio-button behaviour. Every drop-down item must be a
        /// ToolStripMenuItem or the foreach cast throws. The selected item's Tag must hold a
        /// SearchEngine.
        /// </summary>
        private void applyNewSearchEngine(ToolStripMenuItem selected_menuItem)
        {
            foreach (ToolStripMenuItem childItem in this.btn_search.DropDownItems)
            {
                if (childItem != selected_menuItem)
                    childItem.Checked = false;
                else
                    childItem.Checked = true;
            }

            // The engine is persisted by its menu text, and the file is saved before the in-memory
            // engine and the button image change.
            Configuration.searchEngine = selected_menuItem.Text;
            Configuration.saveToCfgFile();
            this.currentSearchEngine = (SearchEngine)selected_menuItem.Tag;
            this.btn_search.Image = selected_menuItem.Image;
            // The search box is filled with the engine's _name.
            this.txt_wordToSearch.Text = this.currentSearchEngine._name;
        }

        /// <summary>
        /// Gives the language menu radio-button behaviour and persists the choice by the menu
        /// item's text. Every drop-down item must be a ToolStripMenuItem.
        /// </summary>
        private void applyNewLanguage(ToolStripMenuItem selected_menuItem)
        {
            foreach (ToolStripMenuItem childItem in this.selectLanguageToolStripMenuItem.DropDownItems)
            {
                if (childItem != selected_menuItem)
                    childItem.Checked = false;
                else
                    childItem.Checked = true;
            }

            Configuration.language = selected_menuItem.Text;
            localization();
            Configuration.saveToCfgFile();
        }

        #endregion

        #region 私聊
        /// <summary>
        /// Linear search over the open chat windows by friend id. It returns the first match, or
        /// null when none is open.
        /// </summary>
        public FrmChat findChatForm(int friend_id)
        {
            foreach (FrmChat cf in this.m_frmChats)
            {
                if (cf._friend.id == friend_id)
                    return cf;
            }
            return null;
        }
        /// <summary>
        /// Allows at most one window per friend: a duplicate shows an error and returns null. An
        /// unknown friend id throws. The new form is added to m_frmChats but not shown here.
        /// delChatForm has to remove it when the window goes away, or findChatForm keeps finding it
        /// and blocks any new window for that friend.
        /// </summary>
        public FrmChat newChatForm(int friend_id, string friend_remark)
        {
            if (this.findChatForm(friend_id) != null)
            {
                MessageBox.Show(LanguageUtil.translate("重复聊天窗口"),
                                    LanguageUtil.translate("错误"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return null;
            }
            obbeRa.User user = BufferManager.UniqueInstance.getUserByID(friend_id);
            if (user != null)
            {
                FrmChat fc = new FrmChat(user, friend_remark);
                this.m_frmChats.Add(fc);
                return fc;
            }
            else
                throw new Exception("未能找到对应的用户");
        }
        public void delChatForm(FrmChat frmChat)
        {
            this.m_frmChats.Remove(frmChat);
        }
        public delegate void showMsgInChatFormHandler(FrmChat frmChat, obbeRa.Message msg, bool needAlarm);
        /// <summary>
        /// Appends one message to a chat window's RichTextBox. Callers may be on any thread; the
        /// call is marshalled to the UI thread first. A null window shows an error box and nothing
        /// is written.
        /// </summary>
        public void showMsgInChatForm(FrmChat frmChat, obbeRa.Message msg, bool needAlarm)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new showMsgInChatFormHandler(showMsgInChatForm), new object[] { frmChat, msg, needAlarm });
                return;
            }
            else
            {
                if (frmChat == null)
                {
                    MessageBox.Show(LanguageUtil.translate("没有找到聊天窗口"),
                                        LanguageUtil.translate("错误"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    return;
                }

                // Moving the caret to the end before setting Selection* makes that formatting
                // apply to the text appended next. Here that is the bold, orange-red header with a
                // small indent.
                frmChat.txt_history.SelectionStart = frmChat.txt_history.TextLength;
                frmChat.txt_history.SelectionFont = new Font("NSimSun", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
                frmChat.txt_history.SelectionColor = Color.OrangeRed;
                frmChat.txt_history.SelectionIndent = 5;
                // The header names the sender: the friend, or the user for a message sent from
                // the chat window itself.
                string sender = msg.sender_id == Program.currentUser.id ? Program.currentUser.name : frmChat._friend.name;
                frmChat.txt_history.AppendText(sender + " " +
                                                msg.create_time.ToShortDateString() + " " +
                                                msg.create_time.ToShortTimeString() + "\r\n");

                // The caret is moved to the end again, and the style is reset to the box's own
                // font in black with a deeper indent for the message body.
                frmChat.txt_history.SelectionStart = frmChat.txt_history.TextLength;
                frmChat.txt_history.SelectionFont = frmChat.txt_history.Font;
                frmChat.txt_history.SelectionColor = Color.Black;
                frmChat.txt_history.SelectionIndent = 20;
                frmChat.txt_history.AppendText(msg.content + "\r\n");

                // The caret is parked at the end and scrolled into view so the newest message is
                // visible.
                frmChat.txt_history.SelectionStart = frmChat.txt_history.TextLength;
                frmChat.txt_history.ScrollToCaret();
                // A sound plays only when the caller asks for it. The window is then activated
                // either way.
                if (needAlarm)
                    MiscUtil.playSound("msg.wav");
                frmChat.Activate();
            }
        }

        #endregion



        #region 至上而下刷新数据

        /// <summary>
        /// Loads the notes of one calendar day by handing the range from day to day plus one to the
        /// shared note-loading thread slot.
        /// </summary>
        public void refreshNoteByDay(DateTime day)
        {
            Thread_loadNotes tln = new Thread_loadNotes(day, day.AddDays(1), velveTo.Enum.DataUsage.display);
            MiscUtil.startThread(m_thdSub_loadNotes, tln.loadByTime);
        }

        private void calendar_note_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Offline, picking a date does not reload notes.
            if (!m_isOffLineUse)
                this.refreshNoteByDay(e.Start);
        }

        #endregion
        #region 频道
        /// <summary>
        /// Asks for a group name and rejects an empty or whitespace-only one. The name is stored as
        /// typed, since only the check trims it. The group is created on the server under the
        /// current user before any node is added.
        /// </summary>
        private void mi_addRSSGroup_Click(object sender, EventArgs e)
        {
            //增加RSSGroup
            FrmInputData fid = new FrmInputData("新建频道组", "请输入频道组名称", "");
            if (fid.ShowDialog(this) == DialogResult.OK)
            {
                if (fid.m_data.Trim() == "")
                {
                    MessageBox.Show("分组名称不能为空，请重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                RssGroup newGroup = new RssGroup();
                newGroup.name = fid.m_data;
                newGroup.uid = Program.currentUser.id;
                try
                {
                    // If the server call fails the error is logged and no node is added, so no
                    // group is shown without a server id.
                    newGroup.id = Program.getProxy().addRssGroup(
                                newGroup,
                                Program.key);
                }
                catch (Exception ex)
                {
                    Logger.log(ex.Message);
                    return;
                }

                // New groups always go directly under Nodes[0], the private root, using image 9 as
                // the other group nodes do.
                TreeNode parent = tv_rss.Nodes[0];
                TreeNode newNode = new TreeNode(newGroup.name);
                newNode.ImageIndex = 9;
                newNode.SelectedImageIndex = 9;
                newNode.Tag = newGroup;
                parent.Nodes.Add(newNode);
               
            }
        }
        /// <summary>
        /// 此函数不会判定tv_rss.Nodes，默认只会做判定操作，先确保rss.Nodes可用
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool isRssNodeBelongToPrivate(TreeNode node)
        {
            TreeNode test_node, private_rss_root;
            // Walks up the parent chain until it reaches the private root, so any group or channel
            // at any depth under Nodes[0] counts as private. Offline Nodes[0] is the public root
            // (tag 1), so nothing counts as private.
            private_rss_root = tv_rss.Nodes[0];

            test_node = node;
            while (test_node != null)
            {
                // Tag.Equals(0) is true only for a boxed int 0, so the root's Tag must be set and
                // must be that value for anything to count as private.
                if (test_node == private_rss_root && private_rss_root.Tag.Equals(0))
                    return true;
                else
                    test_node = test_node.Parent;
            }
            return false;
        }
        /// <summary>
        /// Adds a channel to a private group. If the private root has no group yet, a default group
        /// is created on the server first and used. That group then stays even if the channel
        /// dialog is cancelled.
        /// </summary>
        private void mi_addRSS_Click(object sender, EventArgs e)
        {
            TreeNode nodePrivateRss, nodePublicRss;
            nodePrivateRss = tv_rss.Nodes[0];
            nodePublicRss = tv_rss.Nodes[1];
            TreeNode parent;
            RssGroup parentTag;

            if (nodePrivateRss.Nodes.Count == 0)
            {
                RssGroup newGroup;
                newGroup = new RssGroup();
                newGroup.name = MultiUtils.DEFAULT_RSSGROUP_NAME;
                newGroup.uid = Program.currentUser.id;
                try
                {
                    newGroup.id = Program.getProxy().addRssGroup(
                            newGroup,
                            Program.key);
                }
                catch (Exception ex)
                {
                    Logger.log(ex.Message);
                    return;
                }

                TreeNode newNode = new TreeNode(newGroup.name);
                newNode.ImageIndex = 9;
                newNode.SelectedImageIndex = 9;
                newNode.Tag = newGroup;
                nodePrivateRss.Nodes.Add(newNode);

                parent = newNode;
                parentTag = newGroup;

            }
            else
            {
                // With no selection, a root selected, or a non-private node selected, the channel
                // goes into the first private group.
                if (tv_rss.SelectedNode == null ||
                    tv_rss.SelectedNode == nodePrivateRss ||
                    tv_rss.SelectedNode == nodePublicRss ||
                    !isRssNodeBelongToPrivate(tv_rss.SelectedNode))
                {
                    parent = nodePrivateRss.Nodes[0];
                    parentTag = (RssGroup)parent.Tag;
                }
                else if (tv_rss.SelectedNode.Tag.GetType() == typeof(obbeRa.Rss))
                {
                    parent = tv_rss.SelectedNode.Parent;
                    parentTag = (RssGroup)parent.Tag;
                }
                else
                {
                    parent = tv_rss.SelectedNode;
                    parentTag = (RssGroup)parent.Tag;
                }

            }

            FrmAddOrAltRss farss = new FrmAddOrAltRss("新建频道", false);

            if (farss.ShowDialog(this) == DialogResult.OK)
            {
                obbeRa.Rss myrss = new Rss();
                // The channel is tied to its group by the group's server id.
                myrss.gid = parentTag.id;
                myrss.name = farss.txt_name.Text.Trim();
                myrss.url = farss.txt_url.Text.Trim();
                try
                {

                    // The server returns the channel's id. The node is added, under image 10, only
                    // once that id is known.
                    myrss.id = Program.getProxy().addRss(
                                        myrss,
                                        Program.key);
                }
                catch (Exception ex)
                {
                    Logger.log(ex.Message);
                    return;
                }

                TreeNode newNode = new TreeNode(myrss.name);
                newNode.ImageIndex = 10;
                newNode.SelectedImageIndex = 10;
                newNode.Tag = myrss;
                parent.Nodes.Add(newNode);
                // parent.Parent is the private root, which is expanded so the new channel is
                // visible even if the root was collapsed.
                parent.Parent.Expand();
                parent.Expand();
            }
        }

        /// <summary>
        /// Deletes a private channel or group after confirmation. Public nodes, the private root
        /// and no selection are ignored.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TreeNode curNode = this.tv_rss.SelectedNode;
            TreeNode private_rss_root = this.tv_rss.Nodes[0];
            
            if (curNode == null ||
                !isRssNodeBelongToPrivate(this.tv_rss.SelectedNode) ||
                curNode == private_rss_root)
                return;

            if (curNode.Tag.GetType() == typeof(obbeRa.Rss))
            {
                DialogResult dr;
                dr = MessageBox.Show("确实要删除选中的频道？", "确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    obbeRa.Rss myrss = (obbeRa.Rss)curNode.Tag;
                    try
                    {
                        // The local cache file is removed before the server delete is queued; a
                        // failure in either is logged and the node stays in the tree.
                        MemRss.delLocalFile(myrss);
                        // Only a synchronous throw from queuing the delete reaches the catch
                        // below. The node is removed once the call returns.
                        Program.getProxy().delRssAsync(myrss.id, Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        return;
                    }
                    curNode.Remove();
                }
            }
            else if (curNode.Tag.GetType() == typeof(obbeRa.RssGroup))
            {
                DialogResult dr;
                dr = MessageBox.Show("确实要删除选中的频道组？", "确认",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    RssGroup myrssgroup = (RssGroup)curNode.Tag;
                    try
                    {
                        // Every child of a group is cast to Rss, so a group is expected to hold
                        // only channel nodes. Their local files are removed before the server
                        // delete is queued.
                        foreach (TreeNode tn in curNode.Nodes)
                        {
                            MemRss.delLocalFile((obbeRa.Rss)tn.Tag);
                        }
                        Program.getProxy().delRssGroupAsync(myrssgroup.id, Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        return;
                    }
                    curNode.Remove();
                }
            }


        }

        /// <summary>
        /// Shows and edits channel or group properties. The two roots carry int Tags, so they match
        /// neither branch and nothing happens for them.
        /// </summary>
        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode curNode = this.tv_rss.SelectedNode;
            if (curNode == null)
                return;

            if (curNode.Tag.GetType() == typeof(obbeRa.Rss))
            {

                obbeRa.Rss myrss = (obbeRa.Rss)curNode.Tag;

                //仅查看
                bool view_only = !isRssNodeBelongToPrivate(curNode);
                FrmAddOrAltRss farss = new FrmAddOrAltRss("查看/修改频道信息", view_only);

                farss.txt_name.Text = myrss.name;
                farss.txt_url.Text = myrss.url;
                // Nothing is sent unless the dialog returns OK and the trimmed name or URL
                // actually differs from the stored value.
                if (farss.ShowDialog(this) == DialogResult.OK
                    && (farss.txt_name.Text.Trim() != myrss.name ||
                    farss.txt_url.Text.Trim() != myrss.url))
                {
                    // The old values are kept so the object can be restored if the update cannot
                    // be queued. In that case the node text is left unchanged.
                    string name = myrss.name, url = myrss.url;
                    myrss.name = farss.txt_name.Text.Trim();
                    myrss.url = farss.txt_url.Text.Trim();
                    try
                    {
                        Program.getProxy().updateRssAsync(
                                myrss,
                                Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        myrss.name = name;
                        myrss.url = url;
                        return;
                    }
                    curNode.Text = myrss.name;
                }

            }
            else if (curNode.Tag.GetType() == typeof(obbeRa.RssGroup))
            {
                // Public groups cannot be edited; only private groups get the rename dialog.
                if (!isRssNodeBelongToPrivate(curNode))
                    return;

                RssGroup myrssgroup = (RssGroup)curNode.Tag;

                FrmInputData fid = new FrmInputData("查看/修改频道组信息",
                                                    "频道组名称",
                                                    myrssgroup.name);

                if (fid.ShowDialog(this) == DialogResult.OK && fid.m_data.Trim() != myrssgroup.name)
                {
                    myrssgroup.name = fid.m_data.Trim();
                    try
                    {
                        Program.getProxy().updateRssGroupAsync(
                                                    myrssgroup,
                                                    Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        // On failure the name is restored from the node text, which still shows
                        // the old name at this point.
                        myrssgroup.name = curNode.Text;
                        return;
                    }
                    curNode.Text = myrssgroup.name;
                }
            }
        }


        /// <summary>
        /// Clears the item list on every selection. For a channel, the node text gets a "(...)"
        /// suffix and a loader thread is started with the node. For groups and roots, only the name
        /// box changes.
        /// </summary>
        private void tv_rss_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode curNode = this.tv_rss.SelectedNode;

            if (curNode == null)
                return;
            this.lv_rss.Items.Clear();

            if (curNode.Tag.GetType() == typeof(obbeRa.Rss))
            {
                obbeRa.Rss crss = (obbeRa.Rss)curNode.Tag;
                setTreeNodeText(curNode, crss.name + "(...)");
                this.txt_channelName.Text = crss.name;


                Thread_loadRssData rssLoader = new Thread_loadRssData(curNode);

                MiscUtil.startThread(this.m_thdSub_loadRssData, rssLoader.run);
            }
            else
                this.txt_channelName.Text = curNode.Text;
        }
        /// <summary>
        /// 依据好友当前状态显示图标
        /// </summary>
        /// <param name="friend_statuses"></param>
        public delegate void updateFriendIconHandler(Dictionary<int, obbeRa.Display_Status> friend_statuses);
        /// <summary>
        /// Sets each friend's icon from a status map keyed by friend id: image 1 for online, image
        /// 2 for any other status. Only top-level group nodes and their direct children are
        /// visited, and each child's Tag must be a FriendInfo.
        /// </summary>
        public void updateFriendIcon(Dictionary<int, obbeRa.Display_Status> friend_statuses)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new updateFriendIconHandler(updateFriendIcon), new object[] { friend_statuses });
                return;
            }
            else
            {
                foreach (TreeNode nodeGroup in this.tv_friends.Nodes)
                {
                    foreach (TreeNode nodeFriend in nodeGroup.Nodes)
                    {
                        obbeRa.FriendInfo fi = (obbeRa.FriendInfo)nodeFriend.Tag;
                        if (friend_statuses.ContainsKey(fi.friend_id))
                        {
                            if (friend_statuses[fi.friend_id] == obbeRa.Display_Status.online )
                            {
                                if (nodeFriend.ImageIndex != 1) //不重复设置
                                {
                                    nodeFriend.ImageIndex = 1; //alive
                                    nodeFriend.SelectedImageIndex = 1;
                                }
                            }
                            else
                            {
                                if (nodeFriend.ImageIndex != 2) //不重复设置
                                {
                                    nodeFriend.ImageIndex = 2; //not ok
                                    nodeFriend.SelectedImageIndex = 2;
                                }
                            }
                        }
                        else
                        {
                            // A friend missing from the map keeps its current icon; only a log
                            // line is written.
                            Logger.log("未找到好友" + fi.remark + "的状态信息");
                        }
                    }
                }
            }
            return;

        }
        /// <summary>
        /// 线程中绘制界面
        /// </summary>
        /// <param name="item"></param>
        /// <param name="text"></param>
        public delegate void setListViewItemTextHandler(ListViewItem item, string text);
        /// <summary>
        /// Sets a list item's text from any thread. A null item is silently ignored.
        /// </summary>
        public void setListViewItemText(ListViewItem item, string text)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new setListViewItemTextHandler(setListViewItemText),
                                        new object[] { item, text });
                return;
            }
            else
            {
                if (item != null)
                    item.Text = text;
            }
            return;
        }

        /// <summary>
        /// Marks the clicked item read and renders it. The item's Tag must be an XmlNode with an
        /// "opened" child, or SelectSingleNode returns null and the assignment throws.
        /// </summary>
        private void lv_rss_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lv_rss.SelectedItems.Count == 0)
                return;
            //点击哪个item，就在右边打开哪个item
            ListViewItem currentItem = this.lv_rss.SelectedItems[0];
            XmlNode node = (XmlNode)currentItem.Tag;
            node.SelectSingleNode("opened").InnerText = "True";

            ((MemRss)this.txt_channelName.Tag).saveToLocal();
            // Switching to regularFont and image 12 gives the item the read look.
            currentItem.Font = this.regularFont;
            currentItem.ImageIndex = 12;//已读图标

            this.displayHtmlInBrowser(this.wb_rss, MiscUtil.generateHtmlBodyByChannelItem(node));

        }

        public delegate void displayHtmlInBrowserHandler(WebBrowser browser, string html);
        /// <summary>
        /// When a document is already loaded, OpenNew(true) replaces it in place without adding a
        /// history entry, so Back does not step through earlier items. Before the first load,
        /// DocumentText is set instead.
        /// </summary>
        private void displayHtmlInBrowser(WebBrowser browser, string html)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new displayHtmlInBrowserHandler(displayHtmlInBrowser), new object[] { browser, html });
                return;
            }
            else
            {
                if (browser.Document != null)
                {
                    browser.Document.OpenNew(true);
                    browser.Document.Write(html);
                }
                else
                {
                    browser.DocumentText = html;
                }

            }
            return;
        }
        private void btn_webgo_Click(object sender, EventArgs e)
        {
            // Navigates to the typed address with surrounding spaces trimmed.
            this.wb_rss.Navigate(this.txt_weburl.Text.Trim());
        }

        private void txt_weburl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Return exactly, so Enter with any modifier key held does not
            // navigate.
            if (e.KeyData == Keys.Return)
                this.btn_webgo.PerformClick();
        }

        private void wb_rss_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // The address box follows every completed navigation, including back, forward and
            // clicked links.
            this.txt_weburl.Text = this.wb_rss.Url.ToString();
        }

        private void backToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.GoBack();
        }

        private void forwardToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.GoForward();
        }

        private void homeToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.Navigate("http://www.homepage.example");
        }

        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.Stop();
        }

        private void refreshToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.Refresh();
        }

        private void searchToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.GoSearch();
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            this.wb_rss.ShowPrintDialog();
        }
        #endregion

        /// <summary>
        /// In the friends tree, a node with no parent is a FriendGroup and any child is a
        /// FriendInfo; the cast depends on that layout. A rename is sent only when the trimmed
        /// input differs from the stored value.
        /// </summary>
        private void renameRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode curNode = this.tv_friends.SelectedNode;

            if (curNode == null)
                return;
            if (curNode.Parent == null)
            {
                obbeRa.FriendGroup fg = (obbeRa.FriendGroup)curNode.Tag;
                FrmInputData fid = new FrmInputData("修改好友分组", "分组名称", fg.name);
                if (fid.ShowDialog(this) == DialogResult.OK && fg.name != fid.m_data.Trim())
                {
                    fg.name = fid.m_data.Trim();
                    try
                    {
                        Program.getProxy().updateFriendGroupAsync(
                                                    fg,
                                                    Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        // The group name is restored from the node text, which still holds the old
                        // name. The friend remark uses a saved copy instead.
                        fg.name = curNode.Text;
                        return;
                    }
                    curNode.Text = fg.name;
                }
            }
            else
            {
                obbeRa.FriendInfo fi = (obbeRa.FriendInfo)curNode.Tag;
                FrmInputData fid = new FrmInputData("修改好友备注", "备注信息", fi.remark);
                if (fid.ShowDialog(this) == DialogResult.OK && fi.remark != fid.m_data.Trim())
                {
                    string remark = fi.remark;
                    fi.remark = fid.m_data.Trim();
                    try
                    {
                        Program.getProxy().updateFriendAsync(
                                                    fi,
                                                    Program.key, new object());
                    }
                    catch (Exception ex)
                    {
                        Logger.log(ex.Message);
                        fi.remark = remark;
                        return;
                    }
                    curNode.Text = fi.remark;
                }
            }
        }

        /// <summary>
        /// Marks the user offline and stops all worker threads before asking to log in again.
        /// Cancelling the dialog exits the whole application.
        /// </summary>
        private void needReconnect()
        {
            this.m_isUserOnline = false;
            stopAllThread();
            FrmRelogin fr = new FrmRelogin();
            if (fr.ShowDialog(this) == DialogResult.OK)
            {
                // A fresh key is made from the current time's file-time value, so each reconnect
                // sends a different key to login.
                Program.key = DateTime.Now.ToFileTime().ToString();
                try
                {
                    Program.currentUser = Program.getProxy().login();
                }
                catch (Exception ex)
                {
                    Logger.log(ex.Message);
                    Program.currentUser = null;
                }

                // If login fails or throws, currentUser is null, and the window is forced
                // closed.
                if (Program.currentUser == null)
                {
                    MessageBox.Show("登录失败，可能您的密码已经被修改，请同管理员联系",
                                     LanguageUtil.translate("提示"));
                    this.m_closeWnd = true;//使窗口强行关闭
                    this.Close();
                }
                else
                    setOnline();
                
            }
            else
            {
                this.m_closeWnd = true;//使窗口强行关闭
                Application.Exit();
            }
        }

        /// <summary>
        /// Marks the user online, switches the tray icon, and restarts the two communication
        /// threads. Each handle returned by startThread is stored back in its field, so the next
        /// call receives the thread started here.
        /// </summary>
        private void setOnline()
        {
            this.m_isUserOnline = true;
            this.notifyIcon.Icon = this.m_IconOnline;
            Thread_commWithRemote commWithRemote = new Thread_commWithRemote();
            this.m_thdSub_commWithRemote = MiscUtil.startThread(this.m_thdSub_commWithRemote, commWithRemote.run);
            Thread_processLocalMsg processLocalMsg = new Thread_processLocalMsg();
            this.m_thdSub_processLocalMsg = MiscUtil.startThread(this.m_thdSub_processLocalMsg, processLocalMsg.run);
        }

        public delegate void forcedDisconnectHandler(velveTo.Enum.DisconnectReason reason);
        /// <summary>
        /// Can be called from any thread. Only an OtherSiteLogin disconnect triggers the relogin
        /// flow; any other reason is ignored.
        /// </summary>
        public void forcedDisconnect(velveTo.Enum.DisconnectReason reason)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new forcedDisconnectHandler(forcedDisconnect), new object[] { reason });
                return;
            }
            else
            {
                if (reason == velveTo.Enum.DisconnectReason.OtherSiteLogin)
                {
                    this.needReconnect();
                }

            }
        }

        private void txt_objRemark_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remark box acts as a click on the update button.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnUpdate.PerformClick();
            }
            else
                base.OnKeyDown(e);
        }
    }
}
