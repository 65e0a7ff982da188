namespace jalmeDor.Opd.Pharmacy.Gui {
    partial class frmChangeMedicine {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("");
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_btnImport = new System.Windows.Forms.Button();
            this.m_txtSearch = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.m_rbByReID = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtPriceSum = new System.Windows.Forms.TextBox();
            this.m_txtPrice = new System.Windows.Forms.TextBox();
            this.m_txtQty = new System.Windows.Forms.TextBox();
            this.m_lblMedicineName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_dgvAfterChangeMedicine = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMUNIT_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price_mny1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tolprice_mny1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemid_chr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENTID_CHR1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME_VCHR1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除行DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dgvBeforeChangeMedicine = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.ischecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemspec_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty_dec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price_mny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tolprice_mny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemcode_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowno_vchr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemsrcid_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outpatrecipeid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DRUGSTOREID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specialflag_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriesid_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENTID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtOperator = new System.Windows.Forms.TextBox();
            this.m_txtReceiptor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblReceiptor = new System.Windows.Forms.Label();
            this.m_lblAfterSum = new System.Windows.Forms.Label();
            this.m_lblBeforeSum = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader70 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader38 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader39 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader40 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader41 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader42 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader43 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader44 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader45 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader46 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader47 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader49 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader71 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAfterChangeMedicine)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvBeforeChangeMedicine)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "选中";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 30;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "itemname_vchr";
            this.dataGridViewTextBoxColumn15.HeaderText = "药品名称";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 250;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "itemspec_vchr";
            this.dataGridViewTextBoxColumn16.HeaderText = "项目规格";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 200;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "qty_dec";
            this.dataGridViewTextBoxColumn17.HeaderText = "总数";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "unitid_chr";
            this.dataGridViewTextBoxColumn18.HeaderText = "单位";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "price_mny";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N4";
            dataGridViewCellStyle2.NullValue = "0";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn19.HeaderText = "单价";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "tolprice_mny";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0";
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn20.HeaderText = "金额";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "itemcode_vchr";
            this.dataGridViewTextBoxColumn21.HeaderText = "编码";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "rowno_vchr2";
            this.dataGridViewTextBoxColumn22.HeaderText = "排序号";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "itemid_chr";
            this.dataGridViewTextBoxColumn23.HeaderText = "项目ID";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Visible = false;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "itemsrcid_vchr";
            this.dataGridViewTextBoxColumn24.HeaderText = "药品ID";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Visible = false;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "outpatrecipeid_chr";
            this.dataGridViewTextBoxColumn25.HeaderText = "处方发送表ID";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Visible = false;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "DRUGSTOREID_CHR";
            this.dataGridViewTextBoxColumn26.HeaderText = "DRUGSTOREID_CHR";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_btnQuery);
            this.groupBox3.Controls.Add(this.m_btnImport);
            this.groupBox3.Controls.Add(this.m_txtSearch);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.m_rbByReID);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1017, 40);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "加载";
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnQuery.Location = new System.Drawing.Point(674, 9);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(93, 28);
            this.m_btnQuery.TabIndex = 5004;
            this.m_btnQuery.Tag = "pause";
            this.m_btnQuery.Text = "查询(&Q)";
            this.m_btnQuery.UseVisualStyleBackColor = false;
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_btnImport
            // 
            this.m_btnImport.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnImport.Location = new System.Drawing.Point(430, 9);
            this.m_btnImport.Name = "m_btnImport";
            this.m_btnImport.Size = new System.Drawing.Size(93, 28);
            this.m_btnImport.TabIndex = 5004;
            this.m_btnImport.Tag = "pause";
            this.m_btnImport.Text = "确认加载(&I)";
            this.m_btnImport.UseVisualStyleBackColor = false;
            this.m_btnImport.Click += new System.EventHandler(this.m_btnImport_Click);
            // 
            // m_txtSearch
            // 
            this.m_txtSearch.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSearch.Location = new System.Drawing.Point(192, 12);
            this.m_txtSearch.Name = "m_txtSearch";
            this.m_txtSearch.Size = new System.Drawing.Size(237, 23);
            this.m_txtSearch.TabIndex = 5003;
            this.m_txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtSearch_KeyPress);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(90, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(81, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "归属工号";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // m_rbByReID
            // 
            this.m_rbByReID.AutoSize = true;
            this.m_rbByReID.Checked = true;
            this.m_rbByReID.Location = new System.Drawing.Point(17, 16);
            this.m_rbByReID.Name = "m_rbByReID";
            this.m_rbByReID.Size = new System.Drawing.Size(67, 18);
            this.m_rbByReID.TabIndex = 0;
            this.m_rbByReID.TabStop = true;
            this.m_rbByReID.Text = "处方号";
            this.m_rbByReID.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_txtPriceSum);
            this.panel1.Controls.Add(this.m_txtPrice);
            this.panel1.Controls.Add(this.m_txtQty);
            this.panel1.Controls.Add(this.m_lblMedicineName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 432);
            this.panel1.TabIndex = 0;
            // 
            // m_txtPriceSum
            // 
            this.m_txtPriceSum.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtPriceSum.ForeColor = System.Drawing.Color.Red;
            this.m_txtPriceSum.Location = new System.Drawing.Point(775, 403);
            this.m_txtPriceSum.Name = "m_txtPriceSum";
            this.m_txtPriceSum.ReadOnly = true;
            this.m_txtPriceSum.Size = new System.Drawing.Size(100, 23);
            this.m_txtPriceSum.TabIndex = 21;
            // 
            // m_txtPrice
            // 
            this.m_txtPrice.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtPrice.ForeColor = System.Drawing.Color.Red;
            this.m_txtPrice.Location = new System.Drawing.Point(674, 403);
            this.m_txtPrice.Name = "m_txtPrice";
            this.m_txtPrice.ReadOnly = true;
            this.m_txtPrice.Size = new System.Drawing.Size(100, 23);
            this.m_txtPrice.TabIndex = 21;
            // 
            // m_txtQty
            // 
            this.m_txtQty.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQty.ForeColor = System.Drawing.Color.Red;
            this.m_txtQty.Location = new System.Drawing.Point(474, 403);
            this.m_txtQty.Name = "m_txtQty";
            this.m_txtQty.ReadOnly = true;
            this.m_txtQty.Size = new System.Drawing.Size(100, 23);
            this.m_txtQty.TabIndex = 21;
            this.m_txtQty.Leave += new System.EventHandler(this.m_txtQty_Leave);
            // 
            // m_lblMedicineName
            // 
            this.m_lblMedicineName.AutoSize = true;
            this.m_lblMedicineName.ForeColor = System.Drawing.Color.Blue;
            this.m_lblMedicineName.Location = new System.Drawing.Point(91, 408);
            this.m_lblMedicineName.Name = "m_lblMedicineName";
            this.m_lblMedicineName.Size = new System.Drawing.Size(35, 14);
            this.m_lblMedicineName.TabIndex = 20;
            this.m_lblMedicineName.Text = "名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 407);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "特殊项目";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_dgvAfterChangeMedicine);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.ForeColor = System.Drawing.Color.Red;
            this.groupBox2.Location = new System.Drawing.Point(0, 200);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1016, 200);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "修改后内容";
            // 
            // m_dgvAfterChangeMedicine
            // 
            this.m_dgvAfterChangeMedicine.AllowUserToDeleteRows = false;
            this.m_dgvAfterChangeMedicine.ColumnHeadersHeight = 30;
            this.m_dgvAfterChangeMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvAfterChangeMedicine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.qty_dec,
            this.ITEMUNIT_CHR,
            this.price_mny1,
            this.tolprice_mny1,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.itemid_chr1,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.PATIENTID_CHR1,
            this.NAME_VCHR1});
            this.m_dgvAfterChangeMedicine.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dgvAfterChangeMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAfterChangeMedicine.Location = new System.Drawing.Point(3, 19);
            this.m_dgvAfterChangeMedicine.MultiSelect = false;
            this.m_dgvAfterChangeMedicine.Name = "m_dgvAfterChangeMedicine";
            this.m_dgvAfterChangeMedicine.RowHeadersVisible = false;
            this.m_dgvAfterChangeMedicine.RowTemplate.Height = 30;
            this.m_dgvAfterChangeMedicine.Size = new System.Drawing.Size(1010, 178);
            this.m_dgvAfterChangeMedicine.TabIndex = 17;
            this.m_dgvAfterChangeMedicine.EnterKeyPress += new jalmeDor.Base.Control.EnterKeyPressInCurrentCell(this.m_dgvAfterChangeMedicine_EnterKeyPress);
            this.m_dgvAfterChangeMedicine.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvAfterChangeMedicine_CellEnter);
            this.m_dgvAfterChangeMedicine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvAfterChangeMedicine_CellValueChanged);
            this.m_dgvAfterChangeMedicine.CurrentCellChanged += new System.EventHandler(this.m_dgvAfterChangeMedicine_CurrentCellChanged);
            this.m_dgvAfterChangeMedicine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvAfterChangeMedicine_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除行DToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            // 
            // 删除行DToolStripMenuItem
            // 
            this.删除行DToolStripMenuItem.Name = "删除行DToolStripMenuItem";
            this.删除行DToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.删除行DToolStripMenuItem.Text = "删除行(&D)";
            this.删除行DToolStripMenuItem.Click += new System.EventHandler(this.删除行DToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dgvBeforeChangeMedicine);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1016, 200);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "修改前内容";
            // 
            // m_dgvBeforeChangeMedicine
            // 
            this.m_dgvBeforeChangeMedicine.AllowUserToAddRows = false;
            this.m_dgvBeforeChangeMedicine.AllowUserToDeleteRows = false;
            this.m_dgvBeforeChangeMedicine.ColumnHeadersHeight = 30;
            this.m_dgvBeforeChangeMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvBeforeChangeMedicine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ischecked,
            this.itemname_vchr,
            this.itemspec_vchr,
            this.qty_dec1,
            this.unitid_chr,
            this.price_mny,
            this.tolprice_mny,
            this.itemcode_vchr,
            this.rowno_vchr2,
            this.itemid_chr,
            this.itemsrcid_vchr,
            this.outpatrecipeid_chr,
            this.DRUGSTOREID_CHR,
            this.specialflag_int,
            this.seriesid_int,
            this.PATIENTID_CHR,
            this.NAME_VCHR});
            this.m_dgvBeforeChangeMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvBeforeChangeMedicine.Location = new System.Drawing.Point(3, 19);
            this.m_dgvBeforeChangeMedicine.MultiSelect = false;
            this.m_dgvBeforeChangeMedicine.Name = "m_dgvBeforeChangeMedicine";
            this.m_dgvBeforeChangeMedicine.RowHeadersVisible = false;
            this.m_dgvBeforeChangeMedicine.RowTemplate.Height = 30;
            this.m_dgvBeforeChangeMedicine.Size = new System.Drawing.Size(1010, 178);
            this.m_dgvBeforeChangeMedicine.TabIndex = 16;
            this.m_dgvBeforeChangeMedicine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvBeforeChangeMedicine_CellValueChanged);
            // 
            // ischecked
            // 
            this.ischecked.DataPropertyName = "ischecked";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle5.NullValue = false;
            this.ischecked.DefaultCellStyle = dataGridViewCellStyle5;
            this.ischecked.FalseValue = "false";
            this.ischecked.HeaderText = "选中";
            this.ischecked.Name = "ischecked";
            this.ischecked.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ischecked.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ischecked.TrueValue = "true";
            this.ischecked.Width = 30;
            // 
            // itemname_vchr
            // 
            this.itemname_vchr.DataPropertyName = "itemname_vchr";
            this.itemname_vchr.HeaderText = "药品名称";
            this.itemname_vchr.Name = "itemname_vchr";
            this.itemname_vchr.ReadOnly = true;
            this.itemname_vchr.Width = 250;
            // 
            // itemspec_vchr
            // 
            this.itemspec_vchr.DataPropertyName = "itemspec_vchr";
            this.itemspec_vchr.HeaderText = "项目规格";
            this.itemspec_vchr.Name = "itemspec_vchr";
            this.itemspec_vchr.ReadOnly = true;
            // 
            // qty_dec1
            // 
            this.qty_dec1.DataPropertyName = "qty_dec";
            this.qty_dec1.HeaderText = "总数";
            this.qty_dec1.Name = "qty_dec1";
            this.qty_dec1.ReadOnly = true;
            // 
            // unitid_chr
            // 
            this.unitid_chr.DataPropertyName = "ITEMUNIT_CHR";
            this.unitid_chr.HeaderText = "单位";
            this.unitid_chr.Name = "unitid_chr";
            this.unitid_chr.ReadOnly = true;
            // 
            // price_mny
            // 
            this.price_mny.DataPropertyName = "price_mny";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N4";
            dataGridViewCellStyle6.NullValue = "0";
            this.price_mny.DefaultCellStyle = dataGridViewCellStyle6;
            this.price_mny.HeaderText = "单价";
            this.price_mny.Name = "price_mny";
            this.price_mny.ReadOnly = true;
            // 
            // tolprice_mny
            // 
            this.tolprice_mny.DataPropertyName = "tolprice_mny";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.tolprice_mny.DefaultCellStyle = dataGridViewCellStyle9;
            this.tolprice_mny.HeaderText = "金额";
            this.tolprice_mny.Name = "tolprice_mny";
            this.tolprice_mny.ReadOnly = true;
            // 
            // itemcode_vchr
            // 
            this.itemcode_vchr.DataPropertyName = "itemcode_vchr";
            this.itemcode_vchr.HeaderText = "编码";
            this.itemcode_vchr.Name = "itemcode_vchr";
            this.itemcode_vchr.ReadOnly = true;
            // 
            // rowno_vchr2
            // 
            this.rowno_vchr2.DataPropertyName = "rowno_vchr2";
            this.rowno_vchr2.HeaderText = "排序号";
            this.rowno_vchr2.Name = "rowno_vchr2";
            this.rowno_vchr2.ReadOnly = true;
            this.rowno_vchr2.Visible = false;
            // 
            // itemid_chr
            // 
            this.itemid_chr.DataPropertyName = "itemid_chr";
            this.itemid_chr.HeaderText = "项目ID";
            this.itemid_chr.Name = "itemid_chr";
            this.itemid_chr.ReadOnly = true;
            this.itemid_chr.Visible = false;
            // 
            // itemsrcid_vchr
            // 
            this.itemsrcid_vchr.DataPropertyName = "itemsrcid_vchr";
            this.itemsrcid_vchr.HeaderText = "药品ID";
            this.itemsrcid_vchr.Name = "itemsrcid_vchr";
            this.itemsrcid_vchr.ReadOnly = true;
            this.itemsrcid_vchr.Visible = false;
            // 
            // outpatrecipeid_chr
            // 
            this.outpatrecipeid_chr.DataPropertyName = "outpatrecipeid_chr";
            this.outpatrecipeid_chr.HeaderText = "处方发送表ID";
            this.outpatrecipeid_chr.Name = "outpatrecipeid_chr";
            this.outpatrecipeid_chr.ReadOnly = true;
            this.outpatrecipeid_chr.Visible = false;
            // 
            // DRUGSTOREID_CHR
            // 
            this.DRUGSTOREID_CHR.DataPropertyName = "DRUGSTOREID_CHR";
            this.DRUGSTOREID_CHR.HeaderText = "DRUGSTOREID_CHR";
            this.DRUGSTOREID_CHR.Name = "DRUGSTOREID_CHR";
            this.DRUGSTOREID_CHR.ReadOnly = true;
            this.DRUGSTOREID_CHR.Visible = false;
            // 
            // specialflag_int
            // 
            this.specialflag_int.DataPropertyName = "specialflag_int";
            this.specialflag_int.HeaderText = "specialflag_int";
            this.specialflag_int.Name = "specialflag_int";
            this.specialflag_int.ReadOnly = true;
            this.specialflag_int.Visible = false;
            // 
            // seriesid_int
            // 
            this.seriesid_int.DataPropertyName = "seriesid_int";
            this.seriesid_int.HeaderText = "seriesid_int";
            this.seriesid_int.Name = "seriesid_int";
            this.seriesid_int.ReadOnly = true;
            this.seriesid_int.Visible = false;
            // 
            // PATIENTID_CHR
            // 
            this.PATIENTID_CHR.DataPropertyName = "PATIENTID_CHR";
            this.PATIENTID_CHR.HeaderText = "病人ID";
            this.PATIENTID_CHR.Name = "PATIENTID_CHR";
            this.PATIENTID_CHR.ReadOnly = true;
            this.PATIENTID_CHR.Visible = false;
            // 
            // NAME_VCHR
            // 
            this.NAME_VCHR.DataPropertyName = "NAME_VCHR";
            this.NAME_VCHR.HeaderText = "病人名称";
            this.NAME_VCHR.Name = "NAME_VCHR";
            this.NAME_VCHR.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Red;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn1.HeaderText = "查询修改";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ToolTipText = "输入字母回车换药";
            this.dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "itemname_vchr";
            this.dataGridViewTextBoxColumn2.HeaderText = "药品名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "itemspec_vchr";
            this.dataGridViewTextBoxColumn3.HeaderText = "项目规格";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // qty_dec
            // 
            this.qty_dec.DataPropertyName = "qty_dec";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.qty_dec.DefaultCellStyle = dataGridViewCellStyle11;
            this.qty_dec.HeaderText = "总数";
            this.qty_dec.Name = "qty_dec";
            // 
            // ITEMUNIT_CHR
            // 
            this.ITEMUNIT_CHR.DataPropertyName = "ITEMUNIT_CHR";
            this.ITEMUNIT_CHR.HeaderText = "单位";
            this.ITEMUNIT_CHR.Name = "ITEMUNIT_CHR";
            this.ITEMUNIT_CHR.ReadOnly = true;
            // 
            // price_mny1
            // 
            this.price_mny1.DataPropertyName = "price_mny";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N4";
            dataGridViewCellStyle12.NullValue = "0";
            this.price_mny1.DefaultCellStyle = dataGridViewCellStyle12;
            this.price_mny1.HeaderText = "单价";
            this.price_mny1.Name = "price_mny1";
            this.price_mny1.ReadOnly = true;
            // 
            // tolprice_mny1
            // 
            this.tolprice_mny1.DataPropertyName = "tolprice_mny";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = "0";
            this.tolprice_mny1.DefaultCellStyle = dataGridViewCellStyle13;
            this.tolprice_mny1.HeaderText = "金额";
            this.tolprice_mny1.Name = "tolprice_mny1";
            this.tolprice_mny1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "itemcode_vchr";
            this.dataGridViewTextBoxColumn8.HeaderText = "编码";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "rowno_vchr2";
            this.dataGridViewTextBoxColumn9.HeaderText = "排序号";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // itemid_chr1
            // 
            this.itemid_chr1.DataPropertyName = "itemid_chr";
            this.itemid_chr1.HeaderText = "项目ID";
            this.itemid_chr1.Name = "itemid_chr1";
            this.itemid_chr1.ReadOnly = true;
            this.itemid_chr1.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "itemsrcid_vchr";
            this.dataGridViewTextBoxColumn11.HeaderText = "药品ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "outpatrecipeid_chr";
            this.dataGridViewTextBoxColumn12.HeaderText = "处方发送表ID";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "DRUGSTOREID_CHR";
            this.dataGridViewTextBoxColumn13.HeaderText = "DRUGSTOREID_CHR";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            // 
            // PATIENTID_CHR1
            // 
            this.PATIENTID_CHR1.DataPropertyName = "PATIENTID_CHR";
            this.PATIENTID_CHR1.HeaderText = "病人ID";
            this.PATIENTID_CHR1.Name = "PATIENTID_CHR1";
            this.PATIENTID_CHR1.ReadOnly = true;
            this.PATIENTID_CHR1.Visible = false;
            // 
            // NAME_VCHR1
            // 
            this.NAME_VCHR1.DataPropertyName = "NAME_VCHR";
            this.NAME_VCHR1.HeaderText = "病人名称";
            this.NAME_VCHR1.Name = "NAME_VCHR1";
            this.NAME_VCHR1.ReadOnly = true;
            this.NAME_VCHR1.Visible = false;
            // 
            // m_txtOperator
            // 
            this.m_txtOperator.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_txtOperator.Location = new System.Drawing.Point(929, 593);
            this.m_txtOperator.Name = "m_txtOperator";
            this.m_txtOperator.ReadOnly = true;
            this.m_txtOperator.Size = new System.Drawing.Size(84, 23);
            this.m_txtOperator.TabIndex = 5002;
            // 
            // m_txtReceiptor
            // 
            this.m_txtReceiptor.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtReceiptor.DisplayMember = "";
            this.m_txtReceiptor.IsEnterShow = true;
            this.m_txtReceiptor.Location = new System.Drawing.Point(774, 593);
            this.m_txtReceiptor.m_objTag = listViewItem13;
            this.m_txtReceiptor.Name = "m_txtReceiptor";
            this.m_txtReceiptor.SelectedValue = "";
            this.m_txtReceiptor.Size = new System.Drawing.Size(84, 23);
            this.m_txtReceiptor.TabIndex = 5002;
            this.m_txtReceiptor.Tag = listViewItem13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(880, 596);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 5003;
            this.label2.Text = "制单人";
            // 
            // m_lblReceiptor
            // 
            this.m_lblReceiptor.AutoSize = true;
            this.m_lblReceiptor.Location = new System.Drawing.Point(725, 596);
            this.m_lblReceiptor.Name = "m_lblReceiptor";
            this.m_lblReceiptor.Size = new System.Drawing.Size(49, 14);
            this.m_lblReceiptor.TabIndex = 5003;
            this.m_lblReceiptor.Text = "归属人";
            // 
            // m_lblAfterSum
            // 
            this.m_lblAfterSum.AutoSize = true;
            this.m_lblAfterSum.ForeColor = System.Drawing.Color.Red;
            this.m_lblAfterSum.Location = new System.Drawing.Point(96, 607);
            this.m_lblAfterSum.Name = "m_lblAfterSum";
            this.m_lblAfterSum.Size = new System.Drawing.Size(0, 14);
            this.m_lblAfterSum.TabIndex = 24;
            // 
            // m_lblBeforeSum
            // 
            this.m_lblBeforeSum.AutoSize = true;
            this.m_lblBeforeSum.ForeColor = System.Drawing.Color.Red;
            this.m_lblBeforeSum.Location = new System.Drawing.Point(96, 589);
            this.m_lblBeforeSum.Name = "m_lblBeforeSum";
            this.m_lblBeforeSum.Size = new System.Drawing.Size(0, 14);
            this.m_lblBeforeSum.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(7, 607);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "修改后金额：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(7, 589);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 23;
            this.label3.Text = "修改前金额：";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnCancel.Location = new System.Drawing.Point(524, 587);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(88, 32);
            this.m_btnCancel.TabIndex = 22;
            this.m_btnCancel.Tag = "pause";
            this.m_btnCancel.Text = "关闭(&X)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnOK.Location = new System.Drawing.Point(407, 587);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(93, 32);
            this.m_btnOK.TabIndex = 22;
            this.m_btnOK.Tag = "pause";
            this.m_btnOK.Text = "确认修改(&C)";
            this.m_btnOK.UseVisualStyleBackColor = false;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Location = new System.Drawing.Point(1, 474);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1016, 112);
            this.panel2.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader70,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader1,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader49,
            this.columnHeader71,
            this.columnHeader2});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("宋体", 12F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.LabelEdit = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1016, 112);
            this.listView1.TabIndex = 34;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader70
            // 
            this.columnHeader70.Text = "数量";
            this.columnHeader70.Width = 80;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "项目别名";
            this.columnHeader38.Width = 210;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "通用名";
            this.columnHeader39.Width = 170;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "类型";
            this.columnHeader40.Width = 0;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "规格";
            this.columnHeader41.Width = 140;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "常用量";
            this.columnHeader42.Width = 0;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "单位";
            this.columnHeader43.Width = 45;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "单价";
            this.columnHeader44.Width = 65;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "换药金额";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "比例";
            this.columnHeader45.Width = 45;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "医保";
            this.columnHeader46.Width = 45; 
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text ="";
            this.columnHeader47.Width = 30;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "发票分类";
            this.columnHeader49.Width = 0;
            // 
            // columnHeader71
            // 
            this.columnHeader71.Text = "药品提示信息";
            this.columnHeader71.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "opchargeflg_int";
            // 
            // frmChangeMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 622);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_txtOperator);
            this.Controls.Add(this.m_txtReceiptor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_lblReceiptor);
            this.Controls.Add(this.m_lblAfterSum);
            this.Controls.Add(this.m_lblBeforeSum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "frmChangeMedicine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改处方";
            this.Load += new System.EventHandler(this.frmChangeMedicine_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAfterChangeMedicine)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvBeforeChangeMedicine)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button m_btnOK;
        internal System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader70;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader71;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvBeforeChangeMedicine;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvAfterChangeMedicine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblMedicineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label m_lblBeforeSum;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label m_lblAfterSum;
        internal System.Windows.Forms.TextBox m_txtPriceSum;
        internal System.Windows.Forms.TextBox m_txtPrice;
        internal System.Windows.Forms.TextBox m_txtQty;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtReceiptor;
        internal System.Windows.Forms.Label m_lblReceiptor;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtOperator;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.RadioButton m_rbByReID;
        internal System.Windows.Forms.Button m_btnImport;
        internal System.Windows.Forms.TextBox m_txtSearch;
        internal System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ischecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemspec_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty_dec1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn price_mny;
        private System.Windows.Forms.DataGridViewTextBoxColumn tolprice_mny;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemcode_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowno_vchr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemsrcid_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn outpatrecipeid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DRUGSTOREID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn specialflag_int;
        private System.Windows.Forms.DataGridViewTextBoxColumn seriesid_int;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENTID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME_VCHR;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除行DToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMUNIT_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn price_mny1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tolprice_mny1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid_chr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENTID_CHR1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME_VCHR1;
        internal System.Windows.Forms.Button m_btnQuery;

    }
}
