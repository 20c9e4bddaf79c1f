/*
 * Tests the RSS tab of FrmMain: the channel tree, the per-node menu state, adding, renaming,
 * deleting, moving and copying groups and channels, and reading feeds. Open registers a new user,
 * clears that user's feed cache, stores groups and channels on the service, and then opens the
 * window on the RSS tab. Feeds are XML files written to temporary paths, so each test controls
 * which items a fetch returns. Several tests also switch Program.currentUser to id -1 to open the
 * window offline, and restore the real user in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using obbeRa;
using velveTo.Enum;
using velveTo.Forms;
using velveTo.MemEntity;
using velveTo.Public;
using velveTo.Tests.Support;
using Xunit;

namespace velveTo.Tests.Jobs
{
    public class RssTests
    {
        /// <summary>
        /// Tv and Lv only read the window's fields, so callers use them inside TestApp.Ui.
        /// </summary>
        static TreeView Tv { get { return TestApp.Field<TreeView>("tv_rss"); } }
        static ListView Lv { get { return TestApp.Field<ListView>("lv_rss"); } }

        static IEnumerable<TreeNode> Walk(TreeNodeCollection c)
        {
            // Depth-first walk that yields a node before its children.
            foreach (TreeNode n in c) { yield return n; foreach (TreeNode m in Walk(n.Nodes)) yield return m; }
        }
        /// <summary>
        /// Matches a node's exact text or that text followed by a "(count)" suffix; gives null when
        /// no node matches.
        /// </summary>
        static TreeNode Find(string text) { return TestApp.Ui(() => Walk(Tv.Nodes).FirstOrDefault(n => n.Text == text || n.Text.StartsWith(text + "("))); }
        static void Select(TreeNode n) { TestApp.Ui(() => Tv.SelectedNode = n); }
        static string[] Texts(TreeNode n) { return TestApp.Ui(() => n.Nodes.Cast<TreeNode>().Select(x => x.Text).ToArray()); }
        static RssGroup[] Mine() { return Program.getProxy().getRssGroupsOfCurrentUser(Program.key); }
        static void Menu(string handler) { TestApp.Call(handler, null, EventArgs.Empty); }

        // Right-clicks a node; gives which of the tree's menu items are on.
        static bool[] RightClick(TreeNode n)
        {
            string[] items = { "mi_addRSS", "mi_addRSSGroup", "mi_moveOrCopyRss", "mi_deleteRssOrGroup", "mi_rssProperty" };
            // All five items are switched on before the click, so the result shows what the click
            // handler turned off. The array follows the order of items.
            TestApp.Ui(() => { foreach (string i in items) TestApp.Field<ToolStripMenuItem>(i).Enabled = true; });
            TestApp.Call("tv_rss_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(n, MouseButtons.Right, 1, 0, 0));
            return TestApp.Ui(() => items.Select(i => TestApp.Field<ToolStripMenuItem>(i).Enabled).ToArray());
        }

        static void Input(string text)
        {
            // Confirms through the form's AcceptButton rather than a named button.
            Dialogs.Expect<FrmInputData>(f => { f.Controls["txt_data"].Text = text; f.AcceptButton.PerformClick(); });
        }

        static string Item(string t, DateTime d)
        {
            // Builds one RSS item. pubDate is written in UTC with the "r" format, and the
            // description is HTML-escaped so it stays text inside the XML.
            return "<item><title>" + t + "</title><link>www.ex.test/" + t + "</link><author>au" + t + "</author><category>cat" + t
                + "</category><pubDate>" + d.ToUniversalTime().ToString("r") + "</pubDate><description>&lt;b&gt;desc" + t + "&lt;/b&gt;</description></item>";
        }

        static string WriteFeed(string path, params string[] items)
        {
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>TestChan</title>" + string.Concat(items) + "</channel></rss>");
            return path;
        }

        static string CacheFile(int rssId)
        {
            // The cache path the tests check. Open calls it with id 0 only to get the folder.
            return Path.Combine(TestApp.Dir, "UserData", (Program.currentUser.id + 13579).ToString(), "RSS", rssId + ".rss");
        }

        // A user with groups (by name) and, in the first group, one channel per url; then FrmMain with its tree loaded.
        static Rss[] Open(string[] groups, params string[] urls)
        {
            TestApp.RegisterAndLogin(TestApp.NewUserName("rss"), "pw123456");
            string cache = Path.GetDirectoryName(CacheFile(0));
            // Removes any cache folder already at that path, so every test starts with no cached
            // feeds.
            if (Directory.Exists(cache)) Directory.Delete(cache, true);
            var rs = new List<Rss>();
            foreach (string g in groups)
            {
                int gid = Program.getProxy().addRssGroup(new RssGroup { name = g }, Program.key);
                // Channels are added only while rs is still empty and the group is the first name,
                // so all urls go into the first group.
                if (rs.Count == 0 && g == groups[0])
                    foreach (string u in urls)
                    {
                        // Channels are named ch0, ch1 and so on, in url order.
                        Rss r = new Rss { gid = gid, name = "ch" + rs.Count, url = u };
                        r.id = Program.getProxy().addRss(r, Program.key);
                        rs.Add(r);
                    }
            }
            Reopen();
            return rs.ToArray();
        }

        static void Reopen()
        {
            TestApp.OpenMain(false);
            TestApp.Ui(() => TestApp.Field<TabControl>("tabControl_main").SelectedIndex = 3);
            // Ready once both roots exist and the public root has its one group.
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => Tv.Nodes.Count == 2 && Tv.Nodes[1].Nodes.Count == 1)));
            TestApp.WaitIdle();
        }

        [Fact]
        public void ChannelTreeShowsMyAndPublicGroupsOfflinePublicOnly()
        {
            Open(new string[0]);
            Assert.Equal(new[] { "我的RSS频道组", "公共RSS频道组" }, TestApp.Ui(() => Tv.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Assert.Empty(Texts(Tv.Nodes[0]));
            // The public group comes with two channels.
            Assert.Equal(new[] { "每日新闻", "技术札记" }, Texts(Find("公共频道")));
            Program.getProxy().addRssGroup(new RssGroup { name = "后加组" }, Program.key);
            // Refreshing picks up a group that was added on the service after the window opened.
            TestApp.Call("ll_refreshRssNav_LinkClicked", null, null);
            Assert.True(TestApp.WaitFor(() => Texts(TestApp.Ui(() => Tv.Nodes[0])).SequenceEqual(new[] { "后加组" })));
            // On the user's root only "add group" is on; on the public root nothing is.
            Assert.Equal(new[] { false, true, false, false, false }, RightClick(TestApp.Ui(() => Tv.Nodes[0])));
            Assert.Equal(new[] { false, false, false, false, false }, RightClick(Find("公共RSS频道组")));
            // The menu keeps the copy item a public channel's right-click turned on when it opens over
            // a group selected since (right-clicking beside the nodes): nothing is offered for a group.
            Assert.True(RightClick(Find("每日新闻"))[2]);
            // Arms a handler that closes whatever non-main form opens; for both groups the copy
            // handler must open none.
            var offered = Dialogs.Expect(f => !(f is FrmMain), f => f.Close(), 3000);
            foreach (string group in new[] { "后加组", "公共频道" })
            {
                Select(Find(group));
                Menu("moveOrCopyToolStripMenuItem_Click");
            }
            Assert.False(offered.WaitOne(3000));
            TestApp.CloseMain();

            User online = Program.currentUser;
            // Id -1 makes OpenMain run without the user's data, which the next asserts check.
            Program.currentUser = new User { id = -1 };
            try
            {
                TestApp.OpenMain(true);
                Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => Tv.Nodes.Count == 1 && Tv.Nodes[0].Nodes.Count == 1)));
                Assert.Equal("公共RSS频道组", TestApp.Ui(() => Tv.Nodes[0].Text));
                Assert.Equal(2, Texts(Find("公共频道")).Length);
                // Offline the only root is the public one, and it gets the public menu.
                Assert.Equal(new[] { false, false, false, false, false }, RightClick(Find("公共RSS频道组")));
                Assert.Equal(new[] { false, false, false, false, false }, RightClick(Find("公共频道")));
                // Offline there is no group of the user's to copy a public channel into.
                Assert.True(RightClick(Find("每日新闻"))[2]);
                Select(Find("每日新闻"));
                var opened = Dialogs.Expect(f => !(f is FrmMain), f => f.Close(), 3000);
                Menu("moveOrCopyToolStripMenuItem_Click");
                Assert.False(opened.WaitOne(3000));
                TestApp.CloseMain();
            }
            finally { Program.currentUser = online; }
        }

        [Fact]
        public void GroupsAndChannelsAreAddedAndRenamed()
        {
            Open(new string[0]);
            // Adding a channel when the user has no group creates a default group for it and trims
            // the name.
            Dialogs.Expect<FrmAddOrAltRss>(f => { f.txt_name.Text = " A台 "; f.txt_url.Text = TestApp.ServerUrl + "feeds/news.xml"; f.AcceptButton.PerformClick(); });
            Menu("mi_addRSS_Click");
            RssGroup def = Mine().Single();
            Assert.Equal("默认RSS频道组", def.name);
            Assert.Equal("A台", def.rsses.Single().name);
            Assert.Equal(new[] { "A台" }, Texts(Find("默认RSS频道组")));

            Input("  ");
            Dialogs.MessageBox(DialogResult.OK);
            Menu("mi_addRSSGroup_Click");
            // A blank group name is refused with a message.
            Assert.Contains("分组名称不能为空", Dialogs.Messages.Last());
            Input("体育");
            Menu("mi_addRSSGroup_Click");
            Assert.Equal(2, Mine().Length);
            RssGroup sport = Mine().Single(g => g.name == "体育");
            Select(Find("体育"));
            Dialogs.Expect<FrmAddOrAltRss>(f => { f.txt_name.Text = "B台"; f.txt_url.Text = "http://b.test/rss"; f.AcceptButton.PerformClick(); });
            Menu("mi_addRSS_Click");
            Assert.Equal("B台", Mine().Single(g => g.id == sport.id).rsses.Single().name);
            Assert.Equal(new[] { "B台" }, Texts(Find("体育")));

            Select(Find("体育"));
            Input(" 足球 ");
            // On a group, the property handler renames it through an input form, trimming the
            // name.
            Menu("propertyToolStripMenuItem_Click");
            Assert.NotNull(Find("足球"));
            Assert.True(TestApp.WaitFor(() => Mine().Any(g => g.id == sport.id && g.name == "足球")));
            TestApp.CloseMain();
        }

        [Fact]
        public void ChannelPropertiesEditMineAndOnlyShowPublic()
        {
            Rss rss = Open(new[] { "G" }, "http://old.test/rss")[0];
            Select(Find("ch0"));
            TestApp.WaitIdle();
            // The user's own channel opens with an editable url prefilled with its current value.
            Dialogs.Expect<FrmAddOrAltRss>(f => { Assert.False(f.txt_url.ReadOnly); Assert.Equal("http://old.test/rss", f.txt_url.Text); f.txt_name.Text = "新名"; f.txt_url.Text = "http://new.test/rss"; f.AcceptButton.PerformClick(); });
            Menu("propertyToolStripMenuItem_Click");
            Assert.Equal("新名", TestApp.Ui(() => Tv.SelectedNode.Text));
            Assert.True(TestApp.WaitFor(() => Mine()[0].rsses.Any(r => r.id == rss.id && r.name == "新名" && r.url == "http://new.test/rss")));

            ViewPublicOnly();
            TestApp.CloseMain();
            User online = Program.currentUser;
            Program.currentUser = new User { id = -1 };
            try
            {
                TestApp.OpenMain(true);
                Assert.True(TestApp.WaitFor(() => Find("技术札记") != null));
                ViewPublicOnly();
                TestApp.CloseMain();
            }
            finally { Program.currentUser = online; }
        }

        /// <summary>
        /// The public channel's form shows read-only name and url fields. OK after typing a name
        /// changes neither the channel's Rss object nor the node text. WaitOne(0) is enough because
        /// the handler has already returned.
        /// </summary>
        static void ViewPublicOnly()
        {
            TreeNode pub = Find("技术札记");
            Select(pub);
            TestApp.WaitIdle();
            bool ro = false;
            var done = Dialogs.Expect<FrmAddOrAltRss>(f => { ro = f.txt_name.ReadOnly && f.txt_url.ReadOnly; f.txt_name.Text = "改不了"; f.AcceptButton.PerformClick(); });
            Menu("propertyToolStripMenuItem_Click");
            Assert.True(done.WaitOne(0) && ro);
            Assert.Equal("技术札记", TestApp.Ui(() => ((Rss)pub.Tag).name));
            Assert.StartsWith("技术札记", TestApp.Ui(() => pub.Text));
        }

        [Fact]
        public void DeleteChannelOrGroupRemovesItAndItsCache()
        {
            // The second channel's url points to a file that does not exist.
            string f1 = WriteFeed(Path.GetTempFileName(), Item("x", DateTime.Now.AddDays(-2)));
            Rss[] rs = Open(new[] { "G1", "G2" }, f1, f1 + ".none");
            Select(Find("ch0"));
            // Selecting the channel fetches it and writes its cache. That file is copied as the
            // second channel's cache so the group delete can be shown to remove it too.
            Assert.True(TestApp.WaitFor(() => File.Exists(CacheFile(rs[0].id))));
            TestApp.WaitIdle();
            File.Copy(CacheFile(rs[0].id), CacheFile(rs[1].id));

            Dialogs.MessageBox(DialogResult.OK);
            // Deleting a channel removes its node, its cache file and its service entry; the group
            // keeps the other channel.
            Menu("deleteToolStripMenuItem_Click");
            Assert.Null(Find("ch0"));
            Assert.False(File.Exists(CacheFile(rs[0].id)));
            Assert.True(TestApp.WaitFor(() => Mine().Single(g => g.name == "G1").rsses.Select(r => r.id).SequenceEqual(new[] { rs[1].id })));

            Select(Find("G1"));
            Dialogs.MessageBox(DialogResult.OK);
            // Deleting a group also removes the cache files of its channels.
            Menu("deleteToolStripMenuItem_Click");
            Assert.Null(Find("G1"));
            Assert.False(File.Exists(CacheFile(rs[1].id)));
            Assert.True(TestApp.WaitFor(() => Mine().Select(g => g.name).SequenceEqual(new[] { "G2" })));
            TestApp.CloseMain();
        }

        [Fact]
        public void ReadChannelListsItemsKeepsOldAddsNewAndCacheSurvivesRestart()
        {
            string feed = Path.GetTempFileName();
            DateTime old = DateTime.Now.AddDays(-3);
            // The item without a pubDate is not listed, so the node shows a count of 2.
            WriteFeed(feed, Item("b", DateTime.Now.AddHours(-2).AddMinutes(-5)), Item("a", old), "<item><title>nodate</title><link>http://x.test</link></item>");
            Rss rss = Open(new[] { "G" }, feed)[0];
            TreeNode node = Find("ch0");
            Select(node);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => node.Text) == "ch0(2)"));
            string[][] rows = TestApp.Ui(() => Lv.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
            // Recent items show an elapsed time, here 2 hours 5 minutes. The three-day-old item
            // shows its date parsed back from the "r" text, which keeps only whole seconds. The
            // first column is empty.
            Assert.Equal(new[] { "", "b", "2小时5分钟前", "aub", "catb" }, rows[0]);
            Assert.Equal(new[] { "", "a", DateTime.Parse(old.ToUniversalTime().ToString("r")).ToString(), "aua", "cata" }, rows[1]);
            // New items are unread: bold font and image index 11.
            Assert.True(TestApp.Ui(() => Lv.Items.Cast<ListViewItem>().All(i => i.Font.Bold && i.ImageIndex == 11)));
            Assert.Equal("TestChan", TestApp.Ui(() => TestApp.Field<TextBox>("txt_channelName").Text));

            // The second fetch returns c and a copy of b. The list must then hold c, b and a,
            // newest first: b is not doubled and a is kept though the feed dropped it.
            WriteFeed(feed, Item("c", DateTime.Now.AddMinutes(-1)), Item("b", DateTime.Now.AddHours(-2)));
            TestApp.Call("tv_rss_AfterSelect", null, null);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => node.Text) == "ch0(3)"));
            Assert.Equal(new[] { "c", "b", "a" }, TestApp.Ui(() => Lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()));
            TestApp.CloseMain();

            MemRss mem = new MemRss(rss.id);
            mem.loadFromLocal();
            // Reads the cache directly, proving that all three items were saved under /root/item.
            Assert.Equal(3, mem._xmldoc.SelectNodes("/root/item").Count);
            // With the feed file gone, the list after reopening comes from the cache alone.
            File.Delete(feed);
            Reopen();
            node = Find("ch0");
            Select(node);
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => node.Text) == "ch0(3)"));
            TestApp.WaitIdle();

            WriteFeed(feed, Item("d", DateTime.Now));
            // With the limit at 2, the fetch that adds d keeps only the two newest items, d and c.
            // The finally block puts the limit back to 500.
            Configuration.Max_RssItemsToSave = 2;
            try
            {
                TestApp.Call("tv_rss_AfterSelect", null, null);
                Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => node.Text) == "ch0(2)"));
            }
            finally { Configuration.Max_RssItemsToSave = 500; }
            Assert.Equal(new[] { "d", "c" }, TestApp.Ui(() => Lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()));
            TestApp.CloseMain();
        }

        [Fact]
        public void ReadItemTurnsReadAndDoubleClickOpensLink()
        {
            string feed = WriteFeed(Path.GetTempFileName(), Item("n1", DateTime.Now.AddHours(-1)), Item("n2", DateTime.Now.AddHours(-3)));
            Rss rss = Open(new[] { "G" }, "file://" + feed)[0];
            Select(Find("ch0"));
            Assert.True(TestApp.WaitFor(() => TestApp.Ui(() => Lv.Items.Count) == 2));
            TestApp.WaitIdle();
            // Selecting an item marks it read: normal font, image 12, and its opened flag in the
            // cache becomes True.
            TestApp.Ui(() => Lv.Items[1].Selected = true);
            Assert.True(TestApp.Ui(() => !Lv.Items[1].Font.Bold && Lv.Items[1].ImageIndex == 12 && Lv.Items[0].Font.Bold));
            XmlDocument cache = new XmlDocument();
            cache.Load(CacheFile(rss.id));
            Assert.Equal(new[] { "False", "True" }, cache.SelectNodes("/root/item/opened").Cast<XmlNode>().Select(n => n.InnerText).ToArray());

            string log, dir = TestApp.InstallBrowsers("rssbrowser", out log);
            Browser_type was = Configuration.myDefaultBrowser;
            string ff = Configuration.FFExePath;
            Configuration.myDefaultBrowser = Browser_type.Firefox;
            Configuration.FFExePath = Path.Combine(dir, "firefox.exe");
            try
            {
                TestApp.Call("lv_rss_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.True(TestApp.WaitFor(() => File.Exists(log) && File.ReadAllText(log) == "http://www.ex.test/n2\n", 5000));
            }
            finally { Configuration.myDefaultBrowser = was; Configuration.FFExePath = ff; }
            TestApp.CloseMain();
        }

        static void SelectGroup(string name)
        {
            Dialogs.Expect<FrmSelectRssGroups>(f =>
            {
                ListBox lb = (ListBox)f.Controls["lb_groups"];
                // Selects the group whose text equals the name; FindIndex gives -1 when none does.
                lb.SelectedIndex = lb.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == name);
                f.AcceptButton.PerformClick();
            });
        }

        [Fact]
        public void MoveOrCopyChannelIntoMyGroups()
        {
            Rss rss = Open(new[] { "A", "B" }, "http://a.test/rss")[0];
            int b = Mine().Single(g => g.name == "B").id;
            TreeNode pub = Find("技术札记");
            Select(pub);
            TestApp.WaitIdle();
            SelectGroup("B");
            Menu("moveOrCopyToolStripMenuItem_Click");
            // Copying a public channel adds a channel with the same url to group B, and the public
            // group still has both channels.
            Assert.Equal(new[] { "技术札记" }, Texts(Find("B")));
            Assert.Equal(TestApp.ServerUrl + "feeds/tech.xml", Mine().Single(g => g.id == b).rsses.Single().url);
            Assert.Equal(2, Texts(Find("公共频道")).Length);

            Select(pub);
            TestApp.WaitIdle();
            SelectGroup("B");
            Dialogs.MessageBox(DialogResult.OK);
            Menu("moveOrCopyToolStripMenuItem_Click");
            // A second copy to the same group is refused with a message, and B still has one
            // channel.
            Assert.Contains("目标频道组中已经有同样地址的频道", Dialogs.Messages.Last());
            Assert.Single(Mine().Single(g => g.id == b).rsses);

            Select(Find("ch0"));
            TestApp.WaitIdle();
            SelectGroup("B");
            // The user's own channel is moved, not copied: A becomes empty and the channel's gid
            // is now B's.
            Menu("moveOrCopyToolStripMenuItem_Click");
            Assert.Empty(Texts(Find("A")));
            Assert.Equal(new[] { "技术札记", "ch0" }, Texts(Find("B")).Select(t => t.Split('(')[0]).ToArray());
            Assert.Equal(b, Mine().SelectMany(g => g.rsses).Single(r => r.id == rss.id).gid);
            TestApp.CloseMain();
        }
    }
}
