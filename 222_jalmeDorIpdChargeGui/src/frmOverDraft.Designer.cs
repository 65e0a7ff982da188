namespace jalmeDor.Ipd.Charge.Gui
{
    partial class frmOverDraft
    {
        /// <summary>
        /// 必需的設計師變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此方法為設計工具支援所必須 - 請勿使用程式碼編輯器
        /// 修改此方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverDraft));
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_dgvPatientInfo = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.colPatientNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBedNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChargeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrepay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverDraft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel3 = new jalmeDor.Base.Control.UCPanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInPatientId = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtRemain = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmdClose = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdSet = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdHistory = new jalmeDor.Base.Control.UCButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cboInStatu = new jalmeDor.Base.Control.UCComboBoxEx();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblArea = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtPatient = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_lblPatient = new System.Windows.Forms.Label();
            this.m_cboStatus = new jalmeDor.Base.Control.UCComboBoxEx();
            this.m_pnlEnd = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtpEnd2 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_dtpEnd1 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_pnlSet = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpSet2 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_dtpSet1 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_chkSet = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.m_chkEnd = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_pnlEnd.SuspendLayout();
            this.m_pnlSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_dgvPatientInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(5, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1234, 429);
            this.panel2.TabIndex = 1;
            // 
            // m_dgvPatientInfo
            // 
            this.m_dgvPatientInfo.AllowUserToAddRows = false;
            this.m_dgvPatientInfo.AllowUserToDeleteRows = false;
            this.m_dgvPatientInfo.AllowUserToResizeRows = false;
            this.m_dgvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvPatientInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvPatientInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvPatientInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPatientInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPatientNo,
            this.colName,
            this.colBedNo,
            this.colSex,
            this.colCaseDoctor,
            this.colChargeType,
            this.colPrepay,
            this.colTotalUse,
            this.colRemain,
            this.colOverDraft,
            this.colRemart,
            this.colEndDate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvPatientInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPatientInfo.EnableHeadersVisualStyles = false;
            this.m_dgvPatientInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dgvPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dgvPatientInfo.MultiSelect = false;
            this.m_dgvPatientInfo.Name = "m_dgvPatientInfo";
            this.m_dgvPatientInfo.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dgvPatientInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvPatientInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvPatientInfo.RowHeadersVisible = false;
            this.m_dgvPatientInfo.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_dgvPatientInfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvPatientInfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_dgvPatientInfo.RowTemplate.Height = 26;
            this.m_dgvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPatientInfo.Size = new System.Drawing.Size(1234, 429);
            this.m_dgvPatientInfo.TabIndex = 0;
            this.m_dgvPatientInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvPatientInfo_CellDoubleClick);
            this.m_dgvPatientInfo.SelectionChanged += new System.EventHandler(this.m_dgvPatientInfo_SelectionChanged);
            // 
            // colPatientNo
            // 
            this.colPatientNo.HeaderText = "住院号";
            this.colPatientNo.Name = "colPatientNo";
            this.colPatientNo.ReadOnly = true;
            this.colPatientNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName
            // 
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 80;
            // 
            // colBedNo
            // 
            this.colBedNo.HeaderText = "床号";
            this.colBedNo.Name = "colBedNo";
            this.colBedNo.ReadOnly = true;
            this.colBedNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBedNo.Width = 50;
            // 
            // colSex
            // 
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSex.Width = 50;
            // 
            // colCaseDoctor
            // 
            this.colCaseDoctor.HeaderText = "主治医生";
            this.colCaseDoctor.Name = "colCaseDoctor";
            this.colCaseDoctor.ReadOnly = true;
            this.colCaseDoctor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCaseDoctor.Width = 80;
            // 
            // colChargeType
            // 
            this.colChargeType.HeaderText = "费别";
            this.colChargeType.Name = "colChargeType";
            this.colChargeType.ReadOnly = true;
            this.colChargeType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChargeType.Width = 80;
            // 
            // colPrepay
            // 
            this.colPrepay.HeaderText = "预交金";
            this.colPrepay.Name = "colPrepay";
            this.colPrepay.ReadOnly = true;
            this.colPrepay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrepay.Width = 80;
            // 
            // colTotalUse
            // 
            this.colTotalUse.HeaderText = "总费用(选中后显示)";
            this.colTotalUse.Name = "colTotalUse";
            this.colTotalUse.ReadOnly = true;
            this.colTotalUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemain
            // 
            this.colRemain.HeaderText = "结余(选中后显示)";
            this.colRemain.Name = "colRemain";
            this.colRemain.ReadOnly = true;
            this.colRemain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colOverDraft
            // 
            this.colOverDraft.HeaderText = "允许透支额";
            this.colOverDraft.Name = "colOverDraft";
            this.colOverDraft.ReadOnly = true;
            this.colOverDraft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOverDraft.Width = 95;
            // 
            // colRemart
            // 
            this.colRemart.HeaderText = "透支理由";
            this.colRemart.Name = "colRemart";
            this.colRemart.ReadOnly = true;
            this.colRemart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRemart.Width = 220;
            // 
            // colEndDate
            // 
            this.colEndDate.HeaderText = "终止日期";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 160;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_pnlEnd);
            this.panel1.Controls.Add(this.m_pnlSet);
            this.panel1.Controls.Add(this.m_chkSet);
            this.panel1.Controls.Add(this.m_chkEnd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1234, 92);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel3.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtInPatientId);
            this.panel3.Controls.Add(this.m_txtRemain);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.m_cmdClose);
            this.panel3.Controls.Add(this.m_cmdRefresh);
            this.panel3.Controls.Add(this.m_cmdSet);
            this.panel3.Controls.Add(this.m_cmdHistory);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cboInStatu);
            this.panel3.Controls.Add(this.m_txtArea);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.m_lblArea);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.m_txtPatient);
            this.panel3.Controls.Add(this.m_lblPatient);
            this.panel3.Controls.Add(this.m_cboStatus);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1234, 46);
            this.panel3.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.label7.Location = new System.Drawing.Point(903, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 27);
            this.label7.TabIndex = 20;
            // 
            // txtInPatientId
            // 
            this.txtInPatientId.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtInPatientId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInPatientId.BorderWidth = 1;
            this.txtInPatientId.EmptyTextTip = null;
            this.txtInPatientId.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtInPatientId.Location = new System.Drawing.Point(196, 11);
            this.txtInPatientId.Name = "txtInPatientId";
            this.txtInPatientId.Size = new System.Drawing.Size(96, 25);
            this.txtInPatientId.TabIndex = 3;
            this.txtInPatientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInPatientId_KeyDown);
            // 
            // m_txtRemain
            // 
            this.m_txtRemain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRemain.BorderWidth = 1;
            this.m_txtRemain.EmptyTextTip = null;
            this.m_txtRemain.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtRemain.Location = new System.Drawing.Point(339, 11);
            this.m_txtRemain.Name = "m_txtRemain";
            this.m_txtRemain.Size = new System.Drawing.Size(77, 25);
            this.m_txtRemain.TabIndex = 5;
            this.m_txtRemain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtRemain_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(145, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 19);
            this.label6.TabIndex = 2;
            this.label6.Text = "住院号";
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ExitEx;
            this.m_cmdClose.ConerRadius = 5;
            this.m_cmdClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cmdClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClose.Image")));
            this.m_cmdClose.ImageNameDefalut = "关闭";
            this.m_cmdClose.ImageNameMouseMove = "关闭";
            this.m_cmdClose.IsRadius = true;
            this.m_cmdClose.IsShowRect = true;
            this.m_cmdClose.Location = new System.Drawing.Point(1121, 6);
            this.m_cmdClose.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdClose.RectWidth = 1;
            this.m_cmdClose.Size = new System.Drawing.Size(91, 35);
            this.m_cmdClose.TabIndex = 19;
            this.m_cmdClose.Text = "退出(&E)";
            this.m_cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdClose.UseVisualStyleBackColor = false;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdRefresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Search;
            this.m_cmdRefresh.ConerRadius = 5;
            this.m_cmdRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRefresh.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdRefresh.ForeColor = System.Drawing.Color.White;
            this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
            this.m_cmdRefresh.ImageNameDefalut = "查询_白色";
            this.m_cmdRefresh.ImageNameMouseMove = "查询_白色";
            this.m_cmdRefresh.IsRadius = true;
            this.m_cmdRefresh.IsShowRect = true;
            this.m_cmdRefresh.Location = new System.Drawing.Point(803, 6);
            this.m_cmdRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.m_cmdRefresh.RectWidth = 1;
            this.m_cmdRefresh.Size = new System.Drawing.Size(92, 35);
            this.m_cmdRefresh.TabIndex = 16;
            this.m_cmdRefresh.Text = "查询(&Q)";
            this.m_cmdRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRefresh.UseVisualStyleBackColor = false;
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // m_cmdSet
            // 
            this.m_cmdSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdSet.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ExitEx;
            this.m_cmdSet.ConerRadius = 5;
            this.m_cmdSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cmdSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSet.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSet.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSet.Image")));
            this.m_cmdSet.ImageNameDefalut = "设置";
            this.m_cmdSet.ImageNameMouseMove = "设置";
            this.m_cmdSet.IsRadius = true;
            this.m_cmdSet.IsShowRect = true;
            this.m_cmdSet.Location = new System.Drawing.Point(1027, 6);
            this.m_cmdSet.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdSet.Name = "m_cmdSet";
            this.m_cmdSet.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdSet.RectWidth = 1;
            this.m_cmdSet.Size = new System.Drawing.Size(90, 35);
            this.m_cmdSet.TabIndex = 17;
            this.m_cmdSet.Text = "设置(&S)";
            this.m_cmdSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSet.UseVisualStyleBackColor = false;
            this.m_cmdSet.Click += new System.EventHandler(this.m_cmdSet_Click);
            // 
            // m_cmdHistory
            // 
            this.m_cmdHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdHistory.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ExitEx;
            this.m_cmdHistory.ConerRadius = 5;
            this.m_cmdHistory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cmdHistory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdHistory.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdHistory.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdHistory.Image")));
            this.m_cmdHistory.ImageNameDefalut = "金额";
            this.m_cmdHistory.ImageNameMouseMove = "金额";
            this.m_cmdHistory.IsRadius = true;
            this.m_cmdHistory.IsShowRect = true;
            this.m_cmdHistory.Location = new System.Drawing.Point(904, 6);
            this.m_cmdHistory.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_cmdHistory.Name = "m_cmdHistory";
            this.m_cmdHistory.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdHistory.RectWidth = 1;
            this.m_cmdHistory.Size = new System.Drawing.Size(119, 35);
            this.m_cmdHistory.TabIndex = 18;
            this.m_cmdHistory.Text = "透支历史(&H)";
            this.m_cmdHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdHistory.UseVisualStyleBackColor = false;
            this.m_cmdHistory.Click += new System.EventHandler(this.m_cmdHistory_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "余额 <";
            // 
            // cboInStatu
            // 
            this.cboInStatu.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cboInStatu.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cboInStatu.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cboInStatu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboInStatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInStatu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboInStatu.FormattingEnabled = true;
            this.cboInStatu.Location = new System.Drawing.Point(604, 11);
            this.cboInStatu.Name = "cboInStatu";
            this.cboInStatu.Size = new System.Drawing.Size(68, 26);
            this.cboInStatu.TabIndex = 9;
            // 
            // m_txtArea
            // 
            this.m_txtArea.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtArea.Location = new System.Drawing.Point(43, 11);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(96, 25);
            this.m_txtArea.TabIndex = 1;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(537, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 8;
            this.label5.Text = "在院状态";
            // 
            // m_lblArea
            // 
            this.m_lblArea.AutoSize = true;
            this.m_lblArea.Location = new System.Drawing.Point(5, 15);
            this.m_lblArea.Name = "m_lblArea";
            this.m_lblArea.Size = new System.Drawing.Size(35, 19);
            this.m_lblArea.TabIndex = 0;
            this.m_lblArea.Text = "科室";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(676, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 19);
            this.label4.TabIndex = 10;
            this.label4.Text = "透支状态";
            // 
            // m_txtPatient
            // 
            this.m_txtPatient.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtPatient.Location = new System.Drawing.Point(460, 11);
            this.m_txtPatient.Name = "m_txtPatient";
            this.m_txtPatient.Size = new System.Drawing.Size(77, 25);
            this.m_txtPatient.TabIndex = 7;
            this.m_txtPatient.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtPatient_m_evtFindItem);
            this.m_txtPatient.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtPatient_m_evtSelectItem);
            this.m_txtPatient.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtPatient_m_evtInitListView);
            this.m_txtPatient.DoubleClick += new System.EventHandler(this.m_txtPatient_DoubleClick);
            // 
            // m_lblPatient
            // 
            this.m_lblPatient.AutoSize = true;
            this.m_lblPatient.Location = new System.Drawing.Point(421, 15);
            this.m_lblPatient.Name = "m_lblPatient";
            this.m_lblPatient.Size = new System.Drawing.Size(35, 19);
            this.m_lblPatient.TabIndex = 6;
            this.m_lblPatient.Text = "病人";
            // 
            // m_cboStatus
            // 
            this.m_cboStatus.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cboStatus.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.m_cboStatus.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.m_cboStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStatus.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cboStatus.FormattingEnabled = true;
            this.m_cboStatus.Items.AddRange(new object[] {
            "全部",
            "有效",
            "终止"});
            this.m_cboStatus.Location = new System.Drawing.Point(743, 11);
            this.m_cboStatus.Name = "m_cboStatus";
            this.m_cboStatus.Size = new System.Drawing.Size(54, 26);
            this.m_cboStatus.TabIndex = 11;
            this.m_cboStatus.SelectedIndexChanged += new System.EventHandler(this.m_cboStatus_SelectedIndexChanged);
            // 
            // m_pnlEnd
            // 
            this.m_pnlEnd.Controls.Add(this.label3);
            this.m_pnlEnd.Controls.Add(this.m_dtpEnd2);
            this.m_pnlEnd.Controls.Add(this.m_dtpEnd1);
            this.m_pnlEnd.Enabled = false;
            this.m_pnlEnd.Location = new System.Drawing.Point(521, 49);
            this.m_pnlEnd.Name = "m_pnlEnd";
            this.m_pnlEnd.Size = new System.Drawing.Size(338, 36);
            this.m_pnlEnd.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(157, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "至";
            // 
            // m_dtpEnd2
            // 
            this.m_dtpEnd2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpEnd2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpEnd2.Location = new System.Drawing.Point(183, 7);
            this.m_dtpEnd2.Name = "m_dtpEnd2";
            this.m_dtpEnd2.Size = new System.Drawing.Size(145, 25);
            this.m_dtpEnd2.TabIndex = 2;
            // 
            // m_dtpEnd1
            // 
            this.m_dtpEnd1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpEnd1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpEnd1.Location = new System.Drawing.Point(9, 7);
            this.m_dtpEnd1.Name = "m_dtpEnd1";
            this.m_dtpEnd1.Size = new System.Drawing.Size(145, 25);
            this.m_dtpEnd1.TabIndex = 0;
            // 
            // m_pnlSet
            // 
            this.m_pnlSet.Controls.Add(this.label2);
            this.m_pnlSet.Controls.Add(this.m_dtpSet2);
            this.m_pnlSet.Controls.Add(this.m_dtpSet1);
            this.m_pnlSet.Enabled = false;
            this.m_pnlSet.Location = new System.Drawing.Point(93, 49);
            this.m_pnlSet.Name = "m_pnlSet";
            this.m_pnlSet.Size = new System.Drawing.Size(338, 36);
            this.m_pnlSet.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "至";
            // 
            // m_dtpSet2
            // 
            this.m_dtpSet2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpSet2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpSet2.Location = new System.Drawing.Point(180, 6);
            this.m_dtpSet2.Name = "m_dtpSet2";
            this.m_dtpSet2.Size = new System.Drawing.Size(144, 25);
            this.m_dtpSet2.TabIndex = 2;
            // 
            // m_dtpSet1
            // 
            this.m_dtpSet1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpSet1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpSet1.Location = new System.Drawing.Point(8, 6);
            this.m_dtpSet1.Name = "m_dtpSet1";
            this.m_dtpSet1.Size = new System.Drawing.Size(144, 25);
            this.m_dtpSet1.TabIndex = 0;
            // 
            // m_chkSet
            // 
            this.m_chkSet.AutoSize = true;
            this.m_chkSet.BackColor = System.Drawing.Color.Transparent;
            this.m_chkSet.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_chkSet.Location = new System.Drawing.Point(12, 58);
            this.m_chkSet.Name = "m_chkSet";
            this.m_chkSet.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkSet.Size = new System.Drawing.Size(84, 24);
            this.m_chkSet.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkSet.TabIndex = 12;
            this.m_chkSet.Text = "设定时间";
            this.m_chkSet.UseVisualStyleBackColor = true;
            this.m_chkSet.CheckedChanged += new System.EventHandler(this.m_chkSet_CheckedChanged);
            // 
            // m_chkEnd
            // 
            this.m_chkEnd.AutoSize = true;
            this.m_chkEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_chkEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_chkEnd.Location = new System.Drawing.Point(442, 58);
            this.m_chkEnd.Name = "m_chkEnd";
            this.m_chkEnd.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkEnd.Size = new System.Drawing.Size(84, 24);
            this.m_chkEnd.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkEnd.TabIndex = 14;
            this.m_chkEnd.Text = "终止时间";
            this.m_chkEnd.UseVisualStyleBackColor = true;
            this.m_chkEnd.CheckedChanged += new System.EventHandler(this.m_chkEnd_CheckedChanged);
            // 
            // frmOverDraft
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1244, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmOverDraft";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "病人费用透支设置";
            this.Load += new System.EventHandler(this.frmOverDraft_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.m_pnlEnd.ResumeLayout(false);
            this.m_pnlEnd.PerformLayout();
            this.m_pnlSet.ResumeLayout(false);
            this.m_pnlSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private jalmeDor.Base.Control.UCPanelEx panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label m_lblArea;
        private System.Windows.Forms.Label m_lblPatient;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCButtonEx m_cmdSet;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtPatient;
        internal jalmeDor.Base.Control.UCDataGridViewEx m_dgvPatientInfo;
        private jalmeDor.Base.Control.UCButtonEx m_cmdHistory;
        private jalmeDor.Base.Control.UCButtonEx m_cmdRefresh;
        private System.Windows.Forms.Panel m_pnlSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel m_pnlEnd;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx m_cmdClose;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpSet2;
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpSet1;
        internal jalmeDor.Base.Control.UCCheckBoxEx m_chkSet;
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpEnd2;
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpEnd1;
        internal jalmeDor.Base.Control.UCCheckBoxEx m_chkEnd;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboStatus;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtRemain;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Control.UCComboBoxEx cboInStatu;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.UCTextBoxEx txtInPatientId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPatientNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBedNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaseDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChargeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrepay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemain;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverDraft;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private jalmeDor.Base.Control.UCPanelEx panel3;
        private System.Windows.Forms.Label label7;
    }
}
