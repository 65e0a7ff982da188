namespace jalmeDor.Opd.Pharmacy.Gui
{
    partial class frmChangeSendwindows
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeSendwindows));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.m_cboSendwindows = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnChangeWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripButton();
            this.m_dgvDetailInfo = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_dgvPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtPatientcardid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtRecorddate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtsid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetailInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.m_cboSendwindows,
            this.toolStripSeparator1,
            this.m_btnChangeWindow,
            this.toolStripSeparator2,
            this.m_btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(456, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(86, 27);
            this.toolStripLabel1.Text = "目标窗口:";
            // 
            // m_cboSendwindows
            // 
            this.m_cboSendwindows.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_cboSendwindows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSendwindows.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSendwindows.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_cboSendwindows.Name = "m_cboSendwindows";
            this.m_cboSendwindows.Size = new System.Drawing.Size(121, 38);
            this.m_cboSendwindows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboSendwindows_KeyDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnChangeWindow
            // 
            this.m_btnChangeWindow.Image = ((System.Drawing.Image)(resources.GetObject("m_btnChangeWindow.Image")));
            this.m_btnChangeWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnChangeWindow.Name = "m_btnChangeWindow";
            this.m_btnChangeWindow.Size = new System.Drawing.Size(83, 35);
            this.m_btnChangeWindow.Text = " 转窗(&T)";
            this.m_btnChangeWindow.Click += new System.EventHandler(this.m_btnChangeWindow_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnExit.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(115, 35);
            this.m_btnExit.Text = "关闭窗口(&C)";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_dgvDetailInfo
            // 
            this.m_dgvDetailInfo.AllowUserToAddRows = false;
            this.m_dgvDetailInfo.AllowUserToDeleteRows = false;
            this.m_dgvDetailInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            this.m_dgvDetailInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvDetailInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvDetailInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvDetailInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvDetailInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvDetailInfo.ColumnHeadersHeight = 33;
            this.m_dgvDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.m_dgvPatientName,
            this.m_txtPatientcardid,
            this.m_dgvtxtNo,
            this.m_dgvtxtRecorddate,
            this.m_dgvtxtsid});
            this.m_dgvDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDetailInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvDetailInfo.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_dgvDetailInfo.Location = new System.Drawing.Point(0, 38);
            this.m_dgvDetailInfo.Name = "m_dgvDetailInfo";
            this.m_dgvDetailInfo.RowHeadersVisible = false;
            this.m_dgvDetailInfo.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dgvDetailInfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dgvDetailInfo.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dgvDetailInfo.RowTemplate.Height = 23;
            this.m_dgvDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvDetailInfo.Size = new System.Drawing.Size(456, 617);
            this.m_dgvDetailInfo.TabIndex = 1;
            this.m_dgvDetailInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvDetailInfo_ColumnHeaderMouseClick);
            this.m_dgvDetailInfo.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgvDetailInfo_RowsAdded);
            this.m_dgvDetailInfo.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dgvDetailInfo_RowsRemoved);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle3.NullValue = false;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.FalseValue = "False";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "全选";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn1.TrueValue = "True";
            this.dataGridViewTextBoxColumn1.Width = 35;
            // 
            // m_dgvPatientName
            // 
            this.m_dgvPatientName.DataPropertyName = "lastname_vchr";
            this.m_dgvPatientName.HeaderText = "病人姓名";
            this.m_dgvPatientName.Name = "m_dgvPatientName";
            this.m_dgvPatientName.ReadOnly = true;
            this.m_dgvPatientName.Width = 90;
            // 
            // m_txtPatientcardid
            // 
            this.m_txtPatientcardid.DataPropertyName = "patientcardid_chr";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_txtPatientcardid.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_txtPatientcardid.HeaderText = "病人卡号";
            this.m_txtPatientcardid.Name = "m_txtPatientcardid";
            this.m_txtPatientcardid.ReadOnly = true;
            this.m_txtPatientcardid.Width = 120;
            // 
            // m_dgvtxtNo
            // 
            this.m_dgvtxtNo.DataPropertyName = "serno_chr";
            this.m_dgvtxtNo.HeaderText = "流水号";
            this.m_dgvtxtNo.Name = "m_dgvtxtNo";
            this.m_dgvtxtNo.ReadOnly = true;
            // 
            // m_dgvtxtRecorddate
            // 
            this.m_dgvtxtRecorddate.DataPropertyName = "recorddate_dat";
            dataGridViewCellStyle5.Format = "t";
            dataGridViewCellStyle5.NullValue = null;
            this.m_dgvtxtRecorddate.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvtxtRecorddate.HeaderText = "时间";
            this.m_dgvtxtRecorddate.Name = "m_dgvtxtRecorddate";
            this.m_dgvtxtRecorddate.ReadOnly = true;
            this.m_dgvtxtRecorddate.Width = 110;
            // 
            // m_dgvtxtsid
            // 
            this.m_dgvtxtsid.DataPropertyName = "sid_int";
            this.m_dgvtxtsid.HeaderText = "序列号";
            this.m_dgvtxtsid.Name = "m_dgvtxtsid";
            this.m_dgvtxtsid.ReadOnly = true;
            this.m_dgvtxtsid.Visible = false;
            this.m_dgvtxtsid.Width = 80;
            // 
            // frmChangeSendwindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 655);
            this.Controls.Add(this.m_dgvDetailInfo);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmChangeSendwindows";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门诊病人转窗设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChangeSendwindows_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChangeSendwindows_FormClosed);
            this.Load += new System.EventHandler(this.frmChangeSendwindows_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetailInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvDetailInfo;
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton m_btnChangeWindow;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripComboBox m_cboSendwindows;
        internal System.Windows.Forms.ToolStripLabel toolStripLabel1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvPatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_txtPatientcardid;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtRecorddate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtsid;
        private System.Windows.Forms.ToolStripButton m_btnExit;
    }
}
