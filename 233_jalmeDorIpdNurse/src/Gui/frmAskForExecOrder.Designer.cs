namespace jalmeDor.Ipd.Nurse.Gui
{
	partial class frmAskForExecOrder
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows 窗体设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAskForExecOrder));
            this.m_dgvView2 = new System.Windows.Forms.DataGridView();
            this.m_dgvView1 = new System.Windows.Forms.DataGridView();
            this.colBedNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPOName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPharmacy2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpec2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGet2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKCL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_pnlChoose = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_pnlNotExecable = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.samenoflags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBedNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPOName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPharmacy1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGet1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKCL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvView1)).BeginInit();
            this.m_pnlChoose.SuspendLayout();
            this.m_pnlNotExecable.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvView2
            // 
            this.m_dgvView2.AllowUserToAddRows = false;
            this.m_dgvView2.AllowUserToDeleteRows = false;
            this.m_dgvView2.AllowUserToResizeRows = false;
            this.m_dgvView2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.samenoflags,
            this.colCheck1,
            this.colBedNo1,
            this.colPatientName1,
            this.colPOName1,
            this.colPharmacy1,
            this.colSpec1,
            this.colGet1,
            this.colKCL1,
            this.colUnit1});
            this.m_dgvView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvView2.Location = new System.Drawing.Point(0, 27);
            this.m_dgvView2.MultiSelect = false;
            this.m_dgvView2.Name = "m_dgvView2";
            this.m_dgvView2.ReadOnly = true;
            this.m_dgvView2.RowHeadersVisible = false;
            this.m_dgvView2.RowTemplate.Height = 23;
            this.m_dgvView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvView2.Size = new System.Drawing.Size(706, 184);
            this.m_dgvView2.TabIndex = 1;
            this.m_dgvView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvView2_CellClick);
            // 
            // m_dgvView1
            // 
            this.m_dgvView1.AllowUserToAddRows = false;
            this.m_dgvView1.AllowUserToDeleteRows = false;
            this.m_dgvView1.AllowUserToResizeRows = false;
            this.m_dgvView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBedNo2,
            this.colPatientName2,
            this.colPOName2,
            this.colPharmacy2,
            this.colSpec2,
            this.colGet2,
            this.colKCL2,
            this.colUnit2});
            this.m_dgvView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvView1.Location = new System.Drawing.Point(0, 27);
            this.m_dgvView1.MultiSelect = false;
            this.m_dgvView1.Name = "m_dgvView1";
            this.m_dgvView1.ReadOnly = true;
            this.m_dgvView1.RowHeadersVisible = false;
            this.m_dgvView1.RowTemplate.Height = 23;
            this.m_dgvView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvView1.Size = new System.Drawing.Size(706, 185);
            this.m_dgvView1.TabIndex = 0;
            // 
            // colBedNo2
            // 
            this.colBedNo2.HeaderText = "床号";
            this.colBedNo2.Name = "colBedNo2";
            this.colBedNo2.ReadOnly = true;
            this.colBedNo2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBedNo2.Width = 40;
            // 
            // colPatientName2
            // 
            this.colPatientName2.HeaderText = "姓名";
            this.colPatientName2.Name = "colPatientName2";
            this.colPatientName2.ReadOnly = true;
            this.colPatientName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPatientName2.Width = 96;
            // 
            // colPOName2
            // 
            this.colPOName2.HeaderText = "所用药";
            this.colPOName2.Name = "colPOName2";
            this.colPOName2.ReadOnly = true;
            this.colPOName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPOName2.Width = 180;
            // 
            // colPharmacy2
            // 
            this.colPharmacy2.HeaderText = "药房";
            this.colPharmacy2.Name = "colPharmacy2";
            this.colPharmacy2.ReadOnly = true;
            this.colPharmacy2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpec2
            // 
            this.colSpec2.HeaderText = "规格";
            this.colSpec2.Name = "colSpec2";
            this.colSpec2.ReadOnly = true;
            this.colSpec2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGet2
            // 
            this.colGet2.HeaderText = "领量";
            this.colGet2.Name = "colGet2";
            this.colGet2.ReadOnly = true;
            this.colGet2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGet2.Width = 50;
            // 
            // colKCL2
            // 
            dataGridViewCellStyle4.NullValue = null;
            this.colKCL2.DefaultCellStyle = dataGridViewCellStyle4;
            this.colKCL2.HeaderText = "库存量";
            this.colKCL2.Name = "colKCL2";
            this.colKCL2.ReadOnly = true;
            this.colKCL2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKCL2.Width = 55;
            // 
            // colUnit2
            // 
            this.colUnit2.HeaderText = "单位";
            this.colUnit2.Name = "colUnit2";
            this.colUnit2.ReadOnly = true;
            this.colUnit2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit2.Width = 60;
            // 
            // m_pnlChoose
            // 
            this.m_pnlChoose.Controls.Add(this.m_dgvView2);
            this.m_pnlChoose.Controls.Add(this.label2);
            this.m_pnlChoose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlChoose.Location = new System.Drawing.Point(0, 212);
            this.m_pnlChoose.Name = "m_pnlChoose";
            this.m_pnlChoose.Size = new System.Drawing.Size(706, 211);
            this.m_pnlChoose.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(706, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "以下医嘱因药品库存不足按勾选执行";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnlNotExecable
            // 
            this.m_pnlNotExecable.Controls.Add(this.m_dgvView1);
            this.m_pnlNotExecable.Controls.Add(this.label1);
            this.m_pnlNotExecable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlNotExecable.Location = new System.Drawing.Point(0, 0);
            this.m_pnlNotExecable.Name = "m_pnlNotExecable";
            this.m_pnlNotExecable.Size = new System.Drawing.Size(706, 212);
            this.m_pnlNotExecable.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(706, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "以下医嘱因药品库存不足不能执行";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_cmdCancel);
            this.panel3.Controls.Add(this.m_cmdOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 423);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(706, 46);
            this.panel3.TabIndex = 2;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.m_cmdCancel.Location = new System.Drawing.Point(381, 6);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(72, 35);
            this.m_cmdCancel.TabIndex = 0;
            this.m_cmdCancel.Text = "中止";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOK.Location = new System.Drawing.Point(269, 6);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(72, 35);
            this.m_cmdOK.TabIndex = 0;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // samenoflags
            // 
            this.samenoflags.HeaderText = "同方标志";
            this.samenoflags.Name = "samenoflags";
            this.samenoflags.ReadOnly = true;
            this.samenoflags.Visible = false;
            // 
            // colCheck1
            // 
            this.colCheck1.FalseValue = "0";
            this.colCheck1.HeaderText = "选择";
            this.colCheck1.Name = "colCheck1";
            this.colCheck1.ReadOnly = true;
            this.colCheck1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck1.TrueValue = "1";
            this.colCheck1.Width = 25;
            // 
            // colBedNo1
            // 
            this.colBedNo1.HeaderText = "床号";
            this.colBedNo1.Name = "colBedNo1";
            this.colBedNo1.ReadOnly = true;
            this.colBedNo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBedNo1.Width = 40;
            // 
            // colPatientName1
            // 
            this.colPatientName1.HeaderText = "姓名";
            this.colPatientName1.Name = "colPatientName1";
            this.colPatientName1.ReadOnly = true;
            this.colPatientName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPatientName1.Width = 96;
            // 
            // colPOName1
            // 
            this.colPOName1.HeaderText = "所用药";
            this.colPOName1.Name = "colPOName1";
            this.colPOName1.ReadOnly = true;
            this.colPOName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPOName1.Width = 160;
            // 
            // colPharmacy1
            // 
            this.colPharmacy1.HeaderText = "药房";
            this.colPharmacy1.Name = "colPharmacy1";
            this.colPharmacy1.ReadOnly = true;
            this.colPharmacy1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpec1
            // 
            this.colSpec1.HeaderText = "规格";
            this.colSpec1.Name = "colSpec1";
            this.colSpec1.ReadOnly = true;
            this.colSpec1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGet1
            // 
            this.colGet1.HeaderText = "领量";
            this.colGet1.Name = "colGet1";
            this.colGet1.ReadOnly = true;
            this.colGet1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGet1.Width = 50;
            // 
            // colKCL1
            // 
            dataGridViewCellStyle5.NullValue = null;
            this.colKCL1.DefaultCellStyle = dataGridViewCellStyle5;
            this.colKCL1.HeaderText = "库存量";
            this.colKCL1.Name = "colKCL1";
            this.colKCL1.ReadOnly = true;
            this.colKCL1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKCL1.Width = 55;
            // 
            // colUnit1
            // 
            this.colUnit1.HeaderText = "单位";
            this.colUnit1.Name = "colUnit1";
            this.colUnit1.ReadOnly = true;
            this.colUnit1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit1.Width = 60;
            // 
            // frmAskForExecOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(706, 469);
            this.Controls.Add(this.m_pnlNotExecable);
            this.Controls.Add(this.m_pnlChoose);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAskForExecOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药房库存不足提示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAskForExecOrder_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvView1)).EndInit();
            this.m_pnlChoose.ResumeLayout(false);
            this.m_pnlNotExecable.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel m_pnlChoose;
		private System.Windows.Forms.Panel m_pnlNotExecable;
		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Button m_cmdCancel;
		private System.Windows.Forms.Button m_cmdOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView m_dgvView2;
		private System.Windows.Forms.DataGridView m_dgvView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBedNo2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPatientName2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPOName2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPharmacy2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSpec2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colGet2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKCL2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit2;
		private System.Windows.Forms.DataGridViewTextBoxColumn samenoflags;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBedNo1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPatientName1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPOName1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPharmacy1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSpec1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colGet1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKCL1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit1;
	}
}
