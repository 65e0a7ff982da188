namespace jalmeDor.Lis.Control.Gui
{
    partial class ctlTochLISViewer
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_tsBar = new System.Windows.Forms.ToolStrip();
            this.m_tsbVisible = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.m_txtPatName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.m_txtCardNo = new System.Windows.Forms.ToolStripTextBox();
            this.ctlGradientPanel2 = new ctlGradientPanel();
            this.m_tabResultView = new ctlCheckResultViewer(this.components);
            this.m_colSplitter = new jalmeDor.Base.Control.CollapsibleSplitter();
            this.ctlGradientPanel1 = new ctlGradientPanel();
            this.m_dgvInvoList = new System.Windows.Forms.DataGridView();
            this.coldiagDept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlGradientPanel3 = new ctlGradientPanel();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.m_tsBar.SuspendLayout();
            this.ctlGradientPanel2.SuspendLayout();
            this.ctlGradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInvoList)).BeginInit();
            this.ctlGradientPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_tsBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(378, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 87);
            this.panel1.TabIndex = 0;
            // 
            // m_tsBar
            // 
            this.m_tsBar.AutoSize = false;
            this.m_tsBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tsBar.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbVisible,
            this.toolStripSeparator1,
            this.m_tsbPrevious,
            this.toolStripSeparator2,
            this.m_tsbNext,
            this.toolStripSeparator3,
            this.m_tsbClose,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.m_txtPatName,
            this.toolStripLabel3,
            this.m_txtCardNo});
            this.m_tsBar.Location = new System.Drawing.Point(0, 0);
            this.m_tsBar.Name = "m_tsBar";
            this.m_tsBar.Size = new System.Drawing.Size(543, 87);
            this.m_tsBar.TabIndex = 0;
            this.m_tsBar.Text = "toolStrip1";
            // 
            // m_tsbVisible
            // 
            this.m_tsbVisible.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tsbVisible.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.ChangePanel2;
            this.m_tsbVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbVisible.Name = "m_tsbVisible";
            this.m_tsbVisible.Size = new System.Drawing.Size(57, 84);
            this.m_tsbVisible.Text = "隐藏";
            this.m_tsbVisible.ToolTipText = "隐藏左边列表";
            this.m_tsbVisible.Click += new System.EventHandler(this.m_tsbVisible_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 87);
            // 
            // m_tsbPrevious
            // 
            this.m_tsbPrevious.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.pre1;
            this.m_tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbPrevious.Name = "m_tsbPrevious";
            this.m_tsbPrevious.Size = new System.Drawing.Size(69, 84);
            this.m_tsbPrevious.Text = "上一项";
            this.m_tsbPrevious.Click += new System.EventHandler(this.m_tsbPrevious_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 87);
            // 
            // m_tsbNext
            // 
            this.m_tsbNext.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.next;
            this.m_tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbNext.Name = "m_tsbNext";
            this.m_tsbNext.Size = new System.Drawing.Size(69, 84);
            this.m_tsbNext.Text = "下一项";
            this.m_tsbNext.Click += new System.EventHandler(this.m_tsbNext_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 87);
            // 
            // m_tsbClose
            // 
            this.m_tsbClose.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tsbClose.Image = global::jalmeDor.Lis.Control.Gui.Properties.Resources.Mac_OS_X_Modern_Icon_13;
            this.m_tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbClose.Name = "m_tsbClose";
            this.m_tsbClose.Size = new System.Drawing.Size(57, 84);
            this.m_tsbClose.Text = "关闭";
            this.m_tsbClose.Click += new System.EventHandler(this.m_tsbClose_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 87);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(89, 84);
            this.toolStripLabel1.Text = "[病人信息]";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(52, 84);
            this.toolStripLabel2.Text = "姓名：";
            // 
            // m_txtPatName
            // 
            this.m_txtPatName.Name = "m_txtPatName";
            this.m_txtPatName.Size = new System.Drawing.Size(100, 21);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(82, 15);
            this.toolStripLabel3.Text = "诊疗卡号：";
            // 
            // m_txtCardNo
            // 
            this.m_txtCardNo.Name = "m_txtCardNo";
            this.m_txtCardNo.Size = new System.Drawing.Size(80, 21);
            // 
            // ctlGradientPanel2
            // 
            this.ctlGradientPanel2.Controls.Add(this.m_tabResultView);
            this.ctlGradientPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlGradientPanel2.Flip = false;
            this.ctlGradientPanel2.FloatingImage = null;
            this.ctlGradientPanel2.GradientAngle = 90;
            this.ctlGradientPanel2.GradientEndColor = System.Drawing.Color.Gray;
            this.ctlGradientPanel2.GradientStartColor = System.Drawing.Color.White;
            this.ctlGradientPanel2.HorizontalFillPercent = 100F;
            this.ctlGradientPanel2.imageXOffset = 0;
            this.ctlGradientPanel2.imageYOffset = 0;
            this.ctlGradientPanel2.Location = new System.Drawing.Point(378, 87);
            this.ctlGradientPanel2.Name = "ctlGradientPanel2";
            this.ctlGradientPanel2.Size = new System.Drawing.Size(543, 415);
            this.ctlGradientPanel2.TabIndex = 6;
            this.ctlGradientPanel2.VerticalFillPercent = 100F;
            // 
            // m_tabResultView
            // 
            this.m_tabResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabResultView.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tabResultView.Location = new System.Drawing.Point(0, 0);
            this.m_tabResultView.M_blnShowDeviceResult = false;
            this.m_tabResultView.M_blnShowHistoryRecord = false;
            this.m_tabResultView.M_intColWidth = new int[] {
        180,
        80,
        110,
        100,
        100,
        80};
            this.m_tabResultView.Name = "m_tabResultView";
            this.m_tabResultView.Size = new System.Drawing.Size(543, 415);
            this.m_tabResultView.TabIndex = 0;
            // 
            // m_colSplitter
            // 
            this.m_colSplitter.AnimationDelay = 20;
            this.m_colSplitter.AnimationStep = 20;
            this.m_colSplitter.BorderStyle3D = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_colSplitter.ControlToHide = this.ctlGradientPanel1;
            this.m_colSplitter.ExpandParentForm = false;
            this.m_colSplitter.Location = new System.Drawing.Point(370, 0);
            this.m_colSplitter.Name = "m_colSplitter";
            this.m_colSplitter.Size = new System.Drawing.Size(8, 502);
            this.m_colSplitter.TabIndex = 5;
            this.m_colSplitter.TabStop = false;
            this.m_colSplitter.UseAnimations = false;
            this.m_colSplitter.VisualStyle = jalmeDor.Base.Control.VisualStyles.XP;
            // 
            // ctlGradientPanel1
            // 
            this.ctlGradientPanel1.BackColor = System.Drawing.Color.White;
            this.ctlGradientPanel1.Controls.Add(this.m_dgvInvoList);
            this.ctlGradientPanel1.Controls.Add(this.ctlGradientPanel3);
            this.ctlGradientPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlGradientPanel1.Flip = false;
            this.ctlGradientPanel1.FloatingImage = null;
            this.ctlGradientPanel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlGradientPanel1.GradientAngle = 90;
            this.ctlGradientPanel1.GradientEndColor = System.Drawing.Color.Gray;
            this.ctlGradientPanel1.GradientStartColor = System.Drawing.Color.White;
            this.ctlGradientPanel1.HorizontalFillPercent = 100F;
            this.ctlGradientPanel1.imageXOffset = 0;
            this.ctlGradientPanel1.imageYOffset = 0;
            this.ctlGradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctlGradientPanel1.Name = "ctlGradientPanel1";
            this.ctlGradientPanel1.Size = new System.Drawing.Size(370, 502);
            this.ctlGradientPanel1.TabIndex = 0;
            this.ctlGradientPanel1.VerticalFillPercent = 100F;
            // 
            // m_dgvInvoList
            // 
            this.m_dgvInvoList.AllowUserToAddRows = false;
            this.m_dgvInvoList.AllowUserToDeleteRows = false;
            this.m_dgvInvoList.AllowUserToResizeColumns = false;
            this.m_dgvInvoList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.SeaShell;
            this.m_dgvInvoList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvInvoList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvInvoList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvInvoList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_dgvInvoList.ColumnHeadersHeight = 35;
            this.m_dgvInvoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvInvoList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coldiagDept,
            this.colRecordDate,
            this.colPatientID,
            this.colAppID,
            this.colPatientName,
            this.colPatientCard});
            this.m_dgvInvoList.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvInvoList.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvInvoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInvoList.Location = new System.Drawing.Point(0, 87);
            this.m_dgvInvoList.MultiSelect = false;
            this.m_dgvInvoList.Name = "m_dgvInvoList";
            this.m_dgvInvoList.ReadOnly = true;
            this.m_dgvInvoList.RowHeadersVisible = false;
            this.m_dgvInvoList.RowTemplate.Height = 46;
            this.m_dgvInvoList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInvoList.Size = new System.Drawing.Size(370, 415);
            this.m_dgvInvoList.TabIndex = 3;
            this.m_dgvInvoList.SelectionChanged += new System.EventHandler(this.m_dgvInvoList_SelectionChanged);
            // 
            // coldiagDept
            // 
            this.coldiagDept.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.coldiagDept.HeaderText = "检验内容";
            this.coldiagDept.Name = "coldiagDept";
            this.coldiagDept.ReadOnly = true;
            this.coldiagDept.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coldiagDept.Width = 200;
            // 
            // colRecordDate
            // 
            this.colRecordDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRecordDate.HeaderText = "报告时间";
            this.colRecordDate.Name = "colRecordDate";
            this.colRecordDate.ReadOnly = true;
            this.colRecordDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRecordDate.Width = 140;
            // 
            // colPatientID
            // 
            this.colPatientID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPatientID.HeaderText = "病人ID";
            this.colPatientID.Name = "colPatientID";
            this.colPatientID.ReadOnly = true;
            this.colPatientID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPatientID.Visible = false;
            this.colPatientID.Width = 90;
            // 
            // colAppID
            // 
            this.colAppID.HeaderText = "申请单号";
            this.colAppID.Name = "colAppID";
            this.colAppID.ReadOnly = true;
            this.colAppID.Visible = false;
            // 
            // colPatientName
            // 
            this.colPatientName.HeaderText = "病人姓名";
            this.colPatientName.Name = "colPatientName";
            this.colPatientName.ReadOnly = true;
            this.colPatientName.Visible = false;
            // 
            // colPatientCard
            // 
            this.colPatientCard.HeaderText = "病人卡号";
            this.colPatientCard.Name = "colPatientCard";
            this.colPatientCard.ReadOnly = true;
            this.colPatientCard.Visible = false;
            // 
            // ctlGradientPanel3
            // 
            this.ctlGradientPanel3.Controls.Add(this.txtCardID);
            this.ctlGradientPanel3.Controls.Add(this.label1);
            this.ctlGradientPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlGradientPanel3.Flip = false;
            this.ctlGradientPanel3.FloatingImage = null;
            this.ctlGradientPanel3.GradientAngle = 90;
            this.ctlGradientPanel3.GradientEndColor = System.Drawing.Color.Gray;
            this.ctlGradientPanel3.GradientStartColor = System.Drawing.Color.White;
            this.ctlGradientPanel3.HorizontalFillPercent = 100F;
            this.ctlGradientPanel3.imageXOffset = 0;
            this.ctlGradientPanel3.imageYOffset = 0;
            this.ctlGradientPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctlGradientPanel3.Name = "ctlGradientPanel3";
            this.ctlGradientPanel3.Size = new System.Drawing.Size(370, 87);
            this.ctlGradientPanel3.TabIndex = 0;
            this.ctlGradientPanel3.VerticalFillPercent = 100F;
            // 
            // txtCardID
            // 
            this.txtCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardID.Location = new System.Drawing.Point(129, 22);
            this.txtCardID.MaxLength = 10;
            this.txtCardID.Multiline = true;
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(203, 42);
            this.txtCardID.TabIndex = 2;
            this.txtCardID.Leave += new System.EventHandler(this.txtCardID_Leave);
            this.txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardID_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("楷体_GB2312", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
            this.label1.Location = new System.Drawing.Point(9, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "请刷卡:";
            // 
            // ctlTochLISViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlGradientPanel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_colSplitter);
            this.Controls.Add(this.ctlGradientPanel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlTochLISViewer";
            this.Size = new System.Drawing.Size(921, 502);
            this.Load += new System.EventHandler(this.ctlTochLISViewer_Load);
            this.panel1.ResumeLayout(false);
            this.m_tsBar.ResumeLayout(false);
            this.m_tsBar.PerformLayout();
            this.ctlGradientPanel2.ResumeLayout(false);
            this.ctlGradientPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInvoList)).EndInit();
            this.ctlGradientPanel3.ResumeLayout(false);
            this.ctlGradientPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ctlGradientPanel ctlGradientPanel1;
        private jalmeDor.Base.Control.CollapsibleSplitter m_colSplitter;
        private ctlGradientPanel ctlGradientPanel2;
        private ctlGradientPanel ctlGradientPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCardID;
        internal System.Windows.Forms.DataGridView m_dgvInvoList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip m_tsBar;
        private System.Windows.Forms.ToolStripButton m_tsbVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_tsbPrevious;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_tsbNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_tsbClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox m_txtPatName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox m_txtCardNo;
        private ctlCheckResultViewer m_tabResultView;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldiagDept;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAppID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatientCard;
    }
}
