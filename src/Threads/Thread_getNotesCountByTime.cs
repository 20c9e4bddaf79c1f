/*
 * Fetches note counts from the remote proxy and hands the resulting array to the main form: per
 * month for a whole year, or per day for one month. run() marks the main form busy, holds the
 * shared remote-call mutex around the proxy call, and clears the busy flag afterwards; any error
 * from the call or the refresh is logged, not rethrown.
 */
using System;
using velveTo.Forms;
using XMUtils.Utils;
using velveTo.Public;

namespace velveTo.Threads
{
    class Thread_getNotesCountByTime
    {
        private int _year;
        /// <summary>
        /// -1 means no month was given: the one-argument constructor leaves it as is, and run()
        /// then asks for the per-month counts of the whole year.
        /// </summary>
        private int _month = -1;
        public Thread_getNotesCountByTime(int year)
        {
            _year = year;
        }
        public Thread_getNotesCountByTime(int year,int month)
        {
            _year = year;
            _month = month;
        }
        public void run()
        {
            Program.frmMain.setBackgroundBusy(true);
            try
            {
                Program.mutexCallRemote.WaitOne();
                Logger.log("Thread_getNotesCountByTime locked the mutex");
                long[] noteInfo;
                if (_month == -1)
                {
                    noteInfo = Program.getProxy().getPrivateNotesCountOfMonth(_year, Program.key);
                }
                else
                {
                    noteInfo = Program.getProxy().getPrivateNotesCountOfDay(_year, _month, Program.key);
                }
                Program.frmMain.refreshNoteCount(_year, _month, noteInfo);
            }
            catch (Exception e)
            {
                Logger.log("抱歉，统计记事数目出错：" + e.Message);
            }
            finally
            {
                Program.mutexCallRemote.ReleaseMutex();
                Logger.log("Thread_getNotesCountByTime released the mutex");
            }
            Program.frmMain.setBackgroundBusy(false);
        }
    }
}
