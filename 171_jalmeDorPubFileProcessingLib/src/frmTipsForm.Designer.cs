namespace jalmeDor.Pub.FileProcessingLib
{
    partial class frmTipsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private OpaqueLayer opaqueLayer1;
        private System.Windows.Forms.TextBox txtTips;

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
            this.txtTips = new System.Windows.Forms.TextBox();
            this.opaqueLayer1 = new jalmeDor.Pub.FileProcessingLib.OpaqueLayer();
            this.SuspendLayout();
            // 
            // txtTips
            // 
            this.txtTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtTips.BackColor = System.Drawing.Color.White;
            this.txtTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTips.Enabled = false;
            this.txtTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.txtTips.Location = new System.Drawing.Point(13, 41);
            this.txtTips.Multiline = true;
            this.txtTips.Name = "txtTips";
            this.txtTips.ReadOnly = true;
            this.txtTips.Size = new System.Drawing.Size(293, 102);
            this.txtTips.TabIndex = 1;
            // 
            // opaqueLayer1
            // 
            this.opaqueLayer1.Alpha = ((int)(125));
            this.opaqueLayer1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.opaqueLayer1.Location = new System.Drawing.Point(13, 12);
            this.opaqueLayer1.Name = "opaqueLayer1";
            this.opaqueLayer1.ShowText = "";
            this.opaqueLayer1.Size = new System.Drawing.Size(293, 23);
            this.opaqueLayer1.TabIndex = 0;
            this.opaqueLayer1.TransparentBG = true;
            // 
            // frmTipsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.ClientSize = new System.Drawing.Size(318, 155);
            this.Controls.Add(this.txtTips);
            this.Controls.Add(this.opaqueLayer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTipsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTipsForm_FormClosing);
            this.Load += new System.EventHandler(this.frmTipsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
