using jalmeDor.Base.Control;
using jalmeDor.Med.Control;
using jalmeDor.Ana.Control.Gui;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public partial class frmRecipeByMedicineDeptReport
    {
        internal string m_strStorageid;
        internal System.Data.DataTable m_dtbDept;
        internal System.Data.DataTable m_dtMedince;
        internal bool m_blnIsHjalriria;
        internal string m_strStorageName = string.Empty;
        internal double m_dblSumMoney;
        internal Sybase.DataWindow.DataWindowControl dw;
        internal System.Windows.Forms.DataGridView m_dgvMedDetail;
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton m_btnQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_btnPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton m_btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripLabel m_btnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_btnExit;
        private GradientPanel gradientPanel2;
        internal System.Windows.Forms.TextBox m_txtMedicineCode;
        private System.Windows.Forms.Label label15;
        internal ctlDeptSelected_EnterKeyActive m_txtReceiveDept;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.ComboBox m_cboPrescriPtion;
        private System.Windows.Forms.Label label2;
        internal MaskDateEdit m_dtpSearchBeginDate;
        internal MaskDateEdit m_dtpSearchEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn deptname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn medspec_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipunit_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn productorid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipamount;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumcallprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvSortRowNo;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecipeByMedicineDeptReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            m_dgvMedDetail = new System.Windows.Forms.DataGridView();
            dw = new Sybase.DataWindow.DataWindowControl();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            m_btnQuery = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            m_btnPreview = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            m_btnPrint = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            m_btnExport = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            m_btnExit = new System.Windows.Forms.ToolStripButton();
            gradientPanel2 = new GradientPanel();
            m_dtpSearchEndDate = new MaskDateEdit();
            m_dtpSearchBeginDate = new MaskDateEdit();
            m_cboPrescriPtion = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            m_txtMedicineCode = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            m_txtReceiveDept = new ctlDeptSelected_EnterKeyActive();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            deptname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            medspec_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ipunit_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            productorid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ipamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sumcallprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sumprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_dgvSortRowNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)m_dgvMedDetail).BeginInit();
            toolStrip1.SuspendLayout();
            gradientPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // m_dgvMedDetail
            // 
            m_dgvMedDetail.AllowUserToAddRows = false;
            m_dgvMedDetail.AllowUserToOrderColumns = true;
            m_dgvMedDetail.BackgroundColor = System.Drawing.Color.White;
            m_dgvMedDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_dgvMedDetail.ColumnHeadersHeight = 25;
            m_dgvMedDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_dgvMedDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                deptname_vchr,
                medspec_vchr,
                ipunit_chr,
                productorid_chr,
                ipamount,
                sumcallprice,
                sumprice,
                m_dgvSortRowNo});
            m_dgvMedDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            m_dgvMedDetail.Location = new System.Drawing.Point(0, 79);
            m_dgvMedDetail.Name = "m_dgvMedDetail";
            m_dgvMedDetail.ReadOnly = true;
            m_dgvMedDetail.RowHeadersVisible = false;
            m_dgvMedDetail.RowTemplate.Height = 23;
            m_dgvMedDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_dgvMedDetail.Size = new System.Drawing.Size(1012, 589);
            m_dgvMedDetail.TabIndex = 0;
            m_dgvMedDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(m_dgvMedDetail_ColumnHeaderMouseClick);
            // 
            // dw
            // 
            dw.DataWindowObject = "";
            dw.Dock = System.Windows.Forms.DockStyle.Fill;
            dw.LibraryList = "";
            dw.Location = new System.Drawing.Point(0, 38);
            dw.Name = "dw";
            dw.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            dw.Size = new System.Drawing.Size(1012, 630);
            dw.TabIndex = 10059;
            dw.Text = "dataWindowControl1";
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                m_btnQuery,
                toolStripSeparator4,
                m_btnPreview,
                toolStripSeparator2,
                m_btnPrint,
                toolStripSeparator1,
                m_btnExport,
                toolStripSeparator3,
                m_btnExit});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            toolStrip1.Size = new System.Drawing.Size(1012, 38);
            toolStrip1.TabIndex = 10058;
            toolStrip1.Text = "toolStrip1";
            // 
            // m_btnQuery
            // 
            m_btnQuery.AutoSize = false;
            m_btnQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("m_btnQuery.Image")));
            m_btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            m_btnQuery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_btnQuery.ImageTransparentColor = System.Drawing.Color.Black;
            m_btnQuery.Name = "m_btnQuery";
            m_btnQuery.Size = new System.Drawing.Size(90, 35);
            m_btnQuery.Text = "查 询(&Q)";
            m_btnQuery.Click += new System.EventHandler(m_cmdSearch_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnPreview
            // 
            m_btnPreview.AutoSize = false;
            m_btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPreview.Image")));
            m_btnPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_btnPreview.ImageTransparentColor = System.Drawing.Color.Transparent;
            m_btnPreview.Name = "m_btnPreview";
            m_btnPreview.Size = new System.Drawing.Size(90, 35);
            m_btnPreview.Text = "预 览(&V)";
            m_btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btnPreview.Click += new System.EventHandler(m_cmdPreview_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnPrint
            // 
            m_btnPrint.AutoSize = false;
            m_btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrint.Image")));
            m_btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_btnPrint.ImageTransparentColor = System.Drawing.Color.Black;
            m_btnPrint.Name = "m_btnPrint";
            m_btnPrint.Size = new System.Drawing.Size(90, 35);
            m_btnPrint.Text = "打 印(&P)";
            m_btnPrint.Click += new System.EventHandler(m_cmdPrint_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnExport
            // 
            m_btnExport.AutoSize = false;
            m_btnExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_btnExport.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExport.Image")));
            m_btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_btnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_btnExport.ImageTransparentColor = System.Drawing.Color.Black;
            m_btnExport.Name = "m_btnExport";
            m_btnExport.Size = new System.Drawing.Size(90, 35);
            m_btnExport.Text = "导 出(&E)";
            m_btnExport.Click += new System.EventHandler(m_cmdExport_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnExit
            // 
            m_btnExit.AutoSize = false;
            m_btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            m_btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            m_btnExit.ImageTransparentColor = System.Drawing.Color.Black;
            m_btnExit.Name = "m_btnExit";
            m_btnExit.Size = new System.Drawing.Size(90, 35);
            m_btnExit.Text = "关 闭(&C)";
            m_btnExit.Click += new System.EventHandler(m_cmdExit_Click);
            // 
            // gradientPanel2
            // 
            gradientPanel2.Controls.Add(m_dtpSearchEndDate);
            gradientPanel2.Controls.Add(m_dtpSearchBeginDate);
            gradientPanel2.Controls.Add(m_cboPrescriPtion);
            gradientPanel2.Controls.Add(label2);
            gradientPanel2.Controls.Add(m_txtMedicineCode);
            gradientPanel2.Controls.Add(label15);
            gradientPanel2.Controls.Add(m_txtReceiveDept);
            gradientPanel2.Controls.Add(label3);
            gradientPanel2.Controls.Add(label1);
            gradientPanel2.Controls.Add(label8);
            gradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            gradientPanel2.Flip = false;
            gradientPanel2.FloatingImage = null;
            gradientPanel2.GradientAngle = 90;
            gradientPanel2.GradientEndColor = System.Drawing.SystemColors.Control;
            gradientPanel2.GradientStartColor = System.Drawing.Color.White;
            gradientPanel2.HorizontalFillPercent = 100F;
            gradientPanel2.imageXOffset = 0;
            gradientPanel2.imageYOffset = 0;
            gradientPanel2.Location = new System.Drawing.Point(0, 38);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new System.Drawing.Size(1012, 41);
            gradientPanel2.TabIndex = 10059;
            gradientPanel2.VerticalFillPercent = 100F;
            // 
            // m_dtpSearchEndDate
            // 
            m_dtpSearchEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            m_dtpSearchEndDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_dtpSearchEndDate.Location = new System.Drawing.Point(810, 13);
            m_dtpSearchEndDate.Mask = "yyyy年MM月dd日HH:mm:ss";
            m_dtpSearchEndDate.Name = "m_dtpSearchEndDate";
            m_dtpSearchEndDate.Size = new System.Drawing.Size(190, 23);
            m_dtpSearchEndDate.TabIndex = 10095;
            // 
            // m_dtpSearchBeginDate
            // 
            m_dtpSearchBeginDate.BackColor = System.Drawing.SystemColors.HighlightText;
            m_dtpSearchBeginDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            m_dtpSearchBeginDate.Location = new System.Drawing.Point(606, 13);
            m_dtpSearchBeginDate.Mask = "yyyy年MM月dd日HH:mm:ss";
            m_dtpSearchBeginDate.Name = "m_dtpSearchBeginDate";
            m_dtpSearchBeginDate.Size = new System.Drawing.Size(186, 23);
            m_dtpSearchBeginDate.TabIndex = 10094;
            // 
            // m_cboPrescriPtion
            // 
            m_cboPrescriPtion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_cboPrescriPtion.FormattingEnabled = true;
            m_cboPrescriPtion.Items.AddRange(new object[] {
                "全部",
                "门诊",
                "住院"});
            m_cboPrescriPtion.Location = new System.Drawing.Point(446, 12);
            m_cboPrescriPtion.Name = "m_cboPrescriPtion";
            m_cboPrescriPtion.Size = new System.Drawing.Size(90, 22);
            m_cboPrescriPtion.TabIndex = 10092;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(409, 16);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 14);
            label2.TabIndex = 10091;
            label2.Text = "处方";
            // 
            // m_txtMedicineCode
            // 
            m_txtMedicineCode.AccessibleDescription = "药品代码";
            m_txtMedicineCode.BackColor = System.Drawing.SystemColors.Window;
            m_txtMedicineCode.Font = new System.Drawing.Font("宋体", 10.5F);
            m_txtMedicineCode.Location = new System.Drawing.Point(51, 12);
            m_txtMedicineCode.Name = "m_txtMedicineCode";
            m_txtMedicineCode.Size = new System.Drawing.Size(202, 23);
            m_txtMedicineCode.TabIndex = 0;
            m_txtMedicineCode.TextChanged += new System.EventHandler(m_txtMedicineCode_TextChanged);
            m_txtMedicineCode.KeyDown += new System.Windows.Forms.KeyEventHandler(m_txtMedicineCode_KeyDown);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label15.Location = new System.Drawing.Point(8, 16);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(49, 14);
            label15.TabIndex = 10059;
            label15.Text = "药品：";
            // 
            // m_txtReceiveDept
            // 
            m_txtReceiveDept.Location = new System.Drawing.Point(293, 12);
            m_txtReceiveDept.m_objTag = null;
            m_txtReceiveDept.Name = "m_txtReceiveDept";
            m_txtReceiveDept.Size = new System.Drawing.Size(115, 23);
            m_txtReceiveDept.TabIndex = 1;
            m_txtReceiveDept.显示类型 = default(enmDeptAttributeType);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(252, 16);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 14);
            label3.TabIndex = 10049;
            label3.Text = "科室";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(540, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 14);
            label1.TabIndex = 10047;
            label1.Text = "统计时间：";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Location = new System.Drawing.Point(793, 18);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(14, 14);
            label8.TabIndex = 1;
            label8.Text = "~";
            // 
            // deptname_vchr
            // 
            deptname_vchr.DataPropertyName = "deptname_vchr";
            deptname_vchr.HeaderText = "科室";
            deptname_vchr.Name = "deptname_vchr";
            deptname_vchr.ReadOnly = true;
            deptname_vchr.Width = 200;
            // 
            // medspec_vchr
            // 
            medspec_vchr.DataPropertyName = "medspec_vchr";
            medspec_vchr.HeaderText = "规格";
            medspec_vchr.Name = "medspec_vchr";
            medspec_vchr.ReadOnly = true;
            medspec_vchr.Width = 150;
            // 
            // ipunit_chr
            // 
            ipunit_chr.DataPropertyName = "ipunit_chr";
            ipunit_chr.HeaderText = "单位";
            ipunit_chr.Name = "ipunit_chr";
            ipunit_chr.ReadOnly = true;
            // 
            // productorid_chr
            // 
            productorid_chr.DataPropertyName = "productorid_chr";
            productorid_chr.HeaderText = "厂家";
            productorid_chr.Name = "productorid_chr";
            productorid_chr.ReadOnly = true;
            productorid_chr.Width = 200;
            // 
            // ipamount
            // 
            ipamount.DataPropertyName = "ipamount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = "0";
            ipamount.DefaultCellStyle = dataGridViewCellStyle1;
            ipamount.HeaderText = "数量";
            ipamount.Name = "ipamount";
            ipamount.ReadOnly = true;
            ipamount.Width = 150;
            // 
            // sumcallprice
            // 
            sumcallprice.DataPropertyName = "sumcallprice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = "0";
            sumcallprice.DefaultCellStyle = dataGridViewCellStyle2;
            sumcallprice.HeaderText = "购入金额";
            sumcallprice.Name = "sumcallprice";
            sumcallprice.ReadOnly = true;
            sumcallprice.Visible = false;
            sumcallprice.Width = 150;
            // 
            // sumprice
            // 
            sumprice.DataPropertyName = "sumprice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0";
            sumprice.DefaultCellStyle = dataGridViewCellStyle3;
            sumprice.HeaderText = "零售金额";
            sumprice.Name = "sumprice";
            sumprice.ReadOnly = true;
            sumprice.Width = 150;
            // 
            // m_dgvSortRowNo
            // 
            m_dgvSortRowNo.DataPropertyName = "SortRowNo";
            m_dgvSortRowNo.HeaderText = "排序号";
            m_dgvSortRowNo.Name = "m_dgvSortRowNo";
            m_dgvSortRowNo.ReadOnly = true;
            m_dgvSortRowNo.Visible = false;
            // 
            // frmRecipeByMedicineDeptReport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1012, 668);
            Controls.Add(m_dgvMedDetail);
            Controls.Add(gradientPanel2);
            Controls.Add(dw);
            Controls.Add(toolStrip1);
            Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Name = "frmRecipeByMedicineDeptReport";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "处方出库按品种科室分布";
            Load += new System.EventHandler(frmRptInstorageStat_Load);
            ((System.ComponentModel.ISupportInitialize)m_dgvMedDetail).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            gradientPanel2.ResumeLayout(false);
            gradientPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
