/*
 * Polls the remote service in an endless loop. Each cycle holds Program.mutexCallRemote while it
 * queues the current user's new messages in MessageManager's shared list and sends the friends'
 * display statuses to the main form's icons. It then releases the mutex and sleeps for
 * MultiUtils.CommRemote_Interval. SOAP error code 1004 forces a disconnect; other failures are
 * logged and the loop continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velveTo.Helper;
using velveTo.MemEntity;
using velveTo.Public;
using XMUtils.Utils;
using obbeRa;
using System.Web.Services.Protocols;
using velveTo.Enum;

namespace velveTo.Threads
{
	class Thread_commWithRemote
	{
		#region 函数

		public void run()
		{
			#region
			while (true)
			{
				// Blocks until no other thread that takes this mutex is making remote calls.
				Program.mutexCallRemote.WaitOne();
				Logger.log("Thread_commWithRemote locked the mutex");

				try
				{
					#region 交换消息
					Message[] msgs_remote = Program.getProxy().getMessageOfCurrentUser(Program.key);
					if (msgs_remote != null)
					{
						foreach (Message msg_remote in msgs_remote)
						{
							// Ids already recorded as dealt with are skipped, so a message the
							// server returns again is not queued again.
							bool isAlreadyHandled = false;
							lock (MessageManager.UniqueInstance._dealed_msgIDs)
							{
								isAlreadyHandled = MessageManager.UniqueInstance._dealed_msgIDs.Contains(msg_remote.id);
							}
							if (!isAlreadyHandled)
							{
								bool isExists = false;
								// Duplicate check by id against messages still queued; if id 7 is
								// already queued, a second copy from this poll is dropped.
								lock (MessageManager.UniqueInstance._msgs)
								{
									foreach (LocalMessage msg in MessageManager.UniqueInstance._msgs)
									{
										if (msg_remote.id == msg._msg.id)
										{
											isExists = true;
											break;
										}
									}
									// The add runs under the same lock as the duplicate check and
									// the other threads' removals.
									if (!isExists)
									{
										MessageManager.UniqueInstance._msgs.Add(new LocalMessage(msg_remote));
									}
								}
							}
						}
					}
					#endregion

					#region 刷新被定时通报客户端状态的好友的头像
					int[] friendIDs = new int[BufferManager.UniqueInstance.friendInfos.Count];
					for (int index = 0; index < friendIDs.Length; index++)
					{
						friendIDs[index] = BufferManager.UniqueInstance.friendInfos[index].friend_id;
					}
					Display_Status[] displayStatuses = Program.getProxy().getUserDisplayStatusBatch(friendIDs,Program.key);

					Dictionary<int, Display_Status> user_id_displayStatus = new Dictionary<int, Display_Status>();
					// Pairs status i with friend id i, so the map relies on the batch reply
					// keeping request order; a repeated friend id makes Add throw, which the
					// general catch logs.
					for (int index = 0; index < friendIDs.Length; index++)
					{
						user_id_displayStatus.Add(friendIDs[index],displayStatuses[index]);
					}		
					if (!Program.frmMain.IsDisposed) Program.frmMain.updateFriendIcon(user_id_displayStatus);
					#endregion

				}
				catch (SoapException ex)
				{
					SoapExceptionUtil util = new SoapExceptionUtil(ex);

					// Only code 1004 leads to a forced disconnect, with the OtherSiteLogin reason.
					if (util.ErrorCode == 1004)
					{
						if (!Program.frmMain.IsDisposed) Program.frmMain.forcedDisconnect(DisconnectReason.OtherSiteLogin);
					} 
					else
					{
						Logger.log(util.ErrorMessage);
					}
				}
				catch (Exception ex)
				{
					Logger.log(ex.Message);
				}
				finally
				{
					// Released before sleeping so other remote calls can run during the interval,
					// and also when needReconnect aborts this thread inside forcedDisconnect.
					Program.mutexCallRemote.ReleaseMutex();
					Logger.log("Thread_commWithRemote released the mutex");
				}

				// The wait runs outside the mutex, and the loop has no exit condition.
				System.Threading.Thread.Sleep(MultiUtils.CommRemote_Interval);
			}
			#endregion
		}

		#endregion
	}
}
