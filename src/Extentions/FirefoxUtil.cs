/*
 * Reads and writes a Firefox-style bookmark database (places.sqlite) and merges it with an
 * in-memory tree of MemPriFolder folders that hold MemBookmark entries, using the Firefox slot of
 * each node's status array. getFFBkPath finds the database from the configured exe path. loadData
 * copies the database to a temp file, walks moz_bookmarks from parent id 2 down, and matches rows
 * to tree nodes by title. updateData opens the live file and walks the tree again, turning each
 * node's Firefox status into inserts, updates or deletes and storing row ids in Firefox_innerID.
 * The static counters are reset by each of these two entry points and feed progress text to
 * Program.frmMain.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using velveTo.Entity;
using obbeRa;
using velveTo.Enum;
using XMUtils.Utils;
using velveTo.Public;

namespace velveTo.Extentions
{
    /// <summary>
    /// All members are static, and the two progress counters are shared by every walk, so running
    /// loads or updates at the same time would mix their counts.
    /// </summary>
    public class FirefoxUtil
    {
        /// <summary>
        /// Follows the CurrentVersion value under the Mozilla Firefox key in HKLM to that version's
        /// Main subkey and reads PathToExe. A missing key or value makes the next member access
        /// throw, and the catch logs the message and returns null.
        /// </summary>
        public static string getExePathFromRegistry()
        {
            string exePath;
            try
            {
                Microsoft.Win32.RegistryKey firefoxKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Mozilla\\Mozilla Firefox");
                string currentVersion = firefoxKey.GetValue("CurrentVersion").ToString();
                Microsoft.Win32.RegistryKey versionKey = firefoxKey.OpenSubKey(currentVersion);
                Microsoft.Win32.RegistryKey mainKey = versionKey.OpenSubKey("Main");
                exePath = mainKey.GetValue("PathToExe").ToString();

                mainKey.Close();
                versionKey.Close();
                firefoxKey.Close();
                // A registry entry that points at a file that no longer exists yields null rather
                // than the stale path.
                System.IO.FileInfo exeFile = new System.IO.FileInfo(exePath);
                if (exeFile.Exists)
                {
                    return exePath;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Throws when Configuration.firefoxInstalled is false or when the computed file does not
        /// exist, so a returned path always named an existing file at the moment of the check.
        /// </summary>
        public static String getFFBkPath()
        {
            string ffBkPath       = null;

            if (Configuration.firefoxInstalled)
            {
                // The file name is matched without regard to case, so "FireFox.EXE" also takes the
                // profiles.ini branch.
                if (Configuration.FFExePath.EndsWith("firefox.exe", StringComparison.OrdinalIgnoreCase))//如果用的是firefox
                {
                    //Firefox书签文件的地址，从profiles.ini中读取

                    String FFFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Mozilla\\Firefox";
                    // Only the [Profile0] section is read. If that section or key is absent, the
                    // default text is placed in the buffer, the path becomes invalid, and the
                    // existence check below throws.
                    String iniFile = FFFolder + "\\profiles.ini";
                    System.Text.StringBuilder readBuff = new StringBuilder(100);
                    APIWrapper.GetPrivateProfileString("Profile0", "Path", "无法读取Firefox配置文件位置", readBuff, 100, iniFile);
                    // Example: a Path value of "Profiles/ab12.default" gives
                    // "...\Mozilla\Firefox\Profiles/ab12.default\places.sqlite". Windows file APIs
                    // accept the mixed separators.
                    ffBkPath = FFFolder + "\\" + readBuff.ToString() + "\\" + "places.sqlite";
                }
                else //其他浏览器有可能是内核为firefox
                {
                    // The path is cut at the last backslash. Example: FFExePath
                    // "D:\Apps\Fx\fx.exe" gives "D:\Apps\Fx\Data\profile\places.sqlite".
                    int iLast = Configuration.FFExePath.LastIndexOf("\\");
                    ffBkPath = Configuration.FFExePath.Substring(0, iLast) + "\\Data\\profile\\places.sqlite";
                }

                if (ffBkPath != null)
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(ffBkPath);
                    if (!fileInfo.Exists)
                    {
                        throw new Exception("无法获得Firefox数据库位置");
                    }
                }
                return ffBkPath;
            }
            else
            {
                throw new Exception("系统中没有安装Firefox");
            }

        }

        /// <summary>
        /// This counts the folder rows or tree folders visited in the current walk. It is reset by
        /// loadData and updateData and passed with count_bookmark to MultiUtils.generateProcessInfo
        /// for the progress line.
        /// </summary>
        private static int count_folder;
        private static int count_bookmark;

        /// <summary>
        /// Does nothing unless Configuration.useFirefox is set. All reads go against a temporary
        /// copy, so this method never opens the live database through SQLite.
        /// </summary>
        public static void loadData(MemPriFolder memPriFolder)
        {
            if (!Configuration.useFirefox)
            {
                return;
            }

            //初始化
            count_folder = 0;
            count_bookmark = 0;

            // GetTempFileName already creates an empty file at that path, which is why the copy
            // below must pass overwrite = true.
            String tmpDbName = System.IO.Path.GetTempFileName();

            System.IO.File.Copy(getFFBkPath(), tmpDbName,true);

            SQLiteConnection ffConn = new SQLiteConnection("Data Source=" + tmpDbName + ";Version=3;New=True;Compress=True;");
            ffConn.Open();

            // Recursion starts with the rows whose parent is 2. Those rows are merged into
            // memPriFolder's own subFolders and bookmarks.
            doLoadData(2, memPriFolder, ffConn);

            ffConn.Close();

            // The connection is closed first so that it releases its handle on the copy before the
            // copy is deleted.
            System.IO.File.Delete(tmpDbName);
        }
        /// <summary>
        /// Reads the direct children of parentID and merges each one into parentMemFolder. Type 2
        /// rows become or match folders and are recursed into. Type 1 rows become or match
        /// bookmarks. Recursion happens while this reader is still open on the same connection, so
        /// several readers are open at once, one for each level of depth.
        /// </summary>
        private static void doLoadData(int parentID, MemPriFolder parentMemFolder, SQLiteConnection sqlite_connection)
        {
            SQLiteCommand sqlite_cmd;
            SQLiteDataReader sqlite_datareader;
            sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select id, title, type, fk from moz_bookmarks where parent=:parentID";
            sqlite_cmd.Parameters.Add("parentID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["parentID"].Value = parentID;
            sqlite_datareader = sqlite_cmd.ExecuteReader();
            string title, url;
            while (sqlite_datareader.Read())
            {
                // Any type value other than 1 or 2 falls to default. Such a row is neither merged
                // nor counted.
                switch (int.Parse(sqlite_datareader["type"].ToString()))
                {
                    #region folder 读取处理
                    case 2:
                        title = sqlite_datareader["title"].ToString();
                        //查询是否已经存在，如果已经存在，则只修改同步状态
                        MemPriFolder memFolder = null;

                        // Folders are matched on exact title only, and the first match wins.
                        // Example: two Firefox folders named "News" under the same parent both map
                        // to one MemPriFolder. Firefox_innerID ends up holding the id of the later
                        // row, and the children of both rows are merged into that node.
                        foreach (MemPriFolder memFolder_temp in parentMemFolder.subFolders)
                        {
                            if (memFolder_temp.data.name == title)
                            {
                                memFolder_temp.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                                memFolder = memFolder_temp;
                                memFolder.Firefox_innerID = int.Parse(sqlite_datareader["id"].ToString());
                                break;
                            }
                        }
                        //如果没有已经存在的，那么就新建
                        if (memFolder == null)
                        {
                            PrivateFolder folder = new PrivateFolder();
                            folder.uid = Program.currentUser.id;
                            folder.name = title;
                            memFolder = new MemPriFolder(parentMemFolder);
                            memFolder.data = folder;
                            // A folder found only in Firefox is marked Need_New for every store so
                            // that the other stores create it later. The Firefox slot is then
                            // reset to Synchronized because the row already exists there.
                            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                            {
                                memFolder.status[i] = Syn_status.Need_New;
                            }
                            memFolder.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                            memFolder.Firefox_innerID = int.Parse(sqlite_datareader["id"].ToString());
                            parentMemFolder.subFolders.Add(memFolder);
                        }
                        count_folder++;
                        Program.frmMain.updateProcessInfo("加载Firefox收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                        // The row id becomes the parent id for the next level, and the matched or
                        // new node receives that level's children.
                        doLoadData(int.Parse(sqlite_datareader["id"].ToString()), memFolder, sqlite_connection);
                        break;
                    #endregion
                    #region bookmark 读取处理
                    case 1:
                        title = sqlite_datareader["title"].ToString();
                        MemBookmark membk = null;
                        foreach (MemBookmark membk_temp in parentMemFolder.bookmarks)
                        {
                            // Only the title is compared. A same-titled bookmark counts as a match
                            // whatever its URL, and its stored URL is left unchanged.
                            if (membk_temp._data.name == title)
                            {
                                membk = membk_temp;
                                membk.Firefox_innerID = int.Parse(sqlite_datareader["id"].ToString());
                                membk.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                                break;
                            }
                        }
                        if (membk == null)
                        {
                            // getUrlFromPlaces returns "" when fk has no moz_places row. An empty
                            // URL passes the place: test, so such a row becomes a bookmark with an
                            // empty URL.
                            url = getUrlFromPlaces(int.Parse(sqlite_datareader["fk"].ToString()), sqlite_connection);
                            if (url.StartsWith("place:"))//如果是 place:开头的非真实bookmark地址就跳过
                            {
                                // This break leaves the switch before count_bookmark is
                                // incremented, so skipped place: entries are neither added nor
                                // counted.
                                break;
                            }
                            Bookmark bk = new Bookmark();
                            bk.uid = Program.currentUser.id;
                            bk.name = title;
                            bk.url = url;
                            bk.remark = "";
                            membk = new MemBookmark(bk, parentMemFolder);
                            for (int i = 0; i < MultiUtils.STORE_COUNT; i++)
                            {
                                membk.status[i] = Syn_status.Need_New;
                            }
                            membk.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                            membk.Firefox_innerID = int.Parse(sqlite_datareader["id"].ToString());
                            parentMemFolder.bookmarks.Add(membk);
                        }
                        count_bookmark++;
                        Program.frmMain.updateProcessInfo("加载Firefox收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                        break;
                    #endregion
                    default:
                        break;
                }
            }
            sqlite_datareader.Close();
        }




        /// <summary>
        /// Returns early unless Firefox is installed. Unlike loadData, this writes straight into
        /// the live database file.
        /// </summary>
        public static void updateData(MemPriFolder memPriFolder)
        {
            if (!Configuration.firefoxInstalled)
            {
                return;
            }

            //初始化
            count_folder   = 0;
            count_bookmark = 0;

            // The connection object is built here but opened only after the lock check below
            // succeeds. getFFBkPath is evaluated again for the check.
            SQLiteConnection sqlite_connection = new SQLiteConnection("Data Source=" + FirefoxUtil.getFFBkPath() + ";Version=3;New=True;Compress=True;");

            try
            {
                // Opening the file with FileShare.None fails while any other process has it open.
                // That failure is logged and rethrown as Exception("locked"). The handle is closed
                // right away, so the check covers only this moment.
                System.IO.FileStream fs = System.IO.File.Open(getFFBkPath(),
                        System.IO.FileMode.Open,
                        System.IO.FileAccess.Read,
                        System.IO.FileShare.None);
                fs.Close();
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
                throw new Exception("locked");
            }

            sqlite_connection.Open();

            try
            {
                doUpdateData(memPriFolder, sqlite_connection);
            }
            finally
            {
                // The finally block closes the connection even when doUpdateData throws partway
                // through. Rows already written stay written, because no transaction is used here.
                sqlite_connection.Close();
            }
        }
        /// <summary>
        /// Walks the tree in pre-order, subfolders before bookmarks at each level. A parent is
        /// therefore created or updated, and has its Firefox_innerID set, before its children use
        /// that id as their parent. After each action the node's Firefox status is moved to
        /// Synchronized or Deleted, so a second pass over the same tree makes no further changes.
        /// </summary>
        private static void doUpdateData(MemPriFolder parentMemFolder, SQLiteConnection sqlite_connection)
        {
            foreach (MemPriFolder memFolder in parentMemFolder.subFolders)
            {
                bool couldEnterSubFolder = true;
                switch (memFolder.status[(int)Store_ID.Firefox])
                {
                    case Syn_status.Need_New:
                        // getOrCreateFolder reuses an existing folder with the same title under
                        // the parent. A Need_New node whose folder already exists in Firefox is
                        // linked to it instead of being duplicated.
                        memFolder.Firefox_innerID = getOrCreateFolder(memFolder.data.name, parentMemFolder.Firefox_innerID, sqlite_connection);
                        memFolder.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Update:
                        updateFolder(memFolder.Firefox_innerID, parentMemFolder.Firefox_innerID, memFolder.data.name, sqlite_connection);
                        memFolder.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Delete:
                        // delFolder removes the whole subtree in the database. Setting the id to
                        // -1 makes any later delFolder or delBookmark call with it return without
                        // acting.
                        delFolder(memFolder.Firefox_innerID, sqlite_connection);
                        memFolder.Firefox_innerID = -1;
                        memFolder.status[(int)Store_ID.Firefox] = Syn_status.Deleted;
                        // Children of a folder that is deleted or already Deleted are not visited,
                        // so their Firefox statuses stay as they are.
                        couldEnterSubFolder = false;
                        break;
                    case Syn_status.Deleted:
                        couldEnterSubFolder = false;
                        break;
                    case Syn_status.Synchronized:
                        //nothing to do
                        break;
                }
                // Every subfolder is counted, including ones that needed no action or were
                // skipped.
                count_folder++;
                Program.frmMain.updateProcessInfo("更新Firefox收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
                if (couldEnterSubFolder)
                {
                    doUpdateData(memFolder, sqlite_connection);
                }
            }

            foreach (MemBookmark membk in parentMemFolder.bookmarks)
            {
                switch (membk.status[(int)Store_ID.Firefox])
                {
                    case Syn_status.Need_New:
                        // The bookmark is created under the parent folder's Firefox_innerID. That
                        // id was set when the parent was handled one level up.
                        membk.Firefox_innerID = getOrCreateBookmark(membk._data.name, membk._data.url, parentMemFolder.Firefox_innerID, sqlite_connection);
                        membk.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Update:
                        updateBookmark(membk.Firefox_innerID, parentMemFolder.Firefox_innerID, membk._data.name, membk._data.url, sqlite_connection);
                        membk.status[(int)Store_ID.Firefox] = Syn_status.Synchronized;
                        break;
                    case Syn_status.Need_Delete:
                        // This removes only the moz_bookmarks row. The linked moz_places row
                        // remains.
                        delBookmark(membk.Firefox_innerID, sqlite_connection);
                        membk.Firefox_innerID = -1;
                        membk.status[(int)Store_ID.Firefox] = Syn_status.Deleted;
                        break;
                    case Syn_status.Synchronized:
                        //nothing to do
                        break;
                    case Syn_status.Deleted:
                        //nothing to do
                        break;
                }
                count_bookmark++;
                Program.frmMain.updateProcessInfo("更新Firefox收藏夹：" + MultiUtils.generateProcessInfo(count_folder, count_bookmark));
            }
        }

        //创建文件夹
        private static int getOrCreateFolder(String title, int parentID, SQLiteConnection sqlite_connection)
        {
            // Looks for a type 2 row with the same parent and exact title and returns its id.
            // Otherwise it inserts a new folder row and returns that row's id. The lookup reader
            // stays open while the insert runs and is closed only after either branch.
            int newID;
            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select id from moz_bookmarks where parent=:parentID and type=2 and title=:title";
            sqlite_cmd.Parameters.Add("parentID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["parentID"].Value = parentID;
            sqlite_cmd.Parameters.Add("title", System.Data.DbType.String);
            sqlite_cmd.Parameters["title"].Value = title;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            if (!sqlite_datareader.Read())
            {
                SQLiteCommand sqlite_cmd_insert;
                sqlite_cmd_insert = sqlite_connection.CreateCommand();
                sqlite_cmd_insert.CommandText = "insert into moz_bookmarks (type, fk, parent, position, title, keyword_id, folder_type, dateAdded, lastModified) values(:type, :fk, :parent, :position, :title, :keyword_id, :folder_type, :dateAdded, :lastModified)";
                sqlite_cmd_insert.Parameters.Add("type", System.Data.DbType.Int32);
                // folder_flag holds 2, the same type value that the lookup query and doLoadData
                // treat as a folder.
                sqlite_cmd_insert.Parameters["type"].Value = folder_flag;
                sqlite_cmd_insert.Parameters.Add("fk", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["fk"].Value = null;
                sqlite_cmd_insert.Parameters.Add("parent", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["parent"].Value = parentID;
                sqlite_cmd_insert.Parameters.Add("position", System.Data.DbType.Int32);
                // Every row inserted by this class gets position 5, whatever positions its
                // siblings hold.
                sqlite_cmd_insert.Parameters["position"].Value = 5;
                sqlite_cmd_insert.Parameters.Add("title", System.Data.DbType.String);
                sqlite_cmd_insert.Parameters["title"].Value = title;
                sqlite_cmd_insert.Parameters.Add("keyword_id", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["keyword_id"].Value = null;
                sqlite_cmd_insert.Parameters.Add("folder_type", System.Data.DbType.String);
                sqlite_cmd_insert.Parameters["folder_type"].Value = null;
                sqlite_cmd_insert.Parameters.Add("dateAdded", System.Data.DbType.Int64);
                // dateAdded and lastModified are microseconds since 1970, as Firefox keeps them.
                sqlite_cmd_insert.Parameters["dateAdded"].Value = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10;
                sqlite_cmd_insert.Parameters.Add("lastModified", System.Data.DbType.Int64);
                // One second is 10,000,000 ticks and is stored as 1,000,000. UtcNow is read
                // separately for each field, so the two values can differ slightly.
                sqlite_cmd_insert.Parameters["lastModified"].Value = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10;
                sqlite_cmd_insert.ExecuteNonQuery();

                SQLiteCommand sqlite_cmd_select_id = sqlite_connection.CreateCommand();
                // last_insert_rowid() gives the rowid of the most recent successful insert on this
                // connection, which is the row inserted just above.
                sqlite_cmd_select_id.CommandText = "select last_insert_rowid() as id";
                SQLiteDataReader sqlite_datareader_id = sqlite_cmd_select_id.ExecuteReader();
                sqlite_datareader_id.Read();
                newID = int.Parse(sqlite_datareader_id["id"].ToString());
                sqlite_datareader_id.Close();
            }
            else
            {
                // If several folders share the parent and title, the first row the query returns
                // is used.
                newID = int.Parse(sqlite_datareader["id"].ToString());
            }
            sqlite_datareader.Close();

            return newID;
        }
        //更新文件夹
        private static void updateFolder(int id, int? new_pid, String new_title, SQLiteConnection sqlite_connection)
        {
            // A title that is empty or only whitespace is rejected before anything is written.
            if (new_title.Trim() == "")
            {
                throw new Exception("Firefox的文件夹名称不能为空");
            }

            // Both checks run before the update, so a stale id or missing parent throws instead of
            // the UPDATE silently matching zero rows. A null new_pid counts as existing, because
            // isFolderExist returns true for null.
            if (!isFolderExist(id, sqlite_connection))
            {
                throw new Exception("unable find bookmark folder with id=" + id);
            }

            if (!isFolderExist(new_pid, sqlite_connection))
            {
                throw new Exception("unable find parent folder with id=" + new_pid);
            }

            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "update moz_bookmarks set title=:title, parent=:parentID where id=:id";
            sqlite_cmd.Parameters.Add("id", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["id"].Value = id;
            sqlite_cmd.Parameters.Add("title", System.Data.DbType.String);
            sqlite_cmd.Parameters["title"].Value = new_title;
            sqlite_cmd.Parameters.Add("parentID", System.Data.DbType.String);
            sqlite_cmd.Parameters["parentID"].Value = new_pid;
            sqlite_cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Matches on parent, type 1 and exact title. If no row matches, the URL's place is found
        /// or created and a bookmark row is inserted. If a row matches, only its fk is re-pointed
        /// when the URL maps to a different place. The title and parent of an existing row are not
        /// changed here.
        /// </summary>
        private static int getOrCreateBookmark(String title, String url, int parentID, SQLiteConnection sqlite_connection)
        {
            int newID = -1;
            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select id, fk from moz_bookmarks where parent=:parentID and type=1 and title=:title";
            sqlite_cmd.Parameters.Add("parentID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["parentID"].Value = parentID;
            sqlite_cmd.Parameters.Add("title", System.Data.DbType.String);
            sqlite_cmd.Parameters["title"].Value = title;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            if (!sqlite_datareader.Read())
            {
                // The reader is closed before getOrCreatePlaceByUrl and the insert run on the same
                // connection.
                sqlite_datareader.Close();
                // The insert branch trims the URL and title before the place lookup. The branch
                // for an existing row passes them as given.
                int placeID = getOrCreatePlaceByUrl(url.Trim(), title.Trim(), sqlite_connection);
                SQLiteCommand sqlite_cmd_insert;
                sqlite_cmd_insert = sqlite_connection.CreateCommand();
                sqlite_cmd_insert.CommandText = "insert into moz_bookmarks (type, fk, parent, position, title, keyword_id, folder_type, dateAdded, lastModified) values(:type, :fk, :parent, :position, :title, :keyword_id, :folder_type, :dateAdded, :lastModified)";
                sqlite_cmd_insert.Parameters.Add("type", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["type"].Value = bookmark_flag;
                sqlite_cmd_insert.Parameters.Add("fk", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["fk"].Value = placeID;
                sqlite_cmd_insert.Parameters.Add("parent", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["parent"].Value = parentID;
                sqlite_cmd_insert.Parameters.Add("position", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["position"].Value = 5;
                sqlite_cmd_insert.Parameters.Add("title", System.Data.DbType.String);
                sqlite_cmd_insert.Parameters["title"].Value = title;
                sqlite_cmd_insert.Parameters.Add("keyword_id", System.Data.DbType.Int32);
                sqlite_cmd_insert.Parameters["keyword_id"].Value = null;
                sqlite_cmd_insert.Parameters.Add("folder_type", System.Data.DbType.String);
                sqlite_cmd_insert.Parameters["folder_type"].Value = null;
                sqlite_cmd_insert.Parameters.Add("dateAdded", System.Data.DbType.Int64);
                sqlite_cmd_insert.Parameters["dateAdded"].Value = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10;
                sqlite_cmd_insert.Parameters.Add("lastModified", System.Data.DbType.Int64);
                sqlite_cmd_insert.Parameters["lastModified"].Value = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10;
                sqlite_cmd_insert.ExecuteNonQuery();

                SQLiteCommand sqlite_cmd_select_id = sqlite_connection.CreateCommand();
                sqlite_cmd_select_id.CommandText = "select last_insert_rowid() as id";
                SQLiteDataReader sqlite_datareader_id = sqlite_cmd_select_id.ExecuteReader();
                sqlite_datareader_id.Read();
                newID = int.Parse(sqlite_datareader_id["id"].ToString());
                sqlite_datareader_id.Close();
            }
            else
            {
                newID = int.Parse(sqlite_datareader["id"].ToString());
                int fk = int.Parse(sqlite_datareader["fk"].ToString());
                sqlite_datareader.Close();
                int new_fk = getOrCreatePlaceByUrl(url, title, sqlite_connection);
                // Example: an existing row with fk 40 and a URL whose place id is 57 is updated to
                // fk 57. If the place id is already 40, no write happens.
                if (fk != new_fk)
                {
                    SQLiteCommand sqlite_cmd2 = sqlite_connection.CreateCommand();
                    sqlite_cmd2.CommandText = "update moz_bookmarks set fk=:fk where id=:id";
                    sqlite_cmd2.Parameters.Add("id", System.Data.DbType.Int32);
                    sqlite_cmd2.Parameters["id"].Value = newID;
                    sqlite_cmd2.Parameters.Add("fk", System.Data.DbType.Int32);
                    sqlite_cmd2.Parameters["fk"].Value = new_fk;
                    sqlite_cmd2.ExecuteNonQuery();
                }
            }

            return newID;
        }
        /// <summary>
        /// The parent check runs first. The target must then exist as a type 1 row, otherwise the
        /// method throws. On success it sets fk to the place for new_url (found or created) and
        /// writes the new parent and title in one update. The old place row is left as it was.
        /// </summary>
        private static void updateBookmark(int id, int? new_pid, String new_title, String new_url, SQLiteConnection sqlite_connection)
        {
            if (!isFolderExist(new_pid, sqlite_connection))
            {
                throw new Exception("unable find parent folder with id=" + new_pid);
            }


            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select fk, title from moz_bookmarks where id=:id and type=1";
            sqlite_cmd.Parameters.Add("id", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["id"].Value = id;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            if (sqlite_datareader.Read())
            {
                // The reader must be closed before getOrCreatePlaceByUrl, which may insert a place
                // on this connection.
                sqlite_datareader.Close();
                int place_id = getOrCreatePlaceByUrl(new_url, new_title, sqlite_connection);
                SQLiteCommand sqlite_cmd2 = sqlite_connection.CreateCommand();
                // The place link, the parent and the title change.
                sqlite_cmd2.CommandText = "update moz_bookmarks set fk=:fk, parent=:parent, title=:title where id=:id";
                sqlite_cmd2.Parameters.Add("title", System.Data.DbType.String);
                sqlite_cmd2.Parameters["title"].Value = new_title;
                sqlite_cmd2.Parameters.Add("id", System.Data.DbType.Int32);
                sqlite_cmd2.Parameters["id"].Value = id;
                sqlite_cmd2.Parameters.Add("fk", System.Data.DbType.Int32);
                sqlite_cmd2.Parameters["fk"].Value = place_id;
                sqlite_cmd2.Parameters.Add("parent", System.Data.DbType.Int32);
                sqlite_cmd2.Parameters["parent"].Value = new_pid;
                sqlite_cmd2.ExecuteNonQuery();

            }
            else
            {
                sqlite_datareader.Close();
                throw new Exception("unable find bookmark with id=" + id);
            }
        }

        /// <summary>
        /// Deletes depth-first while the reader over this folder's children is still open.
        /// Bookmarks with ids above 8 are deleted and subfolders are recursed into. Children of any
        /// other type are left in place. The folder row itself is removed only when its id is above
        /// 8. Example: delFolder(2) clears everything allowed beneath id 2 but keeps row 2.
        /// </summary>
        private static void delFolder(int id, SQLiteConnection sqlite_connection)
        {
            if (id == -1)
            {
                return;
            }
            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select id, title, type from moz_bookmarks where parent=:parentID";
            sqlite_cmd.Parameters.Add("parentID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["parentID"].Value = id;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            while (sqlite_datareader.Read())
            {
                int type = int.Parse(sqlite_datareader["type"].ToString());
                int childId = int.Parse(sqlite_datareader["id"].ToString());
                // Bookmark rows with ids of 8 or below are kept. Subfolders are always recursed
                // into, and the id limit for the folder row itself is applied inside that call.
                if (type == FirefoxUtil.bookmark_flag&&childId>8)
                {
                    delBookmark(int.Parse(sqlite_datareader["id"].ToString()), sqlite_connection);
                }
                else if (type == FirefoxUtil.folder_flag)
                {
                    delFolder(int.Parse(sqlite_datareader["id"].ToString()), sqlite_connection);
                }
            }
            sqlite_datareader.Close();
            if (id > 8)
            {
                SQLiteCommand sqlite_cmd2 = sqlite_connection.CreateCommand();
                sqlite_cmd2.CommandText = "delete from moz_bookmarks where id=:id";
                sqlite_cmd2.Parameters.Add("id", System.Data.DbType.Int32);
                sqlite_cmd2.Parameters["id"].Value = id;
                sqlite_cmd2.ExecuteNonQuery();
            }
            else
            {
                Logger.log("跳过文件夹：id=" + id);
            }
        }

        /// <summary>
        /// Removes a single moz_bookmarks row by id, and -1 means nothing to delete. The linked
        /// moz_places row and any children are not touched.
        /// </summary>
        private static void delBookmark(int id, SQLiteConnection sqlite_connection)
        {
            if (id == -1)
            {
                return;
            }
            SQLiteCommand sqlite_cmd2 = sqlite_connection.CreateCommand();
            sqlite_cmd2.CommandText = "delete from moz_bookmarks where id=:id";
            sqlite_cmd2.Parameters.Add("id", System.Data.DbType.Int32);
            sqlite_cmd2.Parameters["id"].Value = id;
            sqlite_cmd2.ExecuteNonQuery();
        }

        /// <summary>
        /// A null id counts as existing. Otherwise a row with that id and type 2 must be present.
        /// </summary>
        private static bool isFolderExist(int? id, SQLiteConnection sqlite_connection)
        {
            bool isExist = true;
            if (id.HasValue)
            {
                SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
                sqlite_cmd.CommandText = "select title from moz_bookmarks where id=:id and type=2";
                sqlite_cmd.Parameters.Add("id", System.Data.DbType.Int32);
                sqlite_cmd.Parameters["id"].Value = id;
                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
                if (!sqlite_datareader.Read())
                {
                    isExist = false;

                }
                sqlite_datareader.Close();
            }

            return isExist;
        }

        private static int getOrCreatePlaceByUrl(String url, String title, SQLiteConnection sqlite_connection)
        {
            if (url.Trim() == null)
            {
                throw new Exception("url不能为空");
            }

            int newID;
            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            // Only the URL is matched, by exact string, so the same URL with another title reuses
            // the existing place. If several rows carry the URL, the first one returned is used.
            sqlite_cmd.CommandText = "select id from moz_places where url=:url";
            sqlite_cmd.Parameters.Add("url", System.Data.DbType.String);
            sqlite_cmd.Parameters["url"].Value = url;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            if (sqlite_datareader.Read())//只要用url查询，不需要考虑title
            {
                newID = int.Parse(sqlite_datareader["id"].ToString());
                sqlite_datareader.Close();
                return newID;
            }
            sqlite_datareader.Close();

            SQLiteCommand sqlite_cmd_insert = sqlite_connection.CreateCommand();
            // New places get the URL's host reversed, with a trailing dot, as rev_host (as Firefox
            // stores it) and no favicon.
            sqlite_cmd_insert.CommandText = "insert into moz_places (url, title, rev_host, favicon_id) values(:url, :title, :rev_host, :favicon_id)";
            sqlite_cmd_insert.Parameters.Add("url", System.Data.DbType.String);
            sqlite_cmd_insert.Parameters["url"].Value = url;
            sqlite_cmd_insert.Parameters.Add("title", System.Data.DbType.String);
            sqlite_cmd_insert.Parameters["title"].Value = title;
            sqlite_cmd_insert.Parameters.Add("rev_host", System.Data.DbType.String);
            Uri uri;
            sqlite_cmd_insert.Parameters["rev_host"].Value = new string((Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : "").Reverse().ToArray()) + ".";
            sqlite_cmd_insert.Parameters.Add("favicon_id", System.Data.DbType.Int32);
            sqlite_cmd_insert.Parameters["favicon_id"].Value = null;

            sqlite_cmd_insert.ExecuteNonQuery();

            SQLiteCommand sqlite_cmd_select_id = sqlite_connection.CreateCommand();
            sqlite_cmd_select_id.CommandText = "select last_insert_rowid() as id";
            SQLiteDataReader sqlite_datareader_id = sqlite_cmd_select_id.ExecuteReader();
            sqlite_datareader_id.Read();
            newID = int.Parse(sqlite_datareader_id["id"].ToString());
            sqlite_datareader_id.Close();

            return newID;
        }
        /// <summary>
        /// Returns the url of the moz_places row with this id, or "" when no row matches.
        /// </summary>
        private static String getUrlFromPlaces(int place_id, SQLiteConnection sqlite_connection)
        {
            SQLiteCommand sqlite_cmd = sqlite_connection.CreateCommand();
            sqlite_cmd.CommandText = "select url from moz_places where id=:id";
            sqlite_cmd.Parameters.Add("id", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["id"].Value = place_id;
            SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
            String url = "";
            if (sqlite_datareader.Read())
            {
                url = sqlite_datareader["url"].ToString();
            }
            sqlite_datareader.Close();
            return url;

        }

        /// <summary>
        /// Writes the default handler for HTTP under HKEY_CLASSES_ROOT, creating either key where it
        /// is missing. This needs write access to that key.
        /// </summary>
        public static void setSysDefaultBrowser()
        {
            // Without an installed Firefox, the registry is left untouched.
            if (!Configuration.firefoxInstalled)
            {
                return;
            }

            //修改系统默认浏览器，如果没有Firefox就不修改了
            // HKEY_CLASSES_ROOT\HTTP\shell\open\command 和
            // HKEY_CLASSES_ROOT\HTTP\shell\open\ddeexec\Application 默认值

            Microsoft.Win32.RegistryKey httpCommand = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\command");
            Microsoft.Win32.RegistryKey httpDde = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\ddeexec\\Application");

            // A null value name writes the key's default value. Example: FFExePath
            // "C:\FF\firefox.exe" gives "\"C:\FF\firefox.exe\" -requestPending -osint -url
            // \"%1\"", where the shell replaces %1 with the URL being opened.
            httpCommand.SetValue(null, "\"" + Configuration.FFExePath + "\" -requestPending -osint -url \"%1\"");
            httpDde.SetValue(null, "Firefox");
            httpCommand.Close();
            httpDde.Close();


        }

        /// <summary>
        /// Uses the same exclusive-open check as updateData and throws Exception("locked") if it
        /// fails. It then calls delFolder(2) on the live file, so every entry under id 2 is removed
        /// except those with ids of 8 or below. There is no firefoxInstalled check here, but
        /// getFFBkPath throws when Firefox is not installed.
        /// </summary>
        public static void clearAllBookmarks()
        {
            try
            {
                System.IO.FileStream fs = System.IO.File.Open(getFFBkPath(),
                        System.IO.FileMode.Open,
                        System.IO.FileAccess.Read,
                        System.IO.FileShare.None);
                fs.Close();
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
                throw new Exception("locked");
            }

            SQLiteConnection sqlite_connection = new SQLiteConnection("Data Source=" + FirefoxUtil.getFFBkPath() + ";Version=3;New=True;Compress=True;");
            sqlite_connection.Open();
            delFolder(2, sqlite_connection);
            sqlite_connection.Close();
        }


        /// <summary>
        /// These are the values of the type column that mean bookmark and folder. doLoadData's
        /// switch and several queries use the literals 1 and 2 directly, so changing these fields
        /// alone would make the code disagree with itself.
        /// </summary>
        private static int bookmark_flag = 1;
        private static int folder_flag = 2;


    }
}
