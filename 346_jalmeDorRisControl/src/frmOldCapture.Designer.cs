namespace jalmeDor.Ris.Control
{
    partial class frmOldCapture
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.llbl7 = new System.Windows.Forms.LinkLabel();
            this.pic7 = new System.Windows.Forms.PictureBox();
            this.llbl6 = new System.Windows.Forms.LinkLabel();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.llbl5 = new System.Windows.Forms.LinkLabel();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.llbl4 = new System.Windows.Forms.LinkLabel();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.llbl3 = new System.Windows.Forms.LinkLabel();
            this.llbl2 = new System.Windows.Forms.LinkLabel();
            this.llbl1 = new System.Windows.Forms.LinkLabel();
            this.llbl0 = new System.Windows.Forms.LinkLabel();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic0 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.m_ctlCaptor = new ImageCaptor();
            this.m_cmdSnap = new System.Windows.Forms.Button();
            this.m_cmdSetting = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdFormatSetting = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.llbl7);
            this.panel2.Controls.Add(this.pic7);
            this.panel2.Controls.Add(this.llbl6);
            this.panel2.Controls.Add(this.pic6);
            this.panel2.Controls.Add(this.llbl5);
            this.panel2.Controls.Add(this.pic5);
            this.panel2.Controls.Add(this.llbl4);
            this.panel2.Controls.Add(this.pic4);
            this.panel2.Controls.Add(this.llbl3);
            this.panel2.Controls.Add(this.llbl2);
            this.panel2.Controls.Add(this.llbl1);
            this.panel2.Controls.Add(this.llbl0);
            this.panel2.Controls.Add(this.pic3);
            this.panel2.Controls.Add(this.pic0);
            this.panel2.Controls.Add(this.pic2);
            this.panel2.Controls.Add(this.pic1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(244, 524);
            this.panel2.TabIndex = 3;
            // 
            // llbl7
            // 
            this.llbl7.Enabled = false;
            this.llbl7.Location = new System.Drawing.Point(188, 1828);
            this.llbl7.Name = "llbl7";
            this.llbl7.Size = new System.Drawing.Size(32, 16);
            this.llbl7.TabIndex = 15;
            this.llbl7.TabStop = true;
            this.llbl7.Text = "删除";
            this.llbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl7.Click += new System.EventHandler(this.llbl7_Click);
            // 
            // pic7
            // 
            this.pic7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic7.Location = new System.Drawing.Point(2, 1616);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(224, 205);
            this.pic7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic7.TabIndex = 14;
            this.pic7.TabStop = false;
            // 
            // llbl6
            // 
            this.llbl6.Enabled = false;
            this.llbl6.Location = new System.Drawing.Point(188, 1597);
            this.llbl6.Name = "llbl6";
            this.llbl6.Size = new System.Drawing.Size(32, 16);
            this.llbl6.TabIndex = 13;
            this.llbl6.TabStop = true;
            this.llbl6.Text = "删除";
            this.llbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl6.Click += new System.EventHandler(this.llbl6_Click);
            // 
            // pic6
            // 
            this.pic6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic6.Location = new System.Drawing.Point(2, 1385);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(224, 205);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 12;
            this.pic6.TabStop = false;
            // 
            // llbl5
            // 
            this.llbl5.Enabled = false;
            this.llbl5.Location = new System.Drawing.Point(188, 1366);
            this.llbl5.Name = "llbl5";
            this.llbl5.Size = new System.Drawing.Size(32, 16);
            this.llbl5.TabIndex = 11;
            this.llbl5.TabStop = true;
            this.llbl5.Text = "删除";
            this.llbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl5.Click += new System.EventHandler(this.llbl5_Click);
            // 
            // pic5
            // 
            this.pic5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic5.Location = new System.Drawing.Point(2, 1154);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(224, 205);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 10;
            this.pic5.TabStop = false;
            // 
            // llbl4
            // 
            this.llbl4.Enabled = false;
            this.llbl4.Location = new System.Drawing.Point(188, 1135);
            this.llbl4.Name = "llbl4";
            this.llbl4.Size = new System.Drawing.Size(32, 16);
            this.llbl4.TabIndex = 9;
            this.llbl4.TabStop = true;
            this.llbl4.Text = "删除";
            this.llbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl4.Click += new System.EventHandler(this.llbl4_Click);
            // 
            // pic4
            // 
            this.pic4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic4.Location = new System.Drawing.Point(2, 923);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(224, 205);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic4.TabIndex = 8;
            this.pic4.TabStop = false;
            // 
            // llbl3
            // 
            this.llbl3.Enabled = false;
            this.llbl3.Location = new System.Drawing.Point(188, 904);
            this.llbl3.Name = "llbl3";
            this.llbl3.Size = new System.Drawing.Size(32, 16);
            this.llbl3.TabIndex = 7;
            this.llbl3.TabStop = true;
            this.llbl3.Text = "删除";
            this.llbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl3_LinkClicked);
            this.llbl3.Click += new System.EventHandler(this.llbl3_Click);
            // 
            // llbl2
            // 
            this.llbl2.Enabled = false;
            this.llbl2.Location = new System.Drawing.Point(188, 673);
            this.llbl2.Name = "llbl2";
            this.llbl2.Size = new System.Drawing.Size(32, 16);
            this.llbl2.TabIndex = 6;
            this.llbl2.TabStop = true;
            this.llbl2.Text = "删除";
            this.llbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbl2_LinkClicked);
            this.llbl2.Click += new System.EventHandler(this.llbl2_Click);
            // 
            // llbl1
            // 
            this.llbl1.Enabled = false;
            this.llbl1.Location = new System.Drawing.Point(188, 442);
            this.llbl1.Name = "llbl1";
            this.llbl1.Size = new System.Drawing.Size(32, 16);
            this.llbl1.TabIndex = 5;
            this.llbl1.TabStop = true;
            this.llbl1.Text = "删除";
            this.llbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl1.Click += new System.EventHandler(this.llbl1_Click);
            // 
            // llbl0
            // 
            this.llbl0.Enabled = false;
            this.llbl0.Location = new System.Drawing.Point(188, 212);
            this.llbl0.Name = "llbl0";
            this.llbl0.Size = new System.Drawing.Size(32, 16);
            this.llbl0.TabIndex = 4;
            this.llbl0.TabStop = true;
            this.llbl0.Text = "删除";
            this.llbl0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbl0.Click += new System.EventHandler(this.llbl0_Click);
            // 
            // pic3
            // 
            this.pic3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic3.Location = new System.Drawing.Point(2, 692);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(224, 205);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic3.TabIndex = 3;
            this.pic3.TabStop = false;
            // 
            // pic0
            // 
            this.pic0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic0.Location = new System.Drawing.Point(2, 2);
            this.pic0.Name = "pic0";
            this.pic0.Size = new System.Drawing.Size(224, 205);
            this.pic0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic0.TabIndex = 0;
            this.pic0.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic2.Location = new System.Drawing.Point(2, 462);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(224, 205);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 2;
            this.pic2.TabStop = false;
            // 
            // pic1
            // 
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic1.Location = new System.Drawing.Point(2, 232);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(224, 205);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 1;
            this.pic1.TabStop = false;
            // 
            // m_ctlCaptor
            // 
            this.m_ctlCaptor.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_ctlCaptor.Location = new System.Drawing.Point(248, 3);
            this.m_ctlCaptor.Name = "m_ctlCaptor";
            this.m_ctlCaptor.Size = new System.Drawing.Size(640, 480);
            this.m_ctlCaptor.strFilePath = null;
            this.m_ctlCaptor.TabIndex = 5;
            this.m_ctlCaptor.VideoHeight = 480;
            this.m_ctlCaptor.VideoWidth = 640;
            // 
            // m_cmdSnap
            // 
            this.m_cmdSnap.Location = new System.Drawing.Point(359, 489);
            this.m_cmdSnap.Name = "m_cmdSnap";
            this.m_cmdSnap.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSnap.TabIndex = 6;
            this.m_cmdSnap.Text = "采集";
            this.m_cmdSnap.UseVisualStyleBackColor = true;
            this.m_cmdSnap.Click += new System.EventHandler(this.m_cmdSnap_Click);
            // 
            // m_cmdSetting
            // 
            this.m_cmdSetting.Location = new System.Drawing.Point(465, 489);
            this.m_cmdSetting.Name = "m_cmdSetting";
            this.m_cmdSetting.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSetting.TabIndex = 7;
            this.m_cmdSetting.Text = "视频源设置";
            this.m_cmdSetting.UseVisualStyleBackColor = true;
            this.m_cmdSetting.Click += new System.EventHandler(this.m_cmdSetting_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Location = new System.Drawing.Point(677, 489);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 23);
            this.m_cmdClose.TabIndex = 8;
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdFormatSetting
            // 
            this.m_cmdFormatSetting.Location = new System.Drawing.Point(571, 489);
            this.m_cmdFormatSetting.Name = "m_cmdFormatSetting";
            this.m_cmdFormatSetting.Size = new System.Drawing.Size(75, 23);
            this.m_cmdFormatSetting.TabIndex = 9;
            this.m_cmdFormatSetting.Text = "格式设置";
            this.m_cmdFormatSetting.UseVisualStyleBackColor = true;
            this.m_cmdFormatSetting.Click += new System.EventHandler(this.m_cmdFormatSetting_Click);
            // 
            // frmOldCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 524);
            this.Controls.Add(this.m_cmdFormatSetting);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdSetting);
            this.Controls.Add(this.m_cmdSnap);
            this.Controls.Add(this.m_ctlCaptor);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCapture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图像采集界面";
            this.Load += new System.EventHandler(this.frmCapture_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapture_FormClosing);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel llbl7;
        private System.Windows.Forms.PictureBox pic7;
        private System.Windows.Forms.LinkLabel llbl6;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.LinkLabel llbl5;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.LinkLabel llbl4;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.LinkLabel llbl3;
        private System.Windows.Forms.LinkLabel llbl2;
        private System.Windows.Forms.LinkLabel llbl1;
        private System.Windows.Forms.LinkLabel llbl0;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic0;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic1;
        private ImageCaptor m_ctlCaptor;
        private System.Windows.Forms.Button m_cmdSnap;
        private System.Windows.Forms.Button m_cmdSetting;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdFormatSetting;
    }
}
