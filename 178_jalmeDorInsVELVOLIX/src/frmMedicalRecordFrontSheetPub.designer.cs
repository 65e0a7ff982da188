namespace jalmeDor.Ins.VELVOLIX
{
    partial class frmMedicalRecordFrontSheetPub 
    {
        /// <summary>
        /// 设计器所需的变量。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.plDate = new System.Windows.Forms.Panel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.txtInpatientId = new System.Windows.Forms.TextBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoNoSend = new System.Windows.Forms.RadioButton();
            this.rdoSend = new System.Windows.Forms.RadioButton();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnCancelUpload = new System.Windows.Forms.Button();
            this.lblAll = new System.Windows.Forms.Label();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlQueryBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.plDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.btnCancelUpload);
            this.pnlQueryBox.Controls.Add(this.btnUpload);
            this.pnlQueryBox.Controls.Add(this.rdoSend);
            this.pnlQueryBox.Controls.Add(this.rdoNoSend);
            this.pnlQueryBox.Controls.Add(this.rdoAll);
            this.pnlQueryBox.Controls.Add(this.txtInpatientId);
            this.pnlQueryBox.Controls.Add(this.checkBox2);
            this.pnlQueryBox.Controls.Add(this.plDate);
            this.pnlQueryBox.Controls.Add(this.checkBox1);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 311);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.checkBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.plDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.checkBox2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtInpatientId, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoAll, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoNoSend, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoSend, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnUpload, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnCancelUpload, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(148, 266);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.Location = new System.Drawing.Point(240, 39);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(804, 558);
            this.dgvData.TabIndex = 2;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(7, 23);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(70, 24);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "时间段";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // plDate
            // 
            this.plDate.Controls.Add(this.dtpEnd);
            this.plDate.Controls.Add(this.dtpStart);
            this.plDate.Location = new System.Drawing.Point(11, 45);
            this.plDate.Name = "plDate";
            this.plDate.Size = new System.Drawing.Size(214, 70);
            this.plDate.TabIndex = 4;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(11, 35);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 26);
            this.dtpEnd.TabIndex = 2;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(11, 3);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 26);
            this.dtpStart.TabIndex = 1;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(8, 121);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(70, 24);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "住院号";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // txtInpatientId
            // 
            this.txtInpatientId.Enabled = false;
            this.txtInpatientId.Location = new System.Drawing.Point(22, 146);
            this.txtInpatientId.Name = "txtInpatientId";
            this.txtInpatientId.Size = new System.Drawing.Size(200, 26);
            this.txtInpatientId.TabIndex = 6;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(16, 205);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(59, 24);
            this.rdoAll.TabIndex = 7;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部 ";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoNoSend
            // 
            this.rdoNoSend.AutoSize = true;
            this.rdoNoSend.Location = new System.Drawing.Point(81, 205);
            this.rdoNoSend.Name = "rdoNoSend";
            this.rdoNoSend.Size = new System.Drawing.Size(69, 24);
            this.rdoNoSend.TabIndex = 8;
            this.rdoNoSend.TabStop = true;
            this.rdoNoSend.Text = "未上传";
            this.rdoNoSend.UseVisualStyleBackColor = true;
            this.rdoNoSend.CheckedChanged += new System.EventHandler(this.rdoNoSend_CheckedChanged);
            // 
            // rdoSend
            // 
            this.rdoSend.AutoSize = true;
            this.rdoSend.Location = new System.Drawing.Point(156, 205);
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Size = new System.Drawing.Size(69, 24);
            this.rdoSend.TabIndex = 9;
            this.rdoSend.TabStop = true;
            this.rdoSend.Text = "已上传";
            this.rdoSend.UseVisualStyleBackColor = true;
            this.rdoSend.CheckedChanged += new System.EventHandler(this.rdoSend_CheckedChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(13, 266);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(60, 32);
            this.btnUpload.TabIndex = 10;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCancelUpload
            // 
            this.btnCancelUpload.Location = new System.Drawing.Point(81, 266);
            this.btnCancelUpload.Name = "btnCancelUpload";
            this.btnCancelUpload.Size = new System.Drawing.Size(60, 32);
            this.btnCancelUpload.TabIndex = 11;
            this.btnCancelUpload.Text = "撤销";
            this.btnCancelUpload.UseVisualStyleBackColor = true;
            this.btnCancelUpload.Click += new System.EventHandler(this.btnCancelUpload_Click);
            // 
            // lblAll
            // 
            this.lblAll.AutoSize = true;
            this.lblAll.ForeColor = System.Drawing.Color.Red;
            this.lblAll.Location = new System.Drawing.Point(241, 45);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(35, 14);
            this.lblAll.TabIndex = 12;
            this.lblAll.Text = "全选";
            this.lblAll.Click += new System.EventHandler(this.lblAll_Click);
            // 
            // 选择
            // 
            this.选择.FalseValue = "F";
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.ReadOnly = true;
            this.选择.TrueValue = "T";
            this.选择.Width = 41;
            // 
            // frmMedicalRecordFrontSheetPub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 597);
            this.ConditionPanelSize = new System.Drawing.Size(240, 597);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.dgvData);
            this.FooterPanelSize = new System.Drawing.Size(804, 0);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmMedicalRecordFrontSheetPub";
            this.Text = "病案信息上传";
            this.Load += new System.EventHandler(this.frmMedicalRecordFrontSheet_Load);
            this.Controls.SetChildIndex(this.dgvData, 0);
            this.Controls.SetChildIndex(this.lblAll, 0);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.plDate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel plDate;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        internal System.Windows.Forms.TextBox txtInpatientId;
        private System.Windows.Forms.Button btnCancelUpload;
        private System.Windows.Forms.Button btnUpload;
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.CheckBox checkBox2;
        internal System.Windows.Forms.RadioButton rdoSend;
        internal System.Windows.Forms.RadioButton rdoNoSend;
        internal System.Windows.Forms.RadioButton rdoAll;
        internal System.Windows.Forms.Label lblAll;
        internal System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
    }
}
