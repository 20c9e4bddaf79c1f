/*
 * Shows the program-wide settings held in static Configuration fields and writes edits back to
 * them. Load copies each setting into its control, and the OK handler copies each one back, saves
 * them, reloads them and refreshes the main window's bookmarks. Configuration is not touched until
 * OK is clicked, so closing the form any other way discards the edits.
 */
using System;
using System.Windows.Forms;
using velveTo.Enum;
using velveTo.Public;

namespace velveTo.Forms
{
    /// <summary>
    /// 系统设置：编辑Configuration中由saveToCfgFile保存的设置
    /// </summary>
    public partial class FrmSystemSetting : Form
    {
        public FrmSystemSetting()
        {
            InitializeComponent();
        }

        private void FrmSystemSetting_Load(object sender, EventArgs e)
        {
            // The IE option can only be toggled when IE was detected, but its stored choice is
            // still shown.
            this.cb_useIE.Enabled = Configuration.ieInstalled;
            this.cb_useIE.Checked = Configuration.useIE;
            this.cb_useFirefox.Checked = Configuration.useFirefox;
            this.cb_useChrome.Checked = Configuration.useChrome;
            this.cb_useRemote.Checked = Configuration.useRemote;
            this.cb_autoLoadIE.Checked = Configuration.autoLoadIE;
            this.cb_autoLoadFF.Checked = Configuration.autoLoadFF;
            this.cb_autoLoadRemote.Checked = Configuration.autoLoadRemote;
            this.cb_hideFFAlert.Checked = Configuration.hideFFAlert;
            this.txt_FFExePath.Text = Configuration.FFExePath;
            this.txt_chromeExePath.Text = Configuration.chromeExePath;
            // The combo boxes' item order must follow the enum values, because the enum and the
            // index are cast to each other here and in the OK handler; for example, enum value 2
            // selects the third item.
            this.cb_defaultBrowser.SelectedIndex = (int)Configuration.myDefaultBrowser;
            this.cb_msgSendType.SelectedIndex = (int)Configuration.msgSendType;
            this.txt_serverUrl.Text = Configuration.serverUrl;
            this.cb_useHotKey.Checked = Configuration.useHotKey;
            this.cb_autoLogin.Checked = Configuration.autoLogin;
        }

        private void btn_browseFF_Click(object sender, EventArgs e)
        {
            browseExe(this.txt_FFExePath);
        }

        private void btn_browseChrome_Click(object sender, EventArgs e)
        {
            browseExe(this.txt_chromeExePath);
        }

        private void browseExe(TextBox txt)
        {
            // A cancelled dialog leaves the path text as it was.
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
                txt.Text = this.openFileDialog.FileName;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Configuration.useIE = this.cb_useIE.Checked;
            Configuration.useFirefox = this.cb_useFirefox.Checked;
            Configuration.useChrome = this.cb_useChrome.Checked;
            Configuration.useRemote = this.cb_useRemote.Checked;
            Configuration.autoLoadIE = this.cb_autoLoadIE.Checked;
            Configuration.autoLoadFF = this.cb_autoLoadFF.Checked;
            Configuration.autoLoadRemote = this.cb_autoLoadRemote.Checked;
            Configuration.hideFFAlert = this.cb_hideFFAlert.Checked;
            // A blank or whitespace-only path is stored as null, unlike serverUrl, which keeps an
            // empty trimmed string.
            Configuration.FFExePath = this.txt_FFExePath.Text.Trim() == "" ? null : this.txt_FFExePath.Text.Trim();
            Configuration.chromeExePath = this.txt_chromeExePath.Text.Trim() == "" ? null : this.txt_chromeExePath.Text.Trim();
            Configuration.myDefaultBrowser = (Browser_type)this.cb_defaultBrowser.SelectedIndex;
            Configuration.msgSendType = (Msg_Send_Type)this.cb_msgSendType.SelectedIndex;
            Configuration.serverUrl = this.txt_serverUrl.Text.Trim();
            Configuration.useHotKey = this.cb_useHotKey.Checked;
            Configuration.autoLogin = this.cb_autoLogin.Checked;
            // Saving must come before init, or the reload would bring back the old values.
            Configuration.saveToCfgFile();
            // init重新读取配置文件，并按exe路径重新判断各浏览器是否安装
            Configuration.init();
            Program.frmMain.updateBookmarkUI();
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
