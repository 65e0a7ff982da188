namespace jalmeDor.Ipd.Bed.Gui
{
    partial class frmBedAppointment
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBedAppointment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvUnUsedBed = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.deptname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bedcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnRefreshBed = new jalmeDor.Base.Control.UCButtonEx();
            this.txtDeptFilter = new TextBoxPlaceholderEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.txtSearchText = new TextBoxPlaceholderEx();
            this.label6 = new System.Windows.Forms.Label();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.lblDisplayTips = new System.Windows.Forms.Label();
            this.btnCancelComfirm = new jalmeDor.Base.Control.UCButtonEx();
            this.btnPrint = new jalmeDor.Base.Control.UCButtonEx();
            this.btnNoBed = new jalmeDor.Base.Control.UCButtonEx();
            this.btnComfirm = new jalmeDor.Base.Control.UCButtonEx();
            this.btnUergyAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndTime = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.dtpBeginTime = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.cboPatient = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboStatus = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvBedAppDatas = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.patientname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indeptname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opdoctorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applydat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comfirmdat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opdiag_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memo_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISURGENT_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISBEDLESS_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inpatstatusdec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bihdeptname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bedstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new jalmeDor.Base.Control.CollapsibleSplitter();
            this.bedUnUsedtimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnUsedBed)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBedAppDatas)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.dgvUnUsedBed);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(1038, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(283, 671);
            this.panel1.TabIndex = 999;
            // 
            // dgvUnUsedBed
            // 
            this.dgvUnUsedBed.AllowUserToAddRows = false;
            this.dgvUnUsedBed.AllowUserToDeleteRows = false;
            this.dgvUnUsedBed.AllowUserToResizeRows = false;
            this.dgvUnUsedBed.BackgroundColor = System.Drawing.Color.White;
            this.dgvUnUsedBed.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnUsedBed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUnUsedBed.ColumnHeadersHeight = 30;
            this.dgvUnUsedBed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUnUsedBed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deptname,
            this.bedcount});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUnUsedBed.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUnUsedBed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnUsedBed.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvUnUsedBed.EnableHeadersVisualStyles = false;
            this.dgvUnUsedBed.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvUnUsedBed.Location = new System.Drawing.Point(0, 41);
            this.dgvUnUsedBed.MultiSelect = false;
            this.dgvUnUsedBed.Name = "dgvUnUsedBed";
            this.dgvUnUsedBed.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvUnUsedBed.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnUsedBed.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUnUsedBed.RowHeadersVisible = false;
            this.dgvUnUsedBed.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvUnUsedBed.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvUnUsedBed.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dgvUnUsedBed.RowTemplate.Height = 28;
            this.dgvUnUsedBed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnUsedBed.Size = new System.Drawing.Size(283, 630);
            this.dgvUnUsedBed.TabIndex = 1;
            this.dgvUnUsedBed.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUnUsedBed_CellDoubleClick);
            // 
            // deptname
            // 
            this.deptname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deptname.DataPropertyName = "deptname";
            this.deptname.HeaderText = "科室";
            this.deptname.Name = "deptname";
            // 
            // bedcount
            // 
            this.bedcount.DataPropertyName = "bedcount";
            this.bedcount.HeaderText = "空床数";
            this.bedcount.Name = "bedcount";
            this.bedcount.Width = 80;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel4.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel4.Controls.Add(this.btnRefreshBed);
            this.panel4.Controls.Add(this.txtDeptFilter);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(283, 41);
            this.panel4.TabIndex = 0;
            // 
            // btnRefreshBed
            // 
            this.btnRefreshBed.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRefreshBed.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnRefreshBed.ConerRadius = 5;
            this.btnRefreshBed.FlatAppearance.BorderSize = 0;
            this.btnRefreshBed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnRefreshBed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRefreshBed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshBed.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnRefreshBed.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnRefreshBed.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshBed.Image")));
            this.btnRefreshBed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshBed.ImageNameDefalut = "刷新";
            this.btnRefreshBed.ImageNameMouseMove = "刷新";
            this.btnRefreshBed.IsRadius = true;
            this.btnRefreshBed.IsShowRect = true;
            this.btnRefreshBed.Location = new System.Drawing.Point(206, 5);
            this.btnRefreshBed.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRefreshBed.Name = "btnRefreshBed";
            this.btnRefreshBed.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnRefreshBed.RectWidth = 1;
            this.btnRefreshBed.Size = new System.Drawing.Size(65, 32);
            this.btnRefreshBed.TabIndex = 1000;
            this.btnRefreshBed.Text = "刷新";
            this.btnRefreshBed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshBed.UseVisualStyleBackColor = false;
            this.btnRefreshBed.Click += new System.EventHandler(this.btnRefreshBed_Click);
            // 
            // txtDeptFilter
            // 
            this.txtDeptFilter.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDeptFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeptFilter.BorderWidth = 1;
            this.txtDeptFilter.EmptyTextTip = null;
            this.txtDeptFilter.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtDeptFilter.Location = new System.Drawing.Point(44, 8);
            this.txtDeptFilter.Name = "txtDeptFilter";
            this.txtDeptFilter.Placeholder = "科室名称/拼音码";
            this.txtDeptFilter.Size = new System.Drawing.Size(156, 25);
            this.txtDeptFilter.TabIndex = 999;
            this.txtDeptFilter.TextChanged += new System.EventHandler(this.txtDeptFilter_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(3, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 19);
            this.label5.TabIndex = 1;
            this.label5.Text = "检索：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.txtSearchText);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.ucPanelEx1);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dtpEndTime);
            this.panel2.Controls.Add(this.dtpBeginTime);
            this.panel2.Controls.Add(this.cboPatient);
            this.panel2.Controls.Add(this.cboStatus);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1027, 80);
            this.panel2.TabIndex = 0;
            // 
            // txtSearchText
            // 
            this.txtSearchText.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSearchText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchText.BorderWidth = 1;
            this.txtSearchText.EmptyTextTip = null;
            this.txtSearchText.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtSearchText.Location = new System.Drawing.Point(717, 9);
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Placeholder = "姓名/身份证号";
            this.txtSearchText.Size = new System.Drawing.Size(119, 25);
            this.txtSearchText.TabIndex = 1000;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label6.Location = new System.Drawing.Point(671, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 19);
            this.label6.TabIndex = 1001;
            this.label6.Text = "检索：";
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.ucPanelEx1.Controls.Add(this.lblDisplayTips);
            this.ucPanelEx1.Controls.Add(this.btnCancelComfirm);
            this.ucPanelEx1.Controls.Add(this.btnPrint);
            this.ucPanelEx1.Controls.Add(this.btnNoBed);
            this.ucPanelEx1.Controls.Add(this.btnComfirm);
            this.ucPanelEx1.Controls.Add(this.btnUergyAdd);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 41);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(1027, 39);
            this.ucPanelEx1.TabIndex = 8;
            // 
            // lblDisplayTips
            // 
            this.lblDisplayTips.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblDisplayTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblDisplayTips.ForeColor = System.Drawing.Color.DimGray;
            this.lblDisplayTips.Location = new System.Drawing.Point(797, 15);
            this.lblDisplayTips.Name = "lblDisplayTips";
            this.lblDisplayTips.Size = new System.Drawing.Size(225, 19);
            this.lblDisplayTips.TabIndex = 11;
            this.lblDisplayTips.Text = "共0条记录";
            this.lblDisplayTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancelComfirm
            // 
            this.btnCancelComfirm.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancelComfirm.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnCancelComfirm.ConerRadius = 5;
            this.btnCancelComfirm.FlatAppearance.BorderSize = 0;
            this.btnCancelComfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnCancelComfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancelComfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelComfirm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnCancelComfirm.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancelComfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelComfirm.Image")));
            this.btnCancelComfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelComfirm.ImageNameDefalut = "退审";
            this.btnCancelComfirm.ImageNameMouseMove = "退审";
            this.btnCancelComfirm.IsRadius = true;
            this.btnCancelComfirm.IsShowRect = false;
            this.btnCancelComfirm.Location = new System.Drawing.Point(442, 4);
            this.btnCancelComfirm.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancelComfirm.Name = "btnCancelComfirm";
            this.btnCancelComfirm.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancelComfirm.RectWidth = 1;
            this.btnCancelComfirm.Size = new System.Drawing.Size(97, 31);
            this.btnCancelComfirm.TabIndex = 10;
            this.btnCancelComfirm.Text = "撤销审核";
            this.btnCancelComfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelComfirm.UseVisualStyleBackColor = false;
            this.btnCancelComfirm.Click += new System.EventHandler(this.btnCancelComfirm_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnPrint.ConerRadius = 5;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.ImageNameDefalut = "打印";
            this.btnPrint.ImageNameMouseMove = "打印";
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.Location = new System.Drawing.Point(315, 4);
            this.btnPrint.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(121, 31);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "预约凭证重打";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnNoBed
            // 
            this.btnNoBed.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNoBed.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnNoBed.ConerRadius = 5;
            this.btnNoBed.FlatAppearance.BorderSize = 0;
            this.btnNoBed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnNoBed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnNoBed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoBed.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnNoBed.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnNoBed.Image = ((System.Drawing.Image)(resources.GetObject("btnNoBed.Image")));
            this.btnNoBed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNoBed.ImageNameDefalut = "床位";
            this.btnNoBed.ImageNameMouseMove = "床位";
            this.btnNoBed.IsRadius = true;
            this.btnNoBed.IsShowRect = false;
            this.btnNoBed.Location = new System.Drawing.Point(214, 4);
            this.btnNoBed.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnNoBed.Name = "btnNoBed";
            this.btnNoBed.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNoBed.RectWidth = 1;
            this.btnNoBed.Size = new System.Drawing.Size(95, 31);
            this.btnNoBed.TabIndex = 10;
            this.btnNoBed.Text = "无床预约";
            this.btnNoBed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNoBed.UseVisualStyleBackColor = false;
            this.btnNoBed.Click += new System.EventHandler(this.btnNoBed_Click);
            // 
            // btnComfirm
            // 
            this.btnComfirm.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnComfirm.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnComfirm.ConerRadius = 5;
            this.btnComfirm.FlatAppearance.BorderSize = 0;
            this.btnComfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnComfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnComfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComfirm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnComfirm.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnComfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnComfirm.Image")));
            this.btnComfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnComfirm.ImageNameDefalut = "审核";
            this.btnComfirm.ImageNameMouseMove = "审核";
            this.btnComfirm.IsRadius = true;
            this.btnComfirm.IsShowRect = false;
            this.btnComfirm.Location = new System.Drawing.Point(10, 4);
            this.btnComfirm.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnComfirm.Name = "btnComfirm";
            this.btnComfirm.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnComfirm.RectWidth = 1;
            this.btnComfirm.Size = new System.Drawing.Size(71, 31);
            this.btnComfirm.TabIndex = 9;
            this.btnComfirm.Text = "审核";
            this.btnComfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnComfirm.UseVisualStyleBackColor = false;
            this.btnComfirm.Click += new System.EventHandler(this.btnComfirm_Click);
            // 
            // btnUergyAdd
            // 
            this.btnUergyAdd.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUergyAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnUergyAdd.ConerRadius = 5;
            this.btnUergyAdd.FlatAppearance.BorderSize = 0;
            this.btnUergyAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnUergyAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUergyAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUergyAdd.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnUergyAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnUergyAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnUergyAdd.Image")));
            this.btnUergyAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUergyAdd.ImageNameDefalut = "新增";
            this.btnUergyAdd.ImageNameMouseMove = "新增";
            this.btnUergyAdd.IsRadius = true;
            this.btnUergyAdd.IsShowRect = false;
            this.btnUergyAdd.Location = new System.Drawing.Point(87, 4);
            this.btnUergyAdd.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUergyAdd.Name = "btnUergyAdd";
            this.btnUergyAdd.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUergyAdd.RectWidth = 1;
            this.btnUergyAdd.Size = new System.Drawing.Size(121, 31);
            this.btnUergyAdd.TabIndex = 8;
            this.btnUergyAdd.Text = "紧急新增患者";
            this.btnUergyAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUergyAdd.UseVisualStyleBackColor = false;
            this.btnUergyAdd.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.ImageNameDefalut = "";
            this.btnQuery.ImageNameMouseMove = "";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(844, 5);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(68, 32);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(384, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "~";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtpEndTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(404, 9);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(107, 25);
            this.dtpEndTime.TabIndex = 5;
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtpBeginTime.CalendarFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dtpBeginTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBeginTime.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginTime.Location = new System.Drawing.Point(274, 9);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.Size = new System.Drawing.Size(107, 25);
            this.dtpBeginTime.TabIndex = 5;
            // 
            // cboPatient
            // 
            this.cboPatient.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboPatient.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboPatient.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboPatient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboPatient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPatient.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboPatient.FormattingEnabled = true;
            this.cboPatient.Location = new System.Drawing.Point(76, 9);
            this.cboPatient.Name = "cboPatient";
            this.cboPatient.Size = new System.Drawing.Size(121, 26);
            this.cboPatient.TabIndex = 4;
            this.cboPatient.SelectedValueChanged += new System.EventHandler(this.cboPatient_SelectedValueChanged);
            // 
            // cboStatus
            // 
            this.cboStatus.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboStatus.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboStatus.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(562, 9);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(102, 26);
            this.cboStatus.TabIndex = 4;
            this.cboStatus.SelectedValueChanged += new System.EventHandler(this.cboStatus_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label2.Location = new System.Drawing.Point(518, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "状态：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label3.Location = new System.Drawing.Point(204, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "申请日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "患者类别：";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.dgvBedAppDatas);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(3, 83);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1027, 591);
            this.panel3.TabIndex = 2;
            // 
            // dgvBedAppDatas
            // 
            this.dgvBedAppDatas.AllowUserToAddRows = false;
            this.dgvBedAppDatas.AllowUserToDeleteRows = false;
            this.dgvBedAppDatas.AllowUserToResizeRows = false;
            this.dgvBedAppDatas.BackgroundColor = System.Drawing.Color.White;
            this.dgvBedAppDatas.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvBedAppDatas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBedAppDatas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBedAppDatas.ColumnHeadersHeight = 30;
            this.dgvBedAppDatas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBedAppDatas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.patientname,
            this.indeptname,
            this.opdoctorname,
            this.tel,
            this.sex_chr,
            this.age,
            this.applydat,
            this.comfirmdat,
            this.opdiag_vchr,
            this.memo_vchr,
            this.ISURGENT_dec,
            this.ISBEDLESS_dec,
            this.inpatstatusdec,
            this.bihdeptname,
            this.bedstatus});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBedAppDatas.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBedAppDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBedAppDatas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvBedAppDatas.EnableHeadersVisualStyles = false;
            this.dgvBedAppDatas.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvBedAppDatas.Location = new System.Drawing.Point(0, 0);
            this.dgvBedAppDatas.Name = "dgvBedAppDatas";
            this.dgvBedAppDatas.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvBedAppDatas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBedAppDatas.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvBedAppDatas.RowHeadersVisible = false;
            this.dgvBedAppDatas.RowHeadersWidth = 46;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvBedAppDatas.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvBedAppDatas.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dgvBedAppDatas.RowTemplate.Height = 28;
            this.dgvBedAppDatas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBedAppDatas.Size = new System.Drawing.Size(1027, 591);
            this.dgvBedAppDatas.TabIndex = 2;
            this.dgvBedAppDatas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBedAppDatas_CellClick);
            this.dgvBedAppDatas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBedAppDatas_CellDoubleClick);
            this.dgvBedAppDatas.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBedAppDatas_RowPostPaint);
            // 
            // colCheck
            // 
            this.colCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCheck.FalseValue = "F";
            this.colCheck.FillWeight = 30F;
            this.colCheck.Frozen = true;
            this.colCheck.HeaderText = "No";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.TrueValue = "T";
            this.colCheck.Width = 30;
            // 
            // patientname
            // 
            this.patientname.DataPropertyName = "patientname";
            this.patientname.HeaderText = "姓名";
            this.patientname.Name = "patientname";
            this.patientname.Width = 80;
            // 
            // indeptname
            // 
            this.indeptname.DataPropertyName = "indeptname";
            this.indeptname.HeaderText = "申请入住科室";
            this.indeptname.Name = "indeptname";
            // 
            // opdoctorname
            // 
            this.opdoctorname.DataPropertyName = "opdoctorname";
            this.opdoctorname.HeaderText = "门诊申请医生";
            this.opdoctorname.Name = "opdoctorname";
            // 
            // tel
            // 
            this.tel.DataPropertyName = "tel";
            this.tel.HeaderText = "电话号码";
            this.tel.Name = "tel";
            // 
            // sex_chr
            // 
            this.sex_chr.DataPropertyName = "sex_chr";
            this.sex_chr.HeaderText = "性别";
            this.sex_chr.Name = "sex_chr";
            this.sex_chr.Width = 50;
            // 
            // age
            // 
            this.age.DataPropertyName = "age";
            this.age.HeaderText = "年龄";
            this.age.Name = "age";
            this.age.Width = 50;
            // 
            // applydat
            // 
            this.applydat.DataPropertyName = "applydat";
            this.applydat.HeaderText = "登记时间";
            this.applydat.Name = "applydat";
            this.applydat.Width = 150;
            // 
            // comfirmdat
            // 
            this.comfirmdat.DataPropertyName = "comfirmdat";
            this.comfirmdat.HeaderText = "审核时间";
            this.comfirmdat.Name = "comfirmdat";
            this.comfirmdat.Width = 150;
            // 
            // opdiag_vchr
            // 
            this.opdiag_vchr.DataPropertyName = "opdiag_vchr";
            this.opdiag_vchr.HeaderText = "门诊诊断";
            this.opdiag_vchr.Name = "opdiag_vchr";
            this.opdiag_vchr.Visible = false;
            // 
            // memo_vchr
            // 
            this.memo_vchr.DataPropertyName = "memo_vchr";
            this.memo_vchr.HeaderText = "备注";
            this.memo_vchr.Name = "memo_vchr";
            this.memo_vchr.Visible = false;
            // 
            // ISURGENT_dec
            // 
            this.ISURGENT_dec.HeaderText = "紧急新增";
            this.ISURGENT_dec.Name = "ISURGENT_dec";
            this.ISURGENT_dec.Width = 70;
            // 
            // ISBEDLESS_dec
            // 
            this.ISBEDLESS_dec.HeaderText = "无床预约";
            this.ISBEDLESS_dec.Name = "ISBEDLESS_dec";
            this.ISBEDLESS_dec.Width = 70;
            // 
            // inpatstatusdec
            // 
            this.inpatstatusdec.DataPropertyName = "inpatstatusdec";
            this.inpatstatusdec.HeaderText = "入院登记情况";
            this.inpatstatusdec.Name = "inpatstatusdec";
            // 
            // bihdeptname
            // 
            this.bihdeptname.DataPropertyName = "bihdeptname";
            this.bihdeptname.HeaderText = "入院科室";
            this.bihdeptname.Name = "bihdeptname";
            // 
            // bedstatus
            // 
            this.bedstatus.DataPropertyName = "bedcode";
            this.bedstatus.HeaderText = "入院床位";
            this.bedstatus.Name = "bedstatus";
            this.bedstatus.Width = 70;
            // 
            // splitter1
            // 
            this.splitter1.AnimationDelay = 20;
            this.splitter1.AnimationStep = 20;
            this.splitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.splitter1.ControlToHide = this.panel1;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.ExpandParentForm = false;
            this.splitter1.Location = new System.Drawing.Point(1030, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 671);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            this.splitter1.UseAnimations = false;
            this.splitter1.VisualStyle = jalmeDor.Base.Control.VisualStyles.Mozilla;
            // 
            // bedUnUsedtimer
            // 
            this.bedUnUsedtimer.Interval = 60000;
            this.bedUnUsedtimer.Tick += new System.EventHandler(this.bedUnUsedtimer_Tick);
            // 
            // frmBedAppointment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1324, 674);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "frmBedAppointment";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.Text = "住院预约管理界面";
            this.Load += new System.EventHandler(this.frmBedAppointment_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnUsedBed)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ucPanelEx1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBedAppDatas)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx panel4;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Control.UCComboBoxEx cboStatus;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtpEndTime;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtpBeginTime;
        internal jalmeDor.Base.Control.UCComboBoxEx cboPatient;
        internal TextBoxPlaceholderEx txtDeptFilter;
        internal jalmeDor.Base.Control.UCButtonEx btnQuery;
        internal jalmeDor.Base.Control.UCDataGridViewEx dgvBedAppDatas;
        internal jalmeDor.Base.Control.UCDataGridViewEx dgvUnUsedBed;
        private System.Windows.Forms.DataGridViewTextBoxColumn deptname;
        private System.Windows.Forms.DataGridViewTextBoxColumn bedcount;
        internal System.Windows.Forms.Label lblDisplayTips;
        private jalmeDor.Base.Control.CollapsibleSplitter splitter1;
        internal System.Windows.Forms.Timer bedUnUsedtimer;
        internal jalmeDor.Base.Control.UCButtonEx btnCancelComfirm;
        internal jalmeDor.Base.Control.UCButtonEx btnPrint;
        internal jalmeDor.Base.Control.UCButtonEx btnNoBed;
        internal jalmeDor.Base.Control.UCButtonEx btnComfirm;
        internal jalmeDor.Base.Control.UCButtonEx btnUergyAdd;
        internal TextBoxPlaceholderEx txtSearchText;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.UCButtonEx btnRefreshBed;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientname;
        private System.Windows.Forms.DataGridViewTextBoxColumn indeptname;
        private System.Windows.Forms.DataGridViewTextBoxColumn opdoctorname;
        private System.Windows.Forms.DataGridViewTextBoxColumn tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn age;
        private System.Windows.Forms.DataGridViewTextBoxColumn applydat;
        private System.Windows.Forms.DataGridViewTextBoxColumn comfirmdat;
        private System.Windows.Forms.DataGridViewTextBoxColumn opdiag_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn memo_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ISURGENT_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ISBEDLESS_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn inpatstatusdec;
        private System.Windows.Forms.DataGridViewTextBoxColumn bihdeptname;
        private System.Windows.Forms.DataGridViewTextBoxColumn bedstatus;
    }
}
