// Stand-in for the product's SOAP web service DorbeVoServicesPortal.asmx (namespace http://www.dorbevo.example/),
// the server that the client proxy src/obbeRa/DorbeVoServicesPortal.asmx.cs talks to. It is not the product's
// server: a small console program for local runs and tests, keeping all state in memory.
// Usage: mono server.exe <port> [--update <update.xml>]
//   POST /xmportal/DorbeVoServicesPortal.asmx  SOAP 1.1 document/literal wrapped, one method of Service per operation
//   GET  /feeds/<file>                         the public RSS files of feeds/ beside server.exe
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using obbeRa;

namespace DorbeVoServer
{
    /// <summary>A failure sent back as a soap:Fault whose detail carries Error/ErrorCode, ErrorMessage, ErrorSource.</summary>
    class SoapFault : Exception
    {
        public int Code;
        public SoapFault(int code, string message) : base(message) { Code = code; }
    }

    static class Program
    {
        const string NS = "http://www.dorbevo.example/";
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServicePath = "/xmportal/DorbeVoServicesPortal.asmx";
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        static Service svc;

        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1641;
            string updateFile = Path.Combine(Dir, "update.xml");
            for (int i = 1; i + 1 < args.Length; i++)
                if (args[i] == "--update") updateFile = Path.GetFullPath(args[++i]);
            string baseUrl = "http://127.0.0.1:" + port + "/";
            svc = new Service(baseUrl, Path.Combine(Dir, "feeds"), updateFile);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Console.WriteLine("DorbeVo service stand-in listening on " + baseUrl + ServicePath.Substring(1));
            // Each request on a thread of its own, so that a client stalled mid-request (a thread
            // aborted while sending) holds up no other; Soap changes the state under a lock.
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                new System.Threading.Thread(() =>
                {
                    try { Handle(ctx); }
                    catch (Exception e) { Console.WriteLine("request failed: " + e); try { ctx.Response.Abort(); } catch (Exception) { } }
                }) { IsBackground = true }.Start();
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            if (req.HttpMethod == "POST" && string.Equals(path, ServicePath, StringComparison.OrdinalIgnoreCase))
            {
                Soap(ctx);
                return;
            }
            string file = path.StartsWith("/feeds/") ? Path.Combine(Dir, "feeds", Path.GetFileName(Uri.UnescapeDataString(path.Substring(7)))) : null;
            if (req.HttpMethod == "GET" && file != null && File.Exists(file))
                Send(ctx.Response, 200, "application/rss+xml; charset=utf-8", File.ReadAllBytes(file));
            else
                Send(ctx.Response, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"));
        }

        static void Send(HttpListenerResponse res, int status, string contentType, byte[] body)
        {
            res.StatusCode = status;
            res.ContentType = contentType;
            res.ContentLength64 = body.Length;
            res.OutputStream.Write(body, 0, body.Length);
            res.Close();
        }

        /// <summary>Reads one wrapped request, runs the Service method of the same name, writes its response or fault.</summary>
        static void Soap(HttpListenerContext ctx)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("s", SOAP);
            nsm.AddNamespace("d", NS);
            XmlElement opEl = doc.SelectSingleNode("/s:Envelope/s:Body/*", nsm) as XmlElement;
            XmlElement header = doc.SelectSingleNode("/s:Envelope/s:Header/d:XMSoapHeader", nsm) as XmlElement;
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string op = action.StartsWith(NS) ? action.Substring(NS.Length) : (opEl == null ? "" : opEl.LocalName);

            byte[] body;
            int status = 200;
            string outcome = "ok";
            lock (svc)
            try
            {
                MethodInfo m = typeof(Service).GetMethod(op, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null || opEl == null) throw new SoapFault(1000, "未知的操作：" + op);
                svc.Authenticate(op, header);
                ParameterInfo[] ps = m.GetParameters();
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].IsOut) continue;
                    Type t = ps[i].ParameterType;
                    XmlElement el = opEl[ps[i].Name, NS];
                    args[i] = el != null ? Serializer(t, ps[i].Name).Deserialize(new XmlNodeReader(el))
                                         : (t.IsValueType ? Activator.CreateInstance(t) : null);
                }
                object result;
                try { result = m.Invoke(svc, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                body = Envelope(w =>
                {
                    w.WriteStartElement(op + "Response", NS);
                    if (m.ReturnType != typeof(void)) Write(w, m.ReturnType, op + "Result", result);
                    for (int i = 0; i < ps.Length; i++)
                        if (ps[i].IsOut) Write(w, ps[i].ParameterType.GetElementType(), ps[i].Name, args[i]);
                    w.WriteEndElement();
                });
            }
            catch (Exception e)
            {
                SoapFault f = e as SoapFault ?? new SoapFault(1000, "服务器内部错误：" + e.Message);
                status = 500;
                outcome = "fault " + f.Code + " " + f.Message;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SOAP);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", f.Message);
                    w.WriteStartElement("detail");
                    w.WriteStartElement("Error");
                    w.WriteElementString("ErrorCode", f.Code.ToString());
                    w.WriteElementString("ErrorMessage", f.Message);
                    w.WriteElementString("ErrorSource", "DorbeVoServicesPortal." + op);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                });
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + op + " [" + Field(header, "username") + "] " + outcome);
            Send(ctx.Response, status, "text/xml; charset=utf-8", body);
        }

        static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SOAP);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SOAP);
                writeBody(w);
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        /// <summary>Writes one value as element <paramref name="name"/> in the service namespace; null is left out.</summary>
        static void Write(XmlWriter w, Type t, string name, object value)
        {
            if (value == null) return;
            XmlNode node = value as XmlNode;
            if (node != null)
            {
                w.WriteStartElement(name, NS);
                node.WriteTo(w);
                w.WriteEndElement();
                return;
            }
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
            xmlns.Add("", NS);
            Serializer(t, name).Serialize(w, value, xmlns);
        }

        static XmlSerializer Serializer(Type t, string name)
        {
            string k = t.FullName + "|" + name;
            XmlSerializer s;
            if (!serializers.TryGetValue(k, out s))
                serializers[k] = s = new XmlSerializer(t, new XmlRootAttribute(name) { Namespace = NS });
            return s;
        }

        public static string Field(XmlElement parent, string name)
        {
            XmlElement el = parent == null ? null : parent[name, NS];
            return el == null ? null : el.InnerText;
        }
    }

    /// <summary>
    /// The service's operations, one public method per SOAP operation with the proxy's parameter names
    /// (the "key" parameters are left out where unused: the session key travels in the header).
    /// </summary>
    class Service
    {
        // Operations that need no logged-in user: register, the update check, and the public feeds (read offline too).
        static readonly string[] Open = { "register", "getPublicRssGroups", "getLastVersion2", "getUpdateData2" };

        readonly string baseUrl, feedsDir, updateFile;
        readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();
        readonly Dictionary<Type, int> lastIds = new Dictionary<Type, int>();
        readonly Dictionary<int, string> sessions = new Dictionary<int, string>();            // user id -> current key
        readonly Random random = new Random();
        User me;

        public Service(string baseUrl, string feedsDir, string updateFile)
        {
            this.baseUrl = baseUrl;
            this.feedsDir = feedsDir;
            this.updateFile = updateFile;
        }

        #region 会话与通用存取

        /// <summary>Checks the header's user and password; login makes the header's key the user's session.</summary>
        public void Authenticate(string op, XmlElement header)
        {
            me = null;
            if (Open.Contains(op)) return;
            string name = Program.Field(header, "username"), passwd = Program.Field(header, "password"), key = Program.Field(header, "key");
            User u = Tab<User>().FirstOrDefault(x => x.name == name);
            if (u == null) throw new SoapFault(1002, "用户不存在：" + name);
            if (u.passwd != passwd) throw new SoapFault(1001, "密码错误");
            if (op == "login")
                sessions[u.id] = key;
            else
            {
                string current;
                if (!sessions.TryGetValue(u.id, out current)) throw new SoapFault(1005, "尚未登录或已经注销，请重新登录");
                if (current != key) throw new SoapFault(1004, "您的帐号已在其他地方登录");
            }
            me = u;
        }

        static SoapFault NotFound(string what, int id) { return new SoapFault(1006, what + "不存在或不属于当前用户：" + id); }

        List<T> Tab<T>()
        {
            object t;
            if (!tables.TryGetValue(typeof(T), out t)) tables[typeof(T)] = t = new List<T>();
            return (List<T>)t;
        }

        static int Get(object o, string field)
        {
            FieldInfo f = o.GetType().GetField(field);
            return f == null ? 0 : (int)f.GetValue(o);
        }

        /// <summary>An item belongs to the current user by its uid; a channel by its group, a message by sender or target.</summary>
        bool Owned(object o)
        {
            if (o is Rss) return Tab<RssGroup>().Any(g => g.id == ((Rss)o).gid && g.uid == me.id);
            if (o is Message) return ((Message)o).sender_id == me.id || ((Message)o).target_id == me.id;
            return Get(o, "uid") == me.id;
        }

        T Mine<T>(int id)
        {
            T item = Tab<T>().FirstOrDefault(o => Get(o, "id") == id && Owned(o));
            if (item == null) throw NotFound(typeof(T).Name, id);
            return item;
        }

        /// <summary>Stores a new item of the current user under a new id and returns the id.</summary>
        int Add<T>(T item)
        {
            int id;
            lastIds.TryGetValue(typeof(T), out id);
            lastIds[typeof(T)] = ++id;
            typeof(T).GetField("id").SetValue(item, id);
            FieldInfo uid = typeof(T).GetField("uid");
            if (uid != null) uid.SetValue(item, me.id);
            Tab<T>().Add(item);
            return id;
        }

        /// <summary>Replaces the stored item with the same id by the one sent (owner unchanged).</summary>
        void Replace<T>(T item)
        {
            T old = Mine<T>(Get(item, "id"));
            FieldInfo uid = typeof(T).GetField("uid");
            if (uid != null) uid.SetValue(item, me.id);
            List<T> tab = Tab<T>();
            tab[tab.IndexOf(old)] = item;
        }

        void Remove<T>(int id) { Tab<T>().Remove(Mine<T>(id)); }

        User UserByID(int id)
        {
            User u = Tab<User>().FirstOrDefault(x => x.id == id);
            if (u == null) throw new SoapFault(1002, "用户不存在：" + id);
            return u;
        }

        /// <summary>Another user as others see him: without the password.</summary>
        static User Pub(User u) { return new User { id = u.id, name = u.name, nick = u.nick, remark = u.remark, status = u.status }; }

        #endregion

        #region 用户

        /// <summary>Passwords are kept as the client sends them: the lower-case MD5 hex it also sends in its header.</summary>
        public void register(User user)
        {
            string name = (user == null || user.name == null) ? "" : user.name.Trim();
            if (name == "") throw new SoapFault(1007, "用户名不能为空");
            if (Tab<User>().Any(x => x.name == name)) throw new SoapFault(1003, "用户名已被注册：" + name);
            User u = new User { name = name, passwd = user.passwd, nick = user.nick ?? name, remark = user.remark ?? "", status = user.status ?? "" };
            me = u;
            Add(u);
            me = null;
        }

        public User login() { return me; }

        public void logout(string key)
        {
            if (sessions[me.id] == key) sessions.Remove(me.id);
        }

        public Display_Status[] getUserDisplayStatusBatch(int[] user_ids)
        {
            return (user_ids ?? new int[0]).Select(id => sessions.ContainsKey(id) ? Display_Status.online : Display_Status.offline).ToArray();
        }

        public User getUserByID(int id) { return Pub(UserByID(id)); }

        public User[] getUserByNameFuzzy(string name, int pageSize, int pageNumber)
        {
            string s = (name ?? "").Trim().ToLowerInvariant();
            return Tab<User>().Where(u => u.name.ToLowerInvariant().Contains(s) || (u.nick ?? "").ToLowerInvariant().Contains(s))
                              .Skip(Math.Max(pageNumber - 1, 0) * pageSize).Take(pageSize).Select(Pub).ToArray();
        }

        public User[] getUserRadom(int pageSize)
        {
            return Tab<User>().Where(u => u.id != me.id).OrderBy(u => random.Next()).Take(pageSize).Select(Pub).ToArray();
        }

        public void altCurrentUserPasswd(string new_passwd) { me.passwd = new_passwd; }

        public void updateUser(User user)
        {
            me.nick = user.nick ?? "";
            me.remark = user.remark ?? "";
            me.status = user.status ?? "";
        }

        #endregion

        #region 收藏夹

        /// <summary>The user's tree: a root folder holding the top-level folders (pid null) and bookmarks (privatefid null).</summary>
        public PrivateFolder getAllBookmarksOfCurrentUser()
        {
            PrivateFolder root = new PrivateFolder { id = 0, pid = null, uid = me.id, name = "root", remark = "" };
            Fill(root, null);
            return root;
        }

        void Fill(PrivateFolder folder, int? id)
        {
            folder.subFolders = Tab<PrivateFolder>().Where(f => f.uid == me.id && f.pid == id).ToArray();
            folder.bookmarks = Tab<Bookmark>().Where(b => b.uid == me.id && b.privatefid == id).ToArray();
            foreach (PrivateFolder sub in folder.subFolders) Fill(sub, sub.id);
        }

        public Bookmark[] getSharedBookmarksOfUser(int user_id)
        {
            return Tab<Bookmark>().Where(b => b.uid == user_id && b.share != 0).ToArray();
        }

        public int addPrivateFolder(PrivateFolder folder)
        {
            if (folder.pid != null) Mine<PrivateFolder>(folder.pid.Value);
            return Add(folder);
        }

        public void updatePrivateFolder(PrivateFolder folder)
        {
            if (folder.pid != null) Mine<PrivateFolder>(folder.pid.Value);
            Replace(folder);
        }

        /// <summary>Removes the folder with its whole subtree of folders and bookmarks.</summary>
        public void delPrivateFolder(int id)
        {
            Tab<PrivateFolder>().Remove(Mine<PrivateFolder>(id));
            Tab<Bookmark>().RemoveAll(b => b.uid == me.id && b.privatefid == id);
            foreach (PrivateFolder sub in Tab<PrivateFolder>().Where(f => f.uid == me.id && f.pid == id).ToList())
                delPrivateFolder(sub.id);
        }

        public int addBookmark(Bookmark bookmark)
        {
            if (bookmark.privatefid != null) Mine<PrivateFolder>(bookmark.privatefid.Value);
            return Add(bookmark);
        }

        public void updateBookmark(Bookmark bookmark)
        {
            if (bookmark.privatefid != null) Mine<PrivateFolder>(bookmark.privatefid.Value);
            Replace(bookmark);
        }

        public void delBookmark(int id) { Remove<Bookmark>(id); }

        #endregion

        #region 好友与消息

        public int addFriendGroup(FriendGroup group) { return Add(group); }

        public FriendGroup[] getFriendGroups()
        {
            foreach (FriendGroup g in Tab<FriendGroup>().Where(g => g.uid == me.id))
            {
                g.friendInfos = Tab<FriendInfo>().Where(f => f.uid == me.id && f.group_id == g.id).ToArray();
                foreach (FriendInfo f in g.friendInfos) f.friend = Pub(UserByID(f.friend_id));
            }
            return Tab<FriendGroup>().Where(g => g.uid == me.id).ToArray();
        }

        public void updateFriendGroup(FriendGroup group) { Replace(group); }

        /// <summary>Deletes group del_gid after moving its friends into group move_gid.</summary>
        public void deleteFriendGroup(int del_gid, int move_gid)
        {
            FriendGroup group = Mine<FriendGroup>(del_gid);
            Mine<FriendGroup>(move_gid);
            foreach (FriendInfo f in Tab<FriendInfo>().Where(f => f.uid == me.id && f.group_id == del_gid)) f.group_id = move_gid;
            Tab<FriendGroup>().Remove(group);
        }

        public int addFriend(FriendInfo friendInfo)
        {
            Mine<FriendGroup>(friendInfo.group_id);
            UserByID(friendInfo.friend_id);
            if (Tab<FriendInfo>().Any(f => f.uid == me.id && f.friend_id == friendInfo.friend_id))
                throw new SoapFault(1008, "该用户已经是您的好友");
            friendInfo.friend = null;
            return Add(friendInfo);
        }

        public void updateFriend(FriendInfo friendInfo)
        {
            Mine<FriendGroup>(friendInfo.group_id);
            friendInfo.friend = null;
            Replace(friendInfo);
        }

        public void deleteFriend(int id) { Remove<FriendInfo>(id); }

        /// <summary>Stores a message from the current user; it waits for its target until deleted.</summary>
        public void addMessage(Message msg)
        {
            UserByID(msg.target_id);
            msg.sender_id = me.id;
            msg.sender = null;
            if (msg.create_time == default(DateTime)) msg.create_time = DateTime.Now;
            Add(msg);
        }

        public Message[] getMessageOfCurrentUser()
        {
            Message[] msgs = Tab<Message>().Where(m => m.target_id == me.id).ToArray();
            foreach (Message m in msgs) m.sender = Pub(UserByID(m.sender_id));
            return msgs;
        }

        public void delMessage(int MessageID) { Remove<Message>(MessageID); }

        #endregion

        #region 记事

        public int addPrivateNote(PrivateNote note)
        {
            if (note.create_time == default(DateTime)) note.create_time = DateTime.Now;
            return Add(note);
        }

        public void updatePrivateNote(PrivateNote note)
        {
            if (note.create_time == default(DateTime)) note.create_time = Mine<PrivateNote>(note.id).create_time;
            Replace(note);
        }

        public void deletePrivateNote(int note_id) { Remove<PrivateNote>(note_id); }

        public int addPrivateNoteTag(PrivateNoteTag tag) { return Add(tag); }

        public void updatePrivateNoteTag(PrivateNoteTag tag) { Replace(tag); }

        /// <summary>Deleting a tag also takes it off the notes (Notes() keeps only existing tags).</summary>
        public void deletePrivateNoteTag(int tag_id) { Remove<PrivateNoteTag>(tag_id); }

        /// <summary>The current user's notes, each with its tags as they are now.</summary>
        IEnumerable<PrivateNote> Notes()
        {
            List<PrivateNoteTag> tags = Tab<PrivateNoteTag>().Where(t => t.uid == me.id).ToList();
            List<PrivateNote> notes = Tab<PrivateNote>().Where(n => n.uid == me.id).OrderBy(n => n.create_time).ToList();
            foreach (PrivateNote n in notes)
                n.tags = tags.Where(t => (n.tags ?? new PrivateNoteTag[0]).Any(x => x != null && x.id == t.id)).ToArray();
            return notes;
        }

        /// <summary>Notes carrying the tag; tag_id -1 gives the notes without any tag.</summary>
        public PrivateNote[] getPrivateNotesOfTag(int tag_id)
        {
            return Notes().Where(n => tag_id == -1 ? n.tags.Length == 0 : n.tags.Any(t => t.id == tag_id)).ToArray();
        }

        /// <summary>Notes created from begin (inclusive) to end (exclusive).</summary>
        public PrivateNote[] getPrivateNotesByTime(DateTime begin, DateTime end)
        {
            return Notes().Where(n => n.create_time >= begin && n.create_time < end).ToArray();
        }

        public long[] getPrivateNotesCountOfMonth(int year)
        {
            List<PrivateNote> notes = Notes().Where(n => n.create_time.Year == year).ToList();
            return Enumerable.Range(1, 12).Select(m => (long)notes.Count(n => n.create_time.Month == m)).ToArray();
        }

        public long[] getPrivateNotesCountOfDay(int year, int month)
        {
            List<PrivateNote> notes = Notes().Where(n => n.create_time.Year == year && n.create_time.Month == month).ToList();
            return Enumerable.Range(1, DateTime.DaysInMonth(year, month)).Select(d => (long)notes.Count(n => n.create_time.Day == d)).ToArray();
        }

        public PrivateNoteTag[] getPrivateNoteTagsOfCurrentUser() { return Tab<PrivateNoteTag>().Where(t => t.uid == me.id).ToArray(); }

        public PrivateNote[] searchNotesByTitle(string keywords) { return Search(keywords, n => n.title); }

        public PrivateNote[] searchNotesByText(string keywords) { return Search(keywords, n => n.text); }

        /// <summary>Notes whose field holds every blank-separated keyword (case-insensitive).</summary>
        PrivateNote[] Search(string keywords, Func<PrivateNote, string> field)
        {
            string[] words = (keywords ?? "").ToLowerInvariant().Split(new[] { ' ', '\t', '　' }, StringSplitOptions.RemoveEmptyEntries);
            return Notes().Where(n => words.All(w => (field(n) ?? "").ToLowerInvariant().Contains(w))).ToArray();
        }

        #endregion

        #region RSS 与话题

        public RssGroup[] getRssGroupsOfCurrentUser()
        {
            RssGroup[] groups = Tab<RssGroup>().Where(g => g.uid == me.id).ToArray();
            foreach (RssGroup g in groups) g.rsses = Tab<Rss>().Where(r => r.gid == g.id).ToArray();
            return groups;
        }

        /// <summary>One public group (id -1, owner 0) whose channels (ids -1, -2, ...) are the files of feeds/ served here.</summary>
        public RssGroup[] getPublicRssGroups()
        {
            string[] files = Directory.Exists(feedsDir) ? Directory.GetFiles(feedsDir, "*.xml").OrderBy(f => f).ToArray() : new string[0];
            Rss[] rsses = new Rss[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(files[i]);
                XmlNode title = doc.SelectSingleNode("/rss/channel/title");
                rsses[i] = new Rss { id = -(i + 1), gid = -1, name = title == null ? Path.GetFileName(files[i]) : title.InnerText,
                                     url = baseUrl + "feeds/" + Path.GetFileName(files[i]) };
            }
            return new[] { new RssGroup { id = -1, uid = 0, name = "公共频道", rsses = rsses } };
        }

        public int addRssGroup(RssGroup rssGroup) { return Add(rssGroup); }

        public void updateRssGroup(RssGroup rssGroup) { Replace(rssGroup); }

        /// <summary>Deletes the group with its channels.</summary>
        public void delRssGroup(int rssGroup_id)
        {
            Remove<RssGroup>(rssGroup_id);
            Tab<Rss>().RemoveAll(r => r.gid == rssGroup_id);
        }

        public int addRss(Rss rss)
        {
            Mine<RssGroup>(rss.gid);
            return Add(rss);
        }

        public void updateRss(Rss rss)
        {
            Mine<RssGroup>(rss.gid);
            Replace(rss);
        }

        public void delRss(int rss_id) { Remove<Rss>(rss_id); }

        public void addTopic(Topic topic)
        {
            if (topic.create_time == default(DateTime)) topic.create_time = DateTime.Now;
            Add(topic);
        }

        /// <summary>The user's topics from the day of begin to the day of end, both days whole (callers pass a month's first and last day).</summary>
        public Topic[] getTopicsByTime(int user_id, DateTime begin, DateTime end)
        {
            return Tab<Topic>().Where(t => t.uid == user_id && t.create_time >= begin.Date && t.create_time < end.Date.AddDays(1))
                               .OrderBy(t => t.create_time).ToArray();
        }

        #endregion

        #region 升级

        /// <summary>The &lt;update version date desc&gt; element of the update file, read afresh on each call.</summary>
        XmlElement UpdateData()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(updateFile);
            return doc.DocumentElement;
        }

        public int getLastVersion2(out string updateDate, out string updateDesc)
        {
            XmlElement update = UpdateData();
            updateDate = update.GetAttribute("date");
            updateDesc = update.GetAttribute("desc");
            return int.Parse(update.GetAttribute("version"));
        }

        public XmlNode getUpdateData2() { return UpdateData(); }

        #endregion
    }
}
