namespace jalmeDor.Pub.DictionaryTool.Gui
{
    partial class frmQueryGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryGridView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.m_tstbFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tslblRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_dgwData = new System.Windows.Forms.DataGridView();
            this.m_clmCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lsvSelect = new System.Windows.Forms.ListView();
            this.clmSelectCode = new System.Windows.Forms.ColumnHeader();
            this.clmSelectName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.BtExit = new System.Windows.Forms.Button();
            this.btSelect = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.m_tstbFilter,
            this.toolStripSeparator1,
            this.m_tslblRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(504, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(16, 22);
            // 
            // m_tstbFilter
            // 
            this.m_tstbFilter.Name = "m_tstbFilter";
            this.m_tstbFilter.Size = new System.Drawing.Size(200, 25);
            this.m_tstbFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tstbFilter_KeyDown);
            this.m_tstbFilter.TextChanged += new System.EventHandler(this.m_tstbFilter_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_tslblRefresh
            // 
            this.m_tslblRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tslblRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_tslblRefresh.Image")));
            this.m_tslblRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tslblRefresh.Name = "m_tslblRefresh";
            this.m_tslblRefresh.Size = new System.Drawing.Size(52, 22);
            this.m_tslblRefresh.Text = "刷新";
            // 
            // m_dgwData
            // 
            this.m_dgwData.AllowUserToAddRows = false;
            this.m_dgwData.AllowUserToDeleteRows = false;
            this.m_dgwData.AllowUserToResizeRows = false;
            this.m_dgwData.ColumnHeadersHeight = 25;
            this.m_dgwData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmCode,
            this.m_clmName});
            this.m_dgwData.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dgwData.Location = new System.Drawing.Point(0, 25);
            this.m_dgwData.MultiSelect = false;
            this.m_dgwData.Name = "m_dgwData";
            this.m_dgwData.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dgwData.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgwData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dgwData.RowTemplate.Height = 23;
            this.m_dgwData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgwData.Size = new System.Drawing.Size(504, 209);
            this.m_dgwData.TabIndex = 1;
            this.m_dgwData.DoubleClick += new System.EventHandler(this.m_dgwData_DoubleClick);
            this.m_dgwData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgwData_KeyDown);
            // 
            // m_clmCode
            // 
            this.m_clmCode.DataPropertyName = "code";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_clmCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_clmCode.HeaderText = "编码";
            this.m_clmCode.Name = "m_clmCode";
            this.m_clmCode.ReadOnly = true;
            this.m_clmCode.Width = 120;
            // 
            // m_clmName
            // 
            this.m_clmName.DataPropertyName = "name";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_clmName.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_clmName.HeaderText = "名称";
            this.m_clmName.Name = "m_clmName";
            this.m_clmName.ReadOnly = true;
            this.m_clmName.Width = 380;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lsvSelect);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(2, 239);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 149);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择结果";
            // 
            // m_lsvSelect
            // 
            this.m_lsvSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSelectCode,
            this.clmSelectName});
            this.m_lsvSelect.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvSelect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSelect.FullRowSelect = true;
            this.m_lsvSelect.GridLines = true;
            this.m_lsvSelect.Location = new System.Drawing.Point(3, 22);
            this.m_lsvSelect.Name = "m_lsvSelect";
            this.m_lsvSelect.Size = new System.Drawing.Size(493, 122);
            this.m_lsvSelect.TabIndex = 2;
            this.m_lsvSelect.UseCompatibleStateImageBehavior = false;
            this.m_lsvSelect.View = System.Windows.Forms.View.Details;
            this.m_lsvSelect.DoubleClick += new System.EventHandler(this.m_lsvSelect_DoubleClick);
            // 
            // clmSelectCode
            // 
            this.clmSelectCode.Text = "编码";
            this.clmSelectCode.Width = 120;
            // 
            // clmSelectName
            // 
            this.clmSelectName.Text = "诊断名称";
            this.clmSelectName.Width = 370;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // m_tsmiRemove
            // 
            this.m_tsmiRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiRemove.Image")));
            this.m_tsmiRemove.Name = "m_tsmiRemove";
            this.m_tsmiRemove.Size = new System.Drawing.Size(100, 22);
            this.m_tsmiRemove.Text = "移除";
            this.m_tsmiRemove.Click += new System.EventHandler(this.m_tsmiRemove_Click);
            // 
            // BtExit
            // 
            this.BtExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.BtExit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtExit.Location = new System.Drawing.Point(254, 389);
            this.BtExit.Name = "BtExit";
            this.BtExit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BtExit.Size = new System.Drawing.Size(73, 32);
            this.BtExit.TabIndex = 18;
            this.BtExit.Text = "退出";
            this.BtExit.UseVisualStyleBackColor = false;
            this.BtExit.Click += new System.EventHandler(this.BtExit_Click);
            // 
            // btSelect
            // 
            this.btSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSelect.Location = new System.Drawing.Point(142, 390);
            this.btSelect.Name = "btSelect";
            this.btSelect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btSelect.Size = new System.Drawing.Size(73, 30);
            this.btSelect.TabIndex = 17;
            this.btSelect.Text = "确定";
            this.btSelect.UseVisualStyleBackColor = false;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // frmQueryGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 421);
            this.Controls.Add(this.BtExit);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_dgwData);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQueryGridView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmQueryGridView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox m_tstbFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView m_lsvSelect;
        private System.Windows.Forms.ColumnHeader clmSelectCode;
        private System.Windows.Forms.ColumnHeader clmSelectName;
        internal System.Windows.Forms.Button BtExit;
        internal System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiRemove;
        public System.Windows.Forms.ToolStripButton m_tslblRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmName;
        internal System.Windows.Forms.DataGridView m_dgwData;
    }
}
