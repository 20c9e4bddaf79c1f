/*
 * Drives the main window's bookmark editing by calling its private handlers through TestApp.Call
 * and reflection. It then checks both the in-memory tree under _memPriFoldersRoot and the tree
 * view and list view drawn from it. Helpers either build memory objects directly (Folder, Bk, then
 * Refresh to redraw) or act as a user would (Rename, Panel, Drop, Msg), and every control access
 * goes through TestApp.Ui. Each test logs in a new user, opens the window online or offline and
 * closes it at the end. Online tests push edits with Sync and read them back through
 * Program.getProxy().
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using obbeRa;
using velveTo;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Forms;
using velveTo.Public;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class BookmarkEditTests
    {
        /// <summary>
        /// Flags that let Set and Drop reach FrmMain's private instance fields and handlers by
        /// reflection.
        /// </summary>
        const BindingFlags BF = BindingFlags.Instance | BindingFlags.NonPublic;
        static FrmMain F { get { return Program.frmMain; } }
        /// <summary>
        /// The navigation tree comes from a private field through TestApp.Field, while the list
        /// view is read as a member of F directly.
        /// </summary>
        static TreeView Tv { get { return TestApp.Field<TreeView>("tv_bookmarkNav"); } }
        static ListView Lv { get { return F.lv_bookmark; } }
        static MemPriFolder Root { get { return F._memPriFoldersRoot; } }

        /// <summary>
        /// A new user name per call keeps each test's service data apart. WaitIdle lets the window
        /// finish starting before the test acts on it.
        /// </summary>
        static void Open(bool offline)
        {
            TestApp.RegisterAndLogin(TestApp.NewUserName("bke"), "pw123456");
            TestApp.OpenMain(offline);
            TestApp.WaitIdle();
        }

        /// <summary>
        /// Builds a folder in memory only, with all four sync slots Need_New as if never stored
        /// anywhere, and adds it to parent. The tree and list do not show it until Refresh.
        /// </summary>
        static MemPriFolder Folder(MemPriFolder parent, string name)
        {
            var f = new MemPriFolder(parent) { data = new PrivateFolder { name = name, remark = "" } };
            for (int i = 0; i < 4; i++) f.status[i] = Syn_status.Need_New;
            parent.subFolders.Add(f);
            return f;
        }

        /// <summary>
        /// Same as Folder for a bookmark: memory only, all slots Need_New, shown only after
        /// Refresh.
        /// </summary>
        static MemBookmark Bk(MemPriFolder parent, string name, string url)
        {
            var b = new MemBookmark(new Bookmark { name = name, url = url, remark = "" }, parent);
            for (int i = 0; i < 4; i++) b.status[i] = Syn_status.Need_New;
            parent.bookmarks.Add(b);
            return b;
        }

        /// <summary>
        /// Rebuilds the folder tree and the show-all-bookmarks menu from memory on the UI thread.
        /// It is needed after Folder or Bk, and after a delete so that Deleted items leave memory
        /// and the list.
        /// </summary>
        static void Refresh() { TestApp.Ui(() => { F.updatePrivateFolderTree(); F.updateShowAllBookmarksMenu(); }); }

        /// <summary>
        /// Depth-first search that compares each node's Tag by reference. It returns null when no
        /// node carries f, which tests use to show that a folder is gone.
        /// </summary>
        static TreeNode Find(TreeNodeCollection ns, object f)
        {
            foreach (TreeNode n in ns) { if (n.Tag == f) return n; TreeNode r = Find(n.Nodes, f); if (r != null) return r; }
            return null;
        }

        static TreeNode Node(MemPriFolder f) { return TestApp.Ui(() => Find(Tv.Nodes, f)); }

        /// <summary>
        /// Returns null when no row carries tag, for example after a bookmark has been moved out of
        /// the folder being shown.
        /// </summary>
        static ListViewItem Row(object tag) { return TestApp.Ui(() => Lv.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == tag)); }

        static void Select(TreeNode n) { TestApp.Ui(() => Tv.SelectedNode = n); }

        /// <summary>
        /// Clears the selection first so that only this row is selected. First throws if no row
        /// carries tag.
        /// </summary>
        static void SelectRow(object tag) { TestApp.Ui(() => { Lv.SelectedItems.Clear(); Lv.Items.Cast<ListViewItem>().First(i => i.Tag == tag).Selected = true; }); }

        /// <summary>
        /// Fills the detail panel and presses its update button as one step. A null url leaves the
        /// address box untouched, which is how folder rows, which have no address, are edited.
        /// </summary>
        static void Panel(string name, string url, string remark)
        {
            TestApp.Ui(() =>
            {
                TestApp.Field<TextBox>("txt_objName").Text = name;
                if (url != null) TestApp.Field<TextBox>("txt_url").Text = url;
                TestApp.Field<TextBox>("txt_objRemark").Text = remark;
            });
            TestApp.Call("btnUpdate_Click", null, EventArgs.Empty);
        }

        // In-place rename as the menu starts it: the edit box gets the text, then the edit ends.
        static void Rename(TreeNode n, string text)
        {
            Select(n);
            // Select must come first because the menu handler acts on the tree's selected node.
            TestApp.Call("mi_renPriFolder_Click", null, EventArgs.Empty);
            EndEdit(n, text);
        }

        /// <summary>
        /// With text, writes it into the tree view's private edit box and ends the edit normally.
        /// With null, EndEdit(true) cancels, so the node keeps the label it already has, such as a
        /// new folder's default name.
        /// </summary>
        static void EndEdit(TreeNode n, string text)
        {
            TestApp.Ui(() =>
            {
                if (text != null) TestApp.Get<TextBox>(Tv, "edit_text_box").Text = text;
                n.EndEdit(text == null);
            });
        }

        /// <summary>
        /// Notes how many messages exist, arms one OK reply for the next message box, runs a, and
        /// waits up to 15 s. It returns the message at the noted index, so the first box a raised
        /// is read rather than the last one. Dialogs.Messages is read under its own lock.
        /// </summary>
        static string Msg(Action a)
        {
            int n = Dialogs.Messages.Count;
            var h = Dialogs.MessageBox(DialogResult.OK);
            a();
            Assert.True(h.WaitOne(15000), "no message");
            lock (Dialogs.Messages) return Dialogs.Messages[n];
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException, not a silent no-op.
        /// </summary>
        static void Set(string field, object value) { typeof(FrmMain).GetField(field, BF).SetValue(F, value); }

        /// <summary>
        /// Puts the drag point at the centre of r in c's client coordinates, converted to screen
        /// coordinates. For example, bounds (10, 20, 100, 16) give client point (60, 28). Move is
        /// the allowed effect and None the starting effect.
        /// </summary>
        static DragEventArgs At(Control c, Rectangle r)
        {
            Point p = c.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            return new DragEventArgs(new DataObject(new Bitmap(4, 4)), 1, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
        }

        // A drag as the ItemDrag handlers set it up (dragNode or dragItems), dropped on target after DragOver.
        static DragDropEffects Drop(object what, object target)
        {
            return TestApp.Ui(() =>
            {
                // Both drag fields are always written, one of them as null, so a drag left over
                // from an earlier call cannot mix into this one.
                Set("dragNode", what as TreeNode);
                Set("dragItems", what is ListViewItem ? new System.Collections.Generic.List<ListViewItem> { (ListViewItem)what } : null);
                bool tree = target is TreeNode;
                Control c = tree ? (Control)Tv : Lv;
                // The handler prefix follows the target kind: a tree node target goes to the
                // tree's handlers and a list row target to the list's.
                string h = tree ? "tvPriFolder_" : "lvBookmark_";
                var e = At(c, tree ? ((TreeNode)target).Bounds : ((ListViewItem)target).Bounds);
                typeof(FrmMain).GetMethod(h + "DragOver", BF).Invoke(F, new object[] { c, e });
                // The effect is read after DragOver, which decides it. DragDrop is invoked even
                // when that effect is None, so the test also sees what DragDrop does with a
                // refused drop.
                var eff = e.Effect;
                typeof(FrmMain).GetMethod(h + "DragDrop", BF).Invoke(F, new object[] { c, e });
                return eff;
            });
        }

        /// <summary>
        /// Waits up to 30 s for both a root node that is a different object from the one captured
        /// and a hidden progress dialog. Checking only one of them could let the test read state
        /// before the update has finished.
        /// </summary>
        static void Sync()
        {
            // The update ends by rebuilding the tree (a new root node), then hides its progress dialog.
            var p = TestApp.Field<Form>("frmProcess");
            TreeNode r = TestApp.Ui(() => Tv.Nodes[0]);
            TestApp.Call("btnUpdateRemote_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => Tv.Nodes[0] != r && !p.Visible), 30000));
        }

        [Fact]
        public void FolderNewRenameDeleteReachService()
        {
            Open(false);
            Select(Tv.Nodes[0]);
            // The second new folder is created while the first still has the default name, so it
            // receives the numbered variant checked below.
            TestApp.Call("mi_NewPriFolder_Click", null, EventArgs.Empty);
            // Cancelling the edit keeps the default name rather than renaming the folder.
            EndEdit(Node(Root.subFolders[0]), null);
            TestApp.Call("mi_NewPriFolder_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "新建文件夹", "新建文件夹 (1)" }, Root.subFolders.Select(f => f.data.name));
            MemPriFolder work = Root.subFolders[0], home = Root.subFolders[1];
            Assert.All(home.status, s => Assert.Equal(Syn_status.Need_New, s));
            EndEdit(Node(home), null);
            Rename(Node(work), "Wk");
            Assert.Equal("Wk", work.data.name);
            Assert.Equal("Wk", Node(work).Text);
            Select(Tv.Nodes[0]);
            // With the root shown, folders appear as list rows, so selecting home's row lets the
            // panel edit a folder; the url argument is null because a folder has no address.
            SelectRow(home);
            Panel("House", null, "my rem");
            Assert.Equal(new[] { "House", "my rem" }, new[] { home.data.name, home.data.remark });
            Assert.Equal("House", Node(home).Text);
            // Editing a child through the panel must leave the root node's label unchanged.
            Assert.Equal("全部书签", TestApp.Ui(() => Tv.Nodes[0].Text));
            Sync();
            var remote = Program.getProxy().getAllBookmarksOfCurrentUser(Program.key);
            // The service's folder order is not part of the check, so names are sorted first.
            Assert.Equal(new[] { "House", "Wk" }, remote.subFolders.Select(f => f.name).OrderBy(s => s));
            Assert.Equal("my rem", remote.subFolders.First(f => f.name == "House").remark);
            Select(Node(work));
            TestApp.Call("mi_delPriFolder_Click", null, EventArgs.Empty);
            // The folder was stored on the service by the last Sync, so slot 0 becomes
            // Need_Delete, still to be sent, while the other slots go straight to Deleted. The
            // node stays visible but greyed until the next Sync.
            Assert.Equal(new[] { Syn_status.Need_Delete, Syn_status.Deleted, Syn_status.Deleted, Syn_status.Deleted }, work.status);
            Assert.Equal(Color.Gray, TestApp.Ui(() => Node(work).ForeColor));
            Sync();
            Assert.Equal(new[] { "House" }, Program.getProxy().getAllBookmarksOfCurrentUser(Program.key).subFolders.Select(f => f.name));
            // After Sync the deleted folder is gone from memory and from the tree, and only home
            // remains.
            Assert.Equal(new[] { home }, Root.subFolders);
            Assert.Null(Node(work));
            TestApp.CloseMain();
        }

        [Fact]
        public void FolderRefusalsShowMessages()
        {
            Open(true);
            MemPriFolder a = Folder(Root, "A"), b = Folder(Root, "B"), c = Folder(a, "C");
            Refresh();
            TreeNode root = Tv.Nodes[0];
            Select(root);
            // Deleting with only the root selected is refused with a message.
            Assert.Equal("请首先选择一个文件夹", Msg(() => TestApp.Call("mi_delPriFolder_Click", null, EventArgs.Empty)));
            // Renaming the root shows no message and keeps its label.
            Rename(root, "R");
            Assert.Equal("全部书签", TestApp.Ui(() => root.Text));
            // A name that a sibling already has is refused on rename.
            Assert.Equal("修改文件夹失败:同级文件夹中已经存在名称为A的文件夹", Msg(() => Rename(Node(b), "A")));
            // An all-blank name is dropped without a message, and both the memory name and the
            // node label stay "B".
            Rename(Node(b), "  ");
            Assert.Equal("B", b.data.name);
            Assert.Equal("B", Node(b).Text);
            Select(Node(b));
            // The panel reports the same sibling conflict with its own message prefix and leaves
            // the name unchanged.
            Assert.StartsWith("修改文件夹出错: 同级文件夹中已经存在", Msg(() => Panel("A", null, "")));
            Assert.Equal("B", b.data.name);
            TestApp.Ui(() => Node(a).Expand());
            // Dropping a folder onto its own child gives None from DragOver, and the tree is left
            // as it was.
            Assert.Equal(DragDropEffects.None, Drop(Node(a), Node(c)));
            Assert.Equal(a, c.parent);
            Assert.Contains(a, Root.subFolders);
            Assert.Equal("移动文件夹出错: 不能将对象移动到自身", Msg(() => Drop(Node(a), Node(a))));
            // With slot 0 Synchronized, a looks already stored on the service. The delete below
            // therefore leaves it as a delete-marked folder that still holds c, and the next two
            // actions on it are refused.
            a.status[0] = Syn_status.Synchronized;
            Select(Node(a));
            TestApp.Call("mi_delPriFolder_Click", null, EventArgs.Empty);
            Assert.Equal("不能在已经删除的文件夹下建立子文件夹", Msg(() => TestApp.Call("mi_NewPriFolder_Click", null, EventArgs.Empty)));
            Assert.Equal(new[] { c }, a.subFolders);
            Assert.Equal("修改文件夹出错: 不能修改已经标志为删除的对象！", Msg(() => Panel("A2", null, "")));
            TestApp.CloseMain();
        }

        [Fact]
        public void BookmarkNewEditDelete()
        {
            Open(true);
            Select(Tv.Nodes[0]);
            // The expectation fills the dialog once it appears and closes it with OK. The leading
            // and trailing spaces in the name test the trim checked below.
            var dlg = Dialogs.Expect<FrmNewBookmark>(d => { d.txt_name.Text = " Site "; d.txt_url.Text = "http://a.example/"; d.DialogResult = DialogResult.OK; });
            TestApp.Call("mi_newBKInList_Click", null, EventArgs.Empty);
            Assert.True(dlg.WaitOne(5000));
            MemBookmark mb = Root.bookmarks.Single();
            Assert.Equal("Site", mb._data.name);
            // A new bookmark takes the logged-in user's id.
            Assert.Equal(Program.currentUser.id, mb._data.uid);
            Assert.All(mb.status, s => Assert.Equal(Syn_status.Need_New, s));
            // A list row shows name, address and remark as its sub-items, in that order.
            Assert.Equal(new[] { "Site", "http://a.example/", "" }, TestApp.Ui(() => Row(mb).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
            SelectRow(mb);
            Assert.Equal("http://a.example/", TestApp.Ui(() => TestApp.Field<TextBox>("txt_url").Text));
            Panel("Site2", "http://b.example/", "note");
            Assert.Equal(new[] { "Site2", "http://b.example/", "note" }, new[] { mb._data.name, mb._data.url, mb._data.remark });
            Assert.Equal(new[] { "Site2", "http://b.example/", "note" }, TestApp.Ui(() => Row(mb).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
            // The Delete key on the list deletes the selected bookmark.
            TestApp.Call("lvBookmark_KeyDown", Lv, new KeyEventArgs(Keys.Delete));
            // Unlike the stored folder in the first test, this bookmark was never stored anywhere,
            // so every slot goes straight to Deleted.
            Assert.All(mb.status, s => Assert.Equal(Syn_status.Deleted, s));
            // Only the rebuild removes the Deleted bookmark from memory and from the list.
            Refresh();
            Assert.Empty(Root.bookmarks);
            Assert.Null(Row(mb));
            TestApp.CloseMain();
        }

        [Fact]
        public void BookmarkRefusalsKeepListAndMemory()
        {
            Open(true);
            MemBookmark a = Bk(Root, "a", "http://a/"), b = Bk(Root, "b", "http://b/");
            Refresh();
            // " a" trims to the existing bookmark a, so adding it is refused and neither memory
            // nor the list grows.
            Dialogs.Expect<FrmNewBookmark>(d => { d.txt_name.Text = " a"; d.txt_url.Text = "http://c/"; d.DialogResult = DialogResult.OK; });
            Assert.Equal("已经存在同名书签，请重试。", Msg(() => TestApp.Call("mi_newBKInList_Click", null, EventArgs.Empty)));
            Assert.Equal(2, Root.bookmarks.Count);
            Assert.Equal(2, TestApp.Ui(() => Lv.Items.Count));
            SelectRow(b);
            // Blank name and blank address are each refused before the duplicate-name check is
            // reached.
            Assert.Equal("请输入名称", Msg(() => Panel(" ", "http://x/", "")));
            Assert.Equal("请输入书签地址", Msg(() => Panel("b", " ", "")));
            Assert.Equal("修改书签出错: 同级文件夹中已经存在名称为a的文件夹", Msg(() => Panel("a", "http://x/", "r")));
            // None of the refused panel edits changed b in memory or in its row.
            Assert.Equal(new[] { "b", "http://b/", "" }, new[] { b._data.name, b._data.url, b._data.remark });
            Assert.Equal(new[] { "b", "http://b/", "" }, TestApp.Ui(() => Row(b).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
            TestApp.CloseMain();
        }

        [Fact]
        public void DragDropMovesFoldersAndBookmarks()
        {
            Open(true);
            MemPriFolder a = Folder(Root, "A"), b = Folder(Root, "B"), c = Folder(Root, "C");
            // A known id on a lets the check below confirm that a moved folder's pid follows its
            // new parent.
            a.data.id = 7;
            // y sits in a under the same name as x, so moving x into a is refused later.
            MemBookmark x = Bk(Root, "x", "http://x/"), y = Bk(a, "x", "http://y/"), z = Bk(Root, "z", "http://z/");
            Refresh();
            Assert.Equal(DragDropEffects.Move, Drop(Node(b), Node(a)));
            Assert.Equal(new[] { b }, a.subFolders);
            Assert.Equal(new object[] { a, 7, Node(a) }, new object[] { b.parent, b.data.pid, TestApp.Ui(() => Node(b).Parent) });
            Select(Tv.Nodes[0]);
            // List-to-list drops also move folders; c's row leaves the root list and c's node
            // moves under a.
            Assert.Equal(DragDropEffects.Move, Drop(Row(c), Row(a)));
            Assert.Equal(new object[] { a, Node(a), null }, new object[] { c.parent, TestApp.Ui(() => Node(c).Parent), Row(c) });
            Assert.Equal("移动书签出错: 目标文件夹下已经存在名称为：x的书签", Msg(() => Drop(Row(x), Row(a))));
            // z joins a after y, the bookmark already there.
            Drop(Row(z), Row(a));
            Assert.Equal(new[] { y, z }, a.bookmarks);
            Assert.Null(Row(z));
            Select(Tv.Nodes[0]);
            // A list row dropped on a tree node moves the bookmark into that folder, which empties
            // the root's bookmark list.
            Assert.Equal(DragDropEffects.Move, Drop(Row(x), Node(b)));
            Assert.Equal(new[] { x }, b.bookmarks);
            Assert.Equal(b, x.parent);
            Assert.Empty(Root.bookmarks);
            TestApp.CloseMain();
        }

        [Fact]
        public void OpenBookmarkInBrowsers()
        {
            Open(true);
            // InstallBrowsers puts firefox.exe and chrome.exe in dir and sets log to the file the
            // test reads, one line per launch.
            string log, dir = TestApp.InstallBrowsers("bkedit", out log);
            string ff = Configuration.FFExePath, ch = Configuration.chromeExePath;
            Browser_type def = Configuration.myDefaultBrowser;
            try
            {
                Configuration.FFExePath = Path.Combine(dir, "firefox.exe") + " ff";
                Configuration.chromeExePath = Path.Combine(dir, "chrome.exe") + " ch";
                Configuration.myDefaultBrowser = Browser_type.Firefox;
                MemBookmark mb = Bk(Root, "s", "http://s.example/p?q=1"), bad = Bk(Root, "bad", "not an address");
                Refresh();
                SelectRow(mb);
                Func<string[]> lines = () => File.Exists(log) ? File.ReadAllLines(log) : new string[0];
                // A double-click opens the selected bookmark with the default browser, Firefox at
                // this point.
                TestApp.Call("lvBookmark_MouseDoubleClick", Lv, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                Assert.True(TestApp.WaitFor(() => lines().Length == 1, 5000));
                TestApp.Call("mi_openWithChrome_Click", null, EventArgs.Empty);
                Assert.True(TestApp.WaitFor(() => lines().Length == 2, 5000));
                TestApp.Call("mi_openWithFF_Click", null, EventArgs.Empty);
                Assert.True(TestApp.WaitFor(() => lines().Length == 3, 5000));
                Configuration.myDefaultBrowser = Browser_type.Chrome;
                // The show-all-bookmarks menu entry whose Tag is mb opens with the default
                // browser, now Chrome, which gives the fourth line "ch".
                TestApp.Ui(() => TestApp.Field<ToolStripMenuItem>("mi_showAllBookmarks").DropDownItems.Cast<ToolStripItem>().First(i => i.Tag == mb).PerformClick());
                Assert.True(TestApp.WaitFor(() => lines().Length == 4, 5000));
                Assert.Equal(new[] { "ff", "ch", "ff", "ch" }.Select(s => s + " http://s.example/p?q=1"), lines());
                Configuration.myDefaultBrowser = Browser_type.SysDefault;
                SelectRow(bad);
                // An address that cannot be opened raises a message from both the double-click and
                // the system-default menu, and no browser starts, so the log keeps 4 lines.
                Assert.Equal("打开书签失败，请检查数据", Msg(() => TestApp.Call("lvBookmark_MouseDoubleClick", Lv, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0))));
                Assert.Equal("打开书签失败，请检查数据", Msg(() => TestApp.Call("mi_openWithSysDefault_Click", null, EventArgs.Empty)));
                Assert.Equal(4, lines().Length);
            }
            finally
            {
                // The configuration is restored even when an assertion fails, so later tests see
                // the original browser paths.
                Configuration.FFExePath = ff; Configuration.chromeExePath = ch; Configuration.myDefaultBrowser = def;
                TestApp.CloseMain();
            }
        }

        [Fact]
        public void ShareAndUnshareReachFriends()
        {
            Open(false);
            MemBookmark mb = Bk(Root, "shared", "http://share.example/");
            Refresh();
            Sync();
            // Right-clicking a selected row sets up the context menu. The share item's text then
            // shows whether the next click shares or unshares.
            Func<string> menu = () =>
            {
                SelectRow(mb);
                TestApp.Call("lvBookmark_MouseUp", Lv, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                return TestApp.Ui(() => TestApp.Field<ToolStripMenuItem>("mi_shareBookmark").Text);
            };
            Assert.Equal("共享书签(&S)", menu());
            TestApp.Call("mi_shareBookmark_Click", null, EventArgs.Empty);
            Assert.Equal(1, mb._data.share);
            // Sharing marks slot 0 Need_Update so the next Sync sends it, and the row icon
            // switches to index 2.
            Assert.Equal(Syn_status.Need_Update, mb.status[0]);
            Assert.Equal(2, TestApp.Ui(() => Row(mb).ImageIndex));
            Sync();
            int uid = Program.currentUser.id;
            Assert.Equal(new[] { "http://share.example/" }, Program.getProxy().getSharedBookmarksOfUser(uid, Program.key).Select(s => s.url));
            Assert.Equal("取消共享(&S)", menu());
            TestApp.Call("mi_shareBookmark_Click", null, EventArgs.Empty);
            // Unsharing turns the row icon back to index 1.
            Assert.Equal(1, TestApp.Ui(() => Row(mb).ImageIndex));
            Sync();
            Assert.Empty(Program.getProxy().getSharedBookmarksOfUser(uid, Program.key));
            TestApp.CloseMain();
        }

        [Fact]
        public void ShareWithAFolderSelectedFirst()
        {
            Open(true);
            MemPriFolder a = Folder(Root, "A");
            MemBookmark mb = Bk(Root, "b", "http://b.example/");
            Refresh();
            SelectRow(a);
            // With only a folder row selected, sharing is refused.
            Assert.Equal("请至少选择一个书签", Msg(() => TestApp.Call("mi_shareBookmark_Click", null, EventArgs.Empty)));
            TestApp.Ui(() => Row(mb).Selected = true);
            // With a folder and a bookmark selected, only the bookmark is shared, and the folder
            // row keeps icon 0.
            TestApp.Call("mi_shareBookmark_Click", null, EventArgs.Empty);
            Assert.Equal(1, mb._data.share);
            Assert.Equal(2, TestApp.Ui(() => Row(mb).ImageIndex));
            Assert.Equal(0, TestApp.Ui(() => Row(a).ImageIndex));
            TestApp.CloseMain();
        }

        [Fact]
        public void ViewsAndSnapshots()
        {
            Open(true);
            int max = Configuration.LoadSiteMaxTime;
            // A limit of 1 keeps each page load short. It is restored in finally.
            Configuration.LoadSiteMaxTime = 1;
            try
            {
                // The TickCount suffix makes each address new to this run, so a thumbnail from an
                // earlier run cannot count.
                MemBookmark a = Bk(Root, "a", "http://127.0.0.1:9/a" + Environment.TickCount), b = Bk(Root, "b", "http://127.0.0.1:9/b" + Environment.TickCount);
                Folder(Root, "F");
                Refresh();
                // Five images means the three base icons plus one thumbnail per bookmark, each
                // bookmark pointing at its own index of 3 or more.
                Func<bool> snapped = () => TestApp.Ui(() => F.imageList_large.Images.Count == 5 && Row(a).ImageIndex >= 3 && Row(b).ImageIndex >= 3 && Row(a).ImageIndex != Row(b).ImageIndex);
                TestApp.Call("btn_viewSnap_Click", null, EventArgs.Empty);
                Assert.Equal(View.LargeIcon, TestApp.Ui(() => Lv.View));
                Assert.Equal("缩略图", TestApp.Ui(() => TestApp.Field<ToolStripDropDownButton>("btn_listviewStyle").Text));
                Assert.True(TestApp.WaitFor(snapped, 30000));
                Assert.True(File.Exists(a.siteThumbnail_path));
                TestApp.Call("btn_viewTile_Click", null, EventArgs.Empty);
                Assert.Equal(View.Tile, TestApp.Ui(() => Lv.View));
                Assert.True(TestApp.Ui(() => TestApp.Field<ToolStripMenuItem>("mi_tile").Checked && !TestApp.Field<ToolStripMenuItem>("mi_large").Checked));
                Assert.True(TestApp.WaitFor(snapped, 30000));
                DateTime t = File.GetLastWriteTimeUtc(a.siteThumbnail_path);
                // Waiting over a second lets the refreshed thumbnail file show a later write time
                // than t.
                System.Threading.Thread.Sleep(1100);
                TestApp.Call("btn_refreshSnap_Click", null, EventArgs.Empty);
                Assert.True(TestApp.WaitFor(() => snapped() && File.GetLastWriteTimeUtc(a.siteThumbnail_path) > t, 30000));
                TestApp.Call("btn_viewDetail_Click", null, EventArgs.Empty);
                Assert.Equal(View.Details, TestApp.Ui(() => Lv.View));
                // The details view drops the thumbnails, leaving three images with bookmark rows
                // back on icon 1.
                Assert.Equal(3, TestApp.Ui(() => F.imageList_large.Images.Count));
                Assert.Equal(1, TestApp.Ui(() => Row(a).ImageIndex));
            }
            finally
            {
                Configuration.LoadSiteMaxTime = max;
                TestApp.CloseMain();
            }
        }
    }
}
