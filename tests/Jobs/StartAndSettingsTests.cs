/*
 * Tests that run the program's entry point, save and reload its settings, write the
 * default-browser registry keys and store a remembered password. All of them work on static state
 * in Program and Configuration, so each test saves the fields or the config file it changes and
 * puts them back in a finally block. Main runs on its own STA background thread, so the test
 * thread can wait for the login dialog, answer it through Dialogs.Expect and then wait for Main to
 * return. The defaults test runs Configuration.init in a new AppDomain, whose statics start unset,
 * and reads the result back as one joined string.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using obbeRa;
using velveTo.Enum;
using velveTo.Extentions;
using velveTo.Forms;
using velveTo.Helper;
using velveTo.Public;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class StartAndSettingsTests
    {
        /// <summary>
        /// Finds Main by reflection whatever its visibility and whether it is static or instance.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// The config file inside the test application's directory; tests read its text first and
        /// write it back when they finish.
        /// </summary>
        static string Conf { get { return Path.Combine(TestApp.Dir, MultiUtils.CONFIG_FILE); } }

        /// <summary>
        /// Invokes Program.Main by reflection with no arguments on a new thread. The thread is STA
        /// because Windows Forms dialogs need a single-threaded apartment. It is a background
        /// thread, so a Main that never returns cannot keep the test process alive.
        /// </summary>
        static Thread RunMain()
        {
            Thread t = new Thread(() => typeof(Program).GetMethod("Main", Any).Invoke(null, null));
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            return t;
        }

        [Fact]
        public void StartOpensLoginWindowWithSavedLastUser()
        {
            TestApp.StartServer();
            User oldUser = Program.currentUser;
            // The run's UI thread shows a form first: Mono's sync context serves only the first thread that
            // does, and this Main's thread ends. Closing waits for that window's workers: none may reach
            // Main's new FrmMain, which has no handle.
            Program.currentUser = new User { id = -1 };
            TestApp.OpenMain(true);
            TestApp.CloseMain();
            // Main replaces Program.frmMain, so the window from the run above is kept here and put
            // back in the finally block.
            FrmMain oldMain = Program.frmMain;
            Program.currentUser = null;
            string oldKey = Program.key, name = TestApp.NewUserName("start"), shown = null;
            // A saved last user and auto-login off set the stage for the login window; the handler
            // copies its user-name text and clicks Cancel, which must then let Main return.
            Configuration.saveLastUser(name);
            Configuration.setAutoLogin(false);
            ManualResetEvent answered = Dialogs.Expect<FrmLogin>(f => { shown = f.txtUserName.Text; TestApp.Get<Button>(f, "btn_cancel").PerformClick(); });
            Thread main = RunMain();
            try
            {
                // Waits up to 30 seconds for the login window to be handled, then up to 20 seconds
                // for the Main thread to end.
                Assert.True(answered.WaitOne(30000), "no login window");
                Assert.True(main.Join(20000), "Main did not return after Cancel");
                Assert.Equal(name, shown);
            }
            finally { Program.frmMain = oldMain; Program.key = oldKey; Program.currentUser = oldUser; }
        }

        [Fact]
        public void SettingsAreWrittenToConfigAndReadBackOnNextInit()
        {
            TestApp.StartServer();
            string saved = File.ReadAllText(Conf);
            try
            {
                // The first set of values reaches the file through saveToCfgFile; lastUser,
                // autoLogin and language are written by their own setters.
                Configuration.useRemote = false; Configuration.autoLoadFF = true; Configuration.useHotKey = false;
                Configuration.FFExePath = "/bin/sh"; Configuration.useFirefox = true; Configuration.myDefaultBrowser = Browser_type.Firefox;
                Configuration.msgSendType = Msg_Send_Type.Ctrl_S; Configuration.hotkeys[0]._action = "new_note";
                Configuration.saveToCfgFile();
                Configuration.saveLastUser("ann");
                Configuration.setAutoLogin(true);
                Configuration.setLanguage("English");
                // Every field is then given a different value, so the asserts can pass only if
                // init reads the first values back from the file.
                Configuration.useRemote = true; Configuration.autoLoadFF = false; Configuration.useHotKey = true; Configuration.FFExePath = null;
                Configuration.myDefaultBrowser = Browser_type.SysDefault; Configuration.msgSendType = Msg_Send_Type.Enter;
                Configuration.hotkeys[0]._action = ""; Configuration.autoLogin = false; Configuration.language = null;
                Configuration.init();
                Assert.False(Configuration.useRemote);
                Assert.True(Configuration.autoLoadFF);
                Assert.False(Configuration.useHotKey);
                Assert.Equal("/bin/sh", Configuration.FFExePath);
                // Both the installed flag and useFirefox must be true after init reads the saved
                // path back.
                Assert.True(Configuration.firefoxInstalled && Configuration.useFirefox);
                Assert.Equal(Browser_type.Firefox, Configuration.myDefaultBrowser);
                Assert.Equal(Msg_Send_Type.Ctrl_S, Configuration.msgSendType);
                Assert.Equal("new_note", Configuration.hotkeys[0]._action);
                Assert.Equal("ann", Configuration.lastUser);
                Assert.True(Configuration.autoLogin);
                Assert.Equal("English", Configuration.language);
                // serverUrl is not changed above, yet it must still equal the test server's URL
                // after the file is rewritten and read.
                Assert.Equal(TestApp.ServerUrl, Configuration.serverUrl);
            }
            finally
            {
                // Writes the old file back and runs init again with language cleared, so later
                // tests see the original settings.
                File.WriteAllText(Conf, saved);
                Configuration.language = null;
                Configuration.init();
            }
        }

        [Fact]
        public void DefaultBrowserIsWrittenWhereTheHttpKeysAreMissing()
        {
            // Keeps the six browser fields as boxed values; the finally block casts them back by
            // index.
            object[] old = { Configuration.ieInstalled, Configuration.IEExePath, Configuration.firefoxInstalled, Configuration.FFExePath, Configuration.chromeInstalled, Configuration.chromeExePath };
            try
            {
                Configuration.IEExePath = "/x/iexplore.exe"; Configuration.FFExePath = "/x/firefox.exe"; Configuration.chromeExePath = "/x/chrome.exe";
                Configuration.ieInstalled = Configuration.firefoxInstalled = Configuration.chromeInstalled = true;
                // Each expected string is the open command, a "|", then the DDE application name,
                // as SetDefaultBrowser returns them.
                Assert.Equal("\"/x/iexplore.exe\" -nohome|IExplore", SetDefaultBrowser(IEUtil.setSysDefaultBrowser));
                Assert.Equal("\"/x/firefox.exe\" -requestPending -osint -url \"%1\"|Firefox", SetDefaultBrowser(FirefoxUtil.setSysDefaultBrowser));
                // Chrome's needs Chrome, not IE.
                Configuration.ieInstalled = false;
                Assert.Equal("\"/x/chrome.exe\" -- \"%1\"|Chrome", SetDefaultBrowser(ChromeUtil.setSysDefaultBrowser));
            }
            finally
            {
                // Removes the HTTP key left by the last setter.
                Registry.ClassesRoot.DeleteSubKeyTree("HTTP", false);
                Configuration.ieInstalled = (bool)old[0]; Configuration.IEExePath = (string)old[1];
                Configuration.firefoxInstalled = (bool)old[2]; Configuration.FFExePath = (string)old[3];
                Configuration.chromeInstalled = (bool)old[4]; Configuration.chromeExePath = (string)old[5];
            }
        }

        // Sets the default browser with no HTTP key in (Mono's own) HKCR; gives the open command and the DDE application.
        static string SetDefaultBrowser(Action set)
        {
            // Every setter starts with no HTTP key; the false argument keeps the call from
            // throwing when the key is absent. If the setter does not create both subkeys,
            // OpenSubKey returns null and GetValue throws, failing the test.
            Registry.ClassesRoot.DeleteSubKeyTree("HTTP", false);
            set();
            using (RegistryKey c = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command"))
            using (RegistryKey d = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\ddeexec\Application"))
                return c.GetValue(null) + "|" + d.GetValue(null);
        }

        [Fact]
        public void MissingConfigFileGivesDefaults()
        {
            TestApp.StartServer();
            string saved = File.ReadAllText(Conf);
            AppDomain fresh = null;
            try
            {
                // With the file deleted, a new domain with the same setup loads the same
                // assemblies but starts with unset Configuration statics.
                File.Delete(Conf);
                fresh = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
                // DoCallBack runs the static InitFresh in the new domain; its result comes back as
                // a plain string through the domain's data slots.
                fresh.DoCallBack(InitFresh);
                // In order: useRemote True, useFirefox False, useChrome False, autoLoadFF False,
                // autoLogin False, SysDefault, Enter, useHotKey True, then serverUrl and lastUser
                // empty. init must also not create the file.
                Assert.Equal("True|False|False|False|False|SysDefault|Enter|True||", (string)fresh.GetData("conf"));
                Assert.False(File.Exists(Conf));
            }
            finally
            {
                // The domain is unloaded before the file is restored.
                if (fresh != null) AppDomain.Unload(fresh);
                File.WriteAllText(Conf, saved);
            }
        }

        static void InitFresh()
        {
            Configuration.init();
            // string.Join writes the ten values in a fixed order, and a null value becomes an
            // empty string, so unset URL and user give the trailing "||".
            AppDomain.CurrentDomain.SetData("conf", string.Join("|", Configuration.useRemote, Configuration.useFirefox, Configuration.useChrome,
                Configuration.autoLoadFF, Configuration.autoLogin, Configuration.myDefaultBrowser, Configuration.msgSendType,
                Configuration.useHotKey, Configuration.serverUrl, Configuration.lastUser));
        }

        [Fact]
        public void RememberedPasswordIsSavedReadBackAndCleared()
        {
            // Before any password was saved on this machine there is no key: that reads as no password.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\dorbevo\config", false);
            // With the key deleted, getPasswd must return an empty string rather than fail.
            Assert.Equal("", PasswordHelper.getPasswd());
            PasswordHelper.savePasswd("s3cret pw");
            Assert.Equal("s3cret pw", PasswordHelper.getPasswd());
            // The value stored under "salt" must differ from the password given, so the password
            // is not kept as plain text.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\dorbevo\config"))
                Assert.NotEqual("s3cret pw", (string)key.GetValue("salt"));
            PasswordHelper.clearPasswd();
            Assert.Equal("", PasswordHelper.getPasswd());
        }
    }
}
