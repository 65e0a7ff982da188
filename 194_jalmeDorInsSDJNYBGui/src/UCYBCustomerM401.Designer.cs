namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class UCYBCustomerM401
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDeptAll = new System.Windows.Forms.CheckBox();
            this.dgvDeptData = new System.Windows.Forms.DataGridView();
            this.Column22 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnDeptCancel = new jalmeDor.Base.Control.UCButtonEx();
            this.cboDeptStauts = new jalmeDor.Base.Control.UCComboBoxEx();
            this.btnDeptUpload = new jalmeDor.Base.Control.UCButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDeptQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeptData)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkDeptAll);
            this.panel1.Controls.Add(this.dgvDeptData);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 418);
            this.panel1.TabIndex = 0;
            // 
            // chkDeptAll
            // 
            this.chkDeptAll.AutoSize = true;
            this.chkDeptAll.Location = new System.Drawing.Point(10, 62);
            this.chkDeptAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkDeptAll.Name = "chkDeptAll";
            this.chkDeptAll.Size = new System.Drawing.Size(15, 14);
            this.chkDeptAll.TabIndex = 7;
            this.chkDeptAll.UseVisualStyleBackColor = true;
            this.chkDeptAll.Click += new System.EventHandler(this.chkDeptAll_Click);
            // 
            // dgvDeptData
            // 
            this.dgvDeptData.AllowUserToAddRows = false;
            this.dgvDeptData.AllowUserToDeleteRows = false;
            this.dgvDeptData.AllowUserToResizeRows = false;
            this.dgvDeptData.BackgroundColor = System.Drawing.Color.White;
            this.dgvDeptData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDeptData.ColumnHeadersHeight = 30;
            this.dgvDeptData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDeptData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column22,
            this.Column1,
            this.Column3,
            this.Column5,
            this.Column2});
            this.dgvDeptData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeptData.Location = new System.Drawing.Point(0, 54);
            this.dgvDeptData.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dgvDeptData.Name = "dgvDeptData";
            this.dgvDeptData.RowHeadersVisible = false;
            this.dgvDeptData.RowTemplate.Height = 23;
            this.dgvDeptData.Size = new System.Drawing.Size(596, 364);
            this.dgvDeptData.TabIndex = 1;
            // 
            // Column22
            // 
            this.Column22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column22.FalseValue = "F";
            this.Column22.HeaderText = "";
            this.Column22.MinimumWidth = 30;
            this.Column22.Name = "Column22";
            this.Column22.TrueValue = "T";
            this.Column22.Width = 30;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "hosp_dept_codg";
            this.Column1.HeaderText = "医院科室编码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "hosp_dept_name";
            this.Column3.HeaderText = "医院科室名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "uploadstatus";
            this.Column5.HeaderText = "上传状态";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "deptid_chr";
            this.Column2.HeaderText = "科室id";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.btnDeptCancel);
            this.panel2.Controls.Add(this.cboDeptStauts);
            this.panel2.Controls.Add(this.btnDeptUpload);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnDeptQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(596, 54);
            this.panel2.TabIndex = 0;
            // 
            // btnDeptCancel
            // 
            this.btnDeptCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDeptCancel.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.btnDeptCancel.ConerRadius = 5;
            this.btnDeptCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDeptCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeptCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDeptCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnDeptCancel.ImageNameDefalut = "";
            this.btnDeptCancel.ImageNameMouseMove = "";
            this.btnDeptCancel.IsRadius = true;
            this.btnDeptCancel.IsShowRect = true;
            this.btnDeptCancel.Location = new System.Drawing.Point(379, 11);
            this.btnDeptCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDeptCancel.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptCancel.Name = "btnDeptCancel";
            this.btnDeptCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptCancel.RectWidth = 1;
            this.btnDeptCancel.Size = new System.Drawing.Size(70, 32);
            this.btnDeptCancel.TabIndex = 11;
            this.btnDeptCancel.Text = "撤销";
            this.btnDeptCancel.UseVisualStyleBackColor = true;
            this.btnDeptCancel.Click += new System.EventHandler(this.btnDeptCancel_Click);
            // 
            // cboDeptStauts
            // 
            this.cboDeptStauts.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cboDeptStauts.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cboDeptStauts.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cboDeptStauts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboDeptStauts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeptStauts.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboDeptStauts.FormattingEnabled = true;
            this.cboDeptStauts.Items.AddRange(new object[] {
            "全部",
            "已上传",
            "未上传"});
            this.cboDeptStauts.Location = new System.Drawing.Point(81, 15);
            this.cboDeptStauts.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboDeptStauts.Name = "cboDeptStauts";
            this.cboDeptStauts.Size = new System.Drawing.Size(138, 24);
            this.cboDeptStauts.TabIndex = 48;
            this.cboDeptStauts.SelectedIndexChanged += new System.EventHandler(this.cboDeptStauts_SelectedIndexChanged);
            // 
            // btnDeptUpload
            // 
            this.btnDeptUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDeptUpload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.btnDeptUpload.ConerRadius = 5;
            this.btnDeptUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDeptUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeptUpload.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDeptUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnDeptUpload.ImageNameDefalut = "";
            this.btnDeptUpload.ImageNameMouseMove = "";
            this.btnDeptUpload.IsRadius = true;
            this.btnDeptUpload.IsShowRect = true;
            this.btnDeptUpload.Location = new System.Drawing.Point(305, 11);
            this.btnDeptUpload.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDeptUpload.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptUpload.Name = "btnDeptUpload";
            this.btnDeptUpload.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptUpload.RectWidth = 1;
            this.btnDeptUpload.Size = new System.Drawing.Size(70, 32);
            this.btnDeptUpload.TabIndex = 7;
            this.btnDeptUpload.Text = "上传";
            this.btnDeptUpload.UseVisualStyleBackColor = true;
            this.btnDeptUpload.Click += new System.EventHandler(this.btnDeptUpload_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 17);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 19);
            this.label2.TabIndex = 5;
            this.label2.Text = "上传状态：";
            // 
            // btnDeptQuery
            // 
            this.btnDeptQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.btnDeptQuery.ConerRadius = 5;
            this.btnDeptQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDeptQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDeptQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeptQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDeptQuery.ForeColor = System.Drawing.Color.White;
            this.btnDeptQuery.ImageNameDefalut = "";
            this.btnDeptQuery.ImageNameMouseMove = "";
            this.btnDeptQuery.IsRadius = true;
            this.btnDeptQuery.IsShowRect = true;
            this.btnDeptQuery.Location = new System.Drawing.Point(231, 11);
            this.btnDeptQuery.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDeptQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDeptQuery.Name = "btnDeptQuery";
            this.btnDeptQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnDeptQuery.RectWidth = 1;
            this.btnDeptQuery.Size = new System.Drawing.Size(70, 32);
            this.btnDeptQuery.TabIndex = 6;
            this.btnDeptQuery.Text = "刷新";
            this.btnDeptQuery.UseVisualStyleBackColor = false;
            this.btnDeptQuery.Click += new System.EventHandler(this.btnDeptQuery_Click);
            // 
            // UCYBCustomerM401
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UCYBCustomerM401";
            this.Size = new System.Drawing.Size(596, 418);
            this.Load += new System.EventHandler(this.UCYBCustomerM301_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeptData)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private System.Windows.Forms.Label label2;
        internal jalmeDor.Base.Control.UCButtonEx btnDeptCancel;
        internal jalmeDor.Base.Control.UCButtonEx btnDeptUpload;
        internal jalmeDor.Base.Control.UCButtonEx btnDeptQuery;
        internal jalmeDor.Base.Control.UCComboBoxEx cboDeptStauts;
        internal System.Windows.Forms.DataGridView dgvDeptData;
        internal System.Windows.Forms.CheckBox chkDeptAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
