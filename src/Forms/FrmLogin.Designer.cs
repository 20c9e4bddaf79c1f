namespace velveTo.Forms
{
    partial class FrmLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_userName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lb_password = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cb_rememberPasswd = new System.Windows.Forms.CheckBox();
            this.cb_autoLogin = new System.Windows.Forms.CheckBox();
            this.btn_login = new System.Windows.Forms.Button();
            this.btn_register = new System.Windows.Forms.Button();
            this.btn_offline = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_userName
            // 
            this.lb_userName.AutoSize = true;
            this.lb_userName.Location = new System.Drawing.Point(24, 24);
            this.lb_userName.Name = "lb_userName";
            this.lb_userName.Size = new System.Drawing.Size(53, 12);
            this.lb_userName.TabIndex = 0;
            this.lb_userName.Text = "用户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(83, 21);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(190, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // lb_password
            // 
            this.lb_password.AutoSize = true;
            this.lb_password.Location = new System.Drawing.Point(24, 57);
            this.lb_password.Name = "lb_password";
            this.lb_password.Size = new System.Drawing.Size(53, 12);
            this.lb_password.TabIndex = 2;
            this.lb_password.Text = "密  码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(83, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(190, 21);
            this.txtPassword.TabIndex = 3;
            // 
            // cb_rememberPasswd
            // 
            this.cb_rememberPasswd.AutoSize = true;
            this.cb_rememberPasswd.Location = new System.Drawing.Point(83, 86);
            this.cb_rememberPasswd.Name = "cb_rememberPasswd";
            this.cb_rememberPasswd.Size = new System.Drawing.Size(72, 16);
            this.cb_rememberPasswd.TabIndex = 4;
            this.cb_rememberPasswd.Text = "记住密码";
            this.cb_rememberPasswd.UseVisualStyleBackColor = true;
            // 
            // cb_autoLogin
            // 
            this.cb_autoLogin.AutoSize = true;
            this.cb_autoLogin.Location = new System.Drawing.Point(180, 86);
            this.cb_autoLogin.Name = "cb_autoLogin";
            this.cb_autoLogin.Size = new System.Drawing.Size(72, 16);
            this.cb_autoLogin.TabIndex = 5;
            this.cb_autoLogin.Text = "自动登录";
            this.cb_autoLogin.UseVisualStyleBackColor = true;
            // 
            // btn_login
            // 
            this.btn_login.Location = new System.Drawing.Point(14, 118);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(65, 23);
            this.btn_login.TabIndex = 6;
            this.btn_login.Text = "登录";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // btn_register
            // 
            this.btn_register.Location = new System.Drawing.Point(85, 118);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(65, 23);
            this.btn_register.TabIndex = 7;
            this.btn_register.Text = "注册";
            this.btn_register.UseVisualStyleBackColor = true;
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // btn_offline
            // 
            this.btn_offline.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btn_offline.Location = new System.Drawing.Point(156, 118);
            this.btn_offline.Name = "btn_offline";
            this.btn_offline.Size = new System.Drawing.Size(65, 23);
            this.btn_offline.TabIndex = 8;
            this.btn_offline.Text = "离线使用";
            this.btn_offline.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(227, 118);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(65, 23);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btn_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(306, 156);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_offline);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.cb_autoLogin);
            this.Controls.Add(this.cb_rememberPasswd);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lb_password);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lb_userName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_userName;
        public System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lb_password;
        public System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox cb_rememberPasswd;
        private System.Windows.Forms.CheckBox cb_autoLogin;
        private System.Windows.Forms.Button btn_login;
        private System.Windows.Forms.Button btn_register;
        private System.Windows.Forms.Button btn_offline;
        private System.Windows.Forms.Button btn_cancel;
    }
}
