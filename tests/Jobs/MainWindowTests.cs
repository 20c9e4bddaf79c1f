/*
 * Drives the main window of velveTo through TestApp's reflection helpers. Each test registers a
 * fresh user or starts the test server, then opens FrmMain online or offline. Settle waits for
 * start-up work to end, and the test then clicks items or calls private handlers by name and
 * checks control state, message texts and the stored Configuration. Tests that change settings
 * copy the config file's text first and, in finally, write it back and re-run Configuration.init.
 * Each test ends with TestApp.CloseMain.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using obbeRa;
using Xunit;
using velveTo.Enum;
using velveTo.Forms;
using velveTo.Public;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class MainWindowTests
    {
        /// <summary>
        /// Full path of the settings file in the test app's folder. Tests read it before changing
        /// settings so the finally block can write the same text back.
        /// </summary>
        static string Conf { get { return Path.Combine(TestApp.Dir, MultiUtils.CONFIG_FILE); } }
        /// <summary>
        /// Reads a private field of the open main window inside TestApp.Ui, so control properties
        /// are read on the UI thread and not while the window is updating them.
        /// </summary>
        static T F<T>(string name) { return TestApp.Ui(() => TestApp.Field<T>(name)); }
        /// <summary>
        /// Performs the item's click inside TestApp.Ui, so its handler runs on the UI thread like a
        /// real click.
        /// </summary>
        static void Click(string item) { TestApp.Ui(() => TestApp.Field<ToolStripItem>(item).PerformClick()); }

        /// <summary>Waits for the start-up threads, which call Program.frmMain, to end before the window closes.</summary>
        static void Settle()
        {
            // First waits up to 20 s for the RSS tree to get any root node, the sign that the
            // window's loading has begun.
            TestApp.WaitFor(() => TestApp.Ui(() => TestApp.Field<TreeView>("tv_rss").Nodes.Count) > 0, 20000);
            // Then repeats: wait for idle, and if within one second the status label is seen
            // leaving the ready text, go round again. The loop ends only after a whole second in
            // which the label never showed another text.
            do TestApp.WaitIdle(); while (TestApp.WaitFor(() => F<ToolStripStatusLabel>("thread_status").Text != "就绪", 1000));
        }

        [Fact]
        public void StartAfterLoginOpensMainWindowAndOfflineTurnsRemoteOff()
        {
            // A new user name per run keeps server data from earlier runs out of the checks.
            string name = TestApp.NewUserName("main");
            TestApp.RegisterAndLogin(name, "pw123456");
            // The same checks run first online (false) and then offline (true). After the loop the
            // window in use is the offline one, which the handler checks below rely on.
            foreach (bool offline in new[] { false, true })
            {
                FrmMain frm = TestApp.OpenMain(offline);
                Settle();
                Assert.True(TestApp.Ui(() => frm.Visible));
                Assert.Equal("就绪", F<ToolStripStatusLabel>("thread_status").Text);
                // Both remote bookmark actions are enabled exactly when the window is online.
                Assert.Equal(!offline, F<ToolStripItem>("btnLoadRemote").Enabled);
                Assert.Equal(!offline, F<ToolStripItem>("btnUpdateRemote").Enabled);
                // Online, the title adds " - " and the user name; offline it is the bare app name.
                Assert.Equal(offline ? "velveTo" : "velveTo - " + name, TestApp.Ui(() => frm.Text));
            }
            // Offline, new tags and friend groups, which only the service keeps, ask nothing.
            foreach (string handler in new[] { "btn_newNoteTag_Click", "mi_newFriendGroup_Click" })
            {
                // Arms a handler that would fill in and confirm an input form within 2 s; the
                // returned event is set only if such a form was handled.
                ManualResetEvent asked = Dialogs.Expect(f => f is FrmInputData, f => { TestApp.Get<TextBox>(f, "txt_data").Text = "x"; TestApp.Get<Button>(f, "btn_ok").PerformClick(); }, 2000);
                TestApp.Call(handler, null, EventArgs.Empty);
                // WaitOne(0) needs no waiting: the handler has already returned, so any input form
                // it had opened would already have been answered.
                Assert.False(asked.WaitOne(0), handler);
            }
            TestApp.CloseMain();
        }

        [Fact]
        public void TrayKeepsWindowOnClose()
        {
            TestApp.RegisterAndLogin(TestApp.NewUserName("tray"), "pw123456");
            FrmMain frm = TestApp.OpenMain(false);
            Settle();
            // Hiding on close/minimise needs a window manager (none under Xvfb): only the cancelled close is seen.
            TestApp.Ui(() => frm.Close());
            // The form is not disposed and the tray icon stays visible, which shows that Close was
            // cancelled.
            Assert.False(frm.IsDisposed);
            Assert.True(F<NotifyIcon>("notifyIcon").Visible);
            TestApp.CloseMain();
        }

        [Fact]
        public void SystemSettingIsSavedInForceAfterInitAndDrivesBookmarkButtons()
        {
            TestApp.StartServer();
            // Keeps the settings text for the finally block. InstallBrowsers gives the folder into
            // which chrome.exe is put; log is not used in this test.
            string saved = File.ReadAllText(Conf), log, chrome = Path.Combine(TestApp.InstallBrowsers("mainui", out log), "chrome.exe");
            try
            {
                TestApp.OpenMain(true);
                Settle();
                // At the start no Chrome path is configured, so the Chrome load button is off.
                Assert.False(F<ToolStripItem>("btnLoadChrome").Enabled);
                ManualResetEvent done = Dialogs.Expect<FrmSystemSetting>(f =>
                {
                    TestApp.Get<CheckBox>(f, "cb_useChrome").Checked = true;
                    TestApp.Get<TextBox>(f, "txt_chromeExePath").Text = chrome;
                    TestApp.Get<TextBox>(f, "txt_FFExePath").Text = "";
                    // The combo indexes are cast from the enums, so the test relies on combo items
                    // being in enum order.
                    TestApp.Get<ComboBox>(f, "cb_defaultBrowser").SelectedIndex = (int)Browser_type.Chrome;
                    TestApp.Get<ComboBox>(f, "cb_msgSendType").SelectedIndex = (int)Msg_Send_Type.Ctrl_Enter;
                    TestApp.Get<Button>(f, "btn_ok").PerformClick();
                });
                Click("mi_sysSetting");
                Assert.True(done.WaitOne(5000));
                // After OK, every Chrome action is enabled at once without a restart. Firefox
                // loading stays off because its path was left blank.
                foreach (string b in new[] { "btnLoadChrome", "btnUpdateChrome", "btn_overwriteChrome", "mi_openWithChrome" })
                    Assert.True(F<ToolStripItem>(b).Enabled, b);
                Assert.False(F<ToolStripItem>("btnLoadFF").Enabled);
                // Overwrites the in-memory values before init, so the asserts pass only if the
                // dialog wrote its choices to the config file.
                Configuration.useChrome = false; Configuration.chromeExePath = null;
                Configuration.myDefaultBrowser = Browser_type.SysDefault; Configuration.msgSendType = Msg_Send_Type.Enter;
                Configuration.init();
                Assert.True(Configuration.useChrome && Configuration.chromeInstalled);
                Assert.Equal(chrome, Configuration.chromeExePath);
                Assert.Equal(Browser_type.Chrome, Configuration.myDefaultBrowser);
                Assert.Equal(Msg_Send_Type.Ctrl_Enter, Configuration.msgSendType);
            }
            finally
            {
                // Restores the file and reloads it even if an assert failed, so later tests start
                // from the old settings.
                File.WriteAllText(Conf, saved);
                Configuration.init();
                TestApp.CloseMain();
            }
        }

        [Fact]
        public void LanguageAndSearchEngineChoicesAreCheckedSavedAndUsed()
        {
            TestApp.StartServer();
            string saved = File.ReadAllText(Conf), log;
            try
            {
                TestApp.OpenMain(true);
                Settle();
                ToolStripItemCollection engines = F<ToolStripDropDownButton>("btn_search").DropDownItems;
                // engines[1] is the second engine in the drop-down. The language item is clicked
                // twice and must still be checked, so a click selects it rather than toggling it.
                ToolStripMenuItem google = (ToolStripMenuItem)engines[1], lang = F<ToolStripMenuItem>("chineseToolStripMenuItem");
                TestApp.Ui(() => { google.PerformClick(); lang.PerformClick(); lang.PerformClick(); });
                Assert.True(google.Checked && lang.Checked);
                // Choosing the second engine unchecks the first: only one engine is checked at a
                // time.
                Assert.False(((ToolStripMenuItem)engines[0]).Checked);
                // The search box shows the chosen engine's name as its text.
                Assert.Equal("谷歌", F<ToolStripTextBox>("txt_wordToSearch").Text);
                // Nulls both values so the asserts after init prove they were read back from the
                // saved file.
                Configuration.searchEngine = null; Configuration.language = null;
                Configuration.init();
                Assert.Equal("谷歌", Configuration.searchEngine);
                Assert.Equal("简体中文", Configuration.language);
                // A second OpenMain shows the saved engine name in the search box again.
                TestApp.OpenMain(true);
                Settle();
                Assert.Equal("谷歌", F<ToolStripTextBox>("txt_wordToSearch").Text);

                // With Firefox as the default browser and its exe in the installed folder, Enter
                // in the search box launches it; the log file records what it was given.
                Configuration.FFExePath = Path.Combine(TestApp.InstallBrowsers("mainui", out log), "firefox.exe");
                Configuration.myDefaultBrowser = Browser_type.Firefox;
                TestApp.Ui(() => TestApp.Field<ToolStripTextBox>("txt_wordToSearch").Text = "velve to");
                TestApp.Call("txt_wordToSearch_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // The query text is appended to the search address as typed, with its space
                // unescaped.
                Assert.True(TestApp.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("http://www.google.com/search?q=velve to"), 10000));
            }
            finally
            {
                File.WriteAllText(Conf, saved);
                // Nulls them again before init, as in the body, so the restored file's values are
                // the ones loaded.
                Configuration.searchEngine = null; Configuration.language = null;
                Configuration.init();
                TestApp.CloseMain();
            }
        }

        [Fact]
        public void HelpShowsFaqMessageAndClearMemoryEmptiesTree()
        {
            TestApp.RegisterAndLogin(TestApp.NewUserName("help"), "pw123456");
            TestApp.OpenMain(false);
            Settle();
            // The two help items each show a message box, which the armed handler answers with OK.
            foreach (string item in new[] { "fAQToolStripMenuItem", "mi_faq" })
            {
                ManualResetEvent answered = Dialogs.MessageBox(DialogResult.OK);
                Click(item);
                Assert.True(answered.WaitOne(5000), item);
            }
            // Locks the message list while scanning it, because the dialog handlers add to it from
            // another thread.
            lock (Dialogs.Messages)
            {
                // Each help item has its own not-found text, and both must be present.
                Assert.Contains(Dialogs.Messages, m => m.StartsWith("未能找到常见问题说明文件"));
                Assert.Contains(Dialogs.Messages, m => m.StartsWith("没有找到常见问题文件"));
            }
            // Adds one private folder on the service; the remote load must then show it as the
            // single child of the first bookmark root.
            Program.getProxy().addPrivateFolder(new PrivateFolder { name = "help-folder", uid = Program.currentUser.id }, Program.key);
            TestApp.Call("btnLoadRemote_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => TestApp.Field<TreeView>("tv_bookmarkNav").Nodes[0].Nodes.Count) == 1));
            TestApp.WaitIdle();
            // Clearing memory empties both the visible bookmark tree and the window's in-memory
            // folder root.
            Click("clearMemoryToolStripMenuItem");
            Assert.Empty(F<TreeView>("tv_bookmarkNav").Nodes[0].Nodes);
            Assert.Empty(Program.frmMain._memPriFoldersRoot.subFolders);
            TestApp.CloseMain();
        }
    }
}
