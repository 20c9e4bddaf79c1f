/*
 * Runs sign-in. Load fills the user name, any saved password and the auto-login box from stored
 * settings, and Shown presses Login when auto-login applies. Register and login both wrap their
 * remote call in callRemote, which turns errors into message boxes. A successful login sets the
 * current user, stores the options and closes the dialog with OK.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using obbeRa;
using velveTo.Helper;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 登录窗口：OK表示已登录（Program.currentUser已设置），Ignore表示离线使用，其他结果退出程序。
    /// 登录前Program.getProxy()从txtUserName/txtPassword生成SOAP头。
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.txtUserName.Text = Configuration.lastUser;
            try
            {
                // 没有记住密码时getPasswd返回空串；读取失败也视为没有记住密码
                string passwd = PasswordHelper.getPasswd();
                if (passwd != "")
                {
                    this.txtPassword.Text = passwd;
                    this.cb_rememberPasswd.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Logger.log(ex.Message);
            }
            this.cb_autoLogin.Checked = Configuration.autoLogin;
        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // Auto-login also needs a restored password, and runs in Shown so any error box
            // appears over the visible form.
            if (Configuration.autoLogin && this.cb_rememberPasswd.Checked)
                this.btn_login.PerformClick();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            doLogin();
        }

        private void btn_register_Click(object sender, EventArgs e)
        {
            string name = this.txtUserName.Text.Trim();
            // Length is counted after Trim, so surrounding spaces do not count toward the minimum.
            if (name.Length < MultiUtils.UserNameMinLength)
            {
                MessageBox.Show("用户名至少需要" + MultiUtils.UserNameMinLength + "个字符", "提示");
                return;
            }
            User user = new User();
            user.name = name;
            // Only the MD5 hex digest of the password is put in the User sent to register.
            user.passwd = EncryptHelper.MD5Hex(this.txtPassword.Text);
            // After a successful registration the same fields are used to log in straight away.
            if (callRemote(delegate { Program.getProxy().register(user); }, "注册失败："))
                doLogin();
        }

        private void doLogin()
        {
            User user = null;
            // callRemote has already shown a message on failure; a null user instead means the
            // server rejected the name or password.
            if (!callRemote(delegate { user = Program.getProxy().login(); }, "登录失败："))
                return;
            if (user == null)
            {
                MessageBox.Show("登录失败：用户名或密码错误", "提示");
                return;
            }
            Program.currentUser = user;
            // Failures while storing these settings are only logged and do not undo the login.
            try
            {
                Configuration.saveLastUser(user.name);
                if (this.cb_rememberPasswd.Checked)
                    PasswordHelper.savePasswd(this.txtPassword.Text);
                else
                    PasswordHelper.clearPasswd();
                Configuration.setAutoLogin(this.cb_autoLogin.Checked);
            }
            catch (Exception ex)
            {
                Logger.log(ex.Message);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 调用远程服务，失败时提示原因并返回false
        /// </summary>
        private bool callRemote(MethodInvoker call, string failPrefix)
        {
            // The wait cursor is reset in finally, whichever way the call ends.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                call();
                return true;
            }
            catch (SoapException ex)
            {
                string msg;
                // If the SOAP fault cannot be parsed, the raw exception message is used instead.
                try { msg = new SoapExceptionUtil(ex).ErrorMessage; }
                catch (Exception) { msg = ex.Message; }
                MessageBox.Show(failPrefix + msg, "提示");
            }
            catch (WebException ex)
            {
                // Network failures get a fixed connection hint instead of failPrefix.
                MessageBox.Show("无法连接到服务器，请检查网络连接或服务器地址设置。\n" + ex.Message, "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show(failPrefix + ex.Message, "提示");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return false;
        }
    }
}
