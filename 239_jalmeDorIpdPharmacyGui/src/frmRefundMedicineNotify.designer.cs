namespace jalmeDor.Ipd.Pharmacy.Gui
{
    partial class frmRefundMedicineNotify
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRefundMedicineNotify));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ToolTripBar = new System.Windows.Forms.BindingNavigator(this.components);
            this.m_btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnMinwindow = new System.Windows.Forms.ToolStripButton();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_miRefreshData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_miCheckRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_miOpenWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dgvNotifyDetail = new jalmeDor.Base.Control.ctlDataGridView_EnterAsTab();
            this.m_dgvChkSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvNurserUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn140 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn161 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn141 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn150 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTripBar)).BeginInit();
            this.ToolTripBar.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvNotifyDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolTripBar
            // 
            this.ToolTripBar.AddNewItem = null;
            this.ToolTripBar.AutoSize = false;
            this.ToolTripBar.CountItem = null;
            this.ToolTripBar.DeleteItem = null;
            this.ToolTripBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnRefresh,
            this.toolStripSeparator30,
            this.m_btnMinwindow});
            this.ToolTripBar.Location = new System.Drawing.Point(0, 0);
            this.ToolTripBar.MoveFirstItem = null;
            this.ToolTripBar.MoveLastItem = null;
            this.ToolTripBar.MoveNextItem = null;
            this.ToolTripBar.MovePreviousItem = null;
            this.ToolTripBar.Name = "ToolTripBar";
            this.ToolTripBar.PositionItem = null;
            this.ToolTripBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ToolTripBar.Size = new System.Drawing.Size(460, 29);
            this.ToolTripBar.TabIndex = 77;
            this.ToolTripBar.Text = "bindingNavigator1";
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_btnRefresh.Image")));
            this.m_btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(91, 26);
            this.m_btnRefresh.Text = "手动刷新(&R)";
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 29);
            // 
            // m_btnMinwindow
            // 
            this.m_btnMinwindow.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMinwindow.Image")));
            this.m_btnMinwindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnMinwindow.Name = "m_btnMinwindow";
            this.m_btnMinwindow.Size = new System.Drawing.Size(103, 26);
            this.m_btnMinwindow.Text = "最小化窗口(&C)";
            this.m_btnMinwindow.Click += new System.EventHandler(this.m_btnMinwindow_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miRefreshData,
            this.toolStripMenuItem1,
            this.m_miCheckRead,
            this.toolStripSeparator2,
            this.m_miOpenWindow,
            this.toolStripSeparator1,
            this.m_miClose});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(131, 110);
            // 
            // m_miRefreshData
            // 
            this.m_miRefreshData.Image = ((System.Drawing.Image)(resources.GetObject("m_miRefreshData.Image")));
            this.m_miRefreshData.Name = "m_miRefreshData";
            this.m_miRefreshData.Size = new System.Drawing.Size(130, 22);
            this.m_miRefreshData.Text = "刷新数据";
            this.m_miRefreshData.Click += new System.EventHandler(this.m_miRefreshData_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // m_miCheckRead
            // 
            this.m_miCheckRead.Image = ((System.Drawing.Image)(resources.GetObject("m_miCheckRead.Image")));
            this.m_miCheckRead.Name = "m_miCheckRead";
            this.m_miCheckRead.Size = new System.Drawing.Size(130, 22);
            this.m_miCheckRead.Text = "标记已读";
            this.m_miCheckRead.Click += new System.EventHandler(this.m_miCheckRead_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
            // 
            // m_miOpenWindow
            // 
            this.m_miOpenWindow.Image = ((System.Drawing.Image)(resources.GetObject("m_miOpenWindow.Image")));
            this.m_miOpenWindow.Name = "m_miOpenWindow";
            this.m_miOpenWindow.Size = new System.Drawing.Size(130, 22);
            this.m_miOpenWindow.Text = "打开主界面";
            this.m_miOpenWindow.Click += new System.EventHandler(this.m_miOpenWindow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(127, 6);
            // 
            // m_miClose
            // 
            this.m_miClose.Image = ((System.Drawing.Image)(resources.GetObject("m_miClose.Image")));
            this.m_miClose.Name = "m_miClose";
            this.m_miClose.Size = new System.Drawing.Size(130, 22);
            this.m_miClose.Text = "关闭窗口";
            this.m_miClose.Click += new System.EventHandler(this.m_miClose_Click);
            // 
            // m_dgvNotifyDetail
            // 
            this.m_dgvNotifyDetail.AllowUserToAddRows = false;
            this.m_dgvNotifyDetail.AllowUserToDeleteRows = false;
            this.m_dgvNotifyDetail.AllowUserToOrderColumns = true;
            this.m_dgvNotifyDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Snow;
            this.m_dgvNotifyDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvNotifyDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvNotifyDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvNotifyDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvNotifyDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvNotifyDetail.ColumnHeadersHeight = 28;
            this.m_dgvNotifyDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvNotifyDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvChkSelected,
            this.m_dgvNurserUnitName,
            this.dataGridViewTextBoxColumn140,
            this.dataGridViewTextBoxColumn161,
            this.dataGridViewTextBoxColumn141,
            this.dataGridViewTextBoxColumn150});
            this.m_dgvNotifyDetail.ContextMenuStrip = this.contextMenuStrip;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Crimson;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvNotifyDetail.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvNotifyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvNotifyDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvNotifyDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_dgvNotifyDetail.Location = new System.Drawing.Point(0, 29);
            this.m_dgvNotifyDetail.Margin = new System.Windows.Forms.Padding(0);
            this.m_dgvNotifyDetail.Name = "m_dgvNotifyDetail";
            this.m_dgvNotifyDetail.RowHeadersVisible = false;
            this.m_dgvNotifyDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dgvNotifyDetail.RowTemplate.Height = 23;
            this.m_dgvNotifyDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvNotifyDetail.Size = new System.Drawing.Size(460, 544);
            this.m_dgvNotifyDetail.TabIndex = 78;
            this.m_dgvNotifyDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvNotifyDetail_CellDoubleClick);
            // 
            // m_dgvChkSelected
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvChkSelected.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvChkSelected.HeaderText = "No.";
            this.m_dgvChkSelected.Name = "m_dgvChkSelected";
            this.m_dgvChkSelected.ReadOnly = true;
            this.m_dgvChkSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvChkSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvChkSelected.Width = 30;
            // 
            // m_dgvNurserUnitName
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvNurserUnitName.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvNurserUnitName.HeaderText = "护理单元名称";
            this.m_dgvNurserUnitName.Name = "m_dgvNurserUnitName";
            this.m_dgvNurserUnitName.ReadOnly = true;
            this.m_dgvNurserUnitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvNurserUnitName.Width = 115;
            // 
            // dataGridViewTextBoxColumn140
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn140.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn140.HeaderText = "床";
            this.dataGridViewTextBoxColumn140.Name = "dataGridViewTextBoxColumn140";
            this.dataGridViewTextBoxColumn140.ReadOnly = true;
            this.dataGridViewTextBoxColumn140.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn140.Width = 26;
            // 
            // dataGridViewTextBoxColumn161
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn161.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn161.HeaderText = "住院号";
            this.dataGridViewTextBoxColumn161.Name = "dataGridViewTextBoxColumn161";
            this.dataGridViewTextBoxColumn161.ReadOnly = true;
            this.dataGridViewTextBoxColumn161.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn161.Width = 55;
            // 
            // dataGridViewTextBoxColumn141
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn141.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn141.HeaderText = "姓名";
            this.dataGridViewTextBoxColumn141.Name = "dataGridViewTextBoxColumn141";
            this.dataGridViewTextBoxColumn141.ReadOnly = true;
            this.dataGridViewTextBoxColumn141.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn141.Width = 60;
            // 
            // dataGridViewTextBoxColumn150
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Crimson;
            this.dataGridViewTextBoxColumn150.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn150.HeaderText = "退药申请时间";
            this.dataGridViewTextBoxColumn150.Name = "dataGridViewTextBoxColumn150";
            this.dataGridViewTextBoxColumn150.ReadOnly = true;
            this.dataGridViewTextBoxColumn150.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn150.Width = 145;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // frmRefundMedicineNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 573);
            this.Controls.Add(this.m_dgvNotifyDetail);
            this.Controls.Add(this.ToolTripBar);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRefundMedicineNotify";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退药通知窗口";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRefundMedicineNotify_FormClosing);
            this.Load += new System.EventHandler(this.frmRefundMedicineNotify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTripBar)).EndInit();
            this.ToolTripBar.ResumeLayout(false);
            this.ToolTripBar.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvNotifyDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.BindingNavigator ToolTripBar;
        internal System.Windows.Forms.ToolStripButton m_btnRefresh;
        internal System.Windows.Forms.ToolStripButton m_btnMinwindow;
        internal jalmeDor.Base.Control.ctlDataGridView_EnterAsTab m_dgvNotifyDetail;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        internal System.Windows.Forms.NotifyIcon notifyIcon;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem m_miRefreshData;
        internal System.Windows.Forms.ToolStripMenuItem m_miOpenWindow;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem m_miClose;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_miCheckRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvChkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvNurserUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn140;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn161;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn141;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn150;
    }
}
