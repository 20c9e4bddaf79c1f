/*
 * Polls the shared local message queue in a loop while the user is online, showing common messages
 * in an already open chat form for their sender. Each message it shows is deleted on the server,
 * removed from the queue and added to the handled-ID list. After each pass it sets the tray icon
 * blinking while anything is still queued, plays a sound for messages not yet alarmed, and sleeps
 * for a fixed interval.
 */
using System;
using System.Collections.Generic;
using velveTo.Helper;
using velveTo.Forms;
using velveTo.Public;
using velveTo.MemEntity;
using velveTo.DataEntity;
using System.Threading;

namespace velveTo.Threads
{
    class Thread_processLocalMsg
    {
        public void run()
        {
            // The online check at the top of each pass is the only way out of this loop, and
            // leaving it ends the thread.
            while (true)
            {
                if (!Program.frmMain.m_isUserOnline)
                {
                    return;
                }
                try
                {
                    if (MessageManager.UniqueInstance._msgs.Count > 0)
                    {
                        // Walking backwards means that removing the current item cannot shift the
                        // indices still to be visited.
                        for (int i = MessageManager.UniqueInstance._msgs.Count - 1; i >= 0; i--)
                        {
                            LocalMessage toDo = MessageManager.UniqueInstance._msgs[i];
                            // Messages of other types are never removed here, so they stay queued
                            // and keep the icon blinking.
                            if (toDo._msg.type == (int)MsgType.Common)
                            {
                                FrmChat chatForm = null;
                                // With no chat form open for the sender, the message stays queued
                                // and is tried again on the next pass.
                                chatForm = Program.frmMain.findChatForm(toDo._msg.sender_id);
                                //显示
                                if (chatForm != null)
                                {
                                    Program.frmMain.showMsgInChatForm(chatForm, toDo._msg, false);
                                    try
                                    {
                                        // The server-side delete is asynchronous. A failure is
                                        // only logged, and the message is still removed locally.
                                        Program.getProxy().delMessageAsync(toDo._msg.id, Program.key, new object());
                                    }
                                    catch (Exception ee)
                                    {
                                        XMUtils.Utils.Logger.log("删除服务器消息失败，可能会导致消息重复接收。" + ee.Message);
                                    }
                                    lock (MessageManager.UniqueInstance._msgs)
                                    {
                                        MessageManager.UniqueInstance._msgs.Remove(toDo);
                                    }
                                    lock (MessageManager.UniqueInstance._dealed_msgIDs)
                                    {
                                        // This check keeps each message id in the handled list at
                                        // most once.
                                        if (!MessageManager.UniqueInstance._dealed_msgIDs.Contains(toDo._msg.id))
                                        {
                                            MessageManager.UniqueInstance._dealed_msgIDs.Add(toDo._msg.id);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception) { }
                //刷新消息提醒
                try
                {
                    if (MessageManager.UniqueInstance._msgs.Count > 0)
                    {
                        Program.frmMain.setBlinkIcon(true, true);
                        Boolean playAlarm = false;
                        // Only the first unalarmed message is marked on each pass. For example,
                        // three new messages arriving together make the sound play on three
                        // successive passes, unless they are shown first.
                        foreach (LocalMessage queuedMsg in MessageManager.UniqueInstance._msgs)
                        {
                            if (!queuedMsg._alarmed)
                            {
                                playAlarm = true;
                                queuedMsg._alarmed = true;
                                break;
                            }
                        }
                        if (playAlarm)
                        {
                            MiscUtil.playSound("msg.wav");
                        }
                    }
                    else
                    {
                        Program.frmMain.setBlinkIcon(false, true);
                    }
                }
                catch (Exception) { }
                // This pause sets the polling rate, and it is skipped only when the user-offline
                // check returns.
                Thread.Sleep(MultiUtils.ProcessLocalMsg_Interval);
            }
        }

    }
}
