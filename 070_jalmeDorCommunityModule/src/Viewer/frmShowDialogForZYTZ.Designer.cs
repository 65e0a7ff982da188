namespace jalmeDor.CommunityModule.Viewer
{
    partial class frmShowDialogForZYTZ
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_ProBulidInfo = new System.Windows.Forms.Button();
            this.btn_pubBuildInfo = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_ProBulidInfo
            // 
            this.btn_ProBulidInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ProBulidInfo.Location = new System.Drawing.Point(46, 64);
            this.btn_ProBulidInfo.Name = "btn_ProBulidInfo";
            this.btn_ProBulidInfo.Size = new System.Drawing.Size(119, 56);
            this.btn_ProBulidInfo.TabIndex = 0;
            this.btn_ProBulidInfo.Text = "专业辨识在线填写";
            this.btn_ProBulidInfo.UseVisualStyleBackColor = true;
            this.btn_ProBulidInfo.Click += new System.EventHandler(this.btn_ProBulidInfo_Click_1);
            // 
            // btn_pubBuildInfo
            // 
            this.btn_pubBuildInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_pubBuildInfo.Location = new System.Drawing.Point(245, 64);
            this.btn_pubBuildInfo.Name = "btn_pubBuildInfo";
            this.btn_pubBuildInfo.Size = new System.Drawing.Size(122, 56);
            this.btn_pubBuildInfo.TabIndex = 1;
            this.btn_pubBuildInfo.Text = "公共辨识在线填写";
            this.btn_pubBuildInfo.UseVisualStyleBackColor = true;
            this.btn_pubBuildInfo.Click += new System.EventHandler(this.btn_pubBuildInfo_Click_1);
            // 
            // btn_ok
            // 
            this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ok.Location = new System.Drawing.Point(143, 175);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(114, 50);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "完成";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click_1);
            // 
            // frmShowDialogForZYTZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(433, 262);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_pubBuildInfo);
            this.Controls.Add(this.btn_ProBulidInfo);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmShowDialogForZYTZ";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中医辨识接口";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowDialogForZYTZ_FormClosing);
            this.Load += new System.EventHandler(this.frmShowDialogForZYTZ_Load);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Button btn_ProBulidInfo;
        private System.Windows.Forms.Button btn_pubBuildInfo;
        private System.Windows.Forms.Button btn_ok;
        private int PostInfoSuccess = 0;
    }
}
