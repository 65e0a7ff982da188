using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.CommunityModule
{
	partial class frmFastJoinFamily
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_txtJTRK = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtLXDH = new System.Windows.Forms.TextBox();
            this.m_txtJTDZ = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbSelect = new System.Windows.Forms.RadioButton();
            this.m_rdbNew = new System.Windows.Forms.RadioButton();
            this.m_txtListBelongToCS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtYHZGX = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.m_dgvFamilyList = new System.Windows.Forms.DataGridView();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.add = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cscode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtCSLX = new ControlLibrary.txtDataGridView();
            this.m_txtHZXM = new System.Windows.Forms.TextBox();
            this.m_txtJZHJ = new ControlLibrary.txtDataGridView();
            this.m_txtXZRK = new System.Windows.Forms.TextBox();
            this.m_txtZFLX = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtYSLX = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtRLLX = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtJTLX = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboFindType = new System.Windows.Forms.ComboBox();
            this.m_cmdFind = new System.Windows.Forms.Button();
            this.m_txtFind = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyList)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(132, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "所属社区:";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlText;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(0, 439);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(636, 2);
            this.label3.TabIndex = 287;
            this.label3.Text = "label3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 296;
            this.label5.Text = "联系电话:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(54, 240);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 14);
            this.label16.TabIndex = 317;
            this.label16.Text = "厕所类型:";
            // 
            // m_txtJTRK
            // 
            this.m_txtJTRK.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtJTRK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtJTRK.Location = new System.Drawing.Point(126, 89);
            this.m_txtJTRK.MaxLength = 2;
            this.m_txtJTRK.Name = "m_txtJTRK";
            this.m_txtJTRK.Size = new System.Drawing.Size(180, 23);
            this.m_txtJTRK.TabIndex = 3;
            this.m_txtJTRK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 293;
            this.label4.Text = "家庭人口:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(312, 202);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 14);
            this.label13.TabIndex = 315;
            this.label13.Text = "燃料类型:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(312, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 313;
            this.label11.Text = "住房类型:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 307;
            this.label10.Text = "居住环境:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(312, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 316;
            this.label14.Text = "饮水类型:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(54, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 301;
            this.label7.Text = "家庭地址:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(312, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 304;
            this.label8.Text = "现住人口:";
            // 
            // m_txtLXDH
            // 
            this.m_txtLXDH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLXDH.Location = new System.Drawing.Point(126, 199);
            this.m_txtLXDH.MaxLength = 17;
            this.m_txtLXDH.Name = "m_txtLXDH";
            this.m_txtLXDH.Size = new System.Drawing.Size(180, 23);
            this.m_txtLXDH.TabIndex = 7;
            this.m_txtLXDH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtJTDZ
            // 
            this.m_txtJTDZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtJTDZ.Location = new System.Drawing.Point(126, 125);
            this.m_txtJTDZ.MaxLength = 50;
            this.m_txtJTDZ.Name = "m_txtJTDZ";
            this.m_txtJTDZ.Size = new System.Drawing.Size(438, 23);
            this.m_txtJTDZ.TabIndex = 5;
            this.m_txtJTDZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(54, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 14);
            this.label9.TabIndex = 320;
            this.label9.Text = "家庭类型:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.m_rdbSelect);
            this.panel1.Controls.Add(this.m_rdbNew);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_txtListBelongToCS);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 441);
            this.panel1.TabIndex = 1;
            // 
            // m_rdbSelect
            // 
            this.m_rdbSelect.AutoSize = true;
            this.m_rdbSelect.Checked = true;
            this.m_rdbSelect.Location = new System.Drawing.Point(71, 12);
            this.m_rdbSelect.Name = "m_rdbSelect";
            this.m_rdbSelect.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSelect.TabIndex = 1;
            this.m_rdbSelect.TabStop = true;
            this.m_rdbSelect.Text = "选择";
            this.m_rdbSelect.UseVisualStyleBackColor = true;
            this.m_rdbSelect.CheckedChanged += new System.EventHandler(this.m_rdbNew_CheckedChanged);
            // 
            // m_rdbNew
            // 
            this.m_rdbNew.AutoSize = true;
            this.m_rdbNew.Location = new System.Drawing.Point(12, 12);
            this.m_rdbNew.Name = "m_rdbNew";
            this.m_rdbNew.Size = new System.Drawing.Size(53, 18);
            this.m_rdbNew.TabIndex = 0;
            this.m_rdbNew.Text = "新建";
            this.m_rdbNew.UseVisualStyleBackColor = true;
            this.m_rdbNew.CheckedChanged += new System.EventHandler(this.m_rdbNew_CheckedChanged);
            // 
            // m_txtListBelongToCS
            // 
            this.m_txtListBelongToCS.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtListBelongToCS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListBelongToCS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtListBelongToCS.Location = new System.Drawing.Point(206, 10);
            this.m_txtListBelongToCS.m_blnFocuseShow = true;
            this.m_txtListBelongToCS.m_blnIsReGetData = false;
            this.m_txtListBelongToCS.m_blnPagination = false;
            this.m_txtListBelongToCS.m_BlnSendTabSelectOK = true;
            this.m_txtListBelongToCS.m_dtbDataSourse = null;
            this.m_txtListBelongToCS.m_intDelayTime = 100;
            this.m_txtListBelongToCS.m_intPageRows = 10;
            this.m_txtListBelongToCS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListBelongToCS.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListBelongToCS.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtListBelongToCS.m_strSaveField = "communitycode_chr";
            this.m_txtListBelongToCS.m_strShowField = "communityname_vchr";
            this.m_txtListBelongToCS.m_strSQL = null;
            this.m_txtListBelongToCS.Name = "m_txtListBelongToCS";
            this.m_txtListBelongToCS.ReadOnly = true;
            this.m_txtListBelongToCS.Size = new System.Drawing.Size(140, 23);
            this.m_txtListBelongToCS.TabIndex = 2;
            this.m_txtListBelongToCS.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListBelongToCS_ItemSelectedOK);
            this.m_txtListBelongToCS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBelongToCS_GetListDataSource);
            // 
            // m_txtYHZGX
            // 
            this.m_txtYHZGX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtYHZGX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYHZGX.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtYHZGX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtYHZGX.Location = new System.Drawing.Point(346, 16);
            this.m_txtYHZGX.m_blnFocuseShow = true;
            this.m_txtYHZGX.m_blnIsReGetData = false;
            this.m_txtYHZGX.m_blnPagination = false;
            this.m_txtYHZGX.m_BlnSendTabSelectOK = true;
            this.m_txtYHZGX.m_dtbDataSourse = null;
            this.m_txtYHZGX.m_intDelayTime = 100;
            this.m_txtYHZGX.m_intPageRows = 10;
            this.m_txtYHZGX.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtYHZGX.m_listViewSize = new System.Drawing.Point(200, 200);
            this.m_txtYHZGX.m_strFieldsArr = new string[] {
        "inhabitantcode_chr",
        "inhabitantname_vchr"};
            this.m_txtYHZGX.m_strSaveField = "dictseqid_chr";
            this.m_txtYHZGX.m_strShowField = "dictname_vchr";
            this.m_txtYHZGX.m_strSQL = null;
            this.m_txtYHZGX.Name = "m_txtYHZGX";
            this.m_txtYHZGX.Size = new System.Drawing.Size(95, 23);
            this.m_txtYHZGX.TabIndex = 1;
            this.m_txtYHZGX.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtYHZGX_GetListDataSource);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(254, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 14);
            this.label15.TabIndex = 324;
            this.label15.Text = "与户主关系:";
            // 
            // m_dgvFamilyList
            // 
            this.m_dgvFamilyList.AllowUserToAddRows = false;
            this.m_dgvFamilyList.AllowUserToDeleteRows = false;
            this.m_dgvFamilyList.AllowUserToResizeRows = false;
            this.m_dgvFamilyList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvFamilyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvFamilyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFamilyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.code,
            this.name,
            this.add,
            this.phone,
            this.cscode});
            this.m_dgvFamilyList.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dgvFamilyList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.m_dgvFamilyList.Location = new System.Drawing.Point(0, 0);
            this.m_dgvFamilyList.MultiSelect = false;
            this.m_dgvFamilyList.Name = "m_dgvFamilyList";
            this.m_dgvFamilyList.ReadOnly = true;
            this.m_dgvFamilyList.RowHeadersVisible = false;
            this.m_dgvFamilyList.RowTemplate.Height = 23;
            this.m_dgvFamilyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFamilyList.Size = new System.Drawing.Size(629, 317);
            this.m_dgvFamilyList.TabIndex = 0;
            this.m_dgvFamilyList.SelectionChanged += new System.EventHandler(this.m_dgvFamilyList_SelectionChanged);
            // 
            // code
            // 
            this.code.DataPropertyName = "familycord_chr";
            this.code.HeaderText = "家庭编号";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Width = 110;
            // 
            // name
            // 
            this.name.DataPropertyName = "householdername_vchr";
            this.name.HeaderText = "户主姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 90;
            // 
            // add
            // 
            this.add.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.add.DataPropertyName = "homeaddress_vchr";
            this.add.HeaderText = "家庭地址";
            this.add.Name = "add";
            this.add.ReadOnly = true;
            // 
            // phone
            // 
            this.phone.DataPropertyName = "fixphone_vchr";
            this.phone.HeaderText = "家庭电话";
            this.phone.Name = "phone";
            this.phone.ReadOnly = true;
            this.phone.Width = 120;
            // 
            // cscode
            // 
            this.cscode.DataPropertyName = "communitycode_chr";
            this.cscode.HeaderText = "社区编码";
            this.cscode.Name = "cscode";
            this.cscode.ReadOnly = true;
            this.cscode.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.m_txtCSLX);
            this.panel7.Controls.Add(this.m_txtHZXM);
            this.panel7.Controls.Add(this.m_txtJZHJ);
            this.panel7.Controls.Add(this.m_txtJTRK);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Controls.Add(this.m_txtXZRK);
            this.panel7.Controls.Add(this.m_txtZFLX);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.m_txtYSLX);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.m_txtRLLX);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.m_txtJTLX);
            this.panel7.Controls.Add(this.m_txtLXDH);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.m_txtJTDZ);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Location = new System.Drawing.Point(0, 42);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(618, 282);
            this.panel7.TabIndex = 10;
            this.panel7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(54, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 320;
            this.label6.Text = "户主姓名:";
            // 
            // m_txtCSLX
            // 
            this.m_txtCSLX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCSLX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCSLX.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtCSLX.Location = new System.Drawing.Point(126, 237);
            this.m_txtCSLX.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.Left;
            this.m_txtCSLX.m_dgvDataSource = null;
            this.m_txtCSLX.m_dgvLocation = new System.Drawing.Point(0, 22);
            this.m_txtCSLX.m_dgvSize = new System.Drawing.Size(220, 160);
            this.m_txtCSLX.m_intPopertyColumnIndex = 1;
            this.m_txtCSLX.Name = "m_txtCSLX";
            this.m_txtCSLX.ReadOnly = true;
            this.m_txtCSLX.Size = new System.Drawing.Size(180, 23);
            this.m_txtCSLX.TabIndex = 9;
            this.m_txtCSLX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtHZXM
            // 
            this.m_txtHZXM.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHZXM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHZXM.Enabled = false;
            this.m_txtHZXM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtHZXM.ForeColor = System.Drawing.Color.Red;
            this.m_txtHZXM.Location = new System.Drawing.Point(126, 16);
            this.m_txtHZXM.MaxLength = 2;
            this.m_txtHZXM.Name = "m_txtHZXM";
            this.m_txtHZXM.Size = new System.Drawing.Size(180, 23);
            this.m_txtHZXM.TabIndex = 0;
            // 
            // m_txtJZHJ
            // 
            this.m_txtJZHJ.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtJZHJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtJZHJ.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtJZHJ.Location = new System.Drawing.Point(126, 162);
            this.m_txtJZHJ.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.Right;
            this.m_txtJZHJ.m_dgvDataSource = null;
            this.m_txtJZHJ.m_dgvLocation = new System.Drawing.Point(0, 22);
            this.m_txtJZHJ.m_dgvSize = new System.Drawing.Size(290, 160);
            this.m_txtJZHJ.m_intPopertyColumnIndex = 1;
            this.m_txtJZHJ.Name = "m_txtJZHJ";
            this.m_txtJZHJ.ReadOnly = true;
            this.m_txtJZHJ.Size = new System.Drawing.Size(438, 23);
            this.m_txtJZHJ.TabIndex = 6;
            this.m_txtJZHJ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtXZRK
            // 
            this.m_txtXZRK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtXZRK.Location = new System.Drawing.Point(384, 89);
            this.m_txtXZRK.MaxLength = 2;
            this.m_txtXZRK.Name = "m_txtXZRK";
            this.m_txtXZRK.Size = new System.Drawing.Size(180, 23);
            this.m_txtXZRK.TabIndex = 4;
            this.m_txtXZRK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtZFLX
            // 
            this.m_txtZFLX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtZFLX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtZFLX.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtZFLX.Location = new System.Drawing.Point(384, 53);
            this.m_txtZFLX.m_blnFocuseShow = true;
            this.m_txtZFLX.m_blnIsReGetData = false;
            this.m_txtZFLX.m_blnPagination = false;
            this.m_txtZFLX.m_BlnSendTabSelectOK = true;
            this.m_txtZFLX.m_dtbDataSourse = null;
            this.m_txtZFLX.m_intDelayTime = 100;
            this.m_txtZFLX.m_intPageRows = 10;
            this.m_txtZFLX.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Downward;
            this.m_txtZFLX.m_listViewSize = new System.Drawing.Point(180, 170);
            this.m_txtZFLX.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtZFLX.m_strSaveField = "dictseqid_chr";
            this.m_txtZFLX.m_strShowField = "dictname_vchr";
            this.m_txtZFLX.m_strSQL = null;
            this.m_txtZFLX.Name = "m_txtZFLX";
            this.m_txtZFLX.ReadOnly = true;
            this.m_txtZFLX.Size = new System.Drawing.Size(180, 23);
            this.m_txtZFLX.TabIndex = 2;
            this.m_txtZFLX.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtZFLX_GetListDataSource);
            // 
            // m_txtYSLX
            // 
            this.m_txtYSLX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtYSLX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYSLX.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtYSLX.Location = new System.Drawing.Point(384, 237);
            this.m_txtYSLX.m_blnFocuseShow = true;
            this.m_txtYSLX.m_blnIsReGetData = false;
            this.m_txtYSLX.m_blnPagination = false;
            this.m_txtYSLX.m_BlnSendTabSelectOK = true;
            this.m_txtYSLX.m_dtbDataSourse = null;
            this.m_txtYSLX.m_intDelayTime = 100;
            this.m_txtYSLX.m_intPageRows = 10;
            this.m_txtYSLX.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Upward;
            this.m_txtYSLX.m_listViewSize = new System.Drawing.Point(180, 120);
            this.m_txtYSLX.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtYSLX.m_strSaveField = "dictseqid_chr";
            this.m_txtYSLX.m_strShowField = "dictname_vchr";
            this.m_txtYSLX.m_strSQL = null;
            this.m_txtYSLX.Name = "m_txtYSLX";
            this.m_txtYSLX.ReadOnly = true;
            this.m_txtYSLX.Size = new System.Drawing.Size(180, 23);
            this.m_txtYSLX.TabIndex = 10;
            this.m_txtYSLX.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtYSLX_GetListDataSource);
            // 
            // m_txtRLLX
            // 
            this.m_txtRLLX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRLLX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRLLX.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtRLLX.Location = new System.Drawing.Point(384, 199);
            this.m_txtRLLX.m_blnFocuseShow = true;
            this.m_txtRLLX.m_blnIsReGetData = false;
            this.m_txtRLLX.m_blnPagination = false;
            this.m_txtRLLX.m_BlnSendTabSelectOK = true;
            this.m_txtRLLX.m_dtbDataSourse = null;
            this.m_txtRLLX.m_intDelayTime = 100;
            this.m_txtRLLX.m_intPageRows = 10;
            this.m_txtRLLX.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Upward;
            this.m_txtRLLX.m_listViewSize = new System.Drawing.Point(180, 120);
            this.m_txtRLLX.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtRLLX.m_strSaveField = "dictseqid_chr";
            this.m_txtRLLX.m_strShowField = "dictname_vchr";
            this.m_txtRLLX.m_strSQL = null;
            this.m_txtRLLX.Name = "m_txtRLLX";
            this.m_txtRLLX.ReadOnly = true;
            this.m_txtRLLX.Size = new System.Drawing.Size(180, 23);
            this.m_txtRLLX.TabIndex = 8;
            this.m_txtRLLX.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtRLLX_GetListDataSource);
            // 
            // m_txtJTLX
            // 
            this.m_txtJTLX.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtJTLX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtJTLX.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
            this.m_txtJTLX.Location = new System.Drawing.Point(126, 53);
            this.m_txtJTLX.m_blnFocuseShow = true;
            this.m_txtJTLX.m_blnIsReGetData = false;
            this.m_txtJTLX.m_blnPagination = false;
            this.m_txtJTLX.m_BlnSendTabSelectOK = true;
            this.m_txtJTLX.m_dtbDataSourse = null;
            this.m_txtJTLX.m_intDelayTime = 100;
            this.m_txtJTLX.m_intPageRows = 10;
            this.m_txtJTLX.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtJTLX.m_listViewSize = new System.Drawing.Point(180, 170);
            this.m_txtJTLX.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtJTLX.m_strSaveField = "dictseqid_chr";
            this.m_txtJTLX.m_strShowField = "dictname_vchr";
            this.m_txtJTLX.m_strSQL = null;
            this.m_txtJTLX.Name = "m_txtJTLX";
            this.m_txtJTLX.ReadOnly = true;
            this.m_txtJTLX.Size = new System.Drawing.Size(180, 23);
            this.m_txtJTLX.TabIndex = 1;
            this.m_txtJTLX.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtJTLX_GetListDataSource);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Location = new System.Drawing.Point(448, 11);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(85, 32);
            this.m_cmdSave.TabIndex = 2;
            this.m_cmdSave.Text = "确定(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Location = new System.Drawing.Point(537, 11);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(85, 32);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "取消(&C)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 441);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 1);
            this.panel4.TabIndex = 325;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(636, 1);
            this.panel5.TabIndex = 325;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.m_cboFindType);
            this.panel6.Controls.Add(this.m_cmdFind);
            this.panel6.Controls.Add(this.m_cmdSave);
            this.panel6.Controls.Add(this.m_cmdExit);
            this.panel6.Controls.Add(this.m_txtFind);
            this.panel6.Controls.Add(this.m_txtYHZGX);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 338);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(629, 50);
            this.panel6.TabIndex = 0;
            this.panel6.TabStop = true;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(629, 2);
            this.label2.TabIndex = 313;
            // 
            // m_cboFindType
            // 
            this.m_cboFindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFindType.FormattingEnabled = true;
            this.m_cboFindType.Items.AddRange(new object[] {
            "户主姓名",
            "家庭编号",
            "家庭地址",
            "家庭电话"});
            this.m_cboFindType.Location = new System.Drawing.Point(6, 16);
            this.m_cboFindType.Name = "m_cboFindType";
            this.m_cboFindType.Size = new System.Drawing.Size(84, 22);
            this.m_cboFindType.TabIndex = 0;
            this.m_cboFindType.TabStop = false;
            this.m_cboFindType.SelectedIndexChanged += new System.EventHandler(this.m_cboFindType_SelectedIndexChanged);
            // 
            // m_cmdFind
            // 
            this.m_cmdFind.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdFind.Location = new System.Drawing.Point(197, 15);
            this.m_cmdFind.Name = "m_cmdFind";
            this.m_cmdFind.Size = new System.Drawing.Size(46, 25);
            this.m_cmdFind.TabIndex = 2;
            this.m_cmdFind.Text = "查找";
            this.m_cmdFind.UseVisualStyleBackColor = true;
            this.m_cmdFind.Click += new System.EventHandler(this.m_cmdFind_Click);
            // 
            // m_txtFind
            // 
            this.m_txtFind.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtFind.Location = new System.Drawing.Point(96, 16);
            this.m_txtFind.MaxLength = 30;
            this.m_txtFind.Name = "m_txtFind";
            this.m_txtFind.Size = new System.Drawing.Size(93, 23);
            this.m_txtFind.TabIndex = 0;
            this.m_txtFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFind_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.m_dgvFamilyList);
            this.panel2.Location = new System.Drawing.Point(4, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 388);
            this.panel2.TabIndex = 288;
            // 
            // frmFastJoinFamily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(636, 442);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmFastJoinFamily";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加入家庭";
            this.Load += new System.EventHandler(this.frmFamilyInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyList)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox m_txtJTRK;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox m_txtLXDH;
		private System.Windows.Forms.TextBox m_txtJTDZ;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridView m_dgvFamilyList;
		internal System.Windows.Forms.TextBox m_txtXZRK;
		private System.Windows.Forms.Button m_cmdExit;
		private System.Windows.Forms.Button m_cmdSave;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox m_txtHZXM;
        private Panel panel4;
        private Panel panel5;
        private jalmeDor.Ehr.Control.txtListView m_txtListBelongToCS;
        private Label label2;
        private TextBox m_txtFind;
        private Panel panel6;
        private ComboBox m_cboFindType;
        private RadioButton m_rdbSelect;
        private RadioButton m_rdbNew;
        private jalmeDor.Ehr.Control.txtListView m_txtZFLX;
        private jalmeDor.Ehr.Control.txtListView m_txtJTLX;
        private jalmeDor.Ehr.Control.txtListView m_txtYSLX;
        private jalmeDor.Ehr.Control.txtListView m_txtRLLX;
        private ControlLibrary.txtDataGridView m_txtJZHJ;
        private ControlLibrary.txtDataGridView m_txtCSLX;
        internal jalmeDor.Ehr.Control.txtListView m_txtYHZGX;
        private Panel panel7;
        private Panel panel2;
        private Button m_cmdFind;
        private DataGridViewTextBoxColumn code;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn add;
        private DataGridViewTextBoxColumn phone;
        private DataGridViewTextBoxColumn cscode;

	}
}
