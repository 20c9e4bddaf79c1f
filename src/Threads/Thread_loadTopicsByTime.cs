/*
 * Fetches a user's topics between two times through the remote proxy and hands them to the main
 * form, holding the shared remote-call mutex around the call and flagging the form busy
 * throughout.
 */
using System;
using obbeRa;
using XMUtils.Utils;

namespace velveTo.Threads
{
  internal class Thread_loadTopicsByTime
  {
    private int _userID;
    private DateTime _begin, _end;

    public Thread_loadTopicsByTime(int userID,DateTime begin,DateTime end)
    {
      _userID = userID;
      _begin = begin;
      _end = end;
    }

    public void run()
    {
      Program.frmMain.setBackgroundBusy(true);
      // Blocks until no other holder of this mutex is mid-call.
      Program.mutexCallRemote.WaitOne();
      Logger.log("Thread_loadTopicsByTime locked the mutex");
      try
      {
        Topic[] topics = Program.getProxy().getTopicsByTime(this._userID, this._begin, this._end,Program.key);
        Program.frmMain.refreshFriendTopics(topics);
      }
      catch (Exception ex)
      {
        // A failure is only logged, so the form's topic list is left unchanged.
        Logger.log(ex.Message);
      }
      // Sits after the catch, so the mutex is released even when the call or refresh throws.
      Program.mutexCallRemote.ReleaseMutex();
      Logger.log("Thread_loadTopicsByTime released the mutex");
      Program.frmMain.setBackgroundBusy(false);
    }
  }
}
