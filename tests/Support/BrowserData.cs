/*
 * Test helpers that write and read bookmark trees as lists of paths, for a Firefox places
 * database, a Chrome Bookmarks file, the user's tree on the service and the in-memory tree. Setup
 * makes a temporary home, points the XDG variables at it, writes Base to both browser stores and
 * sets the browser fields on Configuration. Restore undoes those steps and must follow Setup;
 * without a pending Setup it does nothing. Every writer sorts paths ordinally, so a folder "A/"
 * comes before "A/x" and its id is known when its children are added. Every reader walks the tree
 * recursively and returns a sorted list, so comparisons do not depend on storage order.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using obbeRa;
using velveTo.Entity;
using velveTo.Public;

namespace velveTo.Tests.Support
{
    /// <summary>
    /// Bookmark stores made from code, each written and read as a sorted list of paths ("A/" a folder,
    /// "A/b=url" a bookmark in it): a Firefox profile and a Chrome Bookmarks file under a temporary
    /// XDG home (Mono reads XDG_CONFIG_HOME/XDG_DATA_HOME at every GetFolderPath), the browser stand-in
    /// copied in as firefox.exe/chrome.exe, and the current user's tree on the service.
    /// </summary>
    public static class BrowserData
    {
        /// <summary>
        /// Base URL; every URL in Base is this text plus one letter.
        /// </summary>
        public const string U = "http://127.0.0.1:8765/";
        /// <summary>
        /// Three top folders (Misc empty), a bookmark inside Dev and one inside Old, and one
        /// top-level bookmark.
        /// </summary>
        public static readonly string[] Base = { "Dev/", "Dev/Site A=" + U + "a", "Misc/", "Old/", "Old/Gone=" + U + "g", "Site B=" + U + "b" };
        /// <summary>
        /// The temporary home of the current Setup and the XDG values it replaced.
        /// </summary>
        static string home, oldCfg, oldData;
        /// <summary>
        /// Configuration browser fields saved by Setup; null means no Setup is pending.
        /// </summary>
        static object[] oldConf;

        static string Places { get { return Path.Combine(home, "config/Mozilla/Firefox/Profiles/t.default/places.sqlite"); } }
        static string ChromeFile { get { return Path.Combine(home, "data/Google/Chrome/User Data/Default/Bookmarks"); } }

        /// <summary>
        /// Writes Base to both browsers and sets the config as Configuration.init would for dorbevo.conf
        /// naming the two exes with useFirefox/useChrome as given.
        /// </summary>
        public static void Setup(bool ff, bool chrome)
        {
            // A new GUID in "N" format (32 hex digits, no hyphens) gives each Setup its own home.
            home = Path.Combine(Path.GetTempPath(), "bkdata" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.GetDirectoryName(Places));
            Directory.CreateDirectory(Path.GetDirectoryName(ChromeFile));
            Directory.CreateDirectory(Path.Combine(home, "bin"));
            // profiles.ini names one relative profile, Profiles/t.default, the directory that
            // holds Places.
            File.WriteAllText(Path.Combine(home, "config/Mozilla/Firefox/profiles.ini"), "[General]\nStartWithLastProfile=1\n\n[Profile0]\nName=default\nIsRelative=1\nPath=Profiles/t.default\n");
            // Both exe names below are copies of the same stub, found two levels above the test
            // application's directory.
            string stub = Path.Combine(TestApp.Dir, "..", "..", "stubs", "browser", "browser");
            foreach (string exe in new[] { "firefox.exe", "chrome.exe" })
                File.Copy(stub, Path.Combine(home, "bin", exe));
            // The old values are read before anything is changed, so Restore can put them back
            // even when they were unset.
            oldCfg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            SetFirefox(Base);
            SetChrome(Base);
            // Saved before the fields are overwritten. When ff or chrome is false, the exe path is
            // null and both flags for that browser are false.
            oldConf = new object[] { Configuration.FFExePath, Configuration.firefoxInstalled, Configuration.useFirefox, Configuration.chromeExePath, Configuration.chromeInstalled, Configuration.useChrome };
            Configuration.FFExePath = ff ? Path.Combine(home, "bin", "firefox.exe") : null;
            Configuration.firefoxInstalled = Configuration.useFirefox = ff;
            Configuration.chromeExePath = chrome ? Path.Combine(home, "bin", "chrome.exe") : null;
            Configuration.chromeInstalled = Configuration.useChrome = chrome;
        }

        public static void Restore()
        {
            // A second Restore, or one without Setup, returns here.
            if (oldConf == null)
                return;
            Configuration.FFExePath = (string)oldConf[0];
            Configuration.firefoxInstalled = (bool)oldConf[1];
            Configuration.useFirefox = (bool)oldConf[2];
            Configuration.chromeExePath = (string)oldConf[3];
            Configuration.chromeInstalled = (bool)oldConf[4];
            Configuration.useChrome = (bool)oldConf[5];
            oldConf = null;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldCfg);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
            // Failure to delete the temporary home is ignored.
            try { Directory.Delete(home, true); } catch { }
        }

        public static List<string> Sorted(IEnumerable<string> tree)
        {
            List<string> l = tree.ToList();
            // Ordinal order puts a folder "Dev/" before "Dev/Site A=...", because a string sorts
            // before any longer string it starts.
            l.Sort(StringComparer.Ordinal);
            return l;
        }

        // Parent path ("" for the top) and name of an entry; url is null for a folder.
        static void Split(string e, out string parent, out string name, out string url)
        {
            bool folder = e.EndsWith("/");
            string path = folder ? e.TrimEnd('/') : e.Substring(0, e.IndexOf('='));
            url = folder ? null : e.Substring(e.IndexOf('=') + 1);
            int i = path.LastIndexOf('/');
            parent = i < 0 ? "" : path.Substring(0, i + 1);
            name = path.Substring(i + 1);
        }

        static SQLiteConnection Db()
        {
            // Opens the file at Places; SQLite creates it when it does not exist, which SetFirefox
            // needs after deleting it.
            SQLiteConnection c = new SQLiteConnection("Data Source=" + Places + ";Version=3;");
            c.Open();
            return c;
        }

        static void Exec(SQLiteConnection c, string sql, params object[] args)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// places.sqlite with only what FirefoxUtil uses: the roots, the tree under the menu (id 2,
        /// rows from id 10), plus a "place:" query and a separator that a load must skip.
        /// </summary>
        public static void SetFirefox(params string[] tree)
        {
            // Deleting the file lets the tables be created fresh on every call.
            File.Delete(Places);
            using (SQLiteConnection c = Db())
            {
                // Root rows 1 to 6 with the menu at id 2; under the menu, a bookmark row whose URL
                // starts with "place:" and a separator row, both of which readers must skip.
                Exec(c, "CREATE TABLE moz_places (id INTEGER PRIMARY KEY, url LONGVARCHAR, title LONGVARCHAR, rev_host LONGVARCHAR, favicon_id INTEGER);" +
                    "CREATE TABLE moz_bookmarks (id INTEGER PRIMARY KEY, type INTEGER, fk INTEGER DEFAULT NULL, parent INTEGER, position INTEGER, title LONGVARCHAR, keyword_id INTEGER, folder_type TEXT, dateAdded INTEGER, lastModified INTEGER);" +
                    "INSERT INTO moz_bookmarks (id,type,fk,parent,position,title) VALUES (1,2,NULL,0,0,''),(2,2,NULL,1,0,'menu'),(3,2,NULL,1,1,'toolbar'),(4,2,NULL,1,2,'tags'),(5,2,NULL,1,3,'unfiled'),(6,2,NULL,1,4,'mobile');" +
                    "INSERT INTO moz_places (id,url) VALUES (100,'place:sort=8');" +
                    "INSERT INTO moz_bookmarks (id,type,fk,parent,position,title) VALUES (9000,1,100,2,90,'Recent'),(9001,3,NULL,2,91,'');");
                // Maps a folder path to its row id; "" is the menu, so top-level entries get
                // parent 2.
                Dictionary<string, int> ids = new Dictionary<string, int> { { "", 2 } };
                // Ids start at 10, clear of the roots. A bookmark's moz_places row and its
                // moz_bookmarks row share one id, linked through fk. For Base: Dev/ 10, Dev/Site A
                // 11 under 10, Misc/ 12, Old/ 13, Old/Gone 14 under 13, Site B 15 under 2.
                int id = 10;
                foreach (string e in Sorted(tree))
                {
                    string parent, name, url;
                    Split(e, out parent, out name, out url);
                    if (url != null)
                        Exec(c, "INSERT INTO moz_places (id,url,title) VALUES (@p0,@p1,@p2)", id, url, name);
                    Exec(c, "INSERT INTO moz_bookmarks (id,type,fk,parent,position,title) VALUES (@p0,@p1,@p2,@p3,0,@p4)", id, url == null ? 2 : 1, url == null ? null : (object)id, ids[parent], name);
                    // A folder's key is the same string that Split gives its children as parent.
                    ids[parent + name + "/"] = id++;
                }
            }
        }

        /// <summary>
        /// Bookmarks and folders under the menu, as a load takes them (no "place:" entries).
        /// </summary>
        public static List<string> Firefox()
        {
            // Reading starts at the menu, id 2.
            List<string> l = new List<string>();
            using (SQLiteConnection c = Db())
                ReadFirefox(c, 2, "", l);
            return Sorted(l);
        }

        static void ReadFirefox(SQLiteConnection c, long id, string path, List<string> l)
        {
            // Rows are collected and the reader is closed before recursing, so the nested command
            // does not run while a reader is still open on the same connection.
            List<object[]> rows = new List<object[]>();
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT b.id, b.type, b.title, p.url FROM moz_bookmarks b LEFT JOIN moz_places p ON p.id = b.fk WHERE b.parent = @parent", c))
            {
                cmd.Parameters.AddWithValue("@parent", id);
                using (SQLiteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        rows.Add(new object[] { r.GetInt64(0), r.GetInt64(1), r[2].ToString(), r[3].ToString() });
            }
            foreach (object[] row in rows)
            {
                // Type 2 is a folder and is walked recursively; type 1 is a bookmark unless its
                // URL starts with "place:"; other types, such as the separator, are skipped.
                if ((long)row[1] == 2)
                {
                    l.Add(path + row[2] + "/");
                    ReadFirefox(c, (long)row[0], path + row[2] + "/", l);
                }
                else if ((long)row[1] == 1 && !((string)row[3]).StartsWith("place:"))
                    l.Add(path + row[2] + "=" + row[3]);
            }
        }

        /// <summary>
        /// dateAdded and lastModified of the rows the program wrote (SetFirefox leaves them empty).
        /// </summary>
        public static List<long> FirefoxDates()
        {
            // SetFirefox leaves dateAdded null, so only rows the program wrote are read; each one
            // adds two values, dateAdded then lastModified.
            List<long> l = new List<long>();
            using (SQLiteConnection c = Db())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT dateAdded, lastModified FROM moz_bookmarks WHERE dateAdded IS NOT NULL", c))
            using (SQLiteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    l.AddRange(new[] { r.GetInt64(0), r.GetInt64(1) });
            return l;
        }

        /// <summary>
        /// A Chrome-style Bookmarks file (string ids and dates, guids) with the tree on the bookmark bar.
        /// </summary>
        public static void SetChrome(params string[] tree)
        {
            // The bookmark bar is the "" entry of folders; nested folders are added under their
            // paths as they are created.
            JObject bar = new JObject { { "children", new JArray() }, { "date_added", "13300000000000000" }, { "id", "1" }, { "name", "Bookmarks bar" }, { "type", "folder" } };
            Dictionary<string, JObject> folders = new Dictionary<string, JObject> { { "", bar } };
            int id = 10;
            foreach (string e in Sorted(tree))
            {
                string parent, name, url;
                Split(e, out parent, out name, out url);
                // Ids are strings starting at "10", and every node gets a new GUID.
                JObject n = new JObject { { "date_added", "13300000000000000" }, { "guid", Guid.NewGuid().ToString() }, { "id", (id++).ToString() }, { "name", name } };
                if (url == null)
                {
                    n.Add("children", new JArray());
                    n.Add("type", "folder");
                    folders[parent + name + "/"] = n;
                }
                else
                {
                    n.Add("type", "url");
                    n.Add("url", url);
                }
                ((JArray)folders[parent]["children"]).Add(n);
            }
            // The other root stays empty and has no date.
            JObject other = new JObject { { "children", new JArray() }, { "id", "2" }, { "name", "Other bookmarks" }, { "type", "folder" } };
            JObject file = new JObject { { "checksum", "00000000000000000000000000000000" }, { "roots", new JObject { { "bookmark_bar", bar }, { "other", other } } }, { "version", 1 } };
            File.WriteAllText(ChromeFile, file.ToString());
        }

        public static List<string> Chrome()
        {
            List<string> l = new List<string>();
            // Only the bookmark bar is read; the other root is ignored.
            ReadChrome((JObject)JObject.Parse(File.ReadAllText(ChromeFile))["roots"]["bookmark_bar"], "", l);
            return Sorted(l);
        }

        /// <summary>
        /// date_added and date_modified of the nodes the program wrote (SetChrome gives one fixed date, or none).
        /// </summary>
        public static List<long> ChromeDates()
        {
            // Takes every property anywhere in the file whose name starts with "date_", converts
            // its string value to long, and drops the fixed value SetChrome writes and zero.
            return JObject.Parse(File.ReadAllText(ChromeFile)).Descendants().OfType<JProperty>().Where(p => p.Name.StartsWith("date_"))
                .Select(p => (long)p.Value).Where(d => d != 13300000000000000 && d != 0).ToList();
        }

        static void ReadChrome(JObject folder, string path, List<string> l)
        {
            // A node whose type is not "folder" is read as a bookmark with a URL.
            foreach (JObject n in folder["children"])
            {
                if ((string)n["type"] == "folder")
                {
                    l.Add(path + n["name"] + "/");
                    ReadChrome(n, path + n["name"] + "/", l);
                }
                else
                    l.Add(path + n["name"] + "=" + n["url"]);
            }
        }

        /// <summary>
        /// Adds the tree to the logged-in user's bookmarks on the service.
        /// </summary>
        public static void SetRemote(params string[] tree)
        {
            // Maps a folder path to the service's folder id; null stands for the top level. It
            // needs a logged-in Program.currentUser and Program.key.
            Dictionary<string, int?> ids = new Dictionary<string, int?> { { "", null } };
            foreach (string e in Sorted(tree))
            {
                string parent, name, url;
                Split(e, out parent, out name, out url);
                if (url == null)
                    ids[parent + name + "/"] = Program.getProxy().addPrivateFolder(new PrivateFolder { pid = ids[parent], uid = Program.currentUser.id, name = name, remark = "" }, Program.key);
                else
                    Program.getProxy().addBookmark(new Bookmark { privatefid = ids[parent], uid = Program.currentUser.id, name = name, url = url, remark = "" }, Program.key);
            }
        }

        public static List<string> Remote()
        {
            List<string> l = new List<string>();
            // The service returns the whole tree under one root folder, whose own name is not part
            // of any path.
            ReadRemote(Program.getProxy().getAllBookmarksOfCurrentUser(Program.key), "", l);
            return Sorted(l);
        }

        static void ReadRemote(PrivateFolder folder, string path, List<string> l)
        {
            // Null subfolder or bookmark arrays count as empty.
            foreach (PrivateFolder f in folder.subFolders ?? new PrivateFolder[0])
            {
                l.Add(path + f.name + "/");
                ReadRemote(f, path + f.name + "/", l);
            }
            foreach (Bookmark b in folder.bookmarks ?? new Bookmark[0])
                l.Add(path + b.name + "=" + b.url);
        }

        /// <summary>
        /// The in-memory tree: each entry with its status slots (0 remote, 1 IE, 2 Firefox, 3 Chrome)
        /// as digits of Syn_status, e.g. "1101".
        /// </summary>
        public static SortedDictionary<string, string> Memory(MemPriFolder folder, string path = "", SortedDictionary<string, string> d = null)
        {
            // Ordinal keys give the same order as Sorted; each recursive call passes the same
            // dictionary down.
            d = d ?? new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (MemPriFolder f in folder.subFolders)
            {
                Put(d, path + f.data.name + "/", f.status);
                Memory(f, path + f.data.name + "/", d);
            }
            foreach (MemBookmark b in folder.bookmarks)
                Put(d, path + b._data.name + "=" + b._data.url, b.status);
            return d;
        }

        // A second entry with the same path shows as "path (again)".
        static void Put(SortedDictionary<string, string> d, string k, velveTo.Enum.Syn_status[] status)
        {
            // Example: a path seen three times is stored as "A/", "A/ (again)" and "A/ (again)
            // (again)".
            while (d.ContainsKey(k))
                k += " (again)";
            // Each status slot is written as its enum's integer value, one after another.
            d.Add(k, string.Concat(status.Select(s => (int)s)));
        }
    }
}
