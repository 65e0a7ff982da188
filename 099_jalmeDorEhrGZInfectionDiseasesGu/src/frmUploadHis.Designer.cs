namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    partial class frmUploadHis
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new jalmeDor.Base.Control.UCButtonEx();
            this.btnUp = new jalmeDor.Base.Control.UCButtonEx();
            this.btnFind = new jalmeDor.Base.Control.UCButtonEx();
            this.txtIDValue = new System.Windows.Forms.TextBox();
            this.txtInfName = new System.Windows.Forms.TextBox();
            this.cbUploadState = new System.Windows.Forms.ComboBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRecno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISSUCCESS_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISSUCCESS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UPLOADMSG_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CREATETIME_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INFNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TASKVOJSON_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TIMERANGE_START_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TIMERANGE_END_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnUp);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.txtIDValue);
            this.panel1.Controls.Add(this.txtInfName);
            this.panel1.Controls.Add(this.cbUploadState);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.labMsg);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 74);
            this.panel1.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnDelete.ConerRadius = 5;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnDelete.ImageNameDefalut = "";
            this.btnDelete.ImageNameMouseMove = "";
            this.btnDelete.IsRadius = true;
            this.btnDelete.IsShowRect = true;
            this.btnDelete.Location = new System.Drawing.Point(857, 5);
            this.btnDelete.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDelete.RectWidth = 1;
            this.btnDelete.Size = new System.Drawing.Size(133, 28);
            this.btnDelete.TabIndex = 212;
            this.btnDelete.Text = "取消上传(平台删除)";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUp.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnUp.ConerRadius = 5;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnUp.ImageNameDefalut = "";
            this.btnUp.ImageNameMouseMove = "";
            this.btnUp.IsRadius = true;
            this.btnUp.IsShowRect = true;
            this.btnUp.Location = new System.Drawing.Point(779, 5);
            this.btnUp.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnUp.Name = "btnUp";
            this.btnUp.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnUp.RectWidth = 1;
            this.btnUp.Size = new System.Drawing.Size(76, 28);
            this.btnUp.TabIndex = 212;
            this.btnUp.Text = "上传所选";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFind.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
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
            this.btnFind.Location = new System.Drawing.Point(701, 5);
            this.btnFind.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnFind.Name = "btnFind";
            this.btnFind.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnFind.RectWidth = 1;
            this.btnFind.Size = new System.Drawing.Size(76, 28);
            this.btnFind.TabIndex = 211;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtIDValue
            // 
            this.txtIDValue.Location = new System.Drawing.Point(291, 40);
            this.txtIDValue.Name = "txtIDValue";
            this.txtIDValue.Size = new System.Drawing.Size(177, 25);
            this.txtIDValue.TabIndex = 210;
            // 
            // txtInfName
            // 
            this.txtInfName.Location = new System.Drawing.Point(69, 40);
            this.txtInfName.Name = "txtInfName";
            this.txtInfName.Size = new System.Drawing.Size(177, 25);
            this.txtInfName.TabIndex = 210;
            // 
            // cbUploadState
            // 
            this.cbUploadState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUploadState.FormattingEnabled = true;
            this.cbUploadState.Items.AddRange(new object[] {
            "上传失败",
            "上传成功",
            "平台删除"});
            this.cbUploadState.Location = new System.Drawing.Point(539, 6);
            this.cbUploadState.Name = "cbUploadState";
            this.cbUploadState.Size = new System.Drawing.Size(121, 27);
            this.cbUploadState.TabIndex = 209;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(290, 8);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(178, 25);
            this.dateTimePicker2.TabIndex = 208;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(69, 8);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(177, 25);
            this.dateTimePicker1.TabIndex = 207;
            // 
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.Location = new System.Drawing.Point(487, 46);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(61, 19);
            this.labMsg.TabIndex = 19;
            this.labMsg.Text = "记录数：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 19);
            this.label2.TabIndex = 19;
            this.label2.Text = "到：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(474, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 19;
            this.label5.Text = "上传状态：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(249, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "ID值：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 19;
            this.label3.Text = "接口名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 19);
            this.label1.TabIndex = 19;
            this.label1.Text = "上传时间：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1016, 569);
            this.panel2.TabIndex = 2;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colRecno,
            this.ISSUCCESS_INT,
            this.ISSUCCESS_NAME,
            this.UPLOADMSG_VCHR,
            this.CREATETIME_DAT,
            this.INFNAME_VCHR,
            this.ID_VCHR,
            this.TASKVOJSON_VCHR,
            this.TIMERANGE_START_VCHR,
            this.TIMERANGE_END_VCHR});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1016, 569);
            this.dgvData.TabIndex = 2;
            this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // colCheck
            // 
            this.colCheck.FalseValue = "0";
            this.colCheck.Frozen = true;
            this.colCheck.HeaderText = "";
            this.colCheck.MinimumWidth = 6;
            this.colCheck.Name = "colCheck";
            this.colCheck.TrueValue = "1";
            this.colCheck.Width = 30;
            // 
            // colRecno
            // 
            this.colRecno.DataPropertyName = "recno";
            this.colRecno.HeaderText = "recno";
            this.colRecno.Name = "colRecno";
            this.colRecno.ReadOnly = true;
            this.colRecno.Visible = false;
            // 
            // ISSUCCESS_INT
            // 
            this.ISSUCCESS_INT.DataPropertyName = "ISSUCCESS_INT";
            this.ISSUCCESS_INT.HeaderText = "ISSUCCESS_INT";
            this.ISSUCCESS_INT.Name = "ISSUCCESS_INT";
            this.ISSUCCESS_INT.Visible = false;
            // 
            // ISSUCCESS_NAME
            // 
            this.ISSUCCESS_NAME.DataPropertyName = "ISSUCCESS_NAME";
            this.ISSUCCESS_NAME.HeaderText = "上传状态";
            this.ISSUCCESS_NAME.MinimumWidth = 6;
            this.ISSUCCESS_NAME.Name = "ISSUCCESS_NAME";
            this.ISSUCCESS_NAME.ReadOnly = true;
            // 
            // UPLOADMSG_VCHR
            // 
            this.UPLOADMSG_VCHR.DataPropertyName = "UPLOADMSG_VCHR";
            this.UPLOADMSG_VCHR.HeaderText = "上传结果信息";
            this.UPLOADMSG_VCHR.Name = "UPLOADMSG_VCHR";
            this.UPLOADMSG_VCHR.ReadOnly = true;
            this.UPLOADMSG_VCHR.Width = 140;
            // 
            // CREATETIME_DAT
            // 
            this.CREATETIME_DAT.DataPropertyName = "CREATETIME_DAT";
            this.CREATETIME_DAT.HeaderText = "上传时间";
            this.CREATETIME_DAT.Name = "CREATETIME_DAT";
            this.CREATETIME_DAT.ReadOnly = true;
            this.CREATETIME_DAT.Width = 140;
            // 
            // INFNAME_VCHR
            // 
            this.INFNAME_VCHR.DataPropertyName = "INFNAME_VCHR";
            this.INFNAME_VCHR.HeaderText = "接口名";
            this.INFNAME_VCHR.Name = "INFNAME_VCHR";
            this.INFNAME_VCHR.ReadOnly = true;
            // 
            // ID_VCHR
            // 
            this.ID_VCHR.DataPropertyName = "ID_VCHR";
            this.ID_VCHR.HeaderText = "ID值";
            this.ID_VCHR.Name = "ID_VCHR";
            this.ID_VCHR.ReadOnly = true;
            // 
            // TASKVOJSON_VCHR
            // 
            this.TASKVOJSON_VCHR.DataPropertyName = "TASKVOJSON_VCHR";
            this.TASKVOJSON_VCHR.HeaderText = "任务JSON信息";
            this.TASKVOJSON_VCHR.MinimumWidth = 6;
            this.TASKVOJSON_VCHR.Name = "TASKVOJSON_VCHR";
            this.TASKVOJSON_VCHR.ReadOnly = true;
            this.TASKVOJSON_VCHR.Width = 400;
            // 
            // TIMERANGE_START_VCHR
            // 
            this.TIMERANGE_START_VCHR.DataPropertyName = "TIMERANGE_START_VCHR";
            this.TIMERANGE_START_VCHR.HeaderText = "数据取值范围开始";
            this.TIMERANGE_START_VCHR.MinimumWidth = 6;
            this.TIMERANGE_START_VCHR.Name = "TIMERANGE_START_VCHR";
            this.TIMERANGE_START_VCHR.ReadOnly = true;
            this.TIMERANGE_START_VCHR.Width = 160;
            // 
            // TIMERANGE_END_VCHR
            // 
            this.TIMERANGE_END_VCHR.DataPropertyName = "TIMERANGE_END_VCHR";
            this.TIMERANGE_END_VCHR.HeaderText = "数据取值范围结束";
            this.TIMERANGE_END_VCHR.MinimumWidth = 6;
            this.TIMERANGE_END_VCHR.Name = "TIMERANGE_END_VCHR";
            this.TIMERANGE_END_VCHR.ReadOnly = true;
            this.TIMERANGE_END_VCHR.Width = 160;
            // 
            // frmUploadHis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 643);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmUploadHis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传记录";
            this.Load += new System.EventHandler(this.frmUploadHis_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbUploadState;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label labMsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox txtIDValue;
        private System.Windows.Forms.TextBox txtInfName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx btnFind;
        private jalmeDor.Base.Control.UCButtonEx btnDelete;
        private jalmeDor.Base.Control.UCButtonEx btnUp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecno;
        private System.Windows.Forms.DataGridViewTextBoxColumn ISSUCCESS_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ISSUCCESS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn UPLOADMSG_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn CREATETIME_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn INFNAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TASKVOJSON_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TIMERANGE_START_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TIMERANGE_END_VCHR;
    }
}
