using System;
using System.Windows.Forms;
using velveTo.Entity;
using velveTo.Extentions;
using velveTo.Public;
using velveTo.Helper;

namespace velveTo.Threads
{
    /// <summary>
    /// Runs IE favorites load and update off the UI thread, under the same lock on the tree as the
    /// Firefox and Chrome threads. IEUtil.loadData checks useIE and IEUtil.updateData checks
    /// ieInstalled and useIE itself.
    /// </summary>
    class Thread_loadUpdateIEBookmarks
    {
        /// <summary>
        /// Posting showProcessDlg with BeginInvoke lets the UI thread show the dialog while this
        /// thread goes on.
        /// </summary>
        public void load()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            // The tree lock is held only while the data is read. The tree and menu refresh run
            // after it is released.
            lock (Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    IEUtil.loadData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    // The error is shown and swallowed so that the refresh and hideProcessDlg
                    // below still run.
                    MessageBox.Show(LanguageUtil.translate("读取IE收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }

        /// <summary>
        /// This follows the same order as load, calling updateData in place of loadData.
        /// </summary>
        public void update()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            lock (Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    IEUtil.updateData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LanguageUtil.translate("更新IE收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }
    }
}
