namespace velveTo.Forms
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip_main = new System.Windows.Forms.MenuStrip();
            this.sysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newNoteTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_exportNote = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToHomePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutDorbeVoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_main = new System.Windows.Forms.TabControl();
            this.tabPage_bookmark = new System.Windows.Forms.TabPage();
            this.splitContainer_bookmark = new System.Windows.Forms.SplitContainer();
            this.tv_bookmarkNav = new System.Windows.Forms.TreeView();
            this.cms_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_NewPriFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_renPriFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_delPriFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_cutPriFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lv_bookmark = new System.Windows.Forms.ListView();
            this.ch_bkName = new System.Windows.Forms.ColumnHeader();
            this.ch_bkUrl = new System.Windows.Forms.ColumnHeader();
            this.ch_bkRemark = new System.Windows.Forms.ColumnHeader();
            this.cms_bookmark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_openWithIE = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_openWithFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_openWithChrome = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_openWithSysDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_newBKInList = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_delInList = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_shareBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_view = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_large = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tile = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_detail = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_large = new System.Windows.Forms.ImageList(this.components);
            this.panel_bkDetail = new System.Windows.Forms.Panel();
            this.lb_objName = new System.Windows.Forms.Label();
            this.txt_objName = new System.Windows.Forms.TextBox();
            this.lb_url = new System.Windows.Forms.Label();
            this.txt_url = new System.Windows.Forms.TextBox();
            this.lb_objRemark = new System.Windows.Forms.Label();
            this.txt_objRemark = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tb_bookmark = new System.Windows.Forms.ToolStrip();
            this.btnLoadAll = new System.Windows.Forms.ToolStripSplitButton();
            this.btnLoadIE = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLoadFF = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLoadChrome = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLoadRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdateAll = new System.Windows.Forms.ToolStripSplitButton();
            this.btnUpdateIE = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdateFF = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdateChrome = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdateRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_overwriteIE = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_overwriteFF = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_overwriteChrome = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_showAllBookmarks = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_clearMem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_listviewStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.btn_viewSnap = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_viewTile = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_viewDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_refreshSnap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_search = new System.Windows.Forms.ToolStripDropDownButton();
            this.txt_wordToSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tabPage_note = new System.Windows.Forms.TabPage();
            this.splitContainer_note = new System.Windows.Forms.SplitContainer();
            this.tabControl_note = new System.Windows.Forms.TabControl();
            this.tabPage_calendar = new System.Windows.Forms.TabPage();
            this.splitContainer_noteTime = new System.Windows.Forms.SplitContainer();
            this.calendar_note = new System.Windows.Forms.MonthCalendar();
            this.lv_noteCount = new System.Windows.Forms.ListView();
            this.ch_period = new System.Windows.Forms.ColumnHeader();
            this.ch_count = new System.Windows.Forms.ColumnHeader();
            this.panel_noteStat = new System.Windows.Forms.Panel();
            this.ll_statByMonth = new System.Windows.Forms.LinkLabel();
            this.ll_statByDay = new System.Windows.Forms.LinkLabel();
            this.tabPage_tag = new System.Windows.Forms.TabPage();
            this.lv_noteTagList = new System.Windows.Forms.ListView();
            this.toolStrip_noteTag = new System.Windows.Forms.ToolStrip();
            this.btn_newNoteTag = new System.Windows.Forms.ToolStripButton();
            this.btn_altNoteTag = new System.Windows.Forms.ToolStripButton();
            this.btn_delNoteTag = new System.Windows.Forms.ToolStripButton();
            this.splitContainer_noteDetail = new System.Windows.Forms.SplitContainer();
            this.lv_noteList = new System.Windows.Forms.ListView();
            this.ch_noteTitle = new System.Windows.Forms.ColumnHeader();
            this.ch_noteTime = new System.Windows.Forms.ColumnHeader();
            this.txt_noteDetail = new System.Windows.Forms.TextBox();
            this.toolStrip_note = new System.Windows.Forms.ToolStrip();
            this.btn_newNote = new System.Windows.Forms.ToolStripButton();
            this.btn_altNote = new System.Windows.Forms.ToolStripButton();
            this.btn_delNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_searchNote = new System.Windows.Forms.ToolStripButton();
            this.btn_expNote = new System.Windows.Forms.ToolStripButton();
            this.tabPage_friend = new System.Windows.Forms.TabPage();
            this.splitContainer_friend = new System.Windows.Forms.SplitContainer();
            this.tv_friends = new System.Windows.Forms.TreeView();
            this.cms_friend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendMessageSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.friendDetailIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.newFriendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFriendGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ll_refreshFriend = new System.Windows.Forms.LinkLabel();
            this.splitContainer_friendData = new System.Windows.Forms.SplitContainer();
            this.lv_friendTopics = new System.Windows.Forms.ListView();
            this.ch_topicText = new System.Windows.Forms.ColumnHeader();
            this.ch_topicTime = new System.Windows.Forms.ColumnHeader();
            this.lv_friendSharedBookmark = new System.Windows.Forms.ListView();
            this.ch_sbkName = new System.Windows.Forms.ColumnHeader();
            this.ch_sbkUrl = new System.Windows.Forms.ColumnHeader();
            this.ch_sbkRemark = new System.Windows.Forms.ColumnHeader();
            this.panel_topicNav = new System.Windows.Forms.Panel();
            this.ll_preMonth = new System.Windows.Forms.LinkLabel();
            this.lb_TopicTime = new System.Windows.Forms.Label();
            this.ll_currentMonth = new System.Windows.Forms.LinkLabel();
            this.ll_nextMonth = new System.Windows.Forms.LinkLabel();
            this.friendInfo = new System.Windows.Forms.GroupBox();
            this.lb_friendXMID = new System.Windows.Forms.Label();
            this.txt_friendXMID = new System.Windows.Forms.TextBox();
            this.lb_friendName = new System.Windows.Forms.Label();
            this.txt_friendName = new System.Windows.Forms.TextBox();
            this.lb_friendNick = new System.Windows.Forms.Label();
            this.txt_friendNick = new System.Windows.Forms.TextBox();
            this.lb_friendRemark = new System.Windows.Forms.Label();
            this.txt_friendRemark = new System.Windows.Forms.TextBox();
            this.lb_friendSelfRemark = new System.Windows.Forms.Label();
            this.txt_friendSelfRemark = new System.Windows.Forms.TextBox();
            this.toolStrip_friend = new System.Windows.Forms.ToolStrip();
            this.mi_newFriend = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_newFriendGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lb_status = new System.Windows.Forms.ToolStripLabel();
            this.txt_status = new System.Windows.Forms.ToolStripTextBox();
            this.tabPage_rss = new System.Windows.Forms.TabPage();
            this.splitContainer_rss = new System.Windows.Forms.SplitContainer();
            this.tv_rss = new System.Windows.Forms.TreeView();
            this.cms_rss = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_addRSSGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_addRSS = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_moveOrCopyRss = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_deleteRssOrGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_rssProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.ll_refreshRssNav = new System.Windows.Forms.LinkLabel();
            this.splitContainer_rssContent = new System.Windows.Forms.SplitContainer();
            this.lv_rss = new System.Windows.Forms.ListView();
            this.ch_rssIcon = new System.Windows.Forms.ColumnHeader();
            this.ch_rssTitle = new System.Windows.Forms.ColumnHeader();
            this.ch_rssDate = new System.Windows.Forms.ColumnHeader();
            this.ch_rssAuthor = new System.Windows.Forms.ColumnHeader();
            this.ch_rssCategory = new System.Windows.Forms.ColumnHeader();
            this.txt_channelName = new System.Windows.Forms.TextBox();
            this.wb_rss = new System.Windows.Forms.WebBrowser();
            this.toolStrip_web = new System.Windows.Forms.ToolStrip();
            this.backToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.forwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.homeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.searchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.txt_weburl = new System.Windows.Forms.ToolStripTextBox();
            this.btn_webgo = new System.Windows.Forms.ToolStripButton();
            this.statusStrip_main = new System.Windows.Forms.StatusStrip();
            this.thread_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_separator = new System.Windows.Forms.ToolStripSeparator();
            this.bookmark_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.current_bkobj = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_showPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.newNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_sysSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_personSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_faq = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_about = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_blink = new System.Windows.Forms.Timer(this.components);
            this.timer_for_drag = new System.Windows.Forms.Timer(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip_main.SuspendLayout();
            this.tabControl_main.SuspendLayout();
            this.tabPage_bookmark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_bookmark)).BeginInit();
            this.splitContainer_bookmark.Panel1.SuspendLayout();
            this.splitContainer_bookmark.Panel2.SuspendLayout();
            this.splitContainer_bookmark.SuspendLayout();
            this.cms_folder.SuspendLayout();
            this.cms_bookmark.SuspendLayout();
            this.panel_bkDetail.SuspendLayout();
            this.tb_bookmark.SuspendLayout();
            this.tabPage_note.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_note)).BeginInit();
            this.splitContainer_note.Panel1.SuspendLayout();
            this.splitContainer_note.Panel2.SuspendLayout();
            this.splitContainer_note.SuspendLayout();
            this.tabControl_note.SuspendLayout();
            this.tabPage_calendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_noteTime)).BeginInit();
            this.splitContainer_noteTime.Panel1.SuspendLayout();
            this.splitContainer_noteTime.Panel2.SuspendLayout();
            this.splitContainer_noteTime.SuspendLayout();
            this.panel_noteStat.SuspendLayout();
            this.tabPage_tag.SuspendLayout();
            this.toolStrip_noteTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_noteDetail)).BeginInit();
            this.splitContainer_noteDetail.Panel1.SuspendLayout();
            this.splitContainer_noteDetail.Panel2.SuspendLayout();
            this.splitContainer_noteDetail.SuspendLayout();
            this.toolStrip_note.SuspendLayout();
            this.tabPage_friend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_friend)).BeginInit();
            this.splitContainer_friend.Panel1.SuspendLayout();
            this.splitContainer_friend.Panel2.SuspendLayout();
            this.splitContainer_friend.SuspendLayout();
            this.cms_friend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_friendData)).BeginInit();
            this.splitContainer_friendData.Panel1.SuspendLayout();
            this.splitContainer_friendData.Panel2.SuspendLayout();
            this.splitContainer_friendData.SuspendLayout();
            this.panel_topicNav.SuspendLayout();
            this.friendInfo.SuspendLayout();
            this.toolStrip_friend.SuspendLayout();
            this.tabPage_rss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rss)).BeginInit();
            this.splitContainer_rss.Panel1.SuspendLayout();
            this.splitContainer_rss.Panel2.SuspendLayout();
            this.splitContainer_rss.SuspendLayout();
            this.cms_rss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rssContent)).BeginInit();
            this.splitContainer_rssContent.Panel1.SuspendLayout();
            this.splitContainer_rssContent.Panel2.SuspendLayout();
            this.splitContainer_rssContent.SuspendLayout();
            this.toolStrip_web.SuspendLayout();
            this.statusStrip_main.SuspendLayout();
            this.cms_tray.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_main
            // 
            this.menuStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysToolStripMenuItem,
            this.bookmarkToolStripMenuItem,
            this.noteToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip_main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_main.Name = "menuStrip_main";
            this.menuStrip_main.Size = new System.Drawing.Size(800, 25);
            this.menuStrip_main.TabIndex = 0;
            this.menuStrip_main.Text = "menuStrip_main";
            // 
            // sysToolStripMenuItem
            // 
            this.sysToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemSettingToolStripMenuItem,
            this.personalSettingToolStripMenuItem,
            this.selectLanguageToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeWindowToolStripMenuItem,
            this.exitProgramToolStripMenuItem});
            this.sysToolStripMenuItem.Name = "sysToolStripMenuItem";
            this.sysToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.sysToolStripMenuItem.Text = "系统(&S)";
            // 
            // systemSettingToolStripMenuItem
            // 
            this.systemSettingToolStripMenuItem.Name = "systemSettingToolStripMenuItem";
            this.systemSettingToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.systemSettingToolStripMenuItem.Text = "系统设置(&S)...";
            this.systemSettingToolStripMenuItem.Click += new System.EventHandler(this.systemSettingToolStripMenuItem_Click);
            // 
            // personalSettingToolStripMenuItem
            // 
            this.personalSettingToolStripMenuItem.Name = "personalSettingToolStripMenuItem";
            this.personalSettingToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.personalSettingToolStripMenuItem.Text = "个人设置(&P)...";
            this.personalSettingToolStripMenuItem.Click += new System.EventHandler(this.personalSettingToolStripMenuItem_Click);
            // 
            // selectLanguageToolStripMenuItem
            // 
            this.selectLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chineseToolStripMenuItem});
            this.selectLanguageToolStripMenuItem.Name = "selectLanguageToolStripMenuItem";
            this.selectLanguageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.selectLanguageToolStripMenuItem.Text = "选择语言(&L)";
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Checked = true;
            this.chineseToolStripMenuItem.CheckOnClick = true;
            this.chineseToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.chineseToolStripMenuItem.Text = "简体中文";
            this.chineseToolStripMenuItem.CheckedChanged += new System.EventHandler(this.languageMenuItem_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // closeWindowToolStripMenuItem
            // 
            this.closeWindowToolStripMenuItem.Name = "closeWindowToolStripMenuItem";
            this.closeWindowToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.closeWindowToolStripMenuItem.Text = "关闭窗口(&C)";
            this.closeWindowToolStripMenuItem.Click += new System.EventHandler(this.closeWindowToolStripMenuItem_Click);
            // 
            // exitProgramToolStripMenuItem
            // 
            this.exitProgramToolStripMenuItem.Name = "exitProgramToolStripMenuItem";
            this.exitProgramToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.exitProgramToolStripMenuItem.Text = "退出程序(&X)";
            this.exitProgramToolStripMenuItem.Click += new System.EventHandler(this.exitProgramToolStripMenuItem_Click);
            // 
            // bookmarkToolStripMenuItem
            // 
            this.bookmarkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadBookmarkToolStripMenuItem,
            this.updateBookmarkToolStripMenuItem,
            this.clearMemoryToolStripMenuItem});
            this.bookmarkToolStripMenuItem.Name = "bookmarkToolStripMenuItem";
            this.bookmarkToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.bookmarkToolStripMenuItem.Text = "书签(&B)";
            // 
            // loadBookmarkToolStripMenuItem
            // 
            this.loadBookmarkToolStripMenuItem.Name = "loadBookmarkToolStripMenuItem";
            this.loadBookmarkToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.loadBookmarkToolStripMenuItem.Text = "加载全部书签(&L)";
            this.loadBookmarkToolStripMenuItem.Click += new System.EventHandler(this.loadBookmarkToolStripMenuItem_Click);
            // 
            // updateBookmarkToolStripMenuItem
            // 
            this.updateBookmarkToolStripMenuItem.Name = "updateBookmarkToolStripMenuItem";
            this.updateBookmarkToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.updateBookmarkToolStripMenuItem.Text = "更新全部书签(&U)";
            this.updateBookmarkToolStripMenuItem.Click += new System.EventHandler(this.updateBookmarkToolStripMenuItem_Click);
            // 
            // clearMemoryToolStripMenuItem
            // 
            this.clearMemoryToolStripMenuItem.Name = "clearMemoryToolStripMenuItem";
            this.clearMemoryToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.clearMemoryToolStripMenuItem.Text = "清空内存(&C)";
            this.clearMemoryToolStripMenuItem.Click += new System.EventHandler(this.clearMemoryToolStripMenuItem_Click);
            // 
            // noteToolStripMenuItem
            // 
            this.noteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNoteToolStripMenuItem,
            this.newNoteTagToolStripMenuItem,
            this.mi_exportNote});
            this.noteToolStripMenuItem.Name = "noteToolStripMenuItem";
            this.noteToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.noteToolStripMenuItem.Text = "记事(&N)";
            // 
            // newNoteToolStripMenuItem
            // 
            this.newNoteToolStripMenuItem.Name = "newNoteToolStripMenuItem";
            this.newNoteToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newNoteToolStripMenuItem.Text = "新建记事(&N)";
            this.newNoteToolStripMenuItem.Click += new System.EventHandler(this.newNoteToolStripMenuItem_Click);
            // 
            // newNoteTagToolStripMenuItem
            // 
            this.newNoteTagToolStripMenuItem.Name = "newNoteTagToolStripMenuItem";
            this.newNoteTagToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newNoteTagToolStripMenuItem.Text = "新建标签(&T)";
            this.newNoteTagToolStripMenuItem.Click += new System.EventHandler(this.newNoteTagToolStripMenuItem_Click);
            // 
            // mi_exportNote
            // 
            this.mi_exportNote.Name = "mi_exportNote";
            this.mi_exportNote.Size = new System.Drawing.Size(160, 22);
            this.mi_exportNote.Text = "导出记事(&E)...";
            this.mi_exportNote.Click += new System.EventHandler(this.mi_exportNote_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fAQToolStripMenuItem,
            this.goToHomePageToolStripMenuItem,
            this.CheckUpdateToolStripMenuItem,
            this.aboutDorbeVoToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.helpToolStripMenuItem.Text = "帮助(&H)";
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.fAQToolStripMenuItem.Text = "常见问题(&F)";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // goToHomePageToolStripMenuItem
            // 
            this.goToHomePageToolStripMenuItem.Name = "goToHomePageToolStripMenuItem";
            this.goToHomePageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.goToHomePageToolStripMenuItem.Text = "访问主页(&H)";
            this.goToHomePageToolStripMenuItem.Click += new System.EventHandler(this.goToHomePageToolStripMenuItem_Click);
            // 
            // CheckUpdateToolStripMenuItem
            // 
            this.CheckUpdateToolStripMenuItem.Name = "CheckUpdateToolStripMenuItem";
            this.CheckUpdateToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.CheckUpdateToolStripMenuItem.Text = "检查更新(&U)";
            this.CheckUpdateToolStripMenuItem.Click += new System.EventHandler(this.CheckUpdateToolStripMenuItem_Click);
            // 
            // aboutDorbeVoToolStripMenuItem
            // 
            this.aboutDorbeVoToolStripMenuItem.Name = "aboutDorbeVoToolStripMenuItem";
            this.aboutDorbeVoToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.aboutDorbeVoToolStripMenuItem.Text = "关于(&A)...";
            this.aboutDorbeVoToolStripMenuItem.Click += new System.EventHandler(this.aboutDorbeVoToolStripMenuItem_Click);
            // 
            // tabControl_main
            // 
            this.tabControl_main.Controls.Add(this.tabPage_bookmark);
            this.tabControl_main.Controls.Add(this.tabPage_note);
            this.tabControl_main.Controls.Add(this.tabPage_friend);
            this.tabControl_main.Controls.Add(this.tabPage_rss);
            this.tabControl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_main.Location = new System.Drawing.Point(0, 25);
            this.tabControl_main.Name = "tabControl_main";
            this.tabControl_main.SelectedIndex = 0;
            this.tabControl_main.Size = new System.Drawing.Size(800, 553);
            this.tabControl_main.TabIndex = 1;
            this.tabControl_main.SelectedIndexChanged += new System.EventHandler(this.tabControl_main_SelectedIndexChanged);
            // 
            // tabPage_bookmark
            // 
            this.tabPage_bookmark.Controls.Add(this.splitContainer_bookmark);
            this.tabPage_bookmark.Controls.Add(this.tb_bookmark);
            this.tabPage_bookmark.Location = new System.Drawing.Point(4, 22);
            this.tabPage_bookmark.Name = "tabPage_bookmark";
            this.tabPage_bookmark.Size = new System.Drawing.Size(792, 527);
            this.tabPage_bookmark.TabIndex = 0;
            this.tabPage_bookmark.Text = "我的书签";
            this.tabPage_bookmark.UseVisualStyleBackColor = true;
            // 
            // splitContainer_bookmark
            // 
            this.splitContainer_bookmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_bookmark.Location = new System.Drawing.Point(0, 25);
            this.splitContainer_bookmark.Name = "splitContainer_bookmark";
            // 
            // splitContainer_bookmark.Panel1
            // 
            this.splitContainer_bookmark.Panel1.Controls.Add(this.tv_bookmarkNav);
            // 
            // splitContainer_bookmark.Panel2
            // 
            this.splitContainer_bookmark.Panel2.Controls.Add(this.lv_bookmark);
            this.splitContainer_bookmark.Panel2.Controls.Add(this.panel_bkDetail);
            this.splitContainer_bookmark.Size = new System.Drawing.Size(792, 502);
            this.splitContainer_bookmark.SplitterDistance = 200;
            this.splitContainer_bookmark.TabIndex = 1;
            // 
            // tv_bookmarkNav
            // 
            this.tv_bookmarkNav.AllowDrop = true;
            this.tv_bookmarkNav.ContextMenuStrip = this.cms_folder;
            this.tv_bookmarkNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_bookmarkNav.HideSelection = false;
            this.tv_bookmarkNav.ImageIndex = 0;
            this.tv_bookmarkNav.ImageList = this.imageList;
            this.tv_bookmarkNav.LabelEdit = false;
            this.tv_bookmarkNav.Location = new System.Drawing.Point(0, 0);
            this.tv_bookmarkNav.Name = "tv_bookmarkNav";
            this.tv_bookmarkNav.SelectedImageIndex = 0;
            this.tv_bookmarkNav.Size = new System.Drawing.Size(200, 502);
            this.tv_bookmarkNav.TabIndex = 0;
            this.tv_bookmarkNav.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvPriFolder_AfterLabelEdit);
            this.tv_bookmarkNav.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPriFolder_ItemDrag);
            this.tv_bookmarkNav.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPriFolder_AfterSelect);
            this.tv_bookmarkNav.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPriFolder_NodeMouseClick);
            this.tv_bookmarkNav.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPriFolder_DragDrop);
            this.tv_bookmarkNav.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPriFolder_DragEnter);
            this.tv_bookmarkNav.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPriFolder_DragOver);
            this.tv_bookmarkNav.DragLeave += new System.EventHandler(this.tvPriFolder_DragLeave);
            this.tv_bookmarkNav.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.tvPriFolder_GiveFeedback);
            this.tv_bookmarkNav.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvPriFolder_KeyDown);
            // 
            // cms_folder
            // 
            this.cms_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_NewPriFolder,
            this.mi_renPriFolder,
            this.mi_delPriFolder,
            this.mi_cutPriFolder});
            this.cms_folder.Name = "cms_folder";
            this.cms_folder.Size = new System.Drawing.Size(161, 92);
            // 
            // mi_NewPriFolder
            // 
            this.mi_NewPriFolder.Name = "mi_NewPriFolder";
            this.mi_NewPriFolder.ShortcutKeyDisplayString = "Ins";
            this.mi_NewPriFolder.Size = new System.Drawing.Size(160, 22);
            this.mi_NewPriFolder.Text = "新建文件夹(&N)";
            this.mi_NewPriFolder.Click += new System.EventHandler(this.mi_NewPriFolder_Click);
            // 
            // mi_renPriFolder
            // 
            this.mi_renPriFolder.Name = "mi_renPriFolder";
            this.mi_renPriFolder.Size = new System.Drawing.Size(160, 22);
            this.mi_renPriFolder.Text = "重命名(&R)";
            this.mi_renPriFolder.Click += new System.EventHandler(this.mi_renPriFolder_Click);
            // 
            // mi_delPriFolder
            // 
            this.mi_delPriFolder.Name = "mi_delPriFolder";
            this.mi_delPriFolder.ShortcutKeyDisplayString = "Del";
            this.mi_delPriFolder.Size = new System.Drawing.Size(160, 22);
            this.mi_delPriFolder.Text = "删除(&D)";
            this.mi_delPriFolder.Click += new System.EventHandler(this.mi_delPriFolder_Click);
            // 
            // mi_cutPriFolder
            // 
            this.mi_cutPriFolder.Name = "mi_cutPriFolder";
            this.mi_cutPriFolder.Size = new System.Drawing.Size(160, 22);
            this.mi_cutPriFolder.Text = "剪切(&T)";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lv_bookmark
            // 
            this.lv_bookmark.AllowDrop = true;
            this.lv_bookmark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_bkName,
            this.ch_bkUrl,
            this.ch_bkRemark});
            this.lv_bookmark.ContextMenuStrip = this.cms_bookmark;
            this.lv_bookmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_bookmark.FullRowSelect = true;
            this.lv_bookmark.HideSelection = false;
            this.lv_bookmark.LargeImageList = this.imageList_large;
            this.lv_bookmark.Location = new System.Drawing.Point(0, 0);
            this.lv_bookmark.Name = "lv_bookmark";
            this.lv_bookmark.ShowItemToolTips = true;
            this.lv_bookmark.Size = new System.Drawing.Size(588, 402);
            this.lv_bookmark.SmallImageList = this.imageList;
            this.lv_bookmark.TabIndex = 0;
            this.lv_bookmark.UseCompatibleStateImageBehavior = false;
            this.lv_bookmark.View = System.Windows.Forms.View.Details;
            this.lv_bookmark.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvBookmark_ItemDrag);
            this.lv_bookmark.SelectedIndexChanged += new System.EventHandler(this.lvBookmark_SelectedIndexChanged);
            this.lv_bookmark.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBookmark_DragDrop);
            this.lv_bookmark.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBookmark_DragEnter);
            this.lv_bookmark.DragOver += new System.Windows.Forms.DragEventHandler(this.lvBookmark_DragOver);
            this.lv_bookmark.DragLeave += new System.EventHandler(this.lvBookmark_DragLeave);
            this.lv_bookmark.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lvBookmark_GiveFeedback);
            this.lv_bookmark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvBookmark_KeyDown);
            this.lv_bookmark.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBookmark_MouseDoubleClick);
            this.lv_bookmark.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvBookmark_MouseUp);
            // 
            // ch_bkName
            // 
            this.ch_bkName.Text = "名称";
            this.ch_bkName.Width = 180;
            // 
            // ch_bkUrl
            // 
            this.ch_bkUrl.Text = "地址";
            this.ch_bkUrl.Width = 260;
            // 
            // ch_bkRemark
            // 
            this.ch_bkRemark.Text = "备注";
            this.ch_bkRemark.Width = 140;
            // 
            // cms_bookmark
            // 
            this.cms_bookmark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_openWithIE,
            this.mi_openWithFF,
            this.mi_openWithChrome,
            this.mi_openWithSysDefault,
            this.toolStripSeparator2,
            this.mi_newBKInList,
            this.mi_delInList,
            this.mi_shareBookmark,
            this.toolStripSeparator3,
            this.mi_view});
            this.cms_bookmark.Name = "cms_bookmark";
            this.cms_bookmark.Size = new System.Drawing.Size(209, 192);
            // 
            // mi_openWithIE
            // 
            this.mi_openWithIE.Name = "mi_openWithIE";
            this.mi_openWithIE.Size = new System.Drawing.Size(208, 22);
            this.mi_openWithIE.Text = "用IE打开(&I)";
            this.mi_openWithIE.Click += new System.EventHandler(this.mi_openWithIE_Click);
            // 
            // mi_openWithFF
            // 
            this.mi_openWithFF.Name = "mi_openWithFF";
            this.mi_openWithFF.Size = new System.Drawing.Size(208, 22);
            this.mi_openWithFF.Text = "用Firefox打开(&F)";
            this.mi_openWithFF.Click += new System.EventHandler(this.mi_openWithFF_Click);
            // 
            // mi_openWithChrome
            // 
            this.mi_openWithChrome.Name = "mi_openWithChrome";
            this.mi_openWithChrome.Size = new System.Drawing.Size(208, 22);
            this.mi_openWithChrome.Text = "用Chrome打开(&C)";
            this.mi_openWithChrome.Click += new System.EventHandler(this.mi_openWithChrome_Click);
            // 
            // mi_openWithSysDefault
            // 
            this.mi_openWithSysDefault.Name = "mi_openWithSysDefault";
            this.mi_openWithSysDefault.Size = new System.Drawing.Size(208, 22);
            this.mi_openWithSysDefault.Text = "用系统默认浏览器打开(&O)";
            this.mi_openWithSysDefault.Click += new System.EventHandler(this.mi_openWithSysDefault_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // mi_newBKInList
            // 
            this.mi_newBKInList.Name = "mi_newBKInList";
            this.mi_newBKInList.ShortcutKeyDisplayString = "Ins";
            this.mi_newBKInList.Size = new System.Drawing.Size(208, 22);
            this.mi_newBKInList.Text = "新建书签(&N)";
            this.mi_newBKInList.Click += new System.EventHandler(this.mi_newBKInList_Click);
            // 
            // mi_delInList
            // 
            this.mi_delInList.Name = "mi_delInList";
            this.mi_delInList.ShortcutKeyDisplayString = "Del";
            this.mi_delInList.Size = new System.Drawing.Size(208, 22);
            this.mi_delInList.Text = "删除(&D)";
            this.mi_delInList.Click += new System.EventHandler(this.mi_delInList_Click);
            // 
            // mi_shareBookmark
            // 
            this.mi_shareBookmark.Name = "mi_shareBookmark";
            this.mi_shareBookmark.Size = new System.Drawing.Size(208, 22);
            this.mi_shareBookmark.Text = "共享书签(&S)";
            this.mi_shareBookmark.Click += new System.EventHandler(this.mi_shareBookmark_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // mi_view
            // 
            this.mi_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_large,
            this.mi_tile,
            this.mi_detail});
            this.mi_view.Name = "mi_view";
            this.mi_view.Size = new System.Drawing.Size(208, 22);
            this.mi_view.Text = "查看(&V)";
            // 
            // mi_large
            // 
            this.mi_large.Name = "mi_large";
            this.mi_large.Size = new System.Drawing.Size(124, 22);
            this.mi_large.Text = "缩略图";
            this.mi_large.Click += new System.EventHandler(this.mi_large_Click);
            // 
            // mi_tile
            // 
            this.mi_tile.Name = "mi_tile";
            this.mi_tile.Size = new System.Drawing.Size(124, 22);
            this.mi_tile.Text = "平铺";
            this.mi_tile.Click += new System.EventHandler(this.mi_tile_Click);
            // 
            // mi_detail
            // 
            this.mi_detail.Checked = true;
            this.mi_detail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mi_detail.Name = "mi_detail";
            this.mi_detail.Size = new System.Drawing.Size(124, 22);
            this.mi_detail.Text = "详细信息";
            this.mi_detail.Click += new System.EventHandler(this.mi_detail_Click);
            // 
            // imageList_large
            // 
            this.imageList_large.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_large.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList_large.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_bkDetail
            // 
            this.panel_bkDetail.Controls.Add(this.lb_objName);
            this.panel_bkDetail.Controls.Add(this.txt_objName);
            this.panel_bkDetail.Controls.Add(this.lb_url);
            this.panel_bkDetail.Controls.Add(this.txt_url);
            this.panel_bkDetail.Controls.Add(this.lb_objRemark);
            this.panel_bkDetail.Controls.Add(this.txt_objRemark);
            this.panel_bkDetail.Controls.Add(this.btnUpdate);
            this.panel_bkDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bkDetail.Location = new System.Drawing.Point(0, 402);
            this.panel_bkDetail.Name = "panel_bkDetail";
            this.panel_bkDetail.Size = new System.Drawing.Size(588, 100);
            this.panel_bkDetail.TabIndex = 1;
            // 
            // lb_objName
            // 
            this.lb_objName.AutoSize = true;
            this.lb_objName.Location = new System.Drawing.Point(6, 12);
            this.lb_objName.Name = "lb_objName";
            this.lb_objName.Size = new System.Drawing.Size(35, 12);
            this.lb_objName.TabIndex = 0;
            this.lb_objName.Text = "名称:";
            // 
            // txt_objName
            // 
            this.txt_objName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_objName.Location = new System.Drawing.Point(47, 8);
            this.txt_objName.Name = "txt_objName";
            this.txt_objName.Size = new System.Drawing.Size(532, 21);
            this.txt_objName.TabIndex = 1;
            this.txt_objName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ObjName_KeyDown);
            // 
            // lb_url
            // 
            this.lb_url.AutoSize = true;
            this.lb_url.Location = new System.Drawing.Point(6, 40);
            this.lb_url.Name = "lb_url";
            this.lb_url.Size = new System.Drawing.Size(35, 12);
            this.lb_url.TabIndex = 2;
            this.lb_url.Text = "地址:";
            // 
            // txt_url
            // 
            this.txt_url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_url.Location = new System.Drawing.Point(47, 36);
            this.txt_url.Name = "txt_url";
            this.txt_url.Size = new System.Drawing.Size(532, 21);
            this.txt_url.TabIndex = 3;
            this.txt_url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_url_KeyDown);
            // 
            // lb_objRemark
            // 
            this.lb_objRemark.AutoSize = true;
            this.lb_objRemark.Location = new System.Drawing.Point(6, 68);
            this.lb_objRemark.Name = "lb_objRemark";
            this.lb_objRemark.Size = new System.Drawing.Size(35, 12);
            this.lb_objRemark.TabIndex = 4;
            this.lb_objRemark.Text = "备注:";
            // 
            // txt_objRemark
            // 
            this.txt_objRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_objRemark.Location = new System.Drawing.Point(47, 64);
            this.txt_objRemark.Name = "txt_objRemark";
            this.txt_objRemark.Size = new System.Drawing.Size(451, 21);
            this.txt_objRemark.TabIndex = 5;
            this.txt_objRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_objRemark_KeyDown);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(504, 63);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tb_bookmark
            // 
            this.tb_bookmark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLoadAll,
            this.btnUpdateAll,
            this.toolStripSeparator5,
            this.mi_showAllBookmarks,
            this.mi_clearMem,
            this.toolStripSeparator6,
            this.btn_listviewStyle,
            this.btn_refreshSnap,
            this.toolStripSeparator7,
            this.btn_search,
            this.txt_wordToSearch});
            this.tb_bookmark.Location = new System.Drawing.Point(0, 0);
            this.tb_bookmark.Name = "tb_bookmark";
            this.tb_bookmark.Size = new System.Drawing.Size(792, 25);
            this.tb_bookmark.TabIndex = 0;
            this.tb_bookmark.Text = "tb_bookmark";
            // 
            // btnLoadAll
            // 
            this.btnLoadAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLoadIE,
            this.btnLoadFF,
            this.btnLoadChrome,
            this.btnLoadRemote});
            this.btnLoadAll.Name = "btnLoadAll";
            this.btnLoadAll.Size = new System.Drawing.Size(48, 22);
            this.btnLoadAll.Text = "加载";
            this.btnLoadAll.ToolTipText = "加载全部书签";
            this.btnLoadAll.ButtonClick += new System.EventHandler(this.btnLoadAll_ButtonClick);
            // 
            // btnLoadIE
            // 
            this.btnLoadIE.Enabled = false;
            this.btnLoadIE.Name = "btnLoadIE";
            this.btnLoadIE.Size = new System.Drawing.Size(180, 22);
            this.btnLoadIE.Text = "从IE加载";
            this.btnLoadIE.Click += new System.EventHandler(this.btnLoadIE_Click);
            // 
            // btnLoadFF
            // 
            this.btnLoadFF.Enabled = false;
            this.btnLoadFF.Name = "btnLoadFF";
            this.btnLoadFF.Size = new System.Drawing.Size(180, 22);
            this.btnLoadFF.Text = "从Firefox加载";
            this.btnLoadFF.Click += new System.EventHandler(this.btnLoadFF_Click);
            // 
            // btnLoadChrome
            // 
            this.btnLoadChrome.Enabled = false;
            this.btnLoadChrome.Name = "btnLoadChrome";
            this.btnLoadChrome.Size = new System.Drawing.Size(180, 22);
            this.btnLoadChrome.Text = "从Chrome加载";
            this.btnLoadChrome.Click += new System.EventHandler(this.btnLoadChrome_Click);
            // 
            // btnLoadRemote
            // 
            this.btnLoadRemote.Name = "btnLoadRemote";
            this.btnLoadRemote.Size = new System.Drawing.Size(180, 22);
            this.btnLoadRemote.Text = "从远程加载";
            this.btnLoadRemote.Click += new System.EventHandler(this.btnLoadRemote_Click);
            // 
            // btnUpdateAll
            // 
            this.btnUpdateAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpdateIE,
            this.btnUpdateFF,
            this.btnUpdateChrome,
            this.btnUpdateRemote,
            this.toolStripSeparator4,
            this.btn_overwriteIE,
            this.btn_overwriteFF,
            this.btn_overwriteChrome});
            this.btnUpdateAll.Name = "btnUpdateAll";
            this.btnUpdateAll.Size = new System.Drawing.Size(48, 22);
            this.btnUpdateAll.Text = "更新";
            this.btnUpdateAll.ToolTipText = "更新全部书签";
            this.btnUpdateAll.ButtonClick += new System.EventHandler(this.btnUpdateAll_ButtonClick);
            // 
            // btnUpdateIE
            // 
            this.btnUpdateIE.Enabled = false;
            this.btnUpdateIE.Name = "btnUpdateIE";
            this.btnUpdateIE.Size = new System.Drawing.Size(180, 22);
            this.btnUpdateIE.Text = "更新到IE";
            this.btnUpdateIE.Click += new System.EventHandler(this.btnUpdateIE_Click);
            // 
            // btnUpdateFF
            // 
            this.btnUpdateFF.Enabled = false;
            this.btnUpdateFF.Name = "btnUpdateFF";
            this.btnUpdateFF.Size = new System.Drawing.Size(180, 22);
            this.btnUpdateFF.Text = "更新到Firefox";
            this.btnUpdateFF.Click += new System.EventHandler(this.btnUpdateFF_Click);
            // 
            // btnUpdateChrome
            // 
            this.btnUpdateChrome.Enabled = false;
            this.btnUpdateChrome.Name = "btnUpdateChrome";
            this.btnUpdateChrome.Size = new System.Drawing.Size(180, 22);
            this.btnUpdateChrome.Text = "更新到Chrome";
            this.btnUpdateChrome.Click += new System.EventHandler(this.btnUpdateChrome_Click);
            // 
            // btnUpdateRemote
            // 
            this.btnUpdateRemote.Name = "btnUpdateRemote";
            this.btnUpdateRemote.Size = new System.Drawing.Size(180, 22);
            this.btnUpdateRemote.Text = "更新到远程";
            this.btnUpdateRemote.Click += new System.EventHandler(this.btnUpdateRemote_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // btn_overwriteIE
            // 
            this.btn_overwriteIE.Enabled = false;
            this.btn_overwriteIE.Name = "btn_overwriteIE";
            this.btn_overwriteIE.Size = new System.Drawing.Size(180, 22);
            this.btn_overwriteIE.Text = "覆盖IE收藏夹";
            this.btn_overwriteIE.Click += new System.EventHandler(this.btn_overwriteIE_Click);
            // 
            // btn_overwriteFF
            // 
            this.btn_overwriteFF.Enabled = false;
            this.btn_overwriteFF.Name = "btn_overwriteFF";
            this.btn_overwriteFF.Size = new System.Drawing.Size(180, 22);
            this.btn_overwriteFF.Text = "覆盖Firefox收藏夹";
            this.btn_overwriteFF.Click += new System.EventHandler(this.btn_overwriteFF_Click);
            // 
            // btn_overwriteChrome
            // 
            this.btn_overwriteChrome.Enabled = false;
            this.btn_overwriteChrome.Name = "btn_overwriteChrome";
            this.btn_overwriteChrome.Size = new System.Drawing.Size(180, 22);
            this.btn_overwriteChrome.Text = "覆盖Chrome收藏夹";
            this.btn_overwriteChrome.Click += new System.EventHandler(this.btn_overwriteChrome_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // mi_showAllBookmarks
            // 
            this.mi_showAllBookmarks.Name = "mi_showAllBookmarks";
            this.mi_showAllBookmarks.Size = new System.Drawing.Size(68, 25);
            this.mi_showAllBookmarks.Text = "全部书签";
            // 
            // mi_clearMem
            // 
            this.mi_clearMem.Name = "mi_clearMem";
            this.mi_clearMem.Size = new System.Drawing.Size(68, 25);
            this.mi_clearMem.Text = "清空内存";
            this.mi_clearMem.Click += new System.EventHandler(this.mi_clearMem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_listviewStyle
            // 
            this.btn_listviewStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_viewSnap,
            this.btn_viewTile,
            this.btn_viewDetail});
            this.btn_listviewStyle.Name = "btn_listviewStyle";
            this.btn_listviewStyle.Size = new System.Drawing.Size(69, 22);
            this.btn_listviewStyle.Text = "详细信息";
            // 
            // btn_viewSnap
            // 
            this.btn_viewSnap.Name = "btn_viewSnap";
            this.btn_viewSnap.Size = new System.Drawing.Size(124, 22);
            this.btn_viewSnap.Text = "缩略图";
            this.btn_viewSnap.Click += new System.EventHandler(this.btn_viewSnap_Click);
            // 
            // btn_viewTile
            // 
            this.btn_viewTile.Name = "btn_viewTile";
            this.btn_viewTile.Size = new System.Drawing.Size(124, 22);
            this.btn_viewTile.Text = "平铺";
            this.btn_viewTile.Click += new System.EventHandler(this.btn_viewTile_Click);
            // 
            // btn_viewDetail
            // 
            this.btn_viewDetail.Name = "btn_viewDetail";
            this.btn_viewDetail.Size = new System.Drawing.Size(124, 22);
            this.btn_viewDetail.Text = "详细信息";
            this.btn_viewDetail.Click += new System.EventHandler(this.btn_viewDetail_Click);
            // 
            // btn_refreshSnap
            // 
            this.btn_refreshSnap.Name = "btn_refreshSnap";
            this.btn_refreshSnap.Size = new System.Drawing.Size(72, 22);
            this.btn_refreshSnap.Text = "刷新预览图";
            this.btn_refreshSnap.Click += new System.EventHandler(this.btn_refreshSnap_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_search
            // 
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(45, 22);
            this.btn_search.Text = "搜索";
            this.btn_search.ToolTipText = "选择搜索引擎";
            // 
            // txt_wordToSearch
            // 
            this.txt_wordToSearch.Name = "txt_wordToSearch";
            this.txt_wordToSearch.Size = new System.Drawing.Size(150, 25);
            this.txt_wordToSearch.Leave += new System.EventHandler(this.txt_wordToSearch_Leave);
            this.txt_wordToSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_wordToSearch_KeyDown);
            this.txt_wordToSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_wordToSearch_MouseDown);
            // 
            // tabPage_note
            // 
            this.tabPage_note.Controls.Add(this.splitContainer_note);
            this.tabPage_note.Controls.Add(this.toolStrip_note);
            this.tabPage_note.Location = new System.Drawing.Point(4, 22);
            this.tabPage_note.Name = "tabPage_note";
            this.tabPage_note.Size = new System.Drawing.Size(792, 527);
            this.tabPage_note.TabIndex = 1;
            this.tabPage_note.Text = "个人记事";
            this.tabPage_note.UseVisualStyleBackColor = true;
            // 
            // splitContainer_note
            // 
            this.splitContainer_note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_note.Location = new System.Drawing.Point(0, 25);
            this.splitContainer_note.Name = "splitContainer_note";
            // 
            // splitContainer_note.Panel1
            // 
            this.splitContainer_note.Panel1.Controls.Add(this.tabControl_note);
            // 
            // splitContainer_note.Panel2
            // 
            this.splitContainer_note.Panel2.Controls.Add(this.splitContainer_noteDetail);
            this.splitContainer_note.Size = new System.Drawing.Size(792, 502);
            this.splitContainer_note.SplitterDistance = 240;
            this.splitContainer_note.TabIndex = 1;
            // 
            // tabControl_note
            // 
            this.tabControl_note.Controls.Add(this.tabPage_calendar);
            this.tabControl_note.Controls.Add(this.tabPage_tag);
            this.tabControl_note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_note.Location = new System.Drawing.Point(0, 0);
            this.tabControl_note.Name = "tabControl_note";
            this.tabControl_note.SelectedIndex = 0;
            this.tabControl_note.Size = new System.Drawing.Size(240, 502);
            this.tabControl_note.TabIndex = 0;
            // 
            // tabPage_calendar
            // 
            this.tabPage_calendar.Controls.Add(this.splitContainer_noteTime);
            this.tabPage_calendar.Location = new System.Drawing.Point(4, 22);
            this.tabPage_calendar.Name = "tabPage_calendar";
            this.tabPage_calendar.Size = new System.Drawing.Size(232, 476);
            this.tabPage_calendar.TabIndex = 0;
            this.tabPage_calendar.Text = "日历";
            this.tabPage_calendar.UseVisualStyleBackColor = true;
            // 
            // splitContainer_noteTime
            // 
            this.splitContainer_noteTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_noteTime.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_noteTime.Name = "splitContainer_noteTime";
            this.splitContainer_noteTime.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_noteTime.Panel1
            // 
            this.splitContainer_noteTime.Panel1.Controls.Add(this.calendar_note);
            // 
            // splitContainer_noteTime.Panel2
            // 
            this.splitContainer_noteTime.Panel2.Controls.Add(this.lv_noteCount);
            this.splitContainer_noteTime.Panel2.Controls.Add(this.panel_noteStat);
            this.splitContainer_noteTime.Size = new System.Drawing.Size(232, 476);
            this.splitContainer_noteTime.SplitterDistance = 180;
            this.splitContainer_noteTime.TabIndex = 0;
            // 
            // calendar_note
            // 
            this.calendar_note.Location = new System.Drawing.Point(4, 4);
            this.calendar_note.MaxSelectionCount = 1;
            this.calendar_note.Name = "calendar_note";
            this.calendar_note.TabIndex = 0;
            this.calendar_note.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calendar_note_DateSelected);
            // 
            // lv_noteCount
            // 
            this.lv_noteCount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_period,
            this.ch_count});
            this.lv_noteCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_noteCount.FullRowSelect = true;
            this.lv_noteCount.HideSelection = false;
            this.lv_noteCount.Location = new System.Drawing.Point(0, 22);
            this.lv_noteCount.MultiSelect = false;
            this.lv_noteCount.Name = "lv_noteCount";
            this.lv_noteCount.Size = new System.Drawing.Size(232, 270);
            this.lv_noteCount.SmallImageList = this.imageList;
            this.lv_noteCount.TabIndex = 1;
            this.lv_noteCount.UseCompatibleStateImageBehavior = false;
            this.lv_noteCount.View = System.Windows.Forms.View.Details;
            this.lv_noteCount.SelectedIndexChanged += new System.EventHandler(this.lv_noteCount_SelectedIndexChanged);
            // 
            // ch_period
            // 
            this.ch_period.Text = "日期";
            this.ch_period.Width = 130;
            // 
            // ch_count
            // 
            this.ch_count.Text = "记事数";
            this.ch_count.Width = 70;
            // 
            // panel_noteStat
            // 
            this.panel_noteStat.Controls.Add(this.ll_statByMonth);
            this.panel_noteStat.Controls.Add(this.ll_statByDay);
            this.panel_noteStat.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_noteStat.Location = new System.Drawing.Point(0, 0);
            this.panel_noteStat.Name = "panel_noteStat";
            this.panel_noteStat.Size = new System.Drawing.Size(232, 22);
            this.panel_noteStat.TabIndex = 0;
            // 
            // ll_statByMonth
            // 
            this.ll_statByMonth.AutoSize = true;
            this.ll_statByMonth.Location = new System.Drawing.Point(4, 5);
            this.ll_statByMonth.Name = "ll_statByMonth";
            this.ll_statByMonth.Size = new System.Drawing.Size(65, 12);
            this.ll_statByMonth.TabIndex = 0;
            this.ll_statByMonth.TabStop = true;
            this.ll_statByMonth.Text = "按月份统计";
            this.ll_statByMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_statByMonth_LinkClicked);
            // 
            // ll_statByDay
            // 
            this.ll_statByDay.AutoSize = true;
            this.ll_statByDay.Location = new System.Drawing.Point(90, 5);
            this.ll_statByDay.Name = "ll_statByDay";
            this.ll_statByDay.Size = new System.Drawing.Size(53, 12);
            this.ll_statByDay.TabIndex = 1;
            this.ll_statByDay.TabStop = true;
            this.ll_statByDay.Text = "按日统计";
            this.ll_statByDay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_statByDay_LinkClicked);
            // 
            // tabPage_tag
            // 
            this.tabPage_tag.Controls.Add(this.lv_noteTagList);
            this.tabPage_tag.Controls.Add(this.toolStrip_noteTag);
            this.tabPage_tag.Location = new System.Drawing.Point(4, 22);
            this.tabPage_tag.Name = "tabPage_tag";
            this.tabPage_tag.Size = new System.Drawing.Size(232, 476);
            this.tabPage_tag.TabIndex = 1;
            this.tabPage_tag.Text = "标签";
            this.tabPage_tag.UseVisualStyleBackColor = true;
            // 
            // lv_noteTagList
            // 
            this.lv_noteTagList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_noteTagList.HideSelection = false;
            this.lv_noteTagList.Location = new System.Drawing.Point(0, 25);
            this.lv_noteTagList.Name = "lv_noteTagList";
            this.lv_noteTagList.Size = new System.Drawing.Size(232, 451);
            this.lv_noteTagList.SmallImageList = this.imageList;
            this.lv_noteTagList.TabIndex = 1;
            this.lv_noteTagList.UseCompatibleStateImageBehavior = false;
            this.lv_noteTagList.View = System.Windows.Forms.View.List;
            this.lv_noteTagList.SelectedIndexChanged += new System.EventHandler(this.lv_noteTagList_SelectedIndexChanged);
            // 
            // toolStrip_noteTag
            // 
            this.toolStrip_noteTag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_newNoteTag,
            this.btn_altNoteTag,
            this.btn_delNoteTag});
            this.toolStrip_noteTag.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_noteTag.Name = "toolStrip_noteTag";
            this.toolStrip_noteTag.Size = new System.Drawing.Size(232, 25);
            this.toolStrip_noteTag.TabIndex = 0;
            this.toolStrip_noteTag.Text = "toolStrip_noteTag";
            // 
            // btn_newNoteTag
            // 
            this.btn_newNoteTag.Name = "btn_newNoteTag";
            this.btn_newNoteTag.Size = new System.Drawing.Size(36, 22);
            this.btn_newNoteTag.Text = "新建";
            this.btn_newNoteTag.ToolTipText = "新建标签";
            this.btn_newNoteTag.Click += new System.EventHandler(this.btn_newNoteTag_Click);
            // 
            // btn_altNoteTag
            // 
            this.btn_altNoteTag.Name = "btn_altNoteTag";
            this.btn_altNoteTag.Size = new System.Drawing.Size(36, 22);
            this.btn_altNoteTag.Text = "修改";
            this.btn_altNoteTag.ToolTipText = "修改标签";
            this.btn_altNoteTag.Click += new System.EventHandler(this.btn_altNoteTag_Click);
            // 
            // btn_delNoteTag
            // 
            this.btn_delNoteTag.Name = "btn_delNoteTag";
            this.btn_delNoteTag.Size = new System.Drawing.Size(36, 22);
            this.btn_delNoteTag.Text = "删除";
            this.btn_delNoteTag.ToolTipText = "删除标签";
            this.btn_delNoteTag.Click += new System.EventHandler(this.btn_delNoteTag_Click);
            // 
            // splitContainer_noteDetail
            // 
            this.splitContainer_noteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_noteDetail.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_noteDetail.Name = "splitContainer_noteDetail";
            this.splitContainer_noteDetail.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_noteDetail.Panel1
            // 
            this.splitContainer_noteDetail.Panel1.Controls.Add(this.lv_noteList);
            // 
            // splitContainer_noteDetail.Panel2
            // 
            this.splitContainer_noteDetail.Panel2.Controls.Add(this.txt_noteDetail);
            this.splitContainer_noteDetail.Size = new System.Drawing.Size(548, 502);
            this.splitContainer_noteDetail.SplitterDistance = 260;
            this.splitContainer_noteDetail.TabIndex = 0;
            // 
            // lv_noteList
            // 
            this.lv_noteList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_noteTitle,
            this.ch_noteTime});
            this.lv_noteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_noteList.FullRowSelect = true;
            this.lv_noteList.HideSelection = false;
            this.lv_noteList.Location = new System.Drawing.Point(0, 0);
            this.lv_noteList.Name = "lv_noteList";
            this.lv_noteList.Size = new System.Drawing.Size(548, 260);
            this.lv_noteList.SmallImageList = this.imageList;
            this.lv_noteList.TabIndex = 0;
            this.lv_noteList.UseCompatibleStateImageBehavior = false;
            this.lv_noteList.View = System.Windows.Forms.View.Details;
            this.lv_noteList.SelectedIndexChanged += new System.EventHandler(this.lv_noteList_SelectedIndexChanged);
            this.lv_noteList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lv_noteList_KeyDown);
            this.lv_noteList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_noteList_MouseDoubleClick);
            // 
            // ch_noteTitle
            // 
            this.ch_noteTitle.Text = "标题";
            this.ch_noteTitle.Width = 360;
            // 
            // ch_noteTime
            // 
            this.ch_noteTime.Text = "创建时间";
            this.ch_noteTime.Width = 150;
            // 
            // txt_noteDetail
            // 
            this.txt_noteDetail.BackColor = System.Drawing.SystemColors.Window;
            this.txt_noteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_noteDetail.Location = new System.Drawing.Point(0, 0);
            this.txt_noteDetail.Multiline = true;
            this.txt_noteDetail.Name = "txt_noteDetail";
            this.txt_noteDetail.ReadOnly = true;
            this.txt_noteDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_noteDetail.Size = new System.Drawing.Size(548, 238);
            this.txt_noteDetail.TabIndex = 0;
            // 
            // toolStrip_note
            // 
            this.toolStrip_note.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_newNote,
            this.btn_altNote,
            this.btn_delNote,
            this.toolStripSeparator8,
            this.btn_searchNote,
            this.btn_expNote});
            this.toolStrip_note.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_note.Name = "toolStrip_note";
            this.toolStrip_note.Size = new System.Drawing.Size(792, 25);
            this.toolStrip_note.TabIndex = 0;
            this.toolStrip_note.Text = "toolStrip_note";
            // 
            // btn_newNote
            // 
            this.btn_newNote.Name = "btn_newNote";
            this.btn_newNote.Size = new System.Drawing.Size(60, 22);
            this.btn_newNote.Text = "新建记事";
            this.btn_newNote.Click += new System.EventHandler(this.btn_newNote_Click);
            // 
            // btn_altNote
            // 
            this.btn_altNote.Name = "btn_altNote";
            this.btn_altNote.Size = new System.Drawing.Size(60, 22);
            this.btn_altNote.Text = "修改记事";
            this.btn_altNote.Click += new System.EventHandler(this.btn_altNote_Click);
            // 
            // btn_delNote
            // 
            this.btn_delNote.Name = "btn_delNote";
            this.btn_delNote.Size = new System.Drawing.Size(60, 22);
            this.btn_delNote.Text = "删除记事";
            this.btn_delNote.Click += new System.EventHandler(this.btn_delNote_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_searchNote
            // 
            this.btn_searchNote.Name = "btn_searchNote";
            this.btn_searchNote.Size = new System.Drawing.Size(60, 22);
            this.btn_searchNote.Text = "搜索记事";
            this.btn_searchNote.Click += new System.EventHandler(this.btn_searchNote_Click);
            // 
            // btn_expNote
            // 
            this.btn_expNote.Name = "btn_expNote";
            this.btn_expNote.Size = new System.Drawing.Size(60, 22);
            this.btn_expNote.Text = "导出记事";
            this.btn_expNote.Click += new System.EventHandler(this.btn_expNote_Click);
            // 
            // tabPage_friend
            // 
            this.tabPage_friend.Controls.Add(this.splitContainer_friend);
            this.tabPage_friend.Controls.Add(this.toolStrip_friend);
            this.tabPage_friend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_friend.Name = "tabPage_friend";
            this.tabPage_friend.Size = new System.Drawing.Size(792, 527);
            this.tabPage_friend.TabIndex = 2;
            this.tabPage_friend.Text = "我的好友";
            this.tabPage_friend.UseVisualStyleBackColor = true;
            // 
            // splitContainer_friend
            // 
            this.splitContainer_friend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_friend.Location = new System.Drawing.Point(0, 25);
            this.splitContainer_friend.Name = "splitContainer_friend";
            // 
            // splitContainer_friend.Panel1
            // 
            this.splitContainer_friend.Panel1.Controls.Add(this.tv_friends);
            this.splitContainer_friend.Panel1.Controls.Add(this.ll_refreshFriend);
            // 
            // splitContainer_friend.Panel2
            // 
            this.splitContainer_friend.Panel2.Controls.Add(this.splitContainer_friendData);
            this.splitContainer_friend.Panel2.Controls.Add(this.panel_topicNav);
            this.splitContainer_friend.Panel2.Controls.Add(this.friendInfo);
            this.splitContainer_friend.Size = new System.Drawing.Size(792, 502);
            this.splitContainer_friend.SplitterDistance = 200;
            this.splitContainer_friend.TabIndex = 1;
            // 
            // tv_friends
            // 
            this.tv_friends.ContextMenuStrip = this.cms_friend;
            this.tv_friends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_friends.HideSelection = false;
            this.tv_friends.ImageIndex = 0;
            this.tv_friends.ImageList = this.imageList;
            this.tv_friends.Location = new System.Drawing.Point(0, 0);
            this.tv_friends.Name = "tv_friends";
            this.tv_friends.SelectedImageIndex = 0;
            this.tv_friends.Size = new System.Drawing.Size(200, 480);
            this.tv_friends.TabIndex = 0;
            this.tv_friends.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_friends_AfterSelect);
            this.tv_friends.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_friends_NodeMouseDoubleClick);
            // 
            // cms_friend
            // 
            this.cms_friend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMessageSToolStripMenuItem,
            this.renameRToolStripMenuItem,
            this.deleteDToolStripMenuItem,
            this.friendDetailIToolStripMenuItem,
            this.toolStripSeparator9,
            this.newFriendToolStripMenuItem,
            this.newFriendGroupToolStripMenuItem});
            this.cms_friend.Name = "cms_friend";
            this.cms_friend.Size = new System.Drawing.Size(161, 142);
            // 
            // sendMessageSToolStripMenuItem
            // 
            this.sendMessageSToolStripMenuItem.Name = "sendMessageSToolStripMenuItem";
            this.sendMessageSToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.sendMessageSToolStripMenuItem.Text = "发送消息(&S)";
            this.sendMessageSToolStripMenuItem.Click += new System.EventHandler(this.sendMessageSToolStripMenuItem_Click);
            // 
            // renameRToolStripMenuItem
            // 
            this.renameRToolStripMenuItem.Name = "renameRToolStripMenuItem";
            this.renameRToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.renameRToolStripMenuItem.Text = "重命名(&R)";
            this.renameRToolStripMenuItem.Click += new System.EventHandler(this.renameRToolStripMenuItem_Click);
            // 
            // deleteDToolStripMenuItem
            // 
            this.deleteDToolStripMenuItem.Name = "deleteDToolStripMenuItem";
            this.deleteDToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deleteDToolStripMenuItem.Text = "删除(&D)";
            this.deleteDToolStripMenuItem.Click += new System.EventHandler(this.deleteDToolStripMenuItem_Click);
            // 
            // friendDetailIToolStripMenuItem
            // 
            this.friendDetailIToolStripMenuItem.Name = "friendDetailIToolStripMenuItem";
            this.friendDetailIToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.friendDetailIToolStripMenuItem.Text = "好友资料(&I)";
            this.friendDetailIToolStripMenuItem.Click += new System.EventHandler(this.friendDetailIToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(157, 6);
            // 
            // newFriendToolStripMenuItem
            // 
            this.newFriendToolStripMenuItem.Name = "newFriendToolStripMenuItem";
            this.newFriendToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newFriendToolStripMenuItem.Text = "添加好友(&N)";
            this.newFriendToolStripMenuItem.Click += new System.EventHandler(this.newFriendToolStripMenuItem_Click);
            // 
            // newFriendGroupToolStripMenuItem
            // 
            this.newFriendGroupToolStripMenuItem.Name = "newFriendGroupToolStripMenuItem";
            this.newFriendGroupToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newFriendGroupToolStripMenuItem.Text = "新建好友分组(&G)";
            this.newFriendGroupToolStripMenuItem.Click += new System.EventHandler(this.newFriendGroupToolStripMenuItem_Click);
            // 
            // ll_refreshFriend
            // 
            this.ll_refreshFriend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ll_refreshFriend.Location = new System.Drawing.Point(0, 480);
            this.ll_refreshFriend.Name = "ll_refreshFriend";
            this.ll_refreshFriend.Size = new System.Drawing.Size(200, 22);
            this.ll_refreshFriend.TabIndex = 1;
            this.ll_refreshFriend.TabStop = true;
            this.ll_refreshFriend.Text = "刷新好友列表";
            this.ll_refreshFriend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ll_refreshFriend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_refreshFriend_LinkClicked);
            // 
            // splitContainer_friendData
            // 
            this.splitContainer_friendData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_friendData.Location = new System.Drawing.Point(0, 175);
            this.splitContainer_friendData.Name = "splitContainer_friendData";
            this.splitContainer_friendData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_friendData.Panel1
            // 
            this.splitContainer_friendData.Panel1.Controls.Add(this.lv_friendTopics);
            // 
            // splitContainer_friendData.Panel2
            // 
            this.splitContainer_friendData.Panel2.Controls.Add(this.lv_friendSharedBookmark);
            this.splitContainer_friendData.Size = new System.Drawing.Size(588, 327);
            this.splitContainer_friendData.SplitterDistance = 160;
            this.splitContainer_friendData.TabIndex = 2;
            // 
            // lv_friendTopics
            // 
            this.lv_friendTopics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_topicText,
            this.ch_topicTime});
            this.lv_friendTopics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_friendTopics.FullRowSelect = true;
            this.lv_friendTopics.Location = new System.Drawing.Point(0, 0);
            this.lv_friendTopics.Name = "lv_friendTopics";
            this.lv_friendTopics.ShowItemToolTips = true;
            this.lv_friendTopics.Size = new System.Drawing.Size(588, 160);
            this.lv_friendTopics.SmallImageList = this.imageList;
            this.lv_friendTopics.TabIndex = 0;
            this.lv_friendTopics.UseCompatibleStateImageBehavior = false;
            this.lv_friendTopics.View = System.Windows.Forms.View.Details;
            // 
            // ch_topicText
            // 
            this.ch_topicText.Text = "话题";
            this.ch_topicText.Width = 400;
            // 
            // ch_topicTime
            // 
            this.ch_topicTime.Text = "时间";
            this.ch_topicTime.Width = 150;
            // 
            // lv_friendSharedBookmark
            // 
            this.lv_friendSharedBookmark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_sbkName,
            this.ch_sbkUrl,
            this.ch_sbkRemark});
            this.lv_friendSharedBookmark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_friendSharedBookmark.FullRowSelect = true;
            this.lv_friendSharedBookmark.Location = new System.Drawing.Point(0, 0);
            this.lv_friendSharedBookmark.Name = "lv_friendSharedBookmark";
            this.lv_friendSharedBookmark.ShowItemToolTips = true;
            this.lv_friendSharedBookmark.Size = new System.Drawing.Size(588, 163);
            this.lv_friendSharedBookmark.SmallImageList = this.imageList;
            this.lv_friendSharedBookmark.TabIndex = 0;
            this.lv_friendSharedBookmark.UseCompatibleStateImageBehavior = false;
            this.lv_friendSharedBookmark.View = System.Windows.Forms.View.Details;
            this.lv_friendSharedBookmark.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_friendSharedBookmark_MouseDoubleClick);
            // 
            // ch_sbkName
            // 
            this.ch_sbkName.Text = "共享书签";
            this.ch_sbkName.Width = 180;
            // 
            // ch_sbkUrl
            // 
            this.ch_sbkUrl.Text = "地址";
            this.ch_sbkUrl.Width = 260;
            // 
            // ch_sbkRemark
            // 
            this.ch_sbkRemark.Text = "备注";
            this.ch_sbkRemark.Width = 120;
            // 
            // panel_topicNav
            // 
            this.panel_topicNav.Controls.Add(this.ll_preMonth);
            this.panel_topicNav.Controls.Add(this.lb_TopicTime);
            this.panel_topicNav.Controls.Add(this.ll_currentMonth);
            this.panel_topicNav.Controls.Add(this.ll_nextMonth);
            this.panel_topicNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_topicNav.Location = new System.Drawing.Point(0, 150);
            this.panel_topicNav.Name = "panel_topicNav";
            this.panel_topicNav.Size = new System.Drawing.Size(588, 25);
            this.panel_topicNav.TabIndex = 1;
            // 
            // ll_preMonth
            // 
            this.ll_preMonth.AutoSize = true;
            this.ll_preMonth.Location = new System.Drawing.Point(6, 7);
            this.ll_preMonth.Name = "ll_preMonth";
            this.ll_preMonth.Size = new System.Drawing.Size(41, 12);
            this.ll_preMonth.TabIndex = 0;
            this.ll_preMonth.TabStop = true;
            this.ll_preMonth.Text = "<<上月";
            this.ll_preMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_preMonth_LinkClicked);
            // 
            // lb_TopicTime
            // 
            this.lb_TopicTime.AutoSize = true;
            this.lb_TopicTime.Location = new System.Drawing.Point(60, 7);
            this.lb_TopicTime.Name = "lb_TopicTime";
            this.lb_TopicTime.Size = new System.Drawing.Size(0, 12);
            this.lb_TopicTime.TabIndex = 1;
            // 
            // ll_currentMonth
            // 
            this.ll_currentMonth.AutoSize = true;
            this.ll_currentMonth.Location = new System.Drawing.Point(140, 7);
            this.ll_currentMonth.Name = "ll_currentMonth";
            this.ll_currentMonth.Size = new System.Drawing.Size(29, 12);
            this.ll_currentMonth.TabIndex = 2;
            this.ll_currentMonth.TabStop = true;
            this.ll_currentMonth.Text = "本月";
            this.ll_currentMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_currentMonth_LinkClicked);
            // 
            // ll_nextMonth
            // 
            this.ll_nextMonth.AutoSize = true;
            this.ll_nextMonth.Location = new System.Drawing.Point(185, 7);
            this.ll_nextMonth.Name = "ll_nextMonth";
            this.ll_nextMonth.Size = new System.Drawing.Size(41, 12);
            this.ll_nextMonth.TabIndex = 3;
            this.ll_nextMonth.TabStop = true;
            this.ll_nextMonth.Text = "下月>>";
            this.ll_nextMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_nextMonth_LinkClicked);
            // 
            // friendInfo
            // 
            this.friendInfo.Controls.Add(this.lb_friendXMID);
            this.friendInfo.Controls.Add(this.txt_friendXMID);
            this.friendInfo.Controls.Add(this.lb_friendName);
            this.friendInfo.Controls.Add(this.txt_friendName);
            this.friendInfo.Controls.Add(this.lb_friendNick);
            this.friendInfo.Controls.Add(this.txt_friendNick);
            this.friendInfo.Controls.Add(this.lb_friendRemark);
            this.friendInfo.Controls.Add(this.txt_friendRemark);
            this.friendInfo.Controls.Add(this.lb_friendSelfRemark);
            this.friendInfo.Controls.Add(this.txt_friendSelfRemark);
            this.friendInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.friendInfo.Location = new System.Drawing.Point(0, 0);
            this.friendInfo.Name = "friendInfo";
            this.friendInfo.Size = new System.Drawing.Size(588, 150);
            this.friendInfo.TabIndex = 0;
            this.friendInfo.TabStop = false;
            this.friendInfo.Text = "好友资料(单击刷新，双击聊天)";
            this.friendInfo.Click += new System.EventHandler(this.friendInfo_Click);
            this.friendInfo.DoubleClick += new System.EventHandler(this.friendInfo_DoubleClick);
            // 
            // lb_friendXMID
            // 
            this.lb_friendXMID.AutoSize = true;
            this.lb_friendXMID.Location = new System.Drawing.Point(10, 24);
            this.lb_friendXMID.Name = "lb_friendXMID";
            this.lb_friendXMID.Size = new System.Drawing.Size(47, 12);
            this.lb_friendXMID.TabIndex = 0;
            this.lb_friendXMID.Text = "星星号:";
            // 
            // txt_friendXMID
            // 
            this.txt_friendXMID.Location = new System.Drawing.Point(80, 20);
            this.txt_friendXMID.Name = "txt_friendXMID";
            this.txt_friendXMID.ReadOnly = true;
            this.txt_friendXMID.Size = new System.Drawing.Size(200, 21);
            this.txt_friendXMID.TabIndex = 1;
            // 
            // lb_friendName
            // 
            this.lb_friendName.AutoSize = true;
            this.lb_friendName.Location = new System.Drawing.Point(10, 49);
            this.lb_friendName.Name = "lb_friendName";
            this.lb_friendName.Size = new System.Drawing.Size(47, 12);
            this.lb_friendName.TabIndex = 2;
            this.lb_friendName.Text = "用户名:";
            // 
            // txt_friendName
            // 
            this.txt_friendName.Location = new System.Drawing.Point(80, 45);
            this.txt_friendName.Name = "txt_friendName";
            this.txt_friendName.ReadOnly = true;
            this.txt_friendName.Size = new System.Drawing.Size(200, 21);
            this.txt_friendName.TabIndex = 3;
            // 
            // lb_friendNick
            // 
            this.lb_friendNick.AutoSize = true;
            this.lb_friendNick.Location = new System.Drawing.Point(10, 74);
            this.lb_friendNick.Name = "lb_friendNick";
            this.lb_friendNick.Size = new System.Drawing.Size(35, 12);
            this.lb_friendNick.TabIndex = 4;
            this.lb_friendNick.Text = "昵称:";
            // 
            // txt_friendNick
            // 
            this.txt_friendNick.Location = new System.Drawing.Point(80, 70);
            this.txt_friendNick.Name = "txt_friendNick";
            this.txt_friendNick.ReadOnly = true;
            this.txt_friendNick.Size = new System.Drawing.Size(200, 21);
            this.txt_friendNick.TabIndex = 5;
            // 
            // lb_friendRemark
            // 
            this.lb_friendRemark.AutoSize = true;
            this.lb_friendRemark.Location = new System.Drawing.Point(10, 99);
            this.lb_friendRemark.Name = "lb_friendRemark";
            this.lb_friendRemark.Size = new System.Drawing.Size(47, 12);
            this.lb_friendRemark.TabIndex = 6;
            this.lb_friendRemark.Text = "备注名:";
            // 
            // txt_friendRemark
            // 
            this.txt_friendRemark.Location = new System.Drawing.Point(80, 95);
            this.txt_friendRemark.Name = "txt_friendRemark";
            this.txt_friendRemark.ReadOnly = true;
            this.txt_friendRemark.Size = new System.Drawing.Size(200, 21);
            this.txt_friendRemark.TabIndex = 7;
            // 
            // lb_friendSelfRemark
            // 
            this.lb_friendSelfRemark.AutoSize = true;
            this.lb_friendSelfRemark.Location = new System.Drawing.Point(10, 124);
            this.lb_friendSelfRemark.Name = "lb_friendSelfRemark";
            this.lb_friendSelfRemark.Size = new System.Drawing.Size(59, 12);
            this.lb_friendSelfRemark.TabIndex = 8;
            this.lb_friendSelfRemark.Text = "自我介绍:";
            // 
            // txt_friendSelfRemark
            // 
            this.txt_friendSelfRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_friendSelfRemark.Location = new System.Drawing.Point(80, 120);
            this.txt_friendSelfRemark.Name = "txt_friendSelfRemark";
            this.txt_friendSelfRemark.ReadOnly = true;
            this.txt_friendSelfRemark.Size = new System.Drawing.Size(498, 21);
            this.txt_friendSelfRemark.TabIndex = 9;
            // 
            // toolStrip_friend
            // 
            this.toolStrip_friend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_newFriend,
            this.mi_newFriendGroup,
            this.toolStripSeparator10,
            this.lb_status,
            this.txt_status});
            this.toolStrip_friend.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_friend.Name = "toolStrip_friend";
            this.toolStrip_friend.Size = new System.Drawing.Size(792, 25);
            this.toolStrip_friend.TabIndex = 0;
            this.toolStrip_friend.Text = "toolStrip_friend";
            // 
            // mi_newFriend
            // 
            this.mi_newFriend.Name = "mi_newFriend";
            this.mi_newFriend.Size = new System.Drawing.Size(68, 25);
            this.mi_newFriend.Text = "添加好友";
            this.mi_newFriend.Click += new System.EventHandler(this.mi_newFriend_Click);
            // 
            // mi_newFriendGroup
            // 
            this.mi_newFriendGroup.Name = "mi_newFriendGroup";
            this.mi_newFriendGroup.Size = new System.Drawing.Size(92, 25);
            this.mi_newFriendGroup.Text = "新建好友分组";
            this.mi_newFriendGroup.Click += new System.EventHandler(this.mi_newFriendGroup_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // lb_status
            // 
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(59, 22);
            this.lb_status.Text = "我的状态:";
            // 
            // txt_status
            // 
            this.txt_status.Name = "txt_status";
            this.txt_status.Size = new System.Drawing.Size(250, 25);
            this.txt_status.ToolTipText = "输入状态后按回车";
            this.txt_status.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_status_KeyDown);
            // 
            // tabPage_rss
            // 
            this.tabPage_rss.Controls.Add(this.splitContainer_rss);
            this.tabPage_rss.Location = new System.Drawing.Point(4, 22);
            this.tabPage_rss.Name = "tabPage_rss";
            this.tabPage_rss.Size = new System.Drawing.Size(792, 527);
            this.tabPage_rss.TabIndex = 3;
            this.tabPage_rss.Text = "信息订阅";
            this.tabPage_rss.UseVisualStyleBackColor = true;
            // 
            // splitContainer_rss
            // 
            this.splitContainer_rss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_rss.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_rss.Name = "splitContainer_rss";
            // 
            // splitContainer_rss.Panel1
            // 
            this.splitContainer_rss.Panel1.Controls.Add(this.tv_rss);
            this.splitContainer_rss.Panel1.Controls.Add(this.ll_refreshRssNav);
            // 
            // splitContainer_rss.Panel2
            // 
            this.splitContainer_rss.Panel2.Controls.Add(this.splitContainer_rssContent);
            this.splitContainer_rss.Size = new System.Drawing.Size(792, 527);
            this.splitContainer_rss.SplitterDistance = 200;
            this.splitContainer_rss.TabIndex = 0;
            // 
            // tv_rss
            // 
            this.tv_rss.ContextMenuStrip = this.cms_rss;
            this.tv_rss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_rss.HideSelection = false;
            this.tv_rss.ImageIndex = 9;
            this.tv_rss.ImageList = this.imageList;
            this.tv_rss.Location = new System.Drawing.Point(0, 0);
            this.tv_rss.Name = "tv_rss";
            this.tv_rss.SelectedImageIndex = 9;
            this.tv_rss.Size = new System.Drawing.Size(200, 505);
            this.tv_rss.TabIndex = 0;
            this.tv_rss.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_rss_AfterSelect);
            this.tv_rss.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_rss_NodeMouseClick);
            // 
            // cms_rss
            // 
            this.cms_rss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_addRSSGroup,
            this.mi_addRSS,
            this.mi_moveOrCopyRss,
            this.mi_deleteRssOrGroup,
            this.mi_rssProperty});
            this.cms_rss.Name = "cms_rss";
            this.cms_rss.Size = new System.Drawing.Size(185, 114);
            // 
            // mi_addRSSGroup
            // 
            this.mi_addRSSGroup.Name = "mi_addRSSGroup";
            this.mi_addRSSGroup.Size = new System.Drawing.Size(184, 22);
            this.mi_addRSSGroup.Text = "新建频道组(&G)";
            this.mi_addRSSGroup.Click += new System.EventHandler(this.mi_addRSSGroup_Click);
            // 
            // mi_addRSS
            // 
            this.mi_addRSS.Name = "mi_addRSS";
            this.mi_addRSS.Size = new System.Drawing.Size(184, 22);
            this.mi_addRSS.Text = "新建频道(&N)";
            this.mi_addRSS.Click += new System.EventHandler(this.mi_addRSS_Click);
            // 
            // mi_moveOrCopyRss
            // 
            this.mi_moveOrCopyRss.Name = "mi_moveOrCopyRss";
            this.mi_moveOrCopyRss.Size = new System.Drawing.Size(184, 22);
            this.mi_moveOrCopyRss.Text = "移动到频道组(&M)";
            this.mi_moveOrCopyRss.Click += new System.EventHandler(this.moveOrCopyToolStripMenuItem_Click);
            // 
            // mi_deleteRssOrGroup
            // 
            this.mi_deleteRssOrGroup.Name = "mi_deleteRssOrGroup";
            this.mi_deleteRssOrGroup.Size = new System.Drawing.Size(184, 22);
            this.mi_deleteRssOrGroup.Text = "删除(&D)";
            this.mi_deleteRssOrGroup.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // mi_rssProperty
            // 
            this.mi_rssProperty.Name = "mi_rssProperty";
            this.mi_rssProperty.Size = new System.Drawing.Size(184, 22);
            this.mi_rssProperty.Text = "属性(&P)";
            this.mi_rssProperty.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // ll_refreshRssNav
            // 
            this.ll_refreshRssNav.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ll_refreshRssNav.Location = new System.Drawing.Point(0, 505);
            this.ll_refreshRssNav.Name = "ll_refreshRssNav";
            this.ll_refreshRssNav.Size = new System.Drawing.Size(200, 22);
            this.ll_refreshRssNav.TabIndex = 1;
            this.ll_refreshRssNav.TabStop = true;
            this.ll_refreshRssNav.Text = "刷新频道列表";
            this.ll_refreshRssNav.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ll_refreshRssNav.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_refreshRssNav_LinkClicked);
            // 
            // splitContainer_rssContent
            // 
            this.splitContainer_rssContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_rssContent.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_rssContent.Name = "splitContainer_rssContent";
            this.splitContainer_rssContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_rssContent.Panel1
            // 
            this.splitContainer_rssContent.Panel1.Controls.Add(this.lv_rss);
            this.splitContainer_rssContent.Panel1.Controls.Add(this.txt_channelName);
            // 
            // splitContainer_rssContent.Panel2
            // 
            this.splitContainer_rssContent.Panel2.Controls.Add(this.wb_rss);
            this.splitContainer_rssContent.Panel2.Controls.Add(this.toolStrip_web);
            this.splitContainer_rssContent.Size = new System.Drawing.Size(588, 527);
            this.splitContainer_rssContent.SplitterDistance = 200;
            this.splitContainer_rssContent.TabIndex = 0;
            // 
            // lv_rss
            // 
            this.lv_rss.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_rssIcon,
            this.ch_rssTitle,
            this.ch_rssDate,
            this.ch_rssAuthor,
            this.ch_rssCategory});
            this.lv_rss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_rss.FullRowSelect = true;
            this.lv_rss.HideSelection = false;
            this.lv_rss.Location = new System.Drawing.Point(0, 21);
            this.lv_rss.MultiSelect = false;
            this.lv_rss.Name = "lv_rss";
            this.lv_rss.Size = new System.Drawing.Size(588, 179);
            this.lv_rss.SmallImageList = this.imageList;
            this.lv_rss.TabIndex = 1;
            this.lv_rss.UseCompatibleStateImageBehavior = false;
            this.lv_rss.View = System.Windows.Forms.View.Details;
            this.lv_rss.SelectedIndexChanged += new System.EventHandler(this.lv_rss_SelectedIndexChanged);
            this.lv_rss.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_rss_MouseDoubleClick);
            // 
            // ch_rssIcon
            // 
            this.ch_rssIcon.Text = "";
            this.ch_rssIcon.Width = 24;
            // 
            // ch_rssTitle
            // 
            this.ch_rssTitle.Text = "标题";
            this.ch_rssTitle.Width = 280;
            // 
            // ch_rssDate
            // 
            this.ch_rssDate.Text = "发布时间";
            this.ch_rssDate.Width = 130;
            // 
            // ch_rssAuthor
            // 
            this.ch_rssAuthor.Text = "作者";
            this.ch_rssAuthor.Width = 70;
            // 
            // ch_rssCategory
            // 
            this.ch_rssCategory.Text = "分类";
            this.ch_rssCategory.Width = 70;
            // 
            // txt_channelName
            // 
            this.txt_channelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_channelName.Location = new System.Drawing.Point(0, 0);
            this.txt_channelName.Name = "txt_channelName";
            this.txt_channelName.ReadOnly = true;
            this.txt_channelName.Size = new System.Drawing.Size(588, 21);
            this.txt_channelName.TabIndex = 0;
            // 
            // wb_rss
            // 
            this.wb_rss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_rss.Location = new System.Drawing.Point(0, 25);
            this.wb_rss.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_rss.Name = "wb_rss";
            this.wb_rss.Size = new System.Drawing.Size(588, 298);
            this.wb_rss.TabIndex = 1;
            this.wb_rss.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wb_rss_Navigated);
            // 
            // toolStrip_web
            // 
            this.toolStrip_web.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backToolStripButton,
            this.forwardToolStripButton,
            this.homeToolStripButton,
            this.stopToolStripButton,
            this.refreshToolStripButton,
            this.searchToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator11,
            this.txt_weburl,
            this.btn_webgo});
            this.toolStrip_web.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_web.Name = "toolStrip_web";
            this.toolStrip_web.Size = new System.Drawing.Size(588, 25);
            this.toolStrip_web.TabIndex = 0;
            this.toolStrip_web.Text = "toolStrip_web";
            // 
            // backToolStripButton
            // 
            this.backToolStripButton.Name = "backToolStripButton";
            this.backToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.backToolStripButton.Text = "后退";
            this.backToolStripButton.Click += new System.EventHandler(this.backToolStripButton_Click);
            // 
            // forwardToolStripButton
            // 
            this.forwardToolStripButton.Name = "forwardToolStripButton";
            this.forwardToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.forwardToolStripButton.Text = "前进";
            this.forwardToolStripButton.Click += new System.EventHandler(this.forwardToolStripButton_Click);
            // 
            // homeToolStripButton
            // 
            this.homeToolStripButton.Name = "homeToolStripButton";
            this.homeToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.homeToolStripButton.Text = "主页";
            this.homeToolStripButton.Click += new System.EventHandler(this.homeToolStripButton_Click);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.stopToolStripButton.Text = "停止";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.refreshToolStripButton.Text = "刷新";
            this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
            // 
            // searchToolStripButton
            // 
            this.searchToolStripButton.Name = "searchToolStripButton";
            this.searchToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.searchToolStripButton.Text = "搜索";
            this.searchToolStripButton.Click += new System.EventHandler(this.searchToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.printToolStripButton.Text = "打印";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // txt_weburl
            // 
            this.txt_weburl.Name = "txt_weburl";
            this.txt_weburl.Size = new System.Drawing.Size(250, 25);
            this.txt_weburl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_weburl_KeyDown);
            // 
            // btn_webgo
            // 
            this.btn_webgo.Name = "btn_webgo";
            this.btn_webgo.Size = new System.Drawing.Size(36, 22);
            this.btn_webgo.Text = "转到";
            this.btn_webgo.Click += new System.EventHandler(this.btn_webgo_Click);
            // 
            // statusStrip_main
            // 
            this.statusStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thread_status,
            this.status_separator,
            this.bookmark_count,
            this.current_bkobj});
            this.statusStrip_main.Location = new System.Drawing.Point(0, 578);
            this.statusStrip_main.Name = "statusStrip_main";
            this.statusStrip_main.Size = new System.Drawing.Size(800, 22);
            this.statusStrip_main.TabIndex = 2;
            this.statusStrip_main.Text = "statusStrip_main";
            // 
            // thread_status
            // 
            this.thread_status.Name = "thread_status";
            this.thread_status.Size = new System.Drawing.Size(29, 17);
            this.thread_status.Text = "就绪";
            // 
            // status_separator
            // 
            this.status_separator.Name = "status_separator";
            this.status_separator.Size = new System.Drawing.Size(6, 22);
            // 
            // bookmark_count
            // 
            this.bookmark_count.Name = "bookmark_count";
            this.bookmark_count.Size = new System.Drawing.Size(0, 17);
            // 
            // current_bkobj
            // 
            this.current_bkobj.Name = "current_bkobj";
            this.current_bkobj.Size = new System.Drawing.Size(0, 17);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cms_tray;
            this.notifyIcon.Text = "velveTo";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // cms_tray
            // 
            this.cms_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_showPanel,
            this.newNoteToolStripMenuItem1,
            this.toolStripSeparator12,
            this.mi_sysSetting,
            this.mi_personSetting,
            this.mi_faq,
            this.mi_about,
            this.toolStripSeparator13,
            this.mi_exit});
            this.cms_tray.Name = "cms_tray";
            this.cms_tray.Size = new System.Drawing.Size(161, 170);
            // 
            // mi_showPanel
            // 
            this.mi_showPanel.Name = "mi_showPanel";
            this.mi_showPanel.Size = new System.Drawing.Size(160, 22);
            this.mi_showPanel.Text = "显示主面板(&S)";
            this.mi_showPanel.Click += new System.EventHandler(this.mi_showPanel_Click);
            // 
            // newNoteToolStripMenuItem1
            // 
            this.newNoteToolStripMenuItem1.Name = "newNoteToolStripMenuItem1";
            this.newNoteToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.newNoteToolStripMenuItem1.Text = "新建记事(&N)";
            this.newNoteToolStripMenuItem1.Click += new System.EventHandler(this.newNoteToolStripMenuItem1_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(157, 6);
            // 
            // mi_sysSetting
            // 
            this.mi_sysSetting.Name = "mi_sysSetting";
            this.mi_sysSetting.Size = new System.Drawing.Size(160, 22);
            this.mi_sysSetting.Text = "系统设置(&T)...";
            this.mi_sysSetting.Click += new System.EventHandler(this.mi_sysSetting_Click);
            // 
            // mi_personSetting
            // 
            this.mi_personSetting.Name = "mi_personSetting";
            this.mi_personSetting.Size = new System.Drawing.Size(160, 22);
            this.mi_personSetting.Text = "个人设置(&P)...";
            this.mi_personSetting.Click += new System.EventHandler(this.mi_personSetting_Click);
            // 
            // mi_faq
            // 
            this.mi_faq.Name = "mi_faq";
            this.mi_faq.Size = new System.Drawing.Size(160, 22);
            this.mi_faq.Text = "常见问题(&F)";
            this.mi_faq.Click += new System.EventHandler(this.mi_faq_Click);
            // 
            // mi_about
            // 
            this.mi_about.Name = "mi_about";
            this.mi_about.Size = new System.Drawing.Size(160, 22);
            this.mi_about.Text = "关于(&A)...";
            this.mi_about.Click += new System.EventHandler(this.mi_about_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(157, 6);
            // 
            // mi_exit
            // 
            this.mi_exit.Name = "mi_exit";
            this.mi_exit.Size = new System.Drawing.Size(160, 22);
            this.mi_exit.Text = "退出(&X)";
            this.mi_exit.Click += new System.EventHandler(this.mi_exit_Click);
            // 
            // timer_blink
            // 
            this.timer_blink.Tick += new System.EventHandler(this.timer_blink_Tick);
            // 
            // timer_for_drag
            // 
            this.timer_for_drag.Tick += new System.EventHandler(this.timer_for_drag_Tick);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl_main);
            this.Controls.Add(this.statusStrip_main);
            this.Controls.Add(this.menuStrip_main);
            this.MainMenuStrip = this.menuStrip_main;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "velveTo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.menuStrip_main.ResumeLayout(false);
            this.menuStrip_main.PerformLayout();
            this.tabControl_main.ResumeLayout(false);
            this.tabPage_bookmark.ResumeLayout(false);
            this.tabPage_bookmark.PerformLayout();
            this.splitContainer_bookmark.Panel1.ResumeLayout(false);
            this.splitContainer_bookmark.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_bookmark)).EndInit();
            this.splitContainer_bookmark.ResumeLayout(false);
            this.cms_folder.ResumeLayout(false);
            this.cms_bookmark.ResumeLayout(false);
            this.panel_bkDetail.ResumeLayout(false);
            this.panel_bkDetail.PerformLayout();
            this.tb_bookmark.ResumeLayout(false);
            this.tb_bookmark.PerformLayout();
            this.tabPage_note.ResumeLayout(false);
            this.tabPage_note.PerformLayout();
            this.splitContainer_note.Panel1.ResumeLayout(false);
            this.splitContainer_note.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_note)).EndInit();
            this.splitContainer_note.ResumeLayout(false);
            this.tabControl_note.ResumeLayout(false);
            this.tabPage_calendar.ResumeLayout(false);
            this.splitContainer_noteTime.Panel1.ResumeLayout(false);
            this.splitContainer_noteTime.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_noteTime)).EndInit();
            this.splitContainer_noteTime.ResumeLayout(false);
            this.panel_noteStat.ResumeLayout(false);
            this.panel_noteStat.PerformLayout();
            this.tabPage_tag.ResumeLayout(false);
            this.tabPage_tag.PerformLayout();
            this.toolStrip_noteTag.ResumeLayout(false);
            this.toolStrip_noteTag.PerformLayout();
            this.splitContainer_noteDetail.Panel1.ResumeLayout(false);
            this.splitContainer_noteDetail.Panel2.ResumeLayout(false);
            this.splitContainer_noteDetail.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_noteDetail)).EndInit();
            this.splitContainer_noteDetail.ResumeLayout(false);
            this.toolStrip_note.ResumeLayout(false);
            this.toolStrip_note.PerformLayout();
            this.tabPage_friend.ResumeLayout(false);
            this.tabPage_friend.PerformLayout();
            this.splitContainer_friend.Panel1.ResumeLayout(false);
            this.splitContainer_friend.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_friend)).EndInit();
            this.splitContainer_friend.ResumeLayout(false);
            this.cms_friend.ResumeLayout(false);
            this.splitContainer_friendData.Panel1.ResumeLayout(false);
            this.splitContainer_friendData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_friendData)).EndInit();
            this.splitContainer_friendData.ResumeLayout(false);
            this.panel_topicNav.ResumeLayout(false);
            this.panel_topicNav.PerformLayout();
            this.friendInfo.ResumeLayout(false);
            this.friendInfo.PerformLayout();
            this.toolStrip_friend.ResumeLayout(false);
            this.toolStrip_friend.PerformLayout();
            this.tabPage_rss.ResumeLayout(false);
            this.splitContainer_rss.Panel1.ResumeLayout(false);
            this.splitContainer_rss.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rss)).EndInit();
            this.splitContainer_rss.ResumeLayout(false);
            this.cms_rss.ResumeLayout(false);
            this.splitContainer_rssContent.Panel1.ResumeLayout(false);
            this.splitContainer_rssContent.Panel1.PerformLayout();
            this.splitContainer_rssContent.Panel2.ResumeLayout(false);
            this.splitContainer_rssContent.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_rssContent)).EndInit();
            this.splitContainer_rssContent.ResumeLayout(false);
            this.toolStrip_web.ResumeLayout(false);
            this.toolStrip_web.PerformLayout();
            this.statusStrip_main.ResumeLayout(false);
            this.statusStrip_main.PerformLayout();
            this.cms_tray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_main;
        private System.Windows.Forms.ToolStripMenuItem sysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadBookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateBookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearMemoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newNoteTagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi_exportNote;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fAQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToHomePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CheckUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutDorbeVoToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl_main;
        private System.Windows.Forms.TabPage tabPage_bookmark;
        private System.Windows.Forms.SplitContainer splitContainer_bookmark;
        private System.Windows.Forms.TreeView tv_bookmarkNav;
        private System.Windows.Forms.ContextMenuStrip cms_folder;
        private System.Windows.Forms.ToolStripMenuItem mi_NewPriFolder;
        private System.Windows.Forms.ToolStripMenuItem mi_renPriFolder;
        private System.Windows.Forms.ToolStripMenuItem mi_delPriFolder;
        private System.Windows.Forms.ToolStripMenuItem mi_cutPriFolder;
        private System.Windows.Forms.ColumnHeader ch_bkName;
        private System.Windows.Forms.ColumnHeader ch_bkUrl;
        private System.Windows.Forms.ColumnHeader ch_bkRemark;
        private System.Windows.Forms.ContextMenuStrip cms_bookmark;
        private System.Windows.Forms.ToolStripMenuItem mi_openWithIE;
        private System.Windows.Forms.ToolStripMenuItem mi_openWithFF;
        private System.Windows.Forms.ToolStripMenuItem mi_openWithChrome;
        private System.Windows.Forms.ToolStripMenuItem mi_openWithSysDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mi_newBKInList;
        private System.Windows.Forms.ToolStripMenuItem mi_delInList;
        private System.Windows.Forms.ToolStripMenuItem mi_shareBookmark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mi_view;
        private System.Windows.Forms.Panel panel_bkDetail;
        private System.Windows.Forms.Label lb_objName;
        private System.Windows.Forms.TextBox txt_objName;
        private System.Windows.Forms.Label lb_url;
        private System.Windows.Forms.TextBox txt_url;
        private System.Windows.Forms.Label lb_objRemark;
        private System.Windows.Forms.TextBox txt_objRemark;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ToolStrip tb_bookmark;
        private System.Windows.Forms.ToolStripSplitButton btnLoadAll;
        private System.Windows.Forms.ToolStripMenuItem btnLoadIE;
        private System.Windows.Forms.ToolStripMenuItem btnLoadFF;
        private System.Windows.Forms.ToolStripMenuItem btnLoadChrome;
        private System.Windows.Forms.ToolStripMenuItem btnLoadRemote;
        private System.Windows.Forms.ToolStripSplitButton btnUpdateAll;
        private System.Windows.Forms.ToolStripMenuItem btnUpdateRemote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem btn_overwriteIE;
        private System.Windows.Forms.ToolStripMenuItem btn_overwriteFF;
        private System.Windows.Forms.ToolStripMenuItem btn_overwriteChrome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mi_clearMem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem btn_viewSnap;
        private System.Windows.Forms.ToolStripMenuItem btn_viewTile;
        private System.Windows.Forms.ToolStripMenuItem btn_viewDetail;
        private System.Windows.Forms.ToolStripButton btn_refreshSnap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton btn_search;
        private System.Windows.Forms.TabPage tabPage_note;
        private System.Windows.Forms.TabControl tabControl_note;
        private System.Windows.Forms.TabPage tabPage_calendar;
        private System.Windows.Forms.MonthCalendar calendar_note;
        private System.Windows.Forms.ListView lv_noteCount;
        private System.Windows.Forms.ColumnHeader ch_period;
        private System.Windows.Forms.ColumnHeader ch_count;
        private System.Windows.Forms.Panel panel_noteStat;
        private System.Windows.Forms.LinkLabel ll_statByMonth;
        private System.Windows.Forms.LinkLabel ll_statByDay;
        private System.Windows.Forms.TabPage tabPage_tag;
        private System.Windows.Forms.ListView lv_noteTagList;
        private System.Windows.Forms.ToolStrip toolStrip_noteTag;
        private System.Windows.Forms.ToolStripButton btn_altNoteTag;
        private System.Windows.Forms.ToolStripButton btn_delNoteTag;
        private System.Windows.Forms.SplitContainer splitContainer_noteDetail;
        private System.Windows.Forms.ListView lv_noteList;
        private System.Windows.Forms.ColumnHeader ch_noteTitle;
        private System.Windows.Forms.ColumnHeader ch_noteTime;
        private System.Windows.Forms.TextBox txt_noteDetail;
        private System.Windows.Forms.ToolStrip toolStrip_note;
        private System.Windows.Forms.ToolStripButton btn_newNote;
        private System.Windows.Forms.ToolStripButton btn_altNote;
        private System.Windows.Forms.ToolStripButton btn_delNote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btn_searchNote;
        private System.Windows.Forms.ToolStripButton btn_expNote;
        private System.Windows.Forms.TabPage tabPage_friend;
        private System.Windows.Forms.SplitContainer splitContainer_friend;
        private System.Windows.Forms.ContextMenuStrip cms_friend;
        private System.Windows.Forms.ToolStripMenuItem sendMessageSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem friendDetailIToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem newFriendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newFriendGroupToolStripMenuItem;
        private System.Windows.Forms.LinkLabel ll_refreshFriend;
        private System.Windows.Forms.SplitContainer splitContainer_friendData;
        private System.Windows.Forms.ListView lv_friendTopics;
        private System.Windows.Forms.ColumnHeader ch_topicText;
        private System.Windows.Forms.ColumnHeader ch_topicTime;
        private System.Windows.Forms.ColumnHeader ch_sbkName;
        private System.Windows.Forms.ColumnHeader ch_sbkUrl;
        private System.Windows.Forms.ColumnHeader ch_sbkRemark;
        private System.Windows.Forms.Panel panel_topicNav;
        private System.Windows.Forms.LinkLabel ll_preMonth;
        private System.Windows.Forms.LinkLabel ll_currentMonth;
        private System.Windows.Forms.LinkLabel ll_nextMonth;
        private System.Windows.Forms.GroupBox friendInfo;
        private System.Windows.Forms.Label lb_friendXMID;
        private System.Windows.Forms.Label lb_friendName;
        private System.Windows.Forms.Label lb_friendNick;
        private System.Windows.Forms.Label lb_friendRemark;
        private System.Windows.Forms.Label lb_friendSelfRemark;
        private System.Windows.Forms.ToolStrip toolStrip_friend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel lb_status;
        private System.Windows.Forms.TabPage tabPage_rss;
        private System.Windows.Forms.SplitContainer splitContainer_rss;
        private System.Windows.Forms.ContextMenuStrip cms_rss;
        private System.Windows.Forms.LinkLabel ll_refreshRssNav;
        private System.Windows.Forms.SplitContainer splitContainer_rssContent;
        private System.Windows.Forms.ColumnHeader ch_rssIcon;
        private System.Windows.Forms.ColumnHeader ch_rssTitle;
        private System.Windows.Forms.ColumnHeader ch_rssDate;
        private System.Windows.Forms.ColumnHeader ch_rssAuthor;
        private System.Windows.Forms.ColumnHeader ch_rssCategory;
        private System.Windows.Forms.TextBox txt_channelName;
        private System.Windows.Forms.WebBrowser wb_rss;
        private System.Windows.Forms.ToolStrip toolStrip_web;
        private System.Windows.Forms.ToolStripButton backToolStripButton;
        private System.Windows.Forms.ToolStripButton forwardToolStripButton;
        private System.Windows.Forms.ToolStripButton homeToolStripButton;
        private System.Windows.Forms.ToolStripButton stopToolStripButton;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.ToolStripButton searchToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripTextBox txt_weburl;
        private System.Windows.Forms.ToolStripButton btn_webgo;
        private System.Windows.Forms.StatusStrip statusStrip_main;
        private System.Windows.Forms.ToolStripStatusLabel thread_status;
        private System.Windows.Forms.ToolStripSeparator status_separator;
        private System.Windows.Forms.ToolStripStatusLabel bookmark_count;
        private System.Windows.Forms.ToolStripStatusLabel current_bkobj;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cms_tray;
        private System.Windows.Forms.ToolStripMenuItem mi_showPanel;
        private System.Windows.Forms.ToolStripMenuItem newNoteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mi_sysSetting;
        private System.Windows.Forms.ToolStripMenuItem mi_personSetting;
        private System.Windows.Forms.ToolStripMenuItem mi_faq;
        private System.Windows.Forms.ToolStripMenuItem mi_about;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mi_exit;
        private System.Windows.Forms.Timer timer_blink;
        private System.Windows.Forms.Timer timer_for_drag;
        private System.Windows.Forms.ImageList imageListDrag;
    }
}
