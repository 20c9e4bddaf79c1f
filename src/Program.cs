/*
 * Starts the application once per executable: if another process from the same executable is
 * running, that one is brought to the front and this one ends. Otherwise it initialises language
 * and configuration, creates a per-run key from the current time, and shows the login dialog; OK
 * runs the main form online, Ignore runs it offline with a new User whose id is -1, and any other
 * result ends the program. Remote calls go through a lazily built service proxy whose SOAP header
 * is refilled on every getProxy call, and worker threads share mutexCallRemote to take turns on
 * those calls.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using XMUtils.Utils;
using velveTo.Helper;
using velveTo.Public;
using obbeRa;
using velveTo.Forms;
using System.Xml;
using System.Net;
using System.Threading;

namespace velveTo
{
    static class Program
    {
        private static DorbeVoServicesPortal proxy = null;
        private static XMSoapHeader header = null;
        private static CookieContainer cookieJar = null;

        public static User currentUser = null;
        public static string key = null;//此次连接的key

        public static Mutex mutexCallRemote = new Mutex(false);

        public static FrmMain frmMain = null;
        public static FrmLogin frmLogin = null;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            Process instance = RunningInstance();
            if (instance == null)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                LanguageUtil.init();
                Configuration.init();

                header = new XMSoapHeader();
                // ToFileTime gives a count of 100-nanosecond ticks, so each start produces a
                // different numeric key, sent in every header and to logout.
                key = System.DateTime.Now.ToFileTime().ToString();

                // Both forms exist before the dialog opens, so getProxy can read the login fields
                // while no user is set yet.
                frmMain = new FrmMain();
                frmLogin = new FrmLogin();
                DialogResult dr = frmLogin.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    frmMain.m_isOffLineUse = false;
                    Application.Run(frmMain);
                }
                else if (dr == DialogResult.Ignore)
                {
                    currentUser = new User();
                    currentUser.id = -1;
                    frmMain.m_isOffLineUse = true;
                    MessageBox.Show("您正在离线使用星星码。在离线状态下，基于网络的远程收藏夹、个人记事、个人信息订阅、个人好友等功能都无法使用，但您可以整理本地收藏夹或浏览公共信息订阅区的内容。", "XXMark提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    Application.Run(frmMain);
                }
                
            }
            else
                HandleRunningInstance(instance);
        }

        
        private static void initXmServer()
        {
            proxy = new DorbeVoServicesPortal();
            // A null or blank server URL falls back to the default; the slash test then joins base
            // and service page with exactly one slash whether or not the base already ends in one.
            if (Configuration.serverUrl == null || Configuration.serverUrl.Trim() == "")
                Configuration.serverUrl = MultiUtils.DEFAULT_Server_URL;

            if (Configuration.serverUrl.EndsWith("/"))
                proxy.Url = Configuration.serverUrl + MultiUtils.ServicePage_URL;
            else
                proxy.Url = Configuration.serverUrl + "/" + MultiUtils.ServicePage_URL;

            // One CookieContainer is kept for the proxy's lifetime, so cookies set by the server
            // go back on later calls.
            cookieJar = new CookieContainer();
            proxy.CookieContainer = cookieJar;
        }

        public static DorbeVoServicesPortal getProxy()
        {
            if (proxy == null)
                initXmServer();
            // Until login succeeds currentUser is null, so credentials come from the login form
            // with the typed password passed through EncryptHelper.MD5Hex; afterwards the stored
            // user's name and passwd are sent as they are.
            if (currentUser != null)
            {
                header.username = currentUser.name;
                header.password = currentUser.passwd;
                header.clientVersion = Configuration.getCurrentVersion().ToString();
                header.key = key;
            }
            else
            {
                header.username = frmLogin.txtUserName.Text.Trim();
                header.password = EncryptHelper.MD5Hex(frmLogin.txtPassword.Text);
                header.clientVersion = Configuration.getCurrentVersion().ToString();
                header.key = key;
            }
            proxy.XMSoapHeaderValue = header;
            return proxy;
        }

        public static void logout()
        {
            try
            {
                // getProxy is called here to build the proxy and fill the header before logout; an
                // exception from the call is logged and not rethrown.
                if (currentUser != null && getProxy() != null)
                    proxy.logout(key);
            }
            catch (Exception e)
            {
                Logger.log("exception when logout: " + e.Message);
            }
        }

        public static void update(Form form)
        {
            String AutoUpdateExeName = "AutoUpdate2.exe";
            String AutoUpdateXmlName = "update2.xml";
            // Saves the update description from the server next to the executable, starts the
            // updater, then closes the form and exits the application.
            XmlNode node = getProxy().getUpdateData2();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(node.OuterXml);
            xmldoc.Save(Application.StartupPath + "\\" + AutoUpdateXmlName);
            Process.Start(Application.StartupPath + "\\" + AutoUpdateExeName);
            form.Close();
            Application.Exit();
        }

        /// <summary>
        /// 获取正在运行的Application实例。如果没有其他的Application实例，则返回null。
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Candidates are matched first by process name and then by executable path, so a
            // different program with the same process name is not taken for a second instance.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name 
            foreach (Process process in processes)
            {
                //Ignore the current process 
                if (process.Id != current.Id)
                {
                    //Make sure that the process is running from the exe file. 
                    if (Assembly.GetExecutingAssembly().Location.
                         Replace("/ ", "\\ ") == process.MainModule.FileName)
                    {
                        //Return the other process instance.  
                        return process;
                    }
                }
            }
            //No other instance was found, return null.  
            return null;
        }

        /// <summary>
        /// 当启动Application时，检查是否有Application实例存在，如果存在，激活前一个Application实例。
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            IntPtr handle = instance.MainWindowHandle;
            // When the other instance reports no main window handle, a window is looked up by a
            // fixed class name instead.
            if (handle == IntPtr.Zero)
            {
                handle = APIWrapper.FindWindow("WindowsForms10.Window.8.app.0.33c0d9d", null);
            }
            //  restore the window (ShowWindowAsync() doesn't work when the app is minimized...)  
            APIWrapper.ShowWindowAsync(handle, APIWrapper.SW_NORMAL);
            //  show it (the app may be in the background)  
            APIWrapper.SetForegroundWindow(handle);
        }
    }
}
