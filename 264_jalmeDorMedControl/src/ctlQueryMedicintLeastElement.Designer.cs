namespace jalmeDor.Med.Control
{
    partial class ctlQueryMedicintLeastElement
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlQueryMedicintLeastElement));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_dgvMedicine = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.gradientPanel1 = new GradientPanel();
            this.m_cbxShowZero = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_btnRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.m_txtSearch = new jalmeDor.Base.Control.UCTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbCode = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbPY = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbAll = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbWB = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbName = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_dgvtxtMedicineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtaliasname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpermitno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtCurrentGross = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPauseAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedicine)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gradientPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_dgvMedicine, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 329);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // m_dgvMedicine
            // 
            this.m_dgvMedicine.AllowUserToAddRows = false;
            this.m_dgvMedicine.AllowUserToDeleteRows = false;
            this.m_dgvMedicine.AllowUserToResizeRows = false;
            this.m_dgvMedicine.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvMedicine.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvMedicine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvMedicine.ColumnHeadersHeight = 28;
            this.m_dgvMedicine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvtxtMedicineCode,
            this.m_dgvtxtaliasname,
            this.m_dgvtxtMedicineName,
            this.colpermitno,
            this.m_dgvtxtMedicineSpec,
            this.m_dgvtxtMedicineUnit,
            this.m_dgvtxtManufacturer,
            this.m_dgvtxtCurrentGross,
            this.colPauseAmount});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvMedicine.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvMedicine.EnableHeadersVisualStyles = false;
            this.m_dgvMedicine.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvMedicine.Location = new System.Drawing.Point(2, 53);
            this.m_dgvMedicine.Margin = new System.Windows.Forms.Padding(0);
            this.m_dgvMedicine.MultiSelect = false;
            this.m_dgvMedicine.Name = "m_dgvMedicine";
            this.m_dgvMedicine.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvMedicine.ReadOnly = true;
            this.m_dgvMedicine.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvMedicine.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvMedicine.RowHeadersVisible = false;
            this.m_dgvMedicine.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_dgvMedicine.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvMedicine.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dgvMedicine.RowTemplate.Height = 28;
            this.m_dgvMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMedicine.Size = new System.Drawing.Size(896, 274);
            this.m_dgvMedicine.StandardTab = true;
            this.m_dgvMedicine.TabIndex = 31;
            this.m_dgvMedicine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMedicine_CellDoubleClick);
            this.m_dgvMedicine.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMedicine_RowEnter);
            this.m_dgvMedicine.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgvMedicine_RowsAdded);
            this.m_dgvMedicine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvMedicine_KeyDown);
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.White;
            this.gradientPanel1.Controls.Add(this.m_cbxShowZero);
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Controls.Add(this.m_btnRefresh);
            this.gradientPanel1.Controls.Add(this.bindingNavigator1);
            this.gradientPanel1.Controls.Add(this.m_txtSearch);
            this.gradientPanel1.Controls.Add(this.panel1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Flip = false;
            this.gradientPanel1.FloatingImage = null;
            this.gradientPanel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.gradientPanel1.GradientAngle = 90;
            this.gradientPanel1.GradientEndColor = System.Drawing.Color.White;
            this.gradientPanel1.GradientStartColor = System.Drawing.Color.White;
            this.gradientPanel1.HorizontalFillPercent = 100F;
            this.gradientPanel1.imageXOffset = 0;
            this.gradientPanel1.imageYOffset = 0;
            this.gradientPanel1.Location = new System.Drawing.Point(2, 2);
            this.gradientPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(896, 49);
            this.gradientPanel1.TabIndex = 53;
            this.gradientPanel1.VerticalFillPercent = 100F;
            this.gradientPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            // 
            // m_cbxShowZero
            // 
            this.m_cbxShowZero.AutoSize = true;
            this.m_cbxShowZero.BackColor = System.Drawing.Color.Transparent;
            this.m_cbxShowZero.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cbxShowZero.Location = new System.Drawing.Point(852, 14);
            this.m_cbxShowZero.Margin = new System.Windows.Forms.Padding(4);
            this.m_cbxShowZero.Name = "m_cbxShowZero";
            this.m_cbxShowZero.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cbxShowZero.Size = new System.Drawing.Size(87, 21);
            this.m_cbxShowZero.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_cbxShowZero.TabIndex = 57;
            this.m_cbxShowZero.Text = "显示零库存";
            this.m_cbxShowZero.UseVisualStyleBackColor = false;
            this.m_cbxShowZero.Visible = false;
            this.m_cbxShowZero.CheckedChanged += new System.EventHandler(this.m_cbxShowZero_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = jalmeDor.Med.Control.Properties.Resources.尚医云小图标总汇;
            this.pictureBox1.Location = new System.Drawing.Point(0, 14);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 27);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnRefresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.m_btnRefresh.ConerRadius = 5;
            this.m_btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRefresh.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnRefresh.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRefresh.Image")));
            this.m_btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnRefresh.ImageNameDefalut = "刷新";
            this.m_btnRefresh.ImageNameMouseMove = "刷新";
            this.m_btnRefresh.IsRadius = true;
            this.m_btnRefresh.IsShowRect = true;
            this.m_btnRefresh.Location = new System.Drawing.Point(765, 5);
            this.m_btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnRefresh.RectWidth = 1;
            this.m_btnRefresh.Size = new System.Drawing.Size(88, 37);
            this.m_btnRefresh.TabIndex = 53;
            this.m_btnRefresh.Text = "刷新(&R)";
            this.m_btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnRefresh.UseVisualStyleBackColor = false;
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
            this.bindingNavigator1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.bindingNavigator1.Location = new System.Drawing.Point(561, 11);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new System.Drawing.Size(200, 27);
            this.bindingNavigator1.TabIndex = 55;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(32, 24);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(24, 24);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(24, 24);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(55, 27);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(24, 24);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(24, 24);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // m_txtSearch
            // 
            this.m_txtSearch.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSearch.BorderWidth = 1;
            this.m_txtSearch.EmptyTextTip = null;
            this.m_txtSearch.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtSearch.Location = new System.Drawing.Point(22, 11);
            this.m_txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtSearch.Name = "m_txtSearch";
            this.m_txtSearch.Size = new System.Drawing.Size(191, 25);
            this.m_txtSearch.TabIndex = 51;
            this.m_txtSearch.TextChanged += new System.EventHandler(this.m_txtSearch_TextChanged);
            this.m_txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearch_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_rdbCode);
            this.panel1.Controls.Add(this.m_rdbPY);
            this.panel1.Controls.Add(this.m_rdbAll);
            this.panel1.Controls.Add(this.m_rdbWB);
            this.panel1.Controls.Add(this.m_rdbName);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panel1.Location = new System.Drawing.Point(214, 6);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 39);
            this.panel1.TabIndex = 52;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gradientPanel1_MouseDown);
            // 
            // m_rdbCode
            // 
            this.m_rdbCode.AutoSize = true;
            this.m_rdbCode.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rdbCode.Location = new System.Drawing.Point(5, 8);
            this.m_rdbCode.Margin = new System.Windows.Forms.Padding(4);
            this.m_rdbCode.Name = "m_rdbCode";
            this.m_rdbCode.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdbCode.Size = new System.Drawing.Size(62, 21);
            this.m_rdbCode.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdbCode.TabIndex = 5;
            this.m_rdbCode.Text = "助记码";
            this.m_rdbCode.UseVisualStyleBackColor = true;
            this.m_rdbCode.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbPY
            // 
            this.m_rdbPY.AutoSize = true;
            this.m_rdbPY.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbPY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rdbPY.Location = new System.Drawing.Point(73, 8);
            this.m_rdbPY.Margin = new System.Windows.Forms.Padding(4);
            this.m_rdbPY.Name = "m_rdbPY";
            this.m_rdbPY.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdbPY.Size = new System.Drawing.Size(62, 21);
            this.m_rdbPY.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdbPY.TabIndex = 10;
            this.m_rdbPY.Text = "拼音码";
            this.m_rdbPY.UseVisualStyleBackColor = true;
            this.m_rdbPY.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbPY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbAll
            // 
            this.m_rdbAll.AutoSize = true;
            this.m_rdbAll.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbAll.Checked = true;
            this.m_rdbAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rdbAll.Location = new System.Drawing.Point(265, 8);
            this.m_rdbAll.Margin = new System.Windows.Forms.Padding(4);
            this.m_rdbAll.Name = "m_rdbAll";
            this.m_rdbAll.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdbAll.Size = new System.Drawing.Size(74, 21);
            this.m_rdbAll.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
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
            this.m_rdbWB.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbWB.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rdbWB.Location = new System.Drawing.Point(141, 8);
            this.m_rdbWB.Margin = new System.Windows.Forms.Padding(4);
            this.m_rdbWB.Name = "m_rdbWB";
            this.m_rdbWB.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdbWB.Size = new System.Drawing.Size(62, 21);
            this.m_rdbWB.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdbWB.TabIndex = 15;
            this.m_rdbWB.Text = "五笔码";
            this.m_rdbWB.UseVisualStyleBackColor = true;
            this.m_rdbWB.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbWB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
            // 
            // m_rdbName
            // 
            this.m_rdbName.AutoSize = true;
            this.m_rdbName.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rdbName.Location = new System.Drawing.Point(209, 8);
            this.m_rdbName.Margin = new System.Windows.Forms.Padding(4);
            this.m_rdbName.Name = "m_rdbName";
            this.m_rdbName.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdbName.Size = new System.Drawing.Size(50, 21);
            this.m_rdbName.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdbName.TabIndex = 20;
            this.m_rdbName.Text = "名称";
            this.m_rdbName.UseVisualStyleBackColor = true;
            this.m_rdbName.CheckedChanged += new System.EventHandler(this.m_rdbCode_CheckedChanged);
            this.m_rdbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_rdbFilter_KeyDown);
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
            // colpermitno
            // 
            this.colpermitno.DataPropertyName = "permitno_vchr";
            this.colpermitno.HeaderText = "批准文号";
            this.colpermitno.Name = "colpermitno";
            this.colpermitno.ReadOnly = true;
            this.colpermitno.Width = 120;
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
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.m_dgvtxtCurrentGross.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvtxtCurrentGross.HeaderText = "当前库存";
            this.m_dgvtxtCurrentGross.Name = "m_dgvtxtCurrentGross";
            this.m_dgvtxtCurrentGross.ReadOnly = true;
            this.m_dgvtxtCurrentGross.Visible = false;
            this.m_dgvtxtCurrentGross.Width = 90;
            // 
            // colPauseAmount
            // 
            this.colPauseAmount.DataPropertyName = "pausegross_num";
            dataGridViewCellStyle6.Format = "N2";
            this.colPauseAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPauseAmount.HeaderText = "暂停数量";
            this.colPauseAmount.Name = "colPauseAmount";
            this.colPauseAmount.ReadOnly = true;
            this.colPauseAmount.Visible = false;
            this.colPauseAmount.Width = 90;
            // 
            // ctlQueryMedicintLeastElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ctlQueryMedicintLeastElement";
            this.Size = new System.Drawing.Size(900, 329);
            this.Load += new System.EventHandler(this.ctlQueryMedicintLeastElement_Load);
            this.VisibleChanged += new System.EventHandler(this.ctlQueryMedicintLeastElement_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlQueryMedicintLeastElement_KeyDown);
            this.Leave += new System.EventHandler(this.ctlQueryMedicintLeastElement_Leave);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedicine)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCRadioButtonEx m_rdbCode;
        private jalmeDor.Base.Control.UCRadioButtonEx m_rdbPY;
        private jalmeDor.Base.Control.UCRadioButtonEx m_rdbAll;
        private jalmeDor.Base.Control.UCRadioButtonEx m_rdbWB;
        private jalmeDor.Base.Control.UCRadioButtonEx m_rdbName;
        private jalmeDor.Base.Control.UCTextBoxEx m_txtSearch;
        private GradientPanel gradientPanel1;
        public jalmeDor.Base.Control.UCDataGridViewEx m_dgvMedicine;
        public jalmeDor.Base.Control.UCButtonEx m_btnRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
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
        public jalmeDor.Base.Control.UCCheckBoxEx m_cbxShowZero;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtaliasname;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpermitno;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtManufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtCurrentGross;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPauseAmount;
    }
}
