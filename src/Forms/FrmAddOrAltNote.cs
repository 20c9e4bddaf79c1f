/*
 * Edits one private note in a non-modal window, creating a new one when no note is given. The
 * constructor fills the title and text, then loads the current user's tags from the proxy and
 * checks those matching the starting selection. Saving builds a fresh PrivateNote from the fields
 * and sends it as an add or an update. On success it asks the main form to reload the note's day
 * and then closes. m_note, m_tags and the order of the check list are shared between the
 * constructor and the save handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using obbeRa;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 新建或修改记事（非模态），保存后刷新主窗口中该记事所在日期的记事列表
    /// </summary>
    public partial class FrmAddOrAltNote : Form
    {
        // 为null时表示新建记事
        PrivateNote m_note;
        // 与clb_tags各项一一对应
        List<PrivateNoteTag> m_tags = new List<PrivateNoteTag>();

        /// <param name="note">要修改的记事，新建时为null</param>
        /// <param name="tags">新建时预先勾选的标签，其中的null代表无标签，不勾选任何项</param>
        public FrmAddOrAltNote(PrivateNote note, PrivateNoteTag[] tags)
        {
            InitializeComponent();
            m_note = note;
            // For a new note the caller's tags set the checks; for an existing note, the note's
            // own tags replace them below.
            PrivateNoteTag[] checkedTags = tags;
            if (note != null)
            {
                this.Text = "修改记事";
                txt_title.Text = note.title;
                string text = note.text;
                // 与主窗口相同，单独的LF换行转为CRLF才能在多行文本框中显示
                if (text != null && text.Contains("\n") && (!text.Contains("\r\n")))
                {
                    // Text that already holds any CRLF is left as is, so a\r\nb\nc keeps its lone
                    // LF.
                    text = text.Replace("\n", "\r\n");
                }
                txt_text.Text = text;
                checkedTags = note.tags;
            }

            PrivateNoteTag[] userTags = null;
            try
            {
                userTags = Program.getProxy().getPrivateNoteTagsOfCurrentUser(Program.key);
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
            }
            // When tags can't be loaded, both the list and m_tags stay empty, so saving finds no
            // checked tags.
            if (userTags == null)
            {
                return;
            }
            foreach (PrivateNoteTag tag in userTags)
            {
                bool isChecked = false;
                if (checkedTags != null)
                {
                    foreach (PrivateNoteTag ct in checkedTags)
                    {
                        // Tags match by id, so a tag from another fetch still matches; null
                        // entries are skipped.
                        if (ct != null && ct.id == tag.id)
                        {
                            isChecked = true;
                        }
                    }
                }
                // Adding to m_tags and clb_tags together keeps item i of the list pointing at
                // m_tags[i], which the save handler relies on.
                m_tags.Add(tag);
                clb_tags.Items.Add(tag.name, isChecked);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only the text must be non-blank; an empty title is allowed.
            if (txt_text.Text.Trim() == "")
            {
                MessageBox.Show("请输入记事内容", "提示");
                return;
            }

            // 先在新对象上保存，失败时主窗口列表中的原记事不受影响
            PrivateNote note = new PrivateNote();
            // A new note takes the current user and the current time; an edit keeps the old id,
            // owner and creation time.
            if (m_note == null)
            {
                note.uid = Program.currentUser.id;
                note.create_time = DateTime.Now;
            }
            else
            {
                note.id = m_note.id;
                note.uid = m_note.uid;
                note.create_time = m_note.create_time;
            }
            note.title = txt_title.Text.Trim();
            // The title is trimmed, but the text is saved exactly as typed.
            note.text = txt_text.Text;
            List<PrivateNoteTag> selTags = new List<PrivateNoteTag>();
            foreach (int i in clb_tags.CheckedIndices)
            {
                selTags.Add(m_tags[i]);
            }
            note.tags = selTags.ToArray();

            try
            {
                if (m_note == null)
                {
                    // The id returned by the add is stored on the note.
                    note.id = Program.getProxy().addPrivateNote(note, Program.key);
                }
                else
                {
                    Program.getProxy().updatePrivateNote(note, Program.key);
                }
            }
            catch (Exception ex)
            {
                // On failure the window stays open with the input kept, so the user can save
                // again.
                Logger.log(ex.Message);
                MessageBox.Show("保存记事失败：" + ex.Message, "提示");
                return;
            }

            // The day refreshed is the creation date, which an edit doesn't change.
            Program.frmMain.refreshNoteByDay(note.create_time.Date);
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
