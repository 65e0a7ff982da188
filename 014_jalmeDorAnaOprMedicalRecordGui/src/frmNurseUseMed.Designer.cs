namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
	/// <summary>
	/// 护士长常用药界面
	/// </summary>
	partial class frmNurseUseMed
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private PinkieControls.ButtonXP m_cmdCancel;
		internal System.Windows.Forms.ListView m_lsvSelectedDrug;
		private System.Windows.Forms.GroupBox gpbAll;
		internal System.Windows.Forms.TextBox m_txtInputQTY;
		private System.Windows.Forms.GroupBox gpbCommon;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
		private PinkieControls.ButtonXP m_cmdOK;
		private PinkieControls.ButtonXP m_cmdClear;
		internal System.Windows.Forms.TextBox m_txtTotalQuantity;
        internal System.Windows.Forms.TreeView m_trvMaterialList;
        private System.Windows.Forms.Panel panel3;
        private PinkieControls.ButtonXP m_cmdQH;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.ComboBox m_cmbUnit;
        private PinkieControls.ButtonXP btnDown;
        private PinkieControls.ButtonXP btnUp;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_lsvSelectedDrug = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdClear = new PinkieControls.ButtonXP();
            this.m_txtInputQTY = new System.Windows.Forms.TextBox();
            this.m_txtTotalQuantity = new System.Windows.Forms.TextBox();
            this.m_trvMaterialList = new System.Windows.Forms.TreeView();
            this.m_cmdQH = new PinkieControls.ButtonXP();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.m_cmbUnit = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gpbAll = new System.Windows.Forms.GroupBox();
            this.gpbCommon = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUp = new PinkieControls.ButtonXP();
            this.btnDown = new PinkieControls.ButtonXP();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gpbAll.SuspendLayout();
            this.gpbCommon.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(562, 9);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 28);
            this.m_cmdCancel.TabIndex = 50;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(481, 9);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(75, 28);
            this.m_cmdOK.TabIndex = 40;
            this.m_cmdOK.Text = "确 定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_lsvSelectedDrug
            // 
            this.m_lsvSelectedDrug.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.m_lsvSelectedDrug.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSelectedDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSelectedDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader9,
            this.columnHeader11});
            this.m_lsvSelectedDrug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvSelectedDrug.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSelectedDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSelectedDrug.FullRowSelect = true;
            this.m_lsvSelectedDrug.GridLines = true;
            this.m_lsvSelectedDrug.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvSelectedDrug.HideSelection = false;
            this.m_lsvSelectedDrug.Location = new System.Drawing.Point(3, 19);
            this.m_lsvSelectedDrug.MultiSelect = false;
            this.m_lsvSelectedDrug.Name = "m_lsvSelectedDrug";
            this.m_lsvSelectedDrug.Size = new System.Drawing.Size(716, 138);
            this.m_lsvSelectedDrug.TabIndex = 20;
            this.m_lsvSelectedDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvSelectedDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvSelectedDrug.SelectedIndexChanged += new System.EventHandler(this.m_lsvSelectedDrug_SelectedIndexChanged);
            this.m_lsvSelectedDrug.DoubleClick += new System.EventHandler(this.m_lsvSelectedDrug_DoubleClick);
            this.m_lsvSelectedDrug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lsvSelectedDrug_MouseDown);
            this.m_lsvSelectedDrug.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_lsvSelectedDrug_MouseUp);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "中文名称";
            this.columnHeader6.Width = 175;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "英文名称";
            this.columnHeader7.Width = 151;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "每kg量";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "用量";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "单位";
            // 
            // m_cmdClear
            // 
            this.m_cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdClear.DefaultScheme = true;
            this.m_cmdClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClear.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdClear.Hint = "";
            this.m_cmdClear.Location = new System.Drawing.Point(643, 9);
            this.m_cmdClear.Name = "m_cmdClear";
            this.m_cmdClear.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdClear.Size = new System.Drawing.Size(75, 28);
            this.m_cmdClear.TabIndex = 60;
            this.m_cmdClear.Text = "清 空";
            this.m_cmdClear.Click += new System.EventHandler(this.m_cmdClear_Click);
            // 
            // m_txtInputQTY
            // 
            this.m_txtInputQTY.BackColor = System.Drawing.Color.White;
            this.m_txtInputQTY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInputQTY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInputQTY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInputQTY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtInputQTY.Location = new System.Drawing.Point(608, 302);
            this.m_txtInputQTY.MaxLength = 6;
            this.m_txtInputQTY.Name = "m_txtInputQTY";
            this.m_txtInputQTY.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtInputQTY.Size = new System.Drawing.Size(45, 23);
            this.m_txtInputQTY.TabIndex = 30;
            this.m_txtInputQTY.Visible = false;
            this.m_txtInputQTY.TextChanged += new System.EventHandler(this.m_txtInputQTY_TextChanged);
            this.m_txtInputQTY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInputQTY_KeyDown);
            this.m_txtInputQTY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInputQTY_KeyPress);
            this.m_txtInputQTY.Leave += new System.EventHandler(this.m_txtInputQTY_Leave);
            // 
            // m_txtTotalQuantity
            // 
            this.m_txtTotalQuantity.BackColor = System.Drawing.Color.White;
            this.m_txtTotalQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTotalQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTotalQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtTotalQuantity.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtTotalQuantity.Location = new System.Drawing.Point(658, 302);
            this.m_txtTotalQuantity.MaxLength = 6;            
            this.m_txtTotalQuantity.Name = "m_txtTotalQuantity";
            this.m_txtTotalQuantity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtTotalQuantity.Size = new System.Drawing.Size(45, 23);
            this.m_txtTotalQuantity.TabIndex = 29290;
            this.m_txtTotalQuantity.Visible = false;
            this.m_txtTotalQuantity.TextChanged += new System.EventHandler(this.m_txtTotalQuantity_TextChanged);
            this.m_txtTotalQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtTotalQuantity_KeyDown);
            this.m_txtTotalQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInputQTY_KeyPress);
            this.m_txtTotalQuantity.Leave += new System.EventHandler(this.m_txtTotalQuantity_Leave);
            // 
            // m_trvMaterialList
            // 
            this.m_trvMaterialList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvMaterialList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvMaterialList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvMaterialList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvMaterialList.Location = new System.Drawing.Point(3, 19);
            this.m_trvMaterialList.Name = "m_trvMaterialList";
            this.m_trvMaterialList.Size = new System.Drawing.Size(716, 298);
            this.m_trvMaterialList.TabIndex = 29291;
            this.m_trvMaterialList.DoubleClick += new System.EventHandler(this.m_trvMaterialList_DoubleClick);
            this.m_trvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trvMaterialList_KeyDown);
            // 
            // m_cmdQH
            // 
            this.m_cmdQH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQH.DefaultScheme = true;
            this.m_cmdQH.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQH.Hint = "";
            this.m_cmdQH.Location = new System.Drawing.Point(4, 16);
            this.m_cmdQH.Name = "m_cmdQH";
            this.m_cmdQH.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQH.Size = new System.Drawing.Size(29, 26);
            this.m_cmdQH.TabIndex = 29292;
            this.m_cmdQH.Text = "▼";
            this.m_cmdQH.Click += new System.EventHandler(this.m_cmdQH_Click);
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAll.ForeColor = System.Drawing.Color.Blue;
            this.chkAll.Location = new System.Drawing.Point(619, 0);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(82, 18);
            this.chkAll.TabIndex = 29294;
            this.chkAll.Text = "所有项目";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // m_cmbUnit
            // 
            this.m_cmbUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmbUnit.Location = new System.Drawing.Point(398, 302);
            this.m_cmbUnit.Name = "m_cmbUnit";
            this.m_cmbUnit.Size = new System.Drawing.Size(91, 22);
            this.m_cmbUnit.TabIndex = 29293;
            this.m_cmbUnit.Visible = false;
            this.m_cmbUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cmbUnit_KeyDown);
            this.m_cmbUnit.LostFocus += new System.EventHandler(this.m_cmbUnit_LostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdOK);
            this.panel1.Controls.Add(this.m_cmdCancel);
            this.panel1.Controls.Add(this.m_cmdClear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 480);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(759, 46);
            this.panel1.TabIndex = 29295;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(759, 480);
            this.panel2.TabIndex = 29296;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDown);
            this.panel3.Controls.Add(this.btnUp);
            this.panel3.Controls.Add(this.m_cmdQH);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(722, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(37, 480);
            this.panel3.TabIndex = 29295;
            // 
            // gpbAll
            // 
            this.gpbAll.Controls.Add(this.m_trvMaterialList);
            this.gpbAll.Controls.Add(this.chkAll);
            this.gpbAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbAll.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbAll.Location = new System.Drawing.Point(0, 0);
            this.gpbAll.Name = "gpbAll";
            this.gpbAll.Size = new System.Drawing.Size(722, 320);
            this.gpbAll.TabIndex = 29296;
            this.gpbAll.TabStop = false;
            this.gpbAll.Text = "项目列表";
            // 
            // gpbCommon
            // 
            this.gpbCommon.Controls.Add(this.m_lsvSelectedDrug);
            this.gpbCommon.Controls.Add(this.m_cmbUnit);
            this.gpbCommon.Controls.Add(this.m_txtTotalQuantity);
            this.gpbCommon.Controls.Add(this.m_txtInputQTY);
            this.gpbCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbCommon.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbCommon.Location = new System.Drawing.Point(0, 320);
            this.gpbCommon.Name = "gpbCommon";
            this.gpbCommon.Size = new System.Drawing.Size(722, 160);
            this.gpbCommon.TabIndex = 29297;
            this.gpbCommon.TabStop = false;
            this.gpbCommon.Text = "常用项目";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gpbCommon);
            this.panel4.Controls.Add(this.gpbAll);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(722, 480);
            this.panel4.TabIndex = 29298;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnUp.DefaultScheme = true;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.Hint = "";
            this.btnUp.Location = new System.Drawing.Point(4, 49);
            this.btnUp.Name = "btnUp";
            this.btnUp.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnUp.Size = new System.Drawing.Size(29, 26);
            this.btnUp.TabIndex = 29293;
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnDown.DefaultScheme = true;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.Hint = "";
            this.btnDown.Location = new System.Drawing.Point(4, 82);
            this.btnDown.Name = "btnDown";
            this.btnDown.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnDown.Size = new System.Drawing.Size(29, 26);
            this.btnDown.TabIndex = 29294;
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // frmNurseUseMed
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(759, 526);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmNurseUseMed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmNurseUseMed_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaPlanDrug_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gpbAll.ResumeLayout(false);
            this.gpbAll.PerformLayout();
            this.gpbCommon.ResumeLayout(false);
            this.gpbCommon.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
    }
}
