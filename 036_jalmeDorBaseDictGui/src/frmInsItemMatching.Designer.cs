namespace jalmeDor.Base.Dict.Gui
{
    partial class frmInsItemMatching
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsItemMatching));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvInsItems = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.colybbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colybmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUNIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYLBXBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colREMARK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new jalmeDor.Base.Control.UCPanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLoadYBItem = new jalmeDor.Base.Control.UCButtonEx();
            this.txtYBCharge = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.m_btnSet = new jalmeDor.Base.Control.UCButtonEx();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtOldValue = new jalmeDor.Base.Control.UCTextBoxEx();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvItems = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.colItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInsYBbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colinsybmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtContent = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_cmbType = new jalmeDor.Base.Control.exComboBox();
            this.m_rbtDone = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.label5 = new System.Windows.Forms.Label();
            this.m_rbtNotDone = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.m_rbtAll = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.tabControl1 = new jalmeDor.Base.Control.UCTabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvInsDict = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.inscode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ucTextBoxEx1 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.ucButtonEx2 = new jalmeDor.Base.Control.UCButtonEx();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDictMatched = new jalmeDor.Base.Control.UCTextBoxEx();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ucPanelEx3 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel12 = new System.Windows.Forms.Panel();
            this.dgvHISDict = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.hisid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hisname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insHiscode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inshisname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx4 = new jalmeDor.Base.Control.UCPanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ucTextBoxEx3 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.btnRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.cboYBDictType = new jalmeDor.Base.Control.exComboBox();
            this.ucRadioButtonEx1 = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.label17 = new System.Windows.Forms.Label();
            this.ucRadioButtonEx2 = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.label18 = new System.Windows.Forms.Label();
            this.ucRadioButtonEx3 = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.dgvInsDataSetting = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.YY_ITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_BWM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_PZWH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_YPZCMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_YPZCJX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_YPZCGG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_BZGZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_JJDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_SCDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_JHJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YB_LSJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel14 = new jalmeDor.Base.Control.UCPanelEx();
            this.txtLSJG = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label30 = new System.Windows.Forms.Label();
            this.txtYPZCGG = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label24 = new System.Windows.Forms.Label();
            this.txtJHJG = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label25 = new System.Windows.Forms.Label();
            this.txtYPZCJX = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSCDW = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label27 = new System.Windows.Forms.Label();
            this.txtYPZCMC = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label28 = new System.Windows.Forms.Label();
            this.txtJJDW = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label23 = new System.Windows.Forms.Label();
            this.txtYPBWM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPZWH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBZGZ = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label20 = new System.Windows.Forms.Label();
            this.txtYPMLBM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label19 = new System.Windows.Forms.Label();
            this.panel13 = new jalmeDor.Base.Control.UCPanelEx();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label31 = new System.Windows.Forms.Label();
            this.ucButtonEx6 = new jalmeDor.Base.Control.UCButtonEx();
            this.txtContent = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.ucButtonEx5 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucButtonEx4 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucButtonEx3 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsItems)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsDict)).BeginInit();
            this.ucPanelEx2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.ucPanelEx3.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDict)).BeginInit();
            this.ucPanelEx4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsDataSetting)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1270, 505);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(485, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(785, 505);
            this.panel4.TabIndex = 111117;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgvInsItems);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 123);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(785, 382);
            this.panel7.TabIndex = 111116;
            // 
            // dgvInsItems
            // 
            this.dgvInsItems.AllowUserToAddRows = false;
            this.dgvInsItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInsItems.ColumnHeadersHeight = 28;
            this.dgvInsItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colybbm,
            this.colybmc,
            this.colJX,
            this.colJG,
            this.colUNIT,
            this.colDJ,
            this.colYLBXBL,
            this.colREMARK,
            this.colRowid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInsItems.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInsItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsItems.EnableHeadersVisualStyles = false;
            this.dgvInsItems.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsItems.Location = new System.Drawing.Point(0, 0);
            this.dgvInsItems.MultiSelect = false;
            this.dgvInsItems.Name = "dgvInsItems";
            this.dgvInsItems.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsItems.ReadOnly = true;
            this.dgvInsItems.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsItems.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInsItems.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvInsItems.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvInsItems.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvInsItems.RowTemplate.Height = 26;
            this.dgvInsItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsItems.Size = new System.Drawing.Size(785, 382);
            this.dgvInsItems.TabIndex = 10;
            // 
            // colybbm
            // 
            this.colybbm.DataPropertyName = "SSFXMBM";
            this.colybbm.HeaderText = "医保编码";
            this.colybbm.Name = "colybbm";
            this.colybbm.ReadOnly = true;
            // 
            // colybmc
            // 
            this.colybmc.DataPropertyName = "SSFXMMC";
            this.colybmc.HeaderText = "医保项目名称";
            this.colybmc.Name = "colybmc";
            this.colybmc.ReadOnly = true;
            // 
            // colJX
            // 
            this.colJX.DataPropertyName = "JX";
            this.colJX.HeaderText = "剂型";
            this.colJX.Name = "colJX";
            this.colJX.ReadOnly = true;
            // 
            // colJG
            // 
            this.colJG.DataPropertyName = "JG";
            this.colJG.HeaderText = "单价";
            this.colJG.Name = "colJG";
            this.colJG.ReadOnly = true;
            // 
            // colUNIT
            // 
            this.colUNIT.DataPropertyName = "UNIT";
            this.colUNIT.HeaderText = "单位";
            this.colUNIT.Name = "colUNIT";
            this.colUNIT.ReadOnly = true;
            // 
            // colDJ
            // 
            this.colDJ.DataPropertyName = "DJ";
            this.colDJ.HeaderText = "医保类别";
            this.colDJ.Name = "colDJ";
            this.colDJ.ReadOnly = true;
            // 
            // colYLBXBL
            // 
            this.colYLBXBL.DataPropertyName = "YLBXBL";
            this.colYLBXBL.HeaderText = "基本医疗报销比例";
            this.colYLBXBL.Name = "colYLBXBL";
            this.colYLBXBL.ReadOnly = true;
            this.colYLBXBL.Width = 150;
            // 
            // colREMARK
            // 
            this.colREMARK.DataPropertyName = "REMARK";
            this.colREMARK.HeaderText = "说明";
            this.colREMARK.Name = "colREMARK";
            this.colREMARK.ReadOnly = true;
            // 
            // colRowid
            // 
            this.colRowid.DataPropertyName = "rowid";
            this.colRowid.HeaderText = "Rowid";
            this.colRowid.Name = "colRowid";
            this.colRowid.ReadOnly = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel6.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.btnLoadYBItem);
            this.panel6.Controls.Add(this.txtYBCharge);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.m_btnSet);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.m_txtOldValue);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(785, 123);
            this.panel6.TabIndex = 111115;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(3, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(236, 17);
            this.label9.TabIndex = 19;
            this.label9.Text = "选中需要匹配的医保项目后，点击确定设置";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.label7.Location = new System.Drawing.Point(14, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(7, 20);
            this.label7.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.Location = new System.Drawing.Point(22, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "医保收费项目";
            // 
            // btnLoadYBItem
            // 
            this.btnLoadYBItem.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnLoadYBItem.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectAngle;
            this.btnLoadYBItem.ConerRadius = 5;
            this.btnLoadYBItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnLoadYBItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnLoadYBItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadYBItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLoadYBItem.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnLoadYBItem.ImageNameDefalut = "";
            this.btnLoadYBItem.ImageNameMouseMove = "";
            this.btnLoadYBItem.IsRadius = true;
            this.btnLoadYBItem.IsShowRect = true;
            this.btnLoadYBItem.Location = new System.Drawing.Point(588, 72);
            this.btnLoadYBItem.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnLoadYBItem.Name = "btnLoadYBItem";
            this.btnLoadYBItem.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnLoadYBItem.RectWidth = 1;
            this.btnLoadYBItem.Size = new System.Drawing.Size(103, 30);
            this.btnLoadYBItem.TabIndex = 16;
            this.btnLoadYBItem.Text = "加载医保目录";
            this.btnLoadYBItem.UseVisualStyleBackColor = false;
            this.btnLoadYBItem.Click += new System.EventHandler(this.btnLoadYBItem_Click);
            // 
            // txtYBCharge
            // 
            this.txtYBCharge.BackColor = System.Drawing.Color.White;
            this.txtYBCharge.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYBCharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYBCharge.BorderWidth = 1;
            this.txtYBCharge.EmptyTextTip = null;
            this.txtYBCharge.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYBCharge.ForeColor = System.Drawing.Color.Black;
            this.txtYBCharge.Location = new System.Drawing.Point(158, 75);
            this.txtYBCharge.Name = "txtYBCharge";
            this.txtYBCharge.Size = new System.Drawing.Size(420, 25);
            this.txtYBCharge.TabIndex = 15;
            this.txtYBCharge.TextChanged += new System.EventHandler(this.txtYBCharge_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(13, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "已设置医保收费项目编码:";
            // 
            // m_btnSet
            // 
            this.m_btnSet.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnSet.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectAngle;
            this.m_btnSet.ConerRadius = 5;
            this.m_btnSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.m_btnSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSet.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnSet.ImageNameDefalut = "";
            this.m_btnSet.ImageNameMouseMove = "";
            this.m_btnSet.IsRadius = true;
            this.m_btnSet.IsShowRect = true;
            this.m_btnSet.Location = new System.Drawing.Point(588, 34);
            this.m_btnSet.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_btnSet.Name = "m_btnSet";
            this.m_btnSet.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_btnSet.RectWidth = 1;
            this.m_btnSet.Size = new System.Drawing.Size(88, 29);
            this.m_btnSet.TabIndex = 14;
            this.m_btnSet.Text = "确定设置";
            this.m_btnSet.UseVisualStyleBackColor = true;
            this.m_btnSet.Click += new System.EventHandler(this.m_btnSet_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(49, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "医保项目过滤定位:";
            // 
            // m_txtOldValue
            // 
            this.m_txtOldValue.BackColor = System.Drawing.Color.White;
            this.m_txtOldValue.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtOldValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOldValue.BorderWidth = 1;
            this.m_txtOldValue.EmptyTextTip = null;
            this.m_txtOldValue.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOldValue.ForeColor = System.Drawing.Color.Black;
            this.m_txtOldValue.Location = new System.Drawing.Point(158, 38);
            this.m_txtOldValue.Name = "m_txtOldValue";
            this.m_txtOldValue.ReadOnly = true;
            this.m_txtOldValue.Size = new System.Drawing.Size(420, 25);
            this.m_txtOldValue.TabIndex = 13;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Location = new System.Drawing.Point(479, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 505);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 505);
            this.panel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel5.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.ucPanelEx1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(479, 505);
            this.panel5.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvItems);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(479, 381);
            this.panel3.TabIndex = 1;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvItems.ColumnHeadersHeight = 28;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemID,
            this.colItemCode,
            this.colItemName,
            this.colInsYBbm,
            this.colinsybmc});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItems.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.EnableHeadersVisualStyles = false;
            this.dgvItems.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvItems.Location = new System.Drawing.Point(0, 0);
            this.dgvItems.MultiSelect = false;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItems.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvItems.RowHeadersWidth = 46;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvItems.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvItems.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvItems.RowTemplate.Height = 26;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.Size = new System.Drawing.Size(479, 381);
            this.dgvItems.TabIndex = 9;
            this.dgvItems.SelectionChanged += new System.EventHandler(this.dgvItems_SelectionChanged);
            // 
            // colItemID
            // 
            this.colItemID.DataPropertyName = "itemid_chr";
            this.colItemID.HeaderText = "项目ID";
            this.colItemID.Name = "colItemID";
            this.colItemID.ReadOnly = true;
            this.colItemID.Visible = false;
            this.colItemID.Width = 69;
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "itemcode_vchr";
            this.colItemCode.FillWeight = 134.7716F;
            this.colItemCode.HeaderText = "项目编码";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 120;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemname_vchr";
            this.colItemName.FillWeight = 134.7716F;
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 200;
            // 
            // colInsYBbm
            // 
            this.colInsYBbm.DataPropertyName = "SSFXMBM";
            this.colInsYBbm.HeaderText = "医保编码";
            this.colInsYBbm.Name = "colInsYBbm";
            this.colInsYBbm.ReadOnly = true;
            this.colInsYBbm.Width = 120;
            // 
            // colinsybmc
            // 
            this.colinsybmc.DataPropertyName = "SSFXMMC";
            this.colinsybmc.HeaderText = "医保名称";
            this.colinsybmc.Name = "colinsybmc";
            this.colinsybmc.ReadOnly = true;
            this.colinsybmc.Visible = false;
            this.colinsybmc.Width = 80;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Controls.Add(this.label2);
            this.ucPanelEx1.Controls.Add(this.m_txtContent);
            this.ucPanelEx1.Controls.Add(this.m_cmbType);
            this.ucPanelEx1.Controls.Add(this.m_rbtDone);
            this.ucPanelEx1.Controls.Add(this.label5);
            this.ucPanelEx1.Controls.Add(this.m_rbtNotDone);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.m_rbtAll);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(479, 124);
            this.ucPanelEx1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.label3.Location = new System.Drawing.Point(7, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(7, 20);
            this.label3.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(15, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "医院收费项目";
            // 
            // m_txtContent
            // 
            this.m_txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtContent.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtContent.BorderWidth = 1;
            this.m_txtContent.EmptyTextTip = null;
            this.m_txtContent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtContent.Location = new System.Drawing.Point(73, 69);
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new System.Drawing.Size(381, 25);
            this.m_txtContent.TabIndex = 11;
            this.m_txtContent.TextChanged += new System.EventHandler(this.m_txtContent_TextChanged);
            // 
            // m_cmbType
            // 
            this.m_cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbType.Location = new System.Drawing.Point(73, 32);
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Size = new System.Drawing.Size(381, 26);
            this.m_cmbType.TabIndex = 8;
            this.m_cmbType.SelectedIndexChanged += new System.EventHandler(this.m_cmbType_SelectedIndexChanged);
            // 
            // m_rbtDone
            // 
            this.m_rbtDone.AutoSize = true;
            this.m_rbtDone.BackColor = System.Drawing.Color.Transparent;
            this.m_rbtDone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rbtDone.Location = new System.Drawing.Point(30, 98);
            this.m_rbtDone.Name = "m_rbtDone";
            this.m_rbtDone.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rbtDone.Size = new System.Drawing.Size(62, 21);
            this.m_rbtDone.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rbtDone.TabIndex = 10;
            this.m_rbtDone.Text = "已匹配";
            this.m_rbtDone.UseVisualStyleBackColor = true;
            this.m_rbtDone.CheckedChanged += new System.EventHandler(this.m_rbtDone_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(15, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "过滤条件:";
            // 
            // m_rbtNotDone
            // 
            this.m_rbtNotDone.AutoSize = true;
            this.m_rbtNotDone.BackColor = System.Drawing.Color.Transparent;
            this.m_rbtNotDone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rbtNotDone.Location = new System.Drawing.Point(109, 98);
            this.m_rbtNotDone.Name = "m_rbtNotDone";
            this.m_rbtNotDone.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rbtNotDone.Size = new System.Drawing.Size(62, 21);
            this.m_rbtNotDone.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rbtNotDone.TabIndex = 10;
            this.m_rbtNotDone.Text = "未匹配";
            this.m_rbtNotDone.UseVisualStyleBackColor = true;
            this.m_rbtNotDone.CheckedChanged += new System.EventHandler(this.m_rbtNotDone_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(14, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "项目分类:";
            // 
            // m_rbtAll
            // 
            this.m_rbtAll.AutoSize = true;
            this.m_rbtAll.BackColor = System.Drawing.Color.Transparent;
            this.m_rbtAll.Checked = true;
            this.m_rbtAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_rbtAll.Location = new System.Drawing.Point(187, 98);
            this.m_rbtAll.Name = "m_rbtAll";
            this.m_rbtAll.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rbtAll.Size = new System.Drawing.Size(50, 21);
            this.m_rbtAll.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rbtAll.TabIndex = 10;
            this.m_rbtAll.TabStop = true;
            this.m_rbtAll.Text = "全部";
            this.m_rbtAll.UseVisualStyleBackColor = true;
            this.m_rbtAll.CheckedChanged += new System.EventHandler(this.m_rbtAll_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1284, 549);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1276, 511);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "三大目录对应";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel8);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1276, 511);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "医保字典对应";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.splitter2);
            this.panel8.Controls.Add(this.panel11);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1270, 505);
            this.panel8.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.ucPanelEx2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(485, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(785, 505);
            this.panel9.TabIndex = 111117;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvInsDict);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 123);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(785, 382);
            this.panel10.TabIndex = 111116;
            // 
            // dgvInsDict
            // 
            this.dgvInsDict.AllowUserToAddRows = false;
            this.dgvInsDict.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsDict.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsDict.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvInsDict.ColumnHeadersHeight = 28;
            this.dgvInsDict.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inscode,
            this.insname,
            this.type,
            this.dataGridViewTextBoxColumn9});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInsDict.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvInsDict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsDict.EnableHeadersVisualStyles = false;
            this.dgvInsDict.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsDict.Location = new System.Drawing.Point(0, 0);
            this.dgvInsDict.MultiSelect = false;
            this.dgvInsDict.Name = "dgvInsDict";
            this.dgvInsDict.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsDict.ReadOnly = true;
            this.dgvInsDict.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsDict.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvInsDict.RowHeadersWidth = 46;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvInsDict.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvInsDict.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvInsDict.RowTemplate.Height = 26;
            this.dgvInsDict.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsDict.Size = new System.Drawing.Size(785, 382);
            this.dgvInsDict.TabIndex = 10;
            // 
            // inscode
            // 
            this.inscode.DataPropertyName = "inscode";
            this.inscode.HeaderText = "医保编码";
            this.inscode.Name = "inscode";
            this.inscode.ReadOnly = true;
            // 
            // insname
            // 
            this.insname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.insname.DataPropertyName = "insname";
            this.insname.HeaderText = "医保项目名称";
            this.insname.Name = "insname";
            this.insname.ReadOnly = true;
            // 
            // type
            // 
            this.type.DataPropertyName = "type";
            this.type.HeaderText = "类型";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            this.type.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "rowid";
            this.dataGridViewTextBoxColumn9.HeaderText = "Rowid";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.White;
            this.ucPanelEx2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.ucPanelEx2.Controls.Add(this.label10);
            this.ucPanelEx2.Controls.Add(this.label11);
            this.ucPanelEx2.Controls.Add(this.label12);
            this.ucPanelEx2.Controls.Add(this.ucTextBoxEx1);
            this.ucPanelEx2.Controls.Add(this.label13);
            this.ucPanelEx2.Controls.Add(this.ucButtonEx2);
            this.ucPanelEx2.Controls.Add(this.label14);
            this.ucPanelEx2.Controls.Add(this.txtDictMatched);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx2.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new System.Drawing.Size(785, 123);
            this.ucPanelEx2.TabIndex = 111115;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(3, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(236, 17);
            this.label10.TabIndex = 19;
            this.label10.Text = "选中需要匹配的医保项目后，点击确定设置";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.label11.Location = new System.Drawing.Point(14, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(7, 20);
            this.label11.TabIndex = 18;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label12.Location = new System.Drawing.Point(22, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 20);
            this.label12.TabIndex = 17;
            this.label12.Text = "医保收费项目";
            // 
            // ucTextBoxEx1
            // 
            this.ucTextBoxEx1.BackColor = System.Drawing.Color.White;
            this.ucTextBoxEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTextBoxEx1.BorderWidth = 1;
            this.ucTextBoxEx1.EmptyTextTip = null;
            this.ucTextBoxEx1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucTextBoxEx1.ForeColor = System.Drawing.Color.Black;
            this.ucTextBoxEx1.Location = new System.Drawing.Point(158, 75);
            this.ucTextBoxEx1.Name = "ucTextBoxEx1";
            this.ucTextBoxEx1.Size = new System.Drawing.Size(420, 25);
            this.ucTextBoxEx1.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(13, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(143, 17);
            this.label13.TabIndex = 11;
            this.label13.Text = "已设置医保收费项目编码:";
            // 
            // ucButtonEx2
            // 
            this.ucButtonEx2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx2.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectAngle;
            this.ucButtonEx2.ConerRadius = 5;
            this.ucButtonEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucButtonEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButtonEx2.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx2.ImageNameDefalut = "";
            this.ucButtonEx2.ImageNameMouseMove = "";
            this.ucButtonEx2.IsRadius = true;
            this.ucButtonEx2.IsShowRect = true;
            this.ucButtonEx2.Location = new System.Drawing.Point(588, 34);
            this.ucButtonEx2.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx2.Name = "ucButtonEx2";
            this.ucButtonEx2.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx2.RectWidth = 1;
            this.ucButtonEx2.Size = new System.Drawing.Size(78, 29);
            this.ucButtonEx2.TabIndex = 14;
            this.ucButtonEx2.Text = "确定设置";
            this.ucButtonEx2.UseVisualStyleBackColor = true;
            this.ucButtonEx2.Click += new System.EventHandler(this.ucButtonEx2_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(49, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 17);
            this.label14.TabIndex = 12;
            this.label14.Text = "医保项目过滤定位:";
            // 
            // txtDictMatched
            // 
            this.txtDictMatched.BackColor = System.Drawing.Color.White;
            this.txtDictMatched.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDictMatched.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDictMatched.BorderWidth = 1;
            this.txtDictMatched.EmptyTextTip = null;
            this.txtDictMatched.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDictMatched.ForeColor = System.Drawing.Color.Black;
            this.txtDictMatched.Location = new System.Drawing.Point(158, 38);
            this.txtDictMatched.Name = "txtDictMatched";
            this.txtDictMatched.ReadOnly = true;
            this.txtDictMatched.Size = new System.Drawing.Size(420, 25);
            this.txtDictMatched.TabIndex = 13;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.White;
            this.splitter2.Location = new System.Drawing.Point(479, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(6, 505);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.ucPanelEx3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(479, 505);
            this.panel11.TabIndex = 0;
            // 
            // ucPanelEx3
            // 
            this.ucPanelEx3.BackColor = System.Drawing.Color.White;
            this.ucPanelEx3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx3.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.ucPanelEx3.Controls.Add(this.panel12);
            this.ucPanelEx3.Controls.Add(this.ucPanelEx4);
            this.ucPanelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ucPanelEx3.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx3.Name = "ucPanelEx3";
            this.ucPanelEx3.Size = new System.Drawing.Size(479, 505);
            this.ucPanelEx3.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.dgvHISDict);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 122);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(479, 383);
            this.panel12.TabIndex = 1;
            // 
            // dgvHISDict
            // 
            this.dgvHISDict.AllowUserToAddRows = false;
            this.dgvHISDict.BackgroundColor = System.Drawing.Color.White;
            this.dgvHISDict.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHISDict.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvHISDict.ColumnHeadersHeight = 28;
            this.dgvHISDict.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hisid,
            this.hisname,
            this.insHiscode,
            this.inshisname});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHISDict.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvHISDict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHISDict.EnableHeadersVisualStyles = false;
            this.dgvHISDict.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvHISDict.Location = new System.Drawing.Point(0, 0);
            this.dgvHISDict.MultiSelect = false;
            this.dgvHISDict.Name = "dgvHISDict";
            this.dgvHISDict.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvHISDict.ReadOnly = true;
            this.dgvHISDict.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHISDict.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvHISDict.RowHeadersWidth = 46;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvHISDict.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvHISDict.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvHISDict.RowTemplate.Height = 26;
            this.dgvHISDict.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHISDict.Size = new System.Drawing.Size(479, 383);
            this.dgvHISDict.TabIndex = 9;
            this.dgvHISDict.SelectionChanged += new System.EventHandler(this.dgvHISDict_SelectionChanged);
            // 
            // hisid
            // 
            this.hisid.DataPropertyName = "deptid";
            this.hisid.FillWeight = 134.7716F;
            this.hisid.HeaderText = "项目编码";
            this.hisid.Name = "hisid";
            this.hisid.ReadOnly = true;
            this.hisid.Width = 120;
            // 
            // hisname
            // 
            this.hisname.DataPropertyName = "deptname";
            this.hisname.FillWeight = 134.7716F;
            this.hisname.HeaderText = "项目名称";
            this.hisname.Name = "hisname";
            this.hisname.ReadOnly = true;
            this.hisname.Width = 200;
            // 
            // insHiscode
            // 
            this.insHiscode.DataPropertyName = "inscode";
            this.insHiscode.HeaderText = "医保编码";
            this.insHiscode.Name = "insHiscode";
            this.insHiscode.ReadOnly = true;
            this.insHiscode.Width = 120;
            // 
            // inshisname
            // 
            this.inshisname.DataPropertyName = "insname";
            this.inshisname.HeaderText = "医保名称";
            this.inshisname.Name = "inshisname";
            this.inshisname.ReadOnly = true;
            this.inshisname.Visible = false;
            this.inshisname.Width = 80;
            // 
            // ucPanelEx4
            // 
            this.ucPanelEx4.BackColor = System.Drawing.Color.White;
            this.ucPanelEx4.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx4.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.ucPanelEx4.Controls.Add(this.label15);
            this.ucPanelEx4.Controls.Add(this.label16);
            this.ucPanelEx4.Controls.Add(this.ucTextBoxEx3);
            this.ucPanelEx4.Controls.Add(this.btnRefresh);
            this.ucPanelEx4.Controls.Add(this.cboYBDictType);
            this.ucPanelEx4.Controls.Add(this.ucRadioButtonEx1);
            this.ucPanelEx4.Controls.Add(this.label17);
            this.ucPanelEx4.Controls.Add(this.ucRadioButtonEx2);
            this.ucPanelEx4.Controls.Add(this.label18);
            this.ucPanelEx4.Controls.Add(this.ucRadioButtonEx3);
            this.ucPanelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucPanelEx4.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx4.Name = "ucPanelEx4";
            this.ucPanelEx4.Size = new System.Drawing.Size(479, 122);
            this.ucPanelEx4.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.label15.Location = new System.Drawing.Point(7, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(7, 20);
            this.label15.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label16.Location = new System.Drawing.Point(15, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(93, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "医院收费项目";
            // 
            // ucTextBoxEx3
            // 
            this.ucTextBoxEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTextBoxEx3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTextBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTextBoxEx3.BorderWidth = 1;
            this.ucTextBoxEx3.EmptyTextTip = null;
            this.ucTextBoxEx3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTextBoxEx3.Location = new System.Drawing.Point(73, 69);
            this.ucTextBoxEx3.Name = "ucTextBoxEx3";
            this.ucTextBoxEx3.Size = new System.Drawing.Size(307, 25);
            this.ucTextBoxEx3.TabIndex = 11;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRefresh.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectAngle;
            this.btnRefresh.ConerRadius = 5;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnRefresh.ImageNameDefalut = "";
            this.btnRefresh.ImageNameMouseMove = "";
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = true;
            this.btnRefresh.Location = new System.Drawing.Point(390, 30);
            this.btnRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(78, 30);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboYBDictType
            // 
            this.cboYBDictType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboYBDictType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboYBDictType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYBDictType.Location = new System.Drawing.Point(73, 32);
            this.cboYBDictType.Name = "cboYBDictType";
            this.cboYBDictType.Size = new System.Drawing.Size(307, 26);
            this.cboYBDictType.TabIndex = 8;
            this.cboYBDictType.SelectedIndexChanged += new System.EventHandler(this.cboYBDictType_SelectedIndexChanged);
            // 
            // ucRadioButtonEx1
            // 
            this.ucRadioButtonEx1.AutoSize = true;
            this.ucRadioButtonEx1.BackColor = System.Drawing.Color.Transparent;
            this.ucRadioButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucRadioButtonEx1.Location = new System.Drawing.Point(30, 97);
            this.ucRadioButtonEx1.Name = "ucRadioButtonEx1";
            this.ucRadioButtonEx1.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucRadioButtonEx1.Size = new System.Drawing.Size(62, 21);
            this.ucRadioButtonEx1.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.ucRadioButtonEx1.TabIndex = 10;
            this.ucRadioButtonEx1.Text = "已匹配";
            this.ucRadioButtonEx1.UseVisualStyleBackColor = true;
            this.ucRadioButtonEx1.CheckedChanged += new System.EventHandler(this.ucRadioButtonEx1_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(15, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 17);
            this.label17.TabIndex = 7;
            this.label17.Text = "过滤条件:";
            // 
            // ucRadioButtonEx2
            // 
            this.ucRadioButtonEx2.AutoSize = true;
            this.ucRadioButtonEx2.BackColor = System.Drawing.Color.Transparent;
            this.ucRadioButtonEx2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucRadioButtonEx2.Location = new System.Drawing.Point(109, 97);
            this.ucRadioButtonEx2.Name = "ucRadioButtonEx2";
            this.ucRadioButtonEx2.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucRadioButtonEx2.Size = new System.Drawing.Size(62, 21);
            this.ucRadioButtonEx2.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.ucRadioButtonEx2.TabIndex = 10;
            this.ucRadioButtonEx2.Text = "未匹配";
            this.ucRadioButtonEx2.UseVisualStyleBackColor = true;
            this.ucRadioButtonEx2.CheckedChanged += new System.EventHandler(this.ucRadioButtonEx2_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(36, 36);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 17);
            this.label18.TabIndex = 7;
            this.label18.Text = "类别：";
            // 
            // ucRadioButtonEx3
            // 
            this.ucRadioButtonEx3.AutoSize = true;
            this.ucRadioButtonEx3.BackColor = System.Drawing.Color.Transparent;
            this.ucRadioButtonEx3.Checked = true;
            this.ucRadioButtonEx3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucRadioButtonEx3.Location = new System.Drawing.Point(187, 97);
            this.ucRadioButtonEx3.Name = "ucRadioButtonEx3";
            this.ucRadioButtonEx3.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucRadioButtonEx3.Size = new System.Drawing.Size(50, 21);
            this.ucRadioButtonEx3.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.ucRadioButtonEx3.TabIndex = 10;
            this.ucRadioButtonEx3.TabStop = true;
            this.ucRadioButtonEx3.Text = "全部";
            this.ucRadioButtonEx3.UseVisualStyleBackColor = true;
            this.ucRadioButtonEx3.CheckedChanged += new System.EventHandler(this.ucRadioButtonEx3_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel15);
            this.tabPage3.Controls.Add(this.panel14);
            this.tabPage3.Controls.Add(this.panel13);
            this.tabPage3.Location = new System.Drawing.Point(4, 34);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1276, 511);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "医保项目维护";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.White;
            this.panel15.Controls.Add(this.dgvInsDataSetting);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 167);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel15.Size = new System.Drawing.Size(1276, 344);
            this.panel15.TabIndex = 2;
            // 
            // dgvInsDataSetting
            // 
            this.dgvInsDataSetting.AllowUserToAddRows = false;
            this.dgvInsDataSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsDataSetting.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsDataSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvInsDataSetting.ColumnHeadersHeight = 28;
            this.dgvInsDataSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInsDataSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.YY_ITEMCODE,
            this.YB_BWM,
            this.YB_PZWH,
            this.YB_YPZCMC,
            this.YB_YPZCJX,
            this.YB_YPZCGG,
            this.YB_BZGZ,
            this.YB_JJDW,
            this.YB_SCDW,
            this.YB_JHJG,
            this.YB_LSJG});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInsDataSetting.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvInsDataSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsDataSetting.EnableHeadersVisualStyles = false;
            this.dgvInsDataSetting.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsDataSetting.Location = new System.Drawing.Point(0, 5);
            this.dgvInsDataSetting.MultiSelect = false;
            this.dgvInsDataSetting.Name = "dgvInsDataSetting";
            this.dgvInsDataSetting.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvInsDataSetting.ReadOnly = true;
            this.dgvInsDataSetting.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsDataSetting.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvInsDataSetting.RowHeadersWidth = 46;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvInsDataSetting.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvInsDataSetting.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvInsDataSetting.RowTemplate.Height = 26;
            this.dgvInsDataSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsDataSetting.Size = new System.Drawing.Size(1276, 339);
            this.dgvInsDataSetting.TabIndex = 11;
            this.dgvInsDataSetting.SelectionChanged += new System.EventHandler(this.dgvInsDataSetting_SelectionChanged);
            // 
            // YY_ITEMCODE
            // 
            this.YY_ITEMCODE.HeaderText = "医院目录编码";
            this.YY_ITEMCODE.Name = "YY_ITEMCODE";
            this.YY_ITEMCODE.ReadOnly = true;
            // 
            // YB_BWM
            // 
            this.YB_BWM.HeaderText = "药监本位码";
            this.YB_BWM.Name = "YB_BWM";
            this.YB_BWM.ReadOnly = true;
            this.YB_BWM.Width = 150;
            // 
            // YB_PZWH
            // 
            this.YB_PZWH.HeaderText = "批准文号/注册号";
            this.YB_PZWH.Name = "YB_PZWH";
            this.YB_PZWH.ReadOnly = true;
            this.YB_PZWH.Width = 180;
            // 
            // YB_YPZCMC
            // 
            this.YB_YPZCMC.HeaderText = "药品注册名称";
            this.YB_YPZCMC.Name = "YB_YPZCMC";
            this.YB_YPZCMC.ReadOnly = true;
            this.YB_YPZCMC.Width = 150;
            // 
            // YB_YPZCJX
            // 
            this.YB_YPZCJX.HeaderText = "药品注册剂型";
            this.YB_YPZCJX.Name = "YB_YPZCJX";
            this.YB_YPZCJX.ReadOnly = true;
            // 
            // YB_YPZCGG
            // 
            this.YB_YPZCGG.HeaderText = "药品注册规格";
            this.YB_YPZCGG.Name = "YB_YPZCGG";
            this.YB_YPZCGG.ReadOnly = true;
            // 
            // YB_BZGZ
            // 
            this.YB_BZGZ.HeaderText = "包装规格";
            this.YB_BZGZ.Name = "YB_BZGZ";
            this.YB_BZGZ.ReadOnly = true;
            // 
            // YB_JJDW
            // 
            this.YB_JJDW.HeaderText = "计价单位";
            this.YB_JJDW.Name = "YB_JJDW";
            this.YB_JJDW.ReadOnly = true;
            // 
            // YB_SCDW
            // 
            this.YB_SCDW.HeaderText = "生产单位";
            this.YB_SCDW.Name = "YB_SCDW";
            this.YB_SCDW.ReadOnly = true;
            // 
            // YB_JHJG
            // 
            this.YB_JHJG.HeaderText = "进货价格";
            this.YB_JHJG.Name = "YB_JHJG";
            this.YB_JHJG.ReadOnly = true;
            // 
            // YB_LSJG
            // 
            this.YB_LSJG.HeaderText = "零售价格";
            this.YB_LSJG.Name = "YB_LSJG";
            this.YB_LSJG.ReadOnly = true;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.White;
            this.panel14.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel14.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.panel14.Controls.Add(this.txtLSJG);
            this.panel14.Controls.Add(this.label30);
            this.panel14.Controls.Add(this.txtYPZCGG);
            this.panel14.Controls.Add(this.label24);
            this.panel14.Controls.Add(this.txtJHJG);
            this.panel14.Controls.Add(this.label25);
            this.panel14.Controls.Add(this.txtYPZCJX);
            this.panel14.Controls.Add(this.label26);
            this.panel14.Controls.Add(this.txtSCDW);
            this.panel14.Controls.Add(this.label27);
            this.panel14.Controls.Add(this.txtYPZCMC);
            this.panel14.Controls.Add(this.label28);
            this.panel14.Controls.Add(this.txtJJDW);
            this.panel14.Controls.Add(this.label23);
            this.panel14.Controls.Add(this.txtYPBWM);
            this.panel14.Controls.Add(this.label22);
            this.panel14.Controls.Add(this.txtPZWH);
            this.panel14.Controls.Add(this.label21);
            this.panel14.Controls.Add(this.txtBZGZ);
            this.panel14.Controls.Add(this.label20);
            this.panel14.Controls.Add(this.txtYPMLBM);
            this.panel14.Controls.Add(this.label19);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 48);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1276, 119);
            this.panel14.TabIndex = 1;
            // 
            // txtLSJG
            // 
            this.txtLSJG.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtLSJG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLSJG.BorderWidth = 1;
            this.txtLSJG.EmptyTextTip = null;
            this.txtLSJG.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtLSJG.Location = new System.Drawing.Point(117, 82);
            this.txtLSJG.Name = "txtLSJG";
            this.txtLSJG.Size = new System.Drawing.Size(169, 25);
            this.txtLSJG.TabIndex = 34;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(52, 86);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 17);
            this.label30.TabIndex = 35;
            this.label30.Text = "零售价格：";
            // 
            // txtYPZCGG
            // 
            this.txtYPZCGG.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYPZCGG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPZCGG.BorderWidth = 1;
            this.txtYPZCGG.EmptyTextTip = null;
            this.txtYPZCGG.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtYPZCGG.Location = new System.Drawing.Point(909, 51);
            this.txtYPZCGG.Name = "txtYPZCGG";
            this.txtYPZCGG.Size = new System.Drawing.Size(169, 25);
            this.txtYPZCGG.TabIndex = 30;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(819, 55);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 17);
            this.label24.TabIndex = 31;
            this.label24.Text = "药品注册规格：";
            // 
            // txtJHJG
            // 
            this.txtJHJG.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtJHJG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJHJG.BorderWidth = 1;
            this.txtJHJG.EmptyTextTip = null;
            this.txtJHJG.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtJHJG.Location = new System.Drawing.Point(377, 82);
            this.txtJHJG.Name = "txtJHJG";
            this.txtJHJG.Size = new System.Drawing.Size(169, 25);
            this.txtJHJG.TabIndex = 28;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(310, 86);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 17);
            this.label25.TabIndex = 29;
            this.label25.Text = "进货价格：";
            // 
            // txtYPZCJX
            // 
            this.txtYPZCJX.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYPZCJX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPZCJX.BorderWidth = 1;
            this.txtYPZCJX.EmptyTextTip = null;
            this.txtYPZCJX.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtYPZCJX.Location = new System.Drawing.Point(645, 47);
            this.txtYPZCJX.Name = "txtYPZCJX";
            this.txtYPZCJX.Size = new System.Drawing.Size(169, 25);
            this.txtYPZCJX.TabIndex = 26;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(555, 51);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 17);
            this.label26.TabIndex = 27;
            this.label26.Text = "药品注册剂型：";
            // 
            // txtSCDW
            // 
            this.txtSCDW.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSCDW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSCDW.BorderWidth = 1;
            this.txtSCDW.EmptyTextTip = null;
            this.txtSCDW.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSCDW.Location = new System.Drawing.Point(377, 47);
            this.txtSCDW.Name = "txtSCDW";
            this.txtSCDW.Size = new System.Drawing.Size(169, 25);
            this.txtSCDW.TabIndex = 24;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(310, 51);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 17);
            this.label27.TabIndex = 25;
            this.label27.Text = "生产单位：";
            // 
            // txtYPZCMC
            // 
            this.txtYPZCMC.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYPZCMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPZCMC.BorderWidth = 1;
            this.txtYPZCMC.EmptyTextTip = null;
            this.txtYPZCMC.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtYPZCMC.Location = new System.Drawing.Point(117, 47);
            this.txtYPZCMC.Name = "txtYPZCMC";
            this.txtYPZCMC.Size = new System.Drawing.Size(169, 25);
            this.txtYPZCMC.TabIndex = 22;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(28, 51);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(92, 17);
            this.label28.TabIndex = 23;
            this.label28.Text = "药品注册名称：";
            // 
            // txtJJDW
            // 
            this.txtJJDW.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtJJDW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJJDW.BorderWidth = 1;
            this.txtJJDW.EmptyTextTip = null;
            this.txtJJDW.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtJJDW.Location = new System.Drawing.Point(645, 82);
            this.txtJJDW.Name = "txtJJDW";
            this.txtJJDW.Size = new System.Drawing.Size(169, 25);
            this.txtJJDW.TabIndex = 20;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(578, 86);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 17);
            this.label23.TabIndex = 21;
            this.label23.Text = "计价单位：";
            // 
            // txtYPBWM
            // 
            this.txtYPBWM.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYPBWM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPBWM.BorderWidth = 1;
            this.txtYPBWM.EmptyTextTip = null;
            this.txtYPBWM.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtYPBWM.Location = new System.Drawing.Point(377, 12);
            this.txtYPBWM.Name = "txtYPBWM";
            this.txtYPBWM.Size = new System.Drawing.Size(169, 25);
            this.txtYPBWM.TabIndex = 18;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(298, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 17);
            this.label22.TabIndex = 19;
            this.label22.Text = "药品本位码：";
            // 
            // txtPZWH
            // 
            this.txtPZWH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtPZWH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPZWH.BorderWidth = 1;
            this.txtPZWH.EmptyTextTip = null;
            this.txtPZWH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPZWH.Location = new System.Drawing.Point(645, 12);
            this.txtPZWH.Name = "txtPZWH";
            this.txtPZWH.Size = new System.Drawing.Size(169, 25);
            this.txtPZWH.TabIndex = 16;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(578, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 17);
            this.label21.TabIndex = 17;
            this.label21.Text = "批准文号：";
            // 
            // txtBZGZ
            // 
            this.txtBZGZ.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtBZGZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBZGZ.BorderWidth = 1;
            this.txtBZGZ.EmptyTextTip = null;
            this.txtBZGZ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtBZGZ.Location = new System.Drawing.Point(910, 12);
            this.txtBZGZ.Name = "txtBZGZ";
            this.txtBZGZ.Size = new System.Drawing.Size(169, 25);
            this.txtBZGZ.TabIndex = 14;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(843, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 17);
            this.label20.TabIndex = 15;
            this.label20.Text = "包装规格：";
            // 
            // txtYPMLBM
            // 
            this.txtYPMLBM.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtYPMLBM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYPMLBM.BorderWidth = 1;
            this.txtYPMLBM.EmptyTextTip = null;
            this.txtYPMLBM.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtYPMLBM.Location = new System.Drawing.Point(117, 12);
            this.txtYPMLBM.Name = "txtYPMLBM";
            this.txtYPMLBM.Size = new System.Drawing.Size(169, 25);
            this.txtYPMLBM.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(28, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 17);
            this.label19.TabIndex = 13;
            this.label19.Text = "药品目录编码：";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.White;
            this.panel13.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel13.BorderSide = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Top | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.panel13.Controls.Add(this.linkLabel1);
            this.panel13.Controls.Add(this.label31);
            this.panel13.Controls.Add(this.ucButtonEx6);
            this.panel13.Controls.Add(this.txtContent);
            this.panel13.Controls.Add(this.label29);
            this.panel13.Controls.Add(this.ucButtonEx5);
            this.panel13.Controls.Add(this.ucButtonEx4);
            this.panel13.Controls.Add(this.ucButtonEx3);
            this.panel13.Controls.Add(this.ucButtonEx1);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1276, 48);
            this.panel13.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(333, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(80, 17);
            this.linkLabel1.TabIndex = 25;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载导入模板";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(451, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(44, 17);
            this.label31.TabIndex = 24;
            this.label31.Text = "查找：";
            // 
            // ucButtonEx6
            // 
            this.ucButtonEx6.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx6.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.System;
            this.ucButtonEx6.ConerRadius = 5;
            this.ucButtonEx6.FlatAppearance.BorderSize = 0;
            this.ucButtonEx6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucButtonEx6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx6.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx6.ForeColor = System.Drawing.Color.White;
            this.ucButtonEx6.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx6.Image")));
            this.ucButtonEx6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx6.ImageNameDefalut = "查询_白色";
            this.ucButtonEx6.ImageNameMouseMove = "查询_白色";
            this.ucButtonEx6.IsRadius = true;
            this.ucButtonEx6.IsShowRect = true;
            this.ucButtonEx6.Location = new System.Drawing.Point(676, 9);
            this.ucButtonEx6.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucButtonEx6.Name = "ucButtonEx6";
            this.ucButtonEx6.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.ucButtonEx6.RectWidth = 1;
            this.ucButtonEx6.Size = new System.Drawing.Size(68, 30);
            this.ucButtonEx6.TabIndex = 23;
            this.ucButtonEx6.Text = "查找";
            this.ucButtonEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx6.UseVisualStyleBackColor = false;
            this.ucButtonEx6.Click += new System.EventHandler(this.ucButtonEx6_Click);
            // 
            // txtContent
            // 
            this.txtContent.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContent.BorderWidth = 1;
            this.txtContent.EmptyTextTip = null;
            this.txtContent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtContent.Location = new System.Drawing.Point(498, 12);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(169, 25);
            this.txtContent.TabIndex = 22;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.label29.Location = new System.Drawing.Point(426, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(1, 35);
            this.label29.TabIndex = 21;
            // 
            // ucButtonEx5
            // 
            this.ucButtonEx5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx5.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Simple;
            this.ucButtonEx5.ConerRadius = 5;
            this.ucButtonEx5.FlatAppearance.BorderSize = 0;
            this.ucButtonEx5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx5.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx5.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx5.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx5.Image")));
            this.ucButtonEx5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx5.ImageNameDefalut = "导入";
            this.ucButtonEx5.ImageNameMouseMove = "导入";
            this.ucButtonEx5.IsRadius = true;
            this.ucButtonEx5.IsShowRect = true;
            this.ucButtonEx5.Location = new System.Drawing.Point(260, 8);
            this.ucButtonEx5.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx5.Name = "ucButtonEx5";
            this.ucButtonEx5.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx5.RectWidth = 1;
            this.ucButtonEx5.Size = new System.Drawing.Size(64, 34);
            this.ucButtonEx5.TabIndex = 20;
            this.ucButtonEx5.Text = "导入";
            this.ucButtonEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx5.UseVisualStyleBackColor = false;
            this.ucButtonEx5.Click += new System.EventHandler(this.ucButtonEx5_Click);
            // 
            // ucButtonEx4
            // 
            this.ucButtonEx4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx4.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Simple;
            this.ucButtonEx4.ConerRadius = 5;
            this.ucButtonEx4.FlatAppearance.BorderSize = 0;
            this.ucButtonEx4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx4.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx4.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx4.Image")));
            this.ucButtonEx4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx4.ImageNameDefalut = "删除2";
            this.ucButtonEx4.ImageNameMouseMove = "删除2";
            this.ucButtonEx4.IsRadius = true;
            this.ucButtonEx4.IsShowRect = false;
            this.ucButtonEx4.Location = new System.Drawing.Point(181, 8);
            this.ucButtonEx4.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx4.Name = "ucButtonEx4";
            this.ucButtonEx4.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx4.RectWidth = 1;
            this.ucButtonEx4.Size = new System.Drawing.Size(64, 34);
            this.ucButtonEx4.TabIndex = 19;
            this.ucButtonEx4.Text = "删除";
            this.ucButtonEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx4.UseVisualStyleBackColor = false;
            this.ucButtonEx4.Click += new System.EventHandler(this.ucButtonEx4_Click);
            // 
            // ucButtonEx3
            // 
            this.ucButtonEx3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx3.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Simple;
            this.ucButtonEx3.ConerRadius = 5;
            this.ucButtonEx3.FlatAppearance.BorderSize = 0;
            this.ucButtonEx3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx3.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx3.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx3.Image")));
            this.ucButtonEx3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx3.ImageNameDefalut = "保存";
            this.ucButtonEx3.ImageNameMouseMove = "保存";
            this.ucButtonEx3.IsRadius = true;
            this.ucButtonEx3.IsShowRect = true;
            this.ucButtonEx3.Location = new System.Drawing.Point(102, 8);
            this.ucButtonEx3.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx3.Name = "ucButtonEx3";
            this.ucButtonEx3.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx3.RectWidth = 1;
            this.ucButtonEx3.Size = new System.Drawing.Size(64, 34);
            this.ucButtonEx3.TabIndex = 18;
            this.ucButtonEx3.Text = "保存";
            this.ucButtonEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx3.UseVisualStyleBackColor = false;
            this.ucButtonEx3.Click += new System.EventHandler(this.ucButtonEx3_Click);
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.ButtonStyle = global::jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Simple;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.BorderSize = 0;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx1.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx1.Image")));
            this.ucButtonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucButtonEx1.ImageNameDefalut = "新建";
            this.ucButtonEx1.ImageNameMouseMove = "新建";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(23, 7);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(64, 34);
            this.ucButtonEx1.TabIndex = 17;
            this.ucButtonEx1.Text = "新建";
            this.ucButtonEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // frmInsItemMatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 549);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmInsItemMatching";
            this.Text = "医保目录对应";
            this.Load += new System.EventHandler(this.frmInsItemMatching_Load);
            this.Shown += new System.EventHandler(this.frmInsItemMatching_Shown);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsItems)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsDict)).EndInit();
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx2.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.ucPanelEx3.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDict)).EndInit();
            this.ucPanelEx4.ResumeLayout(false);
            this.ucPanelEx4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsDataSetting)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Control.UCPanelEx panel5;

        private Control.UCPanelEx ucPanelEx1;
        private System.Windows.Forms.Panel panel3;
        internal Control.UCDataGridViewEx dgvItems;
        private System.Windows.Forms.Label label2;
        private Control.UCPanelEx panel6;
        private System.Windows.Forms.Panel panel7;
        internal Control.UCDataGridViewEx dgvInsItems;
        internal Control.UCTextBoxEx m_txtContent;
        internal Control.exComboBox m_cmbType;
        internal Control.UCRadioButtonEx m_rbtDone;
        internal System.Windows.Forms.Label label5;
        internal Control.UCRadioButtonEx m_rbtNotDone;
        internal System.Windows.Forms.Label label1;
        internal Control.UCRadioButtonEx m_rbtAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        internal Control.UCButtonEx btnLoadYBItem;
        private System.Windows.Forms.Label label4;
        private Control.UCButtonEx m_btnSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colybbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colybmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUNIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYLBXBL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colREMARK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowid;
        internal Control.UCTextBoxEx txtYBCharge;
        internal Control.UCTextBoxEx m_txtOldValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInsYBbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colinsybmc;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        internal Control.UCDataGridViewEx dgvInsDict;
        private Control.UCPanelEx ucPanelEx2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        internal Control.UCTextBoxEx ucTextBoxEx1;
        private System.Windows.Forms.Label label13;
        private Control.UCButtonEx ucButtonEx2;
        private System.Windows.Forms.Label label14;
        internal Control.UCTextBoxEx txtDictMatched;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel11;
        private Control.UCPanelEx ucPanelEx3;
        private System.Windows.Forms.Panel panel12;
        internal Control.UCDataGridViewEx dgvHISDict;
        private Control.UCPanelEx ucPanelEx4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        internal Control.UCTextBoxEx ucTextBoxEx3;
        internal Control.UCButtonEx btnRefresh;
        internal Control.exComboBox cboYBDictType;
        internal Control.UCRadioButtonEx ucRadioButtonEx1;
        internal System.Windows.Forms.Label label17;
        internal Control.UCRadioButtonEx ucRadioButtonEx2;
        internal System.Windows.Forms.Label label18;
        internal Control.UCRadioButtonEx ucRadioButtonEx3;
        private System.Windows.Forms.DataGridViewTextBoxColumn hisid;
        private System.Windows.Forms.DataGridViewTextBoxColumn hisname;
        private System.Windows.Forms.DataGridViewTextBoxColumn insHiscode;
        private System.Windows.Forms.DataGridViewTextBoxColumn inshisname;
        private System.Windows.Forms.DataGridViewTextBoxColumn inscode;
        private System.Windows.Forms.DataGridViewTextBoxColumn insname;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        internal Control.UCTabControlEx tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel15;
        private Control.UCPanelEx panel14;
        internal Control.UCButtonEx ucButtonEx5;
        internal Control.UCButtonEx ucButtonEx4;
        internal Control.UCButtonEx ucButtonEx3;
        internal Control.UCButtonEx ucButtonEx1;
        internal Control.UCTextBoxEx txtLSJG;
        private System.Windows.Forms.Label label30;
        internal Control.UCTextBoxEx txtYPZCGG;
        private System.Windows.Forms.Label label24;
        internal Control.UCTextBoxEx txtJHJG;
        private System.Windows.Forms.Label label25;
        internal Control.UCTextBoxEx txtYPZCJX;
        private System.Windows.Forms.Label label26;
        internal Control.UCTextBoxEx txtSCDW;
        private System.Windows.Forms.Label label27;
        internal Control.UCTextBoxEx txtYPZCMC;
        private System.Windows.Forms.Label label28;
        internal Control.UCTextBoxEx txtJJDW;
        private System.Windows.Forms.Label label23;
        internal Control.UCTextBoxEx txtYPBWM;
        private System.Windows.Forms.Label label22;
        internal Control.UCTextBoxEx txtPZWH;
        private System.Windows.Forms.Label label21;
        internal Control.UCTextBoxEx txtBZGZ;
        private System.Windows.Forms.Label label20;
        internal Control.UCTextBoxEx txtYPMLBM;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label31;
        internal Control.UCButtonEx ucButtonEx6;
        internal Control.UCTextBoxEx txtContent;
        private System.Windows.Forms.Label label29;
        internal Control.UCDataGridViewEx dgvInsDataSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn YY_ITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_BWM;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_PZWH;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_YPZCMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_YPZCJX;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_YPZCGG;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_BZGZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_JJDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_SCDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_JHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn YB_LSJG;
        internal Control.UCPanelEx panel13;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
