namespace velveTo.Forms
{
    partial class FrmPersonalSetting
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
            this.gb_info = new System.Windows.Forms.GroupBox();
            this.lb_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lb_nick = new System.Windows.Forms.Label();
            this.txt_nick = new System.Windows.Forms.TextBox();
            this.lb_status = new System.Windows.Forms.Label();
            this.txt_status = new System.Windows.Forms.TextBox();
            this.lb_remark = new System.Windows.Forms.Label();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.gb_passwd = new System.Windows.Forms.GroupBox();
            this.lb_oldPasswd = new System.Windows.Forms.Label();
            this.txt_oldPasswd = new System.Windows.Forms.TextBox();
            this.lb_newPasswd = new System.Windows.Forms.Label();
            this.txt_newPasswd = new System.Windows.Forms.TextBox();
            this.lb_confirmPasswd = new System.Windows.Forms.Label();
            this.txt_confirmPasswd = new System.Windows.Forms.TextBox();
            this.btn_altPasswd = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.gb_info.SuspendLayout();
            this.gb_passwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_info
            // 
            this.gb_info.Controls.Add(this.lb_name);
            this.gb_info.Controls.Add(this.txt_name);
            this.gb_info.Controls.Add(this.lb_nick);
            this.gb_info.Controls.Add(this.txt_nick);
            this.gb_info.Controls.Add(this.lb_status);
            this.gb_info.Controls.Add(this.txt_status);
            this.gb_info.Controls.Add(this.lb_remark);
            this.gb_info.Controls.Add(this.txt_remark);
            this.gb_info.Controls.Add(this.btn_save);
            this.gb_info.Location = new System.Drawing.Point(12, 12);
            this.gb_info.Name = "gb_info";
            this.gb_info.Size = new System.Drawing.Size(330, 210);
            this.gb_info.TabIndex = 0;
            this.gb_info.TabStop = false;
            this.gb_info.Text = "个人信息";
            // 
            // lb_name
            // 
            this.lb_name.AutoSize = true;
            this.lb_name.Location = new System.Drawing.Point(15, 27);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(53, 12);
            this.lb_name.TabIndex = 0;
            this.lb_name.Text = "用户名：";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(80, 24);
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = true;
            this.txt_name.Size = new System.Drawing.Size(235, 21);
            this.txt_name.TabIndex = 1;
            // 
            // lb_nick
            // 
            this.lb_nick.AutoSize = true;
            this.lb_nick.Location = new System.Drawing.Point(15, 57);
            this.lb_nick.Name = "lb_nick";
            this.lb_nick.Size = new System.Drawing.Size(41, 12);
            this.lb_nick.TabIndex = 2;
            this.lb_nick.Text = "昵称：";
            // 
            // txt_nick
            // 
            this.txt_nick.Location = new System.Drawing.Point(80, 54);
            this.txt_nick.Name = "txt_nick";
            this.txt_nick.Size = new System.Drawing.Size(235, 21);
            this.txt_nick.TabIndex = 3;
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Location = new System.Drawing.Point(15, 87);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(41, 12);
            this.lb_status.TabIndex = 4;
            this.lb_status.Text = "状态：";
            // 
            // txt_status
            // 
            this.txt_status.Location = new System.Drawing.Point(80, 84);
            this.txt_status.Name = "txt_status";
            this.txt_status.Size = new System.Drawing.Size(235, 21);
            this.txt_status.TabIndex = 5;
            // 
            // lb_remark
            // 
            this.lb_remark.AutoSize = true;
            this.lb_remark.Location = new System.Drawing.Point(15, 117);
            this.lb_remark.Name = "lb_remark";
            this.lb_remark.Size = new System.Drawing.Size(65, 12);
            this.lb_remark.TabIndex = 6;
            this.lb_remark.Text = "个人说明：";
            // 
            // txt_remark
            // 
            this.txt_remark.Location = new System.Drawing.Point(80, 114);
            this.txt_remark.Multiline = true;
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_remark.Size = new System.Drawing.Size(235, 54);
            this.txt_remark.TabIndex = 7;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(240, 176);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 8;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // gb_passwd
            // 
            this.gb_passwd.Controls.Add(this.lb_oldPasswd);
            this.gb_passwd.Controls.Add(this.txt_oldPasswd);
            this.gb_passwd.Controls.Add(this.lb_newPasswd);
            this.gb_passwd.Controls.Add(this.txt_newPasswd);
            this.gb_passwd.Controls.Add(this.lb_confirmPasswd);
            this.gb_passwd.Controls.Add(this.txt_confirmPasswd);
            this.gb_passwd.Controls.Add(this.btn_altPasswd);
            this.gb_passwd.Location = new System.Drawing.Point(12, 230);
            this.gb_passwd.Name = "gb_passwd";
            this.gb_passwd.Size = new System.Drawing.Size(330, 140);
            this.gb_passwd.TabIndex = 1;
            this.gb_passwd.TabStop = false;
            this.gb_passwd.Text = "修改密码";
            // 
            // lb_oldPasswd
            // 
            this.lb_oldPasswd.AutoSize = true;
            this.lb_oldPasswd.Location = new System.Drawing.Point(15, 27);
            this.lb_oldPasswd.Name = "lb_oldPasswd";
            this.lb_oldPasswd.Size = new System.Drawing.Size(53, 12);
            this.lb_oldPasswd.TabIndex = 0;
            this.lb_oldPasswd.Text = "原密码：";
            // 
            // txt_oldPasswd
            // 
            this.txt_oldPasswd.Location = new System.Drawing.Point(80, 24);
            this.txt_oldPasswd.Name = "txt_oldPasswd";
            this.txt_oldPasswd.PasswordChar = '*';
            this.txt_oldPasswd.Size = new System.Drawing.Size(235, 21);
            this.txt_oldPasswd.TabIndex = 1;
            // 
            // lb_newPasswd
            // 
            this.lb_newPasswd.AutoSize = true;
            this.lb_newPasswd.Location = new System.Drawing.Point(15, 55);
            this.lb_newPasswd.Name = "lb_newPasswd";
            this.lb_newPasswd.Size = new System.Drawing.Size(53, 12);
            this.lb_newPasswd.TabIndex = 2;
            this.lb_newPasswd.Text = "新密码：";
            // 
            // txt_newPasswd
            // 
            this.txt_newPasswd.Location = new System.Drawing.Point(80, 52);
            this.txt_newPasswd.Name = "txt_newPasswd";
            this.txt_newPasswd.PasswordChar = '*';
            this.txt_newPasswd.Size = new System.Drawing.Size(235, 21);
            this.txt_newPasswd.TabIndex = 3;
            // 
            // lb_confirmPasswd
            // 
            this.lb_confirmPasswd.AutoSize = true;
            this.lb_confirmPasswd.Location = new System.Drawing.Point(15, 83);
            this.lb_confirmPasswd.Name = "lb_confirmPasswd";
            this.lb_confirmPasswd.Size = new System.Drawing.Size(65, 12);
            this.lb_confirmPasswd.TabIndex = 4;
            this.lb_confirmPasswd.Text = "确认密码：";
            // 
            // txt_confirmPasswd
            // 
            this.txt_confirmPasswd.Location = new System.Drawing.Point(80, 80);
            this.txt_confirmPasswd.Name = "txt_confirmPasswd";
            this.txt_confirmPasswd.PasswordChar = '*';
            this.txt_confirmPasswd.Size = new System.Drawing.Size(235, 21);
            this.txt_confirmPasswd.TabIndex = 5;
            // 
            // btn_altPasswd
            // 
            this.btn_altPasswd.Location = new System.Drawing.Point(240, 108);
            this.btn_altPasswd.Name = "btn_altPasswd";
            this.btn_altPasswd.Size = new System.Drawing.Size(75, 23);
            this.btn_altPasswd.TabIndex = 6;
            this.btn_altPasswd.Text = "修改密码";
            this.btn_altPasswd.UseVisualStyleBackColor = true;
            this.btn_altPasswd.Click += new System.EventHandler(this.btn_altPasswd_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(267, 380);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // FrmPersonalSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(354, 415);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.gb_passwd);
            this.Controls.Add(this.gb_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPersonalSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "个人设置";
            this.Load += new System.EventHandler(this.FrmPersonalSetting_Load);
            this.gb_info.ResumeLayout(false);
            this.gb_info.PerformLayout();
            this.gb_passwd.ResumeLayout(false);
            this.gb_passwd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_info;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lb_nick;
        private System.Windows.Forms.TextBox txt_nick;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.TextBox txt_status;
        private System.Windows.Forms.Label lb_remark;
        private System.Windows.Forms.TextBox txt_remark;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.GroupBox gb_passwd;
        private System.Windows.Forms.Label lb_oldPasswd;
        private System.Windows.Forms.TextBox txt_oldPasswd;
        private System.Windows.Forms.Label lb_newPasswd;
        private System.Windows.Forms.TextBox txt_newPasswd;
        private System.Windows.Forms.Label lb_confirmPasswd;
        private System.Windows.Forms.TextBox txt_confirmPasswd;
        private System.Windows.Forms.Button btn_altPasswd;
        private System.Windows.Forms.Button btn_close;
    }
}
