namespace jalmeDor.Ana.Control.Gui
{
    partial class ctlQueryMedicintLeastElement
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlQueryMedicintLeastElement));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gradientPanel1 = new jalmeDor.Med.Control.GradientPanel();
            this.m_cbxShowZero = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.m_txtSearch = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbCode = new System.Windows.Forms.RadioButton();
            this.m_rdbPY = new System.Windows.Forms.RadioButton();
            this.m_rdbAll = new System.Windows.Forms.RadioButton();
            this.m_rdbWB = new System.Windows.Forms.RadioButton();
            this.m_rdbName = new System.Windows.Forms.RadioButton();
            this.m_dgvMedicine = new System.Windows.Forms.DataGridView();
            this.m_dgvtxtMedicineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtaliasname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtCurrentGross = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPauseAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedicine)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gradientPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_dgvMedicine, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 288F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(842, 329);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.gradientPanel1.Controls.Add(this.m_cbxShowZero);
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Controls.Add(this.m_btnRefresh);
            this.gradientPanel1.Controls.Add(this.bindingNavigator1);
            this.gradientPanel1.Controls.Add(this.m_txtSearch);
            this.gradientPanel1.Controls.Add(this.panel1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Flip = false;
            this.gradientPanel1.FloatingImage = null;
            this.gradientPanel1.GradientAngle = 90;
            this.gradientPanel1.GradientEndColor = System.Drawing.Color.WhiteSmoke;
            this.gradientPanel1.GradientStartColor = System.Drawing.SystemColors.InactiveBorder;
            this.gradientPanel1.HorizontalFillPercent = 100F;
            this.gradientPanel1.imageXOffset = 0;
            this.gradientPanel1.imageYOffset = 0;
            this.gradientPanel1.Location = new System.Drawing.Point(2, 2);
            this.gradientPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(838, 35);
            this.gradientPanel1.TabIndex = 53;
            this.gradientPanel1.VerticalFillPercent = 100F;
            this.gradientPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            // 
            // m_cbxShowZero
            // 
            this.m_cbxShowZero.AutoSize = true;
            this.m_cbxShowZero.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxShowZero.Location = new System.Drawing.Point(843, 8);
            this.m_cbxShowZero.Name = "m_cbxShowZero";
            this.m_cbxShowZero.Size = new System.Drawing.Size(96, 18);
            this.m_cbxShowZero.TabIndex = 57;
            this.m_cbxShowZero.Text = "显示零库存";
            this.m_cbxShowZero.UseVisualStyleBackColor = false;
            this.m_cbxShowZero.Visible = false;
            this.m_cbxShowZero.CheckedChanged += new System.EventHandler(this.m_cbxShowZero_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnRefresh.Location = new System.Drawing.Point(738, 2);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(97, 31);
            this.m_btnRefresh.TabIndex = 53;
            this.m_btnRefresh.Text = "刷新(&R)";
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BackColor = System.Drawing.Color.Transparent;
            this.bindingNavigator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.bindingNavigator1.Location = new System.Drawing.Point(546, 5);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(189, 25);
            this.bindingNavigator1.TabIndex = 55;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(30, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // m_txtSearch
            // 
            this.m_txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSearch.Location = new System.Drawing.Point(18, 6);
            this.m_txtSearch.Name = "m_txtSearch";
            this.m_txtSearch.Size = new System.Drawing.Size(174, 23);
            this.m_txtSearch.TabIndex = 51;
            this.m_txtSearch.TextChanged += new System.EventHandler(this.m_txtSearch_TextChanged);
            this.m_txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearch_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.m_rdbCode);
            this.panel1.Controls.Add(this.m_rdbPY);
            this.panel1.Controls.Add(this.m_rdbAll);
            this.panel1.Controls.Add(this.m_rdbWB);
            this.panel1.Controls.Add(this.m_rdbName);
            this.panel1.Location = new System.Drawing.Point(192, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 29);
            this.panel1.TabIndex = 52;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            // 
            // m_rdbCode
            // 
            this.m_rdbCode.AutoSize = true;
            this.m_rdbCode.Location = new System.Drawing.Point(4, 6);
            this.m_rdbCode.Name = "m_rdbCode";
            this.m_rdbCode.Size = new System.Drawing.Size(67, 18);
            this.m_rdbCode.TabIndex = 5;
            this.m_rdbCode.Text = "助记码";
            this.m_rdbCode.UseVisualStyleBackColor = true;
            this.m_rdbCode.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbPY
            // 
            this.m_rdbPY.AutoSize = true;
            this.m_rdbPY.Location = new System.Drawing.Point(73, 6);
            this.m_rdbPY.Name = "m_rdbPY";
            this.m_rdbPY.Size = new System.Drawing.Size(67, 18);
            this.m_rdbPY.TabIndex = 10;
            this.m_rdbPY.Text = "拼音码";
            this.m_rdbPY.UseVisualStyleBackColor = true;
            this.m_rdbPY.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbPY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbAll
            // 
            this.m_rdbAll.AutoSize = true;
            this.m_rdbAll.Checked = true;
            this.m_rdbAll.Location = new System.Drawing.Point(270, 6);
            this.m_rdbAll.Name = "m_rdbAll";
            this.m_rdbAll.Size = new System.Drawing.Size(81, 18);
            this.m_rdbAll.TabIndex = 25;
            this.m_rdbAll.TabStop = true;
            this.m_rdbAll.Text = "任意方式";
            this.m_rdbAll.UseVisualStyleBackColor = true;
            this.m_rdbAll.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbWB
            // 
            this.m_rdbWB.AutoSize = true;
            this.m_rdbWB.Location = new System.Drawing.Point(144, 6);
            this.m_rdbWB.Name = "m_rdbWB";
            this.m_rdbWB.Size = new System.Drawing.Size(67, 18);
            this.m_rdbWB.TabIndex = 15;
            this.m_rdbWB.Text = "五笔码";
            this.m_rdbWB.UseVisualStyleBackColor = true;
            this.m_rdbWB.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbWB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbName
            // 
            this.m_rdbName.AutoSize = true;
            this.m_rdbName.Location = new System.Drawing.Point(216, 6);
            this.m_rdbName.Name = "m_rdbName";
            this.m_rdbName.Size = new System.Drawing.Size(53, 18);
            this.m_rdbName.TabIndex = 20;
            this.m_rdbName.Text = "名称";
            this.m_rdbName.UseVisualStyleBackColor = true;
            this.m_rdbName.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_dgvMedicine
            // 
            this.m_dgvMedicine.AllowUserToAddRows = false;
            this.m_dgvMedicine.AllowUserToDeleteRows = false;
            this.m_dgvMedicine.AllowUserToResizeRows = false;
            this.m_dgvMedicine.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvMedicine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvMedicine.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_dgvMedicine.ColumnHeadersHeight = 25;
            this.m_dgvMedicine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvtxtMedicineCode,
            this.m_dgvtxtaliasname,
            this.m_dgvtxtMedicineName,
            this.m_dgvtxtMedicineSpec,
            this.m_dgvtxtMedicineUnit,
            this.m_dgvtxtManufacturer,
            this.m_dgvtxtCurrentGross,
            this.colPauseAmount});
            this.m_dgvMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvMedicine.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.m_dgvMedicine.Location = new System.Drawing.Point(2, 39);
            this.m_dgvMedicine.Margin = new System.Windows.Forms.Padding(0);
            this.m_dgvMedicine.MultiSelect = false;
            this.m_dgvMedicine.Name = "m_dgvMedicine";
            this.m_dgvMedicine.RowHeadersVisible = false;
            this.m_dgvMedicine.RowTemplate.Height = 23;
            this.m_dgvMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMedicine.Size = new System.Drawing.Size(838, 288);
            this.m_dgvMedicine.StandardTab = true;
            this.m_dgvMedicine.TabIndex = 31;
            this.m_dgvMedicine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvMedicine_KeyDown);
            this.m_dgvMedicine.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMedicine_RowEnter);
            this.m_dgvMedicine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMedicine_CellDoubleClick);
            this.m_dgvMedicine.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgvMedicine_RowsAdded);
            // 
            // m_dgvtxtMedicineCode
            // 
            this.m_dgvtxtMedicineCode.DataPropertyName = "assistcode_chr";
            this.m_dgvtxtMedicineCode.HeaderText = "代码";
            this.m_dgvtxtMedicineCode.Name = "m_dgvtxtMedicineCode";
            this.m_dgvtxtMedicineCode.ReadOnly = true;
            this.m_dgvtxtMedicineCode.Width = 80;
            // 
            // m_dgvtxtaliasname
            // 
            this.m_dgvtxtaliasname.DataPropertyName = "aliasname_vchr";
            this.m_dgvtxtaliasname.HeaderText = "药品别名";
            this.m_dgvtxtaliasname.Name = "m_dgvtxtaliasname";
            this.m_dgvtxtaliasname.ReadOnly = true;
            this.m_dgvtxtaliasname.Width = 250;
            // 
            // m_dgvtxtMedicineName
            // 
            this.m_dgvtxtMedicineName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dgvtxtMedicineName.DataPropertyName = "medicinename_vchr";
            this.m_dgvtxtMedicineName.HeaderText = "药品名称";
            this.m_dgvtxtMedicineName.Name = "m_dgvtxtMedicineName";
            this.m_dgvtxtMedicineName.ReadOnly = true;
            // 
            // m_dgvtxtMedicineSpec
            // 
            this.m_dgvtxtMedicineSpec.DataPropertyName = "medspec_vchr";
            this.m_dgvtxtMedicineSpec.HeaderText = "规格";
            this.m_dgvtxtMedicineSpec.Name = "m_dgvtxtMedicineSpec";
            this.m_dgvtxtMedicineSpec.ReadOnly = true;
            this.m_dgvtxtMedicineSpec.Width = 120;
            // 
            // m_dgvtxtMedicineUnit
            // 
            this.m_dgvtxtMedicineUnit.DataPropertyName = "unit_chr";
            this.m_dgvtxtMedicineUnit.HeaderText = "单位";
            this.m_dgvtxtMedicineUnit.Name = "m_dgvtxtMedicineUnit";
            this.m_dgvtxtMedicineUnit.ReadOnly = true;
            this.m_dgvtxtMedicineUnit.Width = 60;
            // 
            // m_dgvtxtManufacturer
            // 
            this.m_dgvtxtManufacturer.DataPropertyName = "productorid_chr";
            this.m_dgvtxtManufacturer.HeaderText = "生产厂家";
            this.m_dgvtxtManufacturer.Name = "m_dgvtxtManufacturer";
            this.m_dgvtxtManufacturer.ReadOnly = true;
            this.m_dgvtxtManufacturer.Width = 120;
            // 
            // m_dgvtxtCurrentGross
            // 
            this.m_dgvtxtCurrentGross.DataPropertyName = "currentgross_num";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.m_dgvtxtCurrentGross.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvtxtCurrentGross.HeaderText = "当前库存";
            this.m_dgvtxtCurrentGross.Name = "m_dgvtxtCurrentGross";
            this.m_dgvtxtCurrentGross.ReadOnly = true;
            this.m_dgvtxtCurrentGross.Visible = false;
            this.m_dgvtxtCurrentGross.Width = 90;
            // 
            // colPauseAmount
            // 
            this.colPauseAmount.DataPropertyName = "pausegross_num";
            dataGridViewCellStyle2.Format = "N2";
            this.colPauseAmount.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPauseAmount.HeaderText = "暂停数量";
            this.colPauseAmount.Name = "colPauseAmount";
            this.colPauseAmount.ReadOnly = true;
            this.colPauseAmount.Visible = false;
            this.colPauseAmount.Width = 90;
            // 
            // ctlQueryMedicintLeastElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlQueryMedicintLeastElement";
            this.Size = new System.Drawing.Size(842, 329);
            this.VisibleChanged += new System.EventHandler(this.ctlQueryMedicintLeastElement_VisibleChanged);
            this.Load += new System.EventHandler(this.ctlQueryMedicintLeastElement_Load);
            this.Leave += new System.EventHandler(this.ctlQueryMedicintLeastElement_Leave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlQueryMedicintLeastElement_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedicine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.DataGridView m_dgvMedicine;
        private System.Windows.Forms.RadioButton m_rdbCode;
        private System.Windows.Forms.RadioButton m_rdbPY;
        private System.Windows.Forms.RadioButton m_rdbAll;
        private System.Windows.Forms.RadioButton m_rdbWB;
        private System.Windows.Forms.RadioButton m_rdbName;
        private System.Windows.Forms.TextBox m_txtSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Button m_btnRefresh;
        private jalmeDor.Med.Control.GradientPanel gradientPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.CheckBox m_cbxShowZero;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtaliasname;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtManufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtCurrentGross;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPauseAmount;
    }
}
