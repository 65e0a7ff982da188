namespace jalmeDor.Ins.GDSBA.Gui
{
    partial class frmMedicalRecordUpload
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicalRecordUpload));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.ColSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Colzyh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.chkCancelEmrCase = new System.Windows.Forms.CheckBox();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.btnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.btnAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.cmbBA = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbName = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblJBBM = new System.Windows.Forms.Label();
            this.rdoSend = new System.Windows.Forms.RadioButton();
            this.rdoNoSend = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.txtInpatientId = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.plDate = new System.Windows.Forms.Panel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel2.SuspendLayout();
            this.plDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 490);
            this.panel1.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeight = 40;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSel,
            this.Colzyh,
            this.Colxm});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(219, 0);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(556, 490);
            this.dgvData.TabIndex = 14;
            // 
            // ColSel
            // 
            this.ColSel.FalseValue = "F";
            this.ColSel.Frozen = true;
            this.ColSel.HeaderText = "";
            this.ColSel.MinimumWidth = 6;
            this.ColSel.Name = "ColSel";
            this.ColSel.TrueValue = "T";
            this.ColSel.Width = 30;
            // 
            // Colzyh
            // 
            this.Colzyh.DataPropertyName = "住院号";
            this.Colzyh.Frozen = true;
            this.Colzyh.HeaderText = "住院号";
            this.Colzyh.MinimumWidth = 6;
            this.Colzyh.Name = "Colzyh";
            this.Colzyh.ReadOnly = true;
            this.Colzyh.Width = 86;
            // 
            // Colxm
            // 
            this.Colxm.DataPropertyName = "姓名";
            this.Colxm.Frozen = true;
            this.Colxm.HeaderText = "姓名";
            this.Colxm.MinimumWidth = 6;
            this.Colxm.Name = "Colxm";
            this.Colxm.ReadOnly = true;
            this.Colxm.Width = 80;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.chkCancelEmrCase);
            this.panel2.Controls.Add(this.ucButtonEx1);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.txtDept);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.cmbBA);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbName);
            this.panel2.Controls.Add(this.lblJBBM);
            this.panel2.Controls.Add(this.rdoSend);
            this.panel2.Controls.Add(this.rdoNoSend);
            this.panel2.Controls.Add(this.rdoAll);
            this.panel2.Controls.Add(this.txtInpatientId);
            this.panel2.Controls.Add(this.checkBox2);
            this.panel2.Controls.Add(this.plDate);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(219, 490);
            this.panel2.TabIndex = 0;
            // 
            // chkCancelEmrCase
            // 
            this.chkCancelEmrCase.AutoSize = true;
            this.chkCancelEmrCase.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkCancelEmrCase.Location = new System.Drawing.Point(9, 457);
            this.chkCancelEmrCase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCancelEmrCase.Name = "chkCancelEmrCase";
            this.chkCancelEmrCase.Size = new System.Drawing.Size(207, 21);
            this.chkCancelEmrCase.TabIndex = 356;
            this.chkCancelEmrCase.Text = "撤销上传时同时将病历改为未完成";
            this.chkCancelEmrCase.UseVisualStyleBackColor = true;
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx1.ImageNameDefalut = "";
            this.ucButtonEx1.ImageNameMouseMove = "";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(9, 418);
            this.ucButtonEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(83, 32);
            this.ucButtonEx1.TabIndex = 355;
            this.ucButtonEx1.Text = "撤销上传";
            this.ucButtonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.btnExport.ConerRadius = 5;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageNameDefalut = "导出";
            this.btnExport.ImageNameMouseMove = "导出";
            this.btnExport.IsRadius = true;
            this.btnExport.IsShowRect = true;
            this.btnExport.Location = new System.Drawing.Point(115, 418);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(93, 32);
            this.btnExport.TabIndex = 354;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtDept
            // 
            this.txtDept.blEmptyDefaultString = true;
            this.txtDept.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDept.BorderWidth = 1;
            this.txtDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDept.DisplayMember = "";
            this.txtDept.EmptyTextTip = null;
            this.txtDept.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.txtDept.IsEnterShow = true;
            this.txtDept.IsNullReturn = false;
            this.txtDept.Location = new System.Drawing.Point(11, 151);
            this.txtDept.m_objTag = listViewItem1;
            this.txtDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDept.Name = "txtDept";
            this.txtDept.SelectedValue = "";
            this.txtDept.Size = new System.Drawing.Size(197, 24);
            this.txtDept.TabIndex = 353;
            this.txtDept.Tag = listViewItem1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label3.Location = new System.Drawing.Point(11, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 19);
            this.label3.TabIndex = 352;
            this.label3.Text = "选择科室:";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.ImageNameMouseMove = "查询_白色";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(8, 375);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(83, 32);
            this.btnQuery.TabIndex = 50;
            this.btnQuery.Text = "查询";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageNameDefalut = "上传";
            this.btnAdd.ImageNameMouseMove = "上传";
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.Location = new System.Drawing.Point(115, 375);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(93, 32);
            this.btnAdd.TabIndex = 49;
            this.btnAdd.Text = "上传信息";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbBA
            // 
            this.cmbBA.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbBA.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbBA.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbBA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBA.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.cmbBA.FormattingEnabled = true;
            this.cmbBA.Items.AddRange(new object[] {
            "病人住院信息_HIS_BA1",
            "病人转科情况_HIS_BA2",
            "病人诊断信息_HIS_BA3",
            "病人手术信息_HIS_BA4",
            "妇婴卡_HIS_BA5",
            "肿瘤卡_HIS_BA6",
            "肿瘤化疗记录_HIS_BA7",
            "中医院病人附加信息_HIS_BA8",
            "病人诊断码附加编码_HIS_BA9"});
            this.cmbBA.Location = new System.Drawing.Point(72, 325);
            this.cmbBA.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBA.Name = "cmbBA";
            this.cmbBA.Size = new System.Drawing.Size(136, 25);
            this.cmbBA.TabIndex = 47;
            this.cmbBA.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label2.Location = new System.Drawing.Point(7, 327);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 19);
            this.label2.TabIndex = 48;
            this.label2.Text = "病案表：";
            this.label2.Visible = false;
            // 
            // cmbName
            // 
            this.cmbName.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbName.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbName.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Location = new System.Drawing.Point(74, 284);
            this.cmbName.Margin = new System.Windows.Forms.Padding(2);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(134, 25);
            this.cmbName.TabIndex = 45;
            this.cmbName.SelectedIndexChanged += new System.EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // lblJBBM
            // 
            this.lblJBBM.AutoSize = true;
            this.lblJBBM.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.lblJBBM.Location = new System.Drawing.Point(3, 286);
            this.lblJBBM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblJBBM.Name = "lblJBBM";
            this.lblJBBM.Size = new System.Drawing.Size(74, 19);
            this.lblJBBM.TabIndex = 46;
            this.lblJBBM.Text = "文书名称：";
            // 
            // rdoSend
            // 
            this.rdoSend.AutoSize = true;
            this.rdoSend.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.rdoSend.Location = new System.Drawing.Point(140, 245);
            this.rdoSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Size = new System.Drawing.Size(66, 23);
            this.rdoSend.TabIndex = 14;
            this.rdoSend.TabStop = true;
            this.rdoSend.Text = "已上传";
            this.rdoSend.UseVisualStyleBackColor = true;
            this.rdoSend.CheckedChanged += new System.EventHandler(this.rdoSend_CheckedChanged);
            // 
            // rdoNoSend
            // 
            this.rdoNoSend.AutoSize = true;
            this.rdoNoSend.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.rdoNoSend.Location = new System.Drawing.Point(70, 245);
            this.rdoNoSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoNoSend.Name = "rdoNoSend";
            this.rdoNoSend.Size = new System.Drawing.Size(66, 23);
            this.rdoNoSend.TabIndex = 13;
            this.rdoNoSend.TabStop = true;
            this.rdoNoSend.Text = "未上传";
            this.rdoNoSend.UseVisualStyleBackColor = true;
            this.rdoNoSend.CheckedChanged += new System.EventHandler(this.rdoNoSend_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.rdoAll.Location = new System.Drawing.Point(12, 245);
            this.rdoAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(57, 23);
            this.rdoAll.TabIndex = 12;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部 ";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // txtInpatientId
            // 
            this.txtInpatientId.Enabled = false;
            this.txtInpatientId.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.txtInpatientId.Location = new System.Drawing.Point(12, 207);
            this.txtInpatientId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInpatientId.Name = "txtInpatientId";
            this.txtInpatientId.Size = new System.Drawing.Size(196, 24);
            this.txtInpatientId.TabIndex = 11;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.checkBox2.Location = new System.Drawing.Point(10, 180);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(67, 23);
            this.checkBox2.TabIndex = 10;
            this.checkBox2.Text = "住院号";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // plDate
            // 
            this.plDate.Controls.Add(this.dtpEnd);
            this.plDate.Controls.Add(this.dtpStart);
            this.plDate.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.plDate.Location = new System.Drawing.Point(5, 35);
            this.plDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plDate.Name = "plDate";
            this.plDate.Size = new System.Drawing.Size(203, 82);
            this.plDate.TabIndex = 6;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(7, 46);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(188, 24);
            this.dtpEnd.TabIndex = 2;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(7, 10);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(188, 24);
            this.dtpStart.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.checkBox1.Location = new System.Drawing.Point(6, 6);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(67, 23);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "时间段";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // frmMedicalRecordUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 490);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmMedicalRecordUpload";
            this.Text = "病案信息上传";
            this.Load += new System.EventHandler(this.frmMedicalRecordFrontSheet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMedicalRecordUpload_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.plDate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private System.Windows.Forms.Panel plDate;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.RadioButton rdoSend;
        internal System.Windows.Forms.RadioButton rdoNoSend;
        internal System.Windows.Forms.RadioButton rdoAll;
        internal System.Windows.Forms.TextBox txtInpatientId;
        internal System.Windows.Forms.CheckBox checkBox2;
        public jalmeDor.Base.Control.UCComboBoxEx cmbBA;
        private System.Windows.Forms.Label label2;
        public jalmeDor.Base.Control.UCComboBoxEx cmbName;
        private System.Windows.Forms.Label lblJBBM;
        private jalmeDor.Base.Control.UCButtonEx btnAdd;
        private jalmeDor.Base.Control.UCButtonEx btnQuery;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDept;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx btnExport;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        internal System.Windows.Forms.CheckBox chkCancelEmrCase;
        internal System.Windows.Forms.DataGridView dgvData;
        internal System.Windows.Forms.DataGridViewCheckBoxColumn ColSel;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Colzyh;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Colxm;
    }
}
