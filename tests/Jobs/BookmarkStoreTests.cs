/*
 * Drives the window's load, update and overwrite buttons against browser and service stores
 * prepared by BrowserData. The stores and the in-memory tree are compared as sorted path keys such
 * as "Folder/" or "Folder/Name=url", and memory also carries four-digit status strings. Open
 * starts the server and either logs in or sets an offline user with id -1, and Dispose closes the
 * window and restores the browser data. Every handler runs on a worker thread behind a modal
 * progress dialog, so Run must finish before the next step. Edit applies a fixed set of changes
 * whose written result is Edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using obbeRa;
using velveTo.Entity;
using velveTo.Extentions;
using velveTo.Forms;
using velveTo.Tests.Support;
using Xunit;

namespace velveTo.Tests.Jobs
{
    /// <summary>
    /// Loading, syncing and overwriting the bookmark stores through FrmMain's buttons and the
    /// Thread_loadUpdate*Bookmarks threads. Status digits: slots 0 remote, 1 IE, 2 Firefox, 3 Chrome;
    /// 0 Synchronized, 1 Need_New, 4 Deleted.
    /// </summary>
    public class BookmarkStoreTests : IDisposable
    {
        const string U = BrowserData.U;
        /// <summary>
        /// Differs from Base: Site B sits at the top level, as it does in Base, and a Work folder
        /// holding Mail is added.
        /// </summary>
        static readonly string[] Other = { "Site B=" + U + "b", "Work/", "Work/Mail=" + U + "m" };
        /// <summary>
        /// Base plus the Work entries, so Site B must already be a Base key for this to be every
        /// key after loading both stores.
        /// </summary>
        static readonly string[] Union = BrowserData.Base.Concat(new[] { "Work/", "Work/Mail=" + U + "m" }).ToArray();
        /// <summary>
        /// The sorted keys that Edit is expected to turn Base into.
        /// </summary>
        static readonly string[] Edited = { "Code/", "Code/Misc/", "Code/New=" + U + "n", "Code/Site A2=" + U + "a2", "Code/Site B=" + U + "b", "新建文件夹/" };

        /// <summary>
        /// xUnit calls this after each test, so a failed test still closes the window and puts the
        /// browser data back.
        /// </summary>
        public void Dispose()
        {
            TestApp.CloseMain();
            BrowserData.Restore();
        }

        static void Open(bool online, bool ff, bool chrome)
        {
            TestApp.StartServer();
            if (online)
                TestApp.RegisterAndLogin(TestApp.NewUserName("bk"), "pw123456");
            else
                Program.currentUser = new User { id = -1 };
            // ff and chrome choose which browser stores Setup prepares.
            BrowserData.Setup(ff, chrome);
            TestApp.OpenMain(!online);
            TestApp.WaitIdle();
        }

        // Calls a handler that starts a bookmark thread and waits until the thread has closed its modal progress dialog.
        static void Run(string handler)
        {
            Form dlg = TestApp.Field<Form>("frmProcess");
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler fires on every visibility change but only signals once the dialog has
            // been hidden.
            EventHandler h = (s, e) => { if (!dlg.Visible) done.Set(); };
            TestApp.Ui(() => dlg.VisibleChanged += h);
            TestApp.Call(handler, null, EventArgs.Empty);
            // Hidden is not enough: the test also waits until Modal is false, meaning ShowDialog
            // has returned on the UI thread.
            bool ended = done.WaitOne(30000) && TestApp.WaitFor(() => TestApp.Ui(() => !dlg.Modal), 5000);
            TestApp.Ui(() => dlg.VisibleChanged -= h);
            // On timeout, one OK reply is armed for a message box that may be blocking, and the
            // failure lists every message shown.
            if (!ended)
                Dialogs.MessageBox(DialogResult.OK).WaitOne(3000);
            Assert.True(ended, handler + " did not end: " + string.Join(" | ", Dialogs.Messages));
        }

        static SortedDictionary<string, string> Mem()
        {
            // Each key maps to its status digits. For example, "1101" means Need_New on the
            // service, IE and Chrome, and Synchronized in Firefox.
            return TestApp.Ui(() => BrowserData.Memory(Program.frmMain._memPriFoldersRoot));
        }

        static List<string> TreeNames()
        {
            return TestApp.Ui(() => BrowserData.Sorted(TestApp.Field<TreeView>("tv_bookmarkNav").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
        }

        static Dictionary<string, Color> ListItems()
        {
            // ToDictionary throws if two rows share a text, which also guards against duplicated
            // rows.
            return TestApp.Ui(() => TestApp.Field<ListView>("lv_bookmark").Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.ForeColor));
        }

        [Fact]
        public void LoadFromFirefoxChromeAndServiceTwiceAddsEachOnce()
        {
            Open(true, true, true);
            BrowserData.SetChrome(Other);
            BrowserData.SetRemote(BrowserData.Base);
            Run("btnLoadFF_Click");
            // Each load runs twice so that the key checks prove a second load adds nothing.
            Run("btnLoadFF_Click");
            Assert.Equal(BrowserData.Base, Mem().Keys);
            Assert.Equal("1101", Mem()["Dev/Site A=" + U + "a"]);
            Assert.Equal(new[] { "Dev", "Misc", "Old" }, TreeNames());
            Assert.Equal(new[] { "Dev", "Misc", "Old", "Site B" }, BrowserData.Sorted(ListItems().Keys));
            // Row colour follows slot 0: blue while the item is not yet on the service and black
            // once it is, as 500, 501 and 523 show.
            Assert.Equal(Color.Blue, ListItems()["Site B"]);
            Run("btnLoadChrome_Click");
            Run("btnLoadChrome_Click");
            Assert.Equal(Union, Mem().Keys);
            Assert.Equal("1100", Mem()["Site B=" + U + "b"]);
            // Mail exists only in Chrome, so only the Chrome digit is 0.
            Assert.Equal("1110", Mem()["Work/Mail=" + U + "m"]);
            Run("btnLoadRemote_Click");
            Run("btnLoadRemote_Click");
            Assert.Equal(Union, Mem().Keys);
            Assert.Equal("0100", Mem()["Site B=" + U + "b"]);
            // Old is in Firefox and on the service but absent from Chrome's Other, so Chrome stays
            // Need_New.
            Assert.Equal("0101", Mem()["Old/"]);
            Assert.Equal(Color.Black, ListItems()["Site B"]);
            Assert.Equal(Color.Blue, ListItems()["Work"]);
        }

        [Fact]
        public void LoadAndUpdateAllMergesEveryStore()
        {
            Open(true, true, true);
            BrowserData.SetChrome(Other);
            Run("btnLoadAll_ButtonClick");
            Run("btnLoadAll_ButtonClick");
            Assert.Equal(Union, Mem().Keys);
            Assert.Equal("1100", Mem()["Site B=" + U + "b"]);
            // Dev is not in Chrome's Other, so its Chrome digit stays Need_New.
            Assert.Equal("1101", Mem()["Dev/"]);
            Assert.Equal("1110", Mem()["Work/"]);
            Assert.Equal(Color.Blue, ListItems()["Site B"]);
            // No IE here (Mono has no Program Files/Favorites): its buttons stay off and All skips it.
            Assert.False(TestApp.Ui(() => new[] { "btnLoadIE", "btnUpdateIE", "btn_overwriteIE" }.Any(b => TestApp.Field<ToolStripMenuItem>(b).Enabled)));
            Run("btnUpdateAll_ButtonClick");
            Assert.Equal(Union, BrowserData.Firefox());
            Assert.Equal(Union, BrowserData.Chrome());
            Assert.Equal(Union, BrowserData.Remote());
            // After updating all stores every item is synchronized except IE, which the update
            // skipped.
            Assert.All(Mem().Values, s => Assert.Equal("0100", s));
            Assert.Equal(Color.Black, ListItems()["Site B"]);
        }

        // Renames a folder and a bookmark in it (with a new address), moves a folder and a bookmark into it, deletes a folder
        // and adds a folder and a bookmark, as the tree, detail panel and menus do.
        static void Edit()
        {
            MemPriFolder root = Program.frmMain._memPriFoldersRoot, dev = null;
            TreeView tv = TestApp.Field<TreeView>("tv_bookmarkNav");
            TestApp.Ui(() =>
            {
                dev = root.subFolders.First(f => f.data.name == "Dev");
                MemUtil.modifyFolder(dev, "Code", null);
                MemUtil.modifyBookmark(dev.bookmarks[0], "Site A2", U + "a2", "");
                MemUtil.moveFolder(root.subFolders.First(f => f.data.name == "Misc"), dev);
                MemUtil.moveBookmark(root.bookmarks.First(b => b._data.name == "Site B"), dev);
                MemUtil.delFolder(root.subFolders.First(f => f.data.name == "Old"));
                // Selecting the root makes the new folder a top-level one.
                tv.SelectedNode = tv.Nodes[0];
            });
            TestApp.Call("mi_NewPriFolder_Click", null, EventArgs.Empty);
            TestApp.Ui(() =>
            {
                // Cancelling the edit keeps the default name.
                tv.Nodes[0].LastNode.EndEdit(true);
                // The list bookmark is created in the selected folder, Dev, now renamed Code.
                tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag == dev);
            });
            Dialogs.Expect<FrmNewBookmark>(f => { f.txt_name.Text = "New"; f.txt_url.Text = U + "n"; f.DialogResult = DialogResult.OK; });
            TestApp.Call("mi_newBKInList_Click", null, EventArgs.Empty);
        }

        static void Sync(bool online, bool ff, bool chrome, string store, Func<List<string>> read)
        {
            Open(online, ff, chrome);
            if (online)
                BrowserData.SetRemote(BrowserData.Base);
            Run("btnLoad" + store + "_Click");
            Edit();
            Run("btnUpdate" + store + "_Click");
            Assert.Equal(Edited, read());
            Assert.Equal(Edited, Mem().Keys);
            // Reopening the window and loading again shows that what was written reads back as the
            // same tree.
            TestApp.OpenMain(!online);
            TestApp.WaitIdle();
            Run("btnLoad" + store + "_Click");
            Assert.Equal(Edited, Mem().Keys);
        }

        [Fact]
        public void SyncFirefoxWritesEditsAndReadsThemBack()
        {
            Sync(false, true, false, "FF", BrowserData.Firefox);
            // New rows are dated in microseconds since 1970, as Firefox keeps them.
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() * 1000;
            Assert.NotEmpty(BrowserData.FirefoxDates());
            // Every row date lies within the last 600 s, which is 600000000 µs.
            Assert.All(BrowserData.FirefoxDates(), d => Assert.InRange(d, now - 600000000L, now));
        }

        [Fact]
        public void SyncChromeWritesEditsAndReadsThemBack()
        {
            Sync(false, false, true, "Chrome", BrowserData.Chrome);
            // New nodes are dated in microseconds since 1601, as Chrome keeps them.
            long now = (DateTime.UtcNow - new DateTime(1601, 1, 1)).Ticks / 10;
            Assert.NotEmpty(BrowserData.ChromeDates());
            // Same window as Firefox, but measured from 1601.
            Assert.All(BrowserData.ChromeDates(), d => Assert.InRange(d, now - 600000000L, now));
        }

        [Fact]
        public void SyncChromeWritesEditsUnderRepeatedNamesAndToItemsChromeMoved()
        {
            Open(false, false, true);
            string[] tree = { "A/", "A/B/", "A/B/A/", "A/B/A=" + U + "a", "D/", "D/E/", "D/E/D/", "D/E/D=" + U + "d", "F/", "G/" };
            BrowserData.SetChrome(tree.Concat(new[] { "F/X=" + U + "x" }).ToArray());
            Run("btnLoadChrome_Click");
            // Chrome itself moves X into G, and the program does the same with a new address.
            BrowserData.SetChrome(tree.Concat(new[] { "G/X=" + U + "x" }).ToArray());
            // Routes such as [A, B, A]: a folder renamed, a bookmark given a new address, a folder and a bookmark deleted.
            TestApp.Ui(() =>
            {
                MemPriFolder root = Program.frmMain._memPriFoldersRoot;
                MemPriFolder b = root.subFolders.First(f => f.data.name == "A").subFolders[0], e = root.subFolders.First(f => f.data.name == "D").subFolders[0];
                MemUtil.modifyFolder(b.subFolders[0], "C", null);
                MemUtil.modifyBookmark(b.bookmarks[0], "A", U + "a2", "");
                MemUtil.delFolder(e.subFolders[0]);
                MemUtil.delBookmark(e.bookmarks[0]);
                MemBookmark x = root.subFolders.First(f => f.data.name == "F").bookmarks[0];
                MemUtil.moveBookmark(x, root.subFolders.First(f => f.data.name == "G"));
                MemUtil.modifyBookmark(x, "X", U + "x2", "");
            });
            Run("btnUpdateChrome_Click");
            // The renamed folder and the new address appear, D/E/D/ and D/E/D are gone, and X ends
            // up once under G with its new address.
            Assert.Equal(new[] { "A/", "A/B/", "A/B/A=" + U + "a2", "A/B/C/", "D/", "D/E/", "F/", "G/", "G/X=" + U + "x2" }, BrowserData.Chrome());
        }

        [Fact]
        public void SyncServiceWritesEditsAndReadsThemBack()
        {
            Sync(true, false, false, "Remote", BrowserData.Remote);
        }

        [Fact]
        public void ServiceOutOfReachFailsLoadAloudAndKeepsEditsPending()
        {
            Open(true, false, false);
            BrowserData.SetRemote(BrowserData.Base);
            Run("btnLoadRemote_Click");
            Edit();
            // A folder in the new folder, which needs that folder's id.
            TreeView tv = TestApp.Field<TreeView>("tv_bookmarkNav");
            TestApp.Ui(() => tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "新建文件夹"));
            TestApp.Call("mi_NewPriFolder_Click", null, EventArgs.Empty);
            TestApp.Ui(() => tv.SelectedNode.LastNode.EndEdit(true));
            // Nothing listens on port 1: every call fails.
            string url = Program.getProxy().Url;
            Program.getProxy().Url = new UriBuilder(url) { Port = 1 }.Uri.ToString();
            try
            {
                // Arms the OK reply for the error message the failing load shows.
                Dialogs.MessageBox(DialogResult.OK);
                Run("btnLoadRemote_Click");
                Assert.StartsWith("读取远程收藏夹出错", Dialogs.Messages.LastOrDefault() ?? "");
                // The update also fails, and 643 shows that nothing reached the service.
                Run("btnUpdateRemote_Click");
            }
            finally { Program.getProxy().Url = url; }
            Assert.Equal(BrowserData.Base, BrowserData.Remote());
            // Once the address is restored, the pending edits, including the folder nested in the
            // new one, reach the service.
            Run("btnUpdateRemote_Click");
            Assert.Equal(Edited.Concat(new[] { "新建文件夹/新建文件夹/" }), BrowserData.Remote());
        }

        [Fact]
        public void OverwriteClearsStoreAndRewritesItFromMemory()
        {
            Open(false, true, true);
            BrowserData.SetChrome(Other);
            Run("btnLoadChrome_Click");
            // Arms the OK reply that confirms the overwrite prompt.
            Dialogs.MessageBox(DialogResult.OK);
            Run("btn_overwriteFF_Click");
            Assert.Equal(Other, BrowserData.Firefox());
            // Chrome is reset to Base first, so getting Other back shows that the overwrite came
            // from memory.
            BrowserData.SetChrome(BrowserData.Base);
            Dialogs.MessageBox(DialogResult.OK);
            Run("btn_overwriteChrome_Click");
            Assert.Equal(Other, BrowserData.Chrome());
            Assert.Contains("确定要覆盖本地Chrome收藏夹？", Dialogs.Messages);
        }

        [Fact]
        public void OverwriteFirefoxWhileItRunsLeavesItAsItWas()
        {
            Open(false, true, false);
            Run("btnLoadFF_Click");
            // A running Firefox holds places.sqlite, so it cannot be cleared.
            using (System.IO.File.Open(FirefoxUtil.getFFBkPath(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
            {
                // A background thread answers the confirm prompt, then arms a reply for the
                // refusal message that follows it.
                new Thread(() => { Dialogs.MessageBox(DialogResult.OK).WaitOne(20000); Thread.Sleep(800); Dialogs.MessageBox(DialogResult.OK); }) { IsBackground = true }.Start();
                TestApp.Call("btn_overwriteFF_Click", null, EventArgs.Empty);
                Assert.Equal("系统检测到Firefox正在运行。Firefox收藏夹只有在其关闭的情况下才能覆盖。", Dialogs.Messages.Last());
                // The refused overwrite leaves every Firefox digit Synchronized.
                Assert.All(Mem().Values, s => Assert.Equal('0', s[2]));
            }
            // Once the file lock is released, an update writes Base back unchanged.
            Run("btnUpdateFF_Click");
            Assert.Equal(BrowserData.Base, BrowserData.Firefox());
        }
    }
}
