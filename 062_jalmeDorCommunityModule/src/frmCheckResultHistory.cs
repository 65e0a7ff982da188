/*
 * Shows a resident's past health-check schemes in the left grid and, for the selected scheme, its
 * item results and diagnosis text on the right. The inhabitant-code constructor fills both tables
 * with one controller call: dtCheckSchemeHistory holds the scheme rows and dtCheckResult holds the
 * result rows of every scheme. Each selection change filters dtCheckResult by scheme id. If no
 * stored results match, it asks the controller for the scheme's item list and builds rows with
 * blank results, so the item names still show. The parameterless constructor loads nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace jalmeDor.CommunityModule
{
    public class frmCheckResultHistory : Form
    {
        private clsCtl_CheckSchemeImport m_objController;
        /// <summary>
        /// One row per scheme, bound to the left grid; the same rows also carry the diagnosis
        /// columns read by m_mthSetCheckInfo.
        /// </summary>
        private DataTable dtCheckSchemeHistory;
        /// <summary>
        /// Result rows for all of the resident's schemes; it is never bound directly, only filtered
        /// into a copy per selection.
        /// </summary>
        private DataTable dtCheckResult;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private Panel panel1;
        private Label label15;
        private TextBox m_txtCheckOther;
        private TextBox m_txtDiagnose;
        private TextBox m_txtCureOption;
        private TextBox m_txtTreamment;
        private Label label10;
        private Label label13;
        private Label label11;
        private Label label12;
        private Label label16;
        internal DataGridView m_dgvCheckResult;
        private DataGridView m_dgvCheckSchemeHistory;
        private DataGridViewTextBoxColumn checkschemeid;
        private DataGridViewTextBoxColumn checkschemetype;
        private DataGridViewTextBoxColumn checkschemecommunity;
        private DataGridViewTextBoxColumn diseasename;
        private DataGridViewTextBoxColumn checkschemeadd;
        private DataGridViewTextBoxColumn checkschemestarttime;
        private DataGridViewTextBoxColumn checkschemeendtime;
        private TextBox m_txtDoctorName;
        private TextBox m_txtCheckDate;
        private DataGridViewTextBoxColumn m_colCheckItem;
        private DataGridViewTextBoxColumn m_colCheckResult;
        private DataGridViewTextBoxColumn m_colNotify;
        private DataGridViewTextBoxColumn m_colReamrk;

        private string m_strInhabitantCode = string.Empty; //居民编码

        /// <summary>
        /// When non-empty, chooses which scheme row becomes current after loading.
        /// </summary>
        private string m_strCheckSchemeID = string.Empty;//体检计划ID

        private System.ComponentModel.IContainer components = null;

        public frmCheckResultHistory()
        {
            InitializeComponent();
            m_objController = new clsCtl_CheckSchemeImport();
            // Only the designer columns mapped by DataPropertyName appear; extra columns such as
            // CHECKOTHER_VCHR stay hidden but remain reachable through DataBoundItem.
            this.m_dgvCheckSchemeHistory.AutoGenerateColumns = false;
            this.m_dgvCheckResult.AutoGenerateColumns = false;
        }

        public frmCheckResultHistory(string p_strInhabitantCode, string p_strCheckSchemeID)
            : this()
        {
            this.m_strInhabitantCode = p_strInhabitantCode;
            this.m_strCheckSchemeID = p_strCheckSchemeID;            
            // Runs after both fields are set because the loader reads them.
            m_mthLoadCheckSchemeHistory();
        }


        /// <summary>
        /// 绑定体检计划
        /// </summary>
        private void m_mthLoadCheckSchemeHistory()
        {
            // The return code is not checked; a null table is handled by the checks below.
            long l_lngRes = m_objController.m_lngGetCheckSchemeListByInhabitantCode(m_strInhabitantCode,out dtCheckSchemeHistory, out dtCheckResult);
            m_dgvCheckSchemeHistory.DataSource = dtCheckSchemeHistory;
            if (dtCheckSchemeHistory != null) dtCheckSchemeHistory.AcceptChanges();
            if(dtCheckSchemeHistory != null && dtCheckSchemeHistory.Rows.Count>0)
            {
                if (m_strCheckSchemeID != string.Empty)
                {
                    // If no row matches, this stays 0 and the first scheme is selected; e.g. an id
                    // absent from 3 rows selects row 0.
                    int l_intRow = 0;
                    for (int i = 0; i < dtCheckSchemeHistory.Rows.Count; i++)
                    {
                        if (dtCheckSchemeHistory.Rows[i]["checkschemeid_chr"].ToString() == m_strCheckSchemeID)
                        {
                            l_intRow = i;
                            break;
                        }
                    }
                    // Moving the current cell changes the full-row selection, which raises
                    // SelectionChanged and loads that scheme's results.
                    m_dgvCheckSchemeHistory.CurrentCell = m_dgvCheckSchemeHistory[0, l_intRow];

                }
            }
           
            
        }

        private void m_dgvCheckSchemeHistory_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (m_dgvCheckSchemeHistory.CurrentRow != null)
            {
                DataRow l_drSelScheme = ((DataRowView)m_dgvCheckSchemeHistory.CurrentRow.DataBoundItem).Row;
                //显示选中体检计划的诊断信息
                m_mthSetCheckInfo(l_drSelScheme);

                DataView l_dv = new DataView(this.dtCheckResult);
                // Single quotes are doubled so the id cannot break the filter syntax, e.g. A'1
                // becomes 'A''1'.
                l_dv.RowFilter = "checkschemeid_chr = '" + l_drSelScheme["checkschemeid_chr"].ToString().Replace("'", "''") + "'";
                // ToTable returns a copy, so rows added below go to that copy and dtCheckResult is
                // left unchanged; the placeholder rows are rebuilt on each selection.
                DataTable l_dt = l_dv.ToTable();
                l_dt.AcceptChanges();
                if (l_dt == null || !(l_dt.Rows.Count > 0))
                {
                    jalmeDor.CommunitySystemVO.clsCheckDetialResult_VO[] l_arrResult;
                    // A value above zero counts as success.
                    long l_lngRes = m_objController.m_lngGetCheckSchemeItem(l_drSelScheme["checkschemeid_chr"].ToString(), out l_arrResult);
                    if (l_lngRes > 0)
                    {
                        DataRow l_dtrw = null;
                        jalmeDor.CommunitySystemVO.clsCheckDetialResult_VO l_voCheckResult = null;
                        for (int i = 0; i < l_arrResult.Length; i++)
                        {
                            // The new row uses the columns copied from dtCheckResult, so every
                            // column named below must exist there.
                            l_dtrw = l_dt.NewRow();
                            l_voCheckResult = l_arrResult[i];
                            l_dtrw["checkschemeid_chr"] = l_drSelScheme["checkschemeid_chr"].ToString();
                            l_dtrw["checkedresult_vchr"] = "";
                            l_dtrw["itemname_vchr"] = l_voCheckResult.m_strItemName;
                            l_dtrw["itemunit_vchr"] = l_voCheckResult.m_strItemunit_vchr;
                            // The item's reference result is shown in the remark column.
                            l_dtrw["remark_vchr"] = l_voCheckResult.m_strRefresult_vchr;
                            l_dt.Rows.Add(l_dtrw);
                        }
                    }
                    else
                    {
                        // Returning here keeps the result grid's previous DataSource, while the
                        // text boxes already show the newly selected scheme.
                        MessageBox.Show("获取体检项目失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }


                }


                m_dgvCheckResult.DataSource = l_dt;

            }
        }



         /// <summary>
         /// 填充体检计划信息
         /// </summary>
         /// <param name="p_drCheckInfo">体检计划结果</param>
        private void m_mthSetCheckInfo(DataRow p_drCheckInfo)
        {
            if (p_drCheckInfo != null)
            {
                this.m_txtCheckOther.Text = p_drCheckInfo["CHECKOTHER_VCHR"].ToString();
                this.m_txtDiagnose.Text = p_drCheckInfo["CHECKRESULT_VCHR"].ToString();
                this.m_txtCureOption.Text = p_drCheckInfo["OPINION_VCHR"].ToString();
                this.m_txtTreamment.Text = p_drCheckInfo["TREATMENT_VCHR"].ToString();
                // A DBNull date converts to an empty string and shows blank; any other value is
                // parsed and shown in the 年月日 pattern.
                this.m_txtCheckDate.Text = p_drCheckInfo["CHECKDATE_DAT"].ToString() == string.Empty ? "" : Convert.ToDateTime(p_drCheckInfo["CHECKDATE_DAT"]).ToString("yyyy年MM月dd日");
                this.m_txtDoctorName.Text = p_drCheckInfo["DOCTORNAME"].ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the scheme list fills the left, and a 502-wide group docked right holds the
        /// result grid above a bottom panel of read-only text fields.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle l_styleSchemeRows = new DataGridViewCellStyle();
            DataGridViewCellStyle l_styleResultRows = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.m_dgvCheckSchemeHistory = new DataGridView();
            this.checkschemeid = new DataGridViewTextBoxColumn();
            this.checkschemetype = new DataGridViewTextBoxColumn();
            this.checkschemecommunity = new DataGridViewTextBoxColumn();
            this.diseasename = new DataGridViewTextBoxColumn();
            this.checkschemeadd = new DataGridViewTextBoxColumn();
            this.checkschemestarttime = new DataGridViewTextBoxColumn();
            this.checkschemeendtime = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.m_dgvCheckResult = new DataGridView();
            this.m_colCheckItem = new DataGridViewTextBoxColumn();
            this.m_colCheckResult = new DataGridViewTextBoxColumn();
            this.m_colNotify = new DataGridViewTextBoxColumn();
            this.m_colReamrk = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.label15 = new Label();
            this.m_txtCheckOther = new TextBox();
            this.m_txtDiagnose = new TextBox();
            this.m_txtCureOption = new TextBox();
            this.m_txtDoctorName = new TextBox();
            this.m_txtCheckDate = new TextBox();
            this.m_txtTreamment = new TextBox();
            this.label10 = new Label();
            this.label13 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label16 = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckSchemeHistory)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dgvCheckSchemeHistory);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 435);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "体检计划列表";
            // 
            // m_dgvCheckSchemeHistory
            // 
            this.m_dgvCheckSchemeHistory.AllowUserToAddRows = false;
            this.m_dgvCheckSchemeHistory.AllowUserToDeleteRows = false;
            this.m_dgvCheckSchemeHistory.AllowUserToResizeRows = false;
            this.m_dgvCheckSchemeHistory.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvCheckSchemeHistory.BorderStyle = BorderStyle.None;
            this.m_dgvCheckSchemeHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckSchemeHistory.Columns.AddRange(new DataGridViewColumn[] {
            this.checkschemeid,
            this.checkschemetype,
            this.checkschemecommunity,
            this.diseasename,
            this.checkschemeadd,
            this.checkschemestarttime,
            this.checkschemeendtime});
            this.m_dgvCheckSchemeHistory.Dock = DockStyle.Fill;
            this.m_dgvCheckSchemeHistory.Location = new System.Drawing.Point(3, 19);
            this.m_dgvCheckSchemeHistory.MultiSelect = false;
            this.m_dgvCheckSchemeHistory.Name = "m_dgvCheckSchemeHistory";
            this.m_dgvCheckSchemeHistory.ReadOnly = true;
            this.m_dgvCheckSchemeHistory.RowHeadersVisible = false;
            l_styleSchemeRows.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.m_dgvCheckSchemeHistory.RowsDefaultCellStyle = l_styleSchemeRows;
            this.m_dgvCheckSchemeHistory.RowTemplate.Height = 23;
            this.m_dgvCheckSchemeHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckSchemeHistory.Size = new System.Drawing.Size(264, 413);
            this.m_dgvCheckSchemeHistory.TabIndex = 302;
            this.m_dgvCheckSchemeHistory.SelectionChanged += new EventHandler(this.m_dgvCheckSchemeHistory_SelectionChanged);
            // 
            // checkschemeid
            // 
            this.checkschemeid.DataPropertyName = "checkschemeid_chr";
            this.checkschemeid.HeaderText = "体检计划号";
            this.checkschemeid.Name = "checkschemeid";
            this.checkschemeid.ReadOnly = true;
            this.checkschemeid.Width = 130;
            // 
            // checkschemetype
            // 
            this.checkschemetype.DataPropertyName = "checktypename_vchr";
            this.checkschemetype.HeaderText = "体检类别";
            this.checkschemetype.Name = "checkschemetype";
            this.checkschemetype.ReadOnly = true;
            // 
            // checkschemecommunity
            // 
            this.checkschemecommunity.DataPropertyName = "communityname_vchr";
            this.checkschemecommunity.HeaderText = "所属社区";
            this.checkschemecommunity.Name = "checkschemecommunity";
            this.checkschemecommunity.ReadOnly = true;
            // 
            // diseasename
            // 
            this.diseasename.DataPropertyName = "diseasename_vchr";
            this.diseasename.HeaderText = "疾病名称";
            this.diseasename.Name = "diseasename";
            this.diseasename.ReadOnly = true;
            // 
            // checkschemeadd
            // 
            this.checkschemeadd.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.checkschemeadd.DataPropertyName = "checkaddress_vchr";
            this.checkschemeadd.HeaderText = "体检地点";
            this.checkschemeadd.Name = "checkschemeadd";
            this.checkschemeadd.ReadOnly = true;
            this.checkschemeadd.Width = 88;
            // 
            // checkschemestarttime
            // 
            this.checkschemestarttime.DataPropertyName = "startdate_dat";
            this.checkschemestarttime.HeaderText = "开始时间";
            this.checkschemestarttime.Name = "checkschemestarttime";
            this.checkschemestarttime.ReadOnly = true;
            // 
            // checkschemeendtime
            // 
            this.checkschemeendtime.DataPropertyName = "enddate_dat";
            this.checkschemeendtime.HeaderText = "结束时间";
            this.checkschemeendtime.Name = "checkschemeendtime";
            this.checkschemeendtime.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dgvCheckResult);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Dock = DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(270, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(502, 435);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "体检结果";
            // 
            // m_dgvCheckResult
            // 
            this.m_dgvCheckResult.AllowUserToAddRows = false;
            this.m_dgvCheckResult.AllowUserToDeleteRows = false;
            this.m_dgvCheckResult.AllowUserToResizeRows = false;
            this.m_dgvCheckResult.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvCheckResult.BorderStyle = BorderStyle.None;
            this.m_dgvCheckResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckResult.Columns.AddRange(new DataGridViewColumn[] {
            this.m_colCheckItem,
            this.m_colCheckResult,
            this.m_colNotify,
            this.m_colReamrk});
            this.m_dgvCheckResult.Dock = DockStyle.Fill;
            this.m_dgvCheckResult.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_dgvCheckResult.Location = new System.Drawing.Point(3, 19);
            this.m_dgvCheckResult.MultiSelect = false;
            this.m_dgvCheckResult.Name = "m_dgvCheckResult";
            this.m_dgvCheckResult.RowHeadersVisible = false;
            l_styleResultRows.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.m_dgvCheckResult.RowsDefaultCellStyle = l_styleResultRows;
            this.m_dgvCheckResult.RowTemplate.Height = 23;
            this.m_dgvCheckResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckResult.Size = new System.Drawing.Size(496, 192);
            this.m_dgvCheckResult.TabIndex = 0;
            // 
            // m_colCheckItem
            // 
            this.m_colCheckItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_colCheckItem.DataPropertyName = "itemname_vchr";
            this.m_colCheckItem.HeaderText = "项目名称";
            this.m_colCheckItem.Name = "m_colCheckItem";
            this.m_colCheckItem.ReadOnly = true;
            // 
            // m_colCheckResult
            // 
            this.m_colCheckResult.DataPropertyName = "checkedresult_vchr";
            this.m_colCheckResult.HeaderText = "检查结果";
            this.m_colCheckResult.MaxInputLength = 50;
            this.m_colCheckResult.Name = "m_colCheckResult";
            this.m_colCheckResult.ReadOnly = true;
            this.m_colCheckResult.Width = 120;
            // 
            // m_colNotify
            // 
            this.m_colNotify.DataPropertyName = "itemunit_vchr";
            this.m_colNotify.HeaderText = "单位";
            this.m_colNotify.Name = "m_colNotify";
            this.m_colNotify.ReadOnly = true;
            this.m_colNotify.Width = 50;
            // 
            // m_colReamrk
            // 
            this.m_colReamrk.DataPropertyName = "remark_vchr";
            this.m_colReamrk.HeaderText = "备注";
            this.m_colReamrk.Name = "m_colReamrk";
            this.m_colReamrk.ReadOnly = true;
            this.m_colReamrk.Width = 140;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.m_txtCheckOther);
            this.panel1.Controls.Add(this.m_txtDiagnose);
            this.panel1.Controls.Add(this.m_txtCureOption);
            this.panel1.Controls.Add(this.m_txtDoctorName);
            this.panel1.Controls.Add(this.m_txtCheckDate);
            this.panel1.Controls.Add(this.m_txtTreamment);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 211);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 221);
            this.panel1.TabIndex = 302;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.TabIndex = 300;
            this.label15.Text = "其他检查:";
            // 
            // m_txtCheckOther
            // 
            this.m_txtCheckOther.AccessibleDescription = "";
            this.m_txtCheckOther.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckOther.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtCheckOther.Location = new System.Drawing.Point(87, 15);
            this.m_txtCheckOther.MaxLength = 2000;
            this.m_txtCheckOther.Multiline = true;
            this.m_txtCheckOther.Name = "m_txtCheckOther";
            this.m_txtCheckOther.ReadOnly = true;
            this.m_txtCheckOther.Size = new System.Drawing.Size(393, 55);
            this.m_txtCheckOther.TabIndex = 10;
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.AccessibleDescription = "";
            this.m_txtDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiagnose.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtDiagnose.Location = new System.Drawing.Point(87, 73);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.ReadOnly = true;
            this.m_txtDiagnose.Size = new System.Drawing.Size(393, 23);
            this.m_txtDiagnose.TabIndex = 15;
            // 
            // m_txtCureOption
            // 
            this.m_txtCureOption.AccessibleDescription = "";
            this.m_txtCureOption.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCureOption.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtCureOption.Location = new System.Drawing.Point(87, 99);
            this.m_txtCureOption.MaxLength = 2000;
            this.m_txtCureOption.Multiline = true;
            this.m_txtCureOption.Name = "m_txtCureOption";
            this.m_txtCureOption.ReadOnly = true;
            this.m_txtCureOption.Size = new System.Drawing.Size(393, 55);
            this.m_txtCureOption.TabIndex = 20;
            // 
            // m_txtDoctorName
            // 
            this.m_txtDoctorName.AccessibleDescription = "";
            this.m_txtDoctorName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDoctorName.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtDoctorName.Location = new System.Drawing.Point(298, 185);
            this.m_txtDoctorName.MaxLength = 1000;
            this.m_txtDoctorName.Name = "m_txtDoctorName";
            this.m_txtDoctorName.ReadOnly = true;
            this.m_txtDoctorName.Size = new System.Drawing.Size(182, 23);
            this.m_txtDoctorName.TabIndex = 35;
            // 
            // m_txtCheckDate
            // 
            this.m_txtCheckDate.AccessibleDescription = "";
            this.m_txtCheckDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckDate.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtCheckDate.Location = new System.Drawing.Point(87, 185);
            this.m_txtCheckDate.MaxLength = 1000;
            this.m_txtCheckDate.Name = "m_txtCheckDate";
            this.m_txtCheckDate.ReadOnly = true;
            this.m_txtCheckDate.Size = new System.Drawing.Size(117, 23);
            this.m_txtCheckDate.TabIndex = 30;
            // 
            // m_txtTreamment
            // 
            this.m_txtTreamment.AccessibleDescription = "";
            this.m_txtTreamment.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTreamment.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtTreamment.Location = new System.Drawing.Point(87, 157);
            this.m_txtTreamment.MaxLength = 1000;
            this.m_txtTreamment.Name = "m_txtTreamment";
            this.m_txtTreamment.ReadOnly = true;
            this.m_txtTreamment.Size = new System.Drawing.Size(393, 23);
            this.m_txtTreamment.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "诊    断:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(228, 189);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "医生签名:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 102);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "健康指导:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 189);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "检查时间:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 160);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "治疗措施:";
            // 
            // frmCheckResultHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 435);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmCheckResultHistory";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "历次体检结果";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckSchemeHistory)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
