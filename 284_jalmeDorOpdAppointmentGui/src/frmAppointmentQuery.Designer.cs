namespace jalmeDor.Opd.Appointment.Gui
{
    partial class frmAppointmentQuery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppointmentQuery));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.dteYYDate = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lsvReserve = new jalmeDor.Base.Control.UCListViewEx();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colExpertName = new System.Windows.Forms.ColumnHeader();
            this.colYyNo = new System.Windows.Forms.ColumnHeader();
            this.colYkyhId = new System.Windows.Forms.ColumnHeader();
            this.colPatName = new System.Windows.Forms.ColumnHeader();
            this.colPatNo = new System.Windows.Forms.ColumnHeader();
            this.colPatSex = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colWebyyno = new System.Windows.Forms.ColumnHeader();
            this.colYyemp = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colCanceldate = new System.Windows.Forms.ColumnHeader();
            this.colCanceluser = new System.Windows.Forms.ColumnHeader();
            this.colExpert = new System.Windows.Forms.ColumnHeader();
            this.colExpertid = new System.Windows.Forms.ColumnHeader();
            this.colCardid = new System.Windows.Forms.ColumnHeader();
            this.colServtype = new System.Windows.Forms.ColumnHeader();
            this.colExtendid_vchr = new System.Windows.Forms.ColumnHeader();
            this.colStartTime = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colReserveid = new System.Windows.Forms.ColumnHeader();
            this.colPayMny = new System.Windows.Forms.ColumnHeader();
            this.colPeriod = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.cmsStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlsMiReserve = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsMiCancelReserve = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbPeriod = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTop = new jalmeDor.Base.Control.UCPanelEx();
            this.pnlTop_Right = new System.Windows.Forms.Panel();
            this.btnClose = new jalmeDor.Base.Control.UCButtonEx();
            this.pnlTop_Middle_Export = new System.Windows.Forms.Panel();
            this.btnImport = new jalmeDor.Base.Control.UCButtonEx();
            this.btnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.pnlTop_Middle_Reserve = new System.Windows.Forms.Panel();
            this.btnReserve = new jalmeDor.Base.Control.UCButtonEx();
            this.btnCancelReserve = new jalmeDor.Base.Control.UCButtonEx();
            this.pnlTop_Left = new jalmeDor.Base.Control.UCPanelEx();
            this.ucComboBoxEx1 = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPatientCard = new jalmeDor.Base.Control.UCTextBoxEx();
            this.ctbisExpert = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDateEnd = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWaitReadCard = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.chkPatientCard = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.m_objFD = new System.Windows.Forms.OpenFileDialog();
            this.m_objSD = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCom = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtTrack = new jalmeDor.Base.Control.UCTextBoxEx();
            this.btnSaveCardParm = new jalmeDor.Base.Control.UCButtonEx();
            this.chkUseRWDevice = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.lblCom = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lblCancelNumber = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_lblNumber = new System.Windows.Forms.Label();
            this.cmsStrip.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTop_Right.SuspendLayout();
            this.pnlTop_Middle_Export.SuspendLayout();
            this.pnlTop_Middle_Reserve.SuspendLayout();
            this.pnlTop_Left.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dteYYDate
            // 
            this.dteYYDate.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dteYYDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dteYYDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dteYYDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteYYDate.Location = new System.Drawing.Point(80, 20);
            this.dteYYDate.Name = "dteYYDate";
            this.dteYYDate.Size = new System.Drawing.Size(189, 29);
            this.dteYYDate.TabIndex = 1;
            this.dteYYDate.Value = new System.DateTime(2018, 6, 7, 0, 0, 0, 0);
            this.dteYYDate.ValueChanged += new System.EventHandler(this.dteYYDate_ValueChanged);
            this.dteYYDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "预约日期:";
            // 
            // m_lsvReserve
            // 
            this.m_lsvReserve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvReserve.BackColor = System.Drawing.Color.White;
            this.m_lsvReserve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvReserve.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colExpertName,
            this.colYyNo,
            this.colYkyhId,
            this.colPatName,
            this.colPatNo,
            this.colPatSex,
            this.colPhone,
            this.colWebyyno,
            this.colYyemp,
            this.colStatus,
            this.colCanceldate,
            this.colCanceluser,
            this.colExpert,
            this.colExpertid,
            this.colCardid,
            this.colServtype,
            this.colExtendid_vchr,
            this.colStartTime,
            this.colEndTime,
            this.colReserveid,
            this.colPayMny,
            this.colPeriod,
            this.colRemark});
            this.m_lsvReserve.ContextMenuStrip = this.cmsStrip;
            this.m_lsvReserve.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lsvReserve.FullRowSelect = true;
            this.m_lsvReserve.GridLineColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_lsvReserve.GridLines = true;
            this.m_lsvReserve.HeaderBackColor = System.Drawing.Color.White;
            this.m_lsvReserve.HideSelection = false;
            this.m_lsvReserve.ItemSelectedBackColor = System.Drawing.Color.FromArgb(185, 213, 241);
            this.m_lsvReserve.Location = new System.Drawing.Point(13, 145);
            this.m_lsvReserve.Name = "m_lsvReserve";
            this.m_lsvReserve.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_lsvReserve.OwnerDraw = true;
            this.m_lsvReserve.Size = new System.Drawing.Size(1350, 431);
            this.m_lsvReserve.TabIndex = 1;
            this.m_lsvReserve.UseCompatibleStateImageBehavior = false;
            this.m_lsvReserve.View = System.Windows.Forms.View.Details;
            this.m_lsvReserve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvReserve_KeyDown);
            this.m_lsvReserve.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.m_lsvReserve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lsvReserve_MouseDown);
            // 
            // columns
            // 
            this.colDate.Text = "预约日期";
            this.colDate.Width = 169;
            this.colExpertName.Text = "专家姓名";
            this.colExpertName.Width = 93;
            this.colYyNo.Text = "预约号";
            this.colYyNo.Width = 75;
            this.colYkyhId.Text = "壹康优护预约号";
            this.colYkyhId.Width = 0;
            this.colPatName.Text = "病人姓名";
            this.colPatName.Width = 102;
            this.colPatNo.Text = "病人门诊号";
            this.colPatNo.Width = 114;
            this.colPatSex.Text = "性别";
            this.colPatSex.Width = 65;
            this.colPhone.Text = "电话";
            this.colPhone.Width = 100;
            this.colWebyyno.Text = "网上预约号";
            this.colWebyyno.Width = 96;
            this.colYyemp.Text = "预约操作人";
            this.colYyemp.Width = 100;
            this.colStatus.Text = "状态";
            this.colStatus.Width = 150;
            this.colCanceldate.Text = "取消时间";
            this.colCanceldate.Width = 120;
            this.colCanceluser.Text = "取消用户";
            this.colCanceluser.Width = 100;
            this.colExpert.Text = "专家工号";
            this.colExpert.Width = 105;
            this.colExpertid.Text = "专家id";
            this.colExpertid.Width = 0;
            this.colCardid.Text = "身份证号码";
            this.colCardid.Width = 160;
            this.colServtype.Text = "预约方式";
            this.colServtype.Width = 100;
            this.colExtendid_vchr.Text = "预约订单号";
            this.colExtendid_vchr.Width = 150;
            this.colStartTime.Text = "开始时间";
            this.colStartTime.Width = 0;
            this.colEndTime.Text = "结束时间";
            this.colEndTime.Width = 0;
            this.colReserveid.Text = "预约流水号";
            this.colReserveid.Width = 100;
            this.colPayMny.Text = "预约支付金额";
            this.colPayMny.Width = 160;
            this.colPeriod.Text = "预约时间段";
            this.colPeriod.Width = 0;
            this.colRemark.Text = "备注";
            this.colRemark.Width = 200;
            // 
            // cmsStrip
            // 
            this.cmsStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsMiReserve,
            this.tlsMiCancelReserve,
            this.tlsCopy});
            this.cmsStrip.Name = "contextMenuStrip1";
            this.cmsStrip.Size = new System.Drawing.Size(204, 70);
            // 
            // tlsMiReserve
            // 
            this.tlsMiReserve.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsMiReserve.Name = "tlsMiReserve";
            this.tlsMiReserve.Size = new System.Drawing.Size(203, 22);
            this.tlsMiReserve.Text = "预约";
            this.tlsMiReserve.Visible = false;
            this.tlsMiReserve.Click += new System.EventHandler(this.tlsMiReserve_Click);
            // 
            // tlsMiCancelReserve
            // 
            this.tlsMiCancelReserve.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsMiCancelReserve.Name = "tlsMiCancelReserve";
            this.tlsMiCancelReserve.Size = new System.Drawing.Size(203, 22);
            this.tlsMiCancelReserve.Text = "取消预约";
            this.tlsMiCancelReserve.Click += new System.EventHandler(this.tlsMiCancelReserve_Click);
            // 
            // tlsCopy
            // 
            this.tlsCopy.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tlsCopy.Name = "tlsCopy";
            this.tlsCopy.Size = new System.Drawing.Size(203, 22);
            this.tlsCopy.Text = "复制单元格内容";
            this.tlsCopy.Click += new System.EventHandler(this.tlsCopy_Click);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbPeriod.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbPeriod.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbPeriod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPeriod.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Items.AddRange(new object[] {
            "全部",
            "上午",
            "中午",
            "下午",
            "晚上"});
            this.cmbPeriod.Location = new System.Drawing.Point(535, 20);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(82, 30);
            this.cmbPeriod.TabIndex = 5;
            this.cmbPeriod.SelectedValueChanged += new System.EventHandler(this.cmbPeriod_SelectedValueChanged);
            this.cmbPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(483, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "时间段:";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.pnlTop.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.pnlTop.Controls.Add(this.pnlTop_Right);
            this.pnlTop.Controls.Add(this.pnlTop_Middle_Export);
            this.pnlTop.Controls.Add(this.pnlTop_Middle_Reserve);
            this.pnlTop.Controls.Add(this.pnlTop_Left);
            this.pnlTop.Location = new System.Drawing.Point(12, 12);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1351, 127);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlTop_Right
            // 
            this.pnlTop_Right.Controls.Add(this.btnClose);
            this.pnlTop_Right.Location = new System.Drawing.Point(411, 5);
            this.pnlTop_Right.Name = "pnlTop_Right";
            this.pnlTop_Right.Size = new System.Drawing.Size(111, 46);
            this.pnlTop_Right.TabIndex = 12;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnClose.ConerRadius = 5;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageNameDefalut = "关闭";
            this.btnClose.ImageNameMouseMove = "关闭";
            this.btnClose.IsRadius = false;
            this.btnClose.IsShowRect = false;
            this.btnClose.Location = new System.Drawing.Point(7, 4);
            this.btnClose.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnClose.Name = "btnClose";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClose.RectWidth = 1;
            this.btnClose.Size = new System.Drawing.Size(101, 39);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // pnlTop_Middle_Export
            // 
            this.pnlTop_Middle_Export.Controls.Add(this.btnImport);
            this.pnlTop_Middle_Export.Controls.Add(this.btnExport);
            this.pnlTop_Middle_Export.Location = new System.Drawing.Point(225, 5);
            this.pnlTop_Middle_Export.Name = "pnlTop_Middle_Export";
            this.pnlTop_Middle_Export.Size = new System.Drawing.Size(186, 46);
            this.pnlTop_Middle_Export.TabIndex = 13;
            this.pnlTop_Middle_Export.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnImport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnImport.ConerRadius = 5;
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnImport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageNameDefalut = "导入";
            this.btnImport.ImageNameMouseMove = "导入";
            this.btnImport.IsRadius = false;
            this.btnImport.IsShowRect = false;
            this.btnImport.Location = new System.Drawing.Point(3, 4);
            this.btnImport.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnImport.Name = "btnImport";
            this.btnImport.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnImport.RectWidth = 1;
            this.btnImport.Size = new System.Drawing.Size(93, 37);
            this.btnImport.TabIndex = 9;
            this.btnImport.Text = "导入(&I)";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnExport.ConerRadius = 5;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageNameDefalut = "导出";
            this.btnExport.ImageNameMouseMove = "导出";
            this.btnExport.IsRadius = false;
            this.btnExport.IsShowRect = false;
            this.btnExport.Location = new System.Drawing.Point(91, 5);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(95, 37);
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "导出(&E)";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // pnlTop_Middle_Reserve
            // 
            this.pnlTop_Middle_Reserve.Controls.Add(this.btnReserve);
            this.pnlTop_Middle_Reserve.Controls.Add(this.btnCancelReserve);
            this.pnlTop_Middle_Reserve.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pnlTop_Middle_Reserve.Location = new System.Drawing.Point(6, 5);
            this.pnlTop_Middle_Reserve.Name = "pnlTop_Middle_Reserve";
            this.pnlTop_Middle_Reserve.Size = new System.Drawing.Size(219, 46);
            this.pnlTop_Middle_Reserve.TabIndex = 11;
            // 
            // btnReserve
            // 
            this.btnReserve.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnReserve.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnReserve.ConerRadius = 5;
            this.btnReserve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReserve.FlatAppearance.BorderSize = 0;
            this.btnReserve.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnReserve.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnReserve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReserve.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnReserve.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnReserve.Image = ((System.Drawing.Image)(resources.GetObject("btnReserve.Image")));
            this.btnReserve.ImageNameDefalut = "历史";
            this.btnReserve.ImageNameMouseMove = "历史";
            this.btnReserve.IsRadius = false;
            this.btnReserve.IsShowRect = false;
            this.btnReserve.Location = new System.Drawing.Point(7, 5);
            this.btnReserve.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnReserve.Name = "btnReserve";
            this.btnReserve.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnReserve.RectWidth = 1;
            this.btnReserve.Size = new System.Drawing.Size(89, 37);
            this.btnReserve.TabIndex = 9;
            this.btnReserve.Text = "预约(&R)";
            this.btnReserve.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReserve.UseVisualStyleBackColor = false;
            this.btnReserve.Click += new System.EventHandler(this.btnReserve_Click);
            this.btnReserve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // btnCancelReserve
            // 
            this.btnCancelReserve.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancelReserve.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnCancelReserve.ConerRadius = 5;
            this.btnCancelReserve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelReserve.FlatAppearance.BorderSize = 0;
            this.btnCancelReserve.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnCancelReserve.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancelReserve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelReserve.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancelReserve.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancelReserve.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelReserve.Image")));
            this.btnCancelReserve.ImageNameDefalut = "删除";
            this.btnCancelReserve.ImageNameMouseMove = "删除";
            this.btnCancelReserve.IsRadius = false;
            this.btnCancelReserve.IsShowRect = false;
            this.btnCancelReserve.Location = new System.Drawing.Point(95, 5);
            this.btnCancelReserve.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancelReserve.Name = "btnCancelReserve";
            this.btnCancelReserve.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancelReserve.RectWidth = 1;
            this.btnCancelReserve.Size = new System.Drawing.Size(117, 37);
            this.btnCancelReserve.TabIndex = 10;
            this.btnCancelReserve.Text = "取消预约(&C)";
            this.btnCancelReserve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelReserve.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelReserve.UseVisualStyleBackColor = false;
            this.btnCancelReserve.Click += new System.EventHandler(this.btnCancelReserve_Click);
            this.btnCancelReserve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // pnlTop_Left
            // 
            this.pnlTop_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop_Left.BackColor = System.Drawing.Color.White;
            this.pnlTop_Left.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.pnlTop_Left.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.pnlTop_Left.Controls.Add(this.dteYYDate);
            this.pnlTop_Left.Controls.Add(this.ucComboBoxEx1);
            this.pnlTop_Left.Controls.Add(this.label6);
            this.pnlTop_Left.Controls.Add(this.txtPatientCard);
            this.pnlTop_Left.Controls.Add(this.ctbisExpert);
            this.pnlTop_Left.Controls.Add(this.label5);
            this.pnlTop_Left.Controls.Add(this.dtpDateEnd);
            this.pnlTop_Left.Controls.Add(this.label4);
            this.pnlTop_Left.Controls.Add(this.lblWaitReadCard);
            this.pnlTop_Left.Controls.Add(this.label1);
            this.pnlTop_Left.Controls.Add(this.cmbPeriod);
            this.pnlTop_Left.Controls.Add(this.label3);
            this.pnlTop_Left.Controls.Add(this.label2);
            this.pnlTop_Left.Controls.Add(this.btnQuery);
            this.pnlTop_Left.Controls.Add(this.chkPatientCard);
            this.pnlTop_Left.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pnlTop_Left.Location = new System.Drawing.Point(5, 53);
            this.pnlTop_Left.Name = "pnlTop_Left";
            this.pnlTop_Left.Size = new System.Drawing.Size(1343, 69);
            this.pnlTop_Left.TabIndex = 10;
            // 
            // ucComboBoxEx1
            // 
            this.ucComboBoxEx1.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucComboBoxEx1.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.ucComboBoxEx1.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.ucComboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ucComboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucComboBoxEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucComboBoxEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucComboBoxEx1.FormattingEnabled = true;
            this.ucComboBoxEx1.Items.AddRange(new object[] {
            "全部",
            "预约",
            "已取号",
            "取消",
            "已就诊"});
            this.ucComboBoxEx1.Location = new System.Drawing.Point(1058, 20);
            this.ucComboBoxEx1.Name = "ucComboBoxEx1";
            this.ucComboBoxEx1.Size = new System.Drawing.Size(91, 30);
            this.ucComboBoxEx1.TabIndex = 16;
            this.ucComboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.ucComboBoxEx1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.Location = new System.Drawing.Point(1015, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 23);
            this.label6.TabIndex = 15;
            this.label6.Text = "状态:";
            // 
            // txtPatientCard
            // 
            this.txtPatientCard.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtPatientCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPatientCard.BorderWidth = 1;
            this.txtPatientCard.EmptyTextTip = null;
            this.txtPatientCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPatientCard.Location = new System.Drawing.Point(871, 20);
            this.txtPatientCard.Name = "txtPatientCard";
            this.txtPatientCard.Size = new System.Drawing.Size(132, 29);
            this.txtPatientCard.TabIndex = 3;
            this.txtPatientCard.TextChanged += new System.EventHandler(this.txtPatientCard_TextChanged);
            this.txtPatientCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPatientCard_KeyDown);
            this.txtPatientCard.Leave += new System.EventHandler(this.txtPatientCard_Leave);
            // 
            // ctbisExpert
            // 
            this.ctbisExpert.blEmptyDefaultString = true;
            this.ctbisExpert.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ctbisExpert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctbisExpert.BorderWidth = 1;
            this.ctbisExpert.DisplayMember = "";
            this.ctbisExpert.EmptyTextTip = null;
            this.ctbisExpert.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ctbisExpert.IsEnterShow = true;
            this.ctbisExpert.Location = new System.Drawing.Point(691, 20);
            this.ctbisExpert.m_objTag = listViewItem1;
            this.ctbisExpert.Name = "ctbisExpert";
            this.ctbisExpert.SelectedValue = "";
            this.ctbisExpert.Size = new System.Drawing.Size(100, 29);
            this.ctbisExpert.TabIndex = 10;
            this.ctbisExpert.Tag = listViewItem1;
            this.ctbisExpert.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.ctbisExpert_ItemSelectedChanged);
            this.ctbisExpert.Enter += new System.EventHandler(this.ctbisExpert_Enter);
            this.ctbisExpert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(270, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "-";
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtpDateEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpDateEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateEnd.Location = new System.Drawing.Point(287, 20);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(183, 29);
            this.dtpDateEnd.TabIndex = 13;
            this.dtpDateEnd.Value = new System.DateTime(2018, 6, 7, 23, 59, 59, 0);
            this.dtpDateEnd.ValueChanged += new System.EventHandler(this.dtpDateEnd_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label4.Location = new System.Drawing.Point(622, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 23);
            this.label4.TabIndex = 11;
            this.label4.Text = "预约专家:";
            // 
            // lblWaitReadCard
            // 
            this.lblWaitReadCard.BackColor = System.Drawing.Color.Transparent;
            this.lblWaitReadCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWaitReadCard.ForeColor = System.Drawing.Color.Red;
            this.lblWaitReadCard.Location = new System.Drawing.Point(873, 47);
            this.lblWaitReadCard.Name = "lblWaitReadCard";
            this.lblWaitReadCard.Size = new System.Drawing.Size(80, 19);
            this.lblWaitReadCard.TabIndex = 9;
            this.lblWaitReadCard.Text = "等待读卡...";
            this.lblWaitReadCard.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(796, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "病人卡号:";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.ImageNameMouseMove = "查询_白色";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(1167, 14);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(91, 37);
            this.btnQuery.TabIndex = 8;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            // 
            // chkPatientCard
            // 
            this.chkPatientCard.AutoSize = true;
            this.chkPatientCard.BackColor = System.Drawing.Color.Transparent;
            this.chkPatientCard.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkPatientCard.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkPatientCard.Location = new System.Drawing.Point(798, 43);
            this.chkPatientCard.Name = "chkPatientCard";
            this.chkPatientCard.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.chkPatientCard.Size = new System.Drawing.Size(76, 24);
            this.chkPatientCard.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.chkPatientCard.TabIndex = 12;
            this.chkPatientCard.Text = "诊疗卡";
            this.chkPatientCard.UseVisualStyleBackColor = true;
            this.chkPatientCard.Visible = false;
            this.chkPatientCard.CheckedChanged += new System.EventHandler(this.chkPatientCard_CheckedChanged);
            // 
            // m_objFD
            // 
            this.m_objFD.Filter = "XML文件|*.xml|EXCEL文件|*.xls";
            this.m_objFD.Title = "数据导入";
            // 
            // m_objSD
            // 
            this.m_objSD.Filter = "XML文件|*.xml|EXCEL文件|*.xls";
            this.m_objSD.Title = "数据导出";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.m_lblCancelNumber);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.m_lblNumber);
            this.panel1.Location = new System.Drawing.Point(12, 582);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1351, 50);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtCom);
            this.panel2.Controls.Add(this.txtTrack);
            this.panel2.Controls.Add(this.btnSaveCardParm);
            this.panel2.Controls.Add(this.chkUseRWDevice);
            this.panel2.Controls.Add(this.lblCom);
            this.panel2.Controls.Add(this.lblTrack);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(940, 36);
            this.panel2.TabIndex = 28;
            this.panel2.Visible = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label13.Image = jalmeDor.Opd.Appointment.Gui.Properties.Resources.圆圈_09;
            this.label13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Location = new System.Drawing.Point(862, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 21);
            this.label13.TabIndex = 19;
            this.label13.Text = "已就诊";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label12.Image = jalmeDor.Opd.Appointment.Gui.Properties.Resources.圆圈_07;
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Location = new System.Drawing.Point(803, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 21);
            this.label12.TabIndex = 18;
            this.label12.Text = "取消";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label11.Image = jalmeDor.Opd.Appointment.Gui.Properties.Resources.圆圈_03;
            this.label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Location = new System.Drawing.Point(735, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 21);
            this.label11.TabIndex = 17;
            this.label11.Text = "已取号";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label10.Image = jalmeDor.Opd.Appointment.Gui.Properties.Resources.圆圈_05;
            this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Location = new System.Drawing.Point(681, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 21);
            this.label10.TabIndex = 16;
            this.label10.Text = "预约";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label7.Location = new System.Drawing.Point(607, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 21);
            this.label7.TabIndex = 15;
            this.label7.Text = "颜色说明:";
            // 
            // txtCom
            // 
            this.txtCom.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCom.BorderWidth = 1;
            this.txtCom.EmptyTextTip = null;
            this.txtCom.Enabled = false;
            this.txtCom.Font = new System.Drawing.Font("Arial", 9.5F, System.Drawing.FontStyle.Bold);
            this.txtCom.Location = new System.Drawing.Point(365, 6);
            this.txtCom.MaxLength = 1;
            this.txtCom.Name = "txtCom";
            this.txtCom.Size = new System.Drawing.Size(34, 26);
            this.txtCom.TabIndex = 11;
            this.txtCom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTrack
            // 
            this.txtTrack.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTrack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTrack.BorderWidth = 1;
            this.txtTrack.EmptyTextTip = null;
            this.txtTrack.Enabled = false;
            this.txtTrack.Font = new System.Drawing.Font("Arial", 9.5F, System.Drawing.FontStyle.Bold);
            this.txtTrack.Location = new System.Drawing.Point(455, 6);
            this.txtTrack.MaxLength = 2;
            this.txtTrack.Name = "txtTrack";
            this.txtTrack.Size = new System.Drawing.Size(34, 26);
            this.txtTrack.TabIndex = 13;
            this.txtTrack.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSaveCardParm
            // 
            this.btnSaveCardParm.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSaveCardParm.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnSaveCardParm.ConerRadius = 5;
            this.btnSaveCardParm.FlatAppearance.BorderSize = 0;
            this.btnSaveCardParm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnSaveCardParm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSaveCardParm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCardParm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveCardParm.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnSaveCardParm.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveCardParm.Image")));
            this.btnSaveCardParm.ImageNameDefalut = "保存";
            this.btnSaveCardParm.ImageNameMouseMove = "保存";
            this.btnSaveCardParm.IsRadius = true;
            this.btnSaveCardParm.IsShowRect = false;
            this.btnSaveCardParm.Location = new System.Drawing.Point(496, 2);
            this.btnSaveCardParm.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSaveCardParm.Name = "btnSaveCardParm";
            this.btnSaveCardParm.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSaveCardParm.RectWidth = 1;
            this.btnSaveCardParm.Size = new System.Drawing.Size(109, 29);
            this.btnSaveCardParm.TabIndex = 14;
            this.btnSaveCardParm.Text = "保存参数";
            this.btnSaveCardParm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveCardParm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveCardParm.UseVisualStyleBackColor = false;
            this.btnSaveCardParm.Click += new System.EventHandler(this.btnSaveCardParm_Click);
            // 
            // chkUseRWDevice
            // 
            this.chkUseRWDevice.AutoSize = true;
            this.chkUseRWDevice.BackColor = System.Drawing.Color.Transparent;
            this.chkUseRWDevice.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.chkUseRWDevice.ForeColor = System.Drawing.Color.Black;
            this.chkUseRWDevice.Location = new System.Drawing.Point(10, 8);
            this.chkUseRWDevice.Name = "chkUseRWDevice";
            this.chkUseRWDevice.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.chkUseRWDevice.Size = new System.Drawing.Size(305, 25);
            this.chkUseRWDevice.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.chkUseRWDevice.TabIndex = 9;
            this.chkUseRWDevice.Text = "本机使用磁卡读写器:  F3 读卡 F9 写卡";
            this.chkUseRWDevice.UseVisualStyleBackColor = true;
            // 
            // lblCom
            // 
            this.lblCom.AutoSize = true;
            this.lblCom.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.lblCom.Location = new System.Drawing.Point(315, 9);
            this.lblCom.Name = "lblCom";
            this.lblCom.Size = new System.Drawing.Size(62, 21);
            this.lblCom.TabIndex = 10;
            this.lblCom.Text = "串口号:";
            // 
            // lblTrack
            // 
            this.lblTrack.AutoSize = true;
            this.lblTrack.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.lblTrack.Location = new System.Drawing.Point(406, 9);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(62, 21);
            this.lblTrack.TabIndex = 12;
            this.lblTrack.Text = "磁道号:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(1129, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 26);
            this.label8.TabIndex = 27;
            this.label8.Text = "取消或退号：";
            // 
            // m_lblCancelNumber
            // 
            this.m_lblCancelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblCancelNumber.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.m_lblCancelNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblCancelNumber.Location = new System.Drawing.Point(1244, 12);
            this.m_lblCancelNumber.Name = "m_lblCancelNumber";
            this.m_lblCancelNumber.Size = new System.Drawing.Size(91, 31);
            this.m_lblCancelNumber.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(948, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 26);
            this.label9.TabIndex = 25;
            this.label9.Text = "合计人数：";
            // 
            // m_lblNumber
            // 
            this.m_lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblNumber.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.m_lblNumber.ForeColor = System.Drawing.Color.Black;
            this.m_lblNumber.Location = new System.Drawing.Point(1041, 11);
            this.m_lblNumber.Name = "m_lblNumber";
            this.m_lblNumber.Size = new System.Drawing.Size(79, 31);
            this.m_lblNumber.TabIndex = 24;
            // 
            // frmAppointmentQuery
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1375, 632);
            this.Controls.Add(this.m_lsvReserve);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAppointmentQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预约查询";
            this.Load += new System.EventHandler(this.frmListReserve_Load);
            this.Shown += new System.EventHandler(this.frmListReserve_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListReserve_KeyDown);
            this.cmsStrip.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop_Right.ResumeLayout(false);
            this.pnlTop_Middle_Export.ResumeLayout(false);
            this.pnlTop_Middle_Reserve.ResumeLayout(false);
            this.pnlTop_Left.ResumeLayout(false);
            this.pnlTop_Left.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private jalmeDor.Base.Control.UCDateTimePickerEx dteYYDate;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCListViewEx m_lsvReserve;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colPeriod;
        private System.Windows.Forms.ColumnHeader colYyNo;
        private System.Windows.Forms.ColumnHeader colPatNo;
        private System.Windows.Forms.ColumnHeader colPatName;
        private System.Windows.Forms.ColumnHeader colPatSex;
        private System.Windows.Forms.ColumnHeader colExpertName;
        private jalmeDor.Base.Control.UCComboBoxEx cmbPeriod;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ContextMenuStrip cmsStrip;
        private System.Windows.Forms.ToolStripMenuItem tlsMiCancelReserve;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ColumnHeader colCanceldate;
        private System.Windows.Forms.ColumnHeader colCanceluser;
        private System.Windows.Forms.ColumnHeader colExpert;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colWebyyno;
        private System.Windows.Forms.ColumnHeader colYyemp;
        private jalmeDor.Base.Control.UCPanelEx pnlTop;
        internal jalmeDor.Base.Control.UCButtonEx btnQuery;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCTextBoxEx txtPatientCard;
        internal jalmeDor.Base.Control.UCButtonEx btnClose;
        private System.Windows.Forms.Panel pnlTop_Right;
        private System.Windows.Forms.Panel pnlTop_Middle_Reserve;
        private jalmeDor.Base.Control.UCPanelEx pnlTop_Left;
        internal jalmeDor.Base.Control.UCButtonEx btnCancelReserve;
        internal jalmeDor.Base.Control.UCButtonEx btnReserve;
        private System.Windows.Forms.Panel pnlTop_Middle_Export;
        internal jalmeDor.Base.Control.UCButtonEx btnExport;
        internal jalmeDor.Base.Control.UCButtonEx btnImport;
        private System.Windows.Forms.ToolStripMenuItem tlsMiReserve;
        private System.Windows.Forms.OpenFileDialog m_objFD;
        private System.Windows.Forms.SaveFileDialog m_objSD;
        internal System.Windows.Forms.Label lblWaitReadCard;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        internal jalmeDor.Base.Control.UCButtonEx btnSaveCardParm;
        internal jalmeDor.Base.Control.UCTextBoxEx txtTrack;
        internal jalmeDor.Base.Control.UCTextBoxEx txtCom;
        internal System.Windows.Forms.Label lblTrack;
        internal System.Windows.Forms.Label lblCom;
        internal jalmeDor.Base.Control.UCCheckBoxEx chkUseRWDevice;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected ctbisExpert;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label m_lblCancelNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label m_lblNumber;
        private jalmeDor.Base.Control.UCCheckBoxEx chkPatientCard;
        private System.Windows.Forms.ColumnHeader colCardid;
        private System.Windows.Forms.ColumnHeader colServtype;
        private System.Windows.Forms.ColumnHeader colExtendid_vchr;
        private System.Windows.Forms.ColumnHeader colExpertid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ColumnHeader colStartTime;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private System.Windows.Forms.ColumnHeader colYkyhId;
        private System.Windows.Forms.ColumnHeader colReserveid;
        private System.Windows.Forms.ColumnHeader colPayMny;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Base.Control.UCDateTimePickerEx dtpDateEnd;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ToolStripMenuItem tlsCopy;
        private jalmeDor.Base.Control.UCComboBoxEx ucComboBoxEx1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
    }
}
