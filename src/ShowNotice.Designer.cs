namespace memberClient
{
    partial class ShowNotice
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
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.richTextBoxNoticeContent = new System.Windows.Forms.RichTextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox12.Controls.Add(this.richTextBoxNoticeContent);
            this.groupBox12.Controls.Add(this.labelTitle);
            this.groupBox12.Location = new System.Drawing.Point(12, 20);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(495, 246);
            this.groupBox12.TabIndex = 5;
            this.groupBox12.TabStop = false;
            // 
            // richTextBoxNoticeContent
            // 
            this.richTextBoxNoticeContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxNoticeContent.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxNoticeContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxNoticeContent.Location = new System.Drawing.Point(19, 56);
            this.richTextBoxNoticeContent.Name = "richTextBoxNoticeContent";
            this.richTextBoxNoticeContent.ReadOnly = true;
            this.richTextBoxNoticeContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxNoticeContent.Size = new System.Drawing.Size(455, 177);
            this.richTextBoxNoticeContent.TabIndex = 2;
            this.richTextBoxNoticeContent.Text = "";
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.Location = new System.Drawing.Point(99, 28);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(287, 12);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShowNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 287);
            this.Controls.Add(this.groupBox12);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShowNotice";
            this.Load += new System.EventHandler(this.ShowNotice_Load);
            this.groupBox12.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RichTextBox richTextBoxNoticeContent;
        private System.Windows.Forms.Label labelTitle;
        #endregion
    }
}
