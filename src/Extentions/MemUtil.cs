/*
 * Edits an in-memory tree of folders and bookmarks and keeps a per-store sync status on every
 * node. Each node's status array has one entry per store, from 0 to MultiUtils.STORE_COUNT - 1.
 * Move and modify calls first run a status check that only throws, then change the tree or the
 * data, then step every status through MultiUtils. Deletes only mark statuses. delMemObjIfNeeded
 * later takes out of the tree any node that is Deleted in every store.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velveTo.Entity;
using velveTo.Enum;
using velveTo.Public;

namespace velveTo.Extentions
{
    public class MemUtil
    {
        /// <summary>
        /// Starts the purge from the root folder held by Program.frmMain.
        /// </summary>
        public static void delMemObjIfNeeded()
        {
            delMemObjIfNeeded(Program.frmMain._memPriFoldersRoot);
        }

        /// <summary>
        /// 删除所有状态都是deleted的内存对象     
        /// </summary>
        private static void delMemObjIfNeeded(MemPriFolder folder)
        {
            // The loop bound is read again on each pass because removals shrink the list while it
            // runs.
            for (int i = 0; i < folder.subFolders.Count; i++)
            {
                MemPriFolder childFolder = folder.subFolders[i];
                // A child is removed only if its status is Deleted in every store; one other
                // status keeps it.
                bool needDel = true;
                for (int j = 0; j < MultiUtils.STORE_COUNT; j++)
                {
                    if (childFolder.status[j] != Syn_status.Deleted)
                    {
                        needDel = false;
                        break;
                    }
                }
                if (needDel)
                {
                    // Removing a folder drops its whole subtree with it, so its descendants are
                    // not visited.
                    folder.subFolders.Remove(childFolder);
                    // Steps back so the item that moved into slot i is checked. Example: with [A,
                    // B] and A removed, i goes from 0 to -1, then back to 0, where B now sits.
                    i--;
                }
                else
                {
                    // A kept folder is searched in turn, so deleted items at any depth are purged.
                    delMemObjIfNeeded(childFolder);
                }
            }
            // Bookmarks follow the same rule: a bookmark goes only if it is Deleted in every
            // store.
            for (int i = 0; i < folder.bookmarks.Count; i++)
            {
                MemBookmark bookmark = folder.bookmarks[i];
                bool needDel = true;
                for (int j = 0; j < MultiUtils.STORE_COUNT; j++)
                {
                    if (bookmark.status[j] != Syn_status.Deleted)
                    {
                        needDel = false;
                        break;
                    }
                }
                if (needDel)
                {
                    folder.bookmarks.Remove(bookmark);
                    i--;
                }
            }
        }

        /// <summary>
        /// The checks run in this order and throw before the tree changes: status, self, already
        /// under the target, name clash, then moving into its own subtree.
        /// </summary>
        public static void moveFolder(MemPriFolder folder, MemPriFolder newParentFolder)
        {
            try
            {
                // If the status of any store does not allow a move, this throws and the folder is
                // left unchanged.
                testMove(folder.status);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (folder == newParentFolder)
            {
                throw new Exception("不能将对象移动到自身");
            }
            if (folder.parent == newParentFolder)
            {
                // A target with no parent is the root, so a different message is used.
                if (newParentFolder.parent == null)
                {
                    throw new Exception(folder.data.name + "已经在根结点下");
                }
                throw new Exception(folder.data.name + "已经在" + newParentFolder.data.name + "下");
            }
            foreach (MemPriFolder child in newParentFolder.subFolders)
            {
                // The name match is exact, with no trimming.
                if (child.data.name == folder.data.name)
                {
                    throw new Exception("目标文件夹下已经存在名称为：" + folder.data.name + "的文件夹");
                }
            }
            // This asks whether the target lies below folder. Without it, folder would become its
            // own descendant and be cut off from the root.
            if (containsFolder(folder, newParentFolder))
            {
                throw new Exception("不能将一个文件夹移动到它的下层文件夹中");
            }
            // Unlinks from the old parent before relinking, so the folder is never in two lists at
            // once.
            folder.parent.subFolders.Remove(folder);
            newParentFolder.subFolders.Add(folder);
            folder.parent = newParentFolder;
            // The root has no data, so a folder moved under it gets a null pid.
            if (newParentFolder.data != null)
            {
                folder.data.pid = newParentFolder.data.id;
            }
            else
            {
                folder.data.pid = null;
            }
            //修改memPriFolder对象的各个status状态
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                // This runs only after testMove has passed, so no store can throw here partway
                // through the loop.
                folder.status[i] = MultiUtils.newStatusAfterUIMove(folder.status[i]);
            }
        }

        public static void moveBookmark(MemBookmark bookmark, MemPriFolder newParentFolder)
        {
            try
            {
                testMove(bookmark.status);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Unlike moveFolder, moving to the current parent is a silent no-op, not an error.
            if (bookmark.parent == newParentFolder)
            {
                return;
            }
            foreach (MemBookmark child in newParentFolder.bookmarks)
            {
                if (child._data.name == bookmark._data.name)
                {
                    throw new Exception("目标文件夹下已经存在名称为：" + bookmark._data.name + "的书签");
                }
            }
            bookmark.parent.bookmarks.Remove(bookmark);
            newParentFolder.bookmarks.Add(bookmark);
            bookmark.parent = newParentFolder;
            //修改bookmark对象的各个status状态               
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                bookmark.status[i] = MultiUtils.newStatusAfterUIMove(bookmark.status[i]);
            }
        }

        /// <summary>
        /// ancestor包含folder
        /// </summary>
        public static bool containsFolder(MemPriFolder ancestor, MemPriFolder folder)
        {
            // Walks up from folder to the root; ancestor counts as containing folder only as a
            // strict ancestor, so ancestor == folder gives false.
            if (folder.parent == null)
            {
                return false;
            }
            // Example: with root R > A > B, (A, B) finds B.parent == A and gives true. (B, A)
            // climbs from A to R, R has no parent, and it gives false.
            if (folder.parent.Equals(ancestor))
            {
                return true;
            }
            return containsFolder(ancestor, folder.parent);
        }

        /// <summary>
        /// Calls newStatusAfterUIMove only for any exception it throws; the results are thrown away
        /// and the array is not changed.
        /// </summary>
        public static void testMove(Syn_status[] status)
        {
            try
            {
                for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                {
                    MultiUtils.newStatusAfterUIMove(status[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does the same check as testMove, but for edits.
        /// </summary>
        public static void testModify(Syn_status[] status)
        {
            try
            {
                for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                {
                    MultiUtils.newStatusAfterUIModify(status[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void modifyFolder(MemPriFolder folder, string new_title, string new_remark)
        {
            // Only the empty string is rejected here.
            if (new_title == "")
            {
                throw new Exception("请输入新的文件夹名称");
            }
            testModify(folder.status);
            foreach (MemPriFolder sibling in folder.parent.subFolders)
            {
                // Siblings are matched against the trimmed title, but the untrimmed title is the
                // one stored. Example: "Docs " clashes with "Docs" yet is saved as "Docs ".
                if (sibling != folder && sibling.data.name == new_title.Trim())
                {
                    throw new Exception("同级文件夹中已经存在名称为" + new_title + "的文件夹");
                }
            }

            folder.data.name = new_title;
            // A null remark keeps the old remark.
            if (new_remark != null)
            {
                folder.data.remark = new_remark;
            }
            //修改memPriFolder对象的各个status状态
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                folder.status[i] = MultiUtils.newStatusAfterUIModify(folder.status[i]);
            }
        }

        public static void shareBookmark(MemBookmark bookmark, int share_status)
        {
            // When the value is unchanged, return early so the status is not touched.
            if (bookmark._data.share == share_status)
            {
                return;
            }
            bookmark._data.share = share_status;
            // Only the status for store 0 changes; the other stores keep theirs.
            bookmark.status[0] = MultiUtils.newStatusAfterUIModify(bookmark.status[0]);
        }
        public static void modifyBookmark(MemBookmark bookmark, string new_title, string new_url, string new_remark)
        {
            if (new_title == "")
            {
                throw new Exception("请输入新的文件夹名称");
            }
            if (new_url == "")
            {
                throw new Exception("请输入新的URL地址");
            }
            testModify(bookmark.status);
            foreach (MemBookmark sibling in bookmark.parent.bookmarks)
            {
                if (sibling != bookmark && sibling._data.name == new_title.Trim())
                {
                    throw new Exception("同级文件夹中已经存在名称为" + new_title.Trim() + "的文件夹");
                }
            }
            bookmark._data.name = new_title;
            bookmark._data.url = new_url;
            // Unlike modifyFolder, the remark is always overwritten, even with null.
            bookmark._data.remark = new_remark;
            //修改bookmark对象的各个status状态
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                bookmark.status[i] = MultiUtils.newStatusAfterUIModify(bookmark.status[i]);
            }
        }

        public static void delFolder(MemPriFolder folder)
        {
            // Only marks this folder; its subfolders and bookmarks keep their own statuses.
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                // A Need_New entry goes straight to Deleted, so that store needs no delete step.
                // Any other status becomes Need_Delete.
                if (folder.status[i] == Syn_status.Need_New)
                {
                    folder.status[i] = Syn_status.Deleted;
                }
                else
                {
                    folder.status[i] = Syn_status.Need_Delete;
                }
            }
        }
        public static void delBookmark(MemBookmark bookmark)
        {
            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
            {
                if (bookmark.status[i] == Syn_status.Need_New)
                {
                    bookmark.status[i] = Syn_status.Deleted;
                }
                else
                {
                    bookmark.status[i] = Syn_status.Need_Delete;
                }
            }
        }

        /// <summary>
        /// Sets one store's status on every folder and bookmark in the subtree, including
        /// memPriFolder itself. The store_id value is used as the index into each status array.
        /// </summary>
        public static void updateAllStatus(MemPriFolder memPriFolder, Store_ID store_id, Syn_status syn_status)
        {
            foreach (MemPriFolder childSubFolder in memPriFolder.subFolders)
            {
                // Children are updated before the folder itself. The end state is the same in any
                // order, since each node just gets syn_status.
                updateAllStatus(childSubFolder, store_id, syn_status);
            }
            memPriFolder.status[(int)store_id] = syn_status;
            foreach (MemBookmark childBookmark in memPriFolder.bookmarks)
            {
                childBookmark.status[(int)store_id] = syn_status;
            }
        }
    }
}
