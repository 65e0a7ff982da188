/*
 * Windows Forms MDI child for a month-by-month medicine usage comparison report. Querying,
 * medicine lookup, printing and export are handed to the controller created in CreateController,
 * while the form holds the store and department context and a cached medicine dictionary.
 * m_mthShow must run before the form is useful, because it sets that context and binds the
 * DataWindow report object. The month comes from a picker and the medicine from a text box that
 * opens a lookup when Enter is pressed.
 */
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Med.Control;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmMeidicineMonthComparison_DS : frmMDI_Child_Base
    {
        internal ToolStrip toolStrip1;
        internal ToolStripButton m_cmdQuery;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_btnPreview;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton m_cmdPrint;
        private ToolStripSeparator toolStripSeparator1;
        internal ToolStripLabel m_cmdExcel;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_cmdClose;
        internal GradientPanel panel1;
        public DataWindowControl datWindow;
        private GroupBox groupBox1;
        internal RadioButton m_rbtCombine;
        internal RadioButton m_rbtSingle;
        internal TextBox m_txtMedicine;
        internal DateTimePicker m_dtpDate;
        private Label label2;
        private DataGridViewTextBoxColumn m_dgvtxtoldSort;
        private DataGridViewTextBoxColumn m_dgvtxtoldretailPrice;
        private DataGridViewTextBoxColumn m_dgvtxtoldAmount;
        private DataGridViewTextBoxColumn m_dgvtxtretailprice;
        private DataGridViewTextBoxColumn m_dgvtxtAmount;
        private DataGridViewTextBoxColumn m_dgvtxtPrice;
        private DataGridViewTextBoxColumn m_dgvtxtUnit;
        private DataGridViewTextBoxColumn m_dgvtxtspec;
        private DataGridViewTextBoxColumn m_dgvtxtMedicineType;
        private DataGridViewTextBoxColumn m_dgvtxtMedicineName;
        private DataGridViewTextBoxColumn m_dgvtxtMedicineId;
        internal DataGridView m_dgvMedicine;
        /// <summary>
        /// Filled through the controller the first time Enter is pressed in the medicine box while
        /// it is null or has no rows; later presses reuse it.
        /// </summary>
        internal DataTable m_dtbMedicinDict = null;
        internal string m_strStoreId = null;
        internal string m_strDept = null;
        private IContainer components = null;

        public frmMeidicineMonthComparison_DS()
        {
            this.InitializeComponent();
        }

        public override void CreateController()
        {
            // Every button and key handler below casts objController to this type, so a different
            // controller would make those casts throw.
            base.objController = new clsCtl_MeidicineMonthComparison_DS();
            base.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The store and department are stored first because m_mthGetDeptId runs right after. The
        /// library list and DataWindow object are set before Show, so the report object is bound by
        /// the time the form appears.
        /// </summary>
        public void m_mthShow(string p_strStoreId, string p_strDept)
        {
            this.m_strStoreId = p_strStoreId;
            this.m_strDept = p_strDept;
            ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthGetDeptId();
            this.datWindow.LibraryList = clsPublic.PBLPath;
            this.datWindow.DataWindowObject = "meidicinemonthcomparison";
            base.Show();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthQueryAccountMedicineDetail();
        }

        private void m_txtMedicine_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text such as "  " trims to empty, so the Tag is reset to an empty
            // string as well.
            if (this.m_txtMedicine.Text.Trim() == string.Empty)
            {
                this.m_txtMedicine.Tag = "";
            }
        }

        private void m_txtMedicine_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The dictionary is loaded lazily, only when it is null or empty, before the
                // lookup form is shown with the trimmed text.
                if ((this.m_dtbMedicinDict == null) || (this.m_dtbMedicinDict.Rows.Count == 0))
                {
                    ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthGetMedicineInfo();
                }
                ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthShowQueryMedicineForm(this.m_txtMedicine.Text.Trim());
            }
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void frmMeidicineMonthComparison_DS_Load(object sender, EventArgs e)
        {
            // Turning this off means only the designer columns, matched by DataPropertyName,
            // appear when data is bound.
            this.m_dgvMedicine.AutoGenerateColumns = false;
        }

        private void m_rbtCombine_CheckedChanged(object sender, EventArgs e)
        {
            // Switching mode unchecks one button and checks the other, so both handlers fire.
            // Clearing the text also triggers TextChanged, which resets the Tag.
            this.m_txtMedicine.Text = string.Empty;
        }

        private void m_rbtSingle_CheckedChanged(object sender, EventArgs e)
        {
            this.m_txtMedicine.Text = string.Empty;
        }

        private void m_btnPreview_Click(object sender, EventArgs e)
        {
            // Preview goes straight from clsPublic to the DataWindow, not through the controller
            // used by print and export.
            clsPublic.PrintDialog(this.datWindow);
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthPrint();
        }

        private void m_cmdExcel_Click(object sender, EventArgs e)
        {
            ((clsCtl_MeidicineMonthComparison_DS) this.objController).m_mthExport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid and the DataWindow both dock Fill at the same spot. The grid is added to
        /// Controls first, so it sits in front, while the toolstrip and panel are added last and
        /// claim the top edge before the Fill controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmMeidicineMonthComparison_DS));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.m_cmdQuery = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.m_btnPreview = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_cmdPrint = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_cmdExcel = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.m_cmdClose = new ToolStripButton();
            this.panel1 = new GradientPanel();
            this.label2 = new Label();
            this.m_dtpDate = new DateTimePicker();
            this.groupBox1 = new GroupBox();
            this.m_rbtCombine = new RadioButton();
            this.m_rbtSingle = new RadioButton();
            this.m_txtMedicine = new TextBox();
            this.datWindow = new DataWindowControl();
            this.m_dgvtxtoldSort = new DataGridViewTextBoxColumn();
            this.m_dgvtxtoldretailPrice = new DataGridViewTextBoxColumn();
            this.m_dgvtxtoldAmount = new DataGridViewTextBoxColumn();
            this.m_dgvtxtretailprice = new DataGridViewTextBoxColumn();
            this.m_dgvtxtAmount = new DataGridViewTextBoxColumn();
            this.m_dgvtxtPrice = new DataGridViewTextBoxColumn();
            this.m_dgvtxtUnit = new DataGridViewTextBoxColumn();
            this.m_dgvtxtspec = new DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineType = new DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineName = new DataGridViewTextBoxColumn();
            this.m_dgvtxtMedicineId = new DataGridViewTextBoxColumn();
            this.m_dgvMedicine = new DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.m_dgvMedicine).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { 
                this.m_cmdQuery, this.toolStripSeparator4, this.m_btnPreview, this.toolStripSeparator2, this.m_cmdPrint, this.toolStripSeparator1, this.m_cmdExcel, this.toolStripSeparator3, this.m_cmdClose
             });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new Size(0x404, 0x26);
            this.toolStrip1.TabIndex = 10058;
            this.toolStrip1.Text = "toolStrip1";
            this.m_cmdQuery.AutoSize = false;
            this.m_cmdQuery.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdQuery.Image = (Image) manager.GetObject("m_cmdQuery.Image");
            this.m_cmdQuery.ImageAlign = ContentAlignment.MiddleRight;
            this.m_cmdQuery.ImageScaling = ToolStripItemImageScaling.None;
            this.m_cmdQuery.ImageTransparentColor = Color.Black;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new Size(90, 0x23);
            this.m_cmdQuery.Text = "查 询(&Q)";
            this.m_cmdQuery.Click += new EventHandler(this.m_cmdQuery_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x26);
            this.m_btnPreview.AutoSize = false;
            this.m_btnPreview.Image = (Image) manager.GetObject("m_btnPreview.Image");
            this.m_btnPreview.ImageScaling = ToolStripItemImageScaling.None;
            this.m_btnPreview.ImageTransparentColor = Color.Transparent;
            this.m_btnPreview.Name = "m_btnPreview";
            this.m_btnPreview.Size = new Size(90, 0x23);
            this.m_btnPreview.Text = "预 览(&V)";
            this.m_btnPreview.TextAlign = ContentAlignment.MiddleLeft;
            this.m_btnPreview.Click += new EventHandler(this.m_btnPreview_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x26);
            this.m_cmdPrint.AutoSize = false;
            this.m_cmdPrint.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdPrint.Image = (Image) manager.GetObject("m_cmdPrint.Image");
            this.m_cmdPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdPrint.ImageScaling = ToolStripItemImageScaling.None;
            this.m_cmdPrint.ImageTransparentColor = Color.Black;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new Size(90, 0x23);
            this.m_cmdPrint.Text = "打 印(&P)";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x26);
            this.m_cmdExcel.AutoSize = false;
            this.m_cmdExcel.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdExcel.Image = (Image) manager.GetObject("m_cmdExcel.Image");
            this.m_cmdExcel.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_cmdExcel.ImageScaling = ToolStripItemImageScaling.None;
            this.m_cmdExcel.ImageTransparentColor = Color.Black;
            this.m_cmdExcel.Name = "m_cmdExcel";
            this.m_cmdExcel.Size = new Size(90, 0x23);
            this.m_cmdExcel.Text = "导 出(&E)";
            this.m_cmdExcel.Click += new EventHandler(this.m_cmdExcel_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x26);
            this.m_cmdClose.AutoSize = false;
            this.m_cmdClose.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdClose.Image = (Image) manager.GetObject("m_cmdClose.Image");
            this.m_cmdClose.ImageScaling = ToolStripItemImageScaling.None;
            this.m_cmdClose.ImageTransparentColor = Color.Black;
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new Size(90, 0x23);
            this.m_cmdClose.Text = "关 闭(&C)";
            this.m_cmdClose.Click += new EventHandler(this.m_cmdClose_Click);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_dtpDate);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Flip = true;
            this.panel1.FloatingImage = null;
            this.panel1.GradientAngle = 90;
            this.panel1.GradientEndColor = SystemColors.Control;
            this.panel1.GradientStartColor = Color.White;
            this.panel1.HorizontalFillPercent = 100f;
            this.panel1.imageXOffset = 0;
            this.panel1.imageYOffset = 0;
            this.panel1.Location = new Point(0, 0x26);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x404, 0x38);
            this.panel1.TabIndex = 10059;
            this.panel1.VerticalFillPercent = 100f;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(5, 0x17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x31, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "月份：";
            this.m_dtpDate.CustomFormat = "yyyy年MM月";
            this.m_dtpDate.Format = DateTimePickerFormat.Custom;
            this.m_dtpDate.Location = new Point(0x36, 0x13);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new Size(0x60, 0x17);
            this.m_dtpDate.TabIndex = 10079;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.m_rbtCombine);
            this.groupBox1.Controls.Add(this.m_rbtSingle);
            this.groupBox1.Controls.Add(this.m_txtMedicine);
            this.groupBox1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.groupBox1.Location = new Point(0x9e, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1bf, 40);
            this.groupBox1.TabIndex = 10076;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "药品";
            this.m_rbtCombine.AutoSize = true;
            this.m_rbtCombine.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_rbtCombine.ForeColor = SystemColors.HotTrack;
            this.m_rbtCombine.Location = new Point(0x51, 14);
            this.m_rbtCombine.Name = "m_rbtCombine";
            this.m_rbtCombine.Size = new Size(0x43, 0x12);
            this.m_rbtCombine.TabIndex = 1;
            this.m_rbtCombine.TabStop = true;
            this.m_rbtCombine.Text = "单品种";
            this.m_rbtCombine.UseVisualStyleBackColor = true;
            this.m_rbtCombine.CheckedChanged += new EventHandler(this.m_rbtCombine_CheckedChanged);
            this.m_rbtSingle.AutoSize = true;
            this.m_rbtSingle.Checked = true;
            this.m_rbtSingle.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_rbtSingle.ForeColor = SystemColors.HotTrack;
            this.m_rbtSingle.Location = new Point(4, 14);
            this.m_rbtSingle.Name = "m_rbtSingle";
            this.m_rbtSingle.Size = new Size(0x51, 0x12);
            this.m_rbtSingle.TabIndex = 0;
            this.m_rbtSingle.TabStop = true;
            this.m_rbtSingle.Text = "具体药品";
            this.m_rbtSingle.UseVisualStyleBackColor = true;
            this.m_rbtSingle.CheckedChanged += new EventHandler(this.m_rbtSingle_CheckedChanged);
            this.m_txtMedicine.AccessibleDescription = "药品代码";
            this.m_txtMedicine.BackColor = SystemColors.Window;
            this.m_txtMedicine.Font = new Font("宋体", 10.5f);
            this.m_txtMedicine.Location = new Point(150, 12);
            this.m_txtMedicine.Name = "m_txtMedicine";
            this.m_txtMedicine.Size = new Size(0x124, 0x17);
            this.m_txtMedicine.TabIndex = 2;
            this.m_txtMedicine.TextChanged += new EventHandler(this.m_txtMedicine_TextChanged);
            this.m_txtMedicine.KeyDown += new KeyEventHandler(this.m_txtMedicine_KeyDown);
            this.datWindow.DataWindowObject = "";
            this.datWindow.Dock = DockStyle.Fill;
            this.datWindow.LibraryList = "";
            this.datWindow.Location = new Point(0, 0x5e);
            this.datWindow.Name = "datWindow";
            this.datWindow.ScrollBars = DataWindowScrollBars.HorizontalVertical;
            this.datWindow.Size = new Size(0x404, 0x28c);
            this.datWindow.TabIndex = 10060;
            this.datWindow.Text = "dataWindowControl1";
            this.m_dgvtxtoldSort.DataPropertyName = "oldsort";
            this.m_dgvtxtoldSort.HeaderText = "上月排序";
            this.m_dgvtxtoldSort.Name = "m_dgvtxtoldSort";
            this.m_dgvtxtoldSort.ReadOnly = true;
            this.m_dgvtxtoldretailPrice.DataPropertyName = "oldretailprice_int";
            this.m_dgvtxtoldretailPrice.HeaderText = "上月金额";
            this.m_dgvtxtoldretailPrice.Name = "m_dgvtxtoldretailPrice";
            this.m_dgvtxtoldretailPrice.ReadOnly = true;
            this.m_dgvtxtoldAmount.DataPropertyName = "oldamount_int";
            this.m_dgvtxtoldAmount.HeaderText = "上月数量";
            this.m_dgvtxtoldAmount.Name = "m_dgvtxtoldAmount";
            this.m_dgvtxtoldAmount.ReadOnly = true;
            this.m_dgvtxtretailprice.DataPropertyName = "newretailprice_int";
            this.m_dgvtxtretailprice.HeaderText = "本月金额";
            this.m_dgvtxtretailprice.Name = "m_dgvtxtretailprice";
            this.m_dgvtxtretailprice.ReadOnly = true;
            this.m_dgvtxtAmount.DataPropertyName = "amount_int";
            this.m_dgvtxtAmount.HeaderText = "本月数量";
            this.m_dgvtxtAmount.Name = "m_dgvtxtAmount";
            this.m_dgvtxtAmount.ReadOnly = true;
            this.m_dgvtxtPrice.DataPropertyName = "retailprice_int";
            style.Format = "N4";
            this.m_dgvtxtPrice.DefaultCellStyle = style;
            this.m_dgvtxtPrice.HeaderText = "零售价";
            this.m_dgvtxtPrice.Name = "m_dgvtxtPrice";
            this.m_dgvtxtPrice.ReadOnly = true;
            this.m_dgvtxtUnit.DataPropertyName = "unit_chr";
            this.m_dgvtxtUnit.HeaderText = "单位";
            this.m_dgvtxtUnit.Name = "m_dgvtxtUnit";
            this.m_dgvtxtUnit.ReadOnly = true;
            this.m_dgvtxtspec.DataPropertyName = "medspec_vchr";
            this.m_dgvtxtspec.HeaderText = "药品规格";
            this.m_dgvtxtspec.Name = "m_dgvtxtspec";
            this.m_dgvtxtspec.ReadOnly = true;
            this.m_dgvtxtMedicineType.DataPropertyName = "medicinepreptypename_vchr";
            this.m_dgvtxtMedicineType.HeaderText = "药品类型";
            this.m_dgvtxtMedicineType.Name = "m_dgvtxtMedicineType";
            this.m_dgvtxtMedicineType.ReadOnly = true;
            this.m_dgvtxtMedicineName.DataPropertyName = "medicinename_vchr";
            this.m_dgvtxtMedicineName.HeaderText = "药品名称";
            this.m_dgvtxtMedicineName.Name = "m_dgvtxtMedicineName";
            this.m_dgvtxtMedicineName.ReadOnly = true;
            this.m_dgvtxtMedicineName.Width = 150;
            this.m_dgvtxtMedicineId.DataPropertyName = "medicineid_chr";
            this.m_dgvtxtMedicineId.HeaderText = "药品ID";
            this.m_dgvtxtMedicineId.Name = "m_dgvtxtMedicineId";
            this.m_dgvtxtMedicineId.ReadOnly = true;
            this.m_dgvtxtMedicineId.Visible = false;
            this.m_dgvMedicine.AllowUserToAddRows = false;
            this.m_dgvMedicine.AllowUserToDeleteRows = false;
            this.m_dgvMedicine.AllowUserToResizeRows = false;
            this.m_dgvMedicine.BackgroundColor = Color.White;
            this.m_dgvMedicine.BorderStyle = BorderStyle.Fixed3D;
            this.m_dgvMedicine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvMedicine.Columns.AddRange(new DataGridViewColumn[] { 
                this.m_dgvtxtMedicineId, this.m_dgvtxtMedicineName, this.m_dgvtxtMedicineType, this.m_dgvtxtspec, this.m_dgvtxtUnit, this.m_dgvtxtPrice, this.m_dgvtxtAmount, this.m_dgvtxtretailprice, this.m_dgvtxtoldAmount, this.m_dgvtxtoldretailPrice, 
                this.m_dgvtxtoldSort
             });
            this.m_dgvMedicine.Cursor = Cursors.Default;
            this.m_dgvMedicine.Dock = DockStyle.Fill;
            this.m_dgvMedicine.Location = new Point(0, 0x5e);
            this.m_dgvMedicine.Name = "m_dgvMedicine";
            this.m_dgvMedicine.ReadOnly = true;
            this.m_dgvMedicine.RowHeadersVisible = false;
            this.m_dgvMedicine.RowTemplate.Height = 0x17;
            this.m_dgvMedicine.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMedicine.Size = new Size(0x404, 0x28c);
            this.m_dgvMedicine.TabIndex = 10061;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x404, 0x2ea);
            base.Controls.Add(this.m_dgvMedicine);
            base.Controls.Add(this.datWindow);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("宋体", 10.5f);
            base.Name = "frmMeidicineMonthComparison_DS";
            this.Text = "药品使用对比统计表";
            base.Load += new EventHandler(this.frmMeidicineMonthComparison_DS_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.m_dgvMedicine).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
