using jalmeDor.Base.Control;
namespace jalmeDor.Emr.Doctor.Qc.Gui
{
    partial class frmzancunserch
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmzancunserch));
            this.m_cmdlock = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.dgvRecord = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cboAra = new ctlComboBox();
            this.m_btnAra = new System.Windows.Forms.Button();
            this.m_pnlSearchWindow = new System.Windows.Forms.Panel();
            this.lsvAra = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_txtSearchDept = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonXP1 = new System.Windows.Forms.Button();
            this.m_cmdResh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).BeginInit();
            this.m_pnlSearchWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdlock
            // 
            this.m_cmdlock.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdlock.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdlock.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdlock.ForeColor = System.Drawing.Color.Black;
            this.m_cmdlock.Location = new System.Drawing.Point(640, 446);
            this.m_cmdlock.Name = "m_cmdlock";
            this.m_cmdlock.Size = new System.Drawing.Size(45, 28);
            this.m_cmdlock.TabIndex = 121;
            this.m_cmdlock.Text = "解锁";
            this.m_cmdlock.Click += new System.EventHandler(this.m_cmdlock_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdClose.ForeColor = System.Drawing.Color.Black;
            this.m_cmdClose.Location = new System.Drawing.Point(713, 446);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(45, 28);
            this.m_cmdClose.TabIndex = 122;
            this.m_cmdClose.Text = "取消";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // dgvRecord
            // 
            this.dgvRecord.AccessibleDescription = "";
            this.dgvRecord.AllowUserToAddRows = false;
            this.dgvRecord.AllowUserToDeleteRows = false;
            this.dgvRecord.AllowUserToResizeColumns = false;
            this.dgvRecord.AllowUserToResizeRows = false;
            this.dgvRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllHeaders;
            this.dgvRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column6,
            this.Column13,
            this.Column9,
            this.Column2,
            this.Column8,
            this.Column7,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column14});
            this.dgvRecord.Location = new System.Drawing.Point(19, 67);
            this.dgvRecord.MultiSelect = false;
            this.dgvRecord.Name = "dgvRecord";
            this.dgvRecord.RowTemplate.Height = 23;
            this.dgvRecord.Size = new System.Drawing.Size(758, 373);
            this.dgvRecord.TabIndex = 123;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "patname";
            this.Column1.HeaderText = "病人姓名";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 95;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.DataPropertyName = "EMPLOYNAME";
            this.Column6.HeaderText = "暂存医师";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.Width = 95;
            // 
            // Column13
            // 
            this.Column13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column13.DataPropertyName = "AREANAME";
            this.Column13.HeaderText = "病区";
            this.Column13.Name = "Column13";
            this.Column13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column13.Width = 90;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "STA";
            this.Column9.HeaderText = "1锁定0正常";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column9.Width = 90;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "LOCKID";
            this.Column2.HeaderText = "解锁人id";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 95;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column8.DataPropertyName = "CREATEDATE";
            this.Column8.HeaderText = "暂存时间";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column7.DataPropertyName = "FRMNAME";
            this.Column7.HeaderText = "暂存表单";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.Width = 130;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.DataPropertyName = "INPATIENTID";
            this.Column3.HeaderText = "病人id";
            this.Column3.MinimumWidth = 2;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.Visible = false;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.DataPropertyName = "EMPLOYID";
            this.Column4.HeaderText = "员工id";
            this.Column4.MinimumWidth = 2;
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Visible = false;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "INPATIENTDATE";
            this.Column5.HeaderText = "入院时间";
            this.Column5.Name = "Column5";
            this.Column5.Visible = false;
            this.Column5.Width = 78;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "INTFORM";
            this.Column10.HeaderText = "关联表单";
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            this.Column10.Width = 78;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "FRMTYPE";
            this.Column11.HeaderText = "表单";
            this.Column11.Name = "Column11";
            this.Column11.Visible = false;
            this.Column11.Width = 54;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "AREAID";
            this.Column12.HeaderText = "病区id";
            this.Column12.Name = "Column12";
            this.Column12.Visible = false;
            this.Column12.Width = 66;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "REGISTERID_CHR";
            this.Column14.FillWeight = 5F;
            this.Column14.HeaderText = "Column14";
            this.Column14.Name = "Column14";
            this.Column14.Visible = false;
            this.Column14.Width = 78;
            // 
            // m_cboAra
            // 
            this.m_cboAra.AccessibleDescription = "病区";
            this.m_cboAra.BackColor = System.Drawing.Color.White;
            this.m_cboAra.BorderColor = System.Drawing.Color.Transparent;
            this.m_cboAra.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboAra.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboAra.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboAra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboAra.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboAra.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboAra.ListBackColor = System.Drawing.Color.White;
            this.m_cboAra.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboAra.ListSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.m_cboAra.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboAra.Location = new System.Drawing.Point(196, 10);
            this.m_cboAra.m_BlnEnableItemEventMenu = true;
            this.m_cboAra.MaxLength = 32767;
            this.m_cboAra.Name = "m_cboAra";
            this.m_cboAra.SelectedIndex = -1;
            this.m_cboAra.SelectedItem = null;
            this.m_cboAra.SelectionStart = 0;
            this.m_cboAra.Size = new System.Drawing.Size(192, 23);
            this.m_cboAra.TabIndex = 10010698;
            this.m_cboAra.TextBackColor = System.Drawing.Color.White;
            this.m_cboAra.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_btnAra
            // 
            this.m_btnAra.AccessibleDescription = "病区选择";
            this.m_btnAra.Location = new System.Drawing.Point(367, 10);
            this.m_btnAra.Name = "m_btnAra";
            this.m_btnAra.Size = new System.Drawing.Size(19, 23);
            this.m_btnAra.TabIndex = 10010702;
            this.m_btnAra.Text = "↓";
            this.m_btnAra.UseVisualStyleBackColor = true;
            this.m_btnAra.Click += new System.EventHandler(this.m_btnAra_Click);
            // 
            // m_pnlSearchWindow
            // 
            this.m_pnlSearchWindow.Controls.Add(this.lsvAra);
            this.m_pnlSearchWindow.Controls.Add(this.m_txtSearchDept);
            this.m_pnlSearchWindow.Controls.Add(this.label2);
            this.m_pnlSearchWindow.Location = new System.Drawing.Point(193, 34);
            this.m_pnlSearchWindow.Name = "m_pnlSearchWindow";
            this.m_pnlSearchWindow.Size = new System.Drawing.Size(197, 163);
            this.m_pnlSearchWindow.TabIndex = 10010703;
            this.m_pnlSearchWindow.Visible = false;
            // 
            // lsvAra
            // 
            this.lsvAra.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.lsvAra.FullRowSelect = true;
            this.lsvAra.GridLines = true;
            this.lsvAra.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvAra.Location = new System.Drawing.Point(3, 28);
            this.lsvAra.MultiSelect = false;
            this.lsvAra.Name = "lsvAra";
            this.lsvAra.Size = new System.Drawing.Size(192, 140);
            this.lsvAra.TabIndex = 10010696;
            this.lsvAra.UseCompatibleStateImageBehavior = false;
            this.lsvAra.View = System.Windows.Forms.View.Details;
            this.lsvAra.DoubleClick += new System.EventHandler(this.lsvAra_DoubleClick);
            this.lsvAra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvAra_KeyDown);
            this.lsvAra.Leave += new System.EventHandler(this.lsvAra_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 100;
            // 
            // m_txtSearchDept
            // 
            this.m_txtSearchDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSearchDept.Location = new System.Drawing.Point(34, 1);
            this.m_txtSearchDept.Name = "m_txtSearchDept";
            this.m_txtSearchDept.Size = new System.Drawing.Size(160, 21);
            this.m_txtSearchDept.TabIndex = 10010694;
            this.m_txtSearchDept.Leave += new System.EventHandler(this.m_txtSearchDept_Leave);
            this.m_txtSearchDept.TextChanged += new System.EventHandler(this.m_txtSearchDept_TextChanged);
            this.m_txtSearchDept.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSearchDept_KeyDown);
            // 
            // label2
            // 
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(5, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 10010695;
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXP1.ForeColor = System.Drawing.Color.Black;
            this.buttonXP1.Location = new System.Drawing.Point(53, 8);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Size = new System.Drawing.Size(113, 28);
            this.buttonXP1.TabIndex = 10010704;
            this.buttonXP1.Text = "按病区查询";
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // m_cmdResh
            // 
            this.m_cmdResh.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdResh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdResh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdResh.ForeColor = System.Drawing.Color.Black;
            this.m_cmdResh.Location = new System.Drawing.Point(672, 12);
            this.m_cmdResh.Name = "m_cmdResh";
            this.m_cmdResh.Size = new System.Drawing.Size(45, 28);
            this.m_cmdResh.TabIndex = 10010705;
            this.m_cmdResh.Text = "刷新";
            this.m_cmdResh.Click += new System.EventHandler(this.m_cmdResh_Click);
            // 
            // frmzancunserch
            // 
            this.AccessibleDescription = "暂存记录查询";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 477);
            this.Controls.Add(this.m_cmdResh);
            this.Controls.Add(this.buttonXP1);
            this.Controls.Add(this.m_pnlSearchWindow);
            this.Controls.Add(this.m_btnAra);
            this.Controls.Add(this.m_cboAra);
            this.Controls.Add(this.dgvRecord);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdlock);
            this.Name = "frmzancunserch";
            this.Text = "暂存记录查询";
            this.Load += new System.EventHandler(this.frmzancunserch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).EndInit();
            this.m_pnlSearchWindow.ResumeLayout(false);
            this.m_pnlSearchWindow.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button m_cmdlock;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.DataGridView dgvRecord;
        private ctlComboBox m_cboAra;
        private System.Windows.Forms.Button m_btnAra;
        private System.Windows.Forms.Panel m_pnlSearchWindow;
        private System.Windows.Forms.ListView lsvAra;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox m_txtSearchDept;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonXP1;
        private System.Windows.Forms.Button m_cmdResh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Data.DataTable m_dtbDept;
    }
}
