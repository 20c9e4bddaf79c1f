namespace velveTo.Forms
{
    partial class FrmProcess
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
            this.lbl_wait = new System.Windows.Forms.Label();
            this.txt_processInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_wait
            // 
            this.lbl_wait.AutoSize = true;
            this.lbl_wait.Location = new System.Drawing.Point(12, 15);
            this.lbl_wait.Name = "lbl_wait";
            this.lbl_wait.Size = new System.Drawing.Size(137, 12);
            this.lbl_wait.TabIndex = 0;
            this.lbl_wait.Text = "正在处理书签，请稍候...";
            // 
            // txt_processInfo
            // 
            this.txt_processInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_processInfo.Location = new System.Drawing.Point(14, 40);
            this.txt_processInfo.Name = "txt_processInfo";
            this.txt_processInfo.ReadOnly = true;
            this.txt_processInfo.Size = new System.Drawing.Size(340, 14);
            this.txt_processInfo.TabIndex = 1;
            this.txt_processInfo.TabStop = false;
            // 
            // FrmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_wait);
            this.Controls.Add(this.txt_processInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请稍候";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_wait;
        public System.Windows.Forms.TextBox txt_processInfo;
    }
}
