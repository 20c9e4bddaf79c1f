/*
 * Tests the note tab of FrmMain against the service. Helpers create tags and notes for a new user
 * through Program.getProxy(), then Open switches to the note tab and waits until the
 * untagged-notes entry is listed. Tests select list rows, call private handlers and answer the
 * forms these open (input, new or edit note, search, export) through Dialogs. They compare list
 * texts with the notes the service then holds. Notes get explicit creation times so calendar,
 * statistics and export filters can be checked against known days.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using obbeRa;
using velveTo.Forms;
using velveTo.Public;
using velveTo.Tests.Support;

namespace velveTo.Tests.Jobs
{
    public class NoteTests
    {
        /// <summary>
        /// Text of the system entry that lists untagged notes. Like the other tag entries, it may
        /// show a "(count)" suffix.
        /// </summary>
        const string NoTag = "所有无标签的记事";
        /// <summary>
        /// Fixed morning time: adding 12 hours stays on the same day and adding 15 days stays in
        /// the same month, which the calendar and count tests depend on.
        /// </summary>
        static readonly DateTime Day = new DateTime(2023, 3, 5, 9, 0, 0);

        static void Click(object form, string button) { TestApp.Get<Button>(form, button).PerformClick(); }

        static void Login() { TestApp.RegisterAndLogin(TestApp.NewUserName("note"), "pw123456"); }

        static PrivateNoteTag Tag(string name)
        {
            PrivateNoteTag t = new PrivateNoteTag { name = name, uid = Program.currentUser.id };
            // The id the service returns is stored on the tag so that notes created afterwards can
            // refer to it.
            t.id = Program.getProxy().addPrivateNoteTag(t, Program.key);
            return t;
        }

        static PrivateNote Note(string title, string text, DateTime time, params PrivateNoteTag[] tags)
        {
            // create_time is set by the caller, so each test decides which day and month a note
            // falls in.
            PrivateNote n = new PrivateNote { title = title, text = text, create_time = time, uid = Program.currentUser.id, tags = tags };
            n.id = Program.getProxy().addPrivateNote(n, Program.key);
            return n;
        }

        /// <summary>
        /// All the user's notes: those fetched with tag -1 plus those of every tag. A note with k
        /// tags appears k times, so callers use Single only where each note has at most one tag.
        /// </summary>
        static PrivateNote[] ServerNotes() { return Program.getProxy().getPrivateNotesOfTag(-1, Program.key).Concat(Program.getProxy().getPrivateNoteTagsOfCurrentUser(Program.key).SelectMany(t => Program.getProxy().getPrivateNotesOfTag(t.id, Program.key))).ToArray(); }

        static string[] ServerTags() { return Program.getProxy().getPrivateNoteTagsOfCurrentUser(Program.key).Select(t => t.name).ToArray(); }

        static FrmMain Open()
        {
            FrmMain frm = TestApp.OpenMain(false);
            TestApp.Ui(() => TestApp.Field<TabControl>("tabControl_main").SelectedIndex = 1);
            // The untagged entry appearing is taken as the sign that the tag list has loaded.
            Assert.True(TestApp.WaitFor(() => Items("lv_noteTagList").Contains(NoTag)));
            TestApp.WaitIdle();
            return frm;
        }

        static string[] Items(string lv)
        {
            return TestApp.Ui(() => TestApp.Field<ListView>(lv).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        /// <summary>
        /// Polls until the note list shows exactly these titles in this order; with no titles it
        /// waits for an empty list.
        /// </summary>
        static bool Shows(params string[] titles) { return TestApp.WaitFor(() => Items("lv_noteList").SequenceEqual(titles)); }

        static void Select(string lv, int i)
        {
            TestApp.Ui(() =>
            {
                ListView l = TestApp.Field<ListView>(lv);
                foreach (ListViewItem it in l.Items) it.Selected = false;
                // A negative index only clears the selection, which is what SelectTag gets when
                // FindIndex finds no match.
                if (i >= 0) l.Items[i].Selected = true;
            });
        }

        static void SelectTag(string name)
        {
            // The tag list is on the second page of the note tab control.
            TestApp.Ui(() => TestApp.Field<TabControl>("tabControl_note").SelectedIndex = 1);
            // Matches by prefix because entries can carry a "(count)" suffix.
            Select("lv_noteTagList", Array.FindIndex(Items("lv_noteTagList"), s => s.StartsWith(name)));
            TestApp.WaitIdle();
        }

        static string Detail() { return TestApp.Ui(() => TestApp.Field<TextBox>("txt_noteDetail").Text); }

        static FrmAddOrAltNote NoteForm()
        {
            FrmAddOrAltNote f = null;
            // The note form is found among the open forms rather than through Dialogs, by polling
            // for a visible FrmAddOrAltNote.
            TestApp.WaitFor(() => (f = TestApp.Ui(() => Application.OpenForms.OfType<FrmAddOrAltNote>().FirstOrDefault(x => x.Visible))) != null);
            Assert.NotNull(f);
            return f;
        }

        static void Save(FrmAddOrAltNote f, string title, string text)
        {
            TestApp.Ui(() => { TestApp.Get<TextBox>(f, "txt_title").Text = title; TestApp.Get<TextBox>(f, "txt_text").Text = text; Click(f, "btn_save"); });
        }

        static void Boxes(params DialogResult[] rs)
        {
            // Answers several message boxes in turn on a background thread. Each answer is armed
            // only after the previous one has been used or 20 s have passed, with an 800 ms pause
            // in between.
            new Thread(() => { foreach (DialogResult r in rs) { Dialogs.MessageBox(r).WaitOne(20000); Thread.Sleep(800); } }) { IsBackground = true }.Start();
        }

        static void Input(string text)
        {
            // Arms a one-off answer for the next input form: it types text and presses OK.
            Dialogs.Expect<FrmInputData>(f => { TestApp.Get<TextBox>(f, "txt_data").Text = text; Click(f, "btn_ok"); });
        }

        [Fact]
        public void StartShowsTagsAndTodaysNotes()
        {
            Login();
            Tag("工作"); Tag("生活");
            Note("今天的", "a", DateTime.Now);
            Note("", "无标题正文", DateTime.Now);
            // Today minus two hours is the day before, so this note must not appear in the
            // start-up list of today's notes.
            Note("昨天的", "b", DateTime.Today.AddHours(-2));
            Open();
            // Tags are listed in creation order, followed by the untagged entry.
            Assert.Equal(new[] { "工作", "生活", NoTag }, Items("lv_noteTagList"));
            // The note with an empty title is listed under its text.
            Assert.True(Shows("今天的", "无标题正文"), string.Join(",", Items("lv_noteList")));
            TestApp.CloseMain();
        }

        [Fact]
        public void TagsNewRenameDelete()
        {
            Login();
            Open();
            Dialogs.Messages.Clear();
            // A name made only of spaces is refused with a message and nothing is stored on the
            // service.
            Input("   ");
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("btn_newNoteTag_Click", null, EventArgs.Empty);
            Assert.Contains("请输入标签名称", Dialogs.Messages);
            Assert.Empty(ServerTags());

            // The surrounding spaces are trimmed before the tag is saved.
            Input(" 旅行 ");
            TestApp.Call("btn_newNoteTag_Click", null, EventArgs.Empty);
            Assert.True(TestApp.WaitFor(() => Items("lv_noteTagList").Contains("旅行")));
            Assert.Equal(new[] { "旅行" }, ServerTags());

            SelectTag("旅行");
            string initial = null;
            // Records the text the rename form opens with, to check that it is prefilled with the
            // current name.
            Dialogs.Expect<FrmInputData>(f => { initial = TestApp.Get<TextBox>(f, "txt_data").Text; TestApp.Get<TextBox>(f, "txt_data").Text = "出行"; Click(f, "btn_ok"); });
            TestApp.Call("btn_altNoteTag_Click", null, EventArgs.Empty);
            Assert.Equal("旅行", initial);
            Assert.Contains("出行", Items("lv_noteTagList"));
            Assert.True(TestApp.WaitFor(() => ServerTags().SequenceEqual(new[] { "出行" })));

            SelectTag(NoTag);
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("btn_altNoteTag_Click", null, EventArgs.Empty);
            Assert.Contains("系统标签不能修改", Dialogs.Messages);
            // Arms answers for up to two message boxes for the delete attempt; one of them carries
            // the refusal text checked below.
            Boxes(DialogResult.OK, DialogResult.OK);
            TestApp.Call("btn_delNoteTag_Click", null, EventArgs.Empty);
            Assert.Contains("系统标签不能删除", Dialogs.Messages);
            // Neither the refused rename nor the refused delete changed the two-entry list.
            Assert.Equal(2, Items("lv_noteTagList").Length);

            SelectTag("出行");
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("btn_delNoteTag_Click", null, EventArgs.Empty);
            // After deleting the only real tag, the untagged entry is left with a count of zero.
            Assert.Equal(new[] { NoTag + "(0)" }, Items("lv_noteTagList"));
            Assert.True(TestApp.WaitFor(() => ServerTags().Length == 0));
            TestApp.CloseMain();
        }

        [Fact]
        public void NotesNewReadEditDelete()
        {
            Login();
            Tag("其他");
            PrivateNoteTag work = Tag("工作");
            Open();
            SelectTag("工作");
            TestApp.Call("btn_newNote_Click", null, EventArgs.Empty);
            FrmAddOrAltNote f = NoteForm();
            // The new-note form lists the tags in creation order and ticks only the selected one,
            // so the first is unticked and the second ticked.
            Assert.Equal(new[] { false, true }, TestApp.Ui(() => { CheckedListBox c = TestApp.Get<CheckedListBox>(f, "clb_tags"); return Enumerable.Range(0, c.Items.Count).Select(c.GetItemChecked).ToArray(); }));
            Save(f, "周报", "第一行\n第二行");
            Assert.True(Shows("周报"));
            PrivateNote saved = ServerNotes().Single();
            Assert.Equal(new[] { work.id }, saved.tags.Select(t => t.id).ToArray());

            Select("lv_noteList", 0);
            // The "\n" typed into the form comes back from the detail box as "\r\n".
            Assert.Equal("第一行\r\n第二行", Detail());

            TestApp.Call("btn_altNote_Click", null, EventArgs.Empty);
            f = NoteForm();
            Assert.Equal("周报", TestApp.Ui(() => TestApp.Get<TextBox>(f, "txt_title").Text));
            Save(f, "周报2", "改过");
            Assert.True(Shows("周报2"));
            saved = ServerNotes().Single();
            Assert.Equal("改过", saved.text);
            // Editing keeps the tag set when the note was created.
            Assert.Equal(new[] { work.id }, saved.tags.Select(t => t.id).ToArray());
            Select("lv_noteList", 0);
            Assert.Equal("改过", Detail());

            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("btn_delNote_Click", null, EventArgs.Empty);
            Assert.Empty(Items("lv_noteList"));
            // Deleting the selected note also empties the detail box.
            Assert.Equal("", Detail());
            Assert.True(TestApp.WaitFor(() => ServerNotes().Length == 0));
            TestApp.CloseMain();
        }

        [Fact]
        public void NotesFromKeysAndDoubleClick()
        {
            Login();
            Note("键盘", "k", DateTime.Now);
            Open();
            Assert.True(Shows("键盘"));
            Func<string, string> opened = how =>
            {
                // Double-click and the keys below go through the same path: each opens the note
                // form, whose title is read and which is then closed.
                if (how == "dbl") TestApp.Call("lv_noteList_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                else TestApp.Call("lv_noteList_KeyDown", null, new KeyEventArgs((Keys)System.Enum.Parse(typeof(Keys), how)));
                FrmAddOrAltNote f = NoteForm();
                return TestApp.Ui(() => { string t = TestApp.Get<TextBox>(f, "txt_title").Text; f.Close(); return t; });
            };
            // With nothing selected, Insert and double-click open an empty form for a new note.
            Assert.Equal("", opened("Insert"));
            Assert.Equal("", opened("dbl"));
            Select("lv_noteList", 0);
            // With a row selected, Return and double-click open that note for editing.
            Assert.Equal("键盘", opened("Return"));
            Assert.Equal("键盘", opened("dbl"));
            Dialogs.MessageBox(DialogResult.OK);
            TestApp.Call("lv_noteList_KeyDown", null, new KeyEventArgs(Keys.Delete));
            Assert.Empty(Items("lv_noteList"));
            Assert.True(TestApp.WaitFor(() => ServerNotes().Length == 0));
            TestApp.CloseMain();
        }

        [Fact]
        public void CalendarDayListsThatDaysNotes()
        {
            Login();
            Note("早", "1", Day); Note("晚", "2", Day.AddHours(12)); Note("次日", "3", Day.AddDays(1));
            Open();
            // A one-day range lists the two notes of that day and not the next day's note.
            TestApp.Call("calendar_note_DateSelected", null, new DateRangeEventArgs(Day.Date, Day.Date));
            Assert.True(Shows("早", "晚"));
            TestApp.CloseMain();
        }

        [Fact]
        public void CountsByMonthAndDayListThatPeriod()
        {
            Login();
            Note("三月五", "1", Day); Note("三月五b", "2", Day.AddHours(1)); Note("三月二十", "3", Day.AddDays(15)); Note("七月", "4", new DateTime(2023, 7, 1, 8, 0, 0));
            Open();
            TestApp.Ui(() => TestApp.Field<MonthCalendar>("calendar_note").SetDate(Day.Date));
            // Month statistics have one row per month of the selected date's year. The three notes
            // of Day's month are counted in the third row and the note dated in month 7 in the
            // seventh row.
            TestApp.Call("ll_statByMonth_LinkClicked", null, null);
            Func<string> header = () => TestApp.Ui(() => TestApp.Field<ListView>("lv_noteCount").Columns[0].Text);
            Assert.Equal("月份", header());
            Func<string[]> counts = () => TestApp.Ui(() => TestApp.Field<ListView>("lv_noteCount").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            Assert.True(TestApp.WaitFor(() => string.Join(",", counts()) == "0,0,3,0,0,0,1,0,0,0,0,0"), string.Join(",", counts()));
            Assert.Equal("2023年3月", Items("lv_noteCount")[2]);
            // Selecting a month row lists that month's notes.
            Select("lv_noteCount", 2);
            Assert.True(Shows("三月五", "三月五b", "三月二十"));

            TestApp.Call("ll_statByDay_LinkClicked", null, null);
            // Day statistics have one row per day of the month, 31 here; rows 4 and 19 are the 5th
            // and 20th days.
            Assert.True(TestApp.WaitFor(() => counts().Length == 31));
            Assert.Equal("日期", header());
            Assert.Equal(new[] { "2", "1" }, new[] { counts()[4], counts()[19] });
            // The counts sum to 3, so the note from the other month is not counted.
            Assert.Equal(3, counts().Sum(c => int.Parse(c)));
            Assert.Equal("2023年3月20日", Items("lv_noteCount")[19]);
            Select("lv_noteCount", 19);
            Assert.True(Shows("三月二十"));
            TestApp.CloseMain();
        }

        [Fact]
        public void TagListsItsNotesIncludingUntagged()
        {
            Login();
            PrivateNoteTag a = Tag("甲"), b = Tag("乙");
            Note("一", "1", Day, a); Note("二", "2", Day.AddHours(1), a, b); Note("三", "3", Day.AddHours(2));
            Open();
            SelectTag("甲");
            Assert.True(Shows("一", "二"));
            // The tag entry's count includes the note that also carries the second tag.
            Assert.Equal("甲(2)", Items("lv_noteTagList")[0]);
            SelectTag(NoTag);
            Assert.True(Shows("三"));
            // The untagged entry comes third, after both tags, and counts only the note without
            // tags.
            Assert.Equal(NoTag + "(1)", Items("lv_noteTagList")[2]);
            TestApp.CloseMain();
        }

        [Fact]
        public void SearchByTitleAndByContent()
        {
            Login();
            Note("买菜清单", "牛奶 鸡蛋", Day); Note("读书笔记", "今天买了书", Day.AddDays(1));
            Open();
            Action<string, bool> search = (words, byTitle) =>
            {
                Dialogs.Expect<FrmSearchNote>(f => { TestApp.Get<TextBox>(f, "txt_keywords").Text = words; TestApp.Get<RadioButton>(f, "rb_byTitle").Checked = byTitle; Click(f, "btn_ok"); });
                TestApp.Call("btn_searchNote_Click", null, EventArgs.Empty);
            };
            search("清单", true);
            // A title search finds the note whose title contains the word.
            Assert.True(Shows("买菜清单"));
            // A content search finds only the second note, because the first note's text does not
            // contain the word although its title does.
            search("买", false);
            Assert.True(Shows("读书笔记"));
            // A title search for a word that appears only in a note's text finds nothing.
            search("鸡蛋", true);
            Assert.True(Shows());
            TestApp.CloseMain();
        }

        [Fact]
        public void ExportToHtmTxtXml()
        {
            Login();
            PrivateNoteTag a = Tag("甲");
            Note("t1", "有标签的记事", DateTime.Now, a); Note("t2", "无标签的记事", DateTime.Now); Note("t3", "三月的记事", Day, a);
            Open();
            // A unique temporary folder per run keeps export files from clashing.
            string dir = Path.Combine(Path.GetTempPath(), "notes_exp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Func<string, Action<Form>, string> export = (file, choose) =>
            {
                string path = Path.Combine(dir, file);
                Dialogs.Expect<FrmExportNote>(f => { choose(f); Click(f, "btn_ok"); });
                // The save dialog appears as a form whose type is named DialogForm. The FileDialog
                // is read from its first non-public CommonDialog field, and the path is typed into
                // its file-name box before save is pressed.
                Dialogs.Expect(f => f.GetType().Name == "DialogForm", f =>
                {
                    FileDialog d = (FileDialog)f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).First(fi => fi.FieldType == typeof(CommonDialog)).GetValue(f);
                    TestApp.Get<ComboBox>(d, "fileNameComboBox").Text = path;
                    Click(d, "openSaveButton");
                });
                // The htm and txt exports end with a message box that must be answered; the xml
                // export does not show one.
                ManualResetEvent box = file.EndsWith(".xml") ? null : Dialogs.MessageBox(DialogResult.OK);
                TestApp.Call("btn_expNote_Click", null, EventArgs.Empty);
                Assert.True(TestApp.WaitFor(() => File.Exists(path)), file);
                if (box != null) Assert.True(box.WaitOne(20000));
                TestApp.WaitIdle();
                return File.ReadAllText(path);
            };
            // Ticks a tag in the export form by its listed name.
            Action<Form, string> tick = (f, name) => { CheckedListBox c = TestApp.Get<CheckedListBox>(f, "clb_tags"); c.SetItemChecked(c.Items.IndexOf(name), true); };
            // Opening the exported file (Process.Start) fails under Mono: the export by tag still ends.
            Configuration.openFileAfterExport = true;
            string htm = export("n.htm", f => tick(f, "甲"));
            // Exporting by a tag takes all its notes whatever their date, writes their tags in
            // brackets and leaves out untagged notes.
            Assert.True(htm.Contains("有标签的记事") && htm.Contains("三月的记事") && htm.Contains("[甲]") && !htm.Contains("无标签的记事"), htm);
            // The status label is back to ready once the export has finished.
            Assert.Equal("就绪", TestApp.Ui(() => TestApp.Field<ToolStripStatusLabel>("thread_status").Text));
            Configuration.openFileAfterExport = false;
            string txt = export("n.txt", f => tick(f, NoTag));
            // Exporting the untagged entry gives only the untagged note.
            Assert.True(txt.Contains("无标签的记事") && !txt.Contains("有标签的记事") && !txt.Contains("三月"), txt);
            Assert.Contains("标题：t2", txt);
            export("n.xml", f =>
            {
                // A time range whose start and end are both Day's date takes only the note created
                // on that day.
                TestApp.Get<RadioButton>(f, "rb_byTime").Checked = true;
                TestApp.Get<DateTimePicker>(f, "dtp_begin").Value = Day.Date;
                TestApp.Get<DateTimePicker>(f, "dtp_end").Value = Day.Date;
            });
            XmlDocument x = new XmlDocument();
            x.Load(Path.Combine(dir, "n.xml"));
            // The xml has a DorbeVo_Notes root with one note element per note; its tags text is
            // each name in brackets followed by a space.
            Assert.Equal(new[] { "三月的记事" }, x.SelectNodes("/DorbeVo_Notes/note/text").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            Assert.Equal("[甲] ", x.SelectSingleNode("/DorbeVo_Notes/note/tags").InnerText);
            Assert.Equal("t3", x.SelectSingleNode("/DorbeVo_Notes/note/title").InnerText);
            Configuration.openFileAfterExport = true;
            Directory.Delete(dir, true);
            TestApp.CloseMain();
        }
    }
}
