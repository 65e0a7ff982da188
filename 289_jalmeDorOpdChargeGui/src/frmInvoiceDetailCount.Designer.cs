namespace jalmeDor.Opd.Charge.Gui
{
    partial class frmInvoiceDetailCount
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboFind = new System.Windows.Forms.ComboBox();
            this.chkRefundFP = new System.Windows.Forms.CheckBox();
            this.m_cboFindName = new System.Windows.Forms.ComboBox();
            this.m_dptEnddate = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.m_btnQueryReg = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtContrl = new System.Windows.Forms.TextBox();
            this.m_dptStardate = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxPayType = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dgvInvoiceList = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.诊疗卡号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发票编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.流水号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.病人身份 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.病人名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.性别 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.支付类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.优惠金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合计金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.西药费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中成药 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中草药 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.化验费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.检查费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.治疗费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.手术费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.其他费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.体检费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.护理费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.一般材料费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B超 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.心电图 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X光 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.输血费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.输氧费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.抢救费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.床位费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.置换材料 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.特检 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.一般检查 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.放射费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.妇保费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.发票状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.缴费状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.记账金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInvoiceList)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cboFind);
            this.groupBox2.Controls.Add(this.chkRefundFP);
            this.groupBox2.Controls.Add(this.m_cboFindName);
            this.groupBox2.Controls.Add(this.m_dptEnddate);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.m_btnExport);
            this.groupBox2.Controls.Add(this.m_btnQueryReg);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.m_txtContrl);
            this.groupBox2.Controls.Add(this.m_dptStardate);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.textBoxPayType);
            this.groupBox2.Location = new System.Drawing.Point(3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(526, 130);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "按时间段查询";
            // 
            // m_cboFind
            // 
            this.m_cboFind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFind.FormattingEnabled = true;
            this.m_cboFind.Items.AddRange(new object[] {
            "手机号"});
            this.m_cboFind.Location = new System.Drawing.Point(292, 60);
            this.m_cboFind.Name = "m_cboFind";
            this.m_cboFind.Size = new System.Drawing.Size(72, 22);
            this.m_cboFind.TabIndex = 59;
            this.m_cboFind.Visible = false;
            // 
            // chkRefundFP
            // 
            this.chkRefundFP.AutoSize = true;
            this.chkRefundFP.Location = new System.Drawing.Point(293, 102);
            this.chkRefundFP.Name = "chkRefundFP";
            this.chkRefundFP.Size = new System.Drawing.Size(68, 18);
            this.chkRefundFP.TabIndex = 58;
            this.chkRefundFP.Text = "退  票";
            this.chkRefundFP.UseVisualStyleBackColor = true;
            // 
            // m_cboFindName
            // 
            this.m_cboFindName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFindName.Items.AddRange(new object[] {
            "全部",
            "诊疗卡号",
            "发票编号",
            "病人身份",
            "病人名称"});
            this.m_cboFindName.Location = new System.Drawing.Point(367, 18);
            this.m_cboFindName.Name = "m_cboFindName";
            this.m_cboFindName.Size = new System.Drawing.Size(152, 22);
            this.m_cboFindName.TabIndex = 1;
            this.m_cboFindName.SelectedIndexChanged += new System.EventHandler(this.m_cboFindName_SelectedIndexChanged);
            // 
            // m_dptEnddate
            // 
            this.m_dptEnddate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dptEnddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dptEnddate.Location = new System.Drawing.Point(75, 62);
            this.m_dptEnddate.Name = "m_dptEnddate";
            this.m_dptEnddate.Size = new System.Drawing.Size(208, 23);
            this.m_dptEnddate.TabIndex = 44;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.Control;
            this.label22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(296, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 23);
            this.label22.TabIndex = 6;
            this.label22.Text = "查找字段";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.Control;
            this.label23.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(296, 62);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 23);
            this.label23.TabIndex = 8;
            this.label23.Text = "查找内容";
            // 
            // m_btnExport
            // 
            this.m_btnExport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnExport.Location = new System.Drawing.Point(374, 94);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(72, 32);
            this.m_btnExport.TabIndex = 48;
            this.m_btnExport.Text = "导出(&E)";
            this.m_btnExport.UseVisualStyleBackColor = false;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // m_btnQueryReg
            // 
            this.m_btnQueryReg.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnQueryReg.Location = new System.Drawing.Point(452, 94);
            this.m_btnQueryReg.Name = "m_btnQueryReg";
            this.m_btnQueryReg.Size = new System.Drawing.Size(67, 32);
            this.m_btnQueryReg.TabIndex = 45;
            this.m_btnQueryReg.Text = "查询(&F)";
            this.m_btnQueryReg.UseVisualStyleBackColor = false;
            this.m_btnQueryReg.Click += new System.EventHandler(this.m_btnQueryReg_Click);
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(8, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 23);
            this.label11.TabIndex = 46;
            this.label11.Text = "开始日期";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtContrl
            // 
            this.m_txtContrl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtContrl.Location = new System.Drawing.Point(367, 60);
            this.m_txtContrl.Name = "m_txtContrl";
            this.m_txtContrl.Size = new System.Drawing.Size(152, 23);
            this.m_txtContrl.TabIndex = 9;
            this.m_txtContrl.TextChanged += new System.EventHandler(this.m_txtContrl_TextChanged);
            // 
            // m_dptStardate
            // 
            this.m_dptStardate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dptStardate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dptStardate.Location = new System.Drawing.Point(76, 19);
            this.m_dptStardate.Name = "m_dptStardate";
            this.m_dptStardate.Size = new System.Drawing.Size(208, 23);
            this.m_dptStardate.TabIndex = 43;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(9, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 23);
            this.label13.TabIndex = 47;
            this.label13.Text = "截止日期";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxPayType
            // 
            this.textBoxPayType.blEmptyDefaultString = true;
            this.textBoxPayType.DisplayMember = "";
            this.textBoxPayType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPayType.IsEnterShow = true;
            this.textBoxPayType.Location = new System.Drawing.Point(367, 60);
            this.textBoxPayType.m_objTag = listViewItem1;
            this.textBoxPayType.Name = "textBoxPayType";
            this.textBoxPayType.SelectedValue = "";
            this.textBoxPayType.Size = new System.Drawing.Size(152, 23);
            this.textBoxPayType.TabIndex = 56;
            this.textBoxPayType.Tag = listViewItem1;
            this.textBoxPayType.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.textBoxPayType_ItemSelectedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_dgvInvoiceList);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(943, 395);
            this.panel1.TabIndex = 1;
            // 
            // m_dgvInvoiceList
            // 
            this.m_dgvInvoiceList.AllowUserToAddRows = false;
            this.m_dgvInvoiceList.AllowUserToDeleteRows = false;
            this.m_dgvInvoiceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_dgvInvoiceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvInvoiceList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvInvoiceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvInvoiceList.ColumnHeadersHeight = 27;
            this.m_dgvInvoiceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.诊疗卡号,
            this.发票编号,
            this.流水号,
            this.病人身份,
            this.病人名称,
            this.性别,
            this.支付类型,
            this.优惠金额,
            this.合计金额,
            this.西药费,
            this.中成药,
            this.中草药,
            this.化验费,
            this.检查费,
            this.治疗费,
            this.手术费,
            this.其他费,
            this.体检费,
            this.护理费,
            this.一般材料费,
            this.B超,
            this.心电图,
            this.X光,
            this.输血费,
            this.输氧费,
            this.抢救费,
            this.床位费,
            this.置换材料,
            this.特检,
            this.一般检查,
            this.放射费,
            this.妇保费,
            this.发票状态,
            this.缴费状态,
            this.记账金额});
            this.m_dgvInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInvoiceList.Location = new System.Drawing.Point(0, 0);
            this.m_dgvInvoiceList.MultiSelect = false;
            this.m_dgvInvoiceList.Name = "m_dgvInvoiceList";
            this.m_dgvInvoiceList.ReadOnly = true;
            this.m_dgvInvoiceList.RowHeadersWidth = 20;
            this.m_dgvInvoiceList.RowTemplate.Height = 23;
            this.m_dgvInvoiceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInvoiceList.Size = new System.Drawing.Size(939, 391);
            this.m_dgvInvoiceList.TabIndex = 73;
            this.m_dgvInvoiceList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvInvoiceList_CellDoubleClick);
            this.m_dgvInvoiceList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.m_dgvInvoiceList_SortCompare);
            this.m_dgvInvoiceList.Sorted += new System.EventHandler(this.m_dgvInvoiceList_Sorted);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 402);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(943, 131);
            this.panel2.TabIndex = 60;
            // 
            // 诊疗卡号
            // 
            this.诊疗卡号.DataPropertyName = "诊疗卡号";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.诊疗卡号.DefaultCellStyle = dataGridViewCellStyle3;
            this.诊疗卡号.HeaderText = "诊疗卡号";
            this.诊疗卡号.Name = "诊疗卡号";
            this.诊疗卡号.ReadOnly = true;
            this.诊疗卡号.Width = 150;
            // 
            // 发票编号
            // 
            this.发票编号.DataPropertyName = "发票编号";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.发票编号.DefaultCellStyle = dataGridViewCellStyle4;
            this.发票编号.HeaderText = "发票编号";
            this.发票编号.Name = "发票编号";
            this.发票编号.ReadOnly = true;
            // 
            // 流水号
            // 
            this.流水号.DataPropertyName = "流水号";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.流水号.DefaultCellStyle = dataGridViewCellStyle5;
            this.流水号.HeaderText = "流水号";
            this.流水号.Name = "流水号";
            this.流水号.ReadOnly = true;
            this.流水号.Width = 140;
            // 
            // 病人身份
            // 
            this.病人身份.DataPropertyName = "病人身份";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.病人身份.DefaultCellStyle = dataGridViewCellStyle6;
            this.病人身份.HeaderText = "病人身份";
            this.病人身份.Name = "病人身份";
            this.病人身份.ReadOnly = true;
            // 
            // 病人名称
            // 
            this.病人名称.DataPropertyName = "病人名称";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.病人名称.DefaultCellStyle = dataGridViewCellStyle7;
            this.病人名称.HeaderText = "病人名称";
            this.病人名称.Name = "病人名称";
            this.病人名称.ReadOnly = true;
            // 
            // 性别
            // 
            this.性别.DataPropertyName = "性别";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.性别.DefaultCellStyle = dataGridViewCellStyle8;
            this.性别.HeaderText = "性别";
            this.性别.Name = "性别";
            this.性别.ReadOnly = true;
            this.性别.Width = 45;
            // 
            // 支付类型
            // 
            this.支付类型.DataPropertyName = "支付类型";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.支付类型.DefaultCellStyle = dataGridViewCellStyle9;
            this.支付类型.HeaderText = "支付类型";
            this.支付类型.Name = "支付类型";
            this.支付类型.ReadOnly = true;
            // 
            // 优惠金额
            // 
            this.优惠金额.DataPropertyName = "优惠金额";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.优惠金额.DefaultCellStyle = dataGridViewCellStyle10;
            this.优惠金额.HeaderText = "优惠金额";
            this.优惠金额.Name = "优惠金额";
            this.优惠金额.ReadOnly = true;
            // 
            // 合计金额
            // 
            this.合计金额.DataPropertyName = "合计金额";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.合计金额.DefaultCellStyle = dataGridViewCellStyle11;
            this.合计金额.HeaderText = "合计金额";
            this.合计金额.Name = "合计金额";
            this.合计金额.ReadOnly = true;
            // 
            // 西药费
            // 
            this.西药费.DataPropertyName = "西药费";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.西药费.DefaultCellStyle = dataGridViewCellStyle12;
            this.西药费.HeaderText = "西药费";
            this.西药费.Name = "西药费";
            this.西药费.ReadOnly = true;
            // 
            // 中成药
            // 
            this.中成药.DataPropertyName = "中成药";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.中成药.DefaultCellStyle = dataGridViewCellStyle13;
            this.中成药.HeaderText = "中成药";
            this.中成药.Name = "中成药";
            this.中成药.ReadOnly = true;
            // 
            // 中草药
            // 
            this.中草药.DataPropertyName = "中草药";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.中草药.DefaultCellStyle = dataGridViewCellStyle14;
            this.中草药.HeaderText = "中草药";
            this.中草药.Name = "中草药";
            this.中草药.ReadOnly = true;
            // 
            // 化验费
            // 
            this.化验费.DataPropertyName = "化验费";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.化验费.DefaultCellStyle = dataGridViewCellStyle15;
            this.化验费.HeaderText = "化验费";
            this.化验费.Name = "化验费";
            this.化验费.ReadOnly = true;
            // 
            // 检查费
            // 
            this.检查费.DataPropertyName = "检查费";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.检查费.DefaultCellStyle = dataGridViewCellStyle16;
            this.检查费.HeaderText = "检查费";
            this.检查费.Name = "检查费";
            this.检查费.ReadOnly = true;
            // 
            // 治疗费
            // 
            this.治疗费.DataPropertyName = "治疗费";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.治疗费.DefaultCellStyle = dataGridViewCellStyle17;
            this.治疗费.HeaderText = "治疗费";
            this.治疗费.Name = "治疗费";
            this.治疗费.ReadOnly = true;
            // 
            // 手术费
            // 
            this.手术费.DataPropertyName = "手术费";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.手术费.DefaultCellStyle = dataGridViewCellStyle18;
            this.手术费.HeaderText = "手术费";
            this.手术费.Name = "手术费";
            this.手术费.ReadOnly = true;
            // 
            // 其他费
            // 
            this.其他费.DataPropertyName = "其他费";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.其他费.DefaultCellStyle = dataGridViewCellStyle19;
            this.其他费.HeaderText = "其他费";
            this.其他费.Name = "其他费";
            this.其他费.ReadOnly = true;
            // 
            // 体检费
            // 
            this.体检费.DataPropertyName = "体检费";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.体检费.DefaultCellStyle = dataGridViewCellStyle20;
            this.体检费.HeaderText = "体检费";
            this.体检费.Name = "体检费";
            this.体检费.ReadOnly = true;
            // 
            // 护理费
            // 
            this.护理费.DataPropertyName = "护理费";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.护理费.DefaultCellStyle = dataGridViewCellStyle21;
            this.护理费.HeaderText = "护理费";
            this.护理费.Name = "护理费";
            this.护理费.ReadOnly = true;
            // 
            // 一般材料费
            // 
            this.一般材料费.DataPropertyName = "一般材料费";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.一般材料费.DefaultCellStyle = dataGridViewCellStyle22;
            this.一般材料费.HeaderText = "一般材料费";
            this.一般材料费.Name = "一般材料费";
            this.一般材料费.ReadOnly = true;
            // 
            // B超
            // 
            this.B超.DataPropertyName = "B超";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.B超.DefaultCellStyle = dataGridViewCellStyle23;
            this.B超.HeaderText = "B超";
            this.B超.Name = "B超";
            this.B超.ReadOnly = true;
            // 
            // 心电图
            // 
            this.心电图.DataPropertyName = "心电图";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.心电图.DefaultCellStyle = dataGridViewCellStyle24;
            this.心电图.HeaderText = "心电图";
            this.心电图.Name = "心电图";
            this.心电图.ReadOnly = true;
            // 
            // X光
            // 
            this.X光.DataPropertyName = "X光";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.X光.DefaultCellStyle = dataGridViewCellStyle25;
            this.X光.HeaderText = "X光";
            this.X光.Name = "X光";
            this.X光.ReadOnly = true;
            // 
            // 输血费
            // 
            this.输血费.DataPropertyName = "输血费";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.输血费.DefaultCellStyle = dataGridViewCellStyle26;
            this.输血费.HeaderText = "输血费";
            this.输血费.Name = "输血费";
            this.输血费.ReadOnly = true;
            // 
            // 输氧费
            // 
            this.输氧费.DataPropertyName = "输氧费";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.输氧费.DefaultCellStyle = dataGridViewCellStyle27;
            this.输氧费.HeaderText = "输氧费";
            this.输氧费.Name = "输氧费";
            this.输氧费.ReadOnly = true;
            // 
            // 抢救费
            // 
            this.抢救费.DataPropertyName = "抢救费";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.抢救费.DefaultCellStyle = dataGridViewCellStyle28;
            this.抢救费.HeaderText = "抢救费";
            this.抢救费.Name = "抢救费";
            this.抢救费.ReadOnly = true;
            // 
            // 床位费
            // 
            this.床位费.DataPropertyName = "床位费";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.床位费.DefaultCellStyle = dataGridViewCellStyle29;
            this.床位费.HeaderText = "床位费";
            this.床位费.Name = "床位费";
            this.床位费.ReadOnly = true;
            // 
            // 置换材料
            // 
            this.置换材料.DataPropertyName = "置换材料";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.置换材料.DefaultCellStyle = dataGridViewCellStyle30;
            this.置换材料.HeaderText = "置换材料";
            this.置换材料.Name = "置换材料";
            this.置换材料.ReadOnly = true;
            // 
            // 特检
            // 
            this.特检.DataPropertyName = "特检";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.特检.DefaultCellStyle = dataGridViewCellStyle31;
            this.特检.HeaderText = "特检";
            this.特检.Name = "特检";
            this.特检.ReadOnly = true;
            // 
            // 一般检查
            // 
            this.一般检查.DataPropertyName = "一般检查";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.一般检查.DefaultCellStyle = dataGridViewCellStyle32;
            this.一般检查.HeaderText = "一般检查";
            this.一般检查.Name = "一般检查";
            this.一般检查.ReadOnly = true;
            // 
            // 放射费
            // 
            this.放射费.DataPropertyName = "放射费";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.放射费.DefaultCellStyle = dataGridViewCellStyle33;
            this.放射费.HeaderText = "放射费";
            this.放射费.Name = "放射费";
            this.放射费.ReadOnly = true;
            // 
            // 妇保费
            // 
            this.妇保费.DataPropertyName = "妇保费";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.妇保费.DefaultCellStyle = dataGridViewCellStyle34;
            this.妇保费.HeaderText = "妇保费";
            this.妇保费.Name = "妇保费";
            this.妇保费.ReadOnly = true;
            // 
            // 发票状态
            // 
            this.发票状态.DataPropertyName = "发票状态";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.发票状态.DefaultCellStyle = dataGridViewCellStyle35;
            this.发票状态.HeaderText = "发票状态";
            this.发票状态.Name = "发票状态";
            this.发票状态.ReadOnly = true;
            this.发票状态.Visible = false;
            // 
            // 缴费状态
            // 
            this.缴费状态.DataPropertyName = "缴费状态";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.缴费状态.DefaultCellStyle = dataGridViewCellStyle36;
            this.缴费状态.HeaderText = "缴费状态";
            this.缴费状态.Name = "缴费状态";
            this.缴费状态.ReadOnly = true;
            this.缴费状态.Visible = false;
            // 
            // 记账金额
            // 
            this.记账金额.DataPropertyName = "记账金额";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.记账金额.DefaultCellStyle = dataGridViewCellStyle37;
            this.记账金额.HeaderText = "记账金额";
            this.记账金额.Name = "记账金额";
            this.记账金额.ReadOnly = true;
            this.记账金额.Visible = false;
            // 
            // frmInvoiceDetailCount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(943, 533);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmInvoiceDetailCount";
            this.Text = "发票分类明细统计";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmInvoiceDetailCount_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInvoiceList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Button m_btnQueryReg;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.DateTimePicker m_dptStardate;
        internal System.Windows.Forms.DateTimePicker m_dptEnddate;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.ComboBox m_cboFindName;
        internal System.Windows.Forms.TextBox m_txtContrl;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Button m_btnExport;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxDoc;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxDep;
        internal System.Windows.Forms.DataGridView m_dgvInvoiceList;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected textBoxPayType;
        internal System.Windows.Forms.CheckBox chkRefundFP;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox m_cboFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn 诊疗卡号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发票编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 流水号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 病人身份;
        private System.Windows.Forms.DataGridViewTextBoxColumn 病人名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 性别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 支付类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合计金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 西药费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 中成药;
        private System.Windows.Forms.DataGridViewTextBoxColumn 中草药;
        private System.Windows.Forms.DataGridViewTextBoxColumn 化验费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 检查费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 治疗费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 手术费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 其他费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 体检费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 护理费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 一般材料费;
        private System.Windows.Forms.DataGridViewTextBoxColumn B超;
        private System.Windows.Forms.DataGridViewTextBoxColumn 心电图;
        private System.Windows.Forms.DataGridViewTextBoxColumn X光;
        private System.Windows.Forms.DataGridViewTextBoxColumn 输血费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 输氧费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 抢救费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 床位费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 置换材料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 特检;
        private System.Windows.Forms.DataGridViewTextBoxColumn 一般检查;
        private System.Windows.Forms.DataGridViewTextBoxColumn 放射费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 妇保费;
        private System.Windows.Forms.DataGridViewTextBoxColumn 发票状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 缴费状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 记账金额;
    }
}
