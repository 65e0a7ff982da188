namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    partial class frmOcDeptDefault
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOcDeptDefault));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmbPerformCate = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dtgOcDeptList = new System.Windows.Forms.DataGridView();
            this.strDepartCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strDepartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strOrderCateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strClacAreaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strCreateAreaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifDefault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_tvDept = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgOcDeptList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdClose);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_cmbPerformCate);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.m_tvDept);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 668);
            this.panel1.TabIndex = 108;
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdClose.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cmdClose.Location = new System.Drawing.Point(627, 22);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(80, 26);
            this.cmdClose.TabIndex = 105;
            this.cmdClose.Text = "关闭(Esc)";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(326, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "医嘱执行分类：";
            // 
            // m_cmbPerformCate
            // 
            this.m_cmbPerformCate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmbPerformCate.FormattingEnabled = true;
            this.m_cmbPerformCate.Location = new System.Drawing.Point(431, 22);
            this.m_cmbPerformCate.Name = "m_cmbPerformCate";
            this.m_cmbPerformCate.Size = new System.Drawing.Size(125, 22);
            this.m_cmbPerformCate.TabIndex = 7;
            this.m_cmbPerformCate.SelectedIndexChanged += new System.EventHandler(this.m_cmbPerformCate_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtgOcDeptList);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(320, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 581);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "执行地点";
            // 
            // m_dtgOcDeptList
            // 
            this.m_dtgOcDeptList.AllowUserToAddRows = false;
            this.m_dtgOcDeptList.AllowUserToDeleteRows = false;
            this.m_dtgOcDeptList.AllowUserToResizeRows = false;
            this.m_dtgOcDeptList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dtgOcDeptList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgOcDeptList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_dtgOcDeptList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtgOcDeptList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.strDepartCode,
            this.strDepartName,
            this.strOrderCateId,
            this.strClacAreaId,
            this.strCreateAreaId,
            this.strSeq,
            this.ifDefault});
            this.m_dtgOcDeptList.Location = new System.Drawing.Point(13, 19);
            this.m_dtgOcDeptList.MultiSelect = false;
            this.m_dtgOcDeptList.Name = "m_dtgOcDeptList";
            this.m_dtgOcDeptList.RowTemplate.Height = 23;
            this.m_dtgOcDeptList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dtgOcDeptList.Size = new System.Drawing.Size(377, 555);
            this.m_dtgOcDeptList.TabIndex = 84;
            this.m_dtgOcDeptList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dtgOcDeptList_CellBeginEdit);
            this.m_dtgOcDeptList.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dtgOcDeptList_CurrentCellDirtyStateChanged);
            this.m_dtgOcDeptList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtgOcDeptList_CellEndEdit);
            this.m_dtgOcDeptList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtgOcDeptList_CellValueChanged);
            this.m_dtgOcDeptList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtgOcDeptList_CellContentClick);
            // 
            // strDepartCode
            // 
            this.strDepartCode.HeaderText = "部门编码";
            this.strDepartCode.Name = "strDepartCode";
            this.strDepartCode.ReadOnly = true;
            // 
            // strDepartName
            // 
            this.strDepartName.HeaderText = "部门名称";
            this.strDepartName.Name = "strDepartName";
            this.strDepartName.ReadOnly = true;
            // 
            // strOrderCateId
            // 
            this.strOrderCateId.HeaderText = "strOrderCateId";
            this.strOrderCateId.Name = "strOrderCateId";
            this.strOrderCateId.ReadOnly = true;
            this.strOrderCateId.Visible = false;
            // 
            // strClacAreaId
            // 
            this.strClacAreaId.HeaderText = "strClacAreaId";
            this.strClacAreaId.Name = "strClacAreaId";
            this.strClacAreaId.ReadOnly = true;
            this.strClacAreaId.Visible = false;
            // 
            // strCreateAreaId
            // 
            this.strCreateAreaId.HeaderText = "开单科室Id";
            this.strCreateAreaId.Name = "strCreateAreaId";
            this.strCreateAreaId.ReadOnly = true;
            this.strCreateAreaId.Visible = false;
            // 
            // strSeq
            // 
            this.strSeq.HeaderText = "strSeq";
            this.strSeq.Name = "strSeq";
            this.strSeq.ReadOnly = true;
            this.strSeq.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.strSeq.Visible = false;
            // 
            // ifDefault
            // 
            this.ifDefault.FalseValue = "0";
            this.ifDefault.HeaderText = "设为默认";
            this.ifDefault.IndeterminateValue = "-1";
            this.ifDefault.Name = "ifDefault";
            this.ifDefault.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ifDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ifDefault.TrueValue = "1";
            // 
            // m_tvDept
            // 
            this.m_tvDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tvDept.HideSelection = false;
            this.m_tvDept.Location = new System.Drawing.Point(10, 44);
            this.m_tvDept.Name = "m_tvDept";
            this.m_tvDept.Size = new System.Drawing.Size(280, 599);
            this.m_tvDept.TabIndex = 5;
            this.m_tvDept.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDept_AfterSelect);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "选择开单科室：";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "directory.ico");
            this.imageList1.Images.SetKeyName(1, "MYDOC.ICO");
            // 
            // frmOcDeptDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 668);
            this.Controls.Add(this.panel1);
            this.Name = "frmOcDeptDefault";
            this.Text = "开单科室医嘱类型默认执行地点维护";
            this.Load += new System.EventHandler(this.frmOcDeptDefault_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgOcDeptList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DataGridView m_dtgOcDeptList;
        internal System.Windows.Forms.ComboBox m_cmbPerformCate;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.TreeView m_tvDept;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDepartCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDepartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn strOrderCateId;
        private System.Windows.Forms.DataGridViewTextBoxColumn strClacAreaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn strCreateAreaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn strSeq;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ifDefault;
    }
}
