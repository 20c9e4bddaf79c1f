using System;
using obbeRa;
using XMUtils.Utils;

namespace velveTo.Threads
{
    /// <summary>
    /// Background job that reloads the friend groups of the current user once and rebuilds the
    /// friend tree (and the friend buffer) from them.
    /// </summary>
    class Thread_refreshFriendList
    {
        public void run()
        {
            Program.frmMain.setBackgroundBusy(true);
            try
            {
                FriendGroup[] groups;
                Program.mutexCallRemote.WaitOne();
                Logger.log("Thread_refreshFriendList locked the mutex");
                try
                {
                    groups = Program.getProxy().getFriendGroups(Program.key);
                }
                finally
                {
                    Program.mutexCallRemote.ReleaseMutex();
                    Logger.log("Thread_refreshFriendList released the mutex");
                }
                // refreshFriendList marshals itself onto the UI thread.
                Program.frmMain.refreshFriendList(groups);
            }
            catch (Exception e)
            {
                Logger.log("刷新好友列表出错：" + e.Message);
            }
            Program.frmMain.setBackgroundBusy(false);
        }
    }
}
