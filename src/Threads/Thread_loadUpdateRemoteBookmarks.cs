/*
 * Runs the remote bookmark load or update the same way as the Firefox worker: the progress dialog
 * is queued on the UI thread, the work is done under the lock on the in-memory root, then the tree
 * and menu are refreshed and the dialog is hidden.
 */
using System;
using System.Windows.Forms;
using velveTo.Entity;
using velveTo.Extentions;
using velveTo.Helper;
using velveTo.Public;

namespace velveTo.Threads
{
    class Thread_loadUpdateRemoteBookmarks
    {
        public void load()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            lock (Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    RemoteUtil.loadData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    // RemoteUtil.loadData logs a failure of the remote call and rethrows it, so it
                    // reaches this dialog too.
                    MessageBox.Show(LanguageUtil.translate("读取远程收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }

        public void update()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            lock (Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    // updateData logs and swallows failures of single add, update and delete
                    // calls, so those never reach this dialog; a rejected parent id of 0 does.
                    RemoteUtil.updateData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LanguageUtil.translate("更新远程收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // As in load, this is reached whether or not the update failed.
            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }
    }
}
