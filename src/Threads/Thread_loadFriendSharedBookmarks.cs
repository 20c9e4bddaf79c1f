/*
 * Fetches one friend's shared bookmarks from the server and hands them to the main form. The
 * remote call is serialized through the global mutex used by other remote-calling classes, and the
 * main form's busy flag brackets the whole run.
 */
using System;
using obbeRa;
using XMUtils.Utils;

namespace velveTo.Threads
{
    class Thread_loadFriendSharedBookmarks
    {
        private int _friend_id;

        public Thread_loadFriendSharedBookmarks(int friend_id)
        {
            _friend_id = friend_id;            
        }

        public void run()
        {
            Program.frmMain.setBackgroundBusy(true);                   
            // Blocks until no other remote call holds the mutex. The mutex is released after the
            // try block, so failures are logged and the mutex is still freed.
            Program.mutexCallRemote.WaitOne();
            Logger.log("Thread_loadFriendSharedBookmarks locked the mutex");

            try
            {
                //从服务端重新下载                                
                Bookmark[] bookmarks = Program.getProxy().getSharedBookmarksOfUser(_friend_id, Program.key);
                Program.frmMain.refreshFriendSharedBookmarks(bookmarks);

            }
            catch (Exception e)
            {
                // Only the message is kept, and the refresh call is skipped when the fetch throws.
                Logger.log(e.Message);
            }

            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_loadFriendSharedBookmarks released the mutex");

            Program.frmMain.setBackgroundBusy(false);           
        }

    }
}
