namespace velveTo.Forms
{
    partial class FrmConfirmFriend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_xmid = new System.Windows.Forms.Label();
            this.txt_xmid = new System.Windows.Forms.TextBox();
            this.lbl_requestText = new System.Windows.Forms.Label();
            this.txt_requestText = new System.Windows.Forms.TextBox();
            this.cb_addFriend = new System.Windows.Forms.CheckBox();
            this.cb_group = new System.Windows.Forms.ComboBox();
            this.btn_accept = new System.Windows.Forms.Button();
            this.btn_reject = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(12, 15);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(53, 12);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "用户名：";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(80, 12);
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = true;
            this.txt_name.Size = new System.Drawing.Size(232, 21);
            this.txt_name.TabIndex = 1;
            // 
            // lbl_xmid
            // 
            this.lbl_xmid.AutoSize = true;
            this.lbl_xmid.Location = new System.Drawing.Point(12, 42);
            this.lbl_xmid.Name = "lbl_xmid";
            this.lbl_xmid.Size = new System.Drawing.Size(41, 12);
            this.lbl_xmid.TabIndex = 2;
            this.lbl_xmid.Text = "XMID：";
            // 
            // txt_xmid
            // 
            this.txt_xmid.Location = new System.Drawing.Point(80, 39);
            this.txt_xmid.Name = "txt_xmid";
            this.txt_xmid.ReadOnly = true;
            this.txt_xmid.Size = new System.Drawing.Size(232, 21);
            this.txt_xmid.TabIndex = 3;
            // 
            // lbl_requestText
            // 
            this.lbl_requestText.AutoSize = true;
            this.lbl_requestText.Location = new System.Drawing.Point(12, 69);
            this.lbl_requestText.Name = "lbl_requestText";
            this.lbl_requestText.Size = new System.Drawing.Size(65, 12);
            this.lbl_requestText.TabIndex = 4;
            this.lbl_requestText.Text = "验证信息：";
            // 
            // txt_requestText
            // 
            this.txt_requestText.Location = new System.Drawing.Point(80, 66);
            this.txt_requestText.Multiline = true;
            this.txt_requestText.Name = "txt_requestText";
            this.txt_requestText.ReadOnly = true;
            this.txt_requestText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_requestText.Size = new System.Drawing.Size(232, 60);
            this.txt_requestText.TabIndex = 5;
            // 
            // cb_addFriend
            // 
            this.cb_addFriend.AutoSize = true;
            this.cb_addFriend.Checked = true;
            this.cb_addFriend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_addFriend.Location = new System.Drawing.Point(14, 138);
            this.cb_addFriend.Name = "cb_addFriend";
            this.cb_addFriend.Size = new System.Drawing.Size(144, 16);
            this.cb_addFriend.TabIndex = 6;
            this.cb_addFriend.Text = "同时加对方为我的好友";
            this.cb_addFriend.UseVisualStyleBackColor = true;
            this.cb_addFriend.CheckedChanged += new System.EventHandler(this.cb_addFriend_CheckedChanged);
            // 
            // cb_group
            // 
            this.cb_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_group.FormattingEnabled = true;
            this.cb_group.Location = new System.Drawing.Point(172, 136);
            this.cb_group.Name = "cb_group";
            this.cb_group.Size = new System.Drawing.Size(140, 20);
            this.cb_group.TabIndex = 7;
            // 
            // btn_accept
            // 
            this.btn_accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_accept.Location = new System.Drawing.Point(156, 168);
            this.btn_accept.Name = "btn_accept";
            this.btn_accept.Size = new System.Drawing.Size(75, 23);
            this.btn_accept.TabIndex = 8;
            this.btn_accept.Text = "接受";
            this.btn_accept.UseVisualStyleBackColor = true;
            // 
            // btn_reject
            // 
            this.btn_reject.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btn_reject.Location = new System.Drawing.Point(237, 168);
            this.btn_reject.Name = "btn_reject";
            this.btn_reject.Size = new System.Drawing.Size(75, 23);
            this.btn_reject.TabIndex = 9;
            this.btn_reject.Text = "拒绝";
            this.btn_reject.UseVisualStyleBackColor = true;
            // 
            // FrmConfirmFriend
            // 
            this.AcceptButton = this.btn_accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 203);
            this.Controls.Add(this.btn_reject);
            this.Controls.Add(this.btn_accept);
            this.Controls.Add(this.cb_group);
            this.Controls.Add(this.cb_addFriend);
            this.Controls.Add(this.txt_requestText);
            this.Controls.Add(this.lbl_requestText);
            this.Controls.Add(this.txt_xmid);
            this.Controls.Add(this.lbl_xmid);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.lbl_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfirmFriend";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "好友请求";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_xmid;
        private System.Windows.Forms.TextBox txt_xmid;
        private System.Windows.Forms.Label lbl_requestText;
        private System.Windows.Forms.TextBox txt_requestText;
        public System.Windows.Forms.CheckBox cb_addFriend;
        public System.Windows.Forms.ComboBox cb_group;
        private System.Windows.Forms.Button btn_accept;
        private System.Windows.Forms.Button btn_reject;
    }
}
