namespace velveTo.Forms
{
    partial class FrmFindUser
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
            this.rb_byName = new System.Windows.Forms.RadioButton();
            this.rb_byXMID = new System.Windows.Forms.RadioButton();
            this.rb_random = new System.Windows.Forms.RadioButton();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.btn_find = new System.Windows.Forms.Button();
            this.lv_users = new System.Windows.Forms.ListView();
            this.ch_xmid = new System.Windows.Forms.ColumnHeader();
            this.ch_name = new System.Windows.Forms.ColumnHeader();
            this.ch_nick = new System.Windows.Forms.ColumnHeader();
            this.ch_status = new System.Windows.Forms.ColumnHeader();
            this.lbl_group = new System.Windows.Forms.Label();
            this.cb_group = new System.Windows.Forms.ComboBox();
            this.btn_addFriend = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rb_byName
            // 
            this.rb_byName.AutoSize = true;
            this.rb_byName.Checked = true;
            this.rb_byName.Location = new System.Drawing.Point(12, 12);
            this.rb_byName.Name = "rb_byName";
            this.rb_byName.Size = new System.Drawing.Size(83, 16);
            this.rb_byName.TabIndex = 0;
            this.rb_byName.TabStop = true;
            this.rb_byName.Text = "按用户名";
            this.rb_byName.UseVisualStyleBackColor = true;
            // 
            // rb_byXMID
            // 
            this.rb_byXMID.AutoSize = true;
            this.rb_byXMID.Location = new System.Drawing.Point(110, 12);
            this.rb_byXMID.Name = "rb_byXMID";
            this.rb_byXMID.Size = new System.Drawing.Size(65, 16);
            this.rb_byXMID.TabIndex = 1;
            this.rb_byXMID.Text = "按XMID";
            this.rb_byXMID.UseVisualStyleBackColor = true;
            // 
            // rb_random
            // 
            this.rb_random.AutoSize = true;
            this.rb_random.Location = new System.Drawing.Point(190, 12);
            this.rb_random.Name = "rb_random";
            this.rb_random.Size = new System.Drawing.Size(71, 16);
            this.rb_random.TabIndex = 2;
            this.rb_random.Text = "随便看看";
            this.rb_random.UseVisualStyleBackColor = true;
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(12, 36);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(372, 21);
            this.txt_keyword.TabIndex = 3;
            // 
            // btn_find
            // 
            this.btn_find.Location = new System.Drawing.Point(393, 35);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(75, 23);
            this.btn_find.TabIndex = 4;
            this.btn_find.Text = "查找";
            this.btn_find.UseVisualStyleBackColor = true;
            this.btn_find.Click += new System.EventHandler(this.btn_find_Click);
            // 
            // lv_users
            // 
            this.lv_users.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_xmid,
            this.ch_name,
            this.ch_nick,
            this.ch_status});
            this.lv_users.FullRowSelect = true;
            this.lv_users.HideSelection = false;
            this.lv_users.Location = new System.Drawing.Point(12, 66);
            this.lv_users.MultiSelect = false;
            this.lv_users.Name = "lv_users";
            this.lv_users.Size = new System.Drawing.Size(456, 250);
            this.lv_users.TabIndex = 5;
            this.lv_users.UseCompatibleStateImageBehavior = false;
            this.lv_users.View = System.Windows.Forms.View.Details;
            // 
            // ch_xmid
            // 
            this.ch_xmid.Text = "XMID";
            this.ch_xmid.Width = 80;
            // 
            // ch_name
            // 
            this.ch_name.Text = "用户名";
            this.ch_name.Width = 120;
            // 
            // ch_nick
            // 
            this.ch_nick.Text = "昵称";
            this.ch_nick.Width = 120;
            // 
            // ch_status
            // 
            this.ch_status.Text = "状态";
            this.ch_status.Width = 120;
            // 
            // lbl_group
            // 
            this.lbl_group.AutoSize = true;
            this.lbl_group.Location = new System.Drawing.Point(12, 330);
            this.lbl_group.Name = "lbl_group";
            this.lbl_group.Size = new System.Drawing.Size(65, 12);
            this.lbl_group.TabIndex = 6;
            this.lbl_group.Text = "加入分组：";
            // 
            // cb_group
            // 
            this.cb_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_group.FormattingEnabled = true;
            this.cb_group.Location = new System.Drawing.Point(80, 326);
            this.cb_group.Name = "cb_group";
            this.cb_group.Size = new System.Drawing.Size(160, 20);
            this.cb_group.TabIndex = 7;
            // 
            // btn_addFriend
            // 
            this.btn_addFriend.Location = new System.Drawing.Point(312, 325);
            this.btn_addFriend.Name = "btn_addFriend";
            this.btn_addFriend.Size = new System.Drawing.Size(75, 23);
            this.btn_addFriend.TabIndex = 8;
            this.btn_addFriend.Text = "加为好友";
            this.btn_addFriend.UseVisualStyleBackColor = true;
            this.btn_addFriend.Click += new System.EventHandler(this.btn_addFriend_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(393, 325);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 9;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // FrmFindUser
            // 
            this.AcceptButton = this.btn_find;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_addFriend);
            this.Controls.Add(this.cb_group);
            this.Controls.Add(this.lbl_group);
            this.Controls.Add(this.lv_users);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this.txt_keyword);
            this.Controls.Add(this.rb_random);
            this.Controls.Add(this.rb_byXMID);
            this.Controls.Add(this.rb_byName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找用户";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_byName;
        private System.Windows.Forms.RadioButton rb_byXMID;
        private System.Windows.Forms.RadioButton rb_random;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.Button btn_find;
        private System.Windows.Forms.ListView lv_users;
        private System.Windows.Forms.ColumnHeader ch_xmid;
        private System.Windows.Forms.ColumnHeader ch_name;
        private System.Windows.Forms.ColumnHeader ch_nick;
        private System.Windows.Forms.ColumnHeader ch_status;
        private System.Windows.Forms.Label lbl_group;
        private System.Windows.Forms.ComboBox cb_group;
        private System.Windows.Forms.Button btn_addFriend;
        private System.Windows.Forms.Button btn_close;
    }
}
