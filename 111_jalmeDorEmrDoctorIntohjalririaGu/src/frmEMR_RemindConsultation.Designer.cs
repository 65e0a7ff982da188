namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult
{
    partial class frmEMR_RemindConsultation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEMR_RemindConsultation));
            this.timUp = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblInfo = new System.Windows.Forms.Label();
            this.m_cmdShowRemind = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.HintIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_cmsIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiShowForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ilIcon = new System.Windows.Forms.ImageList(this.components);
            this.timIcon = new System.Windows.Forms.Timer(this.components);
            this.m_cmsIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // timUp
            // 
            this.timUp.Interval = 10;
            this.timUp.Tick += new System.EventHandler(this.timUp_Tick);
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 136);
            this.label1.TabIndex = 0;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.Font = new System.Drawing.Font("宋体", 12F);
            this.m_lblInfo.ForeColor = System.Drawing.Color.Red;
            this.m_lblInfo.Location = new System.Drawing.Point(153, 30);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(170, 63);
            this.m_lblInfo.TabIndex = 1;
            this.m_lblInfo.Text = "接收到{0}会诊通知，请及时查收并回复。";
            // 
            // m_cmdShowRemind
            // 
            this.m_cmdShowRemind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdShowRemind.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdShowRemind.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdShowRemind.Image")));
            this.m_cmdShowRemind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdShowRemind.Location = new System.Drawing.Point(136, 96);
            this.m_cmdShowRemind.Name = "m_cmdShowRemind";
            this.m_cmdShowRemind.Size = new System.Drawing.Size(92, 28);
            this.m_cmdShowRemind.TabIndex = 2;
            this.m_cmdShowRemind.Text = "显示通知";
            this.m_cmdShowRemind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdShowRemind.UseVisualStyleBackColor = true;
            this.m_cmdShowRemind.Click += new System.EventHandler(this.m_cmdShowRemind_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdClose.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClose.Image")));
            this.m_cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdClose.Location = new System.Drawing.Point(233, 96);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(92, 28);
            this.m_cmdClose.TabIndex = 3;
            this.m_cmdClose.Text = "关    闭";
            this.m_cmdClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // HintIcon
            // 
            this.HintIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.HintIcon.ContextMenuStrip = this.m_cmsIcon;
            this.HintIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("HintIcon.Icon")));
            this.HintIcon.Text = "会诊通知";
            this.HintIcon.DoubleClick += new System.EventHandler(this.ShowConsultationForm);
            // 
            // m_cmsIcon
            // 
            this.m_cmsIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiShowForm,
            this.toolStripMenuItem1,
            this.m_tsmiExit});
            this.m_cmsIcon.Name = "m_cmsIcon";
            this.m_cmsIcon.Size = new System.Drawing.Size(95, 54);
            // 
            // m_tsmiShowForm
            // 
            this.m_tsmiShowForm.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiShowForm.Image")));
            this.m_tsmiShowForm.Name = "m_tsmiShowForm";
            this.m_tsmiShowForm.Size = new System.Drawing.Size(94, 22);
            this.m_tsmiShowForm.Text = "查看";
            this.m_tsmiShowForm.Click += new System.EventHandler(this.ShowConsultationForm);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(91, 6);
            // 
            // m_tsmiExit
            // 
            this.m_tsmiExit.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiExit.Image")));
            this.m_tsmiExit.Name = "m_tsmiExit";
            this.m_tsmiExit.Size = new System.Drawing.Size(94, 22);
            this.m_tsmiExit.Text = "退出";
            this.m_tsmiExit.Click += new System.EventHandler(this.ExitSelect);
            // 
            // ilIcon
            // 
            this.ilIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcon.ImageStream")));
            this.ilIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.ilIcon.Images.SetKeyName(0, "message2.ico");
            this.ilIcon.Images.SetKeyName(1, "message1.ico");
            // 
            // timIcon
            // 
            this.timIcon.Interval = 600;
            this.timIcon.Tick += new System.EventHandler(this.timIcon_Tick);
            // 
            // frmEMR_RemindConsultation
            // 
            this.AccessibleDescription = "会诊提醒";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(329, 145);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdShowRemind);
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEMR_RemindConsultation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "会诊提醒";
            this.Load += new System.EventHandler(this.frmEMR_RemindConsultation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEMR_RemindConsultation_FormClosing);
            this.m_cmsIcon.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timUp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblInfo;
        private System.Windows.Forms.Button m_cmdShowRemind;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.NotifyIcon HintIcon;
        private System.Windows.Forms.ImageList ilIcon;
        private System.Windows.Forms.Timer timIcon;
        private System.Windows.Forms.ContextMenuStrip m_cmsIcon;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiShowForm;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiExit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    }
}
