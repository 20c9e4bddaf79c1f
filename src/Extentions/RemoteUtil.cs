/*
 * Merges a user's remote bookmark tree into the in-memory folder tree, and pushes pending
 * in-memory changes back to the remote service through Program.getProxy(). loadData walks the
 * remote tree depth-first, matching children by name and adding the ones with no match. updateData
 * walks the memory tree and acts on each item's status[0], the slot this class reads and writes
 * for the remote store. Both walks share the static counters used for the progress text and reset
 * them first. The whole load, and each remote add call, run while Program.mutexCallRemote is held.
 */
using System;
using System.Web.Services.Protocols;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Helper;
using velveTo.Public;
using obbeRa;
using XMUtils.Utils;

namespace velveTo.Extentions
{
    class RemoteUtil
    {
        /// <summary>
        /// Running totals for the progress text, shared by the load and update walks and reset at
        /// the start of each.
        /// </summary>
        private static int count_folder = 0;
        private static int count_bookmark = 0;
        /// <summary>
        /// The whole remote tree is fetched in one call and then merged, so the mutex stays held
        /// through the merge and its progress updates as well.
        /// </summary>
        public static void loadData(MemPriFolder memPriFolderRoot)
        {
            count_folder = 0;
            count_bookmark = 0;
            // Serializes remote calls with the other users of mutexCallRemote. The release is in
            // the finally, so it is reached on failure too.
            Program.mutexCallRemote.WaitOne();
            Logger.log("RemoteUtil locked the mutex");
            try
            {
                // Program.key is passed with every remote call in this class.
                PrivateFolder remotePriFolderRoot = Program.getProxy().getAllBookmarksOfCurrentUser(Program.key);
                doLoadData(remotePriFolderRoot, memPriFolderRoot);
            }
            catch (Exception e)
            {
                // Rethrown, so the caller's catch tells the user, as for the other stores. Items
                // merged before the failure stay in the tree.
                Logger.log(e.Message);
                throw;
            }
            finally
            {
                Program.mutexCallRemote.ReleaseMutex();
                Logger.log("RemoteUtil released the mutex");
            }
        }

        /// <summary>
        /// The thread classes pass the root MemPriFolder here, and its null data sends the walk
        /// straight to its children. Unlike loadData this takes no lock itself; the mutex is taken
        /// only around the add calls in doUpdateData.
        /// </summary>
        public static void updateData(object obj)
        {
            count_folder = 0;
            count_bookmark = 0;
            doUpdateData(obj);
        }

        /// <summary>
        /// Depth-first: each remote subfolder is merged and recursed into before the bookmarks of
        /// the current level are merged, so the folder count rises ahead of the bookmark count.
        /// </summary>
        private static void doLoadData(PrivateFolder currentFolder, MemPriFolder currentMemFolder)
        {
            foreach (PrivateFolder subFolder in currentFolder.subFolders)
            {
                MemPriFolder subMemFolder = null;
                // Matching is by exact name only, and the first match wins. Example: if the remote
                // side has two subfolders named A with ids 5 and 7 and memory has one A, both
                // match that A, it ends with id 7, and both remote subtrees are merged into it.
                foreach (MemPriFolder subMemFolderI in currentMemFolder.subFolders)
                {
                    if (subMemFolderI.data.name == subFolder.name)
                    {
                        subMemFolder = subMemFolderI;
                        // On a match the remote id, pid and remark overwrite the memory values,
                        // and only slot 0 of the status changes.
                        subMemFolder.data.id = subFolder.id;
                        subMemFolder.data.pid = subFolder.pid;
                        subMemFolder.data.remark = subFolder.remark;
                        subMemFolder.status[0] = Syn_status.Synchronized;
                        break;
                    }
                }
                // No match: the remote folder object itself becomes the new node's data.
                if (subMemFolder == null)
                {
                    subMemFolder = new MemPriFolder(currentMemFolder);

                    subMemFolder.data = subFolder;

                    currentMemFolder.subFolders.Add(subMemFolder);
                    // Every store slot is marked Need_New, then slot 0 is set back to Synchronized
                    // because the item came from the remote store.
                    for (int i = 0; i < MultiUtils.STORE_COUNT; i++ )
                    {
                        subMemFolder.status[i] = Syn_status.Need_New;
                    }
                    subMemFolder.status[0] = Syn_status.Synchronized;
                }
                count_folder++;
                Program.frmMain.updateProcessInfo("加载远程收藏夹：" + MultiUtils.generateProcessInfo(count_folder,count_bookmark));
                // Recursing with the memory node just found or created keeps the two trees aligned
                // level by level.
                doLoadData(subFolder, subMemFolder);
            } // foreach
            foreach (Bookmark bookmark in currentFolder.bookmarks)
            {
                MemBookmark memBookmark = null;
                foreach (MemBookmark memBookmarkI in currentMemFolder.bookmarks)
                {
                    // Bookmarks match by name within the current folder, with the same first-match
                    // rule as folders; on a match id, remark and share are copied, but privatefid
                    // is not.
                    if (memBookmarkI._data.name == bookmark.name)
                    {
                        memBookmark = memBookmarkI;
                        memBookmark._data.id = bookmark.id;
                        memBookmark._data.remark = bookmark.remark;
                        memBookmark._data.share = bookmark.share;
                        memBookmark.status[0] = Syn_status.Synchronized;
                        break;
                    }
                }
                if (memBookmark == null)
                {
                    memBookmark = new MemBookmark(bookmark, currentMemFolder);
                    currentMemFolder.bookmarks.Add(memBookmark);
                    for (int i = 0; i < MultiUtils.STORE_COUNT; i++ )
                    {
                        memBookmark.status[i] = Syn_status.Need_New;
                    }
                    memBookmark.status[0] = Syn_status.Synchronized;
                }
                count_bookmark++;
                Program.frmMain.updateProcessInfo("加载远程收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            } // foreach
        }

        /// <summary>
        /// Dispatch uses the exact runtime type, so an object of any other type, a subclass
        /// included, passes through with no effect.
        /// </summary>
        private static void doUpdateData(object obj)
        {
            if (obj.GetType() == typeof(MemPriFolder))
            {
                MemPriFolder memPriFolder = (MemPriFolder)obj;

                // A folder with null data is treated as the root: it has no remote counterpart, is
                // not counted, and its children are visited whatever their state.
                if (memPriFolder.data == null ){
                    foreach (MemPriFolder subMemPriFolder in memPriFolder.subFolders)
                    {
                        doUpdateData(subMemPriFolder);
                    }
                    foreach (MemBookmark memBookmark in memPriFolder.bookmarks)
                    {
                        doUpdateData(memBookmark);
                    }
                    
                    return;
                }

                // Cleared when the folder's own add fails or when it is marked for deletion, which
                // stops the walk below it.
                bool isRecursive = true;
                switch (memPriFolder.status[0])
                {
                    case Syn_status.Need_New:
                        // pid is taken from the parent; a parent with null data is the root, so a
                        // null pid marks a top-level folder.
                        if (memPriFolder.parent.data != null)
                        {
                            memPriFolder.data.pid = memPriFolder.parent.data.id;
                        }
                        else
                        {
                            memPriFolder.data.pid = null;
                        }
                        // A parent id of 0 is rejected before any remote call. The exception is
                        // not caught in this method, so it ends the whole walk and reaches the
                        // caller.
                        if (memPriFolder.data.pid != null)
                        {
                            if (memPriFolder.data.pid == 0)
                            {
                                throw new Exception("父文件夹的id不能为0");
                            }
                        }
                        Program.mutexCallRemote.WaitOne();
                        Logger.log("RemoteUtil locked the mutex");
                        try
                        {
                            // The returned id is stored before the children are visited, so their
                            // pid and privatefid pick up the new value.
                            memPriFolder.data.id = Program.getProxy().addPrivateFolder(memPriFolder.data, Program.key);
                            memPriFolder.status[0] = Syn_status.Synchronized;
                        }
                        catch (Exception e)
                        {
                            // The folder stays Need_New for the next update, and so do its
                            // children, which need its id.
                            Logger.log(e.Message);
                            isRecursive = false;
                        }
                        Program.mutexCallRemote.ReleaseMutex();
                        Logger.log("RemoteUtil released the mutex");
                        break;
                    // pid is recomputed from the parent before sending. On failure the status
                    // stays Need_Update and the children are still visited.
                    case Syn_status.Need_Update:
                        if (memPriFolder.parent.data != null)
                        {
                            memPriFolder.data.pid = memPriFolder.parent.data.id;
                        }
                        else
                        {
                            memPriFolder.data.pid = null;
                        }
                        try
                        {
                            Program.getProxy().updatePrivateFolder(memPriFolder.data, Program.key);
                            memPriFolder.status[0] = Syn_status.Synchronized;
                        }
                        catch (Exception e)
                        {
                            Logger.log(e.Message);
                        }
                        break;
                    // The status becomes Deleted only on success and otherwise stays Need_Delete.
                    // Either way the children are not visited, so their statuses are left
                    // unchanged.
                    case Syn_status.Need_Delete:
                        try
                        {
                            Program.getProxy().delPrivateFolder(memPriFolder.data.id, Program.key);
                            memPriFolder.status[0] = Syn_status.Deleted;
                        }
                        catch (Exception e)
                        {
                            Logger.log(e.Message);
                        }
                        isRecursive = false;
                        break;
                    // A folder already Deleted is skipped with its whole subtree, but is still
                    // counted.
                    case Syn_status.Deleted:
                        isRecursive = false;
                        break;
                    case Syn_status.Synchronized:
                        break;
                }
                // Every non-root folder is counted once, whatever its status, before its children.
                count_folder++;
                Program.frmMain.updateProcessInfo("更新远程收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                if (isRecursive)
                {
                    foreach (MemPriFolder subMemPriFolder in memPriFolder.subFolders)
                    {
                        doUpdateData(subMemPriFolder);
                    }
                    foreach (MemBookmark memBookmark in memPriFolder.bookmarks)
                    {
                        doUpdateData(memBookmark);
                    }
                }
            }
            else if (obj.GetType() == typeof(MemBookmark))
            {
                MemBookmark memBookmark = (MemBookmark)obj;
                switch (memBookmark.status[0])
                {
                    // Same steps as a new folder, with privatefid taking the parent folder's id; a
                    // failed add leaves the bookmark Need_New.
                    case Syn_status.Need_New:
                        if (memBookmark.parent.data != null)
                        {
                            memBookmark._data.privatefid = memBookmark.parent.data.id;
                        }
                        else
                        {
                            memBookmark._data.privatefid = null;
                        }
                        if (memBookmark._data.privatefid != null)
                        {
                            if (memBookmark._data.privatefid == 0)
                            {
                                throw new Exception("父文件夹的id不能为0");
                            }
                        }
                        Program.mutexCallRemote.WaitOne();
                        Logger.log("RemoteUtil locked the mutex");
                        try
                        {
                            memBookmark._data.id = Program.getProxy().addBookmark(memBookmark._data, Program.key);
                            memBookmark.status[0] = Syn_status.Synchronized;
                        }
                        catch (Exception e)
                        {
                            Logger.log(e.Message);
                        }
                        Program.mutexCallRemote.ReleaseMutex();
                        Logger.log("RemoteUtil released the mutex");
                        break;
                    case Syn_status.Need_Update:
                        if (memBookmark.parent.data != null)
                        {
                            memBookmark._data.privatefid = memBookmark.parent.data.id;
                        }
                        else
                        {
                            memBookmark._data.privatefid = null;
                        }
                        try
                        {
                            Program.getProxy().updateBookmark(memBookmark._data, Program.key);
                            memBookmark.status[0] = Syn_status.Synchronized;
                        }
                        catch (Exception e)
                        {
                            Logger.log(e.Message);
                        }
                        break;
                    // A failed delete leaves the status at Need_Delete, so the next update reaches
                    // this case again.
                    case Syn_status.Need_Delete:
                        try
                        {
                            Program.getProxy().delBookmark(memBookmark._data.id, Program.key);
                            memBookmark.status[0] = Syn_status.Deleted;
                        }
                        catch (Exception e)
                        {
                            Logger.log(e.Message);
                        }
                        break;
                    case Syn_status.Synchronized:
                        break;
                    case Syn_status.Deleted:
                        break;
                }
                // Each bookmark visited adds one, whatever its status.
                count_bookmark++;
                Program.frmMain.updateProcessInfo("更新远程收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            } // if
        } // function update
    } // class
}
