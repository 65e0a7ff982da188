namespace jalmeDor.Ins.QUADERO.Gui
{
    partial class UCYBCustomerSick
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCYBCustomerSick));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Colsxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cojbbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cojbmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comzdblb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cosbjgbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coxzfw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cozxbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cofwfw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnUpdate = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDownload = new jalmeDor.Base.Control.UCButtonEx();
            this.btnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 405);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Colsxh,
            this.Cojbbm,
            this.Cojbmc,
            this.Copy,
            this.Comzdblb,
            this.Cosbjgbh,
            this.Coxzfw,
            this.Cozxbz,
            this.Cofwfw,
            this.Cobz});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dataGridView1.Location = new System.Drawing.Point(0, 54);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 46;
            rowsStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            rowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(673, 351);
            this.dataGridView1.TabIndex = 254;
            // 
            // Colsxh
            // 
            this.Colsxh.DataPropertyName = "torvavia";
            this.Colsxh.HeaderText = "序号";
            this.Colsxh.Name = "Colsxh";
            this.Colsxh.Width = 80;
            // 
            // Cojbbm
            // 
            this.Cojbbm.DataPropertyName = "jbbm";
            this.Cojbbm.HeaderText = "疾病编码";
            this.Cojbbm.Name = "Cojbbm";
            // 
            // Cojbmc
            // 
            this.Cojbmc.DataPropertyName = "jbmc";
            this.Cojbmc.HeaderText = "疾病名称";
            this.Cojbmc.Name = "Cojbmc";
            // 
            // Copy
            // 
            this.Copy.DataPropertyName = "py";
            this.Copy.HeaderText = "疾病名称拼音";
            this.Copy.Name = "Copy";
            // 
            // Comzdblb
            // 
            this.Comzdblb.DataPropertyName = "mzdblb";
            this.Comzdblb.HeaderText = "门诊大病类别";
            this.Comzdblb.Name = "Comzdblb";
            // 
            // Cosbjgbh
            // 
            this.Cosbjgbh.DataPropertyName = "sbjgbh";
            this.Cosbjgbh.HeaderText = "机构编号";
            this.Cosbjgbh.Name = "Cosbjgbh";
            // 
            // Coxzfw
            // 
            this.Coxzfw.DataPropertyName = "xzfw";
            this.Coxzfw.HeaderText = "险种范围";
            this.Coxzfw.Name = "Coxzfw";
            // 
            // Cozxbz
            // 
            this.Cozxbz.DataPropertyName = "zxbz";
            this.Cozxbz.HeaderText = "注销标志";
            this.Cozxbz.Name = "Cozxbz";
            // 
            // Cofwfw
            // 
            this.Cofwfw.DataPropertyName = "fwfw";
            this.Cofwfw.HeaderText = "服务范围";
            this.Cofwfw.Name = "Cofwfw";
            // 
            // Cobz
            // 
            this.Cobz.DataPropertyName = "bz";
            this.Cobz.HeaderText = "备注";
            this.Cobz.Name = "Cobz";
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.btnUpdate);
            this.ucPanelEx1.Controls.Add(this.btnDownload);
            this.ucPanelEx1.Controls.Add(this.btnExport);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(673, 54);
            this.ucPanelEx1.TabIndex = 255;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUpdate.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Flat;
            this.btnUpdate.ConerRadius = 5;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.ImageNameDefalut = "提交2";
            this.btnUpdate.ImageNameMouseMove = "提交2";
            this.btnUpdate.IsRadius = true;
            this.btnUpdate.IsShowRect = false;
            this.btnUpdate.Location = new System.Drawing.Point(97, 11);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdate.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUpdate.RectWidth = 1;
            this.btnUpdate.Size = new System.Drawing.Size(70, 32);
            this.btnUpdate.TabIndex = 251;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDownload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Flat;
            this.btnDownload.ConerRadius = 5;
            this.btnDownload.FlatAppearance.BorderSize = 0;
            this.btnDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDownload.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.ImageNameDefalut = "下载";
            this.btnDownload.ImageNameMouseMove = "下载";
            this.btnDownload.IsRadius = true;
            this.btnDownload.IsShowRect = false;
            this.btnDownload.Location = new System.Drawing.Point(19, 11);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnDownload.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDownload.RectWidth = 1;
            this.btnDownload.Size = new System.Drawing.Size(70, 32);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "下载";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Flat;
            this.btnExport.ConerRadius = 5;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageNameDefalut = "导出";
            this.btnExport.ImageNameMouseMove = "导出";
            this.btnExport.IsRadius = true;
            this.btnExport.IsShowRect = false;
            this.btnExport.Location = new System.Drawing.Point(175, 11);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(70, 32);
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // UCYBCustomerSick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCYBCustomerSick";
            this.Size = new System.Drawing.Size(673, 405);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCButtonEx btnUpdate;
        private jalmeDor.Base.Control.UCButtonEx btnDownload;
        private jalmeDor.Base.Control.UCButtonEx btnExport;
        private jalmeDor.Base.Control.UCDataGridViewEx dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colsxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cojbbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cojbmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comzdblb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cosbjgbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coxzfw;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cozxbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cofwfw;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobz;
    }
}
