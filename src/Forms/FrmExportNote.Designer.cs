namespace velveTo.Forms
{
    partial class FrmExportNote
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
            this.rb_byTags = new System.Windows.Forms.RadioButton();
            this.clb_tags = new System.Windows.Forms.CheckedListBox();
            this.rb_byTime = new System.Windows.Forms.RadioButton();
            this.dtp_begin = new System.Windows.Forms.DateTimePicker();
            this.lbl_to = new System.Windows.Forms.Label();
            this.dtp_end = new System.Windows.Forms.DateTimePicker();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rb_byTags
            // 
            this.rb_byTags.AutoSize = true;
            this.rb_byTags.Checked = true;
            this.rb_byTags.Location = new System.Drawing.Point(12, 12);
            this.rb_byTags.Name = "rb_byTags";
            this.rb_byTags.Size = new System.Drawing.Size(155, 16);
            this.rb_byTags.TabIndex = 0;
            this.rb_byTags.TabStop = true;
            this.rb_byTags.Text = "导出以下选中标签的记事";
            this.rb_byTags.UseVisualStyleBackColor = true;
            this.rb_byTags.CheckedChanged += new System.EventHandler(this.rb_byTags_CheckedChanged);
            // 
            // clb_tags
            // 
            this.clb_tags.CheckOnClick = true;
            this.clb_tags.FormattingEnabled = true;
            this.clb_tags.Location = new System.Drawing.Point(30, 34);
            this.clb_tags.Name = "clb_tags";
            this.clb_tags.Size = new System.Drawing.Size(280, 148);
            this.clb_tags.TabIndex = 1;
            // 
            // rb_byTime
            // 
            this.rb_byTime.AutoSize = true;
            this.rb_byTime.Location = new System.Drawing.Point(12, 194);
            this.rb_byTime.Name = "rb_byTime";
            this.rb_byTime.Size = new System.Drawing.Size(155, 16);
            this.rb_byTime.TabIndex = 2;
            this.rb_byTime.Text = "导出以下时间范围的记事";
            this.rb_byTime.UseVisualStyleBackColor = true;
            // 
            // dtp_begin
            // 
            this.dtp_begin.Enabled = false;
            this.dtp_begin.Location = new System.Drawing.Point(30, 216);
            this.dtp_begin.Name = "dtp_begin";
            this.dtp_begin.Size = new System.Drawing.Size(122, 21);
            this.dtp_begin.TabIndex = 3;
            // 
            // lbl_to
            // 
            this.lbl_to.AutoSize = true;
            this.lbl_to.Location = new System.Drawing.Point(161, 220);
            this.lbl_to.Name = "lbl_to";
            this.lbl_to.Size = new System.Drawing.Size(17, 12);
            this.lbl_to.TabIndex = 4;
            this.lbl_to.Text = "至";
            // 
            // dtp_end
            // 
            this.dtp_end.Enabled = false;
            this.dtp_end.Location = new System.Drawing.Point(188, 216);
            this.dtp_end.Name = "dtp_end";
            this.dtp_end.Size = new System.Drawing.Size(122, 21);
            this.dtp_end.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(154, 254);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "导出";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(235, 254);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FrmExportNote
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(324, 289);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.dtp_end);
            this.Controls.Add(this.lbl_to);
            this.Controls.Add(this.dtp_begin);
            this.Controls.Add(this.rb_byTime);
            this.Controls.Add(this.clb_tags);
            this.Controls.Add(this.rb_byTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportNote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出记事";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_byTags;
        private System.Windows.Forms.CheckedListBox clb_tags;
        private System.Windows.Forms.RadioButton rb_byTime;
        private System.Windows.Forms.DateTimePicker dtp_begin;
        private System.Windows.Forms.Label lbl_to;
        private System.Windows.Forms.DateTimePicker dtp_end;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
