namespace jalmeDor.Ipd.Doctor.Gui
{
    partial class frmLimitnumber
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
            this.domainUp = new System.Windows.Forms.DomainUpDown();
            this.buttok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // domainUp
            // 
            this.domainUp.Location = new System.Drawing.Point(80, 40);
            this.domainUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.domainUp.Name = "domainUp";
            this.domainUp.Size = new System.Drawing.Size(147, 25);
            this.domainUp.TabIndex = 0;
            this.domainUp.Text = "0";
            this.domainUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainUp.Wrap = true;
            // 
            // buttok
            // 
            this.buttok.Location = new System.Drawing.Point(95, 79);
            this.buttok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttok.Name = "buttok";
            this.buttok.Size = new System.Drawing.Size(100, 29);
            this.buttok.TabIndex = 1;
            this.buttok.Text = "确认";
            this.buttok.UseVisualStyleBackColor = true;
            this.buttok.Click += new System.EventHandler(this.buttok_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 45);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 15);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 15);
            this.label2.TabIndex = 3;
            // 
            // frmLimitnumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 122);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttok);
            this.Controls.Add(this.domainUp);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmLimitnumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择数量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLimitnumber_FormClosing);
            this.Load += new System.EventHandler(this.frmLimitnumber_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DomainUpDown domainUp;
        private System.Windows.Forms.Button buttok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
