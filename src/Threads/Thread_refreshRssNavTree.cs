/*
 * Refreshes the RSS navigation tree once while the main form shows busy and the remote-call mutex
 * is held. When offline it fetches only the public groups and passes null for the user's own.
 * Failures are logged, and the mutex and busy flag are then released.
 */
using System;
using XMUtils.Utils;

namespace velveTo.Threads
{
	class Thread_refreshRssNavTree
	{
		#region 函数

		public void run()
		{
			Program.frmMain.setBackgroundBusy(true);
			Program.mutexCallRemote.WaitOne();
			Logger.log("Thread_refreshRssNavTree locked the mutex");

			try
			{
				if (!Program.frmMain.m_isOffLineUse)
				{
					obbeRa.RssGroup[] myRssGroups = Program.getProxy().getRssGroupsOfCurrentUser(Program.key);
					obbeRa.RssGroup[] publicRssGroups = Program.getProxy().getPublicRssGroups(Program.key);
					Program.frmMain.refreshRssNavTree(myRssGroups, publicRssGroups);
				}
				else
				{
					obbeRa.RssGroup[] publicRssGroups = Program.getProxy().getPublicRssGroups(Program.key);
					Program.frmMain.refreshRssNavTree(null, publicRssGroups);				
				}
			}
			catch (Exception ex)
			{
				Logger.log(ex.Message);
			}

			// Runs after the catch, so the mutex is released even when a call fails.
			Program.mutexCallRemote.ReleaseMutex();
			Logger.log("Thread_refreshRssNavTree released the mutex");
            Program.frmMain.setBackgroundBusy(false);
		}

		#endregion
	}
}
