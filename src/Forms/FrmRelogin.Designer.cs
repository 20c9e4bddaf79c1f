namespace velveTo.Forms
{
    partial class FrmRelogin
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
            this.lb_info = new System.Windows.Forms.Label();
            this.btn_relogin = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_info
            // 
            this.lb_info.AutoSize = true;
            this.lb_info.Location = new System.Drawing.Point(24, 26);
            this.lb_info.Name = "lb_info";
            this.lb_info.Size = new System.Drawing.Size(245, 12);
            this.lb_info.TabIndex = 0;
            this.lb_info.Text = "您的帐号在其他地方登录，是否重新登录？";
            // 
            // btn_relogin
            // 
            this.btn_relogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_relogin.Location = new System.Drawing.Point(68, 62);
            this.btn_relogin.Name = "btn_relogin";
            this.btn_relogin.Size = new System.Drawing.Size(75, 23);
            this.btn_relogin.TabIndex = 1;
            this.btn_relogin.Text = "重新登录";
            this.btn_relogin.UseVisualStyleBackColor = true;
            // 
            // btn_exit
            // 
            this.btn_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_exit.Location = new System.Drawing.Point(158, 62);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(75, 23);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "退出";
            this.btn_exit.UseVisualStyleBackColor = true;
            // 
            // FrmRelogin
            // 
            this.AcceptButton = this.btn_relogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_exit;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_relogin);
            this.Controls.Add(this.lb_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_info;
        private System.Windows.Forms.Button btn_relogin;
        private System.Windows.Forms.Button btn_exit;
    }
}
