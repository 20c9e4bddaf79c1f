/*
 * Runs the main window of a bookmark tool. It keeps an in-memory tree of private folders and
 * bookmarks under _memPriFoldersRoot, shows it as a folder tree beside a list of the selected
 * folder's contents, and tracks a sync status per store (remote, IE, Firefox, Chrome) for each
 * folder and bookmark. The constructor builds fonts, image lists and the search-engine menu and
 * creates the handle. Load then sets up the bookmark tab and tray icon and starts the loader
 * threads. The public refresh methods can be called from any thread, since each re-invokes itself
 * on the UI thread through Program.frmMain. Folder creation and deletion change only the memory
 * model and status flags; updatePrivateFolderTree rebuilds the tree view from that model.
 */
#region using using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using velveTo.Entities;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Extentions;
using velveTo.Helper;
using velveTo.MemEntity;
using velveTo.Public;
using velveTo.Threads;
using obbeRa;
using XMUtils.Utils;
using System.Web.Services.Protocols;

#endregion using

namespace velveTo.Forms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// When true, Load disables the remote load and update buttons and skips going online and
        /// starting the notes and friends threads. updateBookmarkUI leaves the remote buttons alone
        /// in that mode, so they stay disabled.
        /// </summary>
        public bool m_isOffLineUse;
        public bool m_isUserOnline;
        private bool m_closeWnd;
        private bool m_blinkNextOnline;
        private bool runningFullScreenApp;
        private bool dontBotherMe;
        private int uCallBackMsg;
        /// <summary>
        /// Holds either a folder TreeNode or a ListViewItem. displayObjInfo branches on its exact
        /// runtime type, and any other object only enables btnUpdate there.
        /// </summary>
        private object selectedObj;
        private TreeNode dragNode;
        private TreeNode lastDropNode;
        private List<ListViewItem> dragItems;
        private Icon m_IconOnline;
        private Icon m_IconOffline;
        private Icon m_IconBlank;
        /// <summary>
        /// setBackgroundBusy shows this image with the working text, and m_ImageReady with the
        /// ready text.
        /// </summary>
        private Image m_ImageBusy;
        private Image m_ImageReady;
        private Font regularFont;
        private Font boldFont;
        private List<FrmChat> m_frmChats;
        /// <summary>
        /// Captured in Load, which runs on the UI thread, so work posted to it runs on that thread.
        /// </summary>
        private SynchronizationContext m_synchronizationContext;
        private Thread m_thdSub_processBookmark;
        private Thread m_thdSub_processLocalMsg;
        private Thread m_thdSub_commWithRemote;
        private Thread m_thdSub_loadRssData;
        /// <summary>
        /// The value returned by MiscUtil.startThread is stored back here. Only this thread is
        /// kept; the friend-list and RSS threads started in Load are not stored.
        /// </summary>
        private Thread m_thdSub_loadNotes;
        private FrmProcess frmProcess;
        private ProxyHelper proxyHelper;

        /// <summary>
        /// Builds everything that does not depend on the user or the online mode: the root of the
        /// folder model, the chat window list, fonts, image lists and the search-engine menu. Load
        /// finishes the set-up once Program has set the mode.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // The root wraps no folder (data stays null); in Firefox it stands for the bookmarks menu, id 2.
            this._memPriFoldersRoot = new MemPriFolder(null);
            this._memPriFoldersRoot.Firefox_innerID = 2;
            this.m_frmChats = new List<FrmChat>();
            this.m_thdSub_getWebThumbnails = new Thread[Configuration.maxSnapThreads];
            this.frmProcess = new FrmProcess();
            // regularFont and boldFont mark RSS items as opened or not opened in refreshRssList.
            this.regularFont = new Font("NSimSun", 9, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.boldFont = new Font("NSimSun", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
            // The art is missing: blank placeholders stand in for the icons and images.
            this.m_IconOnline = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            this.m_IconOffline = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            this.m_IconBlank = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            this.m_ImageBusy = new Bitmap(16, 16);
            this.m_ImageReady = new Bitmap(16, 16);
            // Fifteen small images fill indexes 0 to 14, the range of ImageIndex values this form
            // assigns in its trees and lists; the large list gets three.
            for (int i = 0; i < 15; i++)
            {
                this.imageList.Images.Add(new Bitmap(16, 16));
            }
            for (int i = 0; i < 3; i++)
            {
                this.imageList_large.Images.Add(new Bitmap(48, 48));
            }
            // The blink timer runs at MultiUtils.IconBlink_Interval milliseconds.
            this.timer_blink.Interval = MultiUtils.IconBlink_Interval;

            // The engine saved in the configuration (by item text) is checked; the first one otherwise.
            SearchEngine[] engines = new SearchEngine[] {
                new SearchEngine { _name = "百度", _preurl = "http://www.baidu.com/s?wd=" },
                new SearchEngine { _name = "谷歌", _preurl = "http://www.google.com/search?q=" } };
            ToolStripMenuItem selected = null;
            foreach (SearchEngine engine in engines)
            {
                ToolStripMenuItem seItem = new ToolStripMenuItem(engine._name);
                seItem.Tag = engine;
                seItem.CheckOnClick = true;
                this.btn_search.DropDownItems.Add(seItem);
                // Example: if the configuration names the second engine, the first pass selects
                // the first item because selected is still null, and the second pass matches and
                // replaces it. If no name matches, the first item stays selected.
                if (selected == null || engine._name == Configuration.searchEngine)
                {
                    selected = seItem;
                }
            }
            selected.Checked = true;
            this.currentSearchEngine = (SearchEngine)selected.Tag;
            // The search box starts with the chosen engine's name as its text.
            this.txt_wordToSearch.Text = this.currentSearchEngine._name;
            // Wired after the initial check so that starting up does not save the configuration.
            foreach (ToolStripMenuItem seItem in this.btn_search.DropDownItems)
            {
                seItem.CheckedChanged += new EventHandler(this.seMenuItem_CheckedChanged);
            }
            // The handle exists before Load starts the worker threads: under Mono a form shown without
            // one runs Load while it is still being made, and InvokeRequired stays false till then.
            this.CreateHandle();
        }

        /// <summary>
        /// Order matters here: the bookmark tab is set up before the tray icon, and the online-only
        /// work follows. The RSS thread starts last in both modes.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Runs after Program has set m_isOffLineUse and Program.currentUser.
            this.m_synchronizationContext = SynchronizationContext.Current;
            // Remote actions make no sense offline, so both remote buttons are disabled before
            // initPrivateBookmarkTab can auto-click them.
            if (this.m_isOffLineUse)
            {
                this.btnLoadRemote.Enabled = false;
                this.btnUpdateRemote.Enabled = false;
            }
            initPrivateBookmarkTab();
            fixComponentSize();
            setBackgroundBusy(false);
            // The tray starts with the offline icon in both modes; setOnline runs afterwards only
            // when online.
            this.notifyIcon.Icon = this.m_IconOffline;
            this.notifyIcon.Visible = true;
            if (!this.m_isOffLineUse)
            {
                setOnline();
                // The notes and friend-list loads run on worker threads and report back through
                // refreshNoteTagList and refreshFriendList.
                this.m_thdSub_loadNotes = MiscUtil.startThread(this.m_thdSub_loadNotes, new ThreadStart(new Thread_refreshNoteList().run));
                MiscUtil.startThread(null, new ThreadStart(new Thread_refreshFriendList().run));
                this.txt_status.Text = Program.currentUser.status;
                updateWndTitle();
            }
            // Offline the thread loads the public groups only.
            MiscUtil.startThread(null, new ThreadStart(new Thread_refreshRssNavTree().run));
            RegisterAppBar(true);
        }

        /// <summary>
        /// Example: name "Ann" and status " away " give "velveTo - Ann(away)". A blank or null
        /// status adds nothing. The result is then cut to MultiUtils.TitleTextMaxLength by
        /// MiscUtil.getLeftSubString.
        /// </summary>
        public void updateWndTitle()
        {
            string title = "velveTo - " + Program.currentUser.name;
            if (!String.IsNullOrWhiteSpace(Program.currentUser.status))
            {
                title += "(" + Program.currentUser.status.Trim() + ")";
            }
            this.Text = MiscUtil.getLeftSubString(title, MultiUtils.TitleTextMaxLength);
        }

        // Frees the hot keys, one id per Configuration.hotkeys slot (the slot index).
        private void UnregisterHotkeys()
        {
            for (int i = 0; i < Configuration.hotkeys.Length; i++)
            {
                APIWrapper.UnregisterHotKey(this.Handle, i);
            }
        }

        //全背景忙闲显示
        public delegate void setBackgroundBusyHandler(bool busy);
        /// <summary>
        /// Callable from any thread. Off the UI thread it re-enters itself through a blocking
        /// Invoke on Program.frmMain, so the caller waits until the status strip has changed.
        /// </summary>
        public void setBackgroundBusy(bool busy)
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new setBackgroundBusyHandler(setBackgroundBusy), new object[] { busy });
            } else {
                if (busy)
                {
                    this.thread_status.Text = "工作中...";
                    this.thread_status.Image = this.m_ImageBusy;
                }
                else
                {
                    this.thread_status.Text = "就绪";
                    this.thread_status.Image = this.m_ImageReady;
                }
            }
        }

        //与配置相关的UI
        public void updateBookmarkUI()
        {
            if (Configuration.ieInstalled)
            {
                // The load/update/overwrite buttons follow whether the browser is in use. The
                // open-with menu depends only on whether the browser is installed.
                this.btnLoadIE.Enabled = Configuration.useIE;
                this.btnUpdateIE.Enabled = Configuration.useIE;
                this.btn_overwriteIE.Enabled = Configuration.useIE;
                this.mi_openWithIE.Enabled = true;
            }
            else
            {
                this.btnLoadIE.Enabled = false;
                this.btnUpdateIE.Enabled = false;
                this.mi_openWithIE.Enabled = false;
                this.btn_overwriteIE.Enabled = false;
            }
            if (Configuration.firefoxInstalled)
            {
                this.btnLoadFF.Enabled = Configuration.useFirefox;
                this.btnUpdateFF.Enabled = Configuration.useFirefox;
                this.btn_overwriteFF.Enabled = Configuration.useFirefox;
                this.mi_openWithFF.Enabled = true;
            }
            else
            {
                this.btnLoadFF.Enabled = false;
                this.btnUpdateFF.Enabled = false;
                this.mi_openWithFF.Enabled = false;
                this.btn_overwriteFF.Enabled = false;
            }
            if (Configuration.chromeInstalled)
            {
                this.btnLoadChrome.Enabled = Configuration.useChrome;
                this.btnUpdateChrome.Enabled = Configuration.useChrome;
                this.btn_overwriteChrome.Enabled = Configuration.useChrome;
                this.mi_openWithChrome.Enabled = true;
            }
            else
            {
                this.btnLoadChrome.Enabled = false;
                this.btnUpdateChrome.Enabled = false;
                this.mi_openWithChrome.Enabled = false;
                this.btn_overwriteChrome.Enabled = false;
            }
            // Offline the remote buttons are not touched, so the disabled state set in Load stays.
            if (!Program.frmMain.m_isOffLineUse)
            {
                this.btnLoadRemote.Enabled = Configuration.useRemote;
                this.btnUpdateRemote.Enabled = Configuration.useRemote;
            }
        }

        //书签管理面板控件初始化
        delegate void initPrivateBookmarkTabHandler();
        /// <summary>
        /// Called from Load. It also re-invokes itself through Program.frmMain when called off the
        /// UI thread.
        /// </summary>
        private void initPrivateBookmarkTab()
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new initPrivateBookmarkTabHandler(initPrivateBookmarkTab));
            } else
            {
                // This runs before the auto-load clicks so that buttons of browsers not in use are
                // already disabled. PerformClick does nothing on a disabled button, so an
                // auto-load flag has no effect for such a browser, or for remote in offline mode.
                updateBookmarkUI();

                //如果配置了自动加载，则自动加载
                if (Configuration.autoLoadIE && Configuration.ieInstalled)
                {
                    this.btnLoadIE.PerformClick();
                }
                if (Configuration.autoLoadFF && Configuration.firefoxInstalled)
                {
                    this.btnLoadFF.PerformClick();
                }
                if (Configuration.autoLoadChrome && Configuration.chromeInstalled)
                {
                    this.btnLoadChrome.PerformClick();
                }
                if (Configuration.autoLoadRemote)
                {
                    this.btnLoadRemote.PerformClick();
                }

                // The folder tree and the show-all menu are built after the auto-load clicks have
                // been issued.
                updatePrivateFolderTree();
                updateShowAllBookmarksMenu();
                //设置列表排序方法
                this.lv_bookmark.ListViewItemSorter = new ListViewColumnSorter();
                this.lv_bookmark.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
            }
        }

        //刷新与我相关面板控件
        public delegate void refreshNoteTagListHandler(PrivateNoteTag[] tags);
        /// <summary>
        /// Replaces the tag list with one row per tag, each tagged with its PrivateNoteTag. A final
        /// row with a null Tag, labelled MultiUtils.allNoteWithoutTag, always comes last.
        /// </summary>
        public void refreshNoteTagList(PrivateNoteTag[] tags)
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new refreshNoteTagListHandler(refreshNoteTagList), new object[] { tags });
            }
            else {
                this.lv_noteTagList.Items.Clear();
                foreach (PrivateNoteTag tag in tags)
                {
                    ListViewItem lvi = new ListViewItem(tag.name);
                    lvi.Tag = tag;
                    lvi.ImageIndex = 6;
                    this.lv_noteTagList.Items.Add(lvi);
                }
                // The null Tag is what marks this row apart from the real tags.
                ListViewItem allNote = new ListViewItem(MultiUtils.allNoteWithoutTag);
                allNote.Tag = null;
                allNote.ImageIndex = 6;
                this.lv_noteTagList.Items.Add(allNote);
            }
        }

        public delegate void refreshFriendListHandler(FriendGroup[] friendGroups);
        /// <summary>
        /// Rebuilds the friend tree as group nodes with friend nodes under them, and refills the
        /// BufferManager friend list from the same data.
        /// </summary>
        public void refreshFriendList(FriendGroup[] friendGroups)
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new refreshFriendListHandler(refreshFriendList), new object[] { friendGroups });
            }
            else {
                // The buffer is cleared together with the tree, so both hold only what this call
                // passes in.
                BufferManager.UniqueInstance.friendInfos.Clear();
                this.tv_friends.Nodes.Clear();
                foreach (FriendGroup fg in friendGroups)
                {
                    System.Windows.Forms.TreeNode fgNode = new System.Windows.Forms.TreeNode(fg.name);
                    fgNode.ImageIndex = 0;        //显示快捷面板图标
                    fgNode.SelectedImageIndex = 0;//显示快捷面板图标
                    fgNode.Tag = fg;
                    this.tv_friends.Nodes.Add(fgNode);
                    foreach (FriendInfo info in fg.friendInfos)
                    {
                        // An entry whose friend is null gets no node and is not buffered, but its
                        // group node is still shown.
                        if (info.friend != null) {
                            // Example: remark "Ann" and status " away " give the label
                            // "Ann(away)". A blank status leaves the remark alone.
                            string userdesc = info.remark;
                            if (info.friend.status.Trim() != "") {
                                userdesc += "(" + info.friend.status.Trim() + ")";
                            }
                            System.Windows.Forms.TreeNode friendNode = new System.Windows.Forms.TreeNode(userdesc);
                            friendNode.Tag = info;
                            friendNode.ImageIndex = 2;        //显示个人图标
                            friendNode.SelectedImageIndex = 2;//显示个人图标
                            fgNode.Nodes.Add(friendNode);
                            BufferManager.UniqueInstance.friendInfos.Add(info);
                            BufferManager.UniqueInstance.bufferUser(info.friend);
                        }
                    }
                }
                this.tv_friends.ExpandAll();
            }
        }

        public delegate void refreshRssNavTreeHandler(RssGroup[] myRssGroups, RssGroup[] pubRssGroups);
        /// <summary>
        /// Rebuilds the RSS tree from scratch. The user's group node comes first when myRssGroups
        /// is not null, followed by the public group node. Top nodes carry int tags 0 and 1, group
        /// nodes an RssGroup and channel nodes an Rss, so a node's level can be told from its tag
        /// type.
        /// </summary>
        public void refreshRssNavTree(RssGroup[] myRssGroups, RssGroup[] pubRssGroups)
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new refreshRssNavTreeHandler(refreshRssNavTree), new object[] { myRssGroups, pubRssGroups });
            }
            else {
                Font nodeFont = new Font("NSimSun", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.tv_rss.Nodes.Clear();

                // A null myRssGroups leaves out the user's group node entirely, not just its
                // children.
                if (myRssGroups != null) {
                    System.Windows.Forms.TreeNode rssGroupsNode = new System.Windows.Forms.TreeNode("我的RSS频道组");
                    rssGroupsNode.ImageIndex = 13;        //显示我的画图标
                    rssGroupsNode.SelectedImageIndex = 13;//显示我的画图标
                    rssGroupsNode.Tag = 0;
                    rssGroupsNode.NodeFont = nodeFont;
                    this.tv_rss.Nodes.Add(rssGroupsNode);
                    foreach (RssGroup rssGroup in myRssGroups)
                    {
                        System.Windows.Forms.TreeNode rssGroupNode = new System.Windows.Forms.TreeNode(rssGroup.name);
                        rssGroupNode.ImageIndex = 9;        //显示RSS频道组图标
                        rssGroupNode.SelectedImageIndex = 9;//显示RSS频道组图标
                        rssGroupNode.Tag = rssGroup;
                        rssGroupNode.NodeFont = nodeFont;
                        rssGroupsNode.Nodes.Add(rssGroupNode);
                        // A group with a null rsses list still gets a node, with no channels under
                        // it.
                        if (rssGroup.rsses != null) {
                            foreach (Rss rss in rssGroup.rsses) {
                                System.Windows.Forms.TreeNode rssNode = new System.Windows.Forms.TreeNode(rss.name);
                                rssNode.ImageIndex = 10;        //显示RSS频道图标
                                rssNode.SelectedImageIndex = 10;//显示RSS频道图标
                                rssNode.Tag = rss;
                                rssGroupNode.Nodes.Add(rssNode);
                            }
                        }
                    }
                }
                System.Windows.Forms.TreeNode pubRssGroupsNode = new System.Windows.Forms.TreeNode("公共RSS频道组");
                pubRssGroupsNode.ImageIndex = 14;        //显示公共画图标
                pubRssGroupsNode.SelectedImageIndex = 14;//显示公共画图标
                pubRssGroupsNode.Tag = 1;
                pubRssGroupsNode.NodeFont = nodeFont;
                this.tv_rss.Nodes.Add(pubRssGroupsNode);
                foreach (RssGroup rssGroup in pubRssGroups) {
                    System.Windows.Forms.TreeNode rssGroupNode = new System.Windows.Forms.TreeNode(rssGroup.name);
                    rssGroupNode.ImageIndex = 9;        //显示RSS频道组图标
                    rssGroupNode.SelectedImageIndex = 9;//显示RSS频道组图标
                    rssGroupNode.Tag = rssGroup;
                    rssGroupNode.NodeFont = nodeFont;
                    pubRssGroupsNode.Nodes.Add(rssGroupNode);
                    if (rssGroup.rsses != null) {
                        foreach (Rss rss in rssGroup.rsses) {
                            System.Windows.Forms.TreeNode rssNode = new System.Windows.Forms.TreeNode(rss.name);
                            rssNode.ImageIndex = 10;        //显示RSS频道图标
                            rssNode.SelectedImageIndex = 10;//显示RSS频道图标
                            rssNode.Tag = rss;
                            rssGroupNode.Nodes.Add(rssNode);
                        }
                    }
                }
                // Nodes[0] is the user's group node when myRssGroups was given, and the public one
                // otherwise. Only that first node is expanded.
                this.tv_rss.Nodes[0].Expand();
                this.wb_rss.Navigate("about:blank");
            }
        }

        public delegate void refreshRssListHandler(System.Windows.Forms.TreeNode rssNode, MemRss memRss);
        /// <summary>
        /// Fills the item list from the channel's XML document and updates the channel node's count
        /// label.
        /// </summary>
        public void refreshRssList(System.Windows.Forms.TreeNode rssNode, MemRss memRss)
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new refreshRssListHandler(refreshRssList), new object[] { rssNode, memRss });
            }
            else {
                try {
                    // The list is rebuilt only while this node is still selected, so a load that
                    // finishes after the user moved to another channel does not replace that
                    // channel's list.
                    if (rssNode == this.tv_rss.SelectedNode) {
                        this.lv_rss.Items.Clear();
                        XmlElement root = memRss._xmldoc.DocumentElement;
                        this.txt_channelName.Tag = memRss;
                        this.txt_channelName.Text = root.GetAttribute("title");
                        // The absolute path takes every item element directly under the root
                        // element. Each becomes one row whose first column is left empty for the
                        // icon.
                        foreach (XmlNode xn in root.SelectNodes("/root/item")) {
                            ListViewItem lvi = new ListViewItem("");
                            lvi.SubItems.Add(XmlUtil.getNodeValue(xn, "title"));
                            TimeSpan ts = DateTime.Now - XmlUtil.getNodeValueAsDateTime(xn, "pubDate");
                            string pubDateTime = "";
                            // Items at least one full day old show the full date. Younger ones
                            // show hours and minutes: an item 3 h 25 min old gives 3, the hours
                            // word, 25, then the minutes-ago word.
                            if (((int)ts.TotalDays) > 0) {
                                pubDateTime = XmlUtil.getNodeValueAsDateTime(xn, "pubDate").ToString();
                            }
                            else {
                                pubDateTime = ts.Hours + LanguageUtil.translate("小时") + ts.Minutes + LanguageUtil.translate("分钟前");
                            }
                            lvi.SubItems.Add(pubDateTime);
                            lvi.SubItems.Add(XmlUtil.getNodeValue(xn, "author"));
                            lvi.SubItems.Add(XmlUtil.getNodeValue(xn, "category"));
                            lvi.Tag = xn;
                            // The item's opened flag picks the icon and font: regular for opened
                            // items, bold for the rest.
                            if (XmlUtil.getNodeValueAsBoolean(xn, "opened")) {
                                lvi.ImageIndex = 12;
                                lvi.Font = this.regularFont;
                            }
                            else {
                                lvi.ImageIndex = 11;
                                lvi.Font = this.boldFont;
                            }
                            this.lv_rss.Items.Add(lvi);
                        }
                    }
                    if (rssNode != null) {
                        // Example: channel "News" with 12 items becomes "News(12)".
                        Rss rss = (Rss)rssNode.Tag;
                        // The count is the channel's own item count, whichever list is showing.
                        rssNode.Text = rss.name + "(" + memRss._xmldoc.SelectNodes("/root/item").Count + ")";
                    }
                }
                catch (Exception ex) {
                    // Any failure, such as a missing XML document, is only logged. The list may be
                    // left partly filled.
                    XMUtils.Utils.Logger.log(ex.Message);
                }
            }
        }

        //私人书签面板函数
        public void updatePrivateFolderTree()
        {
            if (Program.frmMain.InvokeRequired) {
                Program.frmMain.Invoke(new updatePrivateFolderTreeHandler(updatePrivateFolderTree));
            }
            else {
                MemPriFolder originalSelectedFolder = null;
                // Only a non-root selection is remembered; a root selection, or none, leaves
                // originalSelectedFolder null.
                if (this.tv_bookmarkNav.SelectedNode != null && this.tv_bookmarkNav.SelectedNode.Parent != null) {
                    originalSelectedFolder = (MemPriFolder)this.tv_bookmarkNav.SelectedNode.Tag;
                }
                // Called before the rebuild, so the new tree shows the model after
                // MemUtil.delMemObjIfNeeded has run.
                MemUtil.delMemObjIfNeeded();
                this.tv_bookmarkNav.Nodes.Clear();
                setPrivateFolderTree(null, this._memPriFoldersRoot);
                if (Configuration.sortItem) {
                    this.tv_bookmarkNav.Sort();
                }

                // The remembered folder object is looked up in the new tree. When no node is
                // found, the root is selected.
                TreeNode selectedNode = getTreeNodeOfFolder(originalSelectedFolder);
                if (selectedNode == null) {
                    this.tv_bookmarkNav.SelectedNode = this.tv_bookmarkNav.Nodes[0];
                }
                else {
                    this.tv_bookmarkNav.SelectedNode = selectedNode;
                }
                this.tv_bookmarkNav.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// Recursive and depth first, so the recursion goes as deep as the folder nesting. A null
        /// parentNode adds the "all bookmarks" root, tagged with _memPriFoldersRoot, and then
        /// recurses with that root node as parent.
        /// </summary>
        private void setPrivateFolderTree(TreeNode parentNode, MemPriFolder parentFolder)
        {
            if (parentNode == null) {
                TreeNode tn = new TreeNode("全部书签");
                tn.Tag = this._memPriFoldersRoot;
                this.tv_bookmarkNav.Nodes.Add(tn);
                setPrivateFolderTree(tn, parentFolder);
                return;
            }
            else {
                foreach (MemPriFolder folder in parentFolder.subFolders) {
                    TreeNode newChildNode = new TreeNode(folder.data.name);
                    newChildNode.Tag = folder;
                    this.setObjStyle(newChildNode);
                    parentNode.Nodes.Add(newChildNode);

                    //递归set子文件夹
                    setPrivateFolderTree(newChildNode, folder);
                }
            }
        }

        /// <summary>
        /// Adds a new subfolder under the selected folder, or under the root when nothing is
        /// selected, and starts renaming it at once.
        /// </summary>
        private void mi_NewPriFolder_Click(object sender, EventArgs e)
        {
            TreeNode tn = this.tv_bookmarkNav.SelectedNode;
            if (tn == null) {
                tn = this.tv_bookmarkNav.Nodes[0];
            }

            MemPriFolder parentFolder = (MemPriFolder)tn.Tag;
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++) {
                // Slots 0 to 3 are the remote, IE, Firefox and Chrome stores, matching
                // displayObjInfo's indexes. A folder marked for deletion in any store cannot take
                // a new child.
                if (parentFolder.status[i] == Syn_status.Need_Delete) {
                    MessageBox.Show(LanguageUtil.translate("不能在已经删除的文件夹下建立子文件夹"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // The name takes the first free numbered form. Example: if "X" and "X (1)" already
            // exist, the loop tries "X", then "X (1)", then settles on "X (2)". Names are compared
            // exactly.
            string folderName = MultiUtils.DEFAULT_FOLDER_NAME;
            int suffix = 1;
            bool nameFree = false;
            while (true) {
                nameFree = true;
                foreach (MemPriFolder folder in parentFolder.subFolders) {
                    if (folder.data.name == folderName) {
                        nameFree = false;
                        break;
                    }
                }
                if (nameFree) {
                    break;
                }
                folderName = MultiUtils.DEFAULT_FOLDER_NAME + " (" + suffix.ToString() + ")";
                suffix++;
            }

            PrivateFolder pf = new PrivateFolder();
            pf.uid = Program.currentUser.id;
            pf.name = folderName;
            // A folder created directly under the root, which wraps no data, gets a null pid.
            if (parentFolder.data != null) {
                pf.pid = parentFolder.data.id;
            }
            else {
                pf.pid = null;
            }

            MemPriFolder newMemFolder = new MemPriFolder(parentFolder);
            newMemFolder.data = pf;
            //新文件夹加在后面
            parentFolder.subFolders.Add(newMemFolder);
            // The new folder is marked new in every store slot, so each store sees it as not yet
            // created.
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++) {
                newMemFolder.status[i] = Syn_status.Need_New;
            }

            // The node is appended at the end and not sorted until the label edit finishes.
            TreeNode newNode = tn.Nodes.Add(folderName);
            newNode.Tag = newMemFolder;
            tn.Expand();

            //进入编辑状态
            this.tv_bookmarkNav.LabelEdit = true;
            // LabelEdit is on only for this edit, and tvPriFolder_AfterLabelEdit turns it off
            // again. If the edit is cancelled, the folder keeps its generated name and stays in
            // the model.
            newNode.BeginEdit();
        }

        /// <summary>
        /// The root cannot be cut, renamed or deleted, so those menu items follow whether the node
        /// has a parent.
        /// </summary>
        private void tvPriFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null) {
                this.mi_cutPriFolder.Enabled = false;
                this.mi_renPriFolder.Enabled = false;
                this.mi_delPriFolder.Enabled = false;
            } else {
                this.mi_cutPriFolder.Enabled = true;
                this.mi_renPriFolder.Enabled = true;
                this.mi_delPriFolder.Enabled = true;
            }
            selectFolderNavTreeNode(e.Node);
        }

        /// <summary>
        /// Example: a folder with 3 subfolders and 10 bookmarks shows "3", the folders word, "10"
        /// and the bookmarks word. Only direct children are counted.
        /// </summary>
        private void selectFolderNavTreeNode(TreeNode folderNode)
        {
            MemPriFolder folder = (MemPriFolder)folderNode.Tag;
            this.showSubFolderAndBookmarksInList(folder);
            this.selectedObj = folderNode;
            this.displayObjInfo(selectedObj);
            this.bookmark_count.Text = folder.subFolders.Count + " " + LanguageUtil.translate("个文件夹") + " " + folder.bookmarks.Count + " " + LanguageUtil.translate("个书签") + "\t";
        }

        /// <summary>
        /// Lists folders first and then bookmarks, each row tagged with its memory object. Folder
        /// rows have an empty URL column.
        /// </summary>
        private void showSubFolderAndBookmarksInList(MemPriFolder parentMemFolder)
        {
            this.lv_bookmark.Items.Clear();
            foreach (MemPriFolder folder in parentMemFolder.subFolders) {
                ListViewItem lvi = this.lv_bookmark.Items.Add(folder.data.name);
                lvi.ImageIndex = 0;
                lvi.SubItems.Add("");
                lvi.SubItems.Add(folder.data.remark);
                lvi.ToolTipText = folder.data.name;
                if (folder.data.remark != null && folder.data.remark.Trim() != "") {
                    lvi.ToolTipText += "\n" + folder.data.remark;
                }
                lvi.Tag = folder;
                this.setObjStyle(lvi);
            }
            foreach (MemBookmark bookmark in parentMemFolder.bookmarks) {
                ListViewItem lvi = this.lv_bookmark.Items.Add(bookmark._data.name);
                lvi.SubItems.Add(bookmark._data.url);
                lvi.SubItems.Add(bookmark._data.remark);
                lvi.ToolTipText = bookmark._data.name + bookmark._data.url;
                lvi.Tag = bookmark;
                // A share value of 0 shows the not-shared icon; any other value shows the shared
                // icon.
                if (bookmark._data.share == 0) {
                    lvi.ImageIndex = 1;//设置图标为未分享
                }
                else {
                    lvi.ImageIndex = 2;//设置图标为分享
                }
                this.setObjStyle(lvi);
            }
            // Snapshots are refreshed only in views other than Details.
            if (this.lv_bookmark.View != View.Details) {
                this.startRefreshSnap(true);
            }
        }

        /// <summary>
        /// LabelEdit is switched off on every path, so a node can only be edited again through the
        /// new-folder or rename menu.
        /// </summary>
        private void tvPriFolder_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //不允许修改根目录名字
            if (e.Node.Parent == null) {
                e.CancelEdit = true;
                this.tv_bookmarkNav.LabelEdit = false;
                return;
            }
            // A null label means the edit was cancelled, and a blank name is ignored. In both
            // cases the edit is cancelled, so the old text stays.
            if (e.Label == null || e.Label.Trim() == "") {
                e.CancelEdit = true;
                this.tv_bookmarkNav.LabelEdit = false;
                return;
            }
            MemPriFolder folder = (MemPriFolder)e.Node.Tag;
            try {
                // The trimmed name goes to MemUtil.modifyFolder, and the node text is set to the
                // same trimmed value.
                MemUtil.modifyFolder(folder, e.Label.Trim(), null);
                e.Node.Text = e.Label.Trim();
                setObjStyle(e.Node);
                this.displayObjInfo(selectedObj);
                this.tv_bookmarkNav.LabelEdit = false;
            }
            catch (Exception ex) {
                // Cancelled, or the tree would still take the refused label as the node text.
                e.CancelEdit = true;
                MessageBox.Show(LanguageUtil.translate("修改文件夹失败") + ":" + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tv_bookmarkNav.LabelEdit = false;
            }
            // Reached after both success and failure; only the early returns above skip the sort.
            if (Configuration.sortItem) {
                this.tv_bookmarkNav.Sort();
            }
        }

        private void tvPriFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node, so the context menu acts on the node under the
            // mouse.
            if (e.Button == MouseButtons.Right) {
                this.tv_bookmarkNav.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// For the root this still starts an edit, but tvPriFolder_AfterLabelEdit cancels it.
        /// </summary>
        private void mi_renPriFolder_Click(object sender, EventArgs e)
        {
            if (this.tv_bookmarkNav.SelectedNode != null) {
                this.tv_bookmarkNav.LabelEdit = true;
                this.tv_bookmarkNav.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Marks the selected folder as deleted in every store instead of removing it. The node
        /// stays in the tree and only its style and info change.
        /// </summary>
        private void mi_delPriFolder_Click(object sender, EventArgs e)
        {
            if ((this.tv_bookmarkNav.SelectedNode == null) || ((MemPriFolder)this.tv_bookmarkNav.SelectedNode.Tag == this._memPriFoldersRoot)) {
                MessageBox.Show(LanguageUtil.translate("请首先选择一个文件夹"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MemPriFolder folder = (MemPriFolder)this.tv_bookmarkNav.SelectedNode.Tag;
            // A status still at Need_New moves straight to Deleted, and every other status becomes
            // Need_Delete.
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++) {
                if (folder.status[i] == Syn_status.Need_New) {
                    folder.status[i] = Syn_status.Deleted;
                }
                else {
                    folder.status[i] = Syn_status.Need_Delete;
                }
            }
            setObjStyle(this.tv_bookmarkNav.SelectedNode);
            this.displayObjInfo(selectedObj);
        }

        //为浏览器命令行参数加上引号
        private static string quoteUrlArg(string url)
        {
            // Example: a"b becomes "a%22b" with the quotes around it. A null URL gives an empty
            // string, so only the program path and a space are run.
            if (url == null) {
                return "";
            }
            return "\"" + url.Replace("\"", "%22") + "\"";
        }

        //只把绝对网址交给系统外壳打开，本地文件与路径不在此列
        private static bool isShellOpenableUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile && !uri.IsUnc;
        }

        private void lvBookmark_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts only on a left double-click with exactly one item selected.
            if (e.Button != MouseButtons.Left || this.lv_bookmark.SelectedItems.Count != 1) {
                return;
            }
            ListViewItem lvi = lv_bookmark.SelectedItems[0];
            // Exact type checks are used: a folder row moves the tree selection, and a bookmark
            // row opens the bookmark.
            if (lvi.Tag.GetType() == typeof(MemPriFolder)) {
                //展开并在树形导航列表中选中
                TreeNode node = this.tv_bookmarkNav.SelectedNode;
                node.Expand();
                foreach (TreeNode subnode in node.Nodes) {
                    if (subnode.Text == lvi.Text) {
                        this.tv_bookmarkNav.Focus();
                        this.tv_bookmarkNav.SelectedNode = subnode;
                        break;
                    }
                }
            }
            else if (lvi.Tag.GetType() == typeof(MemBookmark)) {
                MemBookmark bookmark = (MemBookmark)lvi.Tag;

                // A configured browser gets the program path followed by the quoted URL. Any other
                // setting hands the URL to the shell, but only after the absolute-URL check.
                switch (Configuration.myDefaultBrowser) {
                    case Browser_type.IE:
                        APIWrapper.WinExec(Configuration.IEExePath + " " + quoteUrlArg(bookmark._data.url), 5);
                        break;
                    case Browser_type.Firefox:
                        APIWrapper.WinExec(Configuration.FFExePath + " " + quoteUrlArg(bookmark._data.url), 5);
                        break;
                    case Browser_type.Chrome:
                        APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteUrlArg(bookmark._data.url), 5);
                        break;
                    default:
                        try {
                            if (!isShellOpenableUrl(bookmark._data.url)) {
                                MessageBox.Show(LanguageUtil.translate("打开书签失败，请检查数据"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This break leaves the switch after the message, without starting
                                // anything.
                                break;
                            }
                            Process.Start(bookmark._data.url);
                        }
                        catch (Exception ex) {
                            MessageBox.Show(LanguageUtil.translate("打开书签失败，请检查数据") + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the info panel for a tree node or list item. The description lists the status for
        /// each store in use, with slot 0 for remote and the Store_ID slots for the browsers.
        /// </summary>
        private void displayObjInfo(object obj)
        {
            this.btnUpdate.Enabled = true;
            if (obj.GetType() == typeof(System.Windows.Forms.TreeNode)) {
                System.Windows.Forms.TreeNode node = (System.Windows.Forms.TreeNode)obj;
                if (node.Parent != null) {
                    MemPriFolder folder = (MemPriFolder)node.Tag;
                    string objdesc = LanguageUtil.translate("类型[文件夹]");
                    // On a tree node the remote status is shown only when online and the remote
                    // store is used.
                    if (!this.m_isOffLineUse && Configuration.useRemote) {
                        objdesc = objdesc + " " + LanguageUtil.translate("远程") + "[" + MultiUtils.getStatusDesc(folder.status[0]) + "]";
                    }
                    if (Configuration.useIE) {
                        objdesc = objdesc + " IE[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.IE]) + "]";
                    }
                    if (Configuration.useFirefox) {
                        objdesc = objdesc + " Firefox[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.Firefox]) + "]";
                    }
                    if (Configuration.useChrome) {
                        objdesc = objdesc + " Chrome[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.Chrome]) + "]";
                    }
                    this.current_bkobj.Text = objdesc;
                    this.txt_objName.Text = folder.data.name;
                    this.txt_objRemark.Text = folder.data.remark;
                    this.txt_url.Text = "";
                }
                else {
                    // The root has nothing to edit, so the update button is disabled and every
                    // field is cleared.
                    this.btnUpdate.Enabled = false;
                    this.current_bkobj.Text = LanguageUtil.translate("根结点");
                    this.txt_objName.Text = "";
                    this.txt_url.Text = "";
                    this.txt_objRemark.Text = "";
                }
            }
            else if (obj.GetType() == typeof(System.Windows.Forms.ListViewItem)) {
                ListViewItem lvi = (ListViewItem)obj;
                if (lvi.Tag.GetType() == typeof(MemPriFolder)) {
                    MemPriFolder folder = (MemPriFolder)lvi.Tag;
                    if (folder != null) {
                        string objdesc = LanguageUtil.translate("类型[文件夹]");
                        if (Configuration.useRemote) {
                            objdesc = objdesc + " " + LanguageUtil.translate("远程") + "[" + MultiUtils.getStatusDesc(folder.status[0]) + "]";
                        }
                        if (Configuration.useIE) {
                            objdesc = objdesc + " IE[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.IE]) + "]";
                        }
                        if (Configuration.useFirefox) {
                            objdesc = objdesc + " Firefox[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.Firefox]) + "]";
                        }
                        if (Configuration.useChrome) {
                            objdesc = objdesc + " Chrome[" + MultiUtils.getStatusDesc(folder.status[(int)Store_ID.Chrome]) + "]";
                        }
                        this.current_bkobj.Text = objdesc;
                        this.txt_objName.Text = folder.data.name;
                        this.txt_url.Text = "";
                        this.txt_objRemark.Text = folder.data.remark;
                    }
                }
                else if (lvi.Tag.GetType() == typeof(MemBookmark)) {
                    MemBookmark bookmark = (MemBookmark)lvi.Tag;
                    if (bookmark != null) {
                        string objdesc = LanguageUtil.translate("类型[书签]");
                        if (Configuration.useRemote) {
                            objdesc = objdesc + " " + LanguageUtil.translate("远程") + "[" + MultiUtils.getStatusDesc(bookmark.status[0]) + "]";
                        }
                        if (Configuration.useIE) {
                            objdesc = objdesc + " IE[" + MultiUtils.getStatusDesc(bookmark.status[(int)Store_ID.IE]) + "]";
                        }
                        if (Configuration.useFirefox) {
                            objdesc = objdesc + " Firefox[" + MultiUtils.getStatusDesc(bookmark.status[(int)Store_ID.Firefox]) + "]";
                        }
                        if (Configuration.useChrome) {
                            objdesc = objdesc + " Chrome[" + MultiUtils.getStatusDesc(bookmark.status[(int)Store_ID.Chrome]) + "]";
                        }
                        this.current_bkobj.Text = objdesc;
                        this.txt_objName.Text = bookmark._data.name;
                        this.txt_url.Text = bookmark._data.url;
                        this.txt_objRemark.Text = bookmark._data.remark;
                    }
                }
                else {
                    this.current_bkobj.Text = "";
                    this.txt_objName.Text = "";
                    this.txt_url.Text = "";
                    this.txt_objRemark.Text = "";
                }
            }
        }

        /// <summary>
        /// Opens the selected bookmarks in IE in list order. The loop returns at the first selected
        /// item that is not a bookmark, so items before it are already open and items after it are
        /// never reached.
        /// </summary>
        private void mi_openWithIE_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems) {
                if (lvi.Tag.GetType() != typeof(MemBookmark)) {
                    return;
                }
                else {
                    APIWrapper.WinExec(Configuration.IEExePath + " " + quoteUrlArg(((MemBookmark)lvi.Tag)._data.url), 5);
                }
            }
        }

        /// <summary>
        /// Same pattern as the IE handler, using the Firefox path.
        /// </summary>
        private void mi_openWithFF_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems) {
                if (lvi.Tag.GetType() != typeof(MemBookmark)) {
                    return;
                }
                else {
                    APIWrapper.WinExec(Configuration.FFExePath + " " + quoteUrlArg(((MemBookmark)lvi.Tag)._data.url), 5);
                }
            }
        }

        /// <summary>
        /// Same pattern as the IE handler, using the Chrome path.
        /// </summary>
        private void mi_openWithChrome_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems) {
                if (lvi.Tag.GetType() != typeof(MemBookmark)) {
                    return;
                }
                else {
                    APIWrapper.WinExec(Configuration.chromeExePath + " " + quoteUrlArg(((MemBookmark)lvi.Tag)._data.url), 5);
                }
            }
        }

        /// <summary>
        /// A URL that fails the absolute-URL check shows a message, and the loop moves on to the
        /// next item. Exceptions from Process.Start are not caught here.
        /// </summary>
        private void mi_openWithSysDefault_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lv_bookmark.SelectedItems) {
                if (lvi.Tag.GetType() != typeof(MemBookmark)) {
                    return;
                }
                else {
                    string url = ((MemBookmark)lvi.Tag)._data.url;
                    if (!isShellOpenableUrl(url)) {
                        MessageBox.Show(LanguageUtil.translate("打开书签失败，请检查数据"), LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    Process.Start(url);
                }
            }
        }
    }
}
