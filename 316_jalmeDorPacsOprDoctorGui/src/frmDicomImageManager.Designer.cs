namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    partial class frmDicomImageManager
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("病人列表");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDicomImageManager));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_trvPatient = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_lsvContent = new System.Windows.Forms.ListView();
            this.m_clnCheckTime = new System.Windows.Forms.ColumnHeader();
            this.m_clnInstanceUid = new System.Windows.Forms.ColumnHeader();
            this.m_clnImageNumber = new System.Windows.Forms.ColumnHeader();
            this.m_clnStatus = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.axViewBox = new AxVBoxLib.AxVBox();
            this.m_gpbManage = new System.Windows.Forms.GroupBox();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.m_cmdRestore = new PinkieControls.ButtonXP();
            this.m_cmdDestroy = new PinkieControls.ButtonXP();
            this.m_gpbQuery = new System.Windows.Forms.GroupBox();
            this.m_chkDate = new System.Windows.Forms.CheckBox();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.m_chkCardID = new System.Windows.Forms.CheckBox();
            this.m_txtCardID = new System.Windows.Forms.TextBox();
            this.m_txtInPatientID = new System.Windows.Forms.TextBox();
            this.m_chkInPatientID = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            this.m_gpbManage.SuspendLayout();
            this.m_gpbQuery.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.m_trvPatient);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(844, 542);
            this.splitContainer1.SplitterDistance = 162;
            this.splitContainer1.TabIndex = 2;
            // 
            // m_trvPatient
            // 
            this.m_trvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvPatient.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvPatient.Location = new System.Drawing.Point(0, 0);
            this.m_trvPatient.Name = "m_trvPatient";
            treeNode1.Name = "节点0";
            treeNode1.Text = "病人列表";
            this.m_trvPatient.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.m_trvPatient.Size = new System.Drawing.Size(162, 542);
            this.m_trvPatient.TabIndex = 0;
            this.m_trvPatient.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_trvPatient_NodeMouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_lsvContent);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(682, 172);
            this.panel5.TabIndex = 297;
            // 
            // m_lsvContent
            // 
            this.m_lsvContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clnCheckTime,
            this.m_clnInstanceUid,
            this.m_clnImageNumber,
            this.m_clnStatus});
            this.m_lsvContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvContent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvContent.FullRowSelect = true;
            this.m_lsvContent.Location = new System.Drawing.Point(0, 0);
            this.m_lsvContent.MultiSelect = false;
            this.m_lsvContent.Name = "m_lsvContent";
            this.m_lsvContent.ShowItemToolTips = true;
            this.m_lsvContent.Size = new System.Drawing.Size(682, 172);
            this.m_lsvContent.TabIndex = 0;
            this.m_lsvContent.UseCompatibleStateImageBehavior = false;
            this.m_lsvContent.View = System.Windows.Forms.View.Details;
            this.m_lsvContent.SelectedIndexChanged += new System.EventHandler(this.m_lsvContent_SelectedIndexChanged);
            // 
            // m_clnCheckTime
            // 
            this.m_clnCheckTime.Text = "检查时间";
            this.m_clnCheckTime.Width = 200;
            // 
            // m_clnInstanceUid
            // 
            this.m_clnInstanceUid.Text = "图像标识";
            this.m_clnInstanceUid.Width = 200;
            // 
            // m_clnImageNumber
            // 
            this.m_clnImageNumber.Text = "图像序号";
            this.m_clnImageNumber.Width = 80;
            // 
            // m_clnStatus
            // 
            this.m_clnStatus.Text = "状态";
            this.m_clnStatus.Width = 80;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.m_gpbManage);
            this.panel2.Controls.Add(this.m_gpbQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 178);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(678, 364);
            this.panel2.TabIndex = 296;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.axViewBox);
            this.groupBox1.Location = new System.Drawing.Point(3, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 343);
            this.groupBox1.TabIndex = 296;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图像";
            // 
            // axViewBox
            // 
            this.axViewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(3, 17);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(408, 323);
            this.axViewBox.TabIndex = 1;
            this.axViewBox.MouseDownEvent += new AxVBoxLib._DVBoxEvents_MouseDownEventHandler(this.axViewBox_MouseDownEvent);
            this.axViewBox.MouseMoveEvent += new AxVBoxLib._DVBoxEvents_MouseMoveEventHandler(this.axViewBox_MouseMoveEvent);
            this.axViewBox.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            // 
            // m_gpbManage
            // 
            this.m_gpbManage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_gpbManage.Controls.Add(this.m_cmdDelete);
            this.m_gpbManage.Controls.Add(this.m_cmdRestore);
            this.m_gpbManage.Controls.Add(this.m_cmdDestroy);
            this.m_gpbManage.Location = new System.Drawing.Point(423, 223);
            this.m_gpbManage.Name = "m_gpbManage";
            this.m_gpbManage.Size = new System.Drawing.Size(253, 55);
            this.m_gpbManage.TabIndex = 295;
            this.m_gpbManage.TabStop = false;
            this.m_gpbManage.Text = "管理";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(6, 20);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(79, 25);
            this.m_cmdDelete.TabIndex = 52;
            this.m_cmdDelete.Text = "删除图像";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdRestore
            // 
            this.m_cmdRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdRestore.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdRestore.DefaultScheme = true;
            this.m_cmdRestore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRestore.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdRestore.Hint = "";
            this.m_cmdRestore.Location = new System.Drawing.Point(89, 20);
            this.m_cmdRestore.Name = "m_cmdRestore";
            this.m_cmdRestore.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdRestore.Size = new System.Drawing.Size(79, 25);
            this.m_cmdRestore.TabIndex = 50;
            this.m_cmdRestore.Text = "恢复";
            this.m_cmdRestore.Click += new System.EventHandler(this.m_cmdRestore_Click);
            // 
            // m_cmdDestroy
            // 
            this.m_cmdDestroy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDestroy.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdDestroy.DefaultScheme = true;
            this.m_cmdDestroy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDestroy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdDestroy.Hint = "";
            this.m_cmdDestroy.Location = new System.Drawing.Point(168, 20);
            this.m_cmdDestroy.Name = "m_cmdDestroy";
            this.m_cmdDestroy.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDestroy.Size = new System.Drawing.Size(79, 25);
            this.m_cmdDestroy.TabIndex = 51;
            this.m_cmdDestroy.Text = "彻底删除";
            this.m_cmdDestroy.Click += new System.EventHandler(this.m_cmdDestroy_Click);
            // 
            // m_gpbQuery
            // 
            this.m_gpbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_gpbQuery.Controls.Add(this.m_chkDate);
            this.m_gpbQuery.Controls.Add(this.m_cmdQuery);
            this.m_gpbQuery.Controls.Add(this.label3);
            this.m_gpbQuery.Controls.Add(this.m_dtpStartDate);
            this.m_gpbQuery.Controls.Add(this.m_txtName);
            this.m_gpbQuery.Controls.Add(this.m_dtpEndDate);
            this.m_gpbQuery.Controls.Add(this.label4);
            this.m_gpbQuery.Controls.Add(this.m_chkName);
            this.m_gpbQuery.Controls.Add(this.m_chkCardID);
            this.m_gpbQuery.Controls.Add(this.m_txtCardID);
            this.m_gpbQuery.Controls.Add(this.m_txtInPatientID);
            this.m_gpbQuery.Controls.Add(this.m_chkInPatientID);
            this.m_gpbQuery.Location = new System.Drawing.Point(423, 20);
            this.m_gpbQuery.Name = "m_gpbQuery";
            this.m_gpbQuery.Size = new System.Drawing.Size(253, 188);
            this.m_gpbQuery.TabIndex = 294;
            this.m_gpbQuery.TabStop = false;
            this.m_gpbQuery.Text = "查询";
            // 
            // m_chkDate
            // 
            this.m_chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkDate.Checked = true;
            this.m_chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkDate.Location = new System.Drawing.Point(22, 17);
            this.m_chkDate.Name = "m_chkDate";
            this.m_chkDate.Size = new System.Drawing.Size(73, 24);
            this.m_chkDate.TabIndex = 294;
            this.m_chkDate.Text = "按时间:";
            this.m_chkDate.CheckedChanged += new System.EventHandler(this.m_chkDate_CheckedChanged);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(154, 159);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(79, 25);
            this.m_cmdQuery.TabIndex = 293;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(91, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 42;
            this.label3.Text = "从";
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dtpStartDate.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpStartDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpStartDate.Location = new System.Drawing.Point(113, 19);
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(120, 23);
            this.m_dtpStartDate.TabIndex = 43;
            // 
            // m_txtName
            // 
            this.m_txtName.AccessibleDescription = "";
            this.m_txtName.AccessibleName = "";
            this.m_txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(113, 78);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(120, 21);
            this.m_txtName.TabIndex = 292;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dtpEndDate.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpEndDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndDate.Location = new System.Drawing.Point(113, 48);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(120, 23);
            this.m_dtpEndDate.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(91, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 16);
            this.label4.TabIndex = 41;
            this.label4.Text = "至";
            // 
            // m_chkName
            // 
            this.m_chkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkName.Location = new System.Drawing.Point(22, 75);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(73, 24);
            this.m_chkName.TabIndex = 291;
            this.m_chkName.Text = "按姓名:";
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkName_CheckedChanged);
            // 
            // m_chkCardID
            // 
            this.m_chkCardID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkCardID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkCardID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkCardID.Location = new System.Drawing.Point(22, 104);
            this.m_chkCardID.Name = "m_chkCardID";
            this.m_chkCardID.Size = new System.Drawing.Size(73, 24);
            this.m_chkCardID.TabIndex = 287;
            this.m_chkCardID.Text = "按卡号:";
            this.m_chkCardID.CheckedChanged += new System.EventHandler(this.m_chkCardID_CheckedChanged);
            // 
            // m_txtCardID
            // 
            this.m_txtCardID.AccessibleDescription = "";
            this.m_txtCardID.AccessibleName = "";
            this.m_txtCardID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCardID.Enabled = false;
            this.m_txtCardID.Location = new System.Drawing.Point(113, 104);
            this.m_txtCardID.Name = "m_txtCardID";
            this.m_txtCardID.Size = new System.Drawing.Size(120, 21);
            this.m_txtCardID.TabIndex = 288;
            this.m_txtCardID.Leave += new System.EventHandler(this.m_txtCardID_Leave);
            // 
            // m_txtInPatientID
            // 
            this.m_txtInPatientID.AccessibleDescription = "";
            this.m_txtInPatientID.AccessibleName = "";
            this.m_txtInPatientID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtInPatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInPatientID.Enabled = false;
            this.m_txtInPatientID.Location = new System.Drawing.Point(113, 130);
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.m_txtInPatientID.Size = new System.Drawing.Size(120, 21);
            this.m_txtInPatientID.TabIndex = 290;
            // 
            // m_chkInPatientID
            // 
            this.m_chkInPatientID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkInPatientID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkInPatientID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkInPatientID.Location = new System.Drawing.Point(22, 130);
            this.m_chkInPatientID.Name = "m_chkInPatientID";
            this.m_chkInPatientID.Size = new System.Drawing.Size(87, 24);
            this.m_chkInPatientID.TabIndex = 289;
            this.m_chkInPatientID.Text = "按住院号:";
            this.m_chkInPatientID.CheckedChanged += new System.EventHandler(this.m_chkInPatientID_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Location = new System.Drawing.Point(8, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(844, 542);
            this.panel1.TabIndex = 3;
            // 
            // frmDicomImageManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 566);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDicomImageManager";
            this.Text = "Dicom图像管理";
            this.Load += new System.EventHandler(this.frmDicomImageManager_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            this.m_gpbManage.ResumeLayout(false);
            this.m_gpbQuery.ResumeLayout(false);
            this.m_gpbQuery.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView m_trvPatient;
        private System.Windows.Forms.ListView m_lsvContent;
        private System.Windows.Forms.ColumnHeader m_clnCheckTime;
        private System.Windows.Forms.ColumnHeader m_clnInstanceUid;
        private System.Windows.Forms.ColumnHeader m_clnImageNumber;
        private System.Windows.Forms.ColumnHeader m_clnStatus;
        private AxVBoxLib.AxVBox axViewBox;
        private PinkieControls.ButtonXP m_cmdDelete;
        private PinkieControls.ButtonXP m_cmdDestroy;
        private PinkieControls.ButtonXP m_cmdRestore;
        private System.Windows.Forms.GroupBox m_gpbManage;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox m_gpbQuery;
        internal System.Windows.Forms.CheckBox m_chkDate;
        private System.Windows.Forms.Label label3;
        private PinkieControls.ButtonXP m_cmdQuery;
        internal System.Windows.Forms.DateTimePicker m_dtpStartDate;
        internal System.Windows.Forms.TextBox m_txtName;
        internal System.Windows.Forms.DateTimePicker m_dtpEndDate;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.CheckBox m_chkName;
        internal System.Windows.Forms.CheckBox m_chkCardID;
        internal System.Windows.Forms.TextBox m_txtCardID;
        internal System.Windows.Forms.TextBox m_txtInPatientID;
        internal System.Windows.Forms.CheckBox m_chkInPatientID;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
