namespace jalmeDor.Ana.Dict.Gui
{
    partial class frmEquipmentModel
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEquipmentModel));
            this.m_dgvDevice = new System.Windows.Forms.DataGridView();
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_clnModelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDeviceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDriver = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnInterfaceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnLocalPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnBaudRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnDataBit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnParityBit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnStopBit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clnTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDevice)).BeginInit();
            this.m_ctlMainStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvDevice
            // 
            this.m_dgvDevice.AllowUserToAddRows = false;
            this.m_dgvDevice.AllowUserToDeleteRows = false;
            this.m_dgvDevice.AllowUserToResizeRows = false;
            this.m_dgvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.m_dgvDevice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clnModelID,
            this.m_clnName,
            this.m_clnDeviceType,
            this.m_clnManufacturer,
            this.m_clnDriver,
            this.m_clnInterfaceType,
            this.m_clnPort,
            this.m_clnLocalPort,
            this.m_clnBaudRate,
            this.m_clnDataBit,
            this.m_clnParityBit,
            this.m_clnStopBit,
            this.m_clnTypeID});
            this.m_dgvDevice.Location = new System.Drawing.Point(0, 25);
            this.m_dgvDevice.MultiSelect = false;
            this.m_dgvDevice.Name = "m_dgvDevice";
            this.m_dgvDevice.RowHeadersVisible = false;
            this.m_dgvDevice.RowTemplate.Height = 23;
            this.m_dgvDevice.Size = new System.Drawing.Size(694, 403);
            this.m_dgvDevice.TabIndex = 0;
            this.m_dgvDevice.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dgvDevice_CellFormatting);
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.AutoSize = false;
            this.m_ctlMainStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNew,
            this.m_cmdSave,
            this.m_cmdDelete,
            this.m_cmdRefresh});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(694, 26);
            this.m_ctlMainStrip.TabIndex = 1;
            this.m_ctlMainStrip.Text = "toolStrip1";
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdNew.Image")));
            this.m_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(74, 23);
            this.m_cmdNew.Text = "新添(&N)";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(71, 23);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(73, 23);
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
            this.m_cmdRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(56, 23);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // m_clnModelID
            // 
            this.m_clnModelID.DataPropertyName = "modelid_chr";
            this.m_clnModelID.HeaderText = "型号ID";
            this.m_clnModelID.Name = "m_clnModelID";
            this.m_clnModelID.ReadOnly = true;
            this.m_clnModelID.Width = 70;
            // 
            // m_clnName
            // 
            this.m_clnName.DataPropertyName = "modelname_chr";
            this.m_clnName.HeaderText = "型号名称";
            this.m_clnName.Name = "m_clnName";
            this.m_clnName.Width = 81;
            // 
            // m_clnDeviceType
            // 
            this.m_clnDeviceType.DataPropertyName = "typename_chr";
            this.m_clnDeviceType.HeaderText = "设备类型";
            this.m_clnDeviceType.Name = "m_clnDeviceType";
            this.m_clnDeviceType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnDeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_clnDeviceType.Width = 81;
            // 
            // m_clnManufacturer
            // 
            this.m_clnManufacturer.DataPropertyName = "manufacturer_chr";
            this.m_clnManufacturer.HeaderText = "生产厂商";
            this.m_clnManufacturer.Name = "m_clnManufacturer";
            this.m_clnManufacturer.Width = 81;
            // 
            // m_clnDriver
            // 
            this.m_clnDriver.DataPropertyName = "driver_chr";
            this.m_clnDriver.HeaderText = "驱动名称";
            this.m_clnDriver.Name = "m_clnDriver";
            this.m_clnDriver.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnDriver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_clnDriver.Width = 81;
            // 
            // m_clnInterfaceType
            // 
            this.m_clnInterfaceType.DataPropertyName = "interfacetype_chr";
            this.m_clnInterfaceType.HeaderText = "接口类型";
            this.m_clnInterfaceType.Items.AddRange(new object[] {
            "网口",
            "串口"});
            this.m_clnInterfaceType.Name = "m_clnInterfaceType";
            this.m_clnInterfaceType.Width = 62;
            // 
            // m_clnPort
            // 
            this.m_clnPort.DataPropertyName = "port_chr";
            this.m_clnPort.HeaderText = "设备通讯端口";
            this.m_clnPort.Name = "m_clnPort";
            this.m_clnPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clnPort.Width = 86;
            // 
            // m_clnLocalPort
            // 
            this.m_clnLocalPort.DataPropertyName = "localport_chr";
            this.m_clnLocalPort.HeaderText = "本地通讯端口";
            this.m_clnLocalPort.Name = "m_clnLocalPort";
            this.m_clnLocalPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnLocalPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_clnLocalPort.Width = 86;
            // 
            // m_clnBaudRate
            // 
            this.m_clnBaudRate.DataPropertyName = "baudrate_chr";
            this.m_clnBaudRate.HeaderText = "波特率";
            this.m_clnBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.m_clnBaudRate.Name = "m_clnBaudRate";
            this.m_clnBaudRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnBaudRate.Width = 50;
            // 
            // m_clnDataBit
            // 
            this.m_clnDataBit.DataPropertyName = "databit_chr";
            this.m_clnDataBit.HeaderText = "数据位";
            this.m_clnDataBit.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.m_clnDataBit.Name = "m_clnDataBit";
            this.m_clnDataBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnDataBit.Width = 50;
            // 
            // m_clnParityBit
            // 
            this.m_clnParityBit.DataPropertyName = "paritybit_chr";
            this.m_clnParityBit.HeaderText = "奇偶位";
            this.m_clnParityBit.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.m_clnParityBit.Name = "m_clnParityBit";
            this.m_clnParityBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnParityBit.Width = 50;
            // 
            // m_clnStopBit
            // 
            this.m_clnStopBit.DataPropertyName = "stopbit_chr";
            this.m_clnStopBit.HeaderText = "停止位";
            this.m_clnStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.m_clnStopBit.Name = "m_clnStopBit";
            this.m_clnStopBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clnStopBit.Width = 50;
            // 
            // m_clnTypeID
            // 
            this.m_clnTypeID.DataPropertyName = "typeid_chr";
            this.m_clnTypeID.HeaderText = "类型ID";
            this.m_clnTypeID.Name = "m_clnTypeID";
            this.m_clnTypeID.Visible = false;
            this.m_clnTypeID.Width = 70;
            // 
            // frmEquipmentModel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(694, 427);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Controls.Add(this.m_dgvDevice);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEquipmentModel";
            this.Text = "设备型号配置";
            this.Load += new System.EventHandler(this.frmEquipmentModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDevice)).EndInit();
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dgvDevice;
        private System.Windows.Forms.ToolStrip m_ctlMainStrip;
        private System.Windows.Forms.ToolStripButton m_cmdNew;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripButton m_cmdRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnModelID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnName;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnManufacturer;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnDriver;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnInterfaceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnLocalPort;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnBaudRate;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnDataBit;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnParityBit;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clnStopBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnTypeID;
    }
}
