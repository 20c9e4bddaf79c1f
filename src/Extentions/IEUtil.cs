/*
 * Bridges the in-memory bookmark tree and the current user's Favorites folder, where each folder
 * is a directory and each bookmark is a .url file. loadData walks the disk tree depth first and
 * matches entries by name against MemPriFolder children. A match is marked in sync for the IE
 * store; an unmatched entry becomes a new node flagged for creation in every other store.
 * updateData walks the memory tree and acts on each node's IE status, creating, moving or deleting
 * disk entries and then marking them done. Both passes share static folder and bookmark counters,
 * zeroed at each entry, that feed progress text to the main form.
 */
using System;
using System.Text;

using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using XMUtils.Utils;
using velveTo.Public;
using velveTo.Enum;
using velveTo.Entity;
using obbeRa;

namespace velveTo.Extentions
{
    /// <summary>
    /// 有关IE的扩展工具类
    /// </summary>
    public class IEUtil
    {
        /// <summary>
        /// 获取IE可执行文件的路径
        /// </summary>
        /// <returns></returns>
        public static string getExePath()
        {
            //IE的默认安装位置。如果改了，用户自己会改注册表的！
            string exePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // The path is built under Program Files, so with Program Files at C:\Program Files the
            // result is C:\Program Files\Internet Explorer\iexplore.exe; the registry is not
            // consulted here.
            exePath += "\\Internet Explorer\\iexplore.exe";

            FileInfo ieExe = new FileInfo(exePath);
            // Callers get null rather than an exception when the file is absent, so they must
            // check the result before using it.
            if (ieExe.Exists)
            {
                return exePath;
            }
            else
            {
                return null;
            }
        }

        #region 渲染IE数据至本地，用于应用程序启动初始化。
        /// <summary>
        /// 将收藏夹数据加载到xxmark的缓冲区中
        /// </summary>
        public static void loadData(MemPriFolder memPriFolder)
        {
            // When IE use is turned off in Configuration, the memory tree is left untouched and
            // the counters keep their previous values.
            if (!Configuration.useIE)
            {
                return;
            }

            // The counters are static and shared with updateData, so they are zeroed here and the
            // progress text for this load starts from 0.
            count_folder = 0;
            count_bookmark = 0;

            string favs = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (favs == null)
            {
                throw new Exception("无法获取IE收藏夹位置");
            }

            DirectoryInfo folder = new DirectoryInfo(favs);
            // Fills memPriFolder from the Favorites root; the root node itself gets no name or
            // path, and only its children are matched.
            doLoadData(folder, memPriFolder);
        }


        /// <summary>
        /// Running totals of folders and bookmarks visited in the current load or update pass,
        /// handed to MultiUtils.generateProcessInfo for the progress line.
        /// </summary>
        private static int count_folder = 0;
        private static int count_bookmark = 0;
        /// <summary>
        /// 更新步骤。对xxmark缓冲区中的数据进行整理，如发现有未及时更新的数据，则需要更新。
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="parentMemFolder"></param>
        private static void doLoadData(DirectoryInfo folder, MemPriFolder parentMemFolder)
        {
            /*----------foreach 目录。
             * 遍历内存中对应目录组内每一个目录，判定该目录的状态。
             * */
            DirectoryInfo[] subFolders = folder.GetDirectories();
            // Subdirectories are handled before files, and each is recursed into at once, so the
            // walk is depth first and the bookmark count lags until a folder's own files are
            // reached.
            foreach (DirectoryInfo subFolder in subFolders)
            {
                //先判断此目录是否已存缓冲区。如果已存在，则无须新建。
                MemPriFolder mSubFolder = null;
                foreach (MemPriFolder memSubFolder in parentMemFolder.subFolders)
                {
                    // Matching is by exact, case-sensitive name only; a memory folder with no
                    // directory of that name on disk keeps whatever IE status it already had.
                    if (memSubFolder.data.name == subFolder.Name)
                    {
                        mSubFolder = memSubFolder;
                        // Seen on disk, so the IE side of this existing folder counts as in sync;
                        // the statuses of the other stores are left as they were.
                        mSubFolder.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    }
                }
                //如果不存在，则新建
                if (mSubFolder == null)
                {
                    PrivateFolder data = new PrivateFolder();
                    // New nodes belong to the logged-in user, so Program.currentUser must be set
                    // before loading.
                    data.uid = Program.currentUser.id;
                    data.name = subFolder.Name;

                    mSubFolder = new MemPriFolder(parentMemFolder);
                    mSubFolder.data = data;

                    // Every store is flagged Need_New first and IE is overwritten afterwards;
                    // reversing the order would mark the folder for creation on disk even though
                    // it already exists there.
                    for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                    {
                        mSubFolder.status[i] = Syn_status.Need_New;
                    }
                    mSubFolder.status[(int)Store_ID.IE] = Syn_status.Synchronized;

                    // The inner foreach over subFolders has already ended by break or by running
                    // out, so adding to the list here does not disturb an enumeration.
                    parentMemFolder.subFolders.Add(mSubFolder);
                }

                //更新缓冲区中IE项目的地址
                count_folder++;
                Program.frmMain.updateProcessInfo("加载IE收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                // The disk path is reset on every load, even for matched folders, so updateData
                // later moves or deletes from where the directory actually is now.
                mSubFolder.IE_fullName = subFolder.FullName; //目录更改了吗？为了保险起见，这边每次都重设！

                //渲染子节点
                doLoadData(subFolder, mSubFolder);
            }


            /*----------foreach url.
             * 遍历内存中对应目录组内每一个url，
             * 判定该url的状态。
             * */
            //获取所有的文件句柄
            String linkFileExtension = ".url";
            // All files are listed and then filtered by extension below, rather than with a search
            // pattern.
            FileInfo[] bookmarks = folder.GetFiles();
            foreach (FileInfo bookmark in bookmarks)
            {
                // The extension is lower-cased before comparing, so Site.URL and Site.url both
                // pass while every other file type is skipped.
                if (bookmark.Extension.ToLower() != linkFileExtension)
                {
                    continue;
                }

                //如果存在url文件，先判断此url是否已存在于缓冲区
                //获取书签名
                string currentName=bookmark.Name.Substring(0, bookmark.Name.Length - 4);
                MemBookmark memBookmark = null;
                foreach (MemBookmark memBookmarkItor in parentMemFolder.bookmarks)
                {
                    // currentName drops the last four characters, the .url extension, so News.url
                    // is matched against a memory bookmark named News.
                    if (memBookmarkItor._data.name == currentName)
                    {
                        memBookmark = memBookmarkItor;
                        memBookmark.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    }
                }
                //如果不存在，则先新建缓冲区的值
                if (memBookmark == null)
                {
                    Bookmark data = new Bookmark();
                    data.uid = Program.currentUser.id;
                    data.name = currentName;
                    StringBuilder sb = new StringBuilder(MultiUtils.MAX_URL_LENGTH);
                    // Reads the URL key from the [InternetShortcut] section of the .url file as an
                    // INI file, into a buffer of MAX_URL_LENGTH characters; if the key is missing,
                    // the fallback text given here becomes the stored URL.
                    APIWrapper.GetPrivateProfileString("InternetShortcut", "URL", "无法读取对应数值", sb, MultiUtils.MAX_URL_LENGTH, bookmark.FullName);
                    data.url = sb.ToString();
                    data.remark = "";

                    memBookmark = new MemBookmark(data, parentMemFolder);
                    // Same order as for folders: all stores are set to Need_New, then IE is set to
                    // Synchronized because the file already exists.
                    for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                    {
                        memBookmark.status[i] = Syn_status.Need_New;
                    }
                    memBookmark.status[(int)Store_ID.IE] = Syn_status.Synchronized;

                    parentMemFolder.bookmarks.Add(memBookmark);
                }

                //更新缓冲区中的文件地址
                memBookmark.IE_fullName = bookmark.FullName;

                //更新完之后，来给进度条定位
                count_bookmark++;
                // Progress is reported after each .url file, so every bookmark adds one call to
                // the main form.
                Program.frmMain.updateProcessInfo("加载IE收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            }
        }
        #endregion


        #region 【渲染数据至IE】
        /// <summary>
        /// 将xxmark数据渲染至IE。
        /// 包括两部分：
        /// 一、是否需要删除那些尚未同步的IE数据。
        /// 二、将内存中的数据模型进行渲染。
        /// </summary>
        public static void updateData(MemPriFolder memPriFolder)
        {
            // This checks useIE, as loadData does, so nothing is written back when loading was skipped.
            if (!Configuration.ieInstalled || !Configuration.useIE)
            {
                return;
            }

            // Zeroed for the same reason as in loadData, so the update pass counts from 0.
            count_folder = 0;
            count_bookmark = 0;

            // The root node is never acted on itself; only its subfolders and bookmarks, and
            // theirs in turn, are processed.
            doUpdateData(memPriFolder);
        }

        /// <summary>
        /// Rebuilds a node's disk path from names alone by walking up parents and prefixing each
        /// name until a parent with null data, taken as the root. For a bookmark Docs under folder
        /// Work the result is Favorites\Work\Docs.url. Any type other than the two node classes
        /// yields null.
        /// </summary>
        private static string getDiskFullName(object obj)
        {
            if (obj.GetType() == typeof(MemPriFolder))
            {
                MemPriFolder folder=(MemPriFolder)obj;
                string fullName = folder.data.name;
                MemPriFolder currentFolderItor = folder.parent;
                // The root node carries null data, so the walk stops there and the root's name
                // never enters the path.
                while (currentFolderItor.data != null) //不含顶部数据
                {
                    fullName = currentFolderItor.data.name + "\\" + fullName;
                    currentFolderItor = currentFolderItor.parent;
                }
                string favs = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                fullName = favs + "\\" + fullName;
                // The composed path is checked before it is returned, since node names come from
                // stored data and may contain separators or .. segments.
                return ensureInFavorites(favs, fullName);
            }
            else if (obj.GetType() == typeof(MemBookmark))
            {
                MemBookmark bookmark = (MemBookmark)obj;
                string fullName = bookmark._data.name+".url";
                MemPriFolder currentFolderItor = bookmark.parent;
                while (currentFolderItor.data != null) //不含顶部数据
                {
                    fullName = currentFolderItor.data.name + "\\" + fullName;
                    currentFolderItor = currentFolderItor.parent;
                }
                string favs = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                fullName = favs + "\\" + fullName;
                return ensureInFavorites(favs, fullName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 确认路径位于IE收藏夹目录之内
        /// </summary>
        private static string ensureInFavorites(string favs, string fullName)
        {
            // The base path is normalised to end in exactly one separator, so a sibling such as
            // Favorites2 does not pass the prefix test for Favorites.
            string basePath = Path.GetFullPath(favs).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves .. segments, so a name such as ..\x that climbs out of
            // Favorites is caught; the comparison ignores case, as Windows paths do.
            string resolved = Path.GetFullPath(fullName);
            if (!resolved.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("收藏项路径超出IE收藏夹范围：" + fullName);
            }
            // The unresolved path is returned, not the resolved one; callers only receive it once
            // it is known to lie inside Favorites.
            return fullName;
        }

        /// <summary>
        /// 更新数据到IE
        /// </summary>
        /// <param name="parentMemFolder"></param>
        private static void doUpdateData(MemPriFolder parentMemFolder)
        {
            #region foreach 子文件夹
            // Parents are handled before their children, so a new or moved directory exists before
            // the recursive call creates entries inside it.
            foreach (MemPriFolder folder in parentMemFolder.subFolders)
            {
                DirectoryInfo dir = null;
                DirectoryInfo oldDir = null;

                // Cleared for deleted folders, whose contents go with the directory and are
                // therefore not visited or given new statuses.
                bool toForeachSubFolder = true;

                switch (folder.status[(int)Store_ID.IE])
                {
                    case Syn_status.Need_New:
                        dir = new DirectoryInfo(getDiskFullName(folder));
                        // An existing directory of the same name is adopted rather than treated as
                        // an error.
                        if (!dir.Exists)
                        {
                            dir.Create();
                        }
                        folder.IE_fullName = dir.FullName;
                        folder.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Update:
                        // IE_fullName is the last known disk location and getDiskFullName the
                        // wanted one; comparing the two tells a rename or move apart from a no-op.
                        oldDir = new DirectoryInfo(folder.IE_fullName);
                        dir = new DirectoryInfo(getDiskFullName(folder));

                        // If the old directory has vanished, an empty one is created at the new
                        // place instead of moving anything.
                        if (!oldDir.Exists)
                        {
                            dir.Create();
                        }
                        else if (dir.FullName != oldDir.FullName)
                        {
                            oldDir.MoveTo(dir.FullName);
                        }
                        folder.IE_fullName = dir.FullName;
                        folder.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Delete:
                        //必须判定是否已存在。如果服务器中已经不存在，却要求删除本地，该咋办？跳过不判定了
                        if (folder.IE_fullName != null)
                        {
                            oldDir = new DirectoryInfo(folder.IE_fullName);
                            if (oldDir.Exists)
                            {
                                // Delete(true) removes the directory together with all files and
                                // subdirectories inside it.
                                oldDir.Delete(true);
                            }
                            folder.IE_fullName = null; //设为空值
                        }

                        // Marked Deleted even when nothing was on disk, so the folder is skipped
                        // on later passes.
                        folder.status[(int)Store_ID.IE] = Syn_status.Deleted;

                        toForeachSubFolder = false;
                        break;
                    case Syn_status.Synchronized:
                        break;
                    case Syn_status.Deleted:
                        // Already deleted folders are skipped entirely, their children included.
                        toForeachSubFolder = false;
                        break;
                    default:
                        // Any status other than the five handled aborts the whole update pass.
                        throw new Exception("未知的IE文件夹状态类型！");
                }

                //更新完之后，来给进度条定位
                count_folder++;
                Program.frmMain.updateProcessInfo("更新IE收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));

                //foreach继续
                if (toForeachSubFolder)
                {
                    doUpdateData(folder);
                }
            }
            #endregion


            #region foreach url文件
            foreach (MemBookmark bookmark in parentMemFolder.bookmarks)
            {
                FileInfo file = null;
                FileInfo oldFile = null;

                switch (bookmark.status[(int)Store_ID.IE])
                {
                    case Syn_status.Need_New:
                        file = new FileInfo(getDiskFullName(bookmark));
                        if (!file.Exists)
                        {
                            // Create returns an open stream, which is closed at once so the file
                            // is not held open during the profile write.
                            FileStream stream = file.Create();
                            stream.Close();
                        }
                        // Writes URL under [InternetShortcut], the same section and key that
                        // loadData reads, so a later load reads this value back.
                        APIWrapper.WritePrivateProfileString("InternetShortcut", "URL", bookmark._data.url, file.FullName);
                        bookmark.IE_fullName = file.FullName;
                        bookmark.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Update:
                        oldFile = new FileInfo(bookmark.IE_fullName);
                        file = new FileInfo(getDiskFullName(bookmark));

                        // A missing old file is recreated empty at the new path; otherwise it is
                        // moved only when the path changed, which keeps any other keys already in
                        // the file.
                        if (!oldFile.Exists)
                        {
                            FileStream stream = file.Create();
                            stream.Close();
                        }
                        else if (oldFile.FullName != file.FullName)
                        {
                            oldFile.MoveTo(file.FullName);
                        }
                        // The URL is rewritten on every update, whether or not the path changed.
                        APIWrapper.WritePrivateProfileString("InternetShortcut", "URL", bookmark._data.url, file.FullName);
                        bookmark.IE_fullName = file.FullName;
                        bookmark.status[(int)Store_ID.IE] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Delete:
                        //必须判定是否已存在。
                        if (bookmark.IE_fullName != null)
                        {
                            oldFile = new FileInfo(bookmark.IE_fullName);
                            if (oldFile.Exists)
                            {
                                oldFile.Delete();
                            }
                            bookmark.IE_fullName = null; //设为空值
                        }

                        // As with folders, Deleted is set even when there was no file to remove.
                        bookmark.status[(int)Store_ID.IE] = Syn_status.Deleted;

                        break;
                    case Syn_status.Synchronized:
                        break;
                    case Syn_status.Deleted:
                        break;
                    default:
                        // An unknown bookmark status aborts the pass the same way an unknown
                        // folder status does.
                        throw new Exception("未知的IE书签状态类型！");
                }

                //更新完之后，来给进度条定位
                count_bookmark++;
                Program.frmMain.updateProcessInfo("更新IE收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            }
            #endregion
        }
        #endregion

        #region 设置系统上url默认的打开器
        /// <summary>
        /// 调用完xxmark初始化完之后，调用该方法将此url进行设置
        /// </summary>
        public static void setSysDefaultBrowser()
        {
            // Only ieInstalled is checked here; the useIE setting does not affect this
            // registration.
            if (!Configuration.ieInstalled)
            {
                return;
            }

            //定位到类型为HTTP的打开默认值
            // CreateSubKey opens either key for writing, and creates it where it is missing.
            RegistryKey httpCommand = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\command");
            RegistryKey httpDde = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\ddeexec\\Application");

            // The finally block closes both keys whether or not a SetValue call throws.
            try
            {
                // With IEExePath set to C:\Program Files\Internet Explorer\iexplore.exe, the value
                // becomes "C:\Program Files\Internet Explorer\iexplore.exe" -nohome; the quotes
                // stop the space in the path from splitting the command.
                httpCommand.SetValue(null, "\"" + Configuration.IEExePath + "\" -nohome");
                // The default value of ddeexec\Application names IExplore as the DDE application
                // for the open verb.
                httpDde.SetValue(null, "IExplore");
            }
            finally
            {
                //关闭
                httpCommand.Close();
                httpDde.Close();
            }
        }
        #endregion

        #region 数据清空
        /// <summary>
        /// Empties the top level of Favorites: each subdirectory is deleted with its contents and
        /// each file is removed, whatever its extension. A failure on one entry is logged and the
        /// loop moves on, so the method returns normally even when some entries remain.
        /// </summary>
        public static void clearAllBookmarks()
        {
            string favs = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (favs == null)
            {
                throw new Exception("无法获取IE收藏夹位置");
            }

            DirectoryInfo folder = new DirectoryInfo(favs);

            //删除目录
            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                try
                {
                    subFolder.Delete(true);
                }
                catch(Exception e)
                {
                    Logger.log("删除文件夹出错："+e.Message);
                }

            }

            //删除文件
            foreach (FileInfo file in folder.GetFiles())
            {
                try
                {
                    file.Delete();
                }
                catch(Exception e)
                {
                    Logger.log("删除文件出错：" + e.Message);
                }
            }
        }


        #endregion
    }
}
