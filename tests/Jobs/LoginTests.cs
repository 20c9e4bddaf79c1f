/*
 * Tests login, registration, relogin after a login elsewhere, logout on exit, the update check and
 * personal settings through the real forms against a test service. The login tests show FrmLogin
 * modally on the main window's UI thread and drive it from the test thread through BeginInvoke.
 * They read the outcome from the static result and ended fields, with message boxes and dialogs
 * answered in advance through Dialogs. Other tests open FrmMain directly, call its private
 * handlers through TestApp.Call, then check the service or Program's static fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using obbeRa;
using velveTo.Forms;
using velveTo.Public;
using velveTo.Tests.Support;
using XMUtils.Utils;
using Xunit;

namespace velveTo.Tests.Jobs
{
    public class LoginTests
    {
        /// <summary>
        /// Written on the UI thread before ended is set, so read it only after ended fired.
        /// </summary>
        static DialogResult result;
        /// <summary>
        /// Set once the login dialog has returned and been disposed; Click waits on it when no
        /// message is expected.
        /// </summary>
        static ManualResetEvent ended;

        // Shows FrmLogin modally, as Program.Main does; on the run's UI thread (Mono's sync context serves
        // only the first one), so over an offline FrmMain (Program.Main makes one before the dialog too).
        static void OpenLogin()
        {
            // A user with id -1 is set only while OpenMain builds the offline window. It is
            // cleared afterwards so that only a successful login sets currentUser.
            TestApp.StartServer();
            Program.currentUser = new User { id = -1 };
            TestApp.OpenMain(true);
            TestApp.WaitIdle();
            Program.currentUser = null;
            ended = new ManualResetEvent(false);
            // No action, only a signal that FrmLogin was shown.
            var shown = Dialogs.Expect<FrmLogin>(f => { });
            // BeginInvoke keeps the test thread free while ShowDialog blocks the UI thread.
            Program.frmMain.BeginInvoke(new MethodInvoker(() => { Program.frmLogin = new FrmLogin(); result = Program.frmLogin.ShowDialog(); Program.frmLogin.Dispose(); ended.Set(); }));
            Assert.True(shown.WaitOne(20000));
        }

        // Fills the boxes and clicks the button; gives the message shown (dialog kept open), or null once it closed.
        static string Click(string button, string name, string pw, bool message = true)
        {
            FrmLogin f = Program.frmLogin;
            // Armed before the click, because the failing click shows the box on the UI thread.
            var box = message ? Dialogs.MessageBox(DialogResult.OK) : null;
            f.BeginInvoke(new MethodInvoker(() => { f.txtUserName.Text = name; f.txtPassword.Text = pw; f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick(); }));
            if (message)
            {
                Assert.True(box.WaitOne(10000));
                // A failed attempt leaves the dialog open for another try.
                Assert.True(f.Visible);
                return Dialogs.Messages.Last();
            }
            // With no message expected, success is the dialog closing and ended firing.
            if (ended.WaitOne(10000))
                return null;
            // Still open: answer what it shows and close it, so that the failure ends the test.
            Dialogs.MessageBox(DialogResult.OK).WaitOne(10000);
            f.Invoke(new MethodInvoker(() => f.DialogResult = DialogResult.Cancel));
            throw new Xunit.Sdk.XunitException("FrmLogin stayed open: " + Dialogs.Messages.LastOrDefault());
        }

        // Clicks a button of a form (on its thread) that answers with a message box; gives the message.
        static string Press(Form f, string button)
        {
            // Callers run inside a dialog handler on the form's thread, so PerformClick runs the
            // handler synchronously and the box is already answered.
            var box = Dialogs.MessageBox(DialogResult.OK);
            TestApp.Get<Button>(f, button).PerformClick();
            Assert.True(box.WaitOne(10000));
            return Dialogs.Messages.Last();
        }

        [Fact]
        public void LoginDialogLogsInAndKeepsFailedLoginsOpen()
        {
            string name = TestApp.NewUserName("lg");
            TestApp.RegisterAndLogin(name, "right1");
            OpenLogin();
            Assert.Equal("登录失败：密码错误", Click("登录", name, "wrong1"));
            // StartsWith, since more text follows the unknown-user message.
            Assert.StartsWith("登录失败：用户不存在", Click("登录", name + "z", "right1"));
            Assert.Null(Click("登录", name, "right1", false));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(name, Program.currentUser.name);
            // The stored password is the MD5 hex of the typed one.
            Assert.Equal(EncryptHelper.MD5Hex("right1"), Program.currentUser.passwd);
            // The last user name is written to the config file in the run directory.
            Assert.Contains("lastuser=" + name, File.ReadAllText(Path.Combine(TestApp.Dir, MultiUtils.CONFIG_FILE)));
        }

        [Fact]
        public void LoginDialogRegistersAndGoesOffline()
        {
            string name = TestApp.NewUserName("rg");
            OpenLogin();
            // A two-letter name is refused with the dialog kept open.
            Assert.Equal("用户名至少需要3个字符", Click("注册", "ab", "pw1"));
            Assert.Null(Click("注册", name, "pw1", false));
            Assert.Equal(DialogResult.OK, result);
            Assert.True(Program.currentUser.id > 0 && Program.currentUser.name == name);
            OpenLogin();
            // A second registration of the same name is refused, and the refusal names it.
            Assert.Equal("注册失败：用户名已被注册：" + name, Click("注册", name, "pw2"));
            Click("离线使用", "", "", false);
            // The offline button closes the dialog with Ignore.
            Assert.Equal(DialogResult.Ignore, result);
        }

        [Fact]
        public void ExitLogsOut()
        {
            string other = TestApp.NewUserName("lo"), name = TestApp.NewUserName("lo");
            TestApp.RegisterAndLogin(other, "pw1");
            // A second client, logged in as another user, observes A's status from outside.
            var o = TestApp.Client(other, "pw1", "other");
            o.login();
            int id = TestApp.RegisterAndLogin(name, "pw1").id;
            TestApp.OpenMain(false);
            TestApp.WaitIdle();
            Assert.Equal(Display_Status.online, o.getUserDisplayStatusBatch(new[] { id }, "other")[0]);
            // The exit job itself (mi_exit_Click's Close would dispose the window, which the run keeps).
            TestApp.Call("FrmMain_FormClosed", null, new FormClosedEventArgs(CloseReason.UserClosing));
            TestApp.CloseMain();
            // Running the closed handler logs A out on the service.
            Assert.Equal(Display_Status.offline, o.getUserDisplayStatusBatch(new[] { id }, "other")[0]);
        }

        [Fact]
        public void LoginElsewhereAsksToLogInAgain()
        {
            string name = TestApp.NewUserName("rl");
            TestApp.RegisterAndLogin(name, "pw1");
            FrmMain frm = TestApp.OpenMain(false);
            TestApp.WaitIdle();
            string key = Program.key;
            var other = TestApp.Client(name, "pw1", "elsewhere");
            var asked = Dialogs.Expect<FrmRelogin>(f => f.DialogResult = DialogResult.OK);
            // Logging in with the same name from another client makes the main window's polling
            // show FrmRelogin; OK logs in again and gets a new key.
            other.login();
            Assert.True(asked.WaitOne(20000));
            Assert.True(TestApp.WaitFor(() => Program.key != key && frm.m_isUserOnline));
            // Polling resumed: the next login elsewhere is noticed again. (Cancel, Application.Exit, would
            // close all the windows the run keeps.)
            key = Program.key;
            asked = Dialogs.Expect<FrmRelogin>(f => f.DialogResult = DialogResult.OK);
            other.login();
            Assert.True(asked.WaitOne(20000));
            Assert.True(TestApp.WaitFor(() => Program.key != key && frm.m_isUserOnline));
            // The password is changed elsewhere meanwhile: logging in again fails, says so and closes the window.
            bool closing = false;
            // Records whether a close went through and then cancels it, so the window stays for
            // the run.
            TestApp.Ui(() => frm.FormClosing += (s, e) => { closing = !e.Cancel; e.Cancel = true; });
            // The password changes while the dialog is open, so the relogin with the stored hash
            // fails.
            asked = Dialogs.Expect<FrmRelogin>(f => { other.altCurrentUserPasswd(EncryptHelper.MD5Hex("pw2"), "elsewhere"); f.DialogResult = DialogResult.OK; });
            var box = Dialogs.MessageBox(DialogResult.OK);
            other.login();
            Assert.True(asked.WaitOne(20000) && box.WaitOne(20000));
            Assert.Equal("登录失败，可能您的密码已经被修改，请同管理员联系", Dialogs.Messages.Last());
            Assert.Null(Program.currentUser);
            Assert.True(TestApp.WaitFor(() => closing, 5000));
            TestApp.CloseMain();
        }

        [Fact]
        public void AboutAndCheckForUpdate()
        {
            // Same offline main window setup as OpenLogin, with no dialog.
            TestApp.StartServer();
            Program.currentUser = new User { id = -1 };
            TestApp.OpenMain(true);
            TestApp.WaitIdle();
            string about = null;
            Dialogs.Expect<FrmAbout>(f => { about = TestApp.Get<Label>(f, "lb_version").Text; f.DialogResult = DialogResult.Cancel; });
            TestApp.Call("aboutDorbeVoToolStripMenuItem_Click", null, EventArgs.Empty);
            // The version label and the up-to-date message both come from the running build.
            Assert.Equal("版本：3.0.1", about);
            var box = Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("CheckUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(box.WaitOne(20000));
            Assert.Equal("当前已经是最新版本[3.0.1]", Dialogs.Messages.Last());

            // A second stand-in offers version 302; answering OK saves update2.xml and starts the updater.
            string dir = TestApp.Dir, ran = Path.Combine(dir, "updater.ran"), file = Path.Combine(dir, "update302.xml");
            // Leftovers from an earlier run would make the file checks below pass too early.
            File.Delete(ran);
            File.Delete(Path.Combine(dir, "update2.xml"));
            File.WriteAllText(file, "<update version=\"302\" date=\"2026-01-02\" desc=\"快\"><file name=\"velveTo.exe\" url=\"http://x/velveTo.exe\" /></update>");
            // A shell script under the updater's name writes a marker file when run; chmod makes
            // it executable.
            File.WriteAllText(Path.Combine(dir, "AutoUpdate2.exe"), "#!/bin/sh\necho ran > \"" + ran + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "AutoUpdate2.exe") + "\"").WaitForExit();
            // Binding port 0 lets the system pick a free port, which is released so that the
            // server can take it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "..", "server", "server.exe") + "\" " + port + " --update \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            var proxy = Program.getProxy();
            string url = proxy.Url;
            // Program.update closes the window and ends with Application.Exit, which would close the windows the
            // run keeps hidden (CloseMain lets them close) up to one that refuses: let them refuse, and this one
            // too once its close was seen to go through.
            var kept = TestApp.Ui(() => Application.OpenForms.OfType<FrmMain>().Where(m => m != Program.frmMain).ToList());
            // m_closeWnd false makes the other kept windows refuse to close.
            FieldInfo closeWnd = typeof(FrmMain).GetField("m_closeWnd", BindingFlags.Instance | BindingFlags.NonPublic);
            kept.ForEach(m => closeWnd.SetValue(m, false));
            bool closing = false;
            TestApp.Ui(() => Program.frmMain.FormClosing += (s, e) => { closing = !e.Cancel; e.Cancel = true; });
            try
            {
                // Polls until the new server accepts connections before any request goes to it.
                Assert.True(TestApp.WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch { return false; } }, 20000));
                proxy.Url = "http://127.0.0.1:" + port + "/" + MultiUtils.ServicePage_URL;
                box = Dialogs.MessageBox(DialogResult.OK);
                TestApp.Call("CheckUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(box.WaitOne(20000));
                // The prompt shows version 302 as 3.0.2 together with the date and hint from the
                // XML.
                Assert.Equal("发现新版本，是否需要在线更新？\n版本：3.0.2\n更新日期：2026-01-02\n更新提示：快", Dialogs.Messages.Last());
                // The marker file shows the updater was started.
                Assert.True(TestApp.WaitFor(() => File.Exists(ran)));
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "update2.xml"));
                Assert.Equal("302", doc.DocumentElement.GetAttribute("version"));
                // update2.xml keeps the offered version and the file's url attribute.
                Assert.Equal("http://x/velveTo.exe", ((XmlElement)doc.DocumentElement.FirstChild).GetAttribute("url"));
                Assert.True(TestApp.WaitFor(() => closing, 5000));
            }
            finally
            {
                // Restores the service URL and close flags, stops the server and deletes every
                // file the test wrote.
                proxy.Url = url;
                kept.ForEach(m => closeWnd.SetValue(m, true));
                server.Kill();
                TestApp.CloseMain();
                foreach (string f in new[] { ran, file, "AutoUpdate2.exe", "update2.xml" })
                    File.Delete(Path.Combine(dir, f));
            }
        }

        [Fact]
        public void PersonalSettingSavesInfoAndPassword()
        {
            string name = TestApp.NewUserName("ps");
            int id = TestApp.RegisterAndLogin(name, "old1").id;
            FrmMain frm = TestApp.OpenMain(false);
            TestApp.WaitIdle();
            string[] msgs = null;
            // All steps run inside the dialog handler on the form's thread, so each Press finishes
            // before the next line.
            var done = Dialogs.Expect<FrmPersonalSetting>(f =>
            {
                TestApp.Get<TextBox>(f, "txt_nick").Text = "Nick";
                TestApp.Get<TextBox>(f, "txt_remark").Text = "Remark";
                TestApp.Get<TextBox>(f, "txt_status").Text = "busy";
                string saved = Press(f, "btn_save");
                TestApp.Get<TextBox>(f, "txt_oldPasswd").Text = "bad";
                // New password and confirmation match; only the wrong old password makes the
                // change fail.
                TestApp.Get<TextBox>(f, "txt_newPasswd").Text = TestApp.Get<TextBox>(f, "txt_confirmPasswd").Text = "new1";
                string refused = Press(f, "btn_altPasswd");
                TestApp.Get<TextBox>(f, "txt_oldPasswd").Text = "old1";
                msgs = new[] { saved, refused, Press(f, "btn_altPasswd") };
                f.DialogResult = DialogResult.Cancel;
            });
            TestApp.Call("personalSettingToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(done.WaitOne(1000));
            Assert.Equal(new[] { "个人信息已保存", "原密码不正确", "密码已修改" }, msgs);
            // The changed password replaces the stored hash in currentUser.
            Assert.Equal(EncryptHelper.MD5Hex("new1"), Program.currentUser.passwd);
            User u = Program.getProxy().getUserByID(id, Program.key);
            Assert.Equal(new[] { "Nick", "Remark", "busy" }, new[] { u.nick, u.remark, u.status });
            // The title shows the user name followed by the status in parentheses.
            Assert.Equal("velveTo - " + name + "(busy)", TestApp.Ui(() => frm.Text));

            TestApp.Ui(() => frm.txt_status.Text = "away");
            // Enter in the status box saves the status and updates the title.
            TestApp.Call("txt_status_KeyDown", frm.txt_status, new KeyEventArgs(Keys.Enter));
            Assert.True(TestApp.WaitFor(() => Program.getProxy().getUserByID(id, Program.key).status == "away"));
            Assert.Equal("velveTo - " + name + "(away)", TestApp.Ui(() => frm.Text));
            TestApp.CloseMain();
        }
    }
}
