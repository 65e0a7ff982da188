using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    public partial class frmYBMatchCode : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        System.ComponentModel.IContainer components;
        internal jalmeDor.Base.Control.UCButtonEx bt_Refresh;
        internal Label label5;
        internal Label label3;
        internal jalmeDor.Opd.Control.exComboBox m_cmbType;
        internal TextBox m_txtContent;
        private jalmeDor.Base.Control.UCButtonEx btnAdd;
        private jalmeDor.Base.Control.UCButtonEx btnDelete;
        private jalmeDor.Base.Control.UCButtonEx btnDeleteNo;
        private jalmeDor.Base.Control.UCButtonEx btnDeleteAll;
        internal DataGridView m_ItemInfo;
        internal DataGridView m_girdExamine;
        private jalmeDor.Base.Control.UCButtonEx btnQuery;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private Label label1;
        private Panel panel3;
        internal Label label6;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbQueryType;
        private DataGridViewTextBoxColumn Colyke088_2;
        private DataGridViewTextBoxColumn ColAke005;
        private DataGridViewTextBoxColumn Colaae034;
        private DataGridViewTextBoxColumn Colaae012;
        private DataGridViewTextBoxColumn Colyke073;
        private DataGridViewTextBoxColumn ColAae036;
        private DataGridViewTextBoxColumn Colyke090;
        private Label label2;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel4;
        private Panel panel5;
        private DataGridViewCheckBoxColumn Colselect;
        private DataGridViewTextBoxColumn colykd125;
        private DataGridViewTextBoxColumn colItemName;
        private DataGridViewTextBoxColumn Colyka002;
        private DataGridViewTextBoxColumn ColAKE002;
        private DataGridViewTextBoxColumn ColAKE003;
        private DataGridViewTextBoxColumn Colyke088;
        private DataGridViewTextBoxColumn ColRemarkstatus;
        private DataGridViewTextBoxColumn Colykd127;
        private DataGridViewTextBoxColumn Colake114;
        private DataGridViewTextBoxColumn ColYKF012;
        private DataGridViewTextBoxColumn ColYKE002;
        private DataGridViewTextBoxColumn Colykd128;
        private DataGridViewTextBoxColumn Colykd129;
        private DataGridViewTextBoxColumn Colykd130;
        public frmYBMatchCode()
        {
            InitializeComponent();
            this.m_ItemInfo.AutoGenerateColumns = false;
            this.m_girdExamine.AutoGenerateColumns = false;
        }
        public override void CreateController()
        {
            objController = new clsCtl_YBMatchCode();
            objController.Set_GUI_Apperance(this);
        }

        private void frmYBMatchCode_Load(object sender, EventArgs e)
        {
            cmbQueryType.Items.Add("全部");
            cmbQueryType.Items.Add("已上传");
            cmbQueryType.Items.Add("未上传");
            cmbQueryType.SelectedIndex = 0;
            ((clsCtl_YBMatchCode)objController).m_mthFillCat();
        }

        private void bt_Refresh_Click(object sender, EventArgs e)
        {
            this.m_ItemInfo.DataSource = null;
            ((clsCtl_YBMatchCode)objController).m_mthFindChargeItem();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (m_ItemInfo.Rows.Count > 0 && m_ItemInfo.SelectedRows.Count > 0)
            {
                ((clsCtl_YBMatchCode)objController).m_mthAddItem();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (m_ItemInfo.SelectedRows.Count > 0)
            {
                ((clsCtl_YBMatchCode)objController).m_mthDeleteItem();
            }
        }

        private void btnStopUse_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)objController).m_mthDeleteNoItem();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)objController).m_mthDeleteAllItem();
        }

        private void label6_Click(object sender, EventArgs e)
        {
            if (m_ItemInfo.Rows.Count == 0)
            {
                return;
            }
            if (m_ItemInfo.Rows.Count > 0)
            {
                if (label6.Text == "全选")
                {
                    for (int i = 0; i < m_ItemInfo.Rows.Count; i++)
                    {
                        this.m_ItemInfo["Colselect", i].Value = 1;
                    }
                    label6.Text = "反选";
                }
                else
                {
                    for (int i = 0; i < m_ItemInfo.Rows.Count; i++)
                    {
                        this.m_ItemInfo["Colselect", i].Value = 0;
                    }
                    label6.Text = "全选";
                }
            }
        }

        private void cmbQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)objController).m_mthItemsCharge();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.m_girdExamine.DataSource = null;
            ((clsCtl_YBMatchCode)objController).m_mthQueryExamine();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYBMatchCode));
            this.m_txtContent = new TextBox();
            this.m_cmbType = new jalmeDor.Opd.Control.exComboBox();
            this.bt_Refresh = new jalmeDor.Base.Control.UCButtonEx();
            this.label5 = new Label();
            this.label3 = new Label();
            this.m_ItemInfo = new DataGridView();
            this.Colselect = new DataGridViewCheckBoxColumn();
            this.colykd125 = new DataGridViewTextBoxColumn();
            this.colItemName = new DataGridViewTextBoxColumn();
            this.Colyka002 = new DataGridViewTextBoxColumn();
            this.ColAKE002 = new DataGridViewTextBoxColumn();
            this.ColAKE003 = new DataGridViewTextBoxColumn();
            this.Colyke088 = new DataGridViewTextBoxColumn();
            this.ColRemarkstatus = new DataGridViewTextBoxColumn();
            this.Colykd127 = new DataGridViewTextBoxColumn();
            this.Colake114 = new DataGridViewTextBoxColumn();
            this.ColYKF012 = new DataGridViewTextBoxColumn();
            this.ColYKE002 = new DataGridViewTextBoxColumn();
            this.Colykd128 = new DataGridViewTextBoxColumn();
            this.Colykd129 = new DataGridViewTextBoxColumn();
            this.Colykd130 = new DataGridViewTextBoxColumn();
            this.btnAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDelete = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDeleteNo = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDeleteAll = new jalmeDor.Base.Control.UCButtonEx();
            this.m_girdExamine = new DataGridView();
            this.Colyke088_2 = new DataGridViewTextBoxColumn();
            this.ColAke005 = new DataGridViewTextBoxColumn();
            this.Colaae034 = new DataGridViewTextBoxColumn();
            this.Colaae012 = new DataGridViewTextBoxColumn();
            this.Colyke073 = new DataGridViewTextBoxColumn();
            this.ColAae036 = new DataGridViewTextBoxColumn();
            this.Colyke090 = new DataGridViewTextBoxColumn();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.label1 = new Label();
            this.cmbQueryType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.panel3 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.label6 = new Label();
            this.label2 = new Label();
            this.panel5 = new Panel();
            this.label4 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_ItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_girdExamine)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txtContent
            // 
            this.m_txtContent.Font = new Font("微软雅黑", 11F);
            this.m_txtContent.Location = new Point(351, 18);
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new Size(243, 32);
            this.m_txtContent.TabIndex = 11;
            // 
            // m_cmbType
            // 
            this.m_cmbType.DrawMode = DrawMode.OwnerDrawVariable;
            this.m_cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmbType.Font = new Font("微软雅黑", 11F);
            this.m_cmbType.Location = new Point(112, 17);
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Size = new Size(131, 33);
            this.m_cmbType.TabIndex = 8;
            // 
            // bt_Refresh
            // 
            this.bt_Refresh.BackColor = Color.FromArgb(58, 151, 238);
            this.bt_Refresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.bt_Refresh.ConerRadius = 5;
            this.bt_Refresh.FlatAppearance.BorderSize = 0;
            this.bt_Refresh.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.bt_Refresh.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.bt_Refresh.FlatStyle = FlatStyle.Flat;
            this.bt_Refresh.Font = new Font("微软雅黑", 10F);
            this.bt_Refresh.ForeColor = Color.White;
            this.bt_Refresh.Image = ((Image)(resources.GetObject("bt_Refresh.Image")));
            this.bt_Refresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.bt_Refresh.ImageNameDefalut = "查询_白色";
            this.bt_Refresh.ImageNameMouseMove = "查询_白色";
            this.bt_Refresh.IsRadius = true;
            this.bt_Refresh.IsShowRect = true;
            this.bt_Refresh.Location = new Point(616, 17);
            this.bt_Refresh.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.bt_Refresh.Name = "bt_Refresh";
            this.bt_Refresh.RectColor = Color.FromArgb(0, 124, 177);
            this.bt_Refresh.RectWidth = 1;
            this.bt_Refresh.Size = new Size(87, 35);
            this.bt_Refresh.TabIndex = 9;
            this.bt_Refresh.Text = "查询  ";
            this.bt_Refresh.TextAlign = ContentAlignment.MiddleRight;
            this.bt_Refresh.UseVisualStyleBackColor = false;
            this.bt_Refresh.Click += new EventHandler(this.bt_Refresh_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 10F);
            this.label5.Location = new Point(254, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 23);
            this.label5.TabIndex = 7;
            this.label5.Text = "过滤条件:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Location = new Point(14, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 23);
            this.label3.TabIndex = 7;
            this.label3.Text = "项目分类:";
            // 
            // m_ItemInfo
            // 
            this.m_ItemInfo.AllowUserToAddRows = false;
            this.m_ItemInfo.AllowUserToDeleteRows = false;
            this.m_ItemInfo.AllowUserToResizeRows = false;
            this.m_ItemInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ItemInfo.BackgroundColor = Color.White;
            this.m_ItemInfo.BorderStyle = BorderStyle.Fixed3D;
            this.m_ItemInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ItemInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.Colselect,
            this.colykd125,
            this.colItemName,
            this.Colyka002,
            this.ColAKE002,
            this.ColAKE003,
            this.Colyke088,
            this.ColRemarkstatus,
            this.Colykd127,
            this.Colake114,
            this.ColYKF012,
            this.ColYKE002,
            this.Colykd128,
            this.Colykd129,
            this.Colykd130});
            this.m_ItemInfo.Location = new Point(1, 28);
            this.m_ItemInfo.MultiSelect = false;
            this.m_ItemInfo.Name = "m_ItemInfo";
            this.m_ItemInfo.RowHeadersVisible = false;
            this.m_ItemInfo.RowTemplate.Height = 27;
            this.m_ItemInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_ItemInfo.Size = new Size(1034, 304);
            this.m_ItemInfo.TabIndex = 13;
            // 
            // Colselect
            // 
            this.Colselect.HeaderText = "";
            this.Colselect.Name = "Colselect";
            this.Colselect.Width = 30;
            // 
            // colykd125
            // 
            this.colykd125.DataPropertyName = "itemid_chr";
            this.colykd125.HeaderText = "项目流水号";
            this.colykd125.Name = "colykd125";
            this.colykd125.Width = 120;
            // 
            // colItemName
            // 
            this.colItemName.DataPropertyName = "itemname_vchr";
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.Width = 150;
            // 
            // Colyka002
            // 
            this.Colyka002.DataPropertyName = "insuranceid_chr";
            this.Colyka002.HeaderText = "三大目录编码";
            this.Colyka002.Name = "Colyka002";
            this.Colyka002.ReadOnly = true;
            this.Colyka002.Width = 150;
            // 
            // ColAKE002
            // 
            this.ColAKE002.DataPropertyName = "ake002";
            this.ColAKE002.HeaderText = "三大目录名称";
            this.ColAKE002.Name = "ColAKE002";
            this.ColAKE002.ReadOnly = true;
            this.ColAKE002.Width = 120;
            // 
            // ColAKE003
            // 
            this.ColAKE003.DataPropertyName = "AKE003";
            this.ColAKE003.HeaderText = "三大目录类别";
            this.ColAKE003.Name = "ColAKE003";
            this.ColAKE003.ReadOnly = true;
            this.ColAKE003.Width = 120;
            // 
            // Colyke088
            // 
            this.Colyke088.DataPropertyName = "ybmatchcodenum_vchr";
            this.Colyke088.HeaderText = "申请流水号";
            this.Colyke088.Name = "Colyke088";
            this.Colyke088.ReadOnly = true;
            this.Colyke088.Width = 120;
            // 
            // ColRemarkstatus
            // 
            this.ColRemarkstatus.DataPropertyName = "remarkstatus";
            this.ColRemarkstatus.HeaderText = "上传状态";
            this.ColRemarkstatus.Name = "ColRemarkstatus";
            this.ColRemarkstatus.ReadOnly = true;
            this.ColRemarkstatus.Visible = false;
            // 
            // Colykd127
            // 
            this.Colykd127.DataPropertyName = "itemspec_vchr";
            this.Colykd127.HeaderText = "规格";
            this.Colykd127.Name = "Colykd127";
            this.Colykd127.ReadOnly = true;
            this.Colykd127.Width = 120;
            // 
            // Colake114
            // 
            this.Colake114.DataPropertyName = "ake114";
            this.Colake114.HeaderText = "药品本位码";
            this.Colake114.Name = "Colake114";
            this.Colake114.ReadOnly = true;
            this.Colake114.Width = 120;
            // 
            // ColYKF012
            // 
            this.ColYKF012.DataPropertyName = "itemprice_mny";
            this.ColYKF012.HeaderText = "医院价格";
            this.ColYKF012.Name = "ColYKF012";
            this.ColYKF012.ReadOnly = true;
            // 
            // ColYKE002
            // 
            this.ColYKE002.DataPropertyName = "itemunit_chr";
            this.ColYKE002.HeaderText = "计价单位";
            this.ColYKE002.Name = "ColYKE002";
            this.ColYKE002.ReadOnly = true;
            // 
            // Colykd128
            // 
            this.Colykd128.DataPropertyName = "medicinepreptypename_vchr";
            this.Colykd128.HeaderText = "药品剂型";
            this.Colykd128.Name = "Colykd128";
            this.Colykd128.ReadOnly = true;
            // 
            // Colykd129
            // 
            this.Colykd129.DataPropertyName = "itemipunit_chr";
            this.Colykd129.HeaderText = "剂量单位";
            this.Colykd129.Name = "Colykd129";
            this.Colykd129.ReadOnly = true;
            // 
            // Colykd130
            // 
            this.Colykd130.DataPropertyName = "pdcarea_vchr";
            this.Colykd130.HeaderText = "厂家";
            this.Colykd130.Name = "Colykd130";
            this.Colykd130.ReadOnly = true;
            this.Colykd130.Width = 120;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.FromArgb(255, 255, 255);
            this.btnAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btnAdd.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("微软雅黑", 10F);
            this.btnAdd.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.ImageNameDefalut = "上传";
            this.btnAdd.ImageNameMouseMove = "上传";
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = false;
            this.btnAdd.Location = new Point(17, 10);
            this.btnAdd.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = Color.FromArgb(255, 255, 255);
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new Size(81, 36);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "上传  ";
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(255, 255, 255);
            this.btnDelete.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnDelete.ConerRadius = 5;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btnDelete.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("微软雅黑", 10F);
            this.btnDelete.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.ImageNameDefalut = "删除";
            this.btnDelete.ImageNameMouseMove = "删除";
            this.btnDelete.IsRadius = true;
            this.btnDelete.IsShowRect = false;
            this.btnDelete.Location = new Point(209, 10);
            this.btnDelete.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = Color.FromArgb(255, 255, 255);
            this.btnDelete.RectWidth = 1;
            this.btnDelete.Size = new Size(153, 36);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除已审核信息";
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnDeleteNo
            // 
            this.btnDeleteNo.BackColor = Color.FromArgb(255, 255, 255);
            this.btnDeleteNo.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnDeleteNo.ConerRadius = 5;
            this.btnDeleteNo.FlatAppearance.BorderSize = 0;
            this.btnDeleteNo.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btnDeleteNo.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btnDeleteNo.FlatStyle = FlatStyle.Flat;
            this.btnDeleteNo.Font = new Font("微软雅黑", 10F);
            this.btnDeleteNo.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnDeleteNo.Image = ((Image)(resources.GetObject("btnDeleteNo.Image")));
            this.btnDeleteNo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteNo.ImageNameDefalut = "删除";
            this.btnDeleteNo.ImageNameMouseMove = "删除";
            this.btnDeleteNo.IsRadius = true;
            this.btnDeleteNo.IsShowRect = false;
            this.btnDeleteNo.Location = new Point(361, 10);
            this.btnDeleteNo.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btnDeleteNo.Name = "btnDeleteNo";
            this.btnDeleteNo.RectColor = Color.FromArgb(255, 255, 255);
            this.btnDeleteNo.RectWidth = 1;
            this.btnDeleteNo.Size = new Size(152, 36);
            this.btnDeleteNo.TabIndex = 6;
            this.btnDeleteNo.Text = "删除待审核信息";
            this.btnDeleteNo.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteNo.UseVisualStyleBackColor = false;
            this.btnDeleteNo.Click += new EventHandler(this.btnStopUse_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackColor = Color.FromArgb(255, 255, 255);
            this.btnDeleteAll.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnDeleteAll.ConerRadius = 5;
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btnDeleteAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btnDeleteAll.FlatStyle = FlatStyle.Flat;
            this.btnDeleteAll.Font = new Font("微软雅黑", 10F);
            this.btnDeleteAll.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnDeleteAll.Image = ((Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteAll.ImageNameDefalut = "删除";
            this.btnDeleteAll.ImageNameMouseMove = "删除";
            this.btnDeleteAll.IsRadius = true;
            this.btnDeleteAll.IsShowRect = false;
            this.btnDeleteAll.Location = new Point(514, 10);
            this.btnDeleteAll.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.RectColor = Color.FromArgb(255, 255, 255);
            this.btnDeleteAll.RectWidth = 1;
            this.btnDeleteAll.Size = new Size(135, 36);
            this.btnDeleteAll.TabIndex = 7;
            this.btnDeleteAll.Text = "删除全部信息";
            this.btnDeleteAll.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new EventHandler(this.button1_Click);
            // 
            // m_girdExamine
            // 
            this.m_girdExamine.AllowUserToAddRows = false;
            this.m_girdExamine.AllowUserToDeleteRows = false;
            this.m_girdExamine.AllowUserToResizeRows = false;
            this.m_girdExamine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_girdExamine.BackgroundColor = Color.White;
            this.m_girdExamine.BorderStyle = BorderStyle.Fixed3D;
            this.m_girdExamine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_girdExamine.Columns.AddRange(new DataGridViewColumn[] {
            this.Colyke088_2,
            this.ColAke005,
            this.Colaae034,
            this.Colaae012,
            this.Colyke073,
            this.ColAae036,
            this.Colyke090});
            this.m_girdExamine.Location = new Point(2, 35);
            this.m_girdExamine.Name = "m_girdExamine";
            this.m_girdExamine.RowHeadersVisible = false;
            this.m_girdExamine.RowTemplate.Height = 27;
            this.m_girdExamine.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_girdExamine.Size = new Size(1033, 99);
            this.m_girdExamine.TabIndex = 14;
            // 
            // Colyke088_2
            // 
            this.Colyke088_2.DataPropertyName = "aaz279";
            this.Colyke088_2.HeaderText = "申请流水号";
            this.Colyke088_2.Name = "Colyke088_2";
            this.Colyke088_2.ReadOnly = true;
            this.Colyke088_2.Width = 150;
            // 
            // ColAke005
            // 
            this.ColAke005.DataPropertyName = "Ake005";
            this.ColAke005.HeaderText = "三大目录编码";
            this.ColAke005.Name = "ColAke005";
            this.ColAke005.Width = 150;
            // 
            // Colaae034
            // 
            this.Colaae034.DataPropertyName = "YAE051";
            this.Colaae034.HeaderText = "审批时间";
            this.Colaae034.Name = "Colaae034";
            this.Colaae034.ReadOnly = true;
            this.Colaae034.Width = 120;
            // 
            // Colaae012
            // 
            this.Colaae012.DataPropertyName = "AAE016";
            this.Colaae012.HeaderText = "审批标志";
            this.Colaae012.Name = "Colaae012";
            this.Colaae012.ReadOnly = true;
            this.Colaae012.Width = 120;
            // 
            // Colyke073
            // 
            this.Colyke073.DataPropertyName = "yke073";
            this.Colyke073.HeaderText = "审批意见";
            this.Colyke073.Name = "Colyke073";
            this.Colyke073.ReadOnly = true;
            this.Colyke073.Width = 120;
            // 
            // ColAae036
            // 
            this.ColAae036.DataPropertyName = "Aae036";
            this.ColAae036.HeaderText = "申请时间";
            this.ColAae036.Name = "ColAae036";
            this.ColAae036.Width = 120;
            // 
            // Colyke090
            // 
            this.Colyke090.DataPropertyName = "lx";
            this.Colyke090.HeaderText = "申请类型";
            this.Colyke090.Name = "Colyke090";
            this.Colyke090.ReadOnly = true;
            this.Colyke090.Width = 120;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = Color.FromArgb(255, 255, 255);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btnQuery.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btnQuery.FlatStyle = FlatStyle.Flat;
            this.btnQuery.Font = new Font("微软雅黑", 10F);
            this.btnQuery.ForeColor = Color.FromArgb(73, 90, 118);
            this.btnQuery.Image = ((Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnQuery.ImageNameDefalut = "查询_蓝色";
            this.btnQuery.ImageNameMouseMove = "查询_蓝色";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = false;
            this.btnQuery.Location = new Point(97, 10);
            this.btnQuery.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = Color.FromArgb(255, 255, 255);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new Size(101, 36);
            this.btnQuery.TabIndex = 8;
            this.btnQuery.Text = "审核查询";
            this.btnQuery.TextAlign = ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.White;
            this.panel1.BorderColor = Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnDeleteNo);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnDeleteAll);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Location = new Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1040, 129);
            this.panel1.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.White;
            this.panel2.BorderColor = Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = ToolStripStatusLabelBorderSides.Top;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.bt_Refresh);
            this.panel2.Controls.Add(this.cmbQueryType);
            this.panel2.Controls.Add(this.m_txtContent);
            this.panel2.Controls.Add(this.m_cmbType);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new Point(5, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1032, 65);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Location = new Point(713, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 23);
            this.label1.TabIndex = 13;
            this.label1.Text = "上传状态:";
            this.label1.Visible = false;
            // 
            // cmbQueryType
            // 
            this.cmbQueryType.ComBorderColor = Color.FromArgb(205, 205, 205);
            this.cmbQueryType.ComBoxItemBackColor = Color.FromArgb(234, 240, 248);
            this.cmbQueryType.ComBoxItemBorderColor = Color.FromArgb(196, 220, 249);
            this.cmbQueryType.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQueryType.Font = new Font("微软雅黑", 10F);
            this.cmbQueryType.FormattingEnabled = true;
            this.cmbQueryType.Location = new Point(799, 20);
            this.cmbQueryType.Name = "cmbQueryType";
            this.cmbQueryType.Size = new Size(121, 30);
            this.cmbQueryType.TabIndex = 12;
            this.cmbQueryType.Visible = false;
            this.cmbQueryType.SelectedIndexChanged += new EventHandler(this.cmbQueryType_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Font = new Font("微软雅黑", 10F);
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1055, 635);
            this.panel3.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Location = new Point(5, 147);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new Size(1044, 485);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.m_ItemInfo);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1038, 333);
            this.panel4.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("微软雅黑", 9F);
            this.label6.Location = new Point(4, 34);
            this.label6.Name = "label6";
            this.label6.Size = new Size(24, 26);
            this.label6.TabIndex = 44;
            this.label6.Text = "全选";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Click += new EventHandler(this.label6_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 11F);
            this.label2.Image = jalmeDor.Ins.BRIRALIA.Gui.Properties.Resources.橙色方块___8X16px;
            this.label2.ImageAlign = ContentAlignment.MiddleLeft;
            this.label2.Location = new Point(5, -4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(129, 32);
            this.label2.TabIndex = 45;
            this.label2.Text = "目录对照信息";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.m_girdExamine);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(3, 342);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1038, 140);
            this.panel5.TabIndex = 49;
            // 
            // label4
            // 
            this.label4.Font = new Font("微软雅黑", 11F);
            this.label4.Image = jalmeDor.Ins.BRIRALIA.Gui.Properties.Resources.橙色方块___8X16px;
            this.label4.ImageAlign = ContentAlignment.MiddleLeft;
            this.label4.Location = new Point(10, 5);
            this.label4.Name = "label4";
            this.label4.Size = new Size(130, 27);
            this.label4.TabIndex = 46;
            this.label4.Text = "目录审核信息";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // frmYBMatchCode
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1055, 635);
            this.Controls.Add(this.panel3);
            this.Name = "frmYBMatchCode";
            this.Text = "目录对照信息";
            this.Load += new EventHandler(this.frmYBMatchCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_ItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_girdExamine)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
