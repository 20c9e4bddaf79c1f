using System;
using System.Windows.Forms;
using velveTo.Entity;
using velveTo.Extentions;
using velveTo.Public;
using velveTo.Helper;

namespace velveTo.Threads
{
    /// <summary>
    /// Loads or updates every store in turn (IE, Firefox, Chrome, then the remote service when
    /// online) under one progress dialog and one lock on the tree. A store runs only when its use
    /// flag is set, as its own buttons are enabled only then; the utils still make their own
    /// installed checks. Each store has its own try/catch with the single-store thread's message,
    /// so one failing store does not stop the others.
    /// </summary>
    class Thread_loadUpdateAllBookmarks
    {
        public void load()
        {
            Program.frmMain.BeginInvoke(new MethodInvoker(Program.frmMain.showProcessDlg));

            lock (Program.frmMain._memPriFoldersRoot)
            {
                MemPriFolder root = Program.frmMain._memPriFoldersRoot;
                if (Configuration.useIE)
                {
                    runStore(delegate { IEUtil.loadData(root); }, "读取IE收藏夹出错", MessageBoxIcon.Asterisk);
                }
                if (Configuration.useFirefox)
                {
                    runStore(delegate { FirefoxUtil.loadData(root); }, "读取Firefox收藏夹出错", MessageBoxIcon.Asterisk);
                }
                if (Configuration.useChrome)
                {
                    runStore(delegate { ChromeUtil.loadData(root); }, "读取Chrome收藏夹出错", MessageBoxIcon.Information);
                }
                if (!Program.frmMain.m_isOffLineUse && Configuration.useRemote)
                {
                    runStore(delegate { RemoteUtil.loadData(root); }, "读取远程收藏夹出错", MessageBoxIcon.Asterisk);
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
                MemPriFolder root = Program.frmMain._memPriFoldersRoot;
                if (Configuration.useIE)
                {
                    runStore(delegate { IEUtil.updateData(root); }, "更新IE收藏夹出错", MessageBoxIcon.Asterisk);
                }
                if (Configuration.useFirefox)
                {
                    try
                    {
                        FirefoxUtil.updateData(root);
                    }
                    catch (Exception ex)
                    {
                        // Same handling as Thread_loadUpdateFFBookmarks: a running Firefox gets
                        // its own prompt, which can be switched off through hideFFAlert.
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
                if (Configuration.useChrome)
                {
                    runStore(delegate { ChromeUtil.updateData(root); }, "更新Chrome收藏夹出错", MessageBoxIcon.Information);
                }
                if (!Program.frmMain.m_isOffLineUse && Configuration.useRemote)
                {
                    runStore(delegate { RemoteUtil.updateData(root); }, "更新远程收藏夹出错", MessageBoxIcon.Asterisk);
                }
            }

            Program.frmMain.updatePrivateFolderTree();
            Program.frmMain.updateShowAllBookmarksMenu();
            Program.frmMain.hideProcessDlg();
        }

        private static void runStore(MethodInvoker store, string errorText, MessageBoxIcon icon)
        {
            try
            {
                store();
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanguageUtil.translate(errorText) + ": " + ex.Message, LanguageUtil.translate("提示"), MessageBoxButtons.OK, icon);
            }
        }
    }
}
