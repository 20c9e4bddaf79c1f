/*
 * Builds a checklist of the current user's note tags from the proxy plus a final untagged entry.
 * On export it starts a Thread_loadNotes either with the checked tags or with a date range. The
 * dialog returns OK as soon as the thread is started.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using obbeRa;
using velveTo.Enum;
using velveTo.Helper;
using velveTo.Public;
using velveTo.Threads;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 导出记事：按标签或按时间范围装载记事，由线程交给FrmMain.ExportNotes写文件
    /// </summary>
    public partial class FrmExportNote : Form
    {
        // 与clb_tags各项一一对应，最后一项为null，代表无标签的记事
        List<PrivateNoteTag> m_tags = new List<PrivateNoteTag>();

        public FrmExportNote()
        {
            InitializeComponent();
            // If fetching the tags fails, the error is logged and the untagged entry is still
            // added below, so untagged notes can still be exported.
            try
            {
                PrivateNoteTag[] tags = Program.getProxy().getPrivateNoteTagsOfCurrentUser(Program.key);
                if (tags != null)
                {
                    foreach (PrivateNoteTag tag in tags)
                    {
                        m_tags.Add(tag);
                        clb_tags.Items.Add(tag.name);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.log(e.Message);
            }
            // Added after the loop so it is always the last item, keeping m_tags indices aligned
            // with clb_tags.
            m_tags.Add(null);
            clb_tags.Items.Add(MultiUtils.allNoteWithoutTag);
        }

        /// <summary>
        /// The two radio buttons flip together, so this one handler enables only the controls of
        /// the active criterion.
        /// </summary>
        private void rb_byTags_CheckedChanged(object sender, EventArgs e)
        {
            clb_tags.Enabled = rb_byTags.Checked;
            dtp_begin.Enabled = !rb_byTags.Checked;
            dtp_end.Enabled = !rb_byTags.Checked;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (rb_byTags.Checked)
            {
                List<PrivateNoteTag> tags = new List<PrivateNoteTag>();
                // CheckedIndices index straight into m_tags because both lists were filled in the
                // same order. The null entry is passed on as-is.
                foreach (int i in clb_tags.CheckedIndices)
                {
                    tags.Add(m_tags[i]);
                }
                if (tags.Count == 0)
                {
                    MessageBox.Show("请至少选择一个标签", "提示");
                    return;
                }
                Thread_loadNotes t = new Thread_loadNotes(tags, DataUsage.export);
                MiscUtil.startThread(null, new ThreadStart(t.loadByTags));
            }
            else
            {
                // Only dates are compared, so equal days are allowed. For example, begin on the
                // 3rd and end on the 5th gives a range from the 3rd at 00:00 up to the 6th at
                // 00:00.
                if (dtp_begin.Value.Date > dtp_end.Value.Date)
                {
                    MessageBox.Show("开始日期不能晚于结束日期", "提示");
                    return;
                }
                // 包含结束日期当天的记事
                Thread_loadNotes t = new Thread_loadNotes(dtp_begin.Value.Date, dtp_end.Value.Date.AddDays(1), DataUsage.export);
                MiscUtil.startThread(null, new ThreadStart(t.loadByTime));
            }
            // The dialog closes right after the load thread starts and does not wait for the
            // export to finish.
            this.DialogResult = DialogResult.OK;
        }
    }
}
