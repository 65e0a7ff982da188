namespace jalmeDor.Lis.Opr.Collect.Gui
{
    partial class frmLisSampleInventory
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_pnlQuery = new System.Windows.Forms.Panel();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.m_dtDateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.m_dtDateTo = new System.Windows.Forms.DateTimePicker();
            this.lblInInventoryBacode = new System.Windows.Forms.Label();
            this.m_txtInInventoryBacode = new System.Windows.Forms.TextBox();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnPreview = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_dgInventory = new System.Windows.Forms.DataGridView();
            this.colInventoryBarocde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreatDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlSample = new System.Windows.Forms.Panel();
            this.lblSampleBarcode = new System.Windows.Forms.Label();
            this.m_txtSampleBarcode = new System.Windows.Forms.TextBox();
            this.m_btnInsert = new System.Windows.Forms.Button();
            this.m_btnNew = new System.Windows.Forms.Button();
            this.lblCurInven = new System.Windows.Forms.Label();
            this.m_lblInvenBarcode = new System.Windows.Forms.Label();
            this.m_lstSampleBarcode = new System.Windows.Forms.ListView();
            this.m_imgSample = new System.Windows.Forms.ImageList();
            this.m_dwPrint = new Sybase.DataWindow.DataWindowControl();
            this.m_pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgInventory)).BeginInit();
            this.m_pnlSample.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlQuery
            // 
            this.m_pnlQuery.Controls.Add(this.lblDateFrom);
            this.m_pnlQuery.Controls.Add(this.m_dtDateFrom);
            this.m_pnlQuery.Controls.Add(this.lblDateTo);
            this.m_pnlQuery.Controls.Add(this.m_dtDateTo);
            this.m_pnlQuery.Controls.Add(this.lblInInventoryBacode);
            this.m_pnlQuery.Controls.Add(this.m_txtInInventoryBacode);
            this.m_pnlQuery.Controls.Add(this.m_btnQuery);
            this.m_pnlQuery.Controls.Add(this.m_btnPrint);
            this.m_pnlQuery.Controls.Add(this.m_btnPreview);
            this.m_pnlQuery.Controls.Add(this.m_btnClose);
            this.m_pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlQuery.Name = "m_pnlQuery";
            this.m_pnlQuery.Size = new System.Drawing.Size(1000, 44);
            this.m_pnlQuery.TabIndex = 0;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(8, 14);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Text = "入库日期";
            // 
            // m_dtDateFrom
            // 
            this.m_dtDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDateFrom.Location = new System.Drawing.Point(74, 10);
            this.m_dtDateFrom.Name = "m_dtDateFrom";
            this.m_dtDateFrom.Size = new System.Drawing.Size(110, 23);
            this.m_dtDateFrom.TabIndex = 1;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(188, 14);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Text = "至";
            // 
            // m_dtDateTo
            // 
            this.m_dtDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDateTo.Location = new System.Drawing.Point(210, 10);
            this.m_dtDateTo.Name = "m_dtDateTo";
            this.m_dtDateTo.Size = new System.Drawing.Size(110, 23);
            this.m_dtDateTo.TabIndex = 2;
            // 
            // lblInInventoryBacode
            // 
            this.lblInInventoryBacode.AutoSize = true;
            this.lblInInventoryBacode.Location = new System.Drawing.Point(330, 14);
            this.lblInInventoryBacode.Name = "lblInInventoryBacode";
            this.lblInInventoryBacode.Text = "库存条码";
            // 
            // m_txtInInventoryBacode
            // 
            this.m_txtInInventoryBacode.Location = new System.Drawing.Point(396, 10);
            this.m_txtInInventoryBacode.Name = "m_txtInInventoryBacode";
            this.m_txtInInventoryBacode.Size = new System.Drawing.Size(130, 23);
            this.m_txtInInventoryBacode.TabIndex = 3;
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(540, 7);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(75, 30);
            this.m_btnQuery.TabIndex = 4;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Location = new System.Drawing.Point(620, 7);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 30);
            this.m_btnPrint.TabIndex = 5;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnPreview
            // 
            this.m_btnPreview.Location = new System.Drawing.Point(700, 7);
            this.m_btnPreview.Name = "m_btnPreview";
            this.m_btnPreview.Size = new System.Drawing.Size(75, 30);
            this.m_btnPreview.TabIndex = 6;
            this.m_btnPreview.Text = "预览";
            this.m_btnPreview.Click += new System.EventHandler(this.m_btnPreview_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(780, 7);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(75, 30);
            this.m_btnClose.TabIndex = 7;
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_dgInventory
            // 
            this.m_dgInventory.AllowUserToAddRows = false;
            this.m_dgInventory.AllowUserToDeleteRows = false;
            this.m_dgInventory.AutoGenerateColumns = false;
            this.m_dgInventory.BackgroundColor = System.Drawing.Color.White;
            this.m_dgInventory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInventoryBarocde,
            this.colOperName,
            this.colCreatDate});
            this.m_dgInventory.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_dgInventory.MultiSelect = false;
            this.m_dgInventory.Name = "m_dgInventory";
            this.m_dgInventory.ReadOnly = true;
            this.m_dgInventory.RowHeadersVisible = false;
            this.m_dgInventory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgInventory.Size = new System.Drawing.Size(420, 556);
            this.m_dgInventory.TabIndex = 1;
            this.m_dgInventory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgInventory_CellClick);
            // 
            // colInventoryBarocde
            // 
            this.colInventoryBarocde.DataPropertyName = "inven_barcode_vchr";
            this.colInventoryBarocde.HeaderText = "库存条码";
            this.colInventoryBarocde.Name = "colInventoryBarocde";
            this.colInventoryBarocde.Width = 140;
            // 
            // colOperName
            // 
            this.colOperName.DataPropertyName = "opername";
            this.colOperName.HeaderText = "操作人";
            this.colOperName.Name = "colOperName";
            this.colOperName.Width = 90;
            // 
            // colCreatDate
            // 
            this.colCreatDate.DataPropertyName = "creat_date";
            this.colCreatDate.HeaderText = "入库时间";
            this.colCreatDate.Name = "colCreatDate";
            this.colCreatDate.Width = 170;
            // 
            // m_pnlSample
            // 
            this.m_pnlSample.Controls.Add(this.lblSampleBarcode);
            this.m_pnlSample.Controls.Add(this.m_txtSampleBarcode);
            this.m_pnlSample.Controls.Add(this.m_btnInsert);
            this.m_pnlSample.Controls.Add(this.m_btnNew);
            this.m_pnlSample.Controls.Add(this.lblCurInven);
            this.m_pnlSample.Controls.Add(this.m_lblInvenBarcode);
            this.m_pnlSample.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlSample.Name = "m_pnlSample";
            this.m_pnlSample.Size = new System.Drawing.Size(580, 44);
            this.m_pnlSample.TabIndex = 2;
            // 
            // lblSampleBarcode
            // 
            this.lblSampleBarcode.AutoSize = true;
            this.lblSampleBarcode.Location = new System.Drawing.Point(8, 14);
            this.lblSampleBarcode.Name = "lblSampleBarcode";
            this.lblSampleBarcode.Text = "标本条码";
            // 
            // m_txtSampleBarcode
            // 
            this.m_txtSampleBarcode.Location = new System.Drawing.Point(74, 10);
            this.m_txtSampleBarcode.Name = "m_txtSampleBarcode";
            this.m_txtSampleBarcode.Size = new System.Drawing.Size(140, 23);
            this.m_txtSampleBarcode.TabIndex = 0;
            this.m_txtSampleBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSampleBarcode_KeyDown);
            // 
            // m_btnInsert
            // 
            this.m_btnInsert.Location = new System.Drawing.Point(222, 7);
            this.m_btnInsert.Name = "m_btnInsert";
            this.m_btnInsert.Size = new System.Drawing.Size(70, 30);
            this.m_btnInsert.TabIndex = 1;
            this.m_btnInsert.Text = "入库";
            this.m_btnInsert.Click += new System.EventHandler(this.m_btnInsert_Click);
            // 
            // m_btnNew
            // 
            this.m_btnNew.Location = new System.Drawing.Point(298, 7);
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.Size = new System.Drawing.Size(70, 30);
            this.m_btnNew.TabIndex = 2;
            this.m_btnNew.Text = "新批次";
            this.m_btnNew.Click += new System.EventHandler(this.m_btnNew_Click);
            // 
            // lblCurInven
            // 
            this.lblCurInven.AutoSize = true;
            this.lblCurInven.Location = new System.Drawing.Point(378, 14);
            this.lblCurInven.Name = "lblCurInven";
            this.lblCurInven.Text = "当前库存条码:";
            // 
            // m_lblInvenBarcode
            // 
            this.m_lblInvenBarcode.AutoSize = true;
            this.m_lblInvenBarcode.ForeColor = System.Drawing.Color.Blue;
            this.m_lblInvenBarcode.Location = new System.Drawing.Point(474, 14);
            this.m_lblInvenBarcode.Name = "m_lblInvenBarcode";
            this.m_lblInvenBarcode.Text = "";
            // 
            // m_imgSample
            // 
            this.m_imgSample.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imgSample.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.m_imgSample.Images.Add(new System.Drawing.Bitmap(32, 32));
            // 
            // m_lstSampleBarcode
            // 
            this.m_lstSampleBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstSampleBarcode.LargeImageList = this.m_imgSample;
            this.m_lstSampleBarcode.Name = "m_lstSampleBarcode";
            this.m_lstSampleBarcode.TabIndex = 3;
            this.m_lstSampleBarcode.View = System.Windows.Forms.View.LargeIcon;
            // 
            // m_dwPrint
            // 
            this.m_dwPrint.Name = "m_dwPrint";
            this.m_dwPrint.Size = new System.Drawing.Size(10, 10);
            this.m_dwPrint.Visible = false;
            // 
            // frmLisSampleInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.m_lstSampleBarcode);
            this.Controls.Add(this.m_pnlSample);
            this.Controls.Add(this.m_dgInventory);
            this.Controls.Add(this.m_pnlQuery);
            this.Controls.Add(this.m_dwPrint);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmLisSampleInventory";
            this.Text = "标本入库";
            this.Load += new System.EventHandler(this.frmLisSampleInventory_Load);
            this.m_pnlQuery.ResumeLayout(false);
            this.m_pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgInventory)).EndInit();
            this.m_pnlSample.ResumeLayout(false);
            this.m_pnlSample.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_pnlQuery;
        private System.Windows.Forms.Label lblDateFrom;
        internal System.Windows.Forms.DateTimePicker m_dtDateFrom;
        private System.Windows.Forms.Label lblDateTo;
        internal System.Windows.Forms.DateTimePicker m_dtDateTo;
        private System.Windows.Forms.Label lblInInventoryBacode;
        internal System.Windows.Forms.TextBox m_txtInInventoryBacode;
        private System.Windows.Forms.Button m_btnQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnPreview;
        private System.Windows.Forms.Button m_btnClose;
        internal System.Windows.Forms.DataGridView m_dgInventory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInventoryBarocde;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatDate;
        private System.Windows.Forms.Panel m_pnlSample;
        private System.Windows.Forms.Label lblSampleBarcode;
        private System.Windows.Forms.TextBox m_txtSampleBarcode;
        private System.Windows.Forms.Button m_btnInsert;
        private System.Windows.Forms.Button m_btnNew;
        private System.Windows.Forms.Label lblCurInven;
        private System.Windows.Forms.Label m_lblInvenBarcode;
        internal System.Windows.Forms.ListView m_lstSampleBarcode;
        private System.Windows.Forms.ImageList m_imgSample;
        internal Sybase.DataWindow.DataWindowControl m_dwPrint;
    }
}
