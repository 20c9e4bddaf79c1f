using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using obbeRa;
using velveTo;
using velveTo.Forms;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Tests.Support
{
    /// <summary>
    /// Runs the program's own parts the way Program.Main joins them: one service stand-in for the
    /// whole run, and FrmMain on a UI thread of its own with a message loop.
    /// </summary>
    public static class TestApp
    {
        static readonly object locker = new object();
        static Process server;
        public static string ServerUrl;
        // One UI thread for the whole run, as in Program: Mono's WindowsFormsSynchronizationContext
        // sends to a control made on the first UI thread, so a second UI thread would never get the calls.
        static Thread uiThread;
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        static readonly System.Collections.Generic.List<FrmMain> mains = new System.Collections.Generic.List<FrmMain>();
        static ManualResetEvent mainEnded;
        static ApplicationContext context;
        static int userCount;

        public static string Dir { get { return Application.StartupPath; } }

        /// <summary>
        /// Starts the stand-in once, points dorbevo.conf's serverUrl at it, and reads the config.
        /// </summary>
        public static void StartServer()
        {
            lock (locker)
            {
                if (server != null)
                    return;
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                string exe = Path.GetFullPath(Path.Combine(Dir, "..", "server", "server.exe"));
                server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                server.OutputDataReceived += (s, e) => { };
                server.BeginOutputReadLine();
                server.ErrorDataReceived += (s, e) => { };
                server.BeginErrorReadLine();
                AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { server.Kill(); } catch { } };
                ServerUrl = "http://127.0.0.1:" + port + "/";
                WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch { return false; } }, 20000);
                File.Delete(Path.Combine(Dir, MultiUtils.CONFIG_FILE));
                Configuration.init();
                Configuration.serverUrl = ServerUrl;
                // What Program.Main sets up before the login dialog.
                typeof(Program).GetField("header", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, new XMSoapHeader());
                Program.key = DateTime.Now.ToFileTime().ToString();
                Configuration.saveToCfgFile();
            }
        }

        /// <summary>
        /// A new name for each user a test registers.
        /// </summary>
        public static string NewUserName(string prefix)
        {
            return prefix + Process.GetCurrentProcess().Id % 1000 + "x" + Interlocked.Increment(ref userCount);
        }

        /// <summary>
        /// Registers a user through the proxy and logs in as that user (Program.currentUser).
        /// </summary>
        public static User RegisterAndLogin(string name, string password)
        {
            StartServer();
            string hex = EncryptHelper.MD5Hex(password);
            Program.currentUser = new User { name = name, passwd = hex };
            Program.getProxy().register(new User { name = name, passwd = hex, nick = name });
            Program.key = DateTime.Now.ToFileTime().ToString();
            Program.currentUser = Program.getProxy().login();
            return Program.currentUser;
        }

        /// <summary>
        /// Another client of the service, with a header of its own.
        /// </summary>
        public static DorbeVoServicesPortal Client(string name, string pw, string key)
        {
            return new DorbeVoServicesPortal { Url = ServerUrl + MultiUtils.ServicePage_URL, XMSoapHeaderValue = new XMSoapHeader { username = name, password = EncryptHelper.MD5Hex(pw), clientVersion = "301", key = key } };
        }

        /// <summary>
        /// A second user, registered and logged in through a client of its own, so the program's current user stays as it is.
        /// </summary>
        public static DorbeVoServicesPortal Peer(string pw, out User user)
        {
            StartServer();
            string name = NewUserName("fb");
            DorbeVoServicesPortal p = Client(name, pw, name);
            p.register(new User { name = name, passwd = EncryptHelper.MD5Hex(pw), nick = name });
            user = p.login();
            return p;
        }

        /// <summary>
        /// Opens a new FrmMain on the UI thread, as Program.Main does after the login dialog.
        /// </summary>
        public static FrmMain OpenMain(bool offline)
        {
            CloseMain();
            FrmMain frm = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            ManualResetEvent ended = mainEnded = new ManualResetEvent(false);
            if (uiThread == null)
            {
                uiThread = new Thread(() => { foreach (Action work in uiWork.GetConsumingEnumerable()) work(); });
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.IsBackground = true;
                uiThread.Start();
                // Closed windows are only hidden (below); Mono's finalizers cannot dispose them.
                AppDomain.CurrentDomain.DomainUnload += (s, e) =>
                {
                    CloseMain();
                    ManualResetEvent disposed = new ManualResetEvent(false);
                    uiWork.Add(() => { mains.ForEach(m => m.Dispose()); disposed.Set(); });
                    disposed.WaitOne(5000);
                };
            }
            uiWork.Add(() =>
            {
                try
                {
                    frm = new FrmMain();
                    frm.m_isOffLineUse = offline;
                    frm.Shown += (s, e) => shown.Set();
                    Program.frmMain = frm;
                    mains.Add(frm);
                    context = new ApplicationContext(frm);
                    Application.Run(context);
                }
                finally { ended.Set(); }
            });
            if (!shown.WaitOne(30000))
                throw new TimeoutException("FrmMain did not show");
            return frm;
        }

        /// <summary>
        /// Ends the current FrmMain's message loop without the exit job (no logout).
        /// </summary>
        public static void CloseMain()
        {
            FrmMain frm = Program.frmMain;
            if (frm == null || mainEnded == null)
                return;
            // Workers the window started (refreshing lists, say) end first: later they would act on the
            // next window, with the next test's user, or on a window that has no handle yet.
            WaitIdle();
            // The window's endless pollers would outlive it here (the program's process ends with it):
            // stop them, or they would act on the next window (a second relogin dialog, say).
            foreach (string t in new[] { "m_thdSub_commWithRemote", "m_thdSub_processLocalMsg" })
                velveTo.Helper.MiscUtil.abortThread(Get<Thread>(frm, t));
            // Hidden, not disposed: a worker still running may call it. Mono's WebBrowser also fails
            // in a later window once an earlier one on the thread is disposed. m_closeWnd lets a later
            // Application.Exit close it.
            typeof(FrmMain).GetField("m_closeWnd", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(frm, true);
            try { frm.Invoke(new MethodInvoker(() => { frm.Visible = false; context.ExitThread(); })); } catch { }
            mainEnded.WaitOne(10000);
            mainEnded = null;
        }

        /// <summary>
        /// Runs the action on FrmMain's UI thread and waits for it.
        /// </summary>
        public static void Ui(Action action)
        {
            Program.frmMain.Invoke(new MethodInvoker(action));
        }

        public static T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Program.frmMain.Invoke(new MethodInvoker(() => result = func()));
            return result;
        }

        /// <summary>
        /// Calls a private member of FrmMain (an event handler, say) on the UI thread.
        /// </summary>
        public static object Call(string method, params object[] args)
        {
            return Ui(() => typeof(FrmMain).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(Program.frmMain, args));
        }

        /// <summary>
        /// A private field of FrmMain (a control, say).
        /// </summary>
        public static T Field<T>(string name)
        {
            return Get<T>(Program.frmMain, name);
        }

        /// <summary>
        /// A private field of a form or control (declared on its type or a base type).
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Installs the browser stand-in (firefox.exe, chrome.exe) in a folder of its own and makes
        /// its log, emptied here, the one the stand-in writes to.
        /// </summary>
        public static string InstallBrowsers(string name, out string log)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + Process.GetCurrentProcess().Id);
            log = Path.Combine(dir, "log");
            Process.Start(new ProcessStartInfo("sh", "\"" + Path.GetFullPath(Path.Combine(Dir, "..", "..", "stubs", "browser", "install.sh")) + "\" \"" + dir + "\"") { UseShellExecute = false }).WaitForExit();
            File.Delete(log);
            Environment.SetEnvironmentVariable("BROWSER_STUB_LOG", log);
            return dir;
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                if (condition())
                    return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>
        /// Waits until FrmMain's background work (thread_status) is idle again.
        /// </summary>
        public static void WaitIdle(int timeoutMs = 20000)
        {
            Thread.Sleep(300);
            // Each worker shows busy at its start and idle at its end, so idle shows while another still
            // works (waiting for or holding the remote-call mutex): wait until idle holds and the mutex
            // stays free for half a second.
            Stopwatch quiet = Stopwatch.StartNew();
            WaitFor(() =>
            {
                bool free = Program.mutexCallRemote.WaitOne(0);
                if (free)
                    Program.mutexCallRemote.ReleaseMutex();
                if (!free || Ui(() => Field<ToolStripStatusLabel>("thread_status").Text) != "就绪")
                    quiet.Restart();
                return quiet.ElapsedMilliseconds >= 500;
            }, timeoutMs);
        }
    }
}
