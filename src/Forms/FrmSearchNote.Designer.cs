namespace velveTo.Forms
{
    partial class FrmSearchNote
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
            this.lbl_keywords = new System.Windows.Forms.Label();
            this.txt_keywords = new System.Windows.Forms.TextBox();
            this.rb_byContent = new System.Windows.Forms.RadioButton();
            this.rb_byTitle = new System.Windows.Forms.RadioButton();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_keywords
            // 
            this.lbl_keywords.AutoSize = true;
            this.lbl_keywords.Location = new System.Drawing.Point(12, 15);
            this.lbl_keywords.Name = "lbl_keywords";
            this.lbl_keywords.Size = new System.Drawing.Size(53, 12);
            this.lbl_keywords.TabIndex = 0;
            this.lbl_keywords.Text = "关键字：";
            // 
            // txt_keywords
            // 
            this.txt_keywords.Location = new System.Drawing.Point(71, 12);
            this.txt_keywords.Name = "txt_keywords";
            this.txt_keywords.Size = new System.Drawing.Size(239, 21);
            this.txt_keywords.TabIndex = 1;
            // 
            // rb_byContent
            // 
            this.rb_byContent.AutoSize = true;
            this.rb_byContent.Checked = true;
            this.rb_byContent.Location = new System.Drawing.Point(71, 44);
            this.rb_byContent.Name = "rb_byContent";
            this.rb_byContent.Size = new System.Drawing.Size(71, 16);
            this.rb_byContent.TabIndex = 2;
            this.rb_byContent.TabStop = true;
            this.rb_byContent.Text = "搜索内容";
            this.rb_byContent.UseVisualStyleBackColor = true;
            // 
            // rb_byTitle
            // 
            this.rb_byTitle.AutoSize = true;
            this.rb_byTitle.Location = new System.Drawing.Point(160, 44);
            this.rb_byTitle.Name = "rb_byTitle";
            this.rb_byTitle.Size = new System.Drawing.Size(71, 16);
            this.rb_byTitle.TabIndex = 3;
            this.rb_byTitle.Text = "搜索标题";
            this.rb_byTitle.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(154, 74);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "搜索";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(235, 74);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FrmSearchNote
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(324, 109);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.rb_byTitle);
            this.Controls.Add(this.rb_byContent);
            this.Controls.Add(this.txt_keywords);
            this.Controls.Add(this.lbl_keywords);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSearchNote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "搜索记事";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_keywords;
        private System.Windows.Forms.TextBox txt_keywords;
        private System.Windows.Forms.RadioButton rb_byContent;
        private System.Windows.Forms.RadioButton rb_byTitle;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
