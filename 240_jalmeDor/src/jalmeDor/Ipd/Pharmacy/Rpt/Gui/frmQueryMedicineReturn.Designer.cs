namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    partial class frmQueryMedicineReturn
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryMedicineReturn));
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
            this.bindingNavigator2 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.m_cboReturnQuerytype = new System.Windows.Forms.ToolStripComboBox();
            this.m_ctlRetMedUnitContent = new System.Windows.Forms.ToolStripTextBox();
            this.m_cboDrugStore = new System.Windows.Forms.ToolStripComboBox();
            this.m_btnReturnMedQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripButton();
            this.m_datEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_datBeginTime = new System.Windows.Forms.DateTimePicker();
            this.m_dgvReturnMedDetail = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.collastname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colinpatientid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colreturnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colrecipeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmedname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colassistcode_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunit_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunitprice_mny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnTotalMny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcreate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator2)).BeginInit();
            this.bindingNavigator2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvReturnMedDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavigator2
            // 
            this.bindingNavigator2.AddNewItem = null;
            this.bindingNavigator2.AutoSize = false;
            this.bindingNavigator2.CountItem = null;
            this.bindingNavigator2.DeleteItem = null;
            this.bindingNavigator2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.bindingNavigator2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.toolStripLabel10,
            this.m_cboReturnQuerytype,
            this.m_ctlRetMedUnitContent,
            this.m_cboDrugStore,
            this.m_btnReturnMedQuery,
            this.toolStripSeparator30,
            this.m_btnExit});
            this.bindingNavigator2.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator2.MoveFirstItem = null;
            this.bindingNavigator2.MoveLastItem = null;
            this.bindingNavigator2.MoveNextItem = null;
            this.bindingNavigator2.MovePreviousItem = null;
            this.bindingNavigator2.Name = "bindingNavigator2";
            this.bindingNavigator2.PositionItem = null;
            this.bindingNavigator2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.bindingNavigator2.Size = new System.Drawing.Size(1016, 38);
            this.bindingNavigator2.TabIndex = 77;
            this.bindingNavigator2.Text = "bindingNavigator1";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.AutoSize = false;
            this.toolStripLabel7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel7.Image")));
            this.toolStripLabel7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(360, 22);
            this.toolStripLabel7.Text = "查询时间:                       至";
            this.toolStripLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel10.Image")));
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(75, 35);
            this.toolStripLabel10.Text = "查询方式:";
            // 
            // m_cboReturnQuerytype
            // 
            this.m_cboReturnQuerytype.BackColor = System.Drawing.Color.White;
            this.m_cboReturnQuerytype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReturnQuerytype.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cboReturnQuerytype.ForeColor = System.Drawing.Color.Blue;
            this.m_cboReturnQuerytype.Items.AddRange(new object[] {
            "住院号",
            "退药单据号"});
            this.m_cboReturnQuerytype.Name = "m_cboReturnQuerytype";
            this.m_cboReturnQuerytype.Size = new System.Drawing.Size(85, 38);
            this.m_cboReturnQuerytype.SelectedIndexChanged += new System.EventHandler(this.m_cboReturnQuerytype_SelectedIndexChanged);
            // 
            // m_ctlRetMedUnitContent
            // 
            this.m_ctlRetMedUnitContent.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_ctlRetMedUnitContent.Name = "m_ctlRetMedUnitContent";
            this.m_ctlRetMedUnitContent.Size = new System.Drawing.Size(130, 38);
            // 
            // m_cboDrugStore
            // 
            this.m_cboDrugStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDrugStore.ForeColor = System.Drawing.Color.Maroon;
            this.m_cboDrugStore.Name = "m_cboDrugStore";
            this.m_cboDrugStore.Size = new System.Drawing.Size(95, 38);
            // 
            // m_btnReturnMedQuery
            // 
            this.m_btnReturnMedQuery.Image = ((System.Drawing.Image)(resources.GetObject("m_btnReturnMedQuery.Image")));
            this.m_btnReturnMedQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnReturnMedQuery.Name = "m_btnReturnMedQuery";
            this.m_btnReturnMedQuery.Size = new System.Drawing.Size(67, 35);
            this.m_btnReturnMedQuery.Text = "查询(&Q)";
            this.m_btnReturnMedQuery.Click += new System.EventHandler(this.m_btnReturnMedQuery_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnExit.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(78, 35);
            this.m_btnExit.Text = "关闭(&E)";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CalendarFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_datEndTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_datEndTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(231, 9);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(138, 21);
            this.m_datEndTime.TabIndex = 81;
            // 
            // m_datBeginTime
            // 
            this.m_datBeginTime.CalendarFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_datBeginTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_datBeginTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_datBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBeginTime.Location = new System.Drawing.Point(79, 8);
            this.m_datBeginTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_datBeginTime.Name = "m_datBeginTime";
            this.m_datBeginTime.Size = new System.Drawing.Size(138, 21);
            this.m_datBeginTime.TabIndex = 80;
            // 
            // m_dgvReturnMedDetail
            // 
            this.m_dgvReturnMedDetail.AllowUserToAddRows = false;
            this.m_dgvReturnMedDetail.AllowUserToDeleteRows = false;
            this.m_dgvReturnMedDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Snow;
            this.m_dgvReturnMedDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvReturnMedDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvReturnMedDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvReturnMedDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_dgvReturnMedDetail.ColumnHeadersHeight = 25;
            this.m_dgvReturnMedDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvReturnMedDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.collastname,
            this.colinpatientid,
            this.colcode,
            this.colreturnNo,
            this.colrecipeno,
            this.colmedname_vchr,
            this.colassistcode_chr,
            this.colamount,
            this.colunit_vchr,
            this.colunitprice_mny,
            this.colReturnTotalMny,
            this.colcreate});
            this.m_dgvReturnMedDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvReturnMedDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvReturnMedDetail.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_dgvReturnMedDetail.Location = new System.Drawing.Point(0, 38);
            this.m_dgvReturnMedDetail.Margin = new System.Windows.Forms.Padding(0);
            this.m_dgvReturnMedDetail.Name = "m_dgvReturnMedDetail";
            this.m_dgvReturnMedDetail.RowHeadersVisible = false;
            this.m_dgvReturnMedDetail.RowHeadersWidth = 15;
            this.m_dgvReturnMedDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dgvReturnMedDetail.RowTemplate.Height = 23;
            this.m_dgvReturnMedDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvReturnMedDetail.Size = new System.Drawing.Size(1016, 703);
            this.m_dgvReturnMedDetail.TabIndex = 83;
            // 
            // collastname
            // 
            this.collastname.DataPropertyName = "lastname_vchr";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.collastname.DefaultCellStyle = dataGridViewCellStyle2;
            this.collastname.HeaderText = "姓名";
            this.collastname.Name = "collastname";
            this.collastname.ReadOnly = true;
            this.collastname.Width = 120;
            // 
            // colinpatientid
            // 
            this.colinpatientid.DataPropertyName = "inpatientid_chr";
            this.colinpatientid.HeaderText = "住院号";
            this.colinpatientid.Name = "colinpatientid";
            this.colinpatientid.ReadOnly = true;
            this.colinpatientid.Width = 70;
            // 
            // colcode
            // 
            this.colcode.DataPropertyName = "code_chr";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colcode.DefaultCellStyle = dataGridViewCellStyle3;
            this.colcode.HeaderText = "床号";
            this.colcode.Name = "colcode";
            this.colcode.ReadOnly = true;
            this.colcode.Width = 50;
            // 
            // colreturnNo
            // 
            this.colreturnNo.DataPropertyName = "returnNo";
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
            this.colreturnNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colreturnNo.HeaderText = "退药单据号";
            this.colreturnNo.Name = "colreturnNo";
            this.colreturnNo.ReadOnly = true;
            this.colreturnNo.Width = 150;
            // 
            // colrecipeno
            // 
            this.colrecipeno.DataPropertyName = "recipeno_int";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colrecipeno.DefaultCellStyle = dataGridViewCellStyle5;
            this.colrecipeno.HeaderText = "方号";
            this.colrecipeno.Name = "colrecipeno";
            this.colrecipeno.ReadOnly = true;
            this.colrecipeno.Width = 50;
            // 
            // colmedname_vchr
            // 
            this.colmedname_vchr.DataPropertyName = "medname_vchr";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            this.colmedname_vchr.DefaultCellStyle = dataGridViewCellStyle6;
            this.colmedname_vchr.HeaderText = "药品名称";
            this.colmedname_vchr.Name = "colmedname_vchr";
            this.colmedname_vchr.ReadOnly = true;
            this.colmedname_vchr.Width = 280;
            // 
            // colassistcode_chr
            // 
            this.colassistcode_chr.DataPropertyName = "medspec_vchr";
            this.colassistcode_chr.HeaderText = "药品规格";
            this.colassistcode_chr.Name = "colassistcode_chr";
            this.colassistcode_chr.ReadOnly = true;
            this.colassistcode_chr.Width = 150;
            // 
            // colamount
            // 
            this.colamount.DataPropertyName = "amount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Red;
            this.colamount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colamount.HeaderText = "数量";
            this.colamount.Name = "colamount";
            this.colamount.ReadOnly = true;
            this.colamount.Width = 50;
            // 
            // colunit_vchr
            // 
            this.colunit_vchr.DataPropertyName = "unit_vchr";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colunit_vchr.DefaultCellStyle = dataGridViewCellStyle8;
            this.colunit_vchr.HeaderText = "单位";
            this.colunit_vchr.Name = "colunit_vchr";
            this.colunit_vchr.ReadOnly = true;
            this.colunit_vchr.Width = 50;
            // 
            // colunitprice_mny
            // 
            this.colunitprice_mny.DataPropertyName = "unitprice_mny";
            dataGridViewCellStyle9.Format = "N4";
            this.colunitprice_mny.DefaultCellStyle = dataGridViewCellStyle9;
            this.colunitprice_mny.HeaderText = "药品单价";
            this.colunitprice_mny.Name = "colunitprice_mny";
            this.colunitprice_mny.ReadOnly = true;
            // 
            // colReturnTotalMny
            // 
            this.colReturnTotalMny.DataPropertyName = "ReturnTotalMny";
            dataGridViewCellStyle10.Format = "N4";
            this.colReturnTotalMny.DefaultCellStyle = dataGridViewCellStyle10;
            this.colReturnTotalMny.HeaderText = "合计金额";
            this.colReturnTotalMny.Name = "colReturnTotalMny";
            this.colReturnTotalMny.ReadOnly = true;
            this.colReturnTotalMny.Width = 130;
            // 
            // colcreate
            // 
            this.colcreate.DataPropertyName = "create_dat";
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Red;
            this.colcreate.DefaultCellStyle = dataGridViewCellStyle11;
            this.colcreate.HeaderText = "退药时间";
            this.colcreate.Name = "colcreate";
            this.colcreate.ReadOnly = true;
            this.colcreate.Width = 125;
            // 
            // frmQueryMedicineReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.m_dgvReturnMedDetail);
            this.Controls.Add(this.m_datEndTime);
            this.Controls.Add(this.m_datBeginTime);
            this.Controls.Add(this.bindingNavigator2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmQueryMedicineReturn";
            this.Text = "查询退药信息窗口";
            this.Load += new System.EventHandler(this.frmQueryMedicineReturn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator2)).EndInit();
            this.bindingNavigator2.ResumeLayout(false);
            this.bindingNavigator2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvReturnMedDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.BindingNavigator bindingNavigator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        internal System.Windows.Forms.ToolStripComboBox m_cboReturnQuerytype;
        internal System.Windows.Forms.ToolStripButton m_btnReturnMedQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        internal System.Windows.Forms.DateTimePicker m_datEndTime;
        internal System.Windows.Forms.DateTimePicker m_datBeginTime;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvReturnMedDetail;
        internal System.Windows.Forms.ToolStripButton m_btnExit;
        internal System.Windows.Forms.ToolStripComboBox m_cboDrugStore;
        internal System.Windows.Forms.ToolStripTextBox m_ctlRetMedUnitContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn collastname;
        private System.Windows.Forms.DataGridViewTextBoxColumn colinpatientid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colreturnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colrecipeno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colmedname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colassistcode_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colamount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunit_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunitprice_mny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnTotalMny;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcreate;
    }
}
