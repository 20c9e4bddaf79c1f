/*
 * Reloads the current user's note tags and today's notes from the server and pushes each list to
 * the main form as soon as it arrives. It follows the same pattern as the other remote-call
 * classes: the busy flag is set, the global mutex is taken, work runs inside a try block, and then
 * both are released.
 */
using System;
using velveTo.Entity;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Threads
{
    class Thread_refreshNoteList
    {
        public void run()
        {
            Program.frmMain.setBackgroundBusy(true);                   
            Program.mutexCallRemote.WaitOne();
            Logger.log("Thread_refreshNoteList locked the mutex");

            try
            {
                obbeRa.PrivateNoteTag[] noteTags = Program.getProxy().getPrivateNoteTagsOfCurrentUser(Program.key);
                //若放置在后续SECTION中，可让用户尽快显示出记事本列表 -
                //Remote与Local版本暂先在此处显示记事本列表
                Program.frmMain.refreshNoteTagList(noteTags);

                // Midnight to the next midnight in local time. At 15:00 on any day, start is that
                // day's 00:00 and end is the following 00:00.
                DateTime dt_start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dt_end = dt_start.AddDays(1);
                obbeRa.PrivateNote[] notes = Program.getProxy().getPrivateNotesByTime(dt_start, dt_end, Program.key);

                Program.frmMain.refreshNoteList(notes);

            }
            catch (Exception e)
            {
                // If the note fetch fails, the tag list refreshed earlier stays on screen.
                Logger.log(e.Message);
            }

            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_refreshNoteList released the mutex");

            Program.frmMain.setBackgroundBusy(false);
        }

    }
}
