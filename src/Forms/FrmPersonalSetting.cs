/*
 * Lets an online user edit their nick, remark and status, or change their password, through the
 * service proxy. Load refuses to run offline and fills the boxes from Program.currentUser. Both
 * actions send their data with Program.key and copy the changes into currentUser only after the
 * call returns without an exception. Both report failures through errorMessage.
 */
using System;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using obbeRa;
using velveTo.Helper;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 个人设置：修改昵称、个人说明、状态以及密码（仅在线时可用）
    /// </summary>
    public partial class FrmPersonalSetting : Form
    {
        public FrmPersonalSetting()
        {
            InitializeComponent();
        }

        private void FrmPersonalSetting_Load(object sender, EventArgs e)
        {
            // Offline, the form shows a notice and closes during Load, so neither save handler can
            // run.
            if (Program.frmMain.m_isOffLineUse)
            {
                MessageBox.Show("离线状态下无法修改个人设置", "提示");
                this.Close();
                return;
            }
            User user = Program.currentUser;
            this.txt_name.Text = user.name;
            this.txt_nick.Text = user.nick;
            this.txt_remark.Text = user.remark;
            this.txt_status.Text = user.status;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            User cur = Program.currentUser;
            // A fresh User is sent instead of editing cur, so a failed call leaves currentUser
            // untouched.
            User user = new User();
            user.id = cur.id;
            user.name = cur.name;
            user.passwd = cur.passwd;
            user.nick = this.txt_nick.Text.Trim();
            user.remark = this.txt_remark.Text.Trim();
            user.status = this.txt_status.Text.Trim();
            try
            {
                Program.getProxy().updateUser(user, Program.key);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + errorMessage(ex), "提示");
                return;
            }
            // This must be computed before cur.status is overwritten below; otherwise it would
            // always be false.
            bool statusChanged = cur.status != user.status;
            cur.nick = user.nick;
            cur.remark = user.remark;
            cur.status = user.status;
            if (statusChanged)
            {
                // The main window's status box and title are refreshed only when the status
                // actually changed.
                Program.frmMain.txt_status.Text = user.status;
                Program.frmMain.updateWndTitle();
            }
            MessageBox.Show("个人信息已保存", "提示");
        }

        private void btn_altPasswd_Click(object sender, EventArgs e)
        {
            // The stored passwd is compared against the MD5 hex of the typed text, so the old
            // password is checked locally without a server call.
            if (EncryptHelper.MD5Hex(this.txt_oldPasswd.Text) != Program.currentUser.passwd)
            {
                MessageBox.Show("原密码不正确", "提示");
                return;
            }
            if (this.txt_newPasswd.Text != this.txt_confirmPasswd.Text)
            {
                MessageBox.Show("两次输入的新密码不一致", "提示");
                return;
            }
            // The server receives the MD5 hex, and the same value replaces currentUser.passwd
            // after success.
            string passwd = EncryptHelper.MD5Hex(this.txt_newPasswd.Text);
            try
            {
                Program.getProxy().altCurrentUserPasswd(passwd, Program.key);
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改密码失败：" + errorMessage(ex), "提示");
                return;
            }
            // 之后的调用用新密码生成SOAP头
            Program.currentUser.passwd = passwd;
            // This runs only when a remembered password exists (getPasswd is not empty). A failure
            // here is only logged, because the server and currentUser already hold the new
            // password.
            try
            {
                // 记住的密码同步为新密码，否则下次自动登录会失败
                if (PasswordHelper.getPasswd() != "")
                    PasswordHelper.savePasswd(this.txt_newPasswd.Text);
            }
            catch (Exception ex)
            {
                Logger.log(ex.Message);
            }
            this.txt_oldPasswd.Text = this.txt_newPasswd.Text = this.txt_confirmPasswd.Text = "";
            MessageBox.Show("密码已修改", "提示");
        }

        /// <summary>
        /// A SoapException is unwrapped by SoapExceptionUtil. If that throws, or for any other
        /// exception, ex.Message is returned, so callers always get some text.
        /// </summary>
        private static string errorMessage(Exception ex)
        {
            if (ex is SoapException)
            {
                try { return new SoapExceptionUtil((SoapException)ex).ErrorMessage; }
                catch (Exception) { }
            }
            return ex.Message;
        }
    }
}
