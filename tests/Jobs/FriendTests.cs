/*
 * Drives the friends tab of the main window end to end against a running service. Each test logs
 * in user A, creates peer users through their own service clients, and acts through FrmMain's
 * private handlers, which it invokes by name. Dialogs are answered in advance through
 * Dialogs.Expect. The static helpers wrap UI-thread access, tree lookups and tray handling. Peers
 * send messages that A's window only processes when Tray double-clicks the icon. Server state is
 * checked through Program.getProxy with Program.key, so each test calls LoginA before Open and
 * ends with TestApp.CloseMain.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using obbeRa;
using velveTo.Enum;
using velveTo.Forms;
using velveTo.Helper;
using velveTo.Public;
using velveTo.Tests.Support;
using Xunit;
using Msg = obbeRa.Message;

namespace velveTo.Tests.Jobs
{
    public class FriendTests
    {
        /// <summary>
        /// Password shared by A and every peer these tests create.
        /// </summary>
        const string PW = "pw123456";
        /// <summary>
        /// Lets reflection reach private instance handlers such as the chat form's key-down handler
        /// called through Do.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Set by LoginA; tests compare its id and name against message senders and chat history
        /// text.
        /// </summary>
        User a;

        /// <summary>
        /// Looks the method up on the runtime type, not the static type. GetMethod gives null for a
        /// name that does not match, so such a call throws NullReferenceException at Invoke.
        /// </summary>
        static object Do(object o, string m, params object[] args) { return o.GetType().GetMethod(m, All).Invoke(o, args); }
        /// <summary>
        /// Runs f on the control's UI thread through a blocking Invoke. The closure variable
        /// carries the result back to the calling thread.
        /// </summary>
        static T On<T>(Control c, Func<T> f) { T r = default(T); c.Invoke(new MethodInvoker(() => r = f())); return r; }
        static TreeView Tv { get { return TestApp.Field<TreeView>("tv_friends"); } }
        /// <summary>
        /// Reads the first-column texts on the UI thread into an array, so later comparisons need
        /// no further UI access.
        /// </summary>
        static string[] Items(string lv) { return TestApp.Ui(() => TestApp.Field<ListView>(lv).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()); }
        /// <summary>
        /// Messages the service holds for the user whose client p is.
        /// </summary>
        static Msg[] Inbox(DorbeVoServicesPortal p) { return p.getMessageOfCurrentUser(""); }
        /// <summary>
        /// Arms an OK answer for a message box whose text contains part. Tests check the returned
        /// event with WaitOne(0) right after Tray, so the box must have been handled before Tray
        /// returned.
        /// </summary>
        static System.Threading.ManualResetEvent Box(string part)
        {
            return Dialogs.Expect(f => f.GetType().Name == "MessageBoxForm" && TestApp.Get<string>(f, "msgbox_text").Contains(part), f => f.DialogResult = DialogResult.OK);
        }
        static void Input(string text)
        {
            // Must be armed before the action that opens FrmInputData; it types the text and
            // confirms with OK.
            Dialogs.Expect<FrmInputData>(f => { TestApp.Get<TextBox>(f, "txt_data").Text = text; TestApp.Get<Button>(f, "btn_ok").PerformClick(); });
        }

        // User A through FrmMain (Program.currentUser), with group "G" holding the given friends when any.
        void LoginA(params User[] friends)
        {
            // A fresh user name per test keeps groups, friends and messages from leaking between
            // tests.
            a = TestApp.RegisterAndLogin(TestApp.NewUserName("fa"), PW);
            // Empties the shared message queue under its lock. Otherwise messages left by an
            // earlier test could satisfy Tray's wait or be handled here.
            lock (MessageManager.UniqueInstance._msgs) MessageManager.UniqueInstance._msgs.Clear();
            // With no friends no group is made, which is why such tests call Open(0).
            if (friends.Length == 0) return;
            // Every friend goes into the single group "G". The remark is "r" plus the friend's
            // name, and that is the node text tests look up: a friend named x1 shows as "rx1".
            int gid = Program.getProxy().addFriendGroup(new FriendGroup { name = "G" }, Program.key);
            foreach (User f in friends)
                Program.getProxy().addFriend(new FriendInfo { friend_id = f.id, group_id = gid, remark = "r" + f.name }, Program.key);
        }

        /// <summary>
        /// The groups argument must equal the group count on the service, or the assert fails once
        /// WaitFor gives up.
        /// </summary>
        static void Open(int groups)
        {
            TestApp.OpenMain(false);
            // Climbs the parent chain from the tree to the enclosing TabPage and selects it. The
            // loop relies on the tree sitting inside a tab page.
            TestApp.Ui(() => { Control c = Tv; while (!(c is TabPage)) c = c.Parent; TestApp.Field<TabControl>("tabControl_main").SelectedTab = (TabPage)c; });
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => Tv.Nodes.Count) == groups));
            TestApp.WaitIdle();
        }

        static TreeNode Node(string text)
        {
            // Searches only two levels, groups and their direct children, and returns the first
            // exact text match or null. With duplicate texts the earlier group wins.
            return TestApp.Ui(() => Tv.Nodes.Cast<TreeNode>().SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == text));
        }

        /// <summary>
        /// The context-menu handlers act on SelectedNode. A text with no match selects nothing.
        /// </summary>
        static void Select(string text) { TreeNode n = Node(text); TestApp.Ui(() => Tv.SelectedNode = n); }

        static void Send(DorbeVoServicesPortal p, User to, int type, string content)
        {
            // Type numbers as the assertions use them: 0 notice, 1 friend request, 2 accept, 3
            // reject, 4 chat.
            p.addMessage(new Msg { type = type, target_id = to.id, content = content, create_time = DateTime.Now }, "");
        }

        // Waits for A's tray to blink with a message queued (a blink may outlast the last one), then double-clicks it.
        static void Tray()
        {
            Assert.True(TestApp.WaitFor(() => MessageManager.UniqueInstance._msgs.Count > 0 && TestApp.Ui(() => TestApp.Field<Timer>("timer_blink").Enabled)));
            // Calls the double-click handler directly. Any dialog it opens must already be armed,
            // because the call returns only after the handler finishes.
            TestApp.Call("notifyIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        static FrmChat Chat(int id)
        {
            FrmChat c = null;
            // The WaitFor result is ignored. When it gives up, c stays null and is returned as is.
            TestApp.WaitFor(() => (c = TestApp.Ui(() => Application.OpenForms.OfType<FrmChat>().FirstOrDefault(f => f.Visible && f._friend.id == id))) != null);
            return c;
        }

        /// <summary>
        /// A group whose friendInfos is null counts as having no friends.
        /// </summary>
        static FriendInfo[] ServerFriends() { return Program.getProxy().getFriendGroups(Program.key).SelectMany(g => g.friendInfos ?? new FriendInfo[0]).ToArray(); }

        /// <summary>
        /// Creates two groups through the new-group dialog, renames one, deletes it so that its
        /// friend moves to the other, and checks that the last group is kept.
        /// </summary>
        [Fact]
        public void FriendGroupsNewRenameDelete()
        {
            User b; TestApp.Peer(PW, out b);
            LoginA();
            Open(0);
            string suggested = null;
            // Captures the name the dialog proposes and accepts it unchanged.
            Dialogs.Expect<FrmInputData>(f => { suggested = TestApp.Get<TextBox>(f, "txt_data").Text; TestApp.Get<Button>(f, "btn_ok").PerformClick(); });
            TestApp.Call("mi_newFriendGroup_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => Node("我的好友分组") != null));
            Assert.Equal("我的好友分组", suggested);
            // The first name is now taken, so the suggestion gains " (1)". The padded " Second "
            // must show trimmed as the node text.
            Dialogs.Expect<FrmInputData>(f => { suggested = TestApp.Get<TextBox>(f, "txt_data").Text; TestApp.Get<TextBox>(f, "txt_data").Text = " Second "; TestApp.Get<Button>(f, "btn_ok").PerformClick(); });
            TestApp.Call("mi_newFriendGroup_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => Node("Second") != null));
            Assert.Equal("我的好友分组 (1)", suggested);
            // Node Tags hold the FriendGroup objects, which carry the service ids.
            int first = ((FriendGroup)Node("我的好友分组").Tag).id, second = ((FriendGroup)Node("Second").Tag).id;
            Assert.True(first > 0 && second > 0 && first != second);
            // Added on the service directly, so the tree shows it only after the refresh handler
            // reloads.
            Program.getProxy().addFriend(new FriendInfo { friend_id = b.id, group_id = first, remark = "bee" }, Program.key);
            TestApp.Call("ll_refreshFriend_LinkClicked", null, null);
            Assert.True(TestApp.WaitFor(() => Node("bee") != null));

            Select("我的好友分组");
            Input("Renamed");
            TestApp.Call("renameRToolStripMenuItem_Click", null, EventArgs.Empty);
            // The node text changes at once; the service rename is polled for afterwards.
            Assert.NotNull(Node("Renamed"));
            Assert.True(TestApp.WaitFor(() => Program.getProxy().getFriendGroups(Program.key).Any(g => g.id == first && g.name == "Renamed")));

            Select("Renamed");
            int choices = 0;
            // The delete dialog lists the groups the friends can move to. With two groups only one
            // target remains, and OK moves them there.
            Dialogs.Expect<FrmDelFriendGroup>(f => { choices = TestApp.Get<ComboBox>(f, "cb_group").Items.Count; TestApp.Get<Button>(f, "btn_ok").PerformClick(); });
            TestApp.Call("deleteDToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(1, choices);
            Assert.Null(Node("Renamed"));
            Assert.Equal("Second", TestApp.Ui(() => Node("bee").Parent.Text));
            // The service ends with one group, holding exactly B.
            Assert.True(TestApp.WaitFor(() => { var gs = Program.getProxy().getFriendGroups(Program.key); return gs.Length == 1 && gs[0].friendInfos.Single().friend_id == b.id; }));
            // The moved friend is in its new group: a remark edit reaches the service.
            Select("bee");
            Input("bee2");
            TestApp.Call("renameRToolStripMenuItem_Click", null, EventArgs.Empty);
            // The remark edit must carry the friend's new group id, second, for the service to
            // match it.
            Assert.True(TestApp.WaitFor(() => ServerFriends().Any(f => f.group_id == second && f.remark == "bee2")));

            // The last group cannot be deleted.
            Select("Second");
            // Answers the box that refuses deleting the last group; its text is read from
            // Dialogs.Messages.
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("deleteDToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains("至少", Dialogs.Messages.Last());
            Assert.NotNull(Node("Second"));
            TestApp.CloseMain();
        }

        /// <summary>
        /// Searches users by name, at random and by id, checks paging, and sends A's request to B.
        /// It then handles B's acceptance and C's rejection through the tray.
        /// </summary>
        [Fact]
        public void FindUsersSendRequestAndSeeTheAnswers()
        {
            User b, c; var pb = TestApp.Peer(PW, out b); var pc = TestApp.Peer(PW, out c);
            LoginA();
            // Created before Open so the tree shows one group; its id ends up after the '|' in the
            // request content.
            int gid = Program.getProxy().addFriendGroup(new FriendGroup { name = "G" }, Program.key);
            Open(1);
            FrmFindUser ff = null;
            Dialogs.Expect<FrmFindUser>(f => ff = f);
            // The new-friend handler shows FrmFindUser modally, so it runs on a task. The test
            // drives the form through Invoke until it cancels the form, and t completes once the
            // handler returns.
            Task t = Task.Run(() => TestApp.Call("mi_newFriend_Click", null, EventArgs.Empty));
            Assert.True(TestApp.WaitFor(() => ff != null));
            // Picks the search mode, types the keyword and clicks find. It waits until find is
            // enabled again and rows exist, then returns each row's id text and name.
            Func<string, string, string[][]> find = (rb, kw) =>
            {
                ff.Invoke(new MethodInvoker(() => { TestApp.Get<RadioButton>(ff, rb).Checked = true; TestApp.Get<TextBox>(ff, "txt_keyword").Text = kw; TestApp.Get<Button>(ff, "btn_find").PerformClick(); }));
                ListView lv = TestApp.Get<ListView>(ff, "lv_users");
                Assert.True(TestApp.WaitFor(() => On(ff, () => TestApp.Get<Button>(ff, "btn_find").Enabled && lv.Items.Count > 0)));
                return On(ff, () => lv.Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray());
            };
            string xmid = MultiUtils.getXMIDByID(b.id).ToString();
            // An upper-cased keyword still finds B, so name search ignores case.
            Assert.Contains(find("rb_byName", b.name.ToUpper()), r => r[1] == b.name && r[0] == xmid);
            var random = find("rb_random", "");
            // A random search never lists the searching user.
            Assert.DoesNotContain(random, r => r[1] == a.name);
            // A search keeps the paging it is given: one user a page, the second page.
            string tag = Guid.NewGuid().ToString("N");
            // Both names share a fresh tag, so a keyword search by tag finds exactly these two.
            foreach (string n in new[] { tag + "a", tag + "b" }) pb.register(new User { name = n, passwd = "", nick = n });
            // Clears the list and runs the search thread synchronously on the test thread, then
            // returns the listed names.
            Func<velveTo.Threads.Thread_findUser, string[]> page = th =>
            {
                ff.Invoke(new MethodInvoker(() => TestApp.Get<ListView>(ff, "lv_users").Items.Clear()));
                th.run();
                return On(ff, () => TestApp.Get<ListView>(ff, "lv_users").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            };
            // Only the second tagged user, tag + "b", is expected.
            Assert.Equal(new[] { tag + "b" }, page(new velveTo.Threads.Thread_findUser(ff, 0, tag, 1, 2)));
            Assert.Single(page(new velveTo.Threads.Thread_findUser(ff, 2, 1, 1)));
            var byId = find("rb_byXMID", xmid);
            Assert.Equal(b.name, byId.Single()[1]);

            // Both armed before the click: the input dialog takes the request text, then the
            // confirmation box gets OK.
            Input("I am A");
            Dialogs.MessageBox(DialogResult.OK);
            ff.Invoke(new MethodInvoker(() => { TestApp.Get<ListView>(ff, "lv_users").Items[0].Selected = true; TestApp.Get<Button>(ff, "btn_addFriend").PerformClick(); }));
            Assert.Equal("好友请求已发送", Dialogs.Messages.Last());
            // Cancelling the finder ends the modal call, which lets the task complete.
            ff.Invoke(new MethodInvoker(() => ff.DialogResult = DialogResult.Cancel));
            Assert.True(TestApp.WaitFor(() => t.IsCompleted));

            Msg req = Inbox(pb).Single();
            Assert.Equal(1, req.type);
            Assert.Equal(a.id, req.sender_id);
            // The content is the request text, '|', and A's group id. An answer echoes it so A can
            // tell which group to put the new friend in.
            Assert.Equal("I am A|" + gid, req.content);

            // B accepts (type 2 echoes the content): A's tray blinks; double-click tells and adds B to the group.
            Send(pb, a, 2, req.content);
            // Armed for the acceptance notice the tray handler shows.
            Dialogs.MessageBox(DialogResult.OK);
            Tray();
            Assert.Contains(b.name + " 同意了", Dialogs.Messages.Last());
            Assert.Equal("G", TestApp.Ui(() => Node(b.name).Parent.Text));
            Assert.True(TestApp.WaitFor(() => ServerFriends().Any(f => f.friend_id == b.id && f.group_id == gid)));
            // Blinking stops once the handled message leaves the queue empty.
            Assert.False(TestApp.Ui(() => TestApp.Field<Timer>("timer_blink").Enabled));
            // The added friend can be deleted on the service in the same session.
            Select(b.name);
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("deleteDToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => ServerFriends().Length == 0, 5000));

            // C rejects (type 3).
            Send(pc, a, 3, "I am A|" + gid);
            Dialogs.MessageBox(DialogResult.OK);
            Tray();
            // A rejection only informs; no node is added for C.
            Assert.Contains(c.name + "拒绝了", Dialogs.Messages.Last());
            Assert.Null(Node(c.name));
            TestApp.CloseMain();
        }

        /// <summary>
        /// B's request is accepted with the add-back box left checked, then C's request is rejected
        /// with No.
        /// </summary>
        [Fact]
        public void ReceivedRequestAcceptedOrRejected()
        {
            User b, c; var pb = TestApp.Peer(PW, out b); var pc = TestApp.Peer(PW, out c);
            LoginA();
            Program.getProxy().addFriendGroup(new FriendGroup { name = "G" }, Program.key);
            Open(1);
            // Only the text before '|' is shown. The 77 after it is echoed unchanged in the
            // answer.
            Send(pb, a, 1, "hi from b|77");
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => TestApp.Field<Timer>("timer_blink").Enabled)));
            Icon blank = TestApp.Field<Icon>("m_IconBlank"), online = TestApp.Field<Icon>("m_IconOnline");
            NotifyIcon ni = TestApp.Field<NotifyIcon>("notifyIcon");
            // While blinking, the tray icon alternates between the blank and online icons, so both
            // must be seen in turn.
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => ni.Icon) == blank) && TestApp.WaitFor(() => TestApp.Ui(() => ni.Icon) == online));

            string shown = null;
            // Joins the request text and the checkbox state so that one comparison covers both:
            // "hi from b" + "True".
            Dialogs.Expect<FrmConfirmFriend>(f => { shown = TestApp.Get<TextBox>(f, "txt_requestText").Text + f.cb_addFriend.Checked; f.DialogResult = DialogResult.OK; });
            Tray();
            Assert.Equal("hi from bTrue", shown);
            Msg ans = null;
            // Accepting sends a type 2 answer to B with the original content.
            Assert.True(TestApp.WaitFor(() => (ans = Inbox(pb).FirstOrDefault()) != null));
            Assert.Equal(2, ans.type);
            Assert.Equal(a.id, ans.sender_id);
            Assert.Equal("hi from b|77", ans.content);
            Assert.True(TestApp.WaitFor(() => Node(b.name) != null));
            TestApp.Call("ll_refreshFriend_LinkClicked", null, null);
            TestApp.WaitIdle();
            // After a reload B sits under G, A's only group.
            Assert.True(TestApp.WaitFor(() => Node(b.name) != null && Node(b.name).Parent.Text == "G"));

            Send(pc, a, 1, "hi from c|5");
            // No means reject; a type 3 answer with the original content goes to C.
            Dialogs.Expect<FrmConfirmFriend>(f => f.DialogResult = DialogResult.No);
            Tray();
            Assert.True(TestApp.WaitFor(() => Inbox(pc).Any(m => m.type == 3 && m.sender_id == a.id && m.content == "hi from c|5")));
            Assert.Null(Node(c.name));
            Assert.DoesNotContain(ServerFriends(), f => f.friend_id == c.id);
            TestApp.CloseMain();
        }

        [Fact]
        public void TrayAnswersForMissingGroupsAndNotices()
        {
            User b; var pb = TestApp.Peer(PW, out b);
            LoginA();
            Open(0);
            // No group at all: the answer stays queued and the tray keeps blinking.
            Send(pb, a, 2, "hi|999999");
            // Two boxes in order: the acceptance notice, then the one asking for a group to be
            // created first. WaitOne(0) below requires both before Tray returns.
            var boxes = new[] { Box(b.name + " 同意了"), Box("请至少新建一个好友分组") };
            Tray();
            Assert.True(boxes.All(x => x.WaitOne(0)));
            // The unplaceable answer stays queued, so the tray keeps blinking.
            Assert.Single(MessageManager.UniqueInstance._msgs);
            Assert.True(TestApp.Ui(() => TestApp.Field<Timer>("timer_blink").Enabled));
            // The group named in the answer is gone: the friend goes into the first group.
            Program.getProxy().addFriendGroup(new FriendGroup { name = "G1" }, Program.key);
            TestApp.Call("ll_refreshFriend_LinkClicked", null, null);
            Assert.True(TestApp.WaitFor(() => Node("G1") != null));
            // Armed for the acceptance notice shown again; its event is not checked.
            Box("同意了");
            Tray();
            // Group 999999 does not exist, so B lands in G1, the only group.
            Assert.Equal("G1", TestApp.Ui(() => Node(b.name).Parent.Text));
            Assert.True(TestApp.WaitFor(() => ServerFriends().Any(f => f.friend_id == b.id)));
            // A system notice shows its text; an unknown type says so.
            foreach (var n in new[] { Tuple.Create(0, "notice"), Tuple.Create(9, "未知的消息类型: 9") })
            {
                // Each message, known or not, is handled and leaves the queue, which ends empty
                // below.
                Send(pb, a, n.Item1, "notice");
                var box = Box(n.Item2);
                Tray();
                Assert.True(box.WaitOne(0));
            }
            Assert.Empty(MessageManager.UniqueInstance._msgs);
            TestApp.CloseMain();
        }

        [Fact]
        public void FriendIconShowsOnlineStatus()
        {
            User b; var pb = TestApp.Peer(PW, out b);
            LoginA(b);
            Open(1);
            // ImageIndex 1 shows B online, and 2 shows B after logout.
            TreeNode n = Node("r" + b.name);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => n.ImageIndex) == 1));
            pb.logout(b.name);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => n.ImageIndex) == 2));
            TestApp.CloseMain();
        }

        [Fact]
        public void ChatSendAndReceive()
        {
            User b; var pb = TestApp.Peer(PW, out b);
            LoginA(b);
            Open(1);
            TreeNode n = Node("r" + b.name);
            // Double-clicking a friend node opens a chat window titled with the remark.
            TestApp.Call("tv_friends_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 2, 0, 0));
            FrmChat chat = Chat(b.id);
            Assert.Contains("r" + b.name, On(chat, () => chat.Text));
            // The send key is the one set: with Ctrl+Enter, Enter alone only types.
            Msg_Send_Type oldKey = Configuration.msgSendType;
            Configuration.msgSendType = Msg_Send_Type.Ctrl_Enter;
            // Sets the input, calls the key-down handler with the key, and returns the input, "/",
            // and the history. Enter alone gives "hello B/", meaning nothing was sent; Ctrl+Enter
            // clears the input and starts the history with A's name.
            Func<Keys, string> press = k => On(chat, () => { TestApp.Get<TextBox>(chat, "txt_input").Text = "hello B"; Do(chat, "txt_input_KeyDown", null, new KeyEventArgs(k)); return TestApp.Get<TextBox>(chat, "txt_input").Text + "/" + chat.txt_history.Text; });
            Assert.Equal("hello B/", press(Keys.Enter));
            Assert.StartsWith("/" + a.name, press(Keys.Enter | Keys.Control));
            Configuration.msgSendType = oldKey;
            Assert.Contains("hello B", On(chat, () => chat.txt_history.Text));
            // The sent chat reaches B's queue as type 4 from A to B.
            Assert.True(TestApp.WaitFor(() => Inbox(pb).Any(m => m.type == 4 && m.sender_id == a.id && m.target_id == b.id && m.content == "hello B")));

            // Two messages handled in one pass are both deleted on the service.
            Send(pb, a, 4, "hello A");
            Send(pb, a, 4, "hello again");
            Assert.True(TestApp.WaitFor(() => On(chat, () => chat.txt_history.Text).Contains("hello again")));
            // Both handled chat messages are removed from A's queue on the service.
            Assert.True(TestApp.WaitFor(() => Program.getProxy().getMessageOfCurrentUser(Program.key).Length == 0));
            chat.Invoke(new MethodInvoker(chat.Close));
            // Once the window is closed, findChatForm no longer returns a form for B.
            Assert.Null(TestApp.Ui(() => Program.frmMain.findChatForm(b.id)));

            // No window open: the message waits in the tray, and double-click opens the chat.
            Send(pb, a, 4, "are you there");
            // With no chat window open, the message waits in the queue until the tray opens one.
            Tray();
            chat = Chat(b.id);
            Assert.Contains("are you there", On(chat, () => chat.txt_history.Text));
            chat.Invoke(new MethodInvoker(chat.Close));

            Select("r" + b.name);
            TestApp.Call("sendMessageSToolStripMenuItem_Click", null, EventArgs.Empty);
            chat = Chat(b.id);
            // The menu handler's window is the one findChatForm tracks.
            Assert.Same(chat, TestApp.Ui(() => Program.frmMain.findChatForm(b.id)));
            chat.Invoke(new MethodInvoker(chat.Close));
            TestApp.CloseMain();
        }

        [Fact]
        public void FriendDetailsTopicsAndSharedBookmarks()
        {
            User b; var pb = TestApp.Peer(PW, out b);
            // B's profile is set before A logs in, so the first details load shows it.
            pb.updateUser(new User { nick = "Nick B", remark = "about b", status = "" }, "");
            DateTime now = DateTime.Now;
            // Topics in the previous, current and next month, so each month view lists exactly
            // one.
            pb.addTopic(new Topic { text = "prev", create_time = now.AddMonths(-1) }, "");
            pb.addTopic(new Topic { text = "now" }, "");
            pb.addTopic(new Topic { text = "next", create_time = now.AddMonths(1) }, "");
            // Only the bookmark with share 1 may appear in A's list of B's shared bookmarks.
            pb.addBookmark(new Bookmark { name = "shared", url = "http://shared.example/?a=1&b=2", remark = "", share = 1 }, "");
            pb.addBookmark(new Bookmark { name = "private", url = "http://private.example/", remark = "", share = 0 }, "");
            LoginA(b);
            Open(1);
            Select("r" + b.name);
            Assert.Equal(MultiUtils.getXMIDByID(b.id).ToString(), TestApp.Ui(() => TestApp.Field<TextBox>("txt_friendXMID").Text));
            Assert.Equal(new[] { b.name, "Nick B", "r" + b.name, "about b" }, TestApp.Ui(() => new[] { "txt_friendName", "txt_friendNick", "txt_friendRemark", "txt_friendSelfRemark" }.Select(x => TestApp.Field<TextBox>(x).Text).ToArray()));
            // Waits until the topic list holds exactly s.
            Func<string, bool> topics = s => TestApp.WaitFor(() => Items("lv_friendTopics").SequenceEqual(new[] { s }));
            Assert.True(topics("now"));
            Assert.True(TestApp.WaitFor(() => Items("lv_friendSharedBookmark").SequenceEqual(new[] { "shared" })));
            TestApp.Call("ll_preMonth_LinkClicked", null, null);
            Assert.True(topics("prev"));
            DateTime pm = now.AddMonths(-1);
            // Label format is year, 年, month, 年 being replaced by 月 after the month: year Y and
            // month 3 read "Y年3月".
            Assert.Equal(pm.Year + "年" + pm.Month + "月", TestApp.Ui(() => TestApp.Field<Label>("lb_TopicTime").Text));
            TestApp.Call("ll_currentMonth_LinkClicked", null, null);
            Assert.True(topics("now"));
            TestApp.Call("ll_nextMonth_LinkClicked", null, null);
            Assert.True(topics("next"));

            pb.updateUser(new User { nick = "Nick 2", remark = "about b", status = "" }, "");
            // Reopening details reloads the profile from the service and resets the topic view to
            // the current month.
            TestApp.Call("friendDetailIToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Nick 2", TestApp.Ui(() => TestApp.Field<TextBox>("txt_friendNick").Text));
            Assert.True(topics("now"));

            // dir gets browser executables that write the URL they are given to log, as the
            // assertion below expects.
            string log, dir = TestApp.InstallBrowsers("friendsbr", out log);
            Browser_type oldB = Configuration.myDefaultBrowser; string oldFF = Configuration.FFExePath;
            Configuration.myDefaultBrowser = Browser_type.Firefox;
            Configuration.FFExePath = Path.Combine(dir, "firefox.exe");
            // The double-click opens the selected bookmark with the configured Firefox path, and
            // the URL must arrive whole, '&' included. Configuration is restored afterwards even
            // on failure.
            try
            {
                TestApp.Ui(() => TestApp.Field<ListView>("lv_friendSharedBookmark").Items[0].Selected = true);
                TestApp.Call("lv_friendSharedBookmark_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(TestApp.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Trim() == "http://shared.example/?a=1&b=2"));
            }
            finally { Configuration.myDefaultBrowser = oldB; Configuration.FFExePath = oldFF; }
            TestApp.CloseMain();
        }

        [Fact]
        public void EditRemarkAndDeleteFriend()
        {
            User b; TestApp.Peer(PW, out b);
            LoginA(b);
            Open(1);
            Select("r" + b.name);
            // On a friend node the rename handler edits the remark.
            Input("buddy");
            TestApp.Call("renameRToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.NotNull(Node("buddy"));
            Assert.True(TestApp.WaitFor(() => ServerFriends().Any(f => f.friend_id == b.id && f.remark == "buddy")));

            Select("buddy");
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("deleteDToolStripMenuItem_Click", null, EventArgs.Empty);
            // The delete confirmation names the friend by remark.
            Assert.Contains("buddy", Dialogs.Messages.Last());
            Assert.Null(Node("buddy"));
            // The local buffer drops the friend at once; the service is polled.
            Assert.DoesNotContain(BufferManager.UniqueInstance.friendInfos, f => f.friend_id == b.id);
            Assert.True(TestApp.WaitFor(() => ServerFriends().Length == 0));
            TestApp.CloseMain();
        }
    }
}
