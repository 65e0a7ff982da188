namespace jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer.Edit4101A
{
    partial class frmQueryItemDept
    {
        /// <summary>
        /// 设计器必需的变量。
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
            this.ucPanelEx3 = new jalmeDor.Base.Control.UCPanelEx();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            this.txtFilter = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucButtonEx2 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.ucPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.ucPanelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucPanelEx3
            // 
            this.ucPanelEx3.BackColor = System.Drawing.Color.White;
            this.ucPanelEx3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ucPanelEx3.Controls.Add(this.dgvData);
            this.ucPanelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx3.Location = new System.Drawing.Point(1, 73);
            this.ucPanelEx3.Name = "ucPanelEx3";
            this.ucPanelEx3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ucPanelEx3.Size = new System.Drawing.Size(454, 259);
            this.ucPanelEx3.TabIndex = 3;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeight = 30;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(1, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(452, 259);
            this.dgvData.TabIndex = 4;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "akf001";
            this.Column1.HeaderText = "编码";
            this.Column1.Name = "Column1";
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "bka020";
            this.Column2.HeaderText = "名称";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "nationalcode_chr";
            this.Column3.HeaderText = "医保编码";
            this.Column3.Name = "Column3";
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucPanelEx2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.txtFilter);
            this.ucPanelEx2.Controls.Add(this.label2);
            this.ucPanelEx2.Controls.Add(this.pictureBox1);
            this.ucPanelEx2.Controls.Add(this.label1);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx2.Location = new System.Drawing.Point(1, 33);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new System.Drawing.Size(454, 40);
            this.ucPanelEx2.TabIndex = 2;
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.BackColor = System.Drawing.Color.White;
            this.txtFilter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter.BorderWidth = 1;
            this.txtFilter.EmptyTextTip = null;
            this.txtFilter.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFilter.Location = new System.Drawing.Point(178, 8);
            this.txtFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(273, 25);
            this.txtFilter.TabIndex = 4;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "搜索：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::jalmeDor.Ins.SDJNYB.Gui.Properties.Resources.橙色方块___8X16px;
            this.pictureBox1.Location = new System.Drawing.Point(8, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(15, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择科室";
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.ucButtonEx2);
            this.ucPanelEx1.Controls.Add(this.ucButtonEx1);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPanelEx1.Location = new System.Drawing.Point(1, 332);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(454, 42);
            this.ucPanelEx1.TabIndex = 0;
            // 
            // ucButtonEx2
            // 
            this.ucButtonEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucButtonEx2.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Cancel;
            this.ucButtonEx2.ConerRadius = 5;
            this.ucButtonEx2.FlatAppearance.BorderSize = 0;
            this.ucButtonEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucButtonEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucButtonEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.ucButtonEx2.ImageNameDefalut = "";
            this.ucButtonEx2.ImageNameMouseMove = "";
            this.ucButtonEx2.IsRadius = true;
            this.ucButtonEx2.IsShowRect = true;
            this.ucButtonEx2.Location = new System.Drawing.Point(268, 5);
            this.ucButtonEx2.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx2.Name = "ucButtonEx2";
            this.ucButtonEx2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.ucButtonEx2.RectWidth = 1;
            this.ucButtonEx2.Size = new System.Drawing.Size(88, 32);
            this.ucButtonEx2.TabIndex = 1;
            this.ucButtonEx2.Text = "取消";
            this.ucButtonEx2.UseVisualStyleBackColor = false;
            this.ucButtonEx2.Click += new System.EventHandler(this.ucButtonEx2_Click);
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Search;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.BorderSize = 0;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.White;
            this.ucButtonEx1.ImageNameDefalut = "";
            this.ucButtonEx1.ImageNameMouseMove = "";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(124, 5);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(88, 32);
            this.ucButtonEx1.TabIndex = 0;
            this.ucButtonEx1.Text = "确定";
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // frmQueryItemDept
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(456, 375);
            this.Controls.Add(this.ucPanelEx3);
            this.Controls.Add(this.ucPanelEx2);
            this.Controls.Add(this.ucPanelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1366, 720);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmQueryItemDept";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择科室";
            this.Load += new System.EventHandler(this.frmQueryItem_Load);
            this.ucPanelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvData;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx2;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private Base.Control.UCTextBoxEx txtFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private Base.Control.UCPanelEx ucPanelEx1;
        private Base.Control.UCPanelEx ucPanelEx2;
        private Base.Control.UCPanelEx ucPanelEx3;
    }
}
