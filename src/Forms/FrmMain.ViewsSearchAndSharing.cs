/*
 * Event handlers for the main window's bookmark, RSS, search, friend and sync controls, mostly
 * opening URLs, starting background loader threads or enabling menu items. Every URL launch goes
 * through the same switch: the configured IE, Firefox or Chrome executable gets the address quoted
 * by quoteCommandLineArgument, and any other setting hands the address to Process.Start.
 * updateShowAllBookmarksMenu and refreshFriendSharedBookmarks can be called from worker threads;
 * each re-invokes itself on Program.frmMain's UI thread before touching controls. The handlers
 * share state: topicTime is the month cursor for the friend topic pages, and
 * m_thdSub_getWebThumbnails holds the thumbnail workers that startRefreshSnap replaces.
 * _memPriFoldersRoot is the in-memory folder tree that both the bookmark menu and the overwrite
 * handlers read.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Media;
using XMUtils.Utils;
using velveTo.Enum;
using velveTo.Extentions;
using velveTo.Entity;
using velveTo.Entities;
using velveTo.Public;
using velveTo.Helper;
using velveTo.Threads;
using obbeRa;


namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
      
        private Thread m_thdSub_loadFriendSharedBKs;
        private Thread m_thdSub_loadFriendTopics;
        /// <summary>
        /// Thumbnail worker slots; startRefreshSnap starts one worker per slot and passes it the
        /// slot index, so the array length sets the worker count and the array must be allocated
        /// before that method runs.
        /// </summary>
        public Thread[] m_thdSub_getWebThumbnails;
        /// <summary>
        /// Its _name doubles as the search box's placeholder text, and its _preurl is the prefix
        /// that the typed query is appended to.
        /// </summary>
        private SearchEngine currentSearchEngine;
        /// <summary>
        /// Root of the in-memory folder and bookmark tree; it feeds the show-all-bookmarks menu and
        /// is the tree whose sync status the overwrite handlers reset.
        /// </summary>
        public MemPriFolder _memPriFoldersRoot;
        /// <summary>
        /// Only image 0 (folder items) and image 2 (bookmark items) are used by setBookmarkMenu.
        /// </summary>
        private ImageList imageList;
        private SplitContainer splitContainer_note;
        private TextBox txt_friendSelfRemark;
        private TextBox txt_friendRemark;
        private TextBox txt_friendName;
        private TextBox txt_friendNick;
        private ToolStripMenuItem personalSettingToolStripMenuItem;
        private ToolStripMenuItem mi_addRSSGroup;
        private ToolStripMenuItem mi_addRSS;
        private ToolStripMenuItem mi_deleteRssOrGroup;
        private ToolStripMenuItem mi_rssProperty;
        public TreeView tv_friends;
        private ListView lv_friendSharedBookmark;
        private ListView lv_rss;
        private ToolStripButton btn_newNoteTag;
        private ToolStripMenuItem btnUpdateIE;
        private ToolStripMenuItem btnUpdateFF;
        private ToolStripMenuItem btnUpdateChrome;

     
        private ToolStripMenuItem mi_showAllBookmarks;
        private ToolStripMenuItem mi_large;
        private ToolStripMenuItem mi_detail;
        private ToolStripMenuItem mi_tile;
        private ToolStripDropDownButton btn_listviewStyle;
        public ListView lv_bookmark;
        /// <summary>
        /// The first three images are kept permanently; every image after index 2 is a thumbnail
        /// and is removed on each view switch or snapshot refresh.
        /// </summary>
        public ImageList imageList_large;

        private ToolStripMenuItem mi_newFriend;
        private ToolStripMenuItem mi_newFriendGroup;
        private Label lb_TopicTime;
        private TextBox txt_friendXMID;
        private ToolStripTextBox txt_wordToSearch;
        private SplitContainer splitContainer_noteTime;
        private TreeView tv_rss;
        private ToolStripMenuItem mi_moveOrCopyRss;
        public ToolStripTextBox txt_status;
        /// <summary>
        /// Month cursor shared by friendInfo_Click and the three month links; the previous and next
        /// links step from whatever month it holds, so one of the other two handlers has to set it
        /// first.
        /// </summary>
        private DateTime topicTime;

        /// <summary>
        /// Right-click first selects the node under the mouse, so the context menu and later
        /// commands act on it, then enables menu items by depth and by which root the node belongs
        /// to.
        /// </summary>
        private void tv_rss_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.tv_rss.SelectedNode = e.Node;
                TreeNode tn_origin = null, tn_copy = null;
                // The root whose Tag equals boxed 0 is the user's own channel tree; any other root
                // is taken as the copy tree, and with several such roots the last one wins. Every
                // root must carry a non-null Tag.
                foreach (TreeNode root in this.tv_rss.Nodes)
                    if (root.Tag.Equals(0)) tn_origin = root; else tn_copy = root;
                // Level 0 is a root, level 1 a channel group and level 2 a channel. If a node
                // matches neither root, the menu items keep their previous state.
                if (tv_rss.SelectedNode.Level == 0)
                {
                    if (tv_rss.SelectedNode == tn_origin)
                    {
                        mi_addRSS.Enabled = false;
                        mi_addRSSGroup.Enabled = true;

                        mi_moveOrCopyRss.Enabled = false;
                        mi_deleteRssOrGroup.Enabled = false;
                        mi_rssProperty.Enabled = false;
                        return;
                    }
                    if (tv_rss.SelectedNode == tn_copy)
                    {
                        mi_addRSS.Enabled = false;
                        mi_addRSSGroup.Enabled = false;

                        mi_moveOrCopyRss.Enabled = false;
                        mi_deleteRssOrGroup.Enabled = false;
                        mi_rssProperty.Enabled = false;
                        return;
                    }
                }
                else if (tv_rss.SelectedNode.Level == 1)
                {
                    if (tv_rss.SelectedNode.Parent == tn_origin)
                    {
                        mi_addRSS.Enabled = true;
                        mi_addRSSGroup.Enabled = false;

                        mi_moveOrCopyRss.Enabled = false;
                        mi_deleteRssOrGroup.Enabled = true;
                        mi_rssProperty.Enabled = true;
                        return;
                    }
                    if (tv_rss.SelectedNode.Parent == tn_copy)
                    {
                        mi_addRSS.Enabled = false;
                        mi_addRSSGroup.Enabled = false;

                        mi_moveOrCopyRss.Enabled = false;
                        mi_deleteRssOrGroup.Enabled = false;
                        mi_rssProperty.Enabled = false;
                        return;
                    }
                }
                else if (tv_rss.SelectedNode.Level == 2)
                {
                    // Channels under the user's own root can be moved, deleted and edited;
                    // channels under the copy root can only be copied, so the same menu item gets
                    // a different caption in each case.
                    if (tv_rss.SelectedNode.Parent.Parent == tn_origin)
                    {
                        mi_addRSS.Enabled = false;
                        mi_addRSSGroup.Enabled = false;

                        mi_moveOrCopyRss.Enabled = true;
                        mi_moveOrCopyRss.Text = "移动到频道组(&M)";
                        mi_deleteRssOrGroup.Enabled = true;
                        mi_rssProperty.Enabled = true;
                        return;
                    }
                    if (tv_rss.SelectedNode.Parent.Parent == tn_copy)
                    {
                        mi_addRSS.Enabled = false;
                        mi_addRSSGroup.Enabled = false;

                        mi_moveOrCopyRss.Enabled = true;
                        mi_moveOrCopyRss.Text = "复制到我的频道组(&M)";
                        mi_deleteRssOrGroup.Enabled = false;
                        mi_rssProperty.Enabled = false;
                        return;
                    }
                }
                else
                {
                    // Nodes deeper than level 2 get every RSS command disabled.
                    mi_addRSS.Enabled = false;
                    mi_addRSSGroup.Enabled = false;
                    mi_moveOrCopyRss.Enabled = false;
                    mi_deleteRssOrGroup.Enabled = false;
                    mi_rssProperty.Enabled = false;
                }
            }
        }

        /// <summary>
        /// May be called from any thread: off the UI thread it re-invokes itself synchronously
        /// through Invoke and returns, so the menu rebuild always runs on the UI thread.
        /// </summary>
        public void updateShowAllBookmarksMenu()
        {
            if (Program.frmMain.InvokeRequired)
            {
                updateShowAllBookmarksMenuHandler handler = updateShowAllBookmarksMenu;
                Program.frmMain.Invoke(handler, null);
                return;
            }
            // Clears first so the rebuild replaces the old items instead of appending a second
            // copy of the tree.
            mi_showAllBookmarks.DropDownItems.Clear();
            setBookmarkMenu(mi_showAllBookmarks, _memPriFoldersRoot);
        }

        /// <summary>
        /// Depth-first build: each subfolder becomes a submenu filled by a recursive call, then the
        /// folder's bookmarks follow as leaf items. Captions are cut to MenuTextMaxLength and the
        /// full name goes in the tooltip.
        /// </summary>
        private void setBookmarkMenu(ToolStripMenuItem parentMenu, MemPriFolder parentFolder)
        {
            ToolStripMenuItem new_folder_mi;
            foreach (MemPriFolder folder in parentFolder.subFolders)
            {
                new_folder_mi = new ToolStripMenuItem(MiscUtil.getLeftSubString(folder.data.name, MultiUtils.MenuTextMaxLength));
                new_folder_mi.Image = imageList.Images[0];
                new_folder_mi.ToolTipText = folder.data.name;
                parentMenu.DropDownItems.Add(new_folder_mi);

                setBookmarkMenu(new_folder_mi, folder);
            }

            ToolStripMenuItem new_bookmark_mi;
            // A folder with no bookmarks gets one placeholder item with no Tag and no Click
            // handler. This also applies when it has subfolders, in which case the placeholder
            // follows the subfolder items.
            if (parentFolder.bookmarks.Count == 0)
            {
                parentMenu.DropDownItems.Add(new ToolStripMenuItem("空"));
                return;
            }
            foreach (MemBookmark bookmark in parentFolder.bookmarks)
            {

                new_bookmark_mi = new ToolStripMenuItem(MiscUtil.getLeftSubString(bookmark._data.name, MultiUtils.MenuTextMaxLength));
                new_bookmark_mi.Image = imageList.Images[2];
                new_bookmark_mi.ToolTipText = bookmark._data.name;
                // bookmarkMenu_Click reads the bookmark back from Tag, so only items built here
                // may carry that handler.
                new_bookmark_mi.Tag = bookmark;
                parentMenu.DropDownItems.Add(new_bookmark_mi);
                new_bookmark_mi.Click += new EventHandler(this.bookmarkMenu_Click);
            }
        }

        /// <summary>
        /// Opens the clicked menu bookmark in the configured browser. Only the Process.Start path
        /// catches failures and shows them, with the exception text appended to the message.
        /// </summary>
        private void bookmarkMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            MemBookmark bookmark = (MemBookmark)mi.Tag;

            switch (Configuration.myDefaultBrowser)
            {
                case Browser_type.IE:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.IEExePath + " " + quoteCommandLineArgument(bookmark._data.url), 5);
                    break;
                case Browser_type.Firefox:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.FFExePath + " " + quoteCommandLineArgument(bookmark._data.url), 5);
                    break;
                case Browser_type.Chrome:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteCommandLineArgument(bookmark._data.url), 5);
                    break;
                default:
                    try
                    {
                        Process.Start(bookmark._data.url);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(LanguageUtil.translate("打开书签失败，请检查书签地址格式。") + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Wraps one argument in double quotes so that standard Windows command-line parsing yields
        /// it back unchanged. Backslashes are counted rather than copied: a run of n backslashes
        /// before a quote becomes 2n+1 so the quote stays literal, and before any other character
        /// it stays n. Example: a\"b gives "a\\\"b". Null gives an empty quoted pair.
        /// </summary>
        private static string quoteCommandLineArgument(string arg)
        {
            if (arg == null)
            {
                return "\"\"";
            }
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(c);
            }
            // A trailing run is doubled so it cannot escape the closing quote: C:\dir\ gives
            // "C:\dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        private void mi_personSetting_Click(object sender, EventArgs e)
        {
            this.personalSettingToolStripMenuItem.PerformClick();
        }

       
        /// <summary>
        /// Starts the RSS tree refresh on a background thread that is not stored anywhere, so
        /// repeated clicks can run several refreshes at once and none of them blocks shutdown.
        /// </summary>
        private void ll_refreshRssNav_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Thread_refreshRssNavTree threadClass = new Thread_refreshRssNavTree();
            Thread newThread = new Thread(new ThreadStart(threadClass.run));
            newThread.IsBackground = true;
            newThread.Start();
        }

        /// <summary>
        /// Details view shows no thumbnails, so every thumbnail image is dropped and each bookmark
        /// row gets icon 1 when its share flag is 0 and icon 2 for any other value. Items whose Tag
        /// is not a MemBookmark keep their icon.
        /// </summary>
        private void mi_detail_Click(object sender, EventArgs e)
        {
            this.lv_bookmark.View = View.Details;
            this.mi_detail.Checked = true;
            this.mi_large.Checked = false;
            this.mi_tile.Checked = false;
            for (int i = imageList_large.Images.Count - 1; i >= 3; i--)
            {
                imageList_large.Images.RemoveAt(i);
            }
            foreach (ListViewItem lvi in lv_bookmark.Items)
            {
                if (lvi.Tag.GetType() == typeof(MemBookmark))
                {
                    MemBookmark mbk = (MemBookmark)lvi.Tag;
                    if (mbk._data.share == 0)
                    {
                        lvi.ImageIndex = 1;
                    }
                    else
                    {
                        lvi.ImageIndex = 2;
                    }
                }
            }
        }
        /// <summary>
        /// Both picture views pass true to startRefreshSnap, so snapshots already stored locally
        /// are reused instead of fetched again.
        /// </summary>
        private void mi_large_Click(object sender, EventArgs e)
        {
            this.lv_bookmark.View = View.LargeIcon;
            this.mi_large.Checked = true;
            this.mi_detail.Checked = false;
            this.mi_tile.Checked = false;
            startRefreshSnap(true);
        }
        private void mi_tile_Click(object sender, EventArgs e)
        {
            this.lv_bookmark.View = View.Tile;
            this.mi_tile.Checked = true;
            this.mi_large.Checked = false;
            this.mi_detail.Checked = false;
            startRefreshSnap(true);
        }



        /// <summary>
        /// These toolbar buttons click the matching menu item, which switches the view, then set
        /// the dropdown caption to the chosen view's name.
        /// </summary>
        private void btn_viewSnap_Click(object sender, EventArgs e)
        {
            this.mi_large.PerformClick();
            this.btn_listviewStyle.Text = "缩略图";
        }

        private void btn_viewTile_Click(object sender, EventArgs e)
        {
            this.mi_tile.PerformClick();
            this.btn_listviewStyle.Text = "平铺";
        }

        private void btn_viewDetail_Click(object sender, EventArgs e)
        {
            this.mi_detail.PerformClick();
            this.btn_listviewStyle.Text = "详细信息";
        }


        #region 刷新预览图
        /// <summary>
        /// 刷新预览图
        /// </summary>
        private void btn_refreshSnap_Click(object sender, EventArgs e)
        {
            // Snapshots are not shown in Details view, so nothing is refreshed there.
            if (lv_bookmark.View == View.Details)
            {
                return;
            }
            // false forces every snapshot to be fetched again rather than reusing local copies.
            startRefreshSnap(false);
        }
        /// <summary>
        /// 重新加载预览图
        /// </summary>
        /// <param name="reuseOldSnap">true - 如果本地已经有此书签的快照图片，则直接利用；false - 重新获取快照图片</param >
        private void startRefreshSnap(Boolean reuseOldSnap)
        {
            if (lv_bookmark.View == View.Details)
            {
                return;
            }
            for (int i = imageList_large.Images.Count - 1; i >= 3; i--)//仅保留默认图标
            {
                imageList_large.Images.RemoveAt(i);
            }
            // Each bookmark is reset to icon 1 whatever its share flag, until a worker supplies
            // its thumbnail.
            foreach (ListViewItem lvi in lv_bookmark.Items)
            {
                if (lvi.Tag.GetType() == typeof(MemBookmark))
                {
                    lvi.ImageIndex = 1;
                }
            }
            // Live workers from the previous run are aborted before their slots are overwritten,
            // so old workers do not keep running alongside the new ones.
            foreach (Thread thd in m_thdSub_getWebThumbnails)
            {
                if (thd != null && thd.IsAlive)
                {
                    thd.Abort();
                }
            }
            for (int i = 0; i < m_thdSub_getWebThumbnails.Length; i++)
            {
                // Each worker gets its slot index i, the reuse flag and four fixed size arguments;
                // how the index divides the work is decided inside Thread_getWebThumbnail.
                Thread_getWebThumbnail tgw = new Thread_getWebThumbnail(i, reuseOldSnap, 120, 120,
                    640, 640);
                m_thdSub_getWebThumbnails[i] = new System.Threading.Thread(new System.Threading.ThreadStart(tgw.loading));
                m_thdSub_getWebThumbnails[i].IsBackground = true;
                m_thdSub_getWebThumbnails[i].Start();
            }
        }
        #endregion



        /// <summary>
        /// 在搜索框获取焦点时清空
        /// </summary>
        private void txt_wordToSearch_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking while the box still shows the engine-name placeholder empties it. Otherwise
            // all existing text is selected so that typing replaces it.
            if (txt_wordToSearch.Text == currentSearchEngine._name)
            {
                txt_wordToSearch.Text = "";
                return;
            }
            txt_wordToSearch.Focus();
            txt_wordToSearch.SelectAll();
        }

        private void txt_wordToSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter with a non-blank query, the trimmed text is appended directly to the
            // engine's URL prefix and opened. Any other key, or Enter on an empty box, is passed
            // to the form's OnKeyDown.
            if (currentSearchEngine != null && txt_wordToSearch.Text.Trim() != "" && e.KeyCode == Keys.Enter)
            {
                String searchUrl = currentSearchEngine._preurl + txt_wordToSearch.Text.Trim();
                switch (Configuration.myDefaultBrowser)
                {
                    case Browser_type.IE:
                        XMUtils.Utils.APIWrapper.WinExec(Configuration.IEExePath + " " + quoteCommandLineArgument(searchUrl), 5);
                        break;
                    case Browser_type.Firefox:
                        XMUtils.Utils.APIWrapper.WinExec(Configuration.FFExePath + " " + quoteCommandLineArgument(searchUrl), 5);
                        break;
                    case Browser_type.Chrome:
                        XMUtils.Utils.APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteCommandLineArgument(searchUrl), 5);
                        break;
                    default:
                        Process.Start(searchUrl);
                        break;
                }
                return;
            }
            base.OnKeyDown(e);
        }

        private void txt_wordToSearch_Leave(object sender, EventArgs e)
        {
            // Restores the engine name as placeholder text when the box is left empty, which the
            // MouseDown handler then recognises and clears.
            if (this.txt_wordToSearch.Text == "")
            {
                this.txt_wordToSearch.Text = currentSearchEngine._name;
            }
        }



        /// <summary>
        /// Opens the find-user dialog modally with the main window as owner.
        /// </summary>
        private void mi_newFriend_Click(object sender, EventArgs e)
        {
            FrmFindUser frmFindUser = new FrmFindUser();
            frmFindUser.ShowDialog(this);
        }
        private void mi_newFriendGroup_Click(object sender, EventArgs e)
        {
            addFriendGroup();
        }

        /// <summary>
        /// Context-menu and main-menu entries forward to their toolbar counterparts through
        /// PerformClick, so each action is written only once.
        /// </summary>
        private void newFriendGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mi_newFriendGroup.PerformClick();
        }
        private void ll_refreshFriend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same untracked background pattern as the RSS refresh.
            Thread_refreshFriendList threadClass = new Thread_refreshFriendList();
            Thread newThread = new Thread(new ThreadStart(threadClass.run));
            newThread.IsBackground = true;
            newThread.Start();
        }

        private void mi_shareBookmark_Click(object sender, EventArgs e)
        {
            // The first selected bookmark decides between sharing and unsharing; selected folders are skipped.
            MemBookmark mbk = null;
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems)
            {
                if (lvi.Tag.GetType() == typeof(MemBookmark))
                {
                    mbk = (MemBookmark)lvi.Tag;
                    break;
                }
            }
            if (mbk == null)
            {
                MessageBox.Show("请至少选择一个书签", "提示");
                return;
            }
            // Every selected bookmark is set to the opposite of the first one's state, so a mixed
            // selection all ends up shared or all unshared. A share value other than 0 or 1 leaves
            // everything unchanged. Icons are set to 2 or 1 in any view, replacing a thumbnail if
            // one was shown.
            if (mbk._data.share == 0)
            {
                foreach (ListViewItem lvi in lv_bookmark.SelectedItems)
                {
                    if (lvi.Tag.GetType() == typeof(MemBookmark))
                    {
                        MemUtil.shareBookmark((MemBookmark)lvi.Tag, 1);
                        lvi.ImageIndex = 2;
                    }
                }
            }
            else if (mbk._data.share == 1)
            {
                foreach (ListViewItem lvi in lv_bookmark.SelectedItems)
                {
                    if (lvi.Tag.GetType() == typeof(MemBookmark))
                    {
                        MemUtil.shareBookmark((MemBookmark)lvi.Tag, 0);
                        lvi.ImageIndex = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Can be called from a loader thread; off the UI thread it re-invokes itself through
        /// Invoke and returns.
        /// </summary>
        public void refreshFriendSharedBookmarks(Bookmark[] bookmarks)
        {
            if (Program.frmMain.InvokeRequired)
            {
                refreshFriendSharedBookmarksHandler handler = refreshFriendSharedBookmarks;
                // The array is wrapped in an object[] so Invoke passes it as one argument; passed
                // directly, array covariance would turn each bookmark into a separate argument.
                Program.frmMain.Invoke(handler, new object[] { bookmarks});
                return;
            }
            lv_friendSharedBookmark.Items.Clear();
            ListViewItem lvi;
            foreach (Bookmark bookmark in bookmarks)
            {
                // Columns are name, URL and remark; the Bookmark goes in Tag for the double-click
                // handler.
                lvi = new ListViewItem(bookmark.name);
                lvi.SubItems.Add(bookmark.url);
                lvi.SubItems.Add(bookmark.remark);
                lvi.ToolTipText = bookmark.name + bookmark.url;
                lvi.Tag = bookmark;
                lvi.ImageIndex = 1;
                lv_friendSharedBookmark.Items.Add(lvi);
            }
        }

        private void lv_friendSharedBookmark_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click with exactly one selected row opens a link.
            if (e.Button != MouseButtons.Left || lv_friendSharedBookmark.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem lvi = lv_friendSharedBookmark.SelectedItems[0];
            Bookmark bookmark = (Bookmark)lvi.Tag;

            switch (Configuration.myDefaultBrowser)
            {
                case Browser_type.IE:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.IEExePath + " " + quoteCommandLineArgument(bookmark.url), 5);
                    break;
                case Browser_type.Firefox:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.FFExePath + " " + quoteCommandLineArgument(bookmark.url), 5);
                    break;
                case Browser_type.Chrome:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteCommandLineArgument(bookmark.url), 5);
                    break;
                default:
                    try
                    {
                        Process.Start(bookmark.url);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(LanguageUtil.translate("打开书签失败，请检查数据") + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets the cursor to the current month and loads that friend's topics. Nothing happens
        /// unless the selected tree node is a friend.
        /// </summary>
        private void ll_currentMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TreeNode tn = tv_friends.SelectedNode;
            if (tn == null || tn.Tag.GetType() != typeof(FriendInfo))
            {
                return;
            }
            FriendInfo friendInfo = (FriendInfo)tn.Tag;
            topicTime = DateTime.Now;
            this.lb_TopicTime.Text = topicTime.Year.ToString() + "年" + topicTime.Month + "月";
            // The range runs from day 1 to the month's last day, found by adding a month and
            // subtracting one day: a 30-day month ends on day 30, and February in a leap year on
            // day 29.
            DateTime from = new DateTime(topicTime.Year, topicTime.Month, 1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            Thread_loadTopicsByTime threadClass = new Thread_loadTopicsByTime(friendInfo.friend_id, from, to);
            MiscUtil.startThread(m_thdSub_loadFriendTopics, threadClass.run);
        }

        private void ll_preMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TreeNode tn = tv_friends.SelectedNode;
            if (tn == null || tn.Tag.GetType() != typeof(FriendInfo))
            {
                return;
            }
            FriendInfo friendInfo = (FriendInfo)tn.Tag;
            // Steps the shared cursor back one month from wherever it was. The label and the date
            // range are rebuilt exactly as in ll_currentMonth_LinkClicked.
            topicTime = topicTime.AddMonths(-1);
            this.lb_TopicTime.Text = topicTime.Year.ToString() + "年" + topicTime.Month + "月";
            DateTime from = new DateTime(topicTime.Year, topicTime.Month, 1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            Thread_loadTopicsByTime threadClass = new Thread_loadTopicsByTime(friendInfo.friend_id, from, to);
            MiscUtil.startThread(m_thdSub_loadFriendTopics, threadClass.run);
        }

        private void ll_nextMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TreeNode tn = tv_friends.SelectedNode;
            if (tn == null || tn.Tag.GetType() != typeof(FriendInfo))
            {
                return;
            }
            FriendInfo friendInfo = (FriendInfo)tn.Tag;
            // Steps the shared cursor forward one month, with no upper limit at the current month.
            topicTime = topicTime.AddMonths(1);
            this.lb_TopicTime.Text = topicTime.Year.ToString() + "年" + topicTime.Month + "月";
            DateTime from = new DateTime(topicTime.Year, topicTime.Month, 1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            Thread_loadTopicsByTime threadClass = new Thread_loadTopicsByTime(friendInfo.friend_id, from, to);
            MiscUtil.startThread(m_thdSub_loadFriendTopics, threadClass.run);
        }

        private void txt_status_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends an update only when the trimmed text differs from the stored status.
            // Enter with unchanged text, and any other key, goes to the form's OnKeyDown.
            if (e.KeyCode == Keys.Enter && Program.currentUser.status != txt_status.Text.Trim())
            {
                Program.currentUser.status = txt_status.Text.Trim();
                // The new status is stored locally before the asynchronous server update is sent,
                // so the window title refreshed below shows it at once.
                Program.getProxy().updateUserAsync(Program.currentUser, Program.key, new object());
                txt_status.SelectAll();
                updateWndTitle();

            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Fetches the friend's profile with a synchronous service call on the UI thread, fills the
        /// detail boxes, resets the topic cursor to the current month, then starts the topic loader
        /// and the shared-bookmark loader.
        /// </summary>
        private void friendInfo_Click(object sender, EventArgs e)
        {
            TreeNode tn = tv_friends.SelectedNode;
            if (tn == null || tn.Tag.GetType() != typeof(FriendInfo))
            {
                return;
            }
            FriendInfo friendInfo = (FriendInfo)tn.Tag;
            // The profile fetched here replaces friendInfo.friend, so the name, nick and
            // self-remark boxes show server data, while the remark box shows the remark stored in
            // the FriendInfo itself.
            friendInfo.friend = Program.getProxy().getUserByID(friendInfo.friend_id, Program.key);

            this.txt_friendXMID.Text = MultiUtils.getXMIDByID(friendInfo.friend_id).ToString();
            this.txt_friendName.Text = friendInfo.friend.name;
            this.txt_friendNick.Text = friendInfo.friend.nick;
            this.txt_friendRemark.Text = friendInfo.remark;
            this.txt_friendSelfRemark.Text = friendInfo.friend.remark;
            topicTime = DateTime.Now;
            this.lb_TopicTime.Text = topicTime.Year.ToString() + "年" + topicTime.Month + "月";
            DateTime from = new DateTime(topicTime.Year, topicTime.Month, 1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            Thread_loadTopicsByTime threadClass = new Thread_loadTopicsByTime(friendInfo.friend_id, from, to);
            MiscUtil.startThread(m_thdSub_loadFriendTopics, threadClass.run);

            Thread_loadFriendSharedBookmarks thread_loadFriendSharedBookmarksClass = new Thread_loadFriendSharedBookmarks(friendInfo.friend_id);
            MiscUtil.startThread(m_thdSub_loadFriendSharedBKs, thread_loadFriendSharedBookmarksClass.run);
        }


        private void newFriendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mi_newFriend.PerformClick();
        }


        private void lv_rss_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || lv_rss.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem lvi = lv_rss.SelectedItems[0];
            // RSS rows carry the item's XmlNode in Tag, and the address comes from its link child.
            XmlNode item = (XmlNode)lvi.Tag;
            string link = XmlUtil.getNodeValue(item, "link");
            switch (Configuration.myDefaultBrowser)
            {
                case Browser_type.IE:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.IEExePath + " " + quoteCommandLineArgument(link), 5);
                    break;
                case Browser_type.Firefox:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.FFExePath + " " + quoteCommandLineArgument(link), 5);
                    break;
                case Browser_type.Chrome:
                    XMUtils.Utils.APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteCommandLineArgument(link), 5);
                    break;
                default:
                    try
                    {
                        Process.Start(link);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(LanguageUtil.translate("不能打开地址") + ": " + link + "。"+ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }

        private void newNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openNewNoteWnd();
        }

        private void fixComponentSize()
        {
            // Splitter positions depend on the Windows major version, with one pair of values for
            // major version 6 and later and another for earlier versions.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                splitContainer_noteTime.SplitterDistance = 180;
                splitContainer_note.SplitterDistance = 240;
            }
            else
            {
                splitContainer_noteTime.SplitterDistance = 148;
                splitContainer_note.SplitterDistance = 278;
            }
        }

        /// <summary>
        /// Overwrite order matters: the local IE favorites are cleared, then every bookmark in the
        /// tree is marked as needing to be newly added to the IE store, then the IE update is
        /// triggered so that sync writes the whole tree back.
        /// </summary>
        private void btn_overwriteIE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要覆盖本地IE收藏夹？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                IEUtil.clearAllBookmarks();
                MemUtil.updateAllStatus(_memPriFoldersRoot, Store_ID.IE, Syn_status.Need_New);
                btnUpdateIE.PerformClick();
            }
        }

        private void btn_overwriteFF_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要覆盖本地Firefox收藏夹？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // Clearing can fail; an exception whose message is exactly "locked" gets a
                    // close-Firefox prompt, and every other exception shows its message.
                    FirefoxUtil.clearAllBookmarks();
                }
                catch (Exception ex)
                {
                    if (ex.Message == "locked")
                    {
                        MessageBox.Show(LanguageUtil.translate("系统检测到Firefox正在运行。Firefox收藏夹只有在其关闭的情况下才能覆盖。"), LanguageUtil.translate("请关闭Firefox"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//请关闭Firefox
                    }
                    else
                    {
                        MessageBox.Show(LanguageUtil.translate("覆盖Firefox收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Not cleared: re-adding every bookmark would duplicate them in Firefox.
                    return;
                }
                // Runs only after a successful clear, then the Firefox update re-adds the whole
                // tree.
                MemUtil.updateAllStatus(_memPriFoldersRoot, Store_ID.Firefox, Syn_status.Need_New);
                btnUpdateFF.PerformClick();
            }
        }

        private void btn_overwriteChrome_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要覆盖本地Chrome收藏夹？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Same sequence as the IE overwrite, with no exception handling around the clear.
                ChromeUtil.clearAllBookmarks();
                MemUtil.updateAllStatus(_memPriFoldersRoot, Store_ID.Chrome, Syn_status.Need_New);
                btnUpdateChrome.PerformClick();
            }
        }

        private void newNoteTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_newNoteTag.PerformClick();
        }
    }
}
