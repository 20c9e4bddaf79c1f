/*
 * Runs the Firefox bookmark load or update on a worker thread, showing the progress dialog first
 * and refreshing the folder tree and bookmarks menu afterwards. Both methods lock the in-memory
 * root, the same object the remote worker locks, so these jobs do not run on the tree at once.
 * Failures are shown in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;
using velveTo.Entity;
using velveTo.Extentions;
using velveTo.Public;
using velveTo.Helper;

namespace velveTo.Threads
{
    class Thread_loadUpdateFFBookmarks
    {
        public void load()
        {
            // BeginInvoke queues the dialog on the UI thread and returns at once, so the lock and
            // the load can start before the dialog appears.
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            lock (Program.frmMain._memPriFoldersRoot)
            {
                try
                {
                    FirefoxUtil.loadData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LanguageUtil.translate("读取Firefox收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Runs after the lock is released, and whether or not the load failed.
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
                    FirefoxUtil.updateData(Program.frmMain._memPriFoldersRoot);
                }
                catch (Exception ex)
                {
                    // The exact message "locked" marks the case where Firefox is running.
                    // Answering No to the prompt turns it off for later updates and saves the
                    // setting; Yes keeps it.
                    if (ex.Message == "locked")
                    {
                        if (!Configuration.hideFFAlert)
                        {
                            if (DialogResult.No == MessageBox.Show(LanguageUtil.translate("系统检测到Firefox正在运行。Firefox收藏夹只有在其关闭的情况下才能更新。\n下次是否提示本信息？"), LanguageUtil.translate("请关闭Firefox"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                            {
                                Configuration.hideFFAlert = true;
                                Configuration.saveToCfgFile();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(LanguageUtil.translate("更新Firefox收藏夹出错") + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }
    }
}
