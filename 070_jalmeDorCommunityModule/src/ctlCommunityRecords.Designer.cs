namespace jalmeDor.CommunityModule
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using jalmeDor.CommunitySystem;

    partial class ctlCommunityRecords
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton m_cmdNewMake;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_cmdSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_cmdDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton m_cmdPrint;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton m_cmdExit;
        private Panel panel1;
        private ToolStripButton m_cmdAddSubCS;
        private ToolStripSeparator toolStripSeparator5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem m_cmdEdit;
        private jalmeDor.Base.Control.ctlTabControls m_tctCommunity;
        private TabPage m_tpgCommunity;
        private GroupBox groupBox1;
        internal TreeView m_tvCommunity;
        private TabPage m_tpgCommunityAll;
        internal DataGridView m_dgvCommunityAll;
        private jalmeDor.Base.Control.ctlTabControls tabPage1;
        private TabPage m_tabPage1;
        internal DataGridView m_dgvCSDetail;
        private Label m_lblOldPeople;
        private Label label15;
        private Label label13;
        private Label label2;
        private Label label17;
        private Label label8;
        private Label label12;
        private Label label9;
        private Label label16;
        private Label label14;
        private Label label11;
        private Label label7;
        private TabPage tabPage2;
        internal ListView m_listOrgan;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private GroupBox groupBox2;
        private TextBox m_txtPostalcode;
        private Label label1;
        private ComboBox m_cboCSLever;
        private CheckBox m_chkCurrentCS;
        private Label label3;
        private Label label5;
        private Label label4;
        private TextBox m_txtCSName;
        private Label label6;
        internal ComboBox m_cmbYear;
        internal TextBox m_txtCSFullName;
        private Label label20;
        private TextBox m_txtRegionalismCode;
        private Label label21;
        private Panel panel2;
        private Label label18;
        private Panel panel6;
        private TextBox m_txtLineAddress;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdNewMake = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAddSubCS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_tctCommunity = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tpgCommunity = new System.Windows.Forms.TabPage();
            this.tabPage1 = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtCSArea = new ControlLibrary.ctlTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtTotalPeople = new ControlLibrary.ctlTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.m_txtSixtyFivePeople_Inhabitant = new System.Windows.Forms.TextBox();
            this.m_txtMalignantTumorPeople = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txtGlycureisPeople = new System.Windows.Forms.TextBox();
            this.m_txtSixtyFivePeople = new ControlLibrary.ctlTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.m_lblOldPeople = new System.Windows.Forms.Label();
            this.m_txtRearWoman = new ControlLibrary.ctlTextBox();
            this.m_txtThirtyFivePeople_Inhabitant = new System.Windows.Forms.TextBox();
            this.m_txtActualPopulation = new ControlLibrary.ctlTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtFertileWoman = new System.Windows.Forms.TextBox();
            this.m_txtThirtyFivePeople = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtHypertensionPeople = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtSevereMentalIllness = new System.Windows.Forms.TextBox();
            this.m_txtFertileWoman_Inhabitant = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtDoorplate = new ControlLibrary.ctlTextBox();
            this.m_txtResidentWoman = new ControlLibrary.ctlTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtRuralPopulation = new ControlLibrary.ctlTextBox();
            this.m_txtEnfantYear_Inhabitant = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtResidentMan = new ControlLibrary.ctlTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtEnfant = new ControlLibrary.ctlTextBox();
            this.m_txtEnfantYear = new ControlLibrary.ctlTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtEnfant_Inhabitant = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtCuntyDoorplate = new ControlLibrary.ctlTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txtResident = new ControlLibrary.ctlTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.m_dgvCSDetail = new System.Windows.Forms.DataGridView();
            this.colSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommunityCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCSYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCSArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCSFamilyCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCSAverCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActualpopulation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstantMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstantWoman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRearWoman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstantEnFant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstantEnfantInhabit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConstantEnfantYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnfantYearInhabit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThirtyFivePeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThirtyFivePeopleInhabit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSixtyPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSixtyFivePeopleInhabit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWomanPermit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWomanInhabit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHypertensionPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMalignancyPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGlycureisPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMentalIllnessPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label33 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmbYear = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtCSFullName = new System.Windows.Forms.TextBox();
            this.m_cmdCalc = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_listOrgan = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmdEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtPostalcode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cboCSLever = new System.Windows.Forms.ComboBox();
            this.m_chkCurrentCS = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtLineAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtRegionalismCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtCSName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tvCommunity = new System.Windows.Forms.TreeView();
            this.m_tpgCommunityAll = new System.Windows.Forms.TabPage();
            this.m_cmbYearAll = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_dgvCommunityAll = new System.Windows.Forms.DataGridView();
            this.colYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCommunityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colParentCommunity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPostalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCommunityLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colGeogralphyAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCommunityFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCommunityArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFamilyCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCountryFamilyCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colActualPopulation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colTotalPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCountryPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantWomen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantRearWoman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantEnfant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colConstantEnfantYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSixtyPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCommunitycode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmdCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_tctCommunity.SuspendLayout();
            this.m_tpgCommunity.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.m_tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCSDetail)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_tpgCommunityAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCommunityAll)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNewMake,
            this.toolStripSeparator1,
            this.m_cmdAddSubCS,
            this.toolStripSeparator5,
            this.m_cmdSave,
            this.toolStripSeparator2,
            this.m_cmdDelete,
            this.toolStripSeparator3,
            this.m_cmdPrint,
            this.toolStripSeparator7,
            this.m_cmdExit});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(975, 30);
            this.toolStrip1.TabIndex = 204;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdNewMake
            // 
            this.m_cmdNewMake.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdNewMake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNewMake.Name = "m_cmdNewMake";
            this.m_cmdNewMake.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdNewMake.Size = new System.Drawing.Size(67, 27);
            this.m_cmdNewMake.Text = "新增社区";
            this.m_cmdNewMake.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdNewMake.Click += new System.EventHandler(this.m_cmdNewMake_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdAddSubCS
            // 
            this.m_cmdAddSubCS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddSubCS.Name = "m_cmdAddSubCS";
            this.m_cmdAddSubCS.Size = new System.Drawing.Size(95, 27);
            this.m_cmdAddSubCS.Text = "增加下级社区";
            this.m_cmdAddSubCS.Click += new System.EventHandler(this.m_cmdAddSubCS_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdSave.Size = new System.Drawing.Size(46, 27);
            this.m_cmdSave.Text = "保 存";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdDelete.Size = new System.Drawing.Size(46, 27);
            this.m_cmdDelete.Text = "删 除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator3.Visible = false;
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdPrint.Size = new System.Drawing.Size(46, 27);
            this.m_cmdPrint.Text = "打 印";
            this.m_cmdPrint.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdExit.Size = new System.Drawing.Size(46, 27);
            this.m_cmdExit.Text = "关 闭";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_tctCommunity);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(975, 585);
            this.panel1.TabIndex = 206;
            // 
            // m_tctCommunity
            // 
            this.m_tctCommunity.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_tctCommunity.Controls.Add(this.m_tpgCommunity);
            this.m_tctCommunity.Controls.Add(this.m_tpgCommunityAll);
            this.m_tctCommunity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tctCommunity.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_tctCommunity.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_tctCommunity.ItemSize = new System.Drawing.Size(135, 34);
            this.m_tctCommunity.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_tctCommunity.Location = new System.Drawing.Point(0, 0);
            this.m_tctCommunity.Name = "m_tctCommunity";
            this.m_tctCommunity.SelectedIndex = 0;
            this.m_tctCommunity.SelectItemBackColor = System.Drawing.Color.White;
            this.m_tctCommunity.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.m_tctCommunity.Size = new System.Drawing.Size(975, 585);
            this.m_tctCommunity.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tctCommunity.TabIndex = 0;
            this.m_tctCommunity.TabStop = false;
            this.m_tctCommunity.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.m_tctCommunity.UnSelectItemFontColor = System.Drawing.Color.White;
            this.m_tctCommunity.SelectedIndexChanged += new System.EventHandler(this.m_tctCommunity_SelectedIndexChanged);
            // 
            // m_tpgCommunity
            // 
            this.m_tpgCommunity.BackColor = System.Drawing.Color.White;
            this.m_tpgCommunity.Controls.Add(this.tabPage1);
            this.m_tpgCommunity.Controls.Add(this.groupBox2);
            this.m_tpgCommunity.Controls.Add(this.groupBox1);
            this.m_tpgCommunity.Location = new System.Drawing.Point(4, 38);
            this.m_tpgCommunity.Name = "m_tpgCommunity";
            this.m_tpgCommunity.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpgCommunity.Size = new System.Drawing.Size(967, 543);
            this.m_tpgCommunity.TabIndex = 0;
            this.m_tpgCommunity.Text = "社区情况";
            // 
            // tabPage1
            // 
            this.tabPage1.BackBolor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.m_tabPage1);
            this.tabPage1.Controls.Add(this.tabPage2);
            this.tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPage1.ItemSize = new System.Drawing.Size(120, 34);
            this.tabPage1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabPage1.Location = new System.Drawing.Point(219, 83);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.SelectedIndex = 0;
            this.tabPage1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabPage1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabPage1.Size = new System.Drawing.Size(745, 457);
            this.tabPage1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPage1.TabIndex = 214;
            this.tabPage1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabPage1.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // m_tabPage1
            // 
            this.m_tabPage1.BackColor = System.Drawing.Color.White;
            this.m_tabPage1.Controls.Add(this.panel2);
            this.m_tabPage1.Location = new System.Drawing.Point(4, 38);
            this.m_tabPage1.Name = "m_tabPage1";
            this.m_tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPage1.Size = new System.Drawing.Size(737, 415);
            this.m_tabPage1.TabIndex = 0;
            this.m_tabPage1.Text = "社区基本情况";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(938, 412);
            this.panel2.TabIndex = 7;
            this.panel2.TabStop = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.m_dgvCSDetail);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(-2, 51);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(938, 360);
            this.flowLayoutPanel1.TabIndex = 45;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.label34);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(925, 29);
            this.panel6.TabIndex = 0;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel_nobottom);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.label35);
            this.panel7.Location = new System.Drawing.Point(763, 1);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(89, 26);
            this.panel7.TabIndex = 1;
            this.panel7.Click += new System.EventHandler(this.Fold_Community);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(3, 2);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(37, 21);
            this.label35.TabIndex = 0;
            this.label35.Text = "收起";
            this.label35.Click += new System.EventHandler(this.Fold_Community);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(14, 4);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 20);
            this.label34.TabIndex = 0;
            this.label34.Text = "档案统计";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.m_txtCSArea);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.m_txtTotalPeople);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.m_txtSixtyFivePeople_Inhabitant);
            this.panel5.Controls.Add(this.m_txtMalignantTumorPeople);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.m_txtGlycureisPeople);
            this.panel5.Controls.Add(this.m_txtSixtyFivePeople);
            this.panel5.Controls.Add(this.label31);
            this.panel5.Controls.Add(this.m_lblOldPeople);
            this.panel5.Controls.Add(this.m_txtRearWoman);
            this.panel5.Controls.Add(this.m_txtThirtyFivePeople_Inhabitant);
            this.panel5.Controls.Add(this.m_txtActualPopulation);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.m_txtFertileWoman);
            this.panel5.Controls.Add(this.m_txtThirtyFivePeople);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.m_txtHypertensionPeople);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.m_txtSevereMentalIllness);
            this.panel5.Controls.Add(this.m_txtFertileWoman_Inhabitant);
            this.panel5.Controls.Add(this.label30);
            this.panel5.Controls.Add(this.label32);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.m_txtDoorplate);
            this.panel5.Controls.Add(this.m_txtResidentWoman);
            this.panel5.Controls.Add(this.label29);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.m_txtRuralPopulation);
            this.panel5.Controls.Add(this.m_txtEnfantYear_Inhabitant);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.m_txtResidentMan);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.m_txtEnfant);
            this.panel5.Controls.Add(this.m_txtEnfantYear);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.m_txtEnfant_Inhabitant);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.m_txtCuntyDoorplate);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.m_txtResident);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Location = new System.Drawing.Point(3, 38);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(938, 194);
            this.panel5.TabIndex = 44;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "面积(平方公里):";
            // 
            // m_txtCSArea
            // 
            this.m_txtCSArea.Location = new System.Drawing.Point(124, 2);
            this.m_txtCSArea.m_InputType = ControlLibrary.ctlTextBox.InputType.Float;
            this.m_txtCSArea.Name = "m_txtCSArea";
            this.m_txtCSArea.Size = new System.Drawing.Size(71, 26);
            this.m_txtCSArea.TabIndex = 2;
            this.m_txtCSArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(41, 163);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "建档人口数:";
            // 
            // m_txtTotalPeople
            // 
            this.m_txtTotalPeople.Location = new System.Drawing.Point(124, 160);
            this.m_txtTotalPeople.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtTotalPeople.Name = "m_txtTotalPeople";
            this.m_txtTotalPeople.ReadOnly = true;
            this.m_txtTotalPeople.Size = new System.Drawing.Size(71, 26);
            this.m_txtTotalPeople.TabIndex = 6;
            this.m_txtTotalPeople.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label27.Location = new System.Drawing.Point(4, 71);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(119, 17);
            this.label27.TabIndex = 27;
            this.label27.Text = "育龄妇女居住证人数:";
            // 
            // m_txtSixtyFivePeople_Inhabitant
            // 
            this.m_txtSixtyFivePeople_Inhabitant.Location = new System.Drawing.Point(733, 160);
            this.m_txtSixtyFivePeople_Inhabitant.Name = "m_txtSixtyFivePeople_Inhabitant";
            this.m_txtSixtyFivePeople_Inhabitant.ReadOnly = true;
            this.m_txtSixtyFivePeople_Inhabitant.Size = new System.Drawing.Size(69, 26);
            this.m_txtSixtyFivePeople_Inhabitant.TabIndex = 24;
            // 
            // m_txtMalignantTumorPeople
            // 
            this.m_txtMalignantTumorPeople.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtMalignantTumorPeople.Location = new System.Drawing.Point(733, 127);
            this.m_txtMalignantTumorPeople.Name = "m_txtMalignantTumorPeople";
            this.m_txtMalignantTumorPeople.ReadOnly = true;
            this.m_txtMalignantTumorPeople.Size = new System.Drawing.Size(69, 26);
            this.m_txtMalignantTumorPeople.TabIndex = 35;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label24.Location = new System.Drawing.Point(621, 165);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(109, 17);
            this.label24.TabIndex = 23;
            this.label24.Text = "65岁以上常住人数:";
            // 
            // m_txtGlycureisPeople
            // 
            this.m_txtGlycureisPeople.Location = new System.Drawing.Point(536, 127);
            this.m_txtGlycureisPeople.Name = "m_txtGlycureisPeople";
            this.m_txtGlycureisPeople.ReadOnly = true;
            this.m_txtGlycureisPeople.Size = new System.Drawing.Size(72, 26);
            this.m_txtGlycureisPeople.TabIndex = 40;
            // 
            // m_txtSixtyFivePeople
            // 
            this.m_txtSixtyFivePeople.Location = new System.Drawing.Point(536, 160);
            this.m_txtSixtyFivePeople.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtSixtyFivePeople.Name = "m_txtSixtyFivePeople";
            this.m_txtSixtyFivePeople.ReadOnly = true;
            this.m_txtSixtyFivePeople.Size = new System.Drawing.Size(72, 26);
            this.m_txtSixtyFivePeople.TabIndex = 14;
            this.m_txtSixtyFivePeople.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label31.Location = new System.Drawing.Point(623, 132);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(107, 17);
            this.label31.TabIndex = 31;
            this.label31.Text = "恶性肿瘤患者人数:";
            // 
            // m_lblOldPeople
            // 
            this.m_lblOldPeople.AutoSize = true;
            this.m_lblOldPeople.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_lblOldPeople.Location = new System.Drawing.Point(412, 165);
            this.m_lblOldPeople.Name = "m_lblOldPeople";
            this.m_lblOldPeople.Size = new System.Drawing.Size(121, 17);
            this.m_lblOldPeople.TabIndex = 12;
            this.m_lblOldPeople.Text = "65岁以上居住证人数:";
            // 
            // m_txtRearWoman
            // 
            this.m_txtRearWoman.Location = new System.Drawing.Point(326, 160);
            this.m_txtRearWoman.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtRearWoman.Name = "m_txtRearWoman";
            this.m_txtRearWoman.ReadOnly = true;
            this.m_txtRearWoman.Size = new System.Drawing.Size(72, 26);
            this.m_txtRearWoman.TabIndex = 11;
            this.m_txtRearWoman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtThirtyFivePeople_Inhabitant
            // 
            this.m_txtThirtyFivePeople_Inhabitant.Location = new System.Drawing.Point(733, 96);
            this.m_txtThirtyFivePeople_Inhabitant.Name = "m_txtThirtyFivePeople_Inhabitant";
            this.m_txtThirtyFivePeople_Inhabitant.ReadOnly = true;
            this.m_txtThirtyFivePeople_Inhabitant.Size = new System.Drawing.Size(69, 26);
            this.m_txtThirtyFivePeople_Inhabitant.TabIndex = 34;
            // 
            // m_txtActualPopulation
            // 
            this.m_txtActualPopulation.Location = new System.Drawing.Point(124, 34);
            this.m_txtActualPopulation.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtActualPopulation.Name = "m_txtActualPopulation";
            this.m_txtActualPopulation.Size = new System.Drawing.Size(71, 26);
            this.m_txtActualPopulation.TabIndex = 5;
            this.m_txtActualPopulation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(227, 163);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 20);
            this.label17.TabIndex = 7;
            this.label17.Text = "育龄妇女人数:";
            // 
            // m_txtFertileWoman
            // 
            this.m_txtFertileWoman.Location = new System.Drawing.Point(124, 66);
            this.m_txtFertileWoman.Name = "m_txtFertileWoman";
            this.m_txtFertileWoman.ReadOnly = true;
            this.m_txtFertileWoman.Size = new System.Drawing.Size(71, 26);
            this.m_txtFertileWoman.TabIndex = 37;
            // 
            // m_txtThirtyFivePeople
            // 
            this.m_txtThirtyFivePeople.Location = new System.Drawing.Point(733, 66);
            this.m_txtThirtyFivePeople.Name = "m_txtThirtyFivePeople";
            this.m_txtThirtyFivePeople.ReadOnly = true;
            this.m_txtThirtyFivePeople.Size = new System.Drawing.Size(69, 26);
            this.m_txtThirtyFivePeople.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(41, 37);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 20);
            this.label18.TabIndex = 16;
            this.label18.Text = "实际人口数:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label25.Location = new System.Drawing.Point(621, 101);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 17);
            this.label25.TabIndex = 25;
            this.label25.Text = "35岁以下常住人数:";
            // 
            // m_txtHypertensionPeople
            // 
            this.m_txtHypertensionPeople.Location = new System.Drawing.Point(326, 127);
            this.m_txtHypertensionPeople.Name = "m_txtHypertensionPeople";
            this.m_txtHypertensionPeople.ReadOnly = true;
            this.m_txtHypertensionPeople.Size = new System.Drawing.Size(72, 26);
            this.m_txtHypertensionPeople.TabIndex = 39;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label28.Location = new System.Drawing.Point(16, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(107, 17);
            this.label28.TabIndex = 28;
            this.label28.Text = "育龄妇女常住人数:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label26.Location = new System.Drawing.Point(609, 71);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(121, 17);
            this.label26.TabIndex = 26;
            this.label26.Text = "35岁以下居住证人数:";
            // 
            // m_txtSevereMentalIllness
            // 
            this.m_txtSevereMentalIllness.Location = new System.Drawing.Point(124, 127);
            this.m_txtSevereMentalIllness.Name = "m_txtSevereMentalIllness";
            this.m_txtSevereMentalIllness.ReadOnly = true;
            this.m_txtSevereMentalIllness.Size = new System.Drawing.Size(71, 26);
            this.m_txtSevereMentalIllness.TabIndex = 36;
            // 
            // m_txtFertileWoman_Inhabitant
            // 
            this.m_txtFertileWoman_Inhabitant.Location = new System.Drawing.Point(124, 96);
            this.m_txtFertileWoman_Inhabitant.Name = "m_txtFertileWoman_Inhabitant";
            this.m_txtFertileWoman_Inhabitant.ReadOnly = true;
            this.m_txtFertileWoman_Inhabitant.Size = new System.Drawing.Size(71, 26);
            this.m_txtFertileWoman_Inhabitant.TabIndex = 38;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(451, 130);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(82, 20);
            this.label30.TabIndex = 30;
            this.label30.Text = "糖尿病人数:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label32.Location = new System.Drawing.Point(7, 131);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(116, 19);
            this.label32.TabIndex = 32;
            this.label32.Text = "重性精神疾病人数:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(255, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 6;
            this.label9.Text = "居民户数:";
            // 
            // m_txtDoorplate
            // 
            this.m_txtDoorplate.Location = new System.Drawing.Point(326, 2);
            this.m_txtDoorplate.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtDoorplate.Name = "m_txtDoorplate";
            this.m_txtDoorplate.ReadOnly = true;
            this.m_txtDoorplate.Size = new System.Drawing.Size(72, 26);
            this.m_txtDoorplate.TabIndex = 3;
            this.m_txtDoorplate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtResidentWoman
            // 
            this.m_txtResidentWoman.Location = new System.Drawing.Point(733, 35);
            this.m_txtResidentWoman.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtResidentWoman.Name = "m_txtResidentWoman";
            this.m_txtResidentWoman.ReadOnly = true;
            this.m_txtResidentWoman.Size = new System.Drawing.Size(69, 26);
            this.m_txtResidentWoman.TabIndex = 10;
            this.m_txtResidentWoman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(241, 130);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(82, 20);
            this.label29.TabIndex = 29;
            this.label29.Text = "高血压人数:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label14.Location = new System.Drawing.Point(426, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = "常住人口中，男性:";
            // 
            // m_txtRuralPopulation
            // 
            this.m_txtRuralPopulation.Location = new System.Drawing.Point(733, 2);
            this.m_txtRuralPopulation.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtRuralPopulation.Name = "m_txtRuralPopulation";
            this.m_txtRuralPopulation.ReadOnly = true;
            this.m_txtRuralPopulation.Size = new System.Drawing.Size(69, 26);
            this.m_txtRuralPopulation.TabIndex = 8;
            this.m_txtRuralPopulation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtEnfantYear_Inhabitant
            // 
            this.m_txtEnfantYear_Inhabitant.Location = new System.Drawing.Point(536, 96);
            this.m_txtEnfantYear_Inhabitant.Name = "m_txtEnfantYear_Inhabitant";
            this.m_txtEnfantYear_Inhabitant.ReadOnly = true;
            this.m_txtEnfantYear_Inhabitant.Size = new System.Drawing.Size(72, 26);
            this.m_txtEnfantYear_Inhabitant.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(632, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 17);
            this.label8.TabIndex = 8;
            this.label8.Text = "常住人口中,女性:";
            // 
            // m_txtResidentMan
            // 
            this.m_txtResidentMan.Location = new System.Drawing.Point(536, 35);
            this.m_txtResidentMan.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtResidentMan.Name = "m_txtResidentMan";
            this.m_txtResidentMan.ReadOnly = true;
            this.m_txtResidentMan.Size = new System.Drawing.Size(72, 26);
            this.m_txtResidentMan.TabIndex = 9;
            this.m_txtResidentMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.label23.Location = new System.Drawing.Point(412, 101);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 17);
            this.label23.TabIndex = 21;
            this.label23.Text = "12月龄儿童常住人数:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(634, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 20);
            this.label13.TabIndex = 16;
            this.label13.Text = "农村居民人口:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.label15.Location = new System.Drawing.Point(197, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 17);
            this.label15.TabIndex = 11;
            this.label15.Text = "0-6岁儿童居住证人数:";
            // 
            // m_txtEnfant
            // 
            this.m_txtEnfant.Location = new System.Drawing.Point(326, 66);
            this.m_txtEnfant.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtEnfant.Name = "m_txtEnfant";
            this.m_txtEnfant.ReadOnly = true;
            this.m_txtEnfant.Size = new System.Drawing.Size(72, 26);
            this.m_txtEnfant.TabIndex = 12;
            this.m_txtEnfant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtEnfantYear
            // 
            this.m_txtEnfantYear.Location = new System.Drawing.Point(536, 66);
            this.m_txtEnfantYear.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtEnfantYear.Name = "m_txtEnfantYear";
            this.m_txtEnfantYear.ReadOnly = true;
            this.m_txtEnfantYear.Size = new System.Drawing.Size(72, 26);
            this.m_txtEnfantYear.TabIndex = 13;
            this.m_txtEnfantYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.label22.Location = new System.Drawing.Point(209, 101);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(114, 17);
            this.label22.TabIndex = 19;
            this.label22.Text = "0-6岁儿童常住人数:";
            // 
            // m_txtEnfant_Inhabitant
            // 
            this.m_txtEnfant_Inhabitant.Location = new System.Drawing.Point(326, 96);
            this.m_txtEnfant_Inhabitant.Name = "m_txtEnfant_Inhabitant";
            this.m_txtEnfant_Inhabitant.ReadOnly = true;
            this.m_txtEnfant_Inhabitant.Size = new System.Drawing.Size(72, 26);
            this.m_txtEnfant_Inhabitant.TabIndex = 20;
            this.m_txtEnfant_Inhabitant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(437, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 20);
            this.label10.TabIndex = 8;
            this.label10.Text = "农村居民户数:";
            // 
            // m_txtCuntyDoorplate
            // 
            this.m_txtCuntyDoorplate.Location = new System.Drawing.Point(536, 2);
            this.m_txtCuntyDoorplate.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtCuntyDoorplate.Name = "m_txtCuntyDoorplate";
            this.m_txtCuntyDoorplate.ReadOnly = true;
            this.m_txtCuntyDoorplate.Size = new System.Drawing.Size(72, 26);
            this.m_txtCuntyDoorplate.TabIndex = 4;
            this.m_txtCuntyDoorplate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(255, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 9;
            this.label12.Text = "常住人口:";
            // 
            // m_txtResident
            // 
            this.m_txtResident.Location = new System.Drawing.Point(326, 35);
            this.m_txtResident.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.m_txtResident.Name = "m_txtResident";
            this.m_txtResident.ReadOnly = true;
            this.m_txtResident.Size = new System.Drawing.Size(72, 26);
            this.m_txtResident.TabIndex = 7;
            this.m_txtResident.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.label16.Location = new System.Drawing.Point(400, 71);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(133, 17);
            this.label16.TabIndex = 5;
            this.label16.Text = "12月龄儿童居住证人数:";
            // 
            // m_dgvCSDetail
            // 
            this.m_dgvCSDetail.AllowUserToAddRows = false;
            this.m_dgvCSDetail.AllowUserToDeleteRows = false;
            this.m_dgvCSDetail.AllowUserToResizeRows = false;
            this.m_dgvCSDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.m_dgvCSDetail.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.m_dgvCSDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvCSDetail.ColumnHeadersHeight = 48;
            this.m_dgvCSDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCSDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSeqid,
            this.colCommunityCode,
            this.m_colCSYear,
            this.m_colCSName,
            this.m_colCSArea,
            this.m_colCSFamilyCount,
            this.m_colCSAverCount,
            this.colActualpopulation,
            this.colTotal,
            this.colConstant,
            this.colCountry,
            this.colConstantMan,
            this.colConstantWoman,
            this.colRearWoman,
            this.colConstantEnFant,
            this.colConstantEnfantInhabit,
            this.colConstantEnfantYear,
            this.colEnfantYearInhabit,
            this.colThirtyFivePeople,
            this.colThirtyFivePeopleInhabit,
            this.colSixtyPeople,
            this.colSixtyFivePeopleInhabit,
            this.colWomanPermit,
            this.colWomanInhabit,
            this.colHypertensionPeople,
            this.colMalignancyPeople,
            this.colGlycureisPeople,
            this.colMentalIllnessPeople});
            this.m_dgvCSDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_dgvCSDetail.EnableHeadersVisualStyles = false;
            this.m_dgvCSDetail.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvCSDetail.Location = new System.Drawing.Point(3, 238);
            this.m_dgvCSDetail.MinimumSize = new System.Drawing.Size(938, 100);
            this.m_dgvCSDetail.MultiSelect = false;
            this.m_dgvCSDetail.Name = "m_dgvCSDetail";
            this.m_dgvCSDetail.ReadOnly = true;
            this.m_dgvCSDetail.RowHeadersVisible = false;
            this.m_dgvCSDetail.RowHeadersWidth = 25;
            this.m_dgvCSDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvCSDetail.RowTemplate.Height = 23;
            this.m_dgvCSDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCSDetail.Size = new System.Drawing.Size(938, 115);
            this.m_dgvCSDetail.TabIndex = 19;
            this.m_dgvCSDetail.TabStop = false;
            this.m_dgvCSDetail.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvCSDetail_CellMouseClick);
            this.m_dgvCSDetail.SelectionChanged += new System.EventHandler(this.m_dgvCSDetail_SelectionChanged);
            // 
            // colSeqid
            // 
            this.colSeqid.DataPropertyName = "SEQID_INT";
            this.colSeqid.HeaderText = "序列号";
            this.colSeqid.Name = "colSeqid";
            this.colSeqid.ReadOnly = true;
            this.colSeqid.Visible = false;
            this.colSeqid.Width = 51;
            // 
            // colCommunityCode
            // 
            this.colCommunityCode.DataPropertyName = "COMMUNITYCODE_CHR";
            this.colCommunityCode.HeaderText = "社区编号";
            this.colCommunityCode.Name = "colCommunityCode";
            this.colCommunityCode.ReadOnly = true;
            this.colCommunityCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommunityCode.Visible = false;
            this.colCommunityCode.Width = 42;
            // 
            // m_colCSYear
            // 
            this.m_colCSYear.DataPropertyName = "YEAR_INT";
            this.m_colCSYear.FillWeight = 166.4888F;
            this.m_colCSYear.HeaderText = "年度";
            this.m_colCSYear.Name = "m_colCSYear";
            this.m_colCSYear.ReadOnly = true;
            this.m_colCSYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colCSYear.Width = 39;
            // 
            // m_colCSName
            // 
            this.m_colCSName.DataPropertyName = "COMMUNITYFULLNAME_VCHR";
            this.m_colCSName.FillWeight = 130.7347F;
            this.m_colCSName.HeaderText = "社区全称";
            this.m_colCSName.MaxInputLength = 10;
            this.m_colCSName.Name = "m_colCSName";
            this.m_colCSName.ReadOnly = true;
            this.m_colCSName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colCSName.Width = 51;
            // 
            // m_colCSArea
            // 
            this.m_colCSArea.DataPropertyName = "COMMUNITYAREA_FLOAT";
            this.m_colCSArea.FillWeight = 149.5641F;
            this.m_colCSArea.HeaderText = "面积";
            this.m_colCSArea.MaxInputLength = 500;
            this.m_colCSArea.Name = "m_colCSArea";
            this.m_colCSArea.ReadOnly = true;
            this.m_colCSArea.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colCSArea.Width = 39;
            // 
            // m_colCSFamilyCount
            // 
            this.m_colCSFamilyCount.DataPropertyName = "FAMILYCOUNT_INT";
            this.m_colCSFamilyCount.FillWeight = 117.5339F;
            this.m_colCSFamilyCount.HeaderText = "居民户数";
            this.m_colCSFamilyCount.Name = "m_colCSFamilyCount";
            this.m_colCSFamilyCount.ReadOnly = true;
            this.m_colCSFamilyCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colCSFamilyCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colCSFamilyCount.Width = 51;
            // 
            // m_colCSAverCount
            // 
            this.m_colCSAverCount.DataPropertyName = "COUNTRYFAMILYCOUNT_INT";
            this.m_colCSAverCount.FillWeight = 134.5684F;
            this.m_colCSAverCount.HeaderText = "农村居民户数";
            this.m_colCSAverCount.Name = "m_colCSAverCount";
            this.m_colCSAverCount.ReadOnly = true;
            this.m_colCSAverCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colCSAverCount.Width = 64;
            // 
            // colActualpopulation
            // 
            this.colActualpopulation.DataPropertyName = "actualpopulation_int";
            this.colActualpopulation.FillWeight = 127.0053F;
            this.colActualpopulation.HeaderText = "实际人口数";
            this.colActualpopulation.Name = "colActualpopulation";
            this.colActualpopulation.ReadOnly = true;
            this.colActualpopulation.Width = 83;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "TOTALPEOPLE_INT";
            this.colTotal.FillWeight = 119.9265F;
            this.colTotal.HeaderText = "建档人口数";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTotal.Width = 64;
            // 
            // colConstant
            // 
            this.colConstant.DataPropertyName = "CONSTANTPEOPLE_INT";
            this.colConstant.FillWeight = 94.41747F;
            this.colConstant.HeaderText = "常住人口";
            this.colConstant.Name = "colConstant";
            this.colConstant.ReadOnly = true;
            this.colConstant.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstant.Width = 51;
            // 
            // colCountry
            // 
            this.colCountry.DataPropertyName = "COUNTRYPEOPLE_INT";
            this.colCountry.FillWeight = 90.25741F;
            this.colCountry.HeaderText = "农村人口";
            this.colCountry.Name = "colCountry";
            this.colCountry.ReadOnly = true;
            this.colCountry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCountry.Width = 51;
            // 
            // colConstantMan
            // 
            this.colConstantMan.DataPropertyName = "CONSTANTMAN_INT";
            this.colConstantMan.FillWeight = 86.31935F;
            this.colConstantMan.HeaderText = "男性人数";
            this.colConstantMan.Name = "colConstantMan";
            this.colConstantMan.ReadOnly = true;
            this.colConstantMan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstantMan.Width = 51;
            // 
            // colConstantWoman
            // 
            this.colConstantWoman.DataPropertyName = "CONSTANTWOMAN_INT";
            this.colConstantWoman.FillWeight = 82.5914F;
            this.colConstantWoman.HeaderText = "女性人数";
            this.colConstantWoman.Name = "colConstantWoman";
            this.colConstantWoman.ReadOnly = true;
            this.colConstantWoman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstantWoman.Width = 51;
            // 
            // colRearWoman
            // 
            this.colRearWoman.DataPropertyName = "CONSTANTREARWOMAN_INT";
            this.colRearWoman.FillWeight = 94.87489F;
            this.colRearWoman.HeaderText = "育龄妇女人数";
            this.colRearWoman.Name = "colRearWoman";
            this.colRearWoman.ReadOnly = true;
            this.colRearWoman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRearWoman.Width = 64;
            // 
            // colConstantEnFant
            // 
            this.colConstantEnFant.DataPropertyName = "CONSTANTENFANT_INT";
            this.colConstantEnFant.FillWeight = 127.2925F;
            this.colConstantEnFant.HeaderText = "0-6岁儿童居住证人数";
            this.colConstantEnFant.Name = "colConstantEnFant";
            this.colConstantEnFant.ReadOnly = true;
            this.colConstantEnFant.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstantEnFant.Width = 96;
            // 
            // colConstantEnfantInhabit
            // 
            this.colConstantEnfantInhabit.DataPropertyName = "constantenfantinhabit_int";
            this.colConstantEnfantInhabit.FillWeight = 117.2381F;
            this.colConstantEnfantInhabit.HeaderText = "0-6岁儿童常住人数";
            this.colConstantEnfantInhabit.Name = "colConstantEnfantInhabit";
            this.colConstantEnfantInhabit.ReadOnly = true;
            this.colConstantEnfantInhabit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstantEnfantInhabit.Width = 84;
            // 
            // colConstantEnfantYear
            // 
            this.colConstantEnfantYear.DataPropertyName = "constantenfantyear_int";
            this.colConstantEnfantYear.FillWeight = 127.1716F;
            this.colConstantEnfantYear.HeaderText = "12月龄儿童居住证人数";
            this.colConstantEnfantYear.Name = "colConstantEnfantYear";
            this.colConstantEnfantYear.ReadOnly = true;
            this.colConstantEnfantYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstantEnfantYear.Width = 91;
            // 
            // colEnfantYearInhabit
            // 
            this.colEnfantYearInhabit.DataPropertyName = "constantenfantyearinhabit_int";
            this.colEnfantYearInhabit.FillWeight = 115.3558F;
            this.colEnfantYearInhabit.HeaderText = "12月龄儿童常住人数";
            this.colEnfantYearInhabit.Name = "colEnfantYearInhabit";
            this.colEnfantYearInhabit.ReadOnly = true;
            this.colEnfantYearInhabit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEnfantYearInhabit.Width = 91;
            // 
            // colThirtyFivePeople
            // 
            this.colThirtyFivePeople.DataPropertyName = "constantthirtyfivepeople_int";
            this.colThirtyFivePeople.FillWeight = 104.8011F;
            this.colThirtyFivePeople.HeaderText = "35岁以下居住证人数";
            this.colThirtyFivePeople.Name = "colThirtyFivePeople";
            this.colThirtyFivePeople.ReadOnly = true;
            this.colThirtyFivePeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colThirtyFivePeople.Width = 91;
            // 
            // colThirtyFivePeopleInhabit
            // 
            this.colThirtyFivePeopleInhabit.DataPropertyName = "constantthirtyfiveinhabit_int";
            this.colThirtyFivePeopleInhabit.FillWeight = 95.3728F;
            this.colThirtyFivePeopleInhabit.HeaderText = "35岁以下常住人数";
            this.colThirtyFivePeopleInhabit.Name = "colThirtyFivePeopleInhabit";
            this.colThirtyFivePeopleInhabit.ReadOnly = true;
            this.colThirtyFivePeopleInhabit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colThirtyFivePeopleInhabit.Width = 78;
            // 
            // colSixtyPeople
            // 
            this.colSixtyPeople.DataPropertyName = "CONSTANTSIXTYPEOPLE_INT";
            this.colSixtyPeople.FillWeight = 73.90809F;
            this.colSixtyPeople.HeaderText = "65岁以上居住证人数";
            this.colSixtyPeople.Name = "colSixtyPeople";
            this.colSixtyPeople.ReadOnly = true;
            this.colSixtyPeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSixtyPeople.Width = 91;
            // 
            // colSixtyFivePeopleInhabit
            // 
            this.colSixtyFivePeopleInhabit.DataPropertyName = "CONSTANTSIXTYFIVEINHABIT_INT";
            this.colSixtyFivePeopleInhabit.FillWeight = 80.81939F;
            this.colSixtyFivePeopleInhabit.HeaderText = "65岁以上常住人数";
            this.colSixtyFivePeopleInhabit.Name = "colSixtyFivePeopleInhabit";
            this.colSixtyFivePeopleInhabit.ReadOnly = true;
            this.colSixtyFivePeopleInhabit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSixtyFivePeopleInhabit.Width = 78;
            // 
            // colWomanPermit
            // 
            this.colWomanPermit.DataPropertyName = "CONSTANTWOMANPERMIT_INT";
            this.colWomanPermit.FillWeight = 73.95055F;
            this.colWomanPermit.HeaderText = "育龄妇女居住证人数";
            this.colWomanPermit.Name = "colWomanPermit";
            this.colWomanPermit.ReadOnly = true;
            this.colWomanPermit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWomanPermit.Width = 89;
            // 
            // colWomanInhabit
            // 
            this.colWomanInhabit.DataPropertyName = "CONSTANTWOMANINHABIT_INT";
            this.colWomanInhabit.FillWeight = 67.8147F;
            this.colWomanInhabit.HeaderText = "育龄妇女常住人数";
            this.colWomanInhabit.Name = "colWomanInhabit";
            this.colWomanInhabit.ReadOnly = true;
            this.colWomanInhabit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWomanInhabit.Width = 77;
            // 
            // colHypertensionPeople
            // 
            this.colHypertensionPeople.DataPropertyName = "CONSTANTHYPERTENSIONPEOPLE_INT";
            this.colHypertensionPeople.FillWeight = 62.33372F;
            this.colHypertensionPeople.HeaderText = "高血压人数";
            this.colHypertensionPeople.Name = "colHypertensionPeople";
            this.colHypertensionPeople.ReadOnly = true;
            this.colHypertensionPeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHypertensionPeople.Width = 64;
            // 
            // colMalignancyPeople
            // 
            this.colMalignancyPeople.DataPropertyName = "CONSTANTMALIGNANCYPEOPLE_INT";
            this.colMalignancyPeople.FillWeight = 57.4377F;
            this.colMalignancyPeople.HeaderText = "恶性肿瘤患者人数";
            this.colMalignancyPeople.Name = "colMalignancyPeople";
            this.colMalignancyPeople.ReadOnly = true;
            this.colMalignancyPeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMalignancyPeople.Width = 77;
            // 
            // colGlycureisPeople
            // 
            this.colGlycureisPeople.DataPropertyName = "CONSTANTGLYCUREISPEOPLE_INT";
            this.colGlycureisPeople.FillWeight = 53.06418F;
            this.colGlycureisPeople.HeaderText = "糖尿病人数";
            this.colGlycureisPeople.Name = "colGlycureisPeople";
            this.colGlycureisPeople.ReadOnly = true;
            this.colGlycureisPeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGlycureisPeople.Width = 64;
            // 
            // colMentalIllnessPeople
            // 
            this.colMentalIllnessPeople.DataPropertyName = "CONSTANTMENTALILLNESS_INT";
            this.colMentalIllnessPeople.FillWeight = 49.15744F;
            this.colMentalIllnessPeople.HeaderText = "重性精神疾病人数";
            this.colMentalIllnessPeople.Name = "colMentalIllnessPeople";
            this.colMentalIllnessPeople.ReadOnly = true;
            this.colMentalIllnessPeople.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMentalIllnessPeople.Width = 77;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 33);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 20);
            this.label33.TabIndex = 43;
            this.label33.Text = "档案统计";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(135)))), ((int)(((byte)(30)))));
            this.panel4.Location = new System.Drawing.Point(5, 38);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 11);
            this.panel4.TabIndex = 42;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.pictureBox4);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.m_cmbYear);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.m_txtCSFullName);
            this.panel3.Controls.Add(this.m_cmdCalc);
            this.panel3.Location = new System.Drawing.Point(0, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(938, 33);
            this.panel3.TabIndex = 41;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.label38.Location = new System.Drawing.Point(187, 6);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(42, 21);
            this.label38.TabIndex = 24;
            this.label38.Text = "删除";
            this.label38.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.label37.Location = new System.Drawing.Point(109, 6);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(42, 21);
            this.label37.TabIndex = 22;
            this.label37.Text = "保存";
            this.label37.Click += new System.EventHandler(this.m_cmdSave1_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.label36.Location = new System.Drawing.Point(33, 6);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(42, 21);
            this.label36.TabIndex = 20;
            this.label36.Text = "新加";
            this.label36.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(284, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "年度:";
            // 
            // m_cmbYear
            // 
            this.m_cmbYear.FormattingEnabled = true;
            this.m_cmbYear.Location = new System.Drawing.Point(330, 2);
            this.m_cmbYear.MaxLength = 4;
            this.m_cmbYear.Name = "m_cmbYear";
            this.m_cmbYear.Size = new System.Drawing.Size(90, 28);
            this.m_cmbYear.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(426, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "社区全称:";
            // 
            // m_txtCSFullName
            // 
            this.m_txtCSFullName.Location = new System.Drawing.Point(500, 3);
            this.m_txtCSFullName.Name = "m_txtCSFullName";
            this.m_txtCSFullName.Size = new System.Drawing.Size(199, 26);
            this.m_txtCSFullName.TabIndex = 1;
            this.m_txtCSFullName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_cmdCalc
            // 
            this.m_cmdCalc.BackColor = System.Drawing.Color.White;
            this.m_cmdCalc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCalc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cmdCalc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCalc.Location = new System.Drawing.Point(705, 3);
            this.m_cmdCalc.Name = "m_cmdCalc";
            this.m_cmdCalc.Size = new System.Drawing.Size(128, 26);
            this.m_cmdCalc.TabIndex = 18;
            this.m_cmdCalc.TabStop = false;
            this.m_cmdCalc.Text = "统计本年度数据(&C)";
            this.m_cmdCalc.UseVisualStyleBackColor = false;
            this.m_cmdCalc.Click += new System.EventHandler(this.m_cmdCalc_Click);
            this.m_cmdCalc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCalc.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCalc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.m_listOrgan);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(737, 415);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "社区服务机构";
            // 
            // m_listOrgan
            // 
            this.m_listOrgan.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.m_listOrgan.ContextMenuStrip = this.contextMenuStrip1;
            this.m_listOrgan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listOrgan.FullRowSelect = true;
            this.m_listOrgan.GridLines = true;
            this.m_listOrgan.Location = new System.Drawing.Point(3, 3);
            this.m_listOrgan.MultiSelect = false;
            this.m_listOrgan.Name = "m_listOrgan";
            this.m_listOrgan.OwnerDraw = true;
            this.m_listOrgan.Size = new System.Drawing.Size(731, 409);
            this.m_listOrgan.TabIndex = 314;
            this.m_listOrgan.TabStop = false;
            this.m_listOrgan.UseCompatibleStateImageBehavior = false;
            this.m_listOrgan.View = System.Windows.Forms.View.Details;
            this.m_listOrgan.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listOrgan.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listOrgan.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listOrgan.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listOrgan.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "社区";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "机构名称";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "机构性质";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "联系电话";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "负责人";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "地址";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "备注";
            this.columnHeader6.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdEdit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(159, 26);
            // 
            // m_cmdEdit
            // 
            this.m_cmdEdit.Name = "m_cmdEdit";
            this.m_cmdEdit.Size = new System.Drawing.Size(158, 22);
            this.m_cmdEdit.Text = "编辑服务机构";
            this.m_cmdEdit.Click += new System.EventHandler(this.m_cmdEdit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_txtPostalcode);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.m_cboCSLever);
            this.groupBox2.Controls.Add(this.m_chkCurrentCS);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.m_txtLineAddress);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.m_txtRegionalismCode);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.m_txtCSName);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(219, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(745, 80);
            this.groupBox2.TabIndex = 213;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "社区关系";
            // 
            // m_txtPostalcode
            // 
            this.m_txtPostalcode.Location = new System.Drawing.Point(540, 19);
            this.m_txtPostalcode.MaxLength = 6;
            this.m_txtPostalcode.Name = "m_txtPostalcode";
            this.m_txtPostalcode.Size = new System.Drawing.Size(92, 26);
            this.m_txtPostalcode.TabIndex = 2;
            this.m_txtPostalcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 20);
            this.label20.TabIndex = 0;
            this.label20.Text = "*区划代码:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "*社区名称:";
            // 
            // m_cboCSLever
            // 
            this.m_cboCSLever.FormattingEnabled = true;
            this.m_cboCSLever.Items.AddRange(new object[] {
            "",
            "省(自治区、直辖市)",
            "市(地区、自治州、盟)",
            "县(区、自治县、旗)",
            "乡(镇、街道办事处)",
            "行政村(居委会)",
            "自然村"});
            this.m_cboCSLever.Location = new System.Drawing.Point(297, 16);
            this.m_cboCSLever.Name = "m_cboCSLever";
            this.m_cboCSLever.Size = new System.Drawing.Size(167, 28);
            this.m_cboCSLever.TabIndex = 1;
            this.m_cboCSLever.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_chkCurrentCS
            // 
            this.m_chkCurrentCS.AutoSize = true;
            this.m_chkCurrentCS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCurrentCS.Location = new System.Drawing.Point(542, 55);
            this.m_chkCurrentCS.Name = "m_chkCurrentCS";
            this.m_chkCurrentCS.Size = new System.Drawing.Size(12, 11);
            this.m_chkCurrentCS.TabIndex = 6;
            this.m_chkCurrentCS.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(470, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 5;
            this.label21.Text = "当前社区:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(470, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "*邮   编:";
            // 
            // m_txtLineAddress
            // 
            this.m_txtLineAddress.Location = new System.Drawing.Point(297, 48);
            this.m_txtLineAddress.Name = "m_txtLineAddress";
            this.m_txtLineAddress.Size = new System.Drawing.Size(167, 26);
            this.m_txtLineAddress.TabIndex = 4;
            this.m_txtLineAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "*社区级别:";
            // 
            // m_txtRegionalismCode
            // 
            this.m_txtRegionalismCode.Location = new System.Drawing.Point(85, 48);
            this.m_txtRegionalismCode.MaxLength = 12;
            this.m_txtRegionalismCode.Name = "m_txtRegionalismCode";
            this.m_txtRegionalismCode.Size = new System.Drawing.Size(129, 26);
            this.m_txtRegionalismCode.TabIndex = 3;
            this.m_txtRegionalismCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "地理位置:";
            // 
            // m_txtCSName
            // 
            this.m_txtCSName.Location = new System.Drawing.Point(85, 18);
            this.m_txtCSName.Name = "m_txtCSName";
            this.m_txtCSName.Size = new System.Drawing.Size(129, 26);
            this.m_txtCSName.TabIndex = 0;
            this.m_txtCSName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_tvCommunity);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 537);
            this.groupBox1.TabIndex = 210;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "社区列表";
            // 
            // m_tvCommunity
            // 
            this.m_tvCommunity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvCommunity.FullRowSelect = true;
            this.m_tvCommunity.HideSelection = false;
            this.m_tvCommunity.Location = new System.Drawing.Point(3, 22);
            this.m_tvCommunity.Name = "m_tvCommunity";
            this.m_tvCommunity.Size = new System.Drawing.Size(210, 512);
            this.m_tvCommunity.TabIndex = 206;
            this.m_tvCommunity.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_tvCommunity_NodeMouseClick);
            // 
            // m_tpgCommunityAll
            // 
            this.m_tpgCommunityAll.BackColor = System.Drawing.Color.White;
            this.m_tpgCommunityAll.Controls.Add(this.m_cmbYearAll);
            this.m_tpgCommunityAll.Controls.Add(this.label19);
            this.m_tpgCommunityAll.Controls.Add(this.m_dgvCommunityAll);
            this.m_tpgCommunityAll.Location = new System.Drawing.Point(4, 38);
            this.m_tpgCommunityAll.Name = "m_tpgCommunityAll";
            this.m_tpgCommunityAll.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpgCommunityAll.Size = new System.Drawing.Size(967, 543);
            this.m_tpgCommunityAll.TabIndex = 1;
            this.m_tpgCommunityAll.Text = "社区情况一览表";
            // 
            // m_cmbYearAll
            // 
            this.m_cmbYearAll.FormattingEnabled = true;
            this.m_cmbYearAll.Location = new System.Drawing.Point(67, 11);
            this.m_cmbYearAll.Name = "m_cmbYearAll";
            this.m_cmbYearAll.Size = new System.Drawing.Size(114, 28);
            this.m_cmbYearAll.TabIndex = 2;
            this.m_cmbYearAll.SelectedIndexChanged += new System.EventHandler(this.m_cmbYearAll_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 20);
            this.label19.TabIndex = 1;
            this.label19.Text = "年  份：";
            // 
            // m_dgvCommunityAll
            // 
            this.m_dgvCommunityAll.AllowUserToAddRows = false;
            this.m_dgvCommunityAll.AllowUserToDeleteRows = false;
            this.m_dgvCommunityAll.AllowUserToResizeRows = false;
            this.m_dgvCommunityAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCommunityAll.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvCommunityAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCommunityAll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colYear,
            this.m_colCommunityName,
            this.m_colParentCommunity,
            this.m_colPostalCode,
            this.m_colCommunityLevel,
            this.m_colGeogralphyAddress,
            this.m_colCommunityFullName,
            this.m_colCommunityArea,
            this.m_colFamilyCount,
            this.m_colCountryFamilyCount,
            this.m_colActualPopulation,
            this.m_colTotalPeople,
            this.m_colConstantPeople,
            this.m_colCountryPeople,
            this.m_colConstantMan,
            this.m_colConstantWomen,
            this.m_colConstantRearWoman,
            this.m_colConstantEnfant,
            this.m_colConstantEnfantYear,
            this.m_colSixtyPeople,
            this.m_colCommunitycode,
            this.m_colSeqid});
            this.m_dgvCommunityAll.EnableHeadersVisualStyles = false;
            this.m_dgvCommunityAll.Location = new System.Drawing.Point(10, 43);
            this.m_dgvCommunityAll.Name = "m_dgvCommunityAll";
            this.m_dgvCommunityAll.RowHeadersVisible = false;
            this.m_dgvCommunityAll.RowHeadersWidth = 40;
            this.m_dgvCommunityAll.RowTemplate.Height = 23;
            this.m_dgvCommunityAll.Size = new System.Drawing.Size(945, 498);
            this.m_dgvCommunityAll.TabIndex = 0;
            // 
            // colYear
            // 
            this.colYear.DataPropertyName = "year_int";
            this.colYear.HeaderText = "年份";
            this.colYear.Name = "colYear";
            this.colYear.Width = 60;
            // 
            // m_colCommunityName
            // 
            this.m_colCommunityName.DataPropertyName = "communityname_vchr";
            this.m_colCommunityName.HeaderText = "社区名称";
            this.m_colCommunityName.Name = "m_colCommunityName";
            this.m_colCommunityName.ReadOnly = true;
            // 
            // m_colParentCommunity
            // 
            this.m_colParentCommunity.DataPropertyName = "parentcommunity_chr";
            this.m_colParentCommunity.HeaderText = "上级社区";
            this.m_colParentCommunity.Name = "m_colParentCommunity";
            this.m_colParentCommunity.ReadOnly = true;
            // 
            // m_colPostalCode
            // 
            this.m_colPostalCode.DataPropertyName = "postalcode_chr";
            this.m_colPostalCode.HeaderText = "邮政编码";
            this.m_colPostalCode.Name = "m_colPostalCode";
            this.m_colPostalCode.ReadOnly = true;
            // 
            // m_colCommunityLevel
            // 
            this.m_colCommunityLevel.DataPropertyName = "communitylevel_int";
            this.m_colCommunityLevel.HeaderText = "社区级别";
            this.m_colCommunityLevel.Name = "m_colCommunityLevel";
            this.m_colCommunityLevel.ReadOnly = true;
            // 
            // m_colGeogralphyAddress
            // 
            this.m_colGeogralphyAddress.DataPropertyName = "geographyaddress_vchr";
            this.m_colGeogralphyAddress.HeaderText = "地理位置";
            this.m_colGeogralphyAddress.Name = "m_colGeogralphyAddress";
            this.m_colGeogralphyAddress.ReadOnly = true;
            this.m_colGeogralphyAddress.Width = 150;
            // 
            // m_colCommunityFullName
            // 
            this.m_colCommunityFullName.DataPropertyName = "communityfullname_vchr";
            this.m_colCommunityFullName.HeaderText = "社区全称";
            this.m_colCommunityFullName.Name = "m_colCommunityFullName";
            this.m_colCommunityFullName.ReadOnly = true;
            this.m_colCommunityFullName.Width = 120;
            // 
            // m_colCommunityArea
            // 
            this.m_colCommunityArea.DataPropertyName = "communityarea_float";
            this.m_colCommunityArea.HeaderText = "社区面积";
            this.m_colCommunityArea.Name = "m_colCommunityArea";
            this.m_colCommunityArea.ReadOnly = true;
            // 
            // m_colFamilyCount
            // 
            this.m_colFamilyCount.DataPropertyName = "familycount_int";
            this.m_colFamilyCount.HeaderText = "居民户数";
            this.m_colFamilyCount.Name = "m_colFamilyCount";
            this.m_colFamilyCount.ReadOnly = true;
            // 
            // m_colCountryFamilyCount
            // 
            this.m_colCountryFamilyCount.DataPropertyName = "countryfamilycount_int";
            this.m_colCountryFamilyCount.HeaderText = "农村居民户数";
            this.m_colCountryFamilyCount.Name = "m_colCountryFamilyCount";
            this.m_colCountryFamilyCount.ReadOnly = true;
            // 
            // m_colActualPopulation
            // 
            this.m_colActualPopulation.DataPropertyName = "actualpopulation_int";
            this.m_colActualPopulation.HeaderText = "实际人口数";
            this.m_colActualPopulation.Name = "m_colActualPopulation";
            // 
            // m_colTotalPeople
            // 
            this.m_colTotalPeople.DataPropertyName = "totalpeople_int";
            this.m_colTotalPeople.HeaderText = "建档人口数";
            this.m_colTotalPeople.Name = "m_colTotalPeople";
            this.m_colTotalPeople.ReadOnly = true;
            // 
            // m_colConstantPeople
            // 
            this.m_colConstantPeople.DataPropertyName = "constantpeople_int";
            this.m_colConstantPeople.HeaderText = "常住人口";
            this.m_colConstantPeople.Name = "m_colConstantPeople";
            this.m_colConstantPeople.ReadOnly = true;
            // 
            // m_colCountryPeople
            // 
            this.m_colCountryPeople.DataPropertyName = "countrypeople_int";
            this.m_colCountryPeople.HeaderText = "农村人口";
            this.m_colCountryPeople.Name = "m_colCountryPeople";
            this.m_colCountryPeople.ReadOnly = true;
            // 
            // m_colConstantMan
            // 
            this.m_colConstantMan.DataPropertyName = "constantman_int";
            this.m_colConstantMan.HeaderText = "男性人数";
            this.m_colConstantMan.Name = "m_colConstantMan";
            this.m_colConstantMan.ReadOnly = true;
            // 
            // m_colConstantWomen
            // 
            this.m_colConstantWomen.DataPropertyName = "constantwoman_int";
            this.m_colConstantWomen.HeaderText = "女性人数";
            this.m_colConstantWomen.Name = "m_colConstantWomen";
            this.m_colConstantWomen.ReadOnly = true;
            // 
            // m_colConstantRearWoman
            // 
            this.m_colConstantRearWoman.DataPropertyName = "constantrearwoman_int";
            this.m_colConstantRearWoman.HeaderText = "育龄妇女人数";
            this.m_colConstantRearWoman.Name = "m_colConstantRearWoman";
            this.m_colConstantRearWoman.ReadOnly = true;
            // 
            // m_colConstantEnfant
            // 
            this.m_colConstantEnfant.DataPropertyName = "constantenfant_int";
            this.m_colConstantEnfant.HeaderText = "0-6岁儿童人数";
            this.m_colConstantEnfant.Name = "m_colConstantEnfant";
            this.m_colConstantEnfant.ReadOnly = true;
            // 
            // m_colConstantEnfantYear
            // 
            this.m_colConstantEnfantYear.DataPropertyName = "constantenfantyear_int";
            this.m_colConstantEnfantYear.HeaderText = "12月龄儿童人口";
            this.m_colConstantEnfantYear.Name = "m_colConstantEnfantYear";
            this.m_colConstantEnfantYear.ReadOnly = true;
            // 
            // m_colSixtyPeople
            // 
            this.m_colSixtyPeople.DataPropertyName = "constantsixtypeople_int";
            this.m_colSixtyPeople.HeaderText = "60岁以上人数";
            this.m_colSixtyPeople.Name = "m_colSixtyPeople";
            this.m_colSixtyPeople.ReadOnly = true;
            // 
            // m_colCommunitycode
            // 
            this.m_colCommunitycode.DataPropertyName = "communitycode_chr";
            this.m_colCommunitycode.HeaderText = "社区编号";
            this.m_colCommunitycode.Name = "m_colCommunitycode";
            this.m_colCommunitycode.ReadOnly = true;
            this.m_colCommunitycode.Visible = false;
            this.m_colCommunitycode.Width = 20;
            // 
            // m_colSeqid
            // 
            this.m_colSeqid.DataPropertyName = "seqid_int";
            this.m_colSeqid.HeaderText = "序列号";
            this.m_colSeqid.Name = "m_colSeqid";
            this.m_colSeqid.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdCalculate});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(201, 26);
            // 
            // m_cmdCalculate
            // 
            this.m_cmdCalculate.Name = "m_cmdCalculate";
            this.m_cmdCalculate.Size = new System.Drawing.Size(200, 22);
            this.m_cmdCalculate.Text = "初始化选中社区人数";
            this.m_cmdCalculate.Click += new System.EventHandler(this.m_cmdCalculate_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::jalmeDor.CommunityModule.Properties.Resources.unfold;
            this.pictureBox1.Location = new System.Drawing.Point(44, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 17);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.Fold_Community);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::jalmeDor.CommunityModule.Properties.Resources.deleteNew;
            this.pictureBox4.Location = new System.Drawing.Point(157, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(33, 26);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::jalmeDor.CommunityModule.Properties.Resources.SaveNew;
            this.pictureBox3.Location = new System.Drawing.Point(82, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 26);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 21;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.m_cmdSave1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::jalmeDor.CommunityModule.Properties.Resources.New;
            this.pictureBox2.Location = new System.Drawing.Point(4, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(31, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // ctlCommunityRecords
            // 
            this.AccessibleDescription = "社区健康档案";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctlCommunityRecords";
            this.Size = new System.Drawing.Size(975, 615);
            this.Load += new System.EventHandler(this.ctlCommunityRecords_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.m_tctCommunity.ResumeLayout(false);
            this.m_tpgCommunity.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.m_tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCSDetail)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.m_tpgCommunityAll.ResumeLayout(false);
            this.m_tpgCommunityAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCommunityAll)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private long p_intSetStatus = 0;

        private frmLoading frmLD = null;
        internal ControlLibrary.ctlTextBox m_txtActualPopulation;
        private BackgroundWorker backgroundWorker1;
        private Button m_cmdCalc;
        internal ControlLibrary.ctlTextBox m_txtDoorplate;
        internal ControlLibrary.ctlTextBox m_txtCuntyDoorplate;
        internal ControlLibrary.ctlTextBox m_txtRuralPopulation;
        internal ControlLibrary.ctlTextBox m_txtResidentWoman;
        internal ControlLibrary.ctlTextBox m_txtResidentMan;
        internal ControlLibrary.ctlTextBox m_txtResident;
        internal ControlLibrary.ctlTextBox m_txtTotalPeople;
        internal TextBox m_txtFertileWoman_Inhabitant;
        internal TextBox m_txtFertileWoman;
        protected internal TextBox m_txtThirtyFivePeople_Inhabitant;
        internal TextBox m_txtThirtyFivePeople;
        internal TextBox m_txtHypertensionPeople;
        internal TextBox m_txtSevereMentalIllness;
        internal TextBox m_txtMalignantTumorPeople;
        internal TextBox m_txtGlycureisPeople;
        private Label label24;
        private Label label31;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label32;
        private Label label10;
        internal Label label22;
        internal TextBox m_txtSixtyFivePeople_Inhabitant;
        internal TextBox m_txtEnfant_Inhabitant;
        internal TextBox m_txtEnfantYear_Inhabitant;
        private Label label23;
        internal ControlLibrary.ctlTextBox m_txtSixtyFivePeople;
        internal ControlLibrary.ctlTextBox m_txtEnfantYear;
        internal ControlLibrary.ctlTextBox m_txtEnfant;
        internal ControlLibrary.ctlTextBox m_txtRearWoman;
        internal ControlLibrary.ctlTextBox m_txtCSArea;
        internal ComboBox m_cmbYearAll;
        private Label label19;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem m_cmdCalculate;
        private DataGridViewTextBoxColumn colYear;
        private DataGridViewTextBoxColumn colSeqid;
        private DataGridViewTextBoxColumn colCommunityCode;
        private DataGridViewTextBoxColumn m_colCSYear;
        private DataGridViewTextBoxColumn m_colCSName;
        private DataGridViewTextBoxColumn m_colCSArea;
        private DataGridViewTextBoxColumn m_colCSFamilyCount;
        private DataGridViewTextBoxColumn m_colCSAverCount;
        private DataGridViewTextBoxColumn colActualpopulation;
        private DataGridViewTextBoxColumn colTotal;
        private DataGridViewTextBoxColumn colConstant;
        private DataGridViewTextBoxColumn colCountry;
        private DataGridViewTextBoxColumn colConstantMan;
        private DataGridViewTextBoxColumn colConstantWoman;
        private DataGridViewTextBoxColumn colRearWoman;
        private DataGridViewTextBoxColumn colConstantEnFant;
        private DataGridViewTextBoxColumn colConstantEnfantInhabit;
        private DataGridViewTextBoxColumn colConstantEnfantYear;
        private DataGridViewTextBoxColumn colEnfantYearInhabit;
        private DataGridViewTextBoxColumn colThirtyFivePeople;
        private DataGridViewTextBoxColumn colThirtyFivePeopleInhabit;
        private DataGridViewTextBoxColumn colSixtyPeople;
        private DataGridViewTextBoxColumn colSixtyFivePeopleInhabit;
        private DataGridViewTextBoxColumn colWomanPermit;
        private DataGridViewTextBoxColumn colWomanInhabit;
        private DataGridViewTextBoxColumn colHypertensionPeople;
        private DataGridViewTextBoxColumn colMalignancyPeople;
        private DataGridViewTextBoxColumn colGlycureisPeople;
        private DataGridViewTextBoxColumn colMentalIllnessPeople;
        private DataGridViewTextBoxColumn m_colCommunityName;
        private DataGridViewTextBoxColumn m_colParentCommunity;
        private DataGridViewTextBoxColumn m_colPostalCode;
        private DataGridViewTextBoxColumn m_colCommunityLevel;
        private DataGridViewTextBoxColumn m_colGeogralphyAddress;
        private DataGridViewTextBoxColumn m_colCommunityFullName;
        private DataGridViewTextBoxColumn m_colCommunityArea;
        private DataGridViewTextBoxColumn m_colFamilyCount;
        private DataGridViewTextBoxColumn m_colCountryFamilyCount;
        private DataGridViewTextBoxColumn m_colActualPopulation;
        private DataGridViewTextBoxColumn m_colTotalPeople;
        private DataGridViewTextBoxColumn m_colConstantPeople;
        private DataGridViewTextBoxColumn m_colCountryPeople;
        private DataGridViewTextBoxColumn m_colConstantMan;
        private DataGridViewTextBoxColumn m_colConstantWomen;
        private DataGridViewTextBoxColumn m_colConstantRearWoman;
        private DataGridViewTextBoxColumn m_colConstantEnfant;
        private DataGridViewTextBoxColumn m_colConstantEnfantYear;
        private DataGridViewTextBoxColumn m_colSixtyPeople;
        private DataGridViewTextBoxColumn m_colCommunitycode;
        private DataGridViewTextBoxColumn m_colSeqid;
        private Label label34;
        private Panel panel5;
        private Label label33;
        private Panel panel4;
        private Panel panel3;
        private OpenFileDialog openFileDialog1;
        private Panel panel7;
        private PictureBox pictureBox1;
        private Label label35;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Label label36;
        private PictureBox pictureBox4;
        private Label label37;
        private Label label38;
    }
}
