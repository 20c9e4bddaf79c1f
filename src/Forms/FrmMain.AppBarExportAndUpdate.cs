/*
 * Handles several main-window UI events: moving or copying RSS channels between tree groups,
 * keyboard shortcuts on the note list, opening chat windows from the friend tree, showing bookmark
 * status-bar items, and exporting and searching notes. It also registers the form as a shell app
 * bar. RegisterAppBar(true) stores the callback message id in uCallBackMsg, and WndProc compares
 * incoming messages against that id to track full-screen applications. The version check starts
 * asynchronously through the proxy. Its completion callback compares versions and, if the user
 * confirms, runs Program.update through m_synchronizationContext.
 */
#define inApp
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using XMUtils.Utils;
using velveTo.Enum;
using velveTo.Helper;
using velveTo.Public;
using velveTo.Entities;
using velveTo.Threads;
using velveTo.Forms;
using obbeRa;

namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {

        /// <summary>
        /// Moves a channel that sits inside a group to another group, or copies a channel listed
        /// under the tags root into a group as a new Rss. Both paths refuse a target group that
        /// already holds a channel with the same url. Nothing happens when offline or when no node
        /// is selected.
        /// </summary>
        private void moveOrCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = tv_rss.SelectedNode;
            if (selectedNode == null || this.m_isOffLineUse)
            {
                return;
            }
            // Root node 0 holds the user's groups and root node 1 holds tags. A level-2 node's
            // grandparent tells the branches below which kind of channel is selected.
            TreeNode tnGroupRoot = tv_rss.Nodes[0];
            TreeNode tnTags = tv_rss.Nodes[1];
            if (tnGroupRoot.Nodes.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("您还没有定义自己的RSS频道组，请通过右键菜单新建", "提示");
                return;
            }
            // Each group node's RssGroup tag is wrapped so the selection dialog can list it.
            List<RssGroupWrapper> rgwList = new List<RssGroupWrapper>();
            foreach (TreeNode tn in tnGroupRoot.Nodes)
            {
                rgwList.Add(new RssGroupWrapper((RssGroup)tn.Tag));
            }
            Rss rss = selectedNode.Tag as Rss;
            if (selectedNode.Level == 2 && selectedNode.Parent.Parent==tnGroupRoot)//需要移动的是频道
            {
                FrmSelectRssGroups frmSrg = new FrmSelectRssGroups(rgwList);
                if (frmSrg.ShowDialog(this) == DialogResult.OK)
                {
                    RssGroup rg = frmSrg.selectedGroup;
                    TreeNode tnGroup = null;
                    // Finds the tree node whose Tag is the group chosen in the dialog.
                    foreach (TreeNode tn in tnGroupRoot.Nodes)
                    {
                        if ((RssGroup)tn.Tag == rg)
                        {
                            tnGroup = tn;
                            break;
                        }
                    }
                    // Compares url against every channel in the target group. For example,
                    // choosing the channel's own current group matches the selected node itself,
                    // so the message is shown and nothing moves.
                    foreach (TreeNode tn in tnGroup.Nodes)
                    {
                        Rss iterR = (Rss)tn.Tag;
                        if (iterR.url == rss.url)
                        {
                            System.Windows.Forms.MessageBox.Show("目标频道组中已经有同样地址的频道，名称为：" + iterR.name, "提示");
                            return;
                        }
                    }
                    // The server is updated with the new gid before the tree changes. The node
                    // must be removed before it is added, because a TreeNode can belong to only
                    // one parent collection.
                    rss.gid = rg.id;
                    Program.getProxy().updateRss(rss,Program.key);
                    selectedNode.Remove();
                    tnGroup.Nodes.Add(selectedNode);
                    tnGroup.Expand();
                }
            }
            else if (selectedNode.Level == 2 && selectedNode.Parent.Parent == tnTags)//需要复制的是标签
            {
                // The tag branch repeats the same dialog and duplicate check, but leaves the
                // source node where it is.
                FrmSelectRssGroups frmSrg = new FrmSelectRssGroups(rgwList);
                if (frmSrg.ShowDialog(this) == DialogResult.OK)
                {
                    RssGroup rg = frmSrg.selectedGroup;
                    
                    //查看是否有相同地址的频道
                    TreeNode tnGroup = null;
                    foreach (TreeNode tn in tnGroupRoot.Nodes)
                    {
                        if ((RssGroup)tn.Tag == rg)
                        {
                            tnGroup = tn;
                            break;
                        }
                    }
                    foreach (TreeNode tn in tnGroup.Nodes)
                    {
                        Rss iterR = (Rss)tn.Tag;
                        if (iterR.url == rss.url)
                        {
                            System.Windows.Forms.MessageBox.Show("目标频道组中已经有同样地址的频道，名称为：" + iterR.name, "提示");
                            return;
                        }
                    }
                    // The copy takes only name, url and gid from the source. Its id is whatever
                    // addRss returns from the server.
                    Rss newRss = new Rss();
                    newRss.name = rss.name;
                    newRss.url = rss.url;
                    newRss.gid = rg.id;
                    newRss.id=Program.getProxy().addRss(newRss,Program.key);
                    TreeNode newNode = new TreeNode(newRss.name);
                    // The same image index is used for the normal and selected states, so the icon
                    // does not change on selection.
                    newNode.ImageIndex = 10;
                    newNode.SelectedImageIndex = 10;
                    newNode.Tag = newRss;
                    tnGroup.Nodes.Add(newNode);
                    tnGroup.Expand();
                   
                    
                }
            }
        }
        
        /// <summary>
        /// Insert, Delete and Return trigger the new, delete and alter note buttons through
        /// PerformClick. Any other key is passed to the form's OnKeyDown.
        /// </summary>
        private void lv_noteList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                btn_newNote.PerformClick();
                return;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                btn_delNote.PerformClick();
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                btn_altNote.PerformClick();
                return;
            }
            base.OnKeyDown(e);
        }

        private void friendInfo_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = tv_friends.SelectedNode;
            // Only nodes whose Tag is exactly of type FriendInfo, not a subclass, open a chat.
            if (selectedNode==null||selectedNode.Tag.GetType() != typeof(FriendInfo))
            {
                return;
            }
            FriendInfo fi = (FriendInfo)selectedNode.Tag;
            // Reuses an open chat window for this friend id; otherwise a new one is created from
            // the id and remark.
            FrmChat frmChat = findChatForm(fi.friend_id);
            if (frmChat == null)
            {
                frmChat = newChatForm(fi.friend_id, fi.remark);
            }
            frmChat.Show();
            frmChat.Activate();
        }

        private void tabControl_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bookmark count, separator and current-object items are visible only while the
            // bookmark tab is selected.
            if (tabControl_main.SelectedTab == tabPage_bookmark)
            {
                bookmark_count.Visible = true;
                status_separator.Visible = true;
                current_bkobj.Visible = true;
            }
            else
            {
                bookmark_count.Visible = false;
                status_separator.Visible = false;
                current_bkobj.Visible = false;
            }
        }

        private void friendDetailIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            friendInfo_Click(sender, e);
        }

        /// <summary>
        /// SHAppBarMessage requires cbSize to equal the marshalled size of the structure.
        /// RegisterWindowMessage returns the same id for the same string, and that id becomes the
        /// callback message the shell sends to this window.
        /// </summary>
        private void RegisterAppBar(bool register)
        {
            APIWrapper.APPBARDATA abd = new APIWrapper.APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = this.Handle;
            if (register)
            {
                uCallBackMsg = APIWrapper.RegisterWindowMessage("APPBARMSG_CSDN_HELPER");
                abd.uCallbackMessage = uCallBackMsg;
                APIWrapper.SHAppBarMessage((int)APIWrapper.ABMsg.ABM_NEW, ref abd);
            }
            else
            {
                
                // Removal sends only the size and window handle; no callback message is set.
                APIWrapper.SHAppBarMessage((int)APIWrapper.ABMsg.ABM_REMOVE, ref abd);
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == uCallBackMsg)
            {
                // For ABN_FULLSCREENAPP, an LParam of 1 means a full-screen application opened;
                // any other value means it closed. runningFullScreenApp changes dontBotherMe only
                // on a real transition, and only when Configuration.useHotKey is set.
                switch (m.WParam.ToInt32())
                {
                    case (int)APIWrapper.ABNotify.ABN_FULLSCREENAPP:
                        if (m.LParam.ToInt32() == 1)
                        {
                            if (!runningFullScreenApp)
                            {
                                runningFullScreenApp = true;
                                if (Configuration.useHotKey)
                                {
                                    dontBotherMe = true;
                                }
                            }
                        }
                        else
                        {
                            if (runningFullScreenApp)
                            {
                                runningFullScreenApp = false;
                                if (Configuration.useHotKey)
                                {
                                    dontBotherMe = false;
                                }
                            }
                        }
                        break;
                }
            }
            // Every message, including the app-bar callback, still reaches the base handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Forwards to the export menu item so both controls share one handler.
        /// </summary>
        private void btn_expNote_Click(object sender, EventArgs e)
        {
            mi_exportNote.PerformClick();
        }

        /// <summary>
        /// Can be called from any thread. If Program.frmMain needs invoking, the method re-invokes
        /// itself synchronously on that form's thread through ExportNotesHandler, and
        /// Serializer.ExportNotes then runs there.
        /// </summary>
        public void ExportNotes(List<PrivateNote> notes)
        {
            if (Program.frmMain.InvokeRequired)
            {
                Program.frmMain.Invoke(new ExportNotesHandler(ExportNotes), new object[] {notes});
            }
            else
            {
                Serializer.ExportNotes(notes);
            }
        }

        private void mi_exportNote_Click(object sender, EventArgs e)
        {
            FrmExportNote frmEN = new FrmExportNote();
            frmEN.ShowDialog(this);
        }

        /// <summary>
        /// If the dialog returns OK, a keyword load is started on m_thdSub_loadNotes with the
        /// chosen keywords and search type.
        /// </summary>
        private void btn_searchNote_Click(object sender, EventArgs e)
        {
            FrmSearchNote frmSn = new FrmSearchNote();
            if (frmSn.ShowDialog() == DialogResult.OK)
            {
                Thread_loadNotes tln = new Thread_loadNotes(frmSn.keywords, frmSn.searchType, DataUsage.display);
                MiscUtil.startThread(m_thdSub_loadNotes, tln.loadByKeywords);
            }
        }

        private void CheckUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Begin call returns at once. OnLastVersion2Complete runs when the reply arrives,
            // so the button click does not block.
            Program.getProxy().BegingetLastVersion2(new AsyncCallback(this.OnLastVersion2Complete), null);
        }

        private void OnLastVersion2Complete(IAsyncResult result)
        {
            try
            {
                string dateStr;
                string content;
                // Returns the remote version number, with the update date and notes as out values.
                // Any exception, including one from this End call, is caught below and shown as an
                // error.
                int _remoteVersion = Program.getProxy().EndgetLastVersion2(result, out dateStr, out content);
                // Only equality is tested, so any different remote version is offered as new, even
                // a lower one.
                if (Configuration.getCurrentVersion() == _remoteVersion)
                {
                    MessageBox.Show("当前已经是最新版本[" + MultiUtils.generateVersionString(_remoteVersion) + "]", "未发现新版本");
                }
                else
                {
                    string msg = "发现新版本，是否需要在线更新？\n版本：" + MultiUtils.generateVersionString(_remoteVersion) + "\n" +
                                 "更新日期：" + dateStr + "\n" +
                                 "更新提示：" + content;
                    if (MessageBox.Show(msg, "发现新版本", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // m_closeWnd is set before the update starts. Send blocks this callback
                        // until Program.update has finished on the context's thread.
                        this.m_closeWnd = true;
                        this.m_synchronizationContext.Send(delegate { Program.update(this); }, null);

                    }
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show("获取版本信息出错：" + exx.Message);
            }

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
