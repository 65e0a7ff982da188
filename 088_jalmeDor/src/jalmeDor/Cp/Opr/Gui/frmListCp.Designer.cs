namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmListCp
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListCp));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.label1 = new System.Windows.Forms.Label();
            this.btnCpIn = new System.Windows.Forms.Button();
            this.btnCpAllInfo = new System.Windows.Forms.Button();
            this.rtxtCpIn = new jalmeDor.Base.Control.ctlSingleLineRichTextBox();
            this.m_txtCpName = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.btnCpExit = new System.Windows.Forms.Button();
            this.listView1 = new global::Cp.Opr.Gui.ctlSingleBorderListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.生成节点医嘱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.录入变异信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病历ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.诊疗工作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.诊疗工作签名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNextNode = new System.Windows.Forms.Button();
            this.lblNowNodedec = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_btnCpComplete = new System.Windows.Forms.Button();
            this.m_tlvCp = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择路径:";
            // 
            // btnCpIn
            // 
            this.btnCpIn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.btnCpIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCpIn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCpIn.Image = global::Cp.Opr.Gui.Properties.Resources.进入路径;
            this.btnCpIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCpIn.Location = new System.Drawing.Point(374, 20);
            this.btnCpIn.Name = "btnCpIn";
            this.btnCpIn.Size = new System.Drawing.Size(105, 26);
            this.btnCpIn.TabIndex = 52;
            this.btnCpIn.Text = "    进入路径";
            this.btnCpIn.UseVisualStyleBackColor = true;
            this.btnCpIn.Click += new System.EventHandler(this.btnCpIn_Click);
            // 
            // btnCpAllInfo
            // 
            this.btnCpAllInfo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.btnCpAllInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCpAllInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCpAllInfo.Image = global::Cp.Opr.Gui.Properties.Resources.医嘱录入_临床路径_03;
            this.btnCpAllInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCpAllInfo.Location = new System.Drawing.Point(374, 64);
            this.btnCpAllInfo.Name = "btnCpAllInfo";
            this.btnCpAllInfo.Size = new System.Drawing.Size(105, 26);
            this.btnCpAllInfo.TabIndex = 53;
            this.btnCpAllInfo.Text = "    详细信息";
            this.btnCpAllInfo.UseVisualStyleBackColor = true;
            this.btnCpAllInfo.Click += new System.EventHandler(this.btnCpAllInfo_Click);
            // 
            // rtxtCpIn
            // 
            this.rtxtCpIn.BackColor = System.Drawing.SystemColors.Window;
            this.rtxtCpIn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.rtxtCpIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtCpIn.Font = new System.Drawing.Font("宋体", 10.5F);
            this.rtxtCpIn.Location = new System.Drawing.Point(72, 51);
            this.rtxtCpIn.Name = "rtxtCpIn";
            this.rtxtCpIn.ReadOnly = true;
            this.rtxtCpIn.Size = new System.Drawing.Size(296, 71);
            this.rtxtCpIn.TabIndex = 80;
            this.rtxtCpIn.Text = "";
            // 
            // m_txtCpName
            // 
            this.m_txtCpName.AccessibleDescription = "临床路径名称";
            this.m_txtCpName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCpName.Location = new System.Drawing.Point(72, 22);
            this.m_txtCpName.MaxLength = 25;
            this.m_txtCpName.Name = "m_txtCpName";
            this.m_txtCpName.Size = new System.Drawing.Size(296, 23);
            this.m_txtCpName.TabIndex = 81;
            this.m_txtCpName.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtCpName_m_evtFindItem);
            this.m_txtCpName.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtCpName_m_evtSelectItem);
            this.m_txtCpName.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtCpName_m_evtInitListView);
            // 
            // btnCpExit
            // 
            this.btnCpExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.btnCpExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCpExit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCpExit.Location = new System.Drawing.Point(317, 3);
            this.btnCpExit.Name = "btnCpExit";
            this.btnCpExit.Size = new System.Drawing.Size(78, 26);
            this.btnCpExit.TabIndex = 90;
            this.btnCpExit.Text = "跳出路径";
            this.btnCpExit.UseVisualStyleBackColor = true;
            this.btnCpExit.Visible = false;
            this.btnCpExit.Click += new System.EventHandler(this.btnCpExit_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.listView1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(101)))), ((int)(((byte)(101)))));
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(19, 15);
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(454, 183);
            this.listView1.TabIndex = 91;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.生成节点医嘱ToolStripMenuItem,
            this.录入变异信息ToolStripMenuItem,
            this.病历ToolStripMenuItem,
            this.诊疗工作ToolStripMenuItem,
            this.诊疗工作签名ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 生成节点医嘱ToolStripMenuItem
            // 
            this.生成节点医嘱ToolStripMenuItem.Name = "生成节点医嘱ToolStripMenuItem";
            this.生成节点医嘱ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.生成节点医嘱ToolStripMenuItem.Text = "生成节点医嘱";
            this.生成节点医嘱ToolStripMenuItem.Click += new System.EventHandler(this.生成节点医嘱ToolStripMenuItem_Click);
            // 
            // 录入变异信息ToolStripMenuItem
            // 
            this.录入变异信息ToolStripMenuItem.Name = "录入变异信息ToolStripMenuItem";
            this.录入变异信息ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.录入变异信息ToolStripMenuItem.Text = "录入变异信息";
            this.录入变异信息ToolStripMenuItem.Click += new System.EventHandler(this.录入变异信息ToolStripMenuItem_Click);
            // 
            // 病历ToolStripMenuItem
            // 
            this.病历ToolStripMenuItem.Name = "病历ToolStripMenuItem";
            this.病历ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.病历ToolStripMenuItem.Text = "病历";
            this.病历ToolStripMenuItem.Visible = false;
            this.病历ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.病历ToolStripMenuItem_DropDownItemClicked);
            // 
            // 诊疗工作ToolStripMenuItem
            // 
            this.诊疗工作ToolStripMenuItem.Name = "诊疗工作ToolStripMenuItem";
            this.诊疗工作ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.诊疗工作ToolStripMenuItem.Text = "诊疗和护理工作情况";
            this.诊疗工作ToolStripMenuItem.Click += new System.EventHandler(this.诊疗工作ToolStripMenuItem_Click);
            // 
            // 诊疗工作签名ToolStripMenuItem
            // 
            this.诊疗工作签名ToolStripMenuItem.Name = "诊疗工作签名ToolStripMenuItem";
            this.诊疗工作签名ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.诊疗工作签名ToolStripMenuItem.Text = "诊疗工作签名";
            this.诊疗工作签名ToolStripMenuItem.Click += new System.EventHandler(this.诊疗工作签名ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "未执行.png");
            this.imageList1.Images.SetKeyName(1, "已执行.png");
            this.imageList1.Images.SetKeyName(2, "正在执行.png");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 1000;
            this.toolTip1.ToolTipTitle = "当前床位信息";
            // 
            // btnNextNode
            // 
            this.btnNextNode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.btnNextNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextNode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNextNode.Image = global::Cp.Opr.Gui.Properties.Resources.进入路径;
            this.btnNextNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNextNode.Location = new System.Drawing.Point(374, 96);
            this.btnNextNode.Name = "btnNextNode";
            this.btnNextNode.Size = new System.Drawing.Size(105, 26);
            this.btnNextNode.TabIndex = 93;
            this.btnNextNode.Text = "    下一节点";
            this.btnNextNode.UseVisualStyleBackColor = true;
            this.btnNextNode.Click += new System.EventHandler(this.btnNextNode_Click);
            // 
            // lblNowNodedec
            // 
            this.lblNowNodedec.AutoSize = true;
            this.lblNowNodedec.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNowNodedec.Location = new System.Drawing.Point(5, 9);
            this.lblNowNodedec.Name = "lblNowNodedec";
            this.lblNowNodedec.Size = new System.Drawing.Size(68, 17);
            this.lblNowNodedec.TabIndex = 94;
            this.lblNowNodedec.Text = "当前节点：";
            this.lblNowNodedec.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 392);
            this.panel1.TabIndex = 96;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Controls.Add(this.m_tlvCp);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 144);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(492, 248);
            this.panel3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.m_btnCpComplete);
            this.panel4.Controls.Add(this.btnCpExit);
            this.panel4.Controls.Add(this.lblNowNodedec);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 215);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(492, 33);
            this.panel4.TabIndex = 2;
            // 
            // m_btnCpComplete
            // 
            this.m_btnCpComplete.AccessibleDescription = "完成临床路径";
            this.m_btnCpComplete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(136)))), ((int)(((byte)(32)))));
            this.m_btnCpComplete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.m_btnCpComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCpComplete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCpComplete.ForeColor = System.Drawing.Color.White;
            this.m_btnCpComplete.Location = new System.Drawing.Point(401, 3);
            this.m_btnCpComplete.Name = "m_btnCpComplete";
            this.m_btnCpComplete.Size = new System.Drawing.Size(78, 26);
            this.m_btnCpComplete.TabIndex = 91;
            this.m_btnCpComplete.Text = "完成路径";
            this.m_btnCpComplete.UseVisualStyleBackColor = false;
            this.m_btnCpComplete.Click += new System.EventHandler(this.m_btnCpComplete_Click);
            // 
            // m_tlvCp
            // 
            this.m_tlvCp.blEmptyDefaultString = true;
            this.m_tlvCp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tlvCp.DisplayMember = "";
            this.m_tlvCp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tlvCp.ForeColor = System.Drawing.Color.Blue;
            this.m_tlvCp.IsEnterShow = true;
            this.m_tlvCp.Location = new System.Drawing.Point(86, 15);
            this.m_tlvCp.m_objTag = listViewItem1;
            this.m_tlvCp.Name = "m_tlvCp";
            this.m_tlvCp.SelectedValue = "";
            this.m_tlvCp.Size = new System.Drawing.Size(282, 23);
            this.m_tlvCp.TabIndex = 88;
            this.m_tlvCp.Tag = listViewItem1;
            this.m_tlvCp.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.rtxtCpIn);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.m_txtCpName);
            this.panel2.Controls.Add(this.btnCpIn);
            this.panel2.Controls.Add(this.btnNextNode);
            this.panel2.Controls.Add(this.btnCpAllInfo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(492, 144);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 94;
            this.label2.Text = "进入条件:";
            // 
            // frmListCp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(492, 392);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmListCp";
            this.Text = "临床路径视图";
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnCpIn;
        public System.Windows.Forms.Button btnCpAllInfo;
        public jalmeDor.Base.Control.ctlSingleLineRichTextBox rtxtCpIn;
        public System.Windows.Forms.Button btnCpExit;
        public global::Cp.Opr.Gui.ctlSingleBorderListView listView1;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button btnNextNode;
        public System.Windows.Forms.Label lblNowNodedec;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem 生成节点医嘱ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 录入变异信息ToolStripMenuItem;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button m_btnCpComplete;
        public jalmeDor.Base.Control.ctlTextBoxItemSelected m_tlvCp;
        public jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtCpName;
        public System.Windows.Forms.ToolStripMenuItem 病历ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 诊疗工作ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 诊疗工作签名ToolStripMenuItem;
        private System.Windows.Forms.Label label2;
    }
}
