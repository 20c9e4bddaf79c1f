/*
 * Loads or updates one browser's bookmarks into the main form's private folder tree on a worker
 * thread. Both methods follow the same order: show the progress dialog through BeginInvoke, run
 * the ChromeUtil call while holding a lock on _memPriFoldersRoot, report any error in a message
 * box, then redraw the folder tree and the all-bookmarks menu and hide the dialog.
 */
using System;
using velveTo.Extentions;
using velveTo.Public;
using obbeRa;
using System.Windows.Forms;
using System.Data.SQLite;
using Newtonsoft.Json;
using velveTo.Forms;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Helper;

namespace velveTo.Threads
{
    class Thread_loadUpdateChromeBookmarks
    {
        public void load()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            // Locking the shared root serialises this work with any other code locking the same
            // object; the redraw runs only after the lock is released.
            lock(Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    ChromeUtil.loadData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception e)
                {
                    // After an error the tree is still redrawn, showing whatever state loadData
                    // left behind.
                    MessageBox.Show(LanguageUtil.translate("读取Chrome收藏夹出错") + ": " + e.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                    ChromeUtil.updateData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception e)
                {
                    MessageBox.Show(LanguageUtil.translate("更新Chrome收藏夹出错") + ": " + e.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }

        
    }
}
