/*
 * Chat window for one friend. Sending builds a common-type message from the input and hands it to
 * the proxy's asynchronous add. It then shows the message in this window through the main form and
 * clears the input. The key handler presses the send button for the configured key, and closing
 * the window is reported to the main form.
 */
using System;
using System.Windows.Forms;
using obbeRa;
using velveTo.DataEntity;
using velveTo.Enum;
using velveTo.Public;
using XMUtils.Utils;

namespace velveTo.Forms
{
    /// <summary>
    /// 与一位好友的聊天窗口：收到的消息由FrmMain.showMsgInChatForm写入txt_history，发送由本窗口完成
    /// </summary>
    public partial class FrmChat : Form
    {
        public User _friend;

        public FrmChat(User friend, string remark)
        {
            InitializeComponent();
            _friend = friend;
            // When a remark is set, the title shows it instead of the friend's name.
            this.Text = "与 " + (String.IsNullOrEmpty(remark) ? friend.name : remark) + " 聊天中";
        }

        private void btn_send_Click(object sender, EventArgs e)
        {
            // Blank input is ignored, but a sent message keeps its original spaces and line
            // breaks.
            if (txt_input.Text.Trim() == "")
                return;
            obbeRa.Message msg = new obbeRa.Message();
            msg.type = (int)MsgType.Common;
            msg.sender_id = Program.currentUser.id;
            msg.target_id = _friend.id;
            msg.content = txt_input.Text;
            msg.create_time = DateTime.Now;
            try
            {
                Program.getProxy().addMessageAsync(msg, Program.key, new object());
            }
            catch (Exception ex)
            {
                // If the call throws, the input is kept and nothing is added to the history.
                Logger.log("发送消息失败：" + ex.Message);
                MessageBox.Show("发送消息失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Program.frmMain.showMsgInChatForm(this, msg, false);
            txt_input.Clear();
        }

        private void txt_input_KeyDown(object sender, KeyEventArgs e)
        {
            // 发送键由系统设置决定：Enter、Ctrl+Enter或Ctrl+S
            bool send = false;
            // With Ctrl_Enter set, a plain Enter isn't a send, so it inserts a new line because
            // the box accepts returns.
            switch (Configuration.msgSendType)
            {
                case Msg_Send_Type.Enter:
                    send = (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None);
                    break;
                case Msg_Send_Type.Ctrl_Enter:
                    send = (e.KeyCode == Keys.Enter && e.Modifiers == Keys.Control);
                    break;
                case Msg_Send_Type.Ctrl_S:
                    send = (e.KeyCode == Keys.S && e.Modifiers == Keys.Control);
                    break;
            }
            if (send)
            {
                // Suppressing the key stops the Enter or S from also being typed into the box.
                e.SuppressKeyPress = true;
                btn_send.PerformClick();
            }
        }

        private void FrmChat_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.frmMain.delChatForm(this);
        }
    }
}
