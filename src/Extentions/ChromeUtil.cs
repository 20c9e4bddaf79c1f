/*
 * Merges Chrome's JSON Bookmarks file with the in-memory bookmark tree, working only under the
 * bookmark bar root. loadData reads the file and merges its folders and links into the memory tree
 * by name. Matches are marked synchronized for Chrome, new items are marked as needed by every
 * other store, and each item's name path is kept as its Chrome_traceRoute. updateData reads the
 * file again and applies each memory item's Chrome status to the parsed JSON tree by looking up,
 * creating, moving or removing nodes along those routes, then writes the whole tree back. The
 * stored routes link the two trees between calls, so they are rewritten whenever a folder moves,
 * and two static counters feed the progress text of both walks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using velveTo.Public;
using XMUtils.Utils;
using obbeRa;
using velveTo.Entity;
using Newtonsoft.Json.Converters;
using Microsoft.Win32;

namespace velveTo.Extentions
{
    public class ChromeUtil
    {
        /// <summary>
        /// Running totals for the progress text of both the load and the update walk; updateData
        /// zeroes them but loadData does not, so a load keeps counting from earlier totals.
        /// </summary>
        private static int count_folder=0;
        private static int count_bookmark=0;

        /// <summary>
        /// Checks only the per-user install location under the local application data folder;
        /// returns null when no executable is there, otherwise the full path.
        /// </summary>
        public static string getExePathForSystem()
        {
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string path = localAppData + "\\Google\\Chrome\\Application\\chrome.exe";
            FileInfo file = new FileInfo(path);
            if (!file.Exists)
                return null;
            return path;
        }

        /// <summary>
        /// Returns null both when Chrome is not flagged as installed, since path is never set, and
        /// when the file is absent, so callers treat the two cases alike.
        /// </summary>
        private static string getBookmarkFilePath()
        {
            string path = null;
            if (Configuration.chromeInstalled)
            {
                // An executable named chrome.exe, in any case, is taken as a standard install
                // using the per-user Default profile; any other name is taken as a layout whose
                // profile sits beside the executable, e.g. D:\App\browser.exe gives
                // D:\App\Data\profile\Default\Bookmarks.
                if (Configuration.chromeExePath.EndsWith("chrome.exe",StringComparison.OrdinalIgnoreCase))
                {
                    string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    path = localAppData + "\\Google\\Chrome\\User Data\\Default\\Bookmarks";
                }
                else
                {
                    int index = Configuration.chromeExePath.LastIndexOf("\\");
                    path = Configuration.chromeExePath.Substring(0, index) + "\\Data\\profile\\Default\\Bookmarks";
                }
                FileInfo file = new FileInfo(path);
                if (!file.Exists)
                    return null;
            }
            return path;
        }

        public static void loadData(MemPriFolder memPriFolder)
        {
            // Only the bookmark_bar root is walked below; the file's other roots are not read.
            string path = getBookmarkFilePath();
            if (path==null)
            {
                throw new Exception("未找到Chrome的收藏夹文件");
            }
            // The whole file is read and the reader closed before parsing, so the file is not held
            // open during the walk.
            TextReader textReader = File.OpenText(path);
            ChromeBookmark chromeBookmark = null;
            string text = textReader.ReadToEnd();
            textReader.Close();
            chromeBookmark = JsonConvert.DeserializeObject<ChromeBookmark>(text);
            doLoadData(chromeBookmark.roots.bookmark_bar, memPriFolder);
        }

        /// <summary>
        /// Merges one JSON folder's children into parentMemFolder, depth first. Matching is by
        /// exact, case-sensitive name and the first match wins, so two same-named Chrome siblings
        /// both land on one memory item, and a link's URL is never compared. Nodes whose type is
        /// neither folder nor url are skipped.
        /// </summary>
        private static void doLoadData(FolderOrUrl folder, MemPriFolder parentMemFolder)
        {
            List<FolderOrUrl> childrenList = folder.children;
            foreach (FolderOrUrl folder_child in childrenList)
            {
                if (folder_child.type.Equals("folder",StringComparison.OrdinalIgnoreCase))
                {
                    MemPriFolder memPriFolder_exist = null;
                    foreach (MemPriFolder memPriFolder in parentMemFolder.subFolders)
                    {
                        if (memPriFolder.data.name == folder_child.name)
                        {
                            memPriFolder_exist = memPriFolder;
                            // A folder already in memory only gets its Chrome status set; its
                            // statuses for the other stores stay as they were.
                            memPriFolder_exist.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                            break;
                        }
                    }
                    if (memPriFolder_exist == null)
                    {
                        PrivateFolder privateFolder = new PrivateFolder();
                        privateFolder.uid = Program.currentUser.id;
                        privateFolder.name = folder_child.name;
                        memPriFolder_exist = new MemPriFolder(parentMemFolder);
                        memPriFolder_exist.data = privateFolder;
                        // A folder first seen in Chrome is marked Need_New for every store and
                        // then Synchronized for Chrome, so later updates create it in every store
                        // except the one it came from.
                        for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                        {
                            memPriFolder_exist.status[i] = Enum.Syn_status.Need_New;
                        }
                        memPriFolder_exist.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        parentMemFolder.subFolders.Add(memPriFolder_exist);
                    }
                    // The folder is counted before its children are walked, so progress grows in
                    // pre-order.
                    count_folder++;
                    Program.frmMain.updateProcessInfo("加载Chrome收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                    // The route is taken from the folder's place in the memory tree and records
                    // where it sits in Chrome after this load.
                    memPriFolder_exist.Chrome_traceRoute = getTraceRouteOfFolder(memPriFolder_exist);
                    doLoadData(folder_child, memPriFolder_exist);
                }
                else if (folder_child.type.Equals("url", StringComparison.OrdinalIgnoreCase))
                {
                    string childName = folder_child.name;
                    MemBookmark memBookmark_exist = null;
                    foreach (MemBookmark memBookmark in parentMemFolder.bookmarks)
                    {
                        if (memBookmark._data.name == childName)
                        {
                            memBookmark_exist = memBookmark;
                            // An existing link keeps its stored URL even when Chrome's differs;
                            // only its Chrome status changes.
                            memBookmark_exist.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                            break;
                        }
                    }
                    if (memBookmark_exist == null)
                    {
                        Bookmark bookmark = new Bookmark();
                        bookmark.uid = Program.currentUser.id;
                        bookmark.name = childName;
                        bookmark.url = folder_child.url;
                        bookmark.remark = "";
                        memBookmark_exist = new MemBookmark(bookmark, parentMemFolder);
                        for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                        {
                            memBookmark_exist.status[i] = Enum.Syn_status.Need_New;
                        }
                        memBookmark_exist.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        parentMemFolder.bookmarks.Add(memBookmark_exist);
                    }
                    // Recorded for every link seen, matched or new, so later updates can find it
                    // in Chrome.
                    memBookmark_exist.Chrome_traceRoute = getTraceRouteOfBookmark(memBookmark_exist);
                    count_bookmark++;
                    Program.frmMain.updateProcessInfo("加载Chrome收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                }
            }
        }


        /// <summary>
        /// Unlike loadData, returns quietly when Chrome is not flagged as installed; a missing file
        /// still throws. The file is read fresh, changed in memory and then overwritten by
        /// saveBookmark, so edits made to it between the read and the write are replaced.
        /// </summary>
        public static void updateData(MemPriFolder memPriFolder)
        {
            if (!Configuration.chromeInstalled)
                return;
            // Counters restart so update progress counts from zero.
            count_folder = 0;
            count_bookmark = 0;
            string path = getBookmarkFilePath();
            if (path==null)
            {
                throw new Exception("未找到Chrome的收藏夹文件");
            }
            TextReader textReader = File.OpenText(path);
            ChromeBookmark chromeBookmark = null;
            string text = textReader.ReadToEnd();
            textReader.Close();
            chromeBookmark = JsonConvert.DeserializeObject<ChromeBookmark>(text);
            // Every route is resolved against the JSON bookmark bar passed here.
            doUpdateData(memPriFolder,chromeBookmark.roots.bookmark_bar);
            saveBookmark(chromeBookmark);
        }

        /// <summary>
        /// 根据子文件夹和书签的同步状态进行更新处理
        /// </summary>
        /// <param name="parentMemFolder"></param>
        /// <param name="bookmark_bar"></param>
        private static void doUpdateData(MemPriFolder parentMemFolder,FolderOrUrl bookmark_bar)
        {
            //====================================处理文件夹数据==============================================
            foreach (MemPriFolder subFolder in parentMemFolder.subFolders)
            {
                FolderOrUrl folder_exist = null;
                List<string> traceRoute = null;
                // Cleared for deleted folders, whose JSON subtree is already gone with them, so
                // their children are not visited.
                bool needLoopChildren = true;

                switch (subFolder.status[(int)Enum.Store_ID.Chrome])
                {
                    case Enum.Syn_status.Need_New:
                        // Creating every missing level of the folder's memory path means a folder
                        // whose parents are absent in Chrome still lands at the right depth.
                        traceRoute = getTraceRouteOfFolder(subFolder);
                        createFolderIfNotExist(traceRoute, bookmark_bar);
                        // A fresh route list is stored, separate from the one just used for
                        // creation.
                        subFolder.Chrome_traceRoute = getTraceRouteOfFolder(subFolder);
                        subFolder.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        break;
                    case Enum.Syn_status.Need_Update:
                        // Chrome_traceRoute holds where the folder was last put in Chrome;
                        // traceRoute is where memory places it now, e.g. [Work, Old] and [Home,
                        // New] after a move and rename.
                        folder_exist = getFolderFromTraceRoute(subFolder.Chrome_traceRoute, bookmark_bar);
                        traceRoute = getTraceRouteOfFolder(subFolder);
                        if (folder_exist == null)
                        {
                            createFolderIfNotExist(traceRoute, bookmark_bar);
                        }
                        // moveFolder detaches the old node with its whole subtree, appends it
                        // under the new parent and renames it, so the children follow without
                        // being touched one by one.
                        moveFolder(subFolder.Chrome_traceRoute, traceRoute, bookmark_bar);
                        // The routes stored for items in the moved node (some may since have moved
                        // elsewhere in memory) still start with the old route.
                        MemPriFolder top = subFolder;
                        while (top.parent != null) top = top.parent;
                        // This must run before the next line overwrites the old route, which is
                        // the prefix being searched for. Routes no longer than the old one are
                        // left alone, so the folder's own route is set by the next line instead.
                        reRoute(top, subFolder.Chrome_traceRoute, traceRoute);
                        subFolder.Chrome_traceRoute = traceRoute;
                        subFolder.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        break;
                    case Enum.Syn_status.Need_Delete:
                        // A folder never written to Chrome has no route, so only its status
                        // changes.
                        if (subFolder.Chrome_traceRoute != null)
                        {
                            folder_exist = getFolderFromTraceRoute(subFolder.Chrome_traceRoute, bookmark_bar);
                            if (folder_exist != null)
                            {
                                // The last name is popped temporarily so the parent can be looked
                                // up with the same list, then pushed back so the stored route
                                // stays intact, also when it repeats a name, such as [a, b, a].
                                string lastName = subFolder.Chrome_traceRoute[subFolder.Chrome_traceRoute.Count - 1];
                                subFolder.Chrome_traceRoute.RemoveAt(subFolder.Chrome_traceRoute.Count - 1);
                                FolderOrUrl parentFolder = getFolderFromTraceRoute(subFolder.Chrome_traceRoute, bookmark_bar);
                                subFolder.Chrome_traceRoute.Add(lastName);
                                // Removing the folder node drops its whole JSON subtree, which is
                                // why its children are not visited afterwards.
                                parentFolder.children.Remove(folder_exist);
                            }
                            // A null route makes reRoute and later lookups skip this folder.
                            subFolder.Chrome_traceRoute = null;
                        }
                        subFolder.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Deleted;
                        needLoopChildren = false;
                        break;
                    // Already deleted folders are skipped together with their subtree.
                    case Enum.Syn_status.Deleted:
                        needLoopChildren = false;
                        break;
                    // A synchronized folder needs no change itself but is still descended into,
                    // since its children may carry pending changes of their own.
                    case Enum.Syn_status.Synchronized:
                        break;
                    default:
                        throw new Exception("未知的Chrome文件夹状态类型！");
                }
                // Every subfolder is counted, whatever its status.
                count_folder++;
                Program.frmMain.updateProcessInfo("更新Chrome收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                if (needLoopChildren)
                {
                    doUpdateData(subFolder, bookmark_bar);
                }
            }

            //=====================================处理书签数据=======================================
            foreach (MemBookmark memBookmark in parentMemFolder.bookmarks)
            {
                FolderOrUrl bookmark_exist = null;
                List<string> traceRoute = null;

                // By the time a folder's bookmarks are reached, any move of that folder or its
                // ancestors has been applied by an outer call and reRoute has rewritten these
                // bookmarks' stored routes, so lookups by Chrome_traceRoute find them at their
                // moved place.
                switch (memBookmark.status[(int)Enum.Store_ID.Chrome])
                {
                    case Enum.Syn_status.Need_New:
                        traceRoute = getTraceRouteOfBookmark(memBookmark);
                        createBookmarkIfNotExist(traceRoute, memBookmark._data, bookmark_bar);
                        // The list handed to the creator is kept as the stored route; the creator
                        // pushes back the name it pops, so the list comes back whole.
                        memBookmark.Chrome_traceRoute = traceRoute;
                        memBookmark.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        break;
                    case Enum.Syn_status.Need_Update:
                        bookmark_exist = getBookmarkFromTraceRoute(memBookmark.Chrome_traceRoute, bookmark_bar);
                        traceRoute = getTraceRouteOfBookmark(memBookmark);
                        if (bookmark_exist == null)
                        {//如果链接文件不存在，就创建一个
                            // A same-named link already at the new route is reused, so it takes the new URL.
                            createBookmarkIfNotExist(traceRoute, memBookmark._data, bookmark_bar).url = memBookmark._data.url;
                        }
                        else
                        {//否则就将Chrome_traceRoute路径的链接文件移动到新的路径
                            // moveBookmark also sets the name and URL, which covers a URL-only
                            // change where the old and new routes are equal.
                            moveBookmark(memBookmark.Chrome_traceRoute, traceRoute, memBookmark._data, bookmark_bar);
                        }
                        memBookmark.Chrome_traceRoute = traceRoute;
                        memBookmark.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Synchronized;
                        break;
                    case Enum.Syn_status.Need_Delete:
                        // Only a bookmark that was written to Chrome has a route to remove.
                        if (memBookmark.Chrome_traceRoute != null)
                        {
                            bookmark_exist = getBookmarkFromTraceRoute(memBookmark.Chrome_traceRoute, bookmark_bar);
                            if (bookmark_exist != null)
                            {
                                string lastName = memBookmark.Chrome_traceRoute[memBookmark.Chrome_traceRoute.Count - 1];
                                memBookmark.Chrome_traceRoute.RemoveAt(memBookmark.Chrome_traceRoute.Count - 1);
                                FolderOrUrl parentFolder = getFolderFromTraceRoute(memBookmark.Chrome_traceRoute, bookmark_bar);
                                memBookmark.Chrome_traceRoute.Add(lastName);
                                parentFolder.children.Remove(bookmark_exist);
                            }
                        }
                        // The route is cleared and the status set to Deleted whether or not a
                        // route existed.
                        memBookmark.Chrome_traceRoute = null;
                        memBookmark.status[(int)Enum.Store_ID.Chrome] = Enum.Syn_status.Deleted;
                        break;
                    case Enum.Syn_status.Synchronized:
                        break;
                    case Enum.Syn_status.Deleted:
                        break;
                    default:
                        throw new Exception("未知的Chrome书签状态类型！");
                }
                count_bookmark++;
                Program.frmMain.updateProcessInfo("更新Chrome收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            }
        }


        /// <summary>
        /// Both route lists are popped and pushed back, so callers get them unchanged. For a
        /// one-name route the popped list is empty and resolves to the bookmark bar as parent.
        /// </summary>
        private static void moveFolder(List<string> oldTraceRoute,List<string> newTraceRoute,FolderOrUrl bookmark_bar)
        {
            FolderOrUrl folder_exist = null;
            folder_exist = getFolderFromTraceRoute(oldTraceRoute, bookmark_bar);
            if (folder_exist == null)//如果老位置对应的节点不存在，则创建一个
            {
                // With nothing at the old place, the folder is built empty at the new route
                // instead.
                createFolderIfNotExist(newTraceRoute, bookmark_bar);
                return;
            }
            FolderOrUrl parentFolder = null;
            string lastName = oldTraceRoute[oldTraceRoute.Count - 1];
            oldTraceRoute.RemoveAt(oldTraceRoute.Count - 1);
            parentFolder = getFolderFromTraceRoute(oldTraceRoute, bookmark_bar);
            oldTraceRoute.Add(lastName);
            parentFolder.children.Remove(folder_exist);
            string target = newTraceRoute[newTraceRoute.Count - 1];
            newTraceRoute.RemoveAt(newTraceRoute.Count - 1);
            // The new parent is only looked up, not created, so the new route's parent levels must
            // already resolve in the JSON tree.
            FolderOrUrl targetParent = getFolderFromTraceRoute(newTraceRoute, bookmark_bar);
            newTraceRoute.Add(target);
            // The same node object, with its children and dates, is appended after its new
            // siblings.
            targetParent.children.Add(folder_exist);
            // Renaming after the attach covers a change of the last name alone, e.g. [Work, Old]
            // to [Work, New].
            folder_exist.name = newTraceRoute[newTraceRoute.Count - 1];
        }

        /// <summary>
        /// Gives every stored route below oldRoute, anywhere under folder, newRoute as its start.
        /// </summary>
        private static void reRoute(MemPriFolder folder, List<string> oldRoute, List<string> newRoute)
        {
            // Depth first over the whole memory subtree, folders and bookmarks alike.
            foreach (MemPriFolder f in folder.subFolders)
            {
                f.Chrome_traceRoute = reRoute(f.Chrome_traceRoute, oldRoute, newRoute);
                reRoute(f, oldRoute, newRoute);
            }
            foreach (MemBookmark b in folder.bookmarks)
                b.Chrome_traceRoute = reRoute(b.Chrome_traceRoute, oldRoute, newRoute);
        }

        private static List<string> reRoute(List<string> route, List<string> oldRoute, List<string> newRoute)
        {
            // Only a strict prefix match changes a route. E.g. with old [A, B] and new [C, D], [A,
            // B, x] becomes [C, D, x], while [A, B] itself, [A, Bx] and null are returned
            // unchanged.
            if (route == null || route.Count <= oldRoute.Count || !route.Take(oldRoute.Count).SequenceEqual(oldRoute))
                return route;
            // A new list is built, so the result shares no storage with newRoute or the input, and
            // later pop-and-push edits on one route cannot touch another.
            return newRoute.Concat(route.Skip(oldRoute.Count)).ToList();
        }

        /// <summary>
        /// Moves the bookmark to its new position and gives it its new name and URL.
        /// </summary>
        private static void moveBookmark(List<string> oldTraceRoute,List<string> newTraceRoute,Bookmark bookmark,FolderOrUrl bookmark_bar)
        {
            FolderOrUrl bookmark_exist = null;
            bookmark_exist = getBookmarkFromTraceRoute(oldTraceRoute, bookmark_bar);
            // With nothing at the old route, the link is created at the new one from the memory
            // data instead.
            if (bookmark_exist == null)
            {
                createBookmarkIfNotExist(newTraceRoute, bookmark, bookmark_bar);
                return;
            }
            // The old parent is found by popping the last name and looking up the rest, which
            // gives the bar for a one-name route; the name is pushed back so the caller's list is
            // unchanged.
            string lastName = oldTraceRoute[oldTraceRoute.Count - 1];
            oldTraceRoute.RemoveAt(oldTraceRoute.Count - 1);
            FolderOrUrl parentFolder = getFolderFromTraceRoute(oldTraceRoute, bookmark_bar);
            oldTraceRoute.Add(lastName);
            parentFolder.children.Remove(bookmark_exist);
            string newLastName = newTraceRoute[newTraceRoute.Count - 1];
            newTraceRoute.RemoveAt(newTraceRoute.Count - 1);
            // The new parent must already exist; it is only looked up here.
            FolderOrUrl parentFolderNew = getFolderFromTraceRoute(newTraceRoute, bookmark_bar);
            newTraceRoute.Add(newLastName);
            // The node is appended after its new siblings.
            parentFolderNew.children.Add(bookmark_exist);
            bookmark_exist.name = bookmark.name;
            bookmark_exist.url = bookmark.url;
        }

        /// <summary>
        /// Route of names from just below the memory root down to this folder, e.g. Docs inside
        /// Work gives [Work, Docs].
        /// </summary>
        private static List<string> getTraceRouteOfFolder(MemPriFolder folder)
        {
            List<string> traceRoute = new List<string>();
            // Walks parent links upward until a folder with no data, which is left out, then
            // reverses so the list reads top-down.
            for (MemPriFolder mpf = folder; mpf.data!=null; mpf = mpf.parent)
            {
                traceRoute.Add(mpf.data.name);
            }
            traceRoute.Reverse();
            return traceRoute;
        }

        /// <summary>
        /// Same walk as for folders, but seeded with the bookmark's own name and starting from its
        /// parent, e.g. [Work, Site]; a link placed directly in the root gives just [Site].
        /// </summary>
        private static List<string> getTraceRouteOfBookmark(MemBookmark bookmark)
        {
            List<string> traceRoute = new List<string>();
            traceRoute.Add(bookmark._data.name);
            for (MemPriFolder mpf = bookmark.parent; mpf.data != null; mpf = mpf.parent)
            {
                traceRoute.Add(mpf.data.name);
            }
            traceRoute.Reverse();
            return traceRoute;
        }

        /// <summary>
        /// An empty route returns the bookmark bar itself, because found starts as the bar and the
        /// loop never runs. Name comparison is case-sensitive, while the type check is not.
        /// </summary>
        private static FolderOrUrl getFolderFromTraceRoute(List<string> traceRoute,FolderOrUrl bookmark_bar)
        {
            FolderOrUrl current = bookmark_bar;
            FolderOrUrl found = bookmark_bar;
            // One level per name, each searched only among the current folder's children.
            for (int i = 0; i < traceRoute.Count; i++)
            {
                // Reset per level; the first folder child with the exact name wins when siblings
                // share a name.
                found = null;
                //循环检查current目录下有没有文件夹，如果有，跟传过来的traceRoute进行比较
                foreach (FolderOrUrl folderOrUrl in current.children)
                {//找存储某收藏的文件夹
                    if (folderOrUrl.type.ToLower() == "folder" && folderOrUrl.name == traceRoute[i])
                    {
                        found = folderOrUrl;
                        break;
                    }
                }
                if (found != null)
                {//如果能找到，应该继续，从已存在的文件夹里找前进寻找，直到traceRoute结束
                    current = found;
                }
                else
                {//如果不能找到，则应立即返回null，表示没找到
                    return null;
                }
            }
            return found;
        }

        /// <summary>
        /// Resolves all but the last name as a folder route, then looks for a url child with the
        /// last name; a one-name route searches the bookmark bar directly. Returns null if any
        /// folder level or the link is missing, e.g. [Work, Site] with no Work folder.
        /// </summary>
        private static FolderOrUrl getBookmarkFromTraceRoute(List<string> traceRoute, FolderOrUrl bookmark_bar)
        {
            FolderOrUrl parent = null;
            FolderOrUrl result = null;
            if (traceRoute.Count == 1)
            {
                parent = bookmark_bar;
            }
            else
            {
                string lastName = traceRoute[traceRoute.Count - 1];
                // Popped and pushed back so the caller's list is left as it came.
                traceRoute.RemoveAt(traceRoute.Count - 1);
                parent = getFolderFromTraceRoute(traceRoute, bookmark_bar);
                traceRoute.Add(lastName);
            }
            if (parent == null)
                return null;

            if (parent != null)
            {
                foreach (FolderOrUrl node in parent.children)
                {
                    // Only url nodes match, so a folder of the same name is ignored; the first
                    // match wins.
                    if (node.type.ToLower() == "url" && node.name == traceRoute[traceRoute.Count - 1])
                    {
                        result = node;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Works like mkdir -p: any missing levels are created along the way. Dates are FILETIME
        /// ticks over 10, microseconds since 1601 as in Chrome's date fields. An empty route
        /// returns null rather than the bar.
        /// </summary>
        private static FolderOrUrl createFolderIfNotExist(List<string> traceRoute, FolderOrUrl bookmark_bar)
        {
            FolderOrUrl item_exist = null;
            FolderOrUrl current = bookmark_bar;

            for (int i = 0; i < traceRoute.Count; i++)
            {
                item_exist = null;
                //循环检查current目录下有没有匹配的文件夹，如果有，将其赋值给item_exist，为了下次循环使用
                foreach (FolderOrUrl folderOrUrl in current.children)
                {
                    // Existing folders are reused by exact name, so [Work, New] with Work present
                    // only adds New under it.
                    if (folderOrUrl.type.ToLower() == "folder" && folderOrUrl.name == traceRoute[i])
                    {
                        item_exist = folderOrUrl;
                        break;
                    }
                }
                if (item_exist == null)
                {//如果没找到对应的文件夹，则立即新建一个，并添加到current的children中
                    item_exist = new FolderOrUrl();
                    item_exist.name = traceRoute[i];
                    item_exist.type = "folder";
                    item_exist.date_added = DateTime.Now.ToFileTime() / 10;
                    item_exist.date_modified = DateTime.Now.ToFileTime() / 10;
                    // An empty children list lets later levels and links be added to the new
                    // folder.
                    item_exist.children = new List<FolderOrUrl>();
                    current.children.Add(item_exist);
                }
                current = item_exist;
            }
            // The deepest level is returned, whether found or created.
            return item_exist;
        }

        /// <summary>
        /// Creates any missing parent folders, then finds or adds a url child named after
        /// bookmark.name under the route's parent. An existing same-named link is returned as it
        /// is, URL included.
        /// </summary>
        private static FolderOrUrl createBookmarkIfNotExist(List<string> traceRoute, Bookmark bookmark, FolderOrUrl bookmark_bar)
        {
            FolderOrUrl parent;
            // A one-name route means the link sits directly on the bookmark bar.
            if (traceRoute.Count==1)
            {
                parent = bookmark_bar;
            }
            else
            {
                string lastName = traceRoute[traceRoute.Count - 1];
                traceRoute.RemoveAt(traceRoute.Count - 1);
                // For a longer route every parent level is created as needed, and the last name is
                // pushed back afterwards.
                parent = createFolderIfNotExist(traceRoute, bookmark_bar);
                traceRoute.Add(lastName);
            }
            FolderOrUrl bookmark_exist = null;
            //检查parent下有没有对应名称的url
            foreach (FolderOrUrl bm in parent.children)
            {
                // The match uses bookmark.name, not the route's last entry; the two agree when the
                // route comes from getTraceRouteOfBookmark.
                if (bm.type.ToLower() == "url" && bm.name == bookmark.name)
                {
                    bookmark_exist = bm;
                    break;
                }
            }
            if (bookmark_exist == null)
            {
                bookmark_exist = new FolderOrUrl();
                bookmark_exist.name = bookmark.name;
                bookmark_exist.type = "url";
                bookmark_exist.url = bookmark.url;
                bookmark_exist.date_added = DateTime.Now.ToFileTime() / 10;
                bookmark_exist.date_modified = DateTime.Now.ToFileTime() / 10;
                parent.children.Add(bookmark_exist);
            }
            return bookmark_exist;
        }

        /// <summary>
        /// Despite the name, this only rewrites the HKCR HTTP open command and DDE application to
        /// point at Chrome, creating the keys where they are missing. It needs write access to HKCR,
        /// and it runs only when Chrome is flagged as installed. HTTPS is not touched.
        /// </summary>
        public static void setSysDefaultBrowser()
        {
            if (!Configuration.chromeInstalled)
                return;
            // CreateSubKey opens the key when it exists and creates it otherwise.
            RegistryKey httpCommand = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\command");
            RegistryKey httpDde = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\ddeexec\\Application");
            // A null value name writes the key's default value; the shell replaces %1 with the URL
            // being opened.
            httpCommand.SetValue(null, "\"" + Configuration.chromeExePath + "\" -- \"%1\"");
            httpDde.SetValue(null, "Chrome");
            httpCommand.Close();
            httpDde.Close();
        }

        /// <summary>
        /// Empties the bookmark bar in the file; the other roots are not cleared. A missing file
        /// throws before anything is written.
        /// </summary>
        public static void clearAllBookmarks()
        {
            string path = getBookmarkFilePath();
            if (path==null)
            {
                throw new Exception("未找到Chrome的收藏夹文件");
            }
            TextReader textReader = File.OpenText(path);
            ChromeBookmark chromeBookmark = null;
            string text = textReader.ReadToEnd();
            textReader.Close();
            chromeBookmark = JsonConvert.DeserializeObject<ChromeBookmark>(text);
            // Walking from the last index down means each removal leaves the indices still to
            // visit unchanged.
            for (int i = (chromeBookmark.roots.bookmark_bar.children.Count - 1); i >= 0; i--)
            {
                FolderOrUrl bookmark = chromeBookmark.roots.bookmark_bar.children[i];
                chromeBookmark.roots.bookmark_bar.children.Remove(bookmark);
            }
            saveBookmark(chromeBookmark);
        }

        /// <summary>
        /// Overwrites the file at a path resolved again now, serializing the whole tree.
        /// </summary>
        public static void saveBookmark(ChromeBookmark chromeBookmark)
        {
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new JavaScriptDateTimeConverter());
            // Null members are omitted, so a newly made folder node carries no url field and a
            // newly made url node no children field.
            serializer.NullValueHandling = NullValueHandling.Ignore;
            using (StreamWriter sw = new StreamWriter(getBookmarkFilePath()))
            using (JsonWriter writer = new JsonTextWriter(sw))
            {
                serializer.Serialize(writer, chromeBookmark);
                sw.Close();
            }
        }

    }
}
