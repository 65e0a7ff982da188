namespace jalmeDor.CommunityModule
{
    partial class ctlAssociateChild
    {
        #region ========字段========

        private string[] m_strFilterValueArr = new string[] { "", "", "", "" };           //查询条件保存

        #endregion =================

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAssociateChild));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTopL = new System.Windows.Forms.Panel();
            this.gpbBottom = new System.Windows.Forms.GroupBox();
            this.cmdSearch_Asso = new System.Windows.Forms.Button();
            this.m_cmbSearchKey_Asso = new System.Windows.Forms.ComboBox();
            this.m_txtSearchKey_Asso = new System.Windows.Forms.TextBox();
            this.m_dgvAssoChild = new System.Windows.Forms.DataGridView();
            this.colChildInnerCode_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImmunityCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildCode_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildName_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFatherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotherName_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInhabitantCode_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHomeAddress_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHomePhone_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildSec_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBirtyday_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCensusAddress_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommunicateAddress_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAreaCovert_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCensusAttribute_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRelevancy_Asso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.gpbTopL = new System.Windows.Forms.GroupBox();
            this.cmdSearch_Inh = new System.Windows.Forms.Button();
            this.m_txtSearchKey_Inh = new System.Windows.Forms.TextBox();
            this.m_cmbSearchKey_Inh = new System.Windows.Forms.ComboBox();
            this.m_dgvInhabitant = new System.Windows.Forms.DataGridView();
            this.colSeqId_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildCode_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildName_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFatherName_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotherName_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBirthday_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHomeAddress_Inh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpbTopC = new System.Windows.Forms.GroupBox();
            this.m_chkHomeAddress = new System.Windows.Forms.CheckBox();
            this.m_chkMotherName = new System.Windows.Forms.CheckBox();
            this.m_chkFatherName = new System.Windows.Forms.CheckBox();
            this.m_chkChildName = new System.Windows.Forms.CheckBox();
            this.gpbTopR = new System.Windows.Forms.GroupBox();
            this.cmdSearch_UnAsso = new System.Windows.Forms.Button();
            this.m_cmbSearchKey_UnAsso = new System.Windows.Forms.ComboBox();
            this.m_txtSearchKey_UnAsso = new System.Windows.Forms.TextBox();
            this.m_dgvUnAssoChild = new System.Windows.Forms.DataGridView();
            this.colChildInnerCode_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImmCardNo_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildCode_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildName_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFatherName_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotherName_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInhabitantCode_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHomeAddress_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHomePhone_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildSex_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBirthday_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCensusAddress_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommunicateAddress_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAreaCovert_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNativeAttribute_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRelevancy_UnAsso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTopT = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmdSelfAsso = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdCancelAsso = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAutoAsso = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdClose = new System.Windows.Forms.ToolStripButton();
            this.pnlLeft.SuspendLayout();
            this.pnlTopL.SuspendLayout();
            this.gpbBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAssoChild)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.gpbTopL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInhabitant)).BeginInit();
            this.gpbTopC.SuspendLayout();
            this.gpbTopR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvUnAssoChild)).BeginInit();
            this.pnlTopT.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlTopL);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(954, 819);
            this.pnlLeft.TabIndex = 3;
            // 
            // pnlTopL
            // 
            this.pnlTopL.Controls.Add(this.gpbBottom);
            this.pnlTopL.Controls.Add(this.pnlTop);
            this.pnlTopL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopL.Location = new System.Drawing.Point(0, 0);
            this.pnlTopL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTopL.Name = "pnlTopL";
            this.pnlTopL.Size = new System.Drawing.Size(954, 819);
            this.pnlTopL.TabIndex = 8;
            // 
            // gpbBottom
            // 
            this.gpbBottom.Controls.Add(this.cmdSearch_Asso);
            this.gpbBottom.Controls.Add(this.m_cmbSearchKey_Asso);
            this.gpbBottom.Controls.Add(this.m_txtSearchKey_Asso);
            this.gpbBottom.Controls.Add(this.m_dgvAssoChild);
            this.gpbBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbBottom.Location = new System.Drawing.Point(0, 539);
            this.gpbBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbBottom.Name = "gpbBottom";
            this.gpbBottom.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbBottom.Size = new System.Drawing.Size(954, 280);
            this.gpbBottom.TabIndex = 17;
            this.gpbBottom.TabStop = false;
            this.gpbBottom.Text = "儿童计划免疫与档案信息成功关联列表";
            // 
            // cmdSearch_Asso
            // 
            this.cmdSearch_Asso.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cmdSearch_Asso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearch_Asso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.cmdSearch_Asso.Location = new System.Drawing.Point(339, 24);
            this.cmdSearch_Asso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSearch_Asso.Name = "cmdSearch_Asso";
            this.cmdSearch_Asso.Size = new System.Drawing.Size(69, 34);
            this.cmdSearch_Asso.TabIndex = 304;
            this.cmdSearch_Asso.Text = "检索";
            this.cmdSearch_Asso.UseVisualStyleBackColor = true;
            this.cmdSearch_Asso.Click += new System.EventHandler(this.cmdSearch_Asso_Click);
            this.cmdSearch_Asso.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.cmdSearch_Asso.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.cmdSearch_Asso.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmbSearchKey_Asso
            // 
            this.m_cmbSearchKey_Asso.BackColor = System.Drawing.Color.White;
            this.m_cmbSearchKey_Asso.FormattingEnabled = true;
            this.m_cmbSearchKey_Asso.Items.AddRange(new object[] {
            "免疫卡号",
            "儿童编码",
            "儿童姓名",
            "父亲姓名",
            "母亲姓名",
            "家庭地址",
            "居民编号"});
            this.m_cmbSearchKey_Asso.Location = new System.Drawing.Point(9, 29);
            this.m_cmbSearchKey_Asso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbSearchKey_Asso.Name = "m_cmbSearchKey_Asso";
            this.m_cmbSearchKey_Asso.Size = new System.Drawing.Size(122, 28);
            this.m_cmbSearchKey_Asso.TabIndex = 2;
            // 
            // m_txtSearchKey_Asso
            // 
            this.m_txtSearchKey_Asso.Location = new System.Drawing.Point(137, 29);
            this.m_txtSearchKey_Asso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSearchKey_Asso.Name = "m_txtSearchKey_Asso";
            this.m_txtSearchKey_Asso.Size = new System.Drawing.Size(194, 26);
            this.m_txtSearchKey_Asso.TabIndex = 1;
            this.m_txtSearchKey_Asso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchKey_Asso_KeyDown);
            // 
            // m_dgvAssoChild
            // 
            this.m_dgvAssoChild.AllowUserToAddRows = false;
            this.m_dgvAssoChild.AllowUserToDeleteRows = false;
            this.m_dgvAssoChild.AllowUserToResizeRows = false;
            this.m_dgvAssoChild.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvAssoChild.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvAssoChild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvAssoChild.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvAssoChild.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChildInnerCode_Asso,
            this.colImmunityCardNo,
            this.colChildCode_Asso,
            this.colChildName_Asso,
            this.colFatherName,
            this.colMotherName_Asso,
            this.colInhabitantCode_Asso,
            this.colHomeAddress_Asso,
            this.colHomePhone_Asso,
            this.colChildSec_Asso,
            this.colBirtyday_Asso,
            this.colCensusAddress_Asso,
            this.colCommunicateAddress_Asso,
            this.colAreaCovert_Asso,
            this.colCensusAttribute_Asso,
            this.colIsRelevancy_Asso});
            this.m_dgvAssoChild.EnableHeadersVisualStyles = false;
            this.m_dgvAssoChild.Location = new System.Drawing.Point(3, 69);
            this.m_dgvAssoChild.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvAssoChild.MultiSelect = false;
            this.m_dgvAssoChild.Name = "m_dgvAssoChild";
            this.m_dgvAssoChild.ReadOnly = true;
            this.m_dgvAssoChild.RowHeadersVisible = false;
            this.m_dgvAssoChild.RowTemplate.Height = 23;
            this.m_dgvAssoChild.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAssoChild.Size = new System.Drawing.Size(947, 197);
            this.m_dgvAssoChild.TabIndex = 0;
            // 
            // colChildInnerCode_Asso
            // 
            this.colChildInnerCode_Asso.DataPropertyName = "childinnercode_vchr";
            this.colChildInnerCode_Asso.HeaderText = "儿童内码";
            this.colChildInnerCode_Asso.Name = "colChildInnerCode_Asso";
            this.colChildInnerCode_Asso.ReadOnly = true;
            this.colChildInnerCode_Asso.Visible = false;
            // 
            // colImmunityCardNo
            // 
            this.colImmunityCardNo.DataPropertyName = "immunitycard_vchr";
            this.colImmunityCardNo.HeaderText = "免疫卡号";
            this.colImmunityCardNo.Name = "colImmunityCardNo";
            this.colImmunityCardNo.ReadOnly = true;
            this.colImmunityCardNo.Visible = false;
            // 
            // colChildCode_Asso
            // 
            this.colChildCode_Asso.DataPropertyName = "childcode_vchr";
            this.colChildCode_Asso.HeaderText = "儿童编码";
            this.colChildCode_Asso.Name = "colChildCode_Asso";
            this.colChildCode_Asso.ReadOnly = true;
            // 
            // colChildName_Asso
            // 
            this.colChildName_Asso.DataPropertyName = "childname_vchr";
            this.colChildName_Asso.HeaderText = "儿童姓名";
            this.colChildName_Asso.Name = "colChildName_Asso";
            this.colChildName_Asso.ReadOnly = true;
            // 
            // colFatherName
            // 
            this.colFatherName.DataPropertyName = "fathername_vchr";
            this.colFatherName.HeaderText = "父亲";
            this.colFatherName.Name = "colFatherName";
            this.colFatherName.ReadOnly = true;
            // 
            // colMotherName_Asso
            // 
            this.colMotherName_Asso.DataPropertyName = "mothername_vchr";
            this.colMotherName_Asso.HeaderText = "母亲";
            this.colMotherName_Asso.Name = "colMotherName_Asso";
            this.colMotherName_Asso.ReadOnly = true;
            // 
            // colInhabitantCode_Asso
            // 
            this.colInhabitantCode_Asso.DataPropertyName = "inhabitant_vchr";
            this.colInhabitantCode_Asso.HeaderText = "居民编码";
            this.colInhabitantCode_Asso.Name = "colInhabitantCode_Asso";
            this.colInhabitantCode_Asso.ReadOnly = true;
            // 
            // colHomeAddress_Asso
            // 
            this.colHomeAddress_Asso.DataPropertyName = "homeaddress_vchr";
            this.colHomeAddress_Asso.HeaderText = "家庭地址";
            this.colHomeAddress_Asso.Name = "colHomeAddress_Asso";
            this.colHomeAddress_Asso.ReadOnly = true;
            this.colHomeAddress_Asso.Width = 150;
            // 
            // colHomePhone_Asso
            // 
            this.colHomePhone_Asso.DataPropertyName = "homephone_vchr";
            this.colHomePhone_Asso.HeaderText = "家庭电话";
            this.colHomePhone_Asso.Name = "colHomePhone_Asso";
            this.colHomePhone_Asso.ReadOnly = true;
            // 
            // colChildSec_Asso
            // 
            this.colChildSec_Asso.DataPropertyName = "childsex_vchr";
            this.colChildSec_Asso.HeaderText = "性别";
            this.colChildSec_Asso.Name = "colChildSec_Asso";
            this.colChildSec_Asso.ReadOnly = true;
            this.colChildSec_Asso.Width = 65;
            // 
            // colBirtyday_Asso
            // 
            this.colBirtyday_Asso.DataPropertyName = "birthday_dat";
            this.colBirtyday_Asso.HeaderText = "出生日期";
            this.colBirtyday_Asso.Name = "colBirtyday_Asso";
            this.colBirtyday_Asso.ReadOnly = true;
            this.colBirtyday_Asso.Visible = false;
            // 
            // colCensusAddress_Asso
            // 
            this.colCensusAddress_Asso.DataPropertyName = "censusaddress_vchr";
            this.colCensusAddress_Asso.HeaderText = "户口地址";
            this.colCensusAddress_Asso.Name = "colCensusAddress_Asso";
            this.colCensusAddress_Asso.ReadOnly = true;
            this.colCensusAddress_Asso.Width = 150;
            // 
            // colCommunicateAddress_Asso
            // 
            this.colCommunicateAddress_Asso.DataPropertyName = "communicateaddress_vchr";
            this.colCommunicateAddress_Asso.HeaderText = "通讯地址";
            this.colCommunicateAddress_Asso.Name = "colCommunicateAddress_Asso";
            this.colCommunicateAddress_Asso.ReadOnly = true;
            this.colCommunicateAddress_Asso.Width = 150;
            // 
            // colAreaCovert_Asso
            // 
            this.colAreaCovert_Asso.DataPropertyName = "areacoverage_vchr";
            this.colAreaCovert_Asso.HeaderText = "区域划分";
            this.colAreaCovert_Asso.Name = "colAreaCovert_Asso";
            this.colAreaCovert_Asso.ReadOnly = true;
            this.colAreaCovert_Asso.Width = 88;
            // 
            // colCensusAttribute_Asso
            // 
            this.colCensusAttribute_Asso.DataPropertyName = "nativeattribute_chr";
            this.colCensusAttribute_Asso.HeaderText = "户籍属性";
            this.colCensusAttribute_Asso.Name = "colCensusAttribute_Asso";
            this.colCensusAttribute_Asso.ReadOnly = true;
            this.colCensusAttribute_Asso.Width = 88;
            // 
            // colIsRelevancy_Asso
            // 
            this.colIsRelevancy_Asso.DataPropertyName = "isrelevancy_int";
            this.colIsRelevancy_Asso.HeaderText = "关联";
            this.colIsRelevancy_Asso.Name = "colIsRelevancy_Asso";
            this.colIsRelevancy_Asso.ReadOnly = true;
            this.colIsRelevancy_Asso.Visible = false;
            this.colIsRelevancy_Asso.Width = 60;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.gpbTopL);
            this.pnlTop.Controls.Add(this.gpbTopC);
            this.pnlTop.Controls.Add(this.gpbTopR);
            this.pnlTop.Controls.Add(this.pnlTopT);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(954, 539);
            this.pnlTop.TabIndex = 16;
            // 
            // gpbTopL
            // 
            this.gpbTopL.Controls.Add(this.cmdSearch_Inh);
            this.gpbTopL.Controls.Add(this.m_txtSearchKey_Inh);
            this.gpbTopL.Controls.Add(this.m_cmbSearchKey_Inh);
            this.gpbTopL.Controls.Add(this.m_dgvInhabitant);
            this.gpbTopL.Location = new System.Drawing.Point(544, 34);
            this.gpbTopL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopL.Name = "gpbTopL";
            this.gpbTopL.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopL.Size = new System.Drawing.Size(410, 504);
            this.gpbTopL.TabIndex = 38;
            this.gpbTopL.TabStop = false;
            this.gpbTopL.Text = "居民档案信息";
            // 
            // cmdSearch_Inh
            // 
            this.cmdSearch_Inh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearch_Inh.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cmdSearch_Inh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearch_Inh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.cmdSearch_Inh.Location = new System.Drawing.Point(335, 23);
            this.cmdSearch_Inh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSearch_Inh.Name = "cmdSearch_Inh";
            this.cmdSearch_Inh.Size = new System.Drawing.Size(69, 34);
            this.cmdSearch_Inh.TabIndex = 303;
            this.cmdSearch_Inh.Text = "检索";
            this.cmdSearch_Inh.UseVisualStyleBackColor = true;
            this.cmdSearch_Inh.Click += new System.EventHandler(this.cmdSearch_Inh_Click);
            this.cmdSearch_Inh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.cmdSearch_Inh.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.cmdSearch_Inh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtSearchKey_Inh
            // 
            this.m_txtSearchKey_Inh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSearchKey_Inh.Location = new System.Drawing.Point(137, 27);
            this.m_txtSearchKey_Inh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSearchKey_Inh.Name = "m_txtSearchKey_Inh";
            this.m_txtSearchKey_Inh.Size = new System.Drawing.Size(194, 26);
            this.m_txtSearchKey_Inh.TabIndex = 3;
            this.m_txtSearchKey_Inh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchKey_Inh_KeyDown);
            // 
            // m_cmbSearchKey_Inh
            // 
            this.m_cmbSearchKey_Inh.BackColor = System.Drawing.Color.White;
            this.m_cmbSearchKey_Inh.FormattingEnabled = true;
            this.m_cmbSearchKey_Inh.Items.AddRange(new object[] {
            "居民编码",
            "居民姓名",
            "父亲",
            "母亲",
            "家庭地址"});
            this.m_cmbSearchKey_Inh.Location = new System.Drawing.Point(9, 27);
            this.m_cmbSearchKey_Inh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbSearchKey_Inh.Name = "m_cmbSearchKey_Inh";
            this.m_cmbSearchKey_Inh.Size = new System.Drawing.Size(122, 28);
            this.m_cmbSearchKey_Inh.TabIndex = 1;
            // 
            // m_dgvInhabitant
            // 
            this.m_dgvInhabitant.AllowUserToAddRows = false;
            this.m_dgvInhabitant.AllowUserToDeleteRows = false;
            this.m_dgvInhabitant.AllowUserToResizeRows = false;
            this.m_dgvInhabitant.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvInhabitant.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvInhabitant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvInhabitant.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvInhabitant.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSeqId_Inh,
            this.colChildCode_Inh,
            this.colChildName_Inh,
            this.colFatherName_Inh,
            this.colMotherName_Inh,
            this.colBirthday_Inh,
            this.colHomeAddress_Inh});
            this.m_dgvInhabitant.EnableHeadersVisualStyles = false;
            this.m_dgvInhabitant.Location = new System.Drawing.Point(3, 64);
            this.m_dgvInhabitant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvInhabitant.MultiSelect = false;
            this.m_dgvInhabitant.Name = "m_dgvInhabitant";
            this.m_dgvInhabitant.ReadOnly = true;
            this.m_dgvInhabitant.RowHeadersVisible = false;
            this.m_dgvInhabitant.RowTemplate.Height = 23;
            this.m_dgvInhabitant.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInhabitant.Size = new System.Drawing.Size(403, 430);
            this.m_dgvInhabitant.TabIndex = 0;
            // 
            // colSeqId_Inh
            // 
            this.colSeqId_Inh.DataPropertyName = "seqid_int";
            this.colSeqId_Inh.HeaderText = "序列号";
            this.colSeqId_Inh.Name = "colSeqId_Inh";
            this.colSeqId_Inh.ReadOnly = true;
            this.colSeqId_Inh.Visible = false;
            // 
            // colChildCode_Inh
            // 
            this.colChildCode_Inh.DataPropertyName = "inhabitantcode_chr";
            this.colChildCode_Inh.HeaderText = "居民编码";
            this.colChildCode_Inh.Name = "colChildCode_Inh";
            this.colChildCode_Inh.ReadOnly = true;
            // 
            // colChildName_Inh
            // 
            this.colChildName_Inh.DataPropertyName = "inhabitantname_vchr";
            this.colChildName_Inh.HeaderText = "居民姓名";
            this.colChildName_Inh.Name = "colChildName_Inh";
            this.colChildName_Inh.ReadOnly = true;
            // 
            // colFatherName_Inh
            // 
            this.colFatherName_Inh.DataPropertyName = "fathername_vchr";
            this.colFatherName_Inh.HeaderText = "父亲";
            this.colFatherName_Inh.Name = "colFatherName_Inh";
            this.colFatherName_Inh.ReadOnly = true;
            // 
            // colMotherName_Inh
            // 
            this.colMotherName_Inh.DataPropertyName = "mathername_vchr";
            this.colMotherName_Inh.HeaderText = "母亲";
            this.colMotherName_Inh.Name = "colMotherName_Inh";
            this.colMotherName_Inh.ReadOnly = true;
            // 
            // colBirthday_Inh
            // 
            this.colBirthday_Inh.DataPropertyName = "birthdate_dat";
            this.colBirthday_Inh.HeaderText = "出生日期";
            this.colBirthday_Inh.Name = "colBirthday_Inh";
            this.colBirthday_Inh.ReadOnly = true;
            this.colBirthday_Inh.Visible = false;
            // 
            // colHomeAddress_Inh
            // 
            this.colHomeAddress_Inh.DataPropertyName = "homeaddress_vchr";
            this.colHomeAddress_Inh.HeaderText = "家庭地址";
            this.colHomeAddress_Inh.Name = "colHomeAddress_Inh";
            this.colHomeAddress_Inh.ReadOnly = true;
            // 
            // gpbTopC
            // 
            this.gpbTopC.Controls.Add(this.m_chkHomeAddress);
            this.gpbTopC.Controls.Add(this.m_chkMotherName);
            this.gpbTopC.Controls.Add(this.m_chkFatherName);
            this.gpbTopC.Controls.Add(this.m_chkChildName);
            this.gpbTopC.Dock = System.Windows.Forms.DockStyle.Left;
            this.gpbTopC.Location = new System.Drawing.Point(414, 34);
            this.gpbTopC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopC.Name = "gpbTopC";
            this.gpbTopC.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopC.Size = new System.Drawing.Size(130, 505);
            this.gpbTopC.TabIndex = 37;
            this.gpbTopC.TabStop = false;
            this.gpbTopC.Text = "自动匹配条件";
            // 
            // m_chkHomeAddress
            // 
            this.m_chkHomeAddress.AutoSize = true;
            this.m_chkHomeAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkHomeAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_chkHomeAddress.Location = new System.Drawing.Point(27, 339);
            this.m_chkHomeAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkHomeAddress.Name = "m_chkHomeAddress";
            this.m_chkHomeAddress.Size = new System.Drawing.Size(81, 24);
            this.m_chkHomeAddress.TabIndex = 9;
            this.m_chkHomeAddress.Text = "家庭地址";
            this.m_chkHomeAddress.UseVisualStyleBackColor = true;
            this.m_chkHomeAddress.Click += new System.EventHandler(this.m_chkCheckBox_Click);
            // 
            // m_chkMotherName
            // 
            this.m_chkMotherName.AutoSize = true;
            this.m_chkMotherName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkMotherName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_chkMotherName.Location = new System.Drawing.Point(27, 279);
            this.m_chkMotherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkMotherName.Name = "m_chkMotherName";
            this.m_chkMotherName.Size = new System.Drawing.Size(81, 24);
            this.m_chkMotherName.TabIndex = 8;
            this.m_chkMotherName.Text = "母亲姓名";
            this.m_chkMotherName.UseVisualStyleBackColor = true;
            this.m_chkMotherName.Click += new System.EventHandler(this.m_chkCheckBox_Click);
            // 
            // m_chkFatherName
            // 
            this.m_chkFatherName.AutoSize = true;
            this.m_chkFatherName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFatherName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_chkFatherName.Location = new System.Drawing.Point(27, 221);
            this.m_chkFatherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFatherName.Name = "m_chkFatherName";
            this.m_chkFatherName.Size = new System.Drawing.Size(81, 24);
            this.m_chkFatherName.TabIndex = 7;
            this.m_chkFatherName.Text = "父亲姓名";
            this.m_chkFatherName.UseVisualStyleBackColor = true;
            this.m_chkFatherName.Click += new System.EventHandler(this.m_chkCheckBox_Click);
            // 
            // m_chkChildName
            // 
            this.m_chkChildName.AutoSize = true;
            this.m_chkChildName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkChildName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_chkChildName.Location = new System.Drawing.Point(27, 161);
            this.m_chkChildName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkChildName.Name = "m_chkChildName";
            this.m_chkChildName.Size = new System.Drawing.Size(81, 24);
            this.m_chkChildName.TabIndex = 6;
            this.m_chkChildName.Text = "儿童姓名";
            this.m_chkChildName.UseVisualStyleBackColor = true;
            this.m_chkChildName.Click += new System.EventHandler(this.m_chkCheckBox_Click);
            // 
            // gpbTopR
            // 
            this.gpbTopR.Controls.Add(this.cmdSearch_UnAsso);
            this.gpbTopR.Controls.Add(this.m_cmbSearchKey_UnAsso);
            this.gpbTopR.Controls.Add(this.m_txtSearchKey_UnAsso);
            this.gpbTopR.Controls.Add(this.m_dgvUnAssoChild);
            this.gpbTopR.Dock = System.Windows.Forms.DockStyle.Left;
            this.gpbTopR.Location = new System.Drawing.Point(0, 34);
            this.gpbTopR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopR.Name = "gpbTopR";
            this.gpbTopR.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gpbTopR.Size = new System.Drawing.Size(414, 505);
            this.gpbTopR.TabIndex = 35;
            this.gpbTopR.TabStop = false;
            this.gpbTopR.Text = "未关联的儿童计划免疫信息";
            // 
            // cmdSearch_UnAsso
            // 
            this.cmdSearch_UnAsso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearch_UnAsso.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cmdSearch_UnAsso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearch_UnAsso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.cmdSearch_UnAsso.Location = new System.Drawing.Point(338, 24);
            this.cmdSearch_UnAsso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSearch_UnAsso.Name = "cmdSearch_UnAsso";
            this.cmdSearch_UnAsso.Size = new System.Drawing.Size(69, 33);
            this.cmdSearch_UnAsso.TabIndex = 302;
            this.cmdSearch_UnAsso.Text = "检索";
            this.cmdSearch_UnAsso.UseVisualStyleBackColor = true;
            this.cmdSearch_UnAsso.Click += new System.EventHandler(this.cmdSearch_UnAsso_Click);
            this.cmdSearch_UnAsso.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.cmdSearch_UnAsso.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.cmdSearch_UnAsso.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmbSearchKey_UnAsso
            // 
            this.m_cmbSearchKey_UnAsso.BackColor = System.Drawing.Color.White;
            this.m_cmbSearchKey_UnAsso.FormattingEnabled = true;
            this.m_cmbSearchKey_UnAsso.Items.AddRange(new object[] {
            "免疫卡号",
            "儿童编码",
            "儿童姓名",
            "父亲姓名",
            "母亲姓名",
            "家庭地址"});
            this.m_cmbSearchKey_UnAsso.Location = new System.Drawing.Point(9, 27);
            this.m_cmbSearchKey_UnAsso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbSearchKey_UnAsso.Name = "m_cmbSearchKey_UnAsso";
            this.m_cmbSearchKey_UnAsso.Size = new System.Drawing.Size(122, 28);
            this.m_cmbSearchKey_UnAsso.TabIndex = 3;
            // 
            // m_txtSearchKey_UnAsso
            // 
            this.m_txtSearchKey_UnAsso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSearchKey_UnAsso.Location = new System.Drawing.Point(139, 27);
            this.m_txtSearchKey_UnAsso.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSearchKey_UnAsso.Name = "m_txtSearchKey_UnAsso";
            this.m_txtSearchKey_UnAsso.Size = new System.Drawing.Size(194, 26);
            this.m_txtSearchKey_UnAsso.TabIndex = 4;
            this.m_txtSearchKey_UnAsso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchKey_UnAsso_KeyDown);
            // 
            // m_dgvUnAssoChild
            // 
            this.m_dgvUnAssoChild.AllowUserToAddRows = false;
            this.m_dgvUnAssoChild.AllowUserToDeleteRows = false;
            this.m_dgvUnAssoChild.AllowUserToResizeRows = false;
            this.m_dgvUnAssoChild.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvUnAssoChild.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvUnAssoChild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvUnAssoChild.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvUnAssoChild.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChildInnerCode_UnAsso,
            this.colImmCardNo_UnAsso,
            this.colChildCode_UnAsso,
            this.colChildName_UnAsso,
            this.colFatherName_UnAsso,
            this.colMotherName_UnAsso,
            this.colInhabitantCode_UnAsso,
            this.colHomeAddress_UnAsso,
            this.colHomePhone_UnAsso,
            this.colChildSex_UnAsso,
            this.colBirthday_UnAsso,
            this.colCensusAddress_UnAsso,
            this.colCommunicateAddress_UnAsso,
            this.colAreaCovert_UnAsso,
            this.colNativeAttribute_UnAsso,
            this.colIsRelevancy_UnAsso});
            this.m_dgvUnAssoChild.EnableHeadersVisualStyles = false;
            this.m_dgvUnAssoChild.Location = new System.Drawing.Point(3, 67);
            this.m_dgvUnAssoChild.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvUnAssoChild.MultiSelect = false;
            this.m_dgvUnAssoChild.Name = "m_dgvUnAssoChild";
            this.m_dgvUnAssoChild.ReadOnly = true;
            this.m_dgvUnAssoChild.RowHeadersVisible = false;
            this.m_dgvUnAssoChild.RowTemplate.Height = 23;
            this.m_dgvUnAssoChild.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvUnAssoChild.Size = new System.Drawing.Size(407, 431);
            this.m_dgvUnAssoChild.TabIndex = 0;
            this.m_dgvUnAssoChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchKey_UnAsso_KeyDown);
            // 
            // colChildInnerCode_UnAsso
            // 
            this.colChildInnerCode_UnAsso.DataPropertyName = "childinnercode_vchr";
            this.colChildInnerCode_UnAsso.HeaderText = "儿童内码";
            this.colChildInnerCode_UnAsso.Name = "colChildInnerCode_UnAsso";
            this.colChildInnerCode_UnAsso.ReadOnly = true;
            this.colChildInnerCode_UnAsso.Visible = false;
            // 
            // colImmCardNo_UnAsso
            // 
            this.colImmCardNo_UnAsso.DataPropertyName = "immunitycard_vchr";
            this.colImmCardNo_UnAsso.HeaderText = "免疫卡号";
            this.colImmCardNo_UnAsso.Name = "colImmCardNo_UnAsso";
            this.colImmCardNo_UnAsso.ReadOnly = true;
            this.colImmCardNo_UnAsso.Visible = false;
            this.colImmCardNo_UnAsso.Width = 88;
            // 
            // colChildCode_UnAsso
            // 
            this.colChildCode_UnAsso.DataPropertyName = "childcode_vchr";
            this.colChildCode_UnAsso.HeaderText = "儿童编码";
            this.colChildCode_UnAsso.Name = "colChildCode_UnAsso";
            this.colChildCode_UnAsso.ReadOnly = true;
            // 
            // colChildName_UnAsso
            // 
            this.colChildName_UnAsso.DataPropertyName = "childname_vchr";
            this.colChildName_UnAsso.HeaderText = "儿童姓名";
            this.colChildName_UnAsso.Name = "colChildName_UnAsso";
            this.colChildName_UnAsso.ReadOnly = true;
            // 
            // colFatherName_UnAsso
            // 
            this.colFatherName_UnAsso.DataPropertyName = "fathername_vchr";
            this.colFatherName_UnAsso.HeaderText = "父亲";
            this.colFatherName_UnAsso.Name = "colFatherName_UnAsso";
            this.colFatherName_UnAsso.ReadOnly = true;
            this.colFatherName_UnAsso.Width = 88;
            // 
            // colMotherName_UnAsso
            // 
            this.colMotherName_UnAsso.DataPropertyName = "mothername_vchr";
            this.colMotherName_UnAsso.HeaderText = "母亲";
            this.colMotherName_UnAsso.Name = "colMotherName_UnAsso";
            this.colMotherName_UnAsso.ReadOnly = true;
            this.colMotherName_UnAsso.Width = 88;
            // 
            // colInhabitantCode_UnAsso
            // 
            this.colInhabitantCode_UnAsso.DataPropertyName = "inhabitant_vchr";
            this.colInhabitantCode_UnAsso.HeaderText = "居民编码";
            this.colInhabitantCode_UnAsso.Name = "colInhabitantCode_UnAsso";
            this.colInhabitantCode_UnAsso.ReadOnly = true;
            this.colInhabitantCode_UnAsso.Visible = false;
            // 
            // colHomeAddress_UnAsso
            // 
            this.colHomeAddress_UnAsso.DataPropertyName = "homeaddress_vchr";
            this.colHomeAddress_UnAsso.HeaderText = "家庭地址";
            this.colHomeAddress_UnAsso.Name = "colHomeAddress_UnAsso";
            this.colHomeAddress_UnAsso.ReadOnly = true;
            this.colHomeAddress_UnAsso.Width = 120;
            // 
            // colHomePhone_UnAsso
            // 
            this.colHomePhone_UnAsso.DataPropertyName = "homephone_vchr";
            this.colHomePhone_UnAsso.HeaderText = "家庭电话";
            this.colHomePhone_UnAsso.Name = "colHomePhone_UnAsso";
            this.colHomePhone_UnAsso.ReadOnly = true;
            // 
            // colChildSex_UnAsso
            // 
            this.colChildSex_UnAsso.DataPropertyName = "childsex_vchr";
            this.colChildSex_UnAsso.HeaderText = "性别";
            this.colChildSex_UnAsso.Name = "colChildSex_UnAsso";
            this.colChildSex_UnAsso.ReadOnly = true;
            this.colChildSex_UnAsso.Width = 66;
            // 
            // colBirthday_UnAsso
            // 
            this.colBirthday_UnAsso.DataPropertyName = "birthday_dat";
            this.colBirthday_UnAsso.HeaderText = "出生日期";
            this.colBirthday_UnAsso.Name = "colBirthday_UnAsso";
            this.colBirthday_UnAsso.ReadOnly = true;
            this.colBirthday_UnAsso.Visible = false;
            this.colBirthday_UnAsso.Width = 88;
            // 
            // colCensusAddress_UnAsso
            // 
            this.colCensusAddress_UnAsso.DataPropertyName = "censusaddress_vchr";
            this.colCensusAddress_UnAsso.HeaderText = "户口地址";
            this.colCensusAddress_UnAsso.Name = "colCensusAddress_UnAsso";
            this.colCensusAddress_UnAsso.ReadOnly = true;
            this.colCensusAddress_UnAsso.Width = 120;
            // 
            // colCommunicateAddress_UnAsso
            // 
            this.colCommunicateAddress_UnAsso.DataPropertyName = "communicateaddress_vchr";
            this.colCommunicateAddress_UnAsso.HeaderText = "通讯地址";
            this.colCommunicateAddress_UnAsso.Name = "colCommunicateAddress_UnAsso";
            this.colCommunicateAddress_UnAsso.ReadOnly = true;
            this.colCommunicateAddress_UnAsso.Width = 120;
            // 
            // colAreaCovert_UnAsso
            // 
            this.colAreaCovert_UnAsso.DataPropertyName = "areacoverage_vchr";
            this.colAreaCovert_UnAsso.HeaderText = "区域划分";
            this.colAreaCovert_UnAsso.Name = "colAreaCovert_UnAsso";
            this.colAreaCovert_UnAsso.ReadOnly = true;
            // 
            // colNativeAttribute_UnAsso
            // 
            this.colNativeAttribute_UnAsso.DataPropertyName = "nativeattribute_chr";
            this.colNativeAttribute_UnAsso.HeaderText = "户籍属性";
            this.colNativeAttribute_UnAsso.Name = "colNativeAttribute_UnAsso";
            this.colNativeAttribute_UnAsso.ReadOnly = true;
            // 
            // colIsRelevancy_UnAsso
            // 
            this.colIsRelevancy_UnAsso.DataPropertyName = "isrelevancy_int";
            this.colIsRelevancy_UnAsso.HeaderText = "关联";
            this.colIsRelevancy_UnAsso.Name = "colIsRelevancy_UnAsso";
            this.colIsRelevancy_UnAsso.ReadOnly = true;
            this.colIsRelevancy_UnAsso.Visible = false;
            // 
            // pnlTopT
            // 
            this.pnlTopT.Controls.Add(this.toolStrip1);
            this.pnlTopT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopT.Location = new System.Drawing.Point(0, 0);
            this.pnlTopT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTopT.Name = "pnlTopT";
            this.pnlTopT.Size = new System.Drawing.Size(954, 34);
            this.pnlTopT.TabIndex = 29;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSelfAsso,
            this.toolStripSeparator1,
            this.cmdCancelAsso,
            this.toolStripSeparator2,
            this.cmdAutoAsso,
            this.toolStripSeparator3,
            this.cmdClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 34);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmdSelfAsso
            // 
            this.cmdSelfAsso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdSelfAsso.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSelfAsso.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelfAsso.Image")));
            this.cmdSelfAsso.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSelfAsso.Name = "cmdSelfAsso";
            this.cmdSelfAsso.Size = new System.Drawing.Size(69, 31);
            this.cmdSelfAsso.Text = "建立关联";
            this.cmdSelfAsso.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // cmdCancelAsso
            // 
            this.cmdCancelAsso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdCancelAsso.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelAsso.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancelAsso.Image")));
            this.cmdCancelAsso.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdCancelAsso.Name = "cmdCancelAsso";
            this.cmdCancelAsso.Size = new System.Drawing.Size(69, 31);
            this.cmdCancelAsso.Text = "取消关联";
            this.cmdCancelAsso.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // cmdAutoAsso
            // 
            this.cmdAutoAsso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdAutoAsso.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAutoAsso.Image = ((System.Drawing.Image)(resources.GetObject("cmdAutoAsso.Image")));
            this.cmdAutoAsso.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAutoAsso.Name = "cmdAutoAsso";
            this.cmdAutoAsso.Size = new System.Drawing.Size(69, 31);
            this.cmdAutoAsso.Text = "自动关联";
            this.cmdAutoAsso.Click += new System.EventHandler(this.cmdAutoAsso_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(57, 31);
            this.cmdClose.Text = "关    闭";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // ctlAssociateChild
            // 
            this.AccessibleDescription = "儿童计免关联";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlAssociateChild";
            this.Size = new System.Drawing.Size(937, 643);
            this.Load += new System.EventHandler(this.ctlAssociateChild_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlTopL.ResumeLayout(false);
            this.gpbBottom.ResumeLayout(false);
            this.gpbBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAssoChild)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.gpbTopL.ResumeLayout(false);
            this.gpbTopL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInhabitant)).EndInit();
            this.gpbTopC.ResumeLayout(false);
            this.gpbTopC.PerformLayout();
            this.gpbTopR.ResumeLayout(false);
            this.gpbTopR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvUnAssoChild)).EndInit();
            this.pnlTopT.ResumeLayout(false);
            this.pnlTopT.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTopL;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.GroupBox gpbBottom;
        private System.Windows.Forms.Panel pnlTopT;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton cmdSelfAsso;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cmdCancelAsso;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cmdAutoAsso;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton cmdClose;
        internal System.Windows.Forms.DataGridView m_dgvAssoChild;
        private System.Windows.Forms.GroupBox gpbTopR;
        private System.Windows.Forms.Button cmdSearch_UnAsso;
        internal System.Windows.Forms.ComboBox m_cmbSearchKey_UnAsso;
        internal System.Windows.Forms.TextBox m_txtSearchKey_UnAsso;
        internal System.Windows.Forms.DataGridView m_dgvUnAssoChild;
        private System.Windows.Forms.Button cmdSearch_Asso;
        internal System.Windows.Forms.TextBox m_txtSearchKey_Asso;
        internal System.Windows.Forms.ComboBox m_cmbSearchKey_Asso;
        private System.Windows.Forms.GroupBox gpbTopL;
        private System.Windows.Forms.Button cmdSearch_Inh;
        internal System.Windows.Forms.TextBox m_txtSearchKey_Inh;
        internal System.Windows.Forms.ComboBox m_cmbSearchKey_Inh;
        internal System.Windows.Forms.DataGridView m_dgvInhabitant;
        private System.Windows.Forms.GroupBox gpbTopC;
        internal System.Windows.Forms.CheckBox m_chkHomeAddress;
        internal System.Windows.Forms.CheckBox m_chkMotherName;
        internal System.Windows.Forms.CheckBox m_chkFatherName;
        internal System.Windows.Forms.CheckBox m_chkChildName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeqId_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildCode_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildName_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFatherName_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotherName_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBirthday_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHomeAddress_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildInnerCode_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImmCardNo_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildCode_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildName_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFatherName_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotherName_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInhabitantCode_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHomeAddress_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHomePhone_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildSex_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBirthday_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCensusAddress_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommunicateAddress_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAreaCovert_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNativeAttribute_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsRelevancy_UnAsso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildInnerCode_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImmunityCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildCode_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildName_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFatherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotherName_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInhabitantCode_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHomeAddress_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHomePhone_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildSec_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBirtyday_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCensusAddress_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommunicateAddress_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAreaCovert_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCensusAttribute_Asso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsRelevancy_Asso;

    }
}
