using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;


namespace jalmeDor.CommunityModule
{
    public class frmUnReportChronic : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件重载

        private clsCtl_UnReportChronic m_objController;
		
		internal bool _m_blnIsCanReport = false;


        public bool m_blnIsCanReport
        {
            set
            {
                _m_blnIsCanReport = value;
            }
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_UnReportChronic();

            this.m_objController.Set_GUI_Apperance(this);

            base.CreateController();
        }
        #endregion

        private System.Windows.Forms.ToolStripButton tlsReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsClose;

        private System.Windows.Forms.GroupBox gbpTop;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartDate;
        internal System.Windows.Forms.DataGridView m_dgvChronicRecords;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 构造函数。
        /// </summary>
		public frmUnReportChronic()
        {

            InitializeComponent();

            this.m_dgvChronicRecords.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 模糊查询慢病记录
        /// </summary>
        private void m_mthQueryChronicRecords()
        {
            if (!m_blnValidate())
            {
                return;
            }

            string[] strFilter = { "", "", "" };

            if (m_chkDate.Checked)
            {
                DateTime date = default(DateTime);
                jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(this.m_dtpStartDate.Text, ref date);
                strFilter[0] += "recorddate_dat >= '" + date.ToString() + "'";

                jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(this.m_dtpEndDate.Text, ref date);
                strFilter[0] += " and recorddate_dat < '" + date.AddDays(1).ToString() + "'";
            }
            if (m_chkName.Checked)
            {
                strFilter[1] += "patientname like '%" + this.m_txtName.Text.Trim().Replace("'", "''") + "%'";
            }
            if (m_chkDoctor.Checked)
            {
                strFilter[2] += "reportdoctor like '%" + this.m_txtDoctorName.Text.Trim().Replace("'", "''") + "%'";
            }

            string strWhere = this.m_strConcat(" and ", strFilter);

            this.m_objController.m_dtResult.DefaultView.RowFilter = strWhere;
            this.m_objController.m_dtResult.DefaultView.Sort = "seqid_int desc";
        }
        private void m_chkDate_CheckedChanged(object sender, EventArgs e)
        {
            this.m_dtpStartDate.Text = "";
            this.m_dtpStartDate.Enabled = this.m_chkDate.Checked;
            this.m_dtpEndDate.Text = "";
            this.m_dtpEndDate.Enabled = this.m_chkDate.Checked;
        }

        private void m_chkName_CheckedChanged(object sender, EventArgs e)
        {
            this.m_txtName.Text = "";
            this.m_txtName.Enabled = this.m_chkName.Checked;
        }

        private void m_chkDoctor_CheckedChanged(object sender, EventArgs e)
        {
            this.m_txtDoctorName.Text = "";
            this.m_txtDoctorName.Enabled = this.m_chkDoctor.Checked;
        }
        //窗体载入
        private void frmUnReportChronic_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetUnReportChronic();
        }
        //关闭窗体
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
 
	    private void cmdQuery_Click(object sender, EventArgs e)
	    {
			//查询
		    this.m_mthQueryChronicRecords();
	    }
        //查询条件验证
        private bool m_blnValidate()
        {
            if (m_chkDate.Checked)
            {
                if (this.m_dtpStartDate.Text == "    年  月  日")
                {
                    this.m_mthShowMessage("请选择开始时间！");
                    return false;
                }
                if (this.m_dtpEndDate.Text == "    年  月  日")
                {
                    this.m_mthShowMessage("请选择结束时间！");
                    return false;
                }
            }
            if (m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(this.m_txtName.Text.Trim()))
                {
                    this.m_mthShowMessage("请输入患者姓名！");
                    return false;
                }
            }
            if (m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(this.m_txtDoctorName.Text.Trim()))
                {
                    this.m_mthShowMessage("请输入医生！");
                    return false;
                }
            }
            return true;
        }
        //拼接
        private string m_strConcat(string strSplit, params string[] p_strValues)
        {
            string strReturnValue = "";
            if (p_strValues == null || p_strValues.Length == 0)
            {
                return strReturnValue;
            }
            if (strSplit == null)
            {
                strSplit = "";
            }

            StringBuilder objStrBuilder = new StringBuilder();

            int L = p_strValues.Length;
            for (int i = 0; i < L; i++)
            {
                if (!(string.IsNullOrEmpty(p_strValues[i])))
                {
                    if (objStrBuilder.Length > 0)
                    {
                        objStrBuilder.Append(strSplit);
                    }
                    objStrBuilder.Append(p_strValues[i]);
                }
            }
            strReturnValue = objStrBuilder.ToString();
            return strReturnValue;
        }

        private void m_mthShowMessage(string p_strMessage)
        {
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //上报病例
        private void tlsReport_Click(object sender, EventArgs e)
        {
            if (this.m_dgvChronicRecords.Rows.Count == 0 || this.m_dgvChronicRecords.SelectedRows == null)
            {
                return;
            }
            if (this.m_dgvChronicRecords.SelectedRows.Count == 0)
            {
                m_mthShowMessage("请选择一条报告进行上报！");
                return;
            }

            DataRowView drvOption = (DataRowView)this.m_dgvChronicRecords.SelectedRows[0].DataBoundItem;
            if (drvOption == null)
            {
                return;
            }
            string strPatientID = drvOption["patientid_chr"].ToString();
            long p_Infectionid_int = drvOption["infectionid_int"] == DBNull.Value ? 0 : Convert.ToInt64(drvOption["infectionid_int"]);

            if (m_objController.m_blnReReport(strPatientID, p_Infectionid_int))
            {
                //人为移除行
                DataTable dt = (DataTable)m_dgvChronicRecords.DataSource;
                if (dt != null)
                {
                    dt.Rows.Remove(drvOption.Row);
                    dt.AcceptChanges();
                }
            }
        }

        private void frmUnReportChronic_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                e.Handled = true;
                this.tlsReport_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5 || e.KeyCode == Keys.Enter)
                this.cmdQuery_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.cmdExit_Click(null, null);
        }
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnReportChronic));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.gbpTop = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtDoctorName = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkDate = new System.Windows.Forms.CheckBox();
            this.m_chkDoctor = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.m_dgvChronicRecords = new System.Windows.Forms.DataGridView();
            this.colReportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIllType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.gbpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChronicRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsReport,
            this.toolStripSeparator1,
            this.tlsQuery,
            this.toolStripSeparator2,
            this.tlsClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(791, 39);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsReport
            // 
            this.tlsReport.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsReport.Name = "tlsReport";
            this.tlsReport.Size = new System.Drawing.Size(66, 36);
            this.tlsReport.Text = "上报(F3)";
            this.tlsReport.Click += new System.EventHandler(this.tlsReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsQuery
            // 
            this.tlsQuery.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsQuery.Name = "tlsQuery";
            this.tlsQuery.Size = new System.Drawing.Size(66, 36);
            this.tlsQuery.Text = "查询(F5)";
            this.tlsQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsClose
            // 
            this.tlsClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(72, 36);
            this.tlsClose.Text = "关闭(Esc)";
            this.tlsClose.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // gbpTop
            // 
            this.gbpTop.Controls.Add(this.label1);
            this.gbpTop.Controls.Add(this.m_txtDoctorName);
            this.gbpTop.Controls.Add(this.m_txtName);
            this.gbpTop.Controls.Add(this.m_dtpEndDate);
            this.gbpTop.Controls.Add(this.m_dtpStartDate);
            this.gbpTop.Controls.Add(this.m_chkDate);
            this.gbpTop.Controls.Add(this.m_chkDoctor);
            this.gbpTop.Controls.Add(this.m_chkName);
            this.gbpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbpTop.Location = new System.Drawing.Point(0, 39);
            this.gbpTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbpTop.Name = "gbpTop";
            this.gbpTop.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbpTop.Size = new System.Drawing.Size(791, 68);
            this.gbpTop.TabIndex = 13;
            this.gbpTop.TabStop = false;
            this.gbpTop.Text = "查询条件";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(233, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "～";
            // 
            // m_txtDoctorName
            // 
            this.m_txtDoctorName.Enabled = false;
            this.m_txtDoctorName.Location = new System.Drawing.Point(691, 21);
            this.m_txtDoctorName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDoctorName.MaxLength = 10;
            this.m_txtDoctorName.Name = "m_txtDoctorName";
            this.m_txtDoctorName.Size = new System.Drawing.Size(91, 26);
            this.m_txtDoctorName.TabIndex = 5;
            this.m_txtDoctorName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUnReportChronic_KeyDown);
            // 
            // m_txtName
            // 
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(503, 21);
            this.m_txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtName.MaxLength = 10;
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(91, 26);
            this.m_txtName.TabIndex = 5;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUnReportChronic_KeyDown);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Enabled = false;
            this.m_dtpEndDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(259, 21);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Standard;
            this.m_dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(141, 26);
            this.m_dtpEndDate.TabIndex = 3;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.Enabled = false;
            this.m_dtpStartDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpStartDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartDate.Location = new System.Drawing.Point(91, 21);
            this.m_dtpStartDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Standard;
            this.m_dtpStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartDate.Mask = "0000年90月90日";
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpStartDate.TabIndex = 1;
            this.m_dtpStartDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_chkDate
            // 
            this.m_chkDate.AutoSize = true;
            this.m_chkDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkDate.Location = new System.Drawing.Point(18, 22);
            this.m_chkDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkDate.Name = "m_chkDate";
            this.m_chkDate.Size = new System.Drawing.Size(63, 16);
            this.m_chkDate.TabIndex = 0;
            this.m_chkDate.Text = "按日期:";
            this.m_chkDate.UseVisualStyleBackColor = true;
            this.m_chkDate.CheckedChanged += new System.EventHandler(this.m_chkDate_CheckedChanged);
            // 
            // m_chkDoctor
            // 
            this.m_chkDoctor.AutoSize = true;
            this.m_chkDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkDoctor.Location = new System.Drawing.Point(618, 22);
            this.m_chkDoctor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkDoctor.Name = "m_chkDoctor";
            this.m_chkDoctor.Size = new System.Drawing.Size(63, 16);
            this.m_chkDoctor.TabIndex = 4;
            this.m_chkDoctor.Text = "按医生:";
            this.m_chkDoctor.UseVisualStyleBackColor = true;
            this.m_chkDoctor.CheckedChanged += new System.EventHandler(this.m_chkDoctor_CheckedChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AutoSize = true;
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkName.Location = new System.Drawing.Point(430, 22);
            this.m_chkName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(63, 16);
            this.m_chkName.TabIndex = 4;
            this.m_chkName.Text = "按姓名:";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkName_CheckedChanged);
            // 
            // m_dgvChronicRecords
            // 
            this.m_dgvChronicRecords.AllowUserToAddRows = false;
            this.m_dgvChronicRecords.AllowUserToDeleteRows = false;
            this.m_dgvChronicRecords.AllowUserToResizeRows = false;
            this.m_dgvChronicRecords.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvChronicRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvChronicRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvChronicRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReportDate,
            this.colName,
            this.colAge,
            this.colSex,
            this.colIllType,
            this.colAddress});
            this.m_dgvChronicRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvChronicRecords.EnableHeadersVisualStyles = false;
            this.m_dgvChronicRecords.Location = new System.Drawing.Point(0, 107);
            this.m_dgvChronicRecords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvChronicRecords.MultiSelect = false;
            this.m_dgvChronicRecords.Name = "m_dgvChronicRecords";
            this.m_dgvChronicRecords.ReadOnly = true;
            this.m_dgvChronicRecords.RowHeadersVisible = false;
            this.m_dgvChronicRecords.RowTemplate.Height = 23;
            this.m_dgvChronicRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvChronicRecords.Size = new System.Drawing.Size(791, 365);
            this.m_dgvChronicRecords.TabIndex = 14;
            // 
            // colReportDate
            // 
            this.colReportDate.DataPropertyName = "recorddate_dat";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReportDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colReportDate.HeaderText = "报告日期";
            this.colReportDate.Name = "colReportDate";
            this.colReportDate.ReadOnly = true;
            this.colReportDate.Width = 150;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "patientname";
            this.colName.HeaderText = "患者姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 90;
            // 
            // colAge
            // 
            this.colAge.DataPropertyName = "birth_dat";
            this.colAge.HeaderText = "出生日期";
            this.colAge.Name = "colAge";
            this.colAge.ReadOnly = true;
            this.colAge.Width = 120;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sex_chr";
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 50;
            // 
            // colIllType
            // 
            this.colIllType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIllType.DataPropertyName = "infectionname";
            this.colIllType.HeaderText = "疾病名称";
            this.colIllType.Name = "colIllType";
            this.colIllType.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "reportdoctor";
            this.colAddress.HeaderText = "报告医生";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 120;
            // 
            // frmUnReportChronic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(791, 472);
            this.Controls.Add(this.m_dgvChronicRecords);
            this.Controls.Add(this.gbpTop);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmUnReportChronic";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "未报告慢病查询";
            this.Load += new System.EventHandler(this.frmUnReportChronic_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUnReportChronic_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbpTop.ResumeLayout(false);
            this.gbpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChronicRecords)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		internal System.Windows.Forms.ToolStrip toolStrip1;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox m_txtDoctorName;
		internal System.Windows.Forms.TextBox m_txtName;
		internal System.Windows.Forms.CheckBox m_chkDate;
		internal System.Windows.Forms.CheckBox m_chkDoctor;
		internal System.Windows.Forms.CheckBox m_chkName;
        private DataGridViewTextBoxColumn colReportDate;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colAge;
        private DataGridViewTextBoxColumn colSex;
        private DataGridViewTextBoxColumn colIllType;
        private DataGridViewTextBoxColumn colAddress;
        #endregion
    }
}
