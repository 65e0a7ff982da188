namespace Valrilor.PhysioTech.Gui
{
    partial class frmDeviceBindManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceBindManager));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnFind = new jalmeDor.Base.Control.UCButtonEx();
            this.txtDeviceModel = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.labDeviceName = new System.Windows.Forms.Label();
            this.addNewDevice = new jalmeDor.Base.Control.UCButtonEx();
            this.dgvDeviceManager = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DEVICEID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICE_MODEL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICENAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPTID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PLACE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BEGIN_DATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.END_DATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colphysiotechID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colphysiotechserial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeptId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.txtDeviceModel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtDeviceName);
            this.panel1.Controls.Add(this.labDeviceName);
            this.panel1.Controls.Add(this.addNewDevice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1037, 60);
            this.panel1.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(591, 19);
            this.lblTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(147, 24);
            this.lblTips.TabIndex = 549;
            this.lblTips.Text = "共{0}条记录";
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFind.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnFind.ConerRadius = 5;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.ImageNameDefalut = "";
            this.btnFind.ImageNameMouseMove = "";
            this.btnFind.IsRadius = true;
            this.btnFind.IsShowRect = true;
            this.btnFind.Location = new System.Drawing.Point(491, 12);
            this.btnFind.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFind.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnFind.Name = "btnFind";
            this.btnFind.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnFind.RectWidth = 1;
            this.btnFind.Size = new System.Drawing.Size(92, 31);
            this.btnFind.TabIndex = 548;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtDeviceModel
            // 
            this.txtDeviceModel.BackColor = System.Drawing.Color.White;
            this.txtDeviceModel.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDeviceModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceModel.BorderWidth = 1;
            this.txtDeviceModel.EmptyTextTip = null;
            this.txtDeviceModel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeviceModel.Location = new System.Drawing.Point(320, 17);
            this.txtDeviceModel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtDeviceModel.Name = "txtDeviceModel";
            this.txtDeviceModel.Size = new System.Drawing.Size(142, 23);
            this.txtDeviceModel.TabIndex = 546;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(251, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 545;
            this.label1.Text = "仪器型号:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.BackColor = System.Drawing.Color.White;
            this.txtDeviceName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceName.BorderWidth = 1;
            this.txtDeviceName.EmptyTextTip = null;
            this.txtDeviceName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeviceName.Location = new System.Drawing.Point(86, 20);
            this.txtDeviceName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(142, 23);
            this.txtDeviceName.TabIndex = 544;
            // 
            // labDeviceName
            // 
            this.labDeviceName.AutoSize = true;
            this.labDeviceName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDeviceName.Location = new System.Drawing.Point(17, 23);
            this.labDeviceName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new System.Drawing.Size(68, 20);
            this.labDeviceName.TabIndex = 543;
            this.labDeviceName.Text = "仪器名称:";
            // 
            // addNewDevice
            // 
            this.addNewDevice.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.addNewDevice.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.addNewDevice.ConerRadius = 5;
            this.addNewDevice.FlatAppearance.BorderSize = 0;
            this.addNewDevice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.addNewDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addNewDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addNewDevice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.addNewDevice.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.addNewDevice.Image = ((System.Drawing.Image)(resources.GetObject("addNewDevice.Image")));
            this.addNewDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addNewDevice.ImageNameDefalut = "新建";
            this.addNewDevice.ImageNameMouseMove = "新建";
            this.addNewDevice.IsRadius = false;
            this.addNewDevice.IsShowRect = false;
            this.addNewDevice.Location = new System.Drawing.Point(921, 12);
            this.addNewDevice.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addNewDevice.Name = "addNewDevice";
            this.addNewDevice.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.addNewDevice.RectWidth = 1;
            this.addNewDevice.Size = new System.Drawing.Size(93, 32);
            this.addNewDevice.TabIndex = 20;
            this.addNewDevice.Text = "新建设备";
            this.addNewDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addNewDevice.UseVisualStyleBackColor = false;
            this.addNewDevice.Click += new System.EventHandler(this.addNewDevice_Click);
            // 
            // dgvDeviceManager
            // 
            this.dgvDeviceManager.BackgroundColor = System.Drawing.Color.White;
            this.dgvDeviceManager.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceManager.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.DEVICEID_CHR,
            this.DEVICE_MODEL,
            this.DEVICENAME_VCHR,
            this.DEPTID_CHR,
            this.PLACE_VCHR,
            this.BEGIN_DATE_DAT,
            this.END_DATE_DAT});
            this.dgvDeviceManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeviceManager.Location = new System.Drawing.Point(0, 60);
            this.dgvDeviceManager.Name = "dgvDeviceManager";
            this.dgvDeviceManager.RowHeadersWidth = 51;
            this.dgvDeviceManager.RowTemplate.Height = 23;
            this.dgvDeviceManager.Size = new System.Drawing.Size(1037, 527);
            this.dgvDeviceManager.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.Width = 50;
            // 
            // DEVICEID_CHR
            // 
            this.DEVICEID_CHR.HeaderText = "设备编号";
            this.DEVICEID_CHR.MinimumWidth = 6;
            this.DEVICEID_CHR.Name = "DEVICEID_CHR";
            this.DEVICEID_CHR.Width = 200;
            // 
            // DEVICE_MODEL
            // 
            this.DEVICE_MODEL.HeaderText = "设备型号";
            this.DEVICE_MODEL.MinimumWidth = 6;
            this.DEVICE_MODEL.Name = "DEVICE_MODEL";
            this.DEVICE_MODEL.Width = 200;
            // 
            // DEVICENAME_VCHR
            // 
            this.DEVICENAME_VCHR.HeaderText = "设备名称";
            this.DEVICENAME_VCHR.MinimumWidth = 6;
            this.DEVICENAME_VCHR.Name = "DEVICENAME_VCHR";
            this.DEVICENAME_VCHR.Width = 200;
            // 
            // DEPTID_CHR
            // 
            this.DEPTID_CHR.HeaderText = "所属部门";
            this.DEPTID_CHR.MinimumWidth = 6;
            this.DEPTID_CHR.Name = "DEPTID_CHR";
            this.DEPTID_CHR.Width = 200;
            // 
            // PLACE_VCHR
            // 
            this.PLACE_VCHR.HeaderText = "存放地点";
            this.PLACE_VCHR.MinimumWidth = 6;
            this.PLACE_VCHR.Name = "PLACE_VCHR";
            this.PLACE_VCHR.Width = 200;
            // 
            // BEGIN_DATE_DAT
            // 
            this.BEGIN_DATE_DAT.HeaderText = "设备启用时间";
            this.BEGIN_DATE_DAT.MinimumWidth = 6;
            this.BEGIN_DATE_DAT.Name = "BEGIN_DATE_DAT";
            this.BEGIN_DATE_DAT.Width = 200;
            // 
            // END_DATE_DAT
            // 
            this.END_DATE_DAT.HeaderText = "设备停用时间";
            this.END_DATE_DAT.MinimumWidth = 6;
            this.END_DATE_DAT.Name = "END_DATE_DAT";
            this.END_DATE_DAT.Width = 200;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colphysiotechID,
            this.colphysiotechserial,
            this.dataGridViewTextBoxColumn2,
            this.DEVICENAME,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.colDeptId,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 60);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1037, 527);
            this.dgvData.TabIndex = 4;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // colphysiotechID
            // 
            this.colphysiotechID.DataPropertyName = "PHYSIOTECHID_CHR";
            this.colphysiotechID.HeaderText = "设备编号";
            this.colphysiotechID.MinimumWidth = 6;
            this.colphysiotechID.Name = "colphysiotechID";
            this.colphysiotechID.Width = 150;
            // 
            // colphysiotechserial
            // 
            this.colphysiotechserial.DataPropertyName = "PHYSIOTECHSERIAL_CHR";
            this.colphysiotechserial.HeaderText = "设备序列号";
            this.colphysiotechserial.MinimumWidth = 6;
            this.colphysiotechserial.Name = "colphysiotechserial";
            this.colphysiotechserial.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "PHYSIOTECH_MODEL_ID_CHR";
            this.dataGridViewTextBoxColumn2.HeaderText = "设备型号";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 180;
            // 
            // DEVICENAME
            // 
            this.DEVICENAME.DataPropertyName = "PHYSIOTECHNAME_VCHR";
            this.DEVICENAME.HeaderText = "设备名称";
            this.DEVICENAME.MinimumWidth = 6;
            this.DEVICENAME.Name = "DEVICENAME";
            this.DEVICENAME.Width = 180;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PLACE_VCHR";
            this.dataGridViewTextBoxColumn3.HeaderText = "存放地点";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 180;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "deptname_vchr";
            this.dataGridViewTextBoxColumn4.HeaderText = "所属部门";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 125;
            // 
            // colDeptId
            // 
            this.colDeptId.DataPropertyName = "DEPTID_CHR";
            this.colDeptId.HeaderText = "部门ID";
            this.colDeptId.MinimumWidth = 6;
            this.colDeptId.Name = "colDeptId";
            this.colDeptId.Visible = false;
            this.colDeptId.Width = 125;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "BEGIN_DATE_DAT";
            this.dataGridViewTextBoxColumn5.HeaderText = "设备启用时间";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "END_DATE_DAT";
            this.dataGridViewTextBoxColumn6.HeaderText = "设备停用时间";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "MANUFACTURER_VCHR";
            this.dataGridViewTextBoxColumn7.HeaderText = "生产厂家";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 180;
            // 
            // frmDeviceBindManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1037, 587);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.dgvDeviceManager);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmDeviceBindManager";
            this.Text = "理疗仪设备信息管理";
            this.Load += new System.EventHandler(this.frmDeviceBindManager_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCButtonEx addNewDevice;
        private jalmeDor.Base.Control.UCButtonEx btnFind;
        public jalmeDor.Base.Control.UCTextBoxEx txtDeviceModel;
        private System.Windows.Forms.Label label1;
        public jalmeDor.Base.Control.UCTextBoxEx txtDeviceName;
        private System.Windows.Forms.Label labDeviceName;
        private System.Windows.Forms.DataGridView dgvDeviceManager;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICEID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICE_MODEL;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICENAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPTID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PLACE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn BEGIN_DATE_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn END_DATE_DAT;
        public System.Windows.Forms.DataGridView dgvData;
        internal System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.DataGridViewTextBoxColumn colphysiotechID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colphysiotechserial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeptId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    }
}
