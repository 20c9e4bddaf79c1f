/*
 * Loads notes through the remote proxy and hands them to the main form. Each constructor fills
 * only the fields one load method reads: begin, end and dataUsage for loadByTime, keywords,
 * searchType and dataUsage for loadByKeywords, tags and dataUsage for loadByTags, and the list
 * item for loadByTagItem. Every load method marks the form busy, holds Program.mutexCallRemote
 * around its remote calls and clears the busy flag at the end. Failures are logged rather than
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velveTo.Public;
using obbeRa;
using velveTo.Enum;
using XMUtils.Utils;

namespace velveTo.Threads
{
    /// <summary>
    /// 此类的线程用于按时间、标签或关键字装载记事列表
    /// </summary>
    class Thread_loadNotes
    {
        DateTime begin;
        DateTime end;
        string keywords;
        SearchType searchType;
        ListViewItem tagItem;
        List<PrivateNoteTag> tags;
        /// <summary>
        /// display sends results to the note list and export to the export routine; any other value
        /// leaves fetched notes unused. loadByTags exports regardless.
        /// </summary>
        DataUsage dataUsage;

        public Thread_loadNotes(DateTime begin, DateTime end,DataUsage dataUsage)
        {
            this.begin = begin;
            this.end = end;
            this.dataUsage = dataUsage;
        }

        public Thread_loadNotes(ListViewItem tagItem)
        {
            this.tagItem = tagItem;
        }

        public Thread_loadNotes(String keywords, SearchType searchType,DataUsage dataUsage)
        {
            this.keywords = keywords;
            this.searchType = searchType;
            this.dataUsage = dataUsage;
        }

        public Thread_loadNotes(List<PrivateNoteTag> tags,DataUsage dataUsage)
        {
            this.tags = tags;
            this.dataUsage = dataUsage;
        }

        public void loadByTime()
        {
            Program.frmMain.setBackgroundBusy(true);

            Program.mutexCallRemote.WaitOne();
            Logger.log("Thread_loadNotesByTime locked the mutex");

            // Exceptions from the fetch or the form calls are caught here, so the mutex release
            // after the block is still reached.
            try
            {
                PrivateNote[] notes = Program.getProxy().getPrivateNotesByTime(begin, end, Program.key);               
                if (dataUsage==DataUsage.display)
                {
                    Program.frmMain.refreshNoteList(notes);
                }
                else if(dataUsage==DataUsage.export)
                {
                    Program.frmMain.ExportNotes(new List<PrivateNote>(notes));
                }                
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
            }

            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_loadNotesByTime released the mutex");

            Program.frmMain.setBackgroundBusy(false);

        }

        public void loadByTags()
        {
            Program.frmMain.setBackgroundBusy(true);

            // Notes from all tags are gathered into one list; a note found under several tags
            // appears once per tag.
            List<PrivateNote>result = new List<PrivateNote>();
            Program.mutexCallRemote.WaitOne();
            Logger.log("Thread_loadNotesByTag locked the mutex");

            foreach (PrivateNoteTag tag in tags)
            {
                // Each tag has its own try, so one failed call drops only that tag's notes.
                try
                {
                    PrivateNote[] tagNotes = null;
                    // A null entry is sent as id -1; loadByTagItem labels the same null case with
                    // MultiUtils.allNoteWithoutTag.
                    if (tag != null)
                    {
                        tagNotes = Program.getProxy().getPrivateNotesOfTag(tag.id, Program.key);
                    }
                    else
                    {
                        tagNotes = Program.getProxy().getPrivateNotesOfTag(-1, Program.key);
                    }
                    if (tagNotes != null)
                    {
                        foreach (PrivateNote note in tagNotes)
                        {
                            result.Add(note);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.log("exception: " + e.Message);
                }
            }
            // The mutex is released before exporting, so the export runs without holding it.
            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_loadNotesByTag released the mutex");

            try
            {
                // Always exports, whatever dataUsage holds.
                Program.frmMain.ExportNotes(result);
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
            }

            Program.frmMain.setBackgroundBusy(false);
        }

        public void loadByTagItem()
        {
            Program.frmMain.setBackgroundBusy(true);

            try
            {
                // The cast comes before WaitOne, so a Tag of another type is caught by the outer
                // handler without the mutex ever being taken or released.
                PrivateNoteTag tag = (PrivateNoteTag)tagItem.Tag;

                Program.mutexCallRemote.WaitOne();
                Logger.log("Thread_loadNotesByTag locked the mutex");

                try
                {
                    PrivateNote[] notes = null;
                    if (tag != null)
                    {
                        notes = Program.getProxy().getPrivateNotesOfTag(tag.id, Program.key);
                    }
                    else
                    {
                        notes = Program.getProxy().getPrivateNotesOfTag(-1, Program.key);
                    }
                    Program.frmMain.refreshNoteList(notes);
                    if (tag != null)
                    {
                        // The item's label becomes the tag name with the note count, e.g. Work(12)
                        // for twelve notes.
                        Program.frmMain.setListViewItemText(tagItem, tag.name + "(" + notes.Length + ")");
                    }
                    else
                    {
                        Program.frmMain.setListViewItemText(tagItem, MultiUtils.allNoteWithoutTag + "(" + notes.Length + ")");
                    }
                }
                catch (Exception e)
                {
                    Logger.log("exception: " + e.Message);
                }
                // Reached after the inner catch, so an error in the fetch or the form calls still
                // releases the mutex.
                Program.mutexCallRemote.ReleaseMutex();
                Logger.log("Thread_loadNotesByTag released the mutex");
            }
            catch (Exception e)
            {
                Logger.log("抱歉，读取记事列表出错：" + e.Message);
            }

            Program.frmMain.setBackgroundBusy(false);
        }

        public void loadByKeywords()
        {
            Program.frmMain.setBackgroundBusy(true);

            Program.mutexCallRemote.WaitOne();
            Logger.log("Thread_loadNotesByTime locked the mutex");

            try
            {
                PrivateNote[] notes = null;
                // Any searchType other than byContent or byTitle leaves notes null.
                if (searchType == SearchType.byContent)
                {
                    notes = Program.getProxy().searchNotesByText(keywords, Program.key);
                }
                else if (searchType == SearchType.byTitle)
                {
                    notes = Program.getProxy().searchNotesByTitle(keywords, Program.key);
                }

                if (dataUsage == DataUsage.display)
                {
                    Program.frmMain.refreshNoteList(notes);
                }
                else if(dataUsage==DataUsage.export)
                {
                    Program.frmMain.ExportNotes(new List<PrivateNote>(notes));
                }

            }
            catch (Exception e)
            {
                Logger.log(e.Message);
            }

            Program.mutexCallRemote.ReleaseMutex();
            Logger.log("Thread_loadNotesByTime released the mutex");

            Program.frmMain.setBackgroundBusy(false);
        }        
    }
}
