namespace velveTo.Forms
{
    partial class FrmSystemSetting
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
            this.gb_browser = new System.Windows.Forms.GroupBox();
            this.cb_useIE = new System.Windows.Forms.CheckBox();
            this.cb_autoLoadIE = new System.Windows.Forms.CheckBox();
            this.cb_useFirefox = new System.Windows.Forms.CheckBox();
            this.cb_autoLoadFF = new System.Windows.Forms.CheckBox();
            this.cb_useChrome = new System.Windows.Forms.CheckBox();
            this.cb_useRemote = new System.Windows.Forms.CheckBox();
            this.cb_autoLoadRemote = new System.Windows.Forms.CheckBox();
            this.lb_FFExePath = new System.Windows.Forms.Label();
            this.txt_FFExePath = new System.Windows.Forms.TextBox();
            this.btn_browseFF = new System.Windows.Forms.Button();
            this.lb_chromeExePath = new System.Windows.Forms.Label();
            this.txt_chromeExePath = new System.Windows.Forms.TextBox();
            this.btn_browseChrome = new System.Windows.Forms.Button();
            this.lb_defaultBrowser = new System.Windows.Forms.Label();
            this.cb_defaultBrowser = new System.Windows.Forms.ComboBox();
            this.cb_hideFFAlert = new System.Windows.Forms.CheckBox();
            this.gb_other = new System.Windows.Forms.GroupBox();
            this.lb_msgSendType = new System.Windows.Forms.Label();
            this.cb_msgSendType = new System.Windows.Forms.ComboBox();
            this.lb_serverUrl = new System.Windows.Forms.Label();
            this.txt_serverUrl = new System.Windows.Forms.TextBox();
            this.lb_serverUrlTip = new System.Windows.Forms.Label();
            this.cb_useHotKey = new System.Windows.Forms.CheckBox();
            this.cb_autoLogin = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.gb_browser.SuspendLayout();
            this.gb_other.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_browser
            // 
            this.gb_browser.Controls.Add(this.cb_useIE);
            this.gb_browser.Controls.Add(this.cb_autoLoadIE);
            this.gb_browser.Controls.Add(this.cb_useFirefox);
            this.gb_browser.Controls.Add(this.cb_autoLoadFF);
            this.gb_browser.Controls.Add(this.cb_useChrome);
            this.gb_browser.Controls.Add(this.cb_useRemote);
            this.gb_browser.Controls.Add(this.cb_autoLoadRemote);
            this.gb_browser.Controls.Add(this.lb_FFExePath);
            this.gb_browser.Controls.Add(this.txt_FFExePath);
            this.gb_browser.Controls.Add(this.btn_browseFF);
            this.gb_browser.Controls.Add(this.lb_chromeExePath);
            this.gb_browser.Controls.Add(this.txt_chromeExePath);
            this.gb_browser.Controls.Add(this.btn_browseChrome);
            this.gb_browser.Controls.Add(this.lb_defaultBrowser);
            this.gb_browser.Controls.Add(this.cb_defaultBrowser);
            this.gb_browser.Controls.Add(this.cb_hideFFAlert);
            this.gb_browser.Location = new System.Drawing.Point(12, 12);
            this.gb_browser.Name = "gb_browser";
            this.gb_browser.Size = new System.Drawing.Size(406, 238);
            this.gb_browser.TabIndex = 0;
            this.gb_browser.TabStop = false;
            this.gb_browser.Text = "浏览器";
            // 
            // cb_useIE
            // 
            this.cb_useIE.AutoSize = true;
            this.cb_useIE.Location = new System.Drawing.Point(15, 22);
            this.cb_useIE.Name = "cb_useIE";
            this.cb_useIE.Size = new System.Drawing.Size(96, 16);
            this.cb_useIE.TabIndex = 0;
            this.cb_useIE.Text = "使用IE收藏夹";
            this.cb_useIE.UseVisualStyleBackColor = true;
            // 
            // cb_autoLoadIE
            // 
            this.cb_autoLoadIE.AutoSize = true;
            this.cb_autoLoadIE.Location = new System.Drawing.Point(200, 22);
            this.cb_autoLoadIE.Name = "cb_autoLoadIE";
            this.cb_autoLoadIE.Size = new System.Drawing.Size(168, 16);
            this.cb_autoLoadIE.TabIndex = 1;
            this.cb_autoLoadIE.Text = "启动时自动加载IE收藏夹";
            this.cb_autoLoadIE.UseVisualStyleBackColor = true;
            // 
            // cb_useFirefox
            // 
            this.cb_useFirefox.AutoSize = true;
            this.cb_useFirefox.Location = new System.Drawing.Point(15, 46);
            this.cb_useFirefox.Name = "cb_useFirefox";
            this.cb_useFirefox.Size = new System.Drawing.Size(126, 16);
            this.cb_useFirefox.TabIndex = 2;
            this.cb_useFirefox.Text = "使用Firefox收藏夹";
            this.cb_useFirefox.UseVisualStyleBackColor = true;
            // 
            // cb_autoLoadFF
            // 
            this.cb_autoLoadFF.AutoSize = true;
            this.cb_autoLoadFF.Location = new System.Drawing.Point(200, 46);
            this.cb_autoLoadFF.Name = "cb_autoLoadFF";
            this.cb_autoLoadFF.Size = new System.Drawing.Size(198, 16);
            this.cb_autoLoadFF.TabIndex = 3;
            this.cb_autoLoadFF.Text = "启动时自动加载Firefox收藏夹";
            this.cb_autoLoadFF.UseVisualStyleBackColor = true;
            // 
            // cb_useChrome
            // 
            this.cb_useChrome.AutoSize = true;
            this.cb_useChrome.Location = new System.Drawing.Point(15, 70);
            this.cb_useChrome.Name = "cb_useChrome";
            this.cb_useChrome.Size = new System.Drawing.Size(114, 16);
            this.cb_useChrome.TabIndex = 4;
            this.cb_useChrome.Text = "使用Chrome收藏夹";
            this.cb_useChrome.UseVisualStyleBackColor = true;
            // 
            // cb_useRemote
            // 
            this.cb_useRemote.AutoSize = true;
            this.cb_useRemote.Location = new System.Drawing.Point(15, 94);
            this.cb_useRemote.Name = "cb_useRemote";
            this.cb_useRemote.Size = new System.Drawing.Size(108, 16);
            this.cb_useRemote.TabIndex = 5;
            this.cb_useRemote.Text = "使用远程收藏夹";
            this.cb_useRemote.UseVisualStyleBackColor = true;
            // 
            // cb_autoLoadRemote
            // 
            this.cb_autoLoadRemote.AutoSize = true;
            this.cb_autoLoadRemote.Location = new System.Drawing.Point(200, 94);
            this.cb_autoLoadRemote.Name = "cb_autoLoadRemote";
            this.cb_autoLoadRemote.Size = new System.Drawing.Size(180, 16);
            this.cb_autoLoadRemote.TabIndex = 6;
            this.cb_autoLoadRemote.Text = "启动时自动加载远程收藏夹";
            this.cb_autoLoadRemote.UseVisualStyleBackColor = true;
            // 
            // lb_FFExePath
            // 
            this.lb_FFExePath.AutoSize = true;
            this.lb_FFExePath.Location = new System.Drawing.Point(13, 124);
            this.lb_FFExePath.Name = "lb_FFExePath";
            this.lb_FFExePath.Size = new System.Drawing.Size(83, 12);
            this.lb_FFExePath.TabIndex = 7;
            this.lb_FFExePath.Text = "Firefox路径：";
            // 
            // txt_FFExePath
            // 
            this.txt_FFExePath.Location = new System.Drawing.Point(100, 121);
            this.txt_FFExePath.Name = "txt_FFExePath";
            this.txt_FFExePath.Size = new System.Drawing.Size(230, 21);
            this.txt_FFExePath.TabIndex = 8;
            // 
            // btn_browseFF
            // 
            this.btn_browseFF.Location = new System.Drawing.Point(336, 119);
            this.btn_browseFF.Name = "btn_browseFF";
            this.btn_browseFF.Size = new System.Drawing.Size(55, 23);
            this.btn_browseFF.TabIndex = 9;
            this.btn_browseFF.Text = "浏览...";
            this.btn_browseFF.UseVisualStyleBackColor = true;
            this.btn_browseFF.Click += new System.EventHandler(this.btn_browseFF_Click);
            // 
            // lb_chromeExePath
            // 
            this.lb_chromeExePath.AutoSize = true;
            this.lb_chromeExePath.Location = new System.Drawing.Point(13, 154);
            this.lb_chromeExePath.Name = "lb_chromeExePath";
            this.lb_chromeExePath.Size = new System.Drawing.Size(77, 12);
            this.lb_chromeExePath.TabIndex = 10;
            this.lb_chromeExePath.Text = "Chrome路径：";
            // 
            // txt_chromeExePath
            // 
            this.txt_chromeExePath.Location = new System.Drawing.Point(100, 151);
            this.txt_chromeExePath.Name = "txt_chromeExePath";
            this.txt_chromeExePath.Size = new System.Drawing.Size(230, 21);
            this.txt_chromeExePath.TabIndex = 11;
            // 
            // btn_browseChrome
            // 
            this.btn_browseChrome.Location = new System.Drawing.Point(336, 149);
            this.btn_browseChrome.Name = "btn_browseChrome";
            this.btn_browseChrome.Size = new System.Drawing.Size(55, 23);
            this.btn_browseChrome.TabIndex = 12;
            this.btn_browseChrome.Text = "浏览...";
            this.btn_browseChrome.UseVisualStyleBackColor = true;
            this.btn_browseChrome.Click += new System.EventHandler(this.btn_browseChrome_Click);
            // 
            // lb_defaultBrowser
            // 
            this.lb_defaultBrowser.AutoSize = true;
            this.lb_defaultBrowser.Location = new System.Drawing.Point(13, 184);
            this.lb_defaultBrowser.Name = "lb_defaultBrowser";
            this.lb_defaultBrowser.Size = new System.Drawing.Size(77, 12);
            this.lb_defaultBrowser.TabIndex = 13;
            this.lb_defaultBrowser.Text = "默认浏览器：";
            // 
            // cb_defaultBrowser
            // 
            this.cb_defaultBrowser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_defaultBrowser.FormattingEnabled = true;
            this.cb_defaultBrowser.Items.AddRange(new object[] {
            "系统默认",
            "IE",
            "Firefox",
            "Chrome"});
            this.cb_defaultBrowser.Location = new System.Drawing.Point(100, 181);
            this.cb_defaultBrowser.Name = "cb_defaultBrowser";
            this.cb_defaultBrowser.Size = new System.Drawing.Size(120, 20);
            this.cb_defaultBrowser.TabIndex = 14;
            // 
            // cb_hideFFAlert
            // 
            this.cb_hideFFAlert.AutoSize = true;
            this.cb_hideFFAlert.Location = new System.Drawing.Point(15, 212);
            this.cb_hideFFAlert.Name = "cb_hideFFAlert";
            this.cb_hideFFAlert.Size = new System.Drawing.Size(138, 16);
            this.cb_hideFFAlert.TabIndex = 15;
            this.cb_hideFFAlert.Text = "不显示Firefox提示";
            this.cb_hideFFAlert.UseVisualStyleBackColor = true;
            // 
            // gb_other
            // 
            this.gb_other.Controls.Add(this.lb_msgSendType);
            this.gb_other.Controls.Add(this.cb_msgSendType);
            this.gb_other.Controls.Add(this.lb_serverUrl);
            this.gb_other.Controls.Add(this.txt_serverUrl);
            this.gb_other.Controls.Add(this.lb_serverUrlTip);
            this.gb_other.Controls.Add(this.cb_useHotKey);
            this.gb_other.Controls.Add(this.cb_autoLogin);
            this.gb_other.Location = new System.Drawing.Point(12, 258);
            this.gb_other.Name = "gb_other";
            this.gb_other.Size = new System.Drawing.Size(406, 130);
            this.gb_other.TabIndex = 1;
            this.gb_other.TabStop = false;
            this.gb_other.Text = "其他";
            // 
            // lb_msgSendType
            // 
            this.lb_msgSendType.AutoSize = true;
            this.lb_msgSendType.Location = new System.Drawing.Point(13, 25);
            this.lb_msgSendType.Name = "lb_msgSendType";
            this.lb_msgSendType.Size = new System.Drawing.Size(77, 12);
            this.lb_msgSendType.TabIndex = 0;
            this.lb_msgSendType.Text = "发送消息键：";
            // 
            // cb_msgSendType
            // 
            this.cb_msgSendType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_msgSendType.FormattingEnabled = true;
            this.cb_msgSendType.Items.AddRange(new object[] {
            "Enter",
            "Ctrl+Enter",
            "Ctrl+S"});
            this.cb_msgSendType.Location = new System.Drawing.Point(100, 22);
            this.cb_msgSendType.Name = "cb_msgSendType";
            this.cb_msgSendType.Size = new System.Drawing.Size(120, 20);
            this.cb_msgSendType.TabIndex = 1;
            // 
            // lb_serverUrl
            // 
            this.lb_serverUrl.AutoSize = true;
            this.lb_serverUrl.Location = new System.Drawing.Point(13, 55);
            this.lb_serverUrl.Name = "lb_serverUrl";
            this.lb_serverUrl.Size = new System.Drawing.Size(77, 12);
            this.lb_serverUrl.TabIndex = 2;
            this.lb_serverUrl.Text = "服务器地址：";
            // 
            // txt_serverUrl
            // 
            this.txt_serverUrl.Location = new System.Drawing.Point(100, 52);
            this.txt_serverUrl.Name = "txt_serverUrl";
            this.txt_serverUrl.Size = new System.Drawing.Size(291, 21);
            this.txt_serverUrl.TabIndex = 3;
            // 
            // lb_serverUrlTip
            // 
            this.lb_serverUrlTip.AutoSize = true;
            this.lb_serverUrlTip.Location = new System.Drawing.Point(98, 78);
            this.lb_serverUrlTip.Name = "lb_serverUrlTip";
            this.lb_serverUrlTip.Size = new System.Drawing.Size(101, 12);
            this.lb_serverUrlTip.TabIndex = 4;
            this.lb_serverUrlTip.Text = "（重启程序后生效）";
            // 
            // cb_useHotKey
            // 
            this.cb_useHotKey.AutoSize = true;
            this.cb_useHotKey.Location = new System.Drawing.Point(15, 102);
            this.cb_useHotKey.Name = "cb_useHotKey";
            this.cb_useHotKey.Size = new System.Drawing.Size(72, 16);
            this.cb_useHotKey.TabIndex = 5;
            this.cb_useHotKey.Text = "启用热键";
            this.cb_useHotKey.UseVisualStyleBackColor = true;
            // 
            // cb_autoLogin
            // 
            this.cb_autoLogin.AutoSize = true;
            this.cb_autoLogin.Location = new System.Drawing.Point(200, 102);
            this.cb_autoLogin.Name = "cb_autoLogin";
            this.cb_autoLogin.Size = new System.Drawing.Size(72, 16);
            this.cb_autoLogin.TabIndex = 6;
            this.cb_autoLogin.Text = "自动登录";
            this.cb_autoLogin.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(262, 398);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(343, 398);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "可执行文件|*.exe|所有文件|*.*";
            this.openFileDialog.Title = "选择浏览器程序";
            // 
            // FrmSystemSetting
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(430, 433);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_other);
            this.Controls.Add(this.gb_browser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSystemSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.FrmSystemSetting_Load);
            this.gb_browser.ResumeLayout(false);
            this.gb_browser.PerformLayout();
            this.gb_other.ResumeLayout(false);
            this.gb_other.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_browser;
        private System.Windows.Forms.CheckBox cb_useIE;
        private System.Windows.Forms.CheckBox cb_autoLoadIE;
        private System.Windows.Forms.CheckBox cb_useFirefox;
        private System.Windows.Forms.CheckBox cb_autoLoadFF;
        private System.Windows.Forms.CheckBox cb_useChrome;
        private System.Windows.Forms.CheckBox cb_useRemote;
        private System.Windows.Forms.CheckBox cb_autoLoadRemote;
        private System.Windows.Forms.Label lb_FFExePath;
        private System.Windows.Forms.TextBox txt_FFExePath;
        private System.Windows.Forms.Button btn_browseFF;
        private System.Windows.Forms.Label lb_chromeExePath;
        private System.Windows.Forms.TextBox txt_chromeExePath;
        private System.Windows.Forms.Button btn_browseChrome;
        private System.Windows.Forms.Label lb_defaultBrowser;
        private System.Windows.Forms.ComboBox cb_defaultBrowser;
        private System.Windows.Forms.CheckBox cb_hideFFAlert;
        private System.Windows.Forms.GroupBox gb_other;
        private System.Windows.Forms.Label lb_msgSendType;
        private System.Windows.Forms.ComboBox cb_msgSendType;
        private System.Windows.Forms.Label lb_serverUrl;
        private System.Windows.Forms.TextBox txt_serverUrl;
        private System.Windows.Forms.Label lb_serverUrlTip;
        private System.Windows.Forms.CheckBox cb_useHotKey;
        private System.Windows.Forms.CheckBox cb_autoLogin;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
