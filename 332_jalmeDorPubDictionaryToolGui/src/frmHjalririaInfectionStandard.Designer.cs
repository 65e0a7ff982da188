namespace jalmeDor.Pub.DictionaryTool.Gui
{
    partial class frmHjalririaInfectionStandard
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHjalririaInfectionStandard));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_trvHjalririaInfeStd = new System.Windows.Forms.TreeView();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.m_cmEdit = new System.Windows.Forms.Button();
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdNewDir = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.m_txtEXPLAIN = new System.Windows.Forms.TextBox();
            this.m_txtPathDiag = new System.Windows.Forms.TextBox();
            this.m_txtClinicDiag = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_gpbsm = new System.Windows.Forms.GroupBox();
            this.m_txtSummarize = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.m_gpbsm.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.m_trvHjalririaInfeStd);
            this.splitContainer1.Panel2.Controls.Add(this.m_cmdDelete);
            this.splitContainer1.Panel2.Controls.Add(this.m_cmEdit);
            this.splitContainer1.Panel2.Controls.Add(this.m_cmdNew);
            this.splitContainer1.Panel2.Controls.Add(this.m_cmdNewDir);
            this.splitContainer1.Panel2.Controls.Add(this.m_cmdClose);
            this.splitContainer1.Panel2.Controls.Add(this.pnlDetail);
            this.splitContainer1.Panel2.Controls.Add(this.m_gpbsm);
            this.splitContainer1.Size = new System.Drawing.Size(792, 673);
            this.splitContainer1.SplitterDistance = 227;
            this.splitContainer1.TabIndex = 170;
            // 
            // m_trvHjalririaInfeStd
            // 
            this.m_trvHjalririaInfeStd.BackColor = System.Drawing.Color.White;
            this.m_trvHjalririaInfeStd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvHjalririaInfeStd.ForeColor = System.Drawing.Color.Black;
            this.m_trvHjalririaInfeStd.FullRowSelect = true;
            this.m_trvHjalririaInfeStd.LineColor = System.Drawing.Color.Blue;
            this.m_trvHjalririaInfeStd.Location = new System.Drawing.Point(0, 0);
            this.m_trvHjalririaInfeStd.Name = "m_trvHjalririaInfeStd";
            this.m_trvHjalririaInfeStd.PathSeparator = ">>";
            this.m_trvHjalririaInfeStd.ShowNodeToolTips = true;
            this.m_trvHjalririaInfeStd.Size = new System.Drawing.Size(227, 673);
            this.m_trvHjalririaInfeStd.TabIndex = 0;
            this.m_trvHjalririaInfeStd.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvHjalririaInfeStd_AfterSelect);
            this.m_trvHjalririaInfeStd.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_trvHjalririaInfeStd_AfterExpand);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Location = new System.Drawing.Point(349, 635);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(92, 32);
            this.m_cmdDelete.TabIndex = 100;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmEdit
            // 
            this.m_cmEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmEdit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmEdit.Location = new System.Drawing.Point(236, 635);
            this.m_cmEdit.Name = "m_cmEdit";
            this.m_cmEdit.Size = new System.Drawing.Size(92, 32);
            this.m_cmEdit.TabIndex = 100;
            this.m_cmEdit.Text = "修改(&E)";
            this.m_cmEdit.Click += new System.EventHandler(this.m_cmEdit_Click);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdNew.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdNew.Location = new System.Drawing.Point(123, 635);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(92, 32);
            this.m_cmdNew.TabIndex = 100;
            this.m_cmdNew.Text = "新增标准(&N)";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdNewDir
            // 
            this.m_cmdNewDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdNewDir.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdNewDir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdNewDir.Location = new System.Drawing.Point(10, 635);
            this.m_cmdNewDir.Name = "m_cmdNewDir";
            this.m_cmdNewDir.Size = new System.Drawing.Size(92, 32);
            this.m_cmdNewDir.TabIndex = 100;
            this.m_cmdNewDir.Text = "新增目录(&P)";
            this.m_cmdNewDir.Click += new System.EventHandler(this.m_cmdNewDir_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClose.Location = new System.Drawing.Point(462, 635);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(92, 32);
            this.m_cmdClose.TabIndex = 100;
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDetail.Controls.Add(this.m_txtEXPLAIN);
            this.pnlDetail.Controls.Add(this.m_txtPathDiag);
            this.pnlDetail.Controls.Add(this.m_txtClinicDiag);
            this.pnlDetail.Controls.Add(this.label1);
            this.pnlDetail.Controls.Add(this.label3);
            this.pnlDetail.Controls.Add(this.label2);
            this.pnlDetail.Location = new System.Drawing.Point(2, 0);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(559, 629);
            this.pnlDetail.TabIndex = 170;
            // 
            // m_txtEXPLAIN
            // 
            this.m_txtEXPLAIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtEXPLAIN.BackColor = System.Drawing.Color.White;
            this.m_txtEXPLAIN.Location = new System.Drawing.Point(6, 513);
            this.m_txtEXPLAIN.MaxLength = 4000;
            this.m_txtEXPLAIN.Multiline = true;
            this.m_txtEXPLAIN.Name = "m_txtEXPLAIN";
            this.m_txtEXPLAIN.ReadOnly = true;
            this.m_txtEXPLAIN.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtEXPLAIN.Size = new System.Drawing.Size(544, 105);
            this.m_txtEXPLAIN.TabIndex = 175;
            // 
            // m_txtPathDiag
            // 
            this.m_txtPathDiag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtPathDiag.BackColor = System.Drawing.Color.White;
            this.m_txtPathDiag.Location = new System.Drawing.Point(6, 256);
            this.m_txtPathDiag.MaxLength = 4000;
            this.m_txtPathDiag.Multiline = true;
            this.m_txtPathDiag.Name = "m_txtPathDiag";
            this.m_txtPathDiag.ReadOnly = true;
            this.m_txtPathDiag.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtPathDiag.Size = new System.Drawing.Size(544, 237);
            this.m_txtPathDiag.TabIndex = 175;
            // 
            // m_txtClinicDiag
            // 
            this.m_txtClinicDiag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtClinicDiag.BackColor = System.Drawing.Color.White;
            this.m_txtClinicDiag.Location = new System.Drawing.Point(6, 26);
            this.m_txtClinicDiag.MaxLength = 4000;
            this.m_txtClinicDiag.Multiline = true;
            this.m_txtClinicDiag.Name = "m_txtClinicDiag";
            this.m_txtClinicDiag.ReadOnly = true;
            this.m_txtClinicDiag.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtClinicDiag.Size = new System.Drawing.Size(544, 210);
            this.m_txtClinicDiag.TabIndex = 175;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 496);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "说明:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "病原学诊断:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "临床诊断:";
            // 
            // m_gpbsm
            // 
            this.m_gpbsm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpbsm.BackColor = System.Drawing.SystemColors.Control;
            this.m_gpbsm.Controls.Add(this.m_txtSummarize);
            this.m_gpbsm.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbsm.ForeColor = System.Drawing.Color.Black;
            this.m_gpbsm.Location = new System.Drawing.Point(5, 3);
            this.m_gpbsm.Name = "m_gpbsm";
            this.m_gpbsm.Size = new System.Drawing.Size(553, 623);
            this.m_gpbsm.TabIndex = 1;
            this.m_gpbsm.TabStop = false;
            this.m_gpbsm.Text = "总纲:";
            // 
            // m_txtSummarize
            // 
            this.m_txtSummarize.BackColor = System.Drawing.Color.White;
            this.m_txtSummarize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtSummarize.Location = new System.Drawing.Point(3, 19);
            this.m_txtSummarize.MaxLength = 4000;
            this.m_txtSummarize.Multiline = true;
            this.m_txtSummarize.Name = "m_txtSummarize";
            this.m_txtSummarize.ReadOnly = true;
            this.m_txtSummarize.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtSummarize.Size = new System.Drawing.Size(547, 601);
            this.m_txtSummarize.TabIndex = 176;
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "温馨提示";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(57, 602);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 14);
            this.label4.TabIndex = 176;
            this.label4.Visible = false;
            // 
            // frmHjalririaInfectionStandard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(792, 673);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmHjalririaInfectionStandard";
            this.Text = "医院感染诊断标准";
            this.Load += new System.EventHandler(this.frmHjalririaInfectionStandard_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.m_gpbsm.ResumeLayout(false);
            this.m_gpbsm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView m_trvHjalririaInfeStd;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox m_gpbsm;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdNewDir;
        private System.Windows.Forms.Button m_cmEdit;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button m_cmdNew;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.TextBox m_txtEXPLAIN;
        private System.Windows.Forms.TextBox m_txtPathDiag;
        private System.Windows.Forms.TextBox m_txtClinicDiag;
        private System.Windows.Forms.TextBox m_txtSummarize;
        private System.Windows.Forms.Label label4;
    }
}
