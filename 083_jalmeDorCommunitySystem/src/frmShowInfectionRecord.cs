/*
 * A Windows Forms MDI child that lists reported infectious-disease records in a read-only grid,
 * filters them by report date, patient name and address, and opens a selected record to view or
 * edit it. A raw query table, passed to the constructor or the property, is reshaped by
 * m_mthConvertDataTable into a fixed 14-column table held in _m_dtbInfectionRecords and bound to
 * the grid on Load. Querying never goes back to the database: it only sets RowFilter and Sort on
 * that table's DefaultView, which the bound grid displays. Editing opens frmInfectionRecord, then
 * reloads the records from clsDcl_InterfaceOfHIS and rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunityModule;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.InfectionDiseases.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunitySystem
{
    public class frmShowInfectionRecord : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Converted table shared by the query, load, view and edit paths; it stays null only when
        /// the parameterless constructor is used and the property is never set.
        /// </summary>
        private DataTable _m_dtbInfectionRecords;

        #region 公共属性
        /// <summary>
        /// 型式：UDT.DataTable
        /// 功能：包含传染病记录的DataTable
        /// </summary>
        public DataTable m_dtbInfectionRecords
        {
            get
            {
                return _m_dtbInfectionRecords;
            }
            set
            {
                // The setter always stores a converted copy, and the conversion appends a doctor
                // name to the form title, so each assignment with rows lengthens the title again.
                _m_dtbInfectionRecords = m_mthConvertDataTable(value);
            }
        }
        #endregion

        #region 构造函数
        public frmShowInfectionRecord()
        {
            InitializeComponent();
            // The grid shows only the designer columns mapped by DataPropertyName; seqid_int,
            // patientid and illid stay hidden but remain readable through the bound DataRowView.
            m_dgvInfRecords.AutoGenerateColumns = false;
            clsCtl_Public l_ctlCommon = new clsCtl_Public();
            // Hands the filter controls to the shared helper in entry order, together with the
            // Return key.
            l_ctlCommon.m_mthJumpControl(this, new Control[] {
                m_chkDate,
                m_dtpStartDate,
                m_dtpEndDate,
                m_chkName,
                m_txtName,
                m_chkAddress,
                m_txtAddress
            }, System.Windows.Forms.Keys.Return, false);
        }

        public frmShowInfectionRecord(DataTable p_dtbResult)
            : this()
        {
            _m_dtbInfectionRecords = m_mthConvertDataTable(p_dtbResult);
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 查询传染病记录
        /// </summary>
        private void m_mthQueryInfRecords()
        {
            // When validation fails, the previous RowFilter is left in place.
            if (!m_blnValidate())
            {
                return;
            }
            // One slot each for date, name and address; unchecked slots stay empty and m_strConcat
            // drops them, so with nothing checked the filter is empty and every row shows.
            string[] l_strFilter = new string[] { "", "", ""  };
            if (m_chkDate.Checked)
            {
                DateTime l_dtm = new DateTime();
                clsCtl_Public.m_mthConvert(m_dtpStartDate.Text, ref l_dtm);
                l_strFilter[0] += "reportdate >= '" + l_dtm.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                clsCtl_Public.m_mthConvert(m_dtpEndDate.Text, ref l_dtm);
                // The end bound is the day after the chosen end date with a strict less-than, so
                // records from any time on the end day are included: an end day D gives reportdate
                // < D+1 00:00:00.
                l_strFilter[0] += " and reportdate < '" + l_dtm.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            if (m_chkName.Checked)
            {
                // Substring match with % on both sides; the typed text is escaped first so
                // wildcards and quotes in it are taken literally.
                l_strFilter[1] += "patientname like '%" + m_strEscapeLikeValue(m_txtName.Text.Trim()) + "%'";
            }
            if (m_chkAddress.Checked)
            {
                l_strFilter[2] += "address like '%" + m_strEscapeLikeValue(m_txtAddress.Text.Trim()) + "%'";
            }
            string l_strFilterCondition = m_strConcat(" and ", l_strFilter);
            // Filtering works on the DefaultView of the bound table, so the grid updates with no
            // round trip to the database.
            _m_dtbInfectionRecords.DefaultView.RowFilter = l_strFilterCondition; 
            _m_dtbInfectionRecords.DefaultView.Sort = "seqid_int desc";
          
        }

        /// <summary>
        /// 转义过滤条件中的特殊字符
        /// </summary>
        /// <param name="p_strValue">原值</param>
        /// <returns>转义后的值</returns>
        private string m_strEscapeLikeValue(string p_strValue)
        {
            // Null or empty is returned unchanged; validation already rejects an empty name or
            // address before this is reached.
            if (string.IsNullOrEmpty(p_strValue))
            {
                return p_strValue;
            }
            StringBuilder l_stbEscaped = new StringBuilder();
            foreach (char l_chr in p_strValue)
            {
                // DataColumn expression rules: a bracketed character is literal inside LIKE, and a
                // quote is doubled inside a string literal, so "a%b" becomes "a[%]b" and "O'x"
                // becomes "O''x".
                if (l_chr == '[' || l_chr == ']' || l_chr == '*' || l_chr == '%')
                    l_stbEscaped.Append('[').Append(l_chr).Append(']');
                else if (l_chr == '\'')
                    l_stbEscaped.Append("''");
                else
                    l_stbEscaped.Append(l_chr);
            }
            return l_stbEscaped.ToString();
        }

        /// <summary>
        /// 转换原表的列名
        /// </summary>
        /// <param name="p_dtbResult">原表</param>
        /// <returns>转换后的表</returns>
        private DataTable m_mthConvertDataTable(DataTable p_dtbResult)
        {
            // Builds a new table on every call, so the old table and any filter set on its view
            // are discarded.
            DataTable l_dtbConverted = new DataTable();
            string[] l_strColumns = new string[]{
                "seqid_int",
                "patientid",
                "reportdate",
                "patientname",
                "patientcardid",
                "inpatientid",
                "sexname",
                "age",
                "illid",
                "illname",
                "illtype",
                "illdate",
                "examinedate",
                "address"
                };
            int l_intColumnCount = l_strColumns.Length;
            DataColumn[] l_dataColums = new DataColumn[l_intColumnCount];
            for (int i = 0; i < l_intColumnCount; i++)
            {
                l_dataColums[i] = new DataColumn(l_strColumns[i]);
            }
            // These indexes follow the order of l_strColumns: 0 is seqid_int (long), and 2, 11 and
            // 12 are reportdate, illdate and examinedate (DateTime); every other column keeps the
            // DataColumn default of string. Reordering the array without updating them mistypes
            // columns.
            l_dataColums[0].DataType = typeof(long);
            l_dataColums[2].DataType = typeof(DateTime);
            l_dataColums[11].DataType = typeof(DateTime);
            l_dataColums[12].DataType = typeof(DateTime);
            l_dtbConverted.Columns.AddRange(l_dataColums);
            // A null or empty source gives an empty table with the full schema, and the title is
            // left unchanged.
            if (p_dtbResult == null || p_dtbResult.Rows.Count == 0)
            {
                return l_dtbConverted;
            }
            int l_intCount = p_dtbResult.Rows.Count;
            DataRow l_drwConverted = null, l_drwResult = null;
            int l_intIllType = 0, l_intIllid=0;
            DateTime l_dtmBrith = new DateTime();
            for (int i = 0; i < l_intCount; i++)
            {
                l_drwConverted = l_dtbConverted.NewRow();
                l_drwConverted.BeginEdit();
                l_drwResult = p_dtbResult.Rows[i];

                l_drwConverted["seqid_int"] = l_drwResult["seqid_int"];
                l_drwConverted["patientid"] = l_drwResult["patientid_chr"];
                l_drwConverted["reportdate"] = l_drwResult["recorddate_dat"];
                l_drwConverted["patientname"] = l_drwResult["patientname_vchr"];
                l_drwConverted["patientcardid"] = l_drwResult["patientcardid_chr"];
                l_drwConverted["inpatientid"] = l_drwResult["inpatientid_chr"];
                l_drwConverted["sexname"] = l_drwResult["sexname"];
                // Age is derived from the birth date by the shared helper and stored as whatever
                // string it returns.
                clsCtl_Public.m_mthConvert(l_drwResult["birthdate_dat"], ref l_dtmBrith);
                l_drwConverted["age"] = clsCtl_Public.m_strBirthDay2Age(l_dtmBrith);
                clsCtl_Public.m_mthConvert(l_drwResult["infectionnodeid"], ref l_intIllid);
                // The node id is preferred; when it is zero or negative, the content id is used
                // instead. For example, node 0 and content 12 give illid 12.
                if (l_intIllid <= 0)
                {
                    clsCtl_Public.m_mthConvert(l_drwResult["infectioncontentid"], ref l_intIllid);
                }
                l_drwConverted["illid"] = l_intIllid;
                // Joined as content-node, with empty parts skipped: "A" and "" give "A", and "A"
                // and "B" give "A-B".
                l_drwConverted["illname"] = m_strConcat("-", new string[] {l_drwResult["infectioncontentname"].ToString(),
                                                                           l_drwResult["infectionnodename"].ToString()});
                clsCtl_Public.m_mthConvert(l_drwResult["illtype1_int"], ref l_intIllType);
                // Type codes 1 to 4 map to names; any other code gives an empty cell.
                l_drwConverted["illtype"] = m_strReturnDiseaseType(l_intIllType);
                l_drwConverted["illdate"] = l_drwResult["illdate_dat"];
                l_drwConverted["examinedate"] = l_drwResult["examinedate_dat"];                
                // Province, city, county, town and village are joined by single spaces, and empty
                // parts are skipped.
                l_drwConverted["address"] = m_strConcat(" ", new string[] { l_drwResult["patientaddressprovice_vchr"].ToString(),
                                                                            l_drwResult["Patientaddresscity_Vchr"].ToString(),
                                                                            l_drwResult["Patientaddresscounty_Vchr"].ToString(),
                                                                            l_drwResult["Patientaddresstown_Vchr"].ToString(),
                                                                            l_drwResult["Patientaddressvillage_Vchr"].ToString()});
                l_drwConverted.EndEdit();
                l_dtbConverted.Rows.Add(l_drwConverted);
            }
            // The doctor name is read from the last source row, after the loop, and appended to
            // the title, which the designer ends with a colon.
            this.Text += l_drwResult["reportdoctorname"].ToString();
            // Newest records come first by default; the query path sets the same sort again.
            l_dtbConverted.DefaultView.Sort = "seqid_int desc";
            // Marks every added row as unchanged, so the table has no pending row state.
            l_dtbConverted.AcceptChanges();
            return l_dtbConverted;
        }

        /// <summary>
        /// 打印传染病记录的卡片
        /// </summary>
        /// <param name="p_strPatientId">患者编码</param>
        /// <param name="p_strRecordDate">上报时间</param>
        /// <param name="p_intInfectionType">传染病类型</param>
        /// <param name="p_intPrintType">0为打印按钮，1为保存按钮，2为查看按钮</param>
        private void m_mthPrint(string p_strPatientId,string p_strRecordDate,int p_intInfectionType, int p_intPrintType)
        {
            // The VO carries only the patient id and the report date string that the print form
            // needs.
            clsInfectionRecord_VO obj_InfectionRecord = new clsInfectionRecord_VO();
            obj_InfectionRecord.m_strPatientID_chr = p_strPatientId;
            obj_InfectionRecord.m_strRecordDate_dat = p_strRecordDate;
            // Nothing opens when the patient id or the record date is empty.
            if (obj_InfectionRecord == null || string.IsNullOrEmpty(obj_InfectionRecord.m_strPatientID_chr) || string.IsNullOrEmpty(obj_InfectionRecord.m_strRecordDate_dat))
            {
                return;
            }
            // The illness id is passed as the infection type, and p_intPrintType selects the
            // button mode; the dialog is modal and is disposed once it closes.
            frmPrintSelected frmPrint = new frmPrintSelected(obj_InfectionRecord, true, p_intInfectionType,p_intPrintType);
            frmPrint.Text = "查看上报的报告卡";
            frmPrint.m_strPrintButtonText = "查看";
            frmPrint.ShowDialog();
            frmPrint.Dispose();
        }

        /// <summary>
        /// 返回疾病类型名称
        /// </summary>
        private string m_strReturnDiseaseType(int p_intIllType)
        {
            string l_strDiseaseType = string.Empty;
            // Maps the stored illtype1_int code to a display name; see the convert step for which
            // codes are named.
            switch (p_intIllType)
            {
                case 1:
                    l_strDiseaseType = "疑似";
                    break;
                case 2:
                    l_strDiseaseType = "临床诊断";
                    break;
                case 3:
                    l_strDiseaseType = "实验室确诊";
                    break;
                case 4:
                    l_strDiseaseType = "病源携带者";
                    break;
                default:
                    l_strDiseaseType = "";
                    break;
            }
            return l_strDiseaseType;
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        private string m_strConcat(string strSplit, params string[] p_strValues)
        {
            // Joins only non-null, non-empty values, with the separator placed only between them:
            // (" and ", "", "x", "y") gives "x and y", and all-empty input gives "".
            string l_strConcat = "";
            if (p_strValues == null || p_strValues.Length == 0)
            {
                return l_strConcat;
            }
            // A null separator is treated as empty, so the values are simply run together.
            if (strSplit == null)
            {
                strSplit = "";
            }
            StringBuilder l_stbConcat = new StringBuilder();
            int l_intCount = p_strValues.Length;
            for (int i = 0; i < l_intCount; i++)
            {
                if (!string.IsNullOrEmpty(p_strValues[i]))
                {
                    if (l_stbConcat.Length > 0)
                    {
                        l_stbConcat.Append(strSplit);
                    }
                    l_stbConcat.Append(p_strValues[i]);
                }
            }
            l_strConcat = l_stbConcat.ToString();
            return l_strConcat;
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        private bool m_blnValidate()
        {
            // A date picker counts as unset when its text equals the blank rendering of its
            // year-month-day mask.
            if (m_chkDate.Checked)
            {
                if (m_dtpStartDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择开始时间！");
                    return false;
                }
                if (m_dtpEndDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择结束时间！");
                    return false;
                }
            }
            if (m_chkName.Checked)
            {
                // Whitespace-only input counts as empty, which matches the trimmed value the query
                // uses.
                if (string.IsNullOrEmpty(m_txtName.Text.Trim()))
                {
                    m_mthShowMessage("请输入患者姓名！");
                    return false;
                }
            }
            if (m_chkAddress.Checked)
            {
                if (string.IsNullOrEmpty(m_txtAddress.Text.Trim()))
                {
                    m_mthShowMessage("请输入病人地址！");
                    return false;
                }
            }
            return true;
        }

        #region 消息栏
        /// <summary>
        /// 弹出信息栏
        /// </summary>
        /// <param name="p_strMessage">框中显示信息</param>
        private void m_mthShowMessage(string p_strMessage)
        {
            // Used only for validation prompts; it is modal and has a single OK button.
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #endregion

        #region Evnets
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            m_mthQueryInfRecords();
        }

        private void m_chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers and the range label are enabled together, matching the designer default
            // of all three disabled.
            if (m_chkDate.Checked)
            { 
                  m_dtpStartDate.Enabled = true;
                  m_dtpEndDate.Enabled = true;
                  label1.Enabled = true;
            }
            else
            { 
                m_dtpStartDate.Enabled = false;
                m_dtpEndDate.Enabled = false;
                label1.Enabled = false;
            }
        }

        /// <summary>
        /// Wired in the designer to m_chkName; it enables the name box only while that box is
        /// checked.
        /// </summary>
        private void m_chkAge_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkName.Checked)
                m_txtName.Enabled = true;
            else
                m_txtName.Enabled = false;
        }

        private void m_chkAddress_CheckedChanged(object sender, EventArgs e)
        {
            // The address box is enabled only while its check box is checked.
            if (m_chkAddress.Checked)
                m_txtAddress.Enabled = true;
            else
                m_txtAddress.Enabled = false;
        }


        /// <summary>
        /// 查看上报记录
        /// </summary>
        private void m_cmdView_Click(object sender, EventArgs e)
        {
            // The grid allows one selected row at most (MultiSelect is false), and the handler
            // does nothing when no row is selected.
            if (m_dgvInfRecords == null || m_dgvInfRecords.SelectedRows == null || m_dgvInfRecords.SelectedRows.Count<=0)
            {
                return;
            }
            // The grid is bound to a DataTable, so each bound item is a DataRowView over the
            // converted columns.
            DataRowView l_drvResult = (DataRowView)m_dgvInfRecords.SelectedRows[0].DataBoundItem;
            string l_strPatient = l_drvResult["patientid"].ToString();
            DateTime l_dtmRecordDate = new DateTime();
            clsCtl_Public.m_mthConvert(l_drvResult["reportdate"],ref l_dtmRecordDate);
            // The report date goes back to a string using DateTime.ToString() with the current
            // culture, and that string is what reaches the VO.
            string l_strRecordDate = l_dtmRecordDate.ToString();
            int l_intIllId = 0;
            clsCtl_Public.m_mthConvert(l_drvResult["illid"], ref l_intIllId);
            // Records whose illid is not positive are not opened.
            if (l_intIllId > 0)
            {
                m_mthPrint(l_strPatient, l_strRecordDate, l_intIllId, 2);
            }
        }
        #endregion

        #region 快捷键处理
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,  System.Windows.Forms.Keys keyData)
        {
            // The Return key is offered to the shared helper first; returning the base result
            // keeps normal key processing.
            clsCtl_Public.m_mthProcessCmdKey(this.ActiveControl, keyData, new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return });
            return base.ProcessCmdKey(ref msg, keyData);
  
        }
        #endregion

        private void frmShowInfectionRecord_Load(object sender, EventArgs e)
        {
            // Binding happens here rather than in the constructor, so a table set through the
            // property before Load is still shown.
            if (_m_dtbInfectionRecords != null)
            {
                m_dgvInfRecords.DataSource = _m_dtbInfectionRecords;
                // Reapplies the short-date format "d" to the illness and examine date columns
                // after binding.
                m_dgvInfRecords.Columns["colIllDate"].DefaultCellStyle.Format = "d";
                m_dgvInfRecords.Columns["colExamineDate"].DefaultCellStyle.Format = "d";
            }
        }
        /// <summary>
        /// 修改传染病
        /// </summary>
        private void m_cmsUpdateView_Click(object sender, EventArgs e)
        {
            if (this.m_dgvInfRecords == null || this.m_dgvInfRecords.SelectedRows == null || this.m_dgvInfRecords.SelectedRows.Count <= 0)
            {
                return;
            }
            DataRowView l_drvResult = (DataRowView)m_dgvInfRecords.SelectedRows[0].DataBoundItem;
            // The editor receives the sequence id as a string.
            string l_strSeqId = l_drvResult["seqid_int"].ToString();
            int l_intIllId = 0;
            clsCtl_Public.m_mthConvert(l_drvResult["illid"], ref l_intIllId);
            frmInfectionRecord l_frmInfectionRecord = new frmInfectionRecord(l_strSeqId);
            l_frmInfectionRecord.ShowDialog();
            l_frmInfectionRecord.Dispose();
            bool l_blnContain = false;
            // An employee holding the role named here reloads all records (empty employee id);
            // anyone else reloads only records for LoginInfo.m_strEmpID.
            foreach (clsGlobalRoleVO item in clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole)
            {
                if (item.m_strNAME_VCHR == "传染病管理")
                {
                    l_blnContain = true;
                    break;
                }
            }
            clsDcl_InterfaceOfHIS l_clsdclInfectionImport = new clsDcl_InterfaceOfHIS();
            DataTable l_dtbResults;
            long l_lngResult;
            if (!l_blnContain)
                l_lngResult = l_clsdclInfectionImport.m_lngGetInfectionRecordsByEmployeeId(LoginInfo.m_strEmpID, 2, out l_dtbResults);
            else
                l_lngResult = l_clsdclInfectionImport.m_lngGetInfectionRecordsByEmployeeId(string.Empty, 2, out l_dtbResults);
            // When the reload fails or returns no rows, the grid keeps its current data.
            if (l_lngResult <= 0 || l_dtbResults == null || l_dtbResults.Rows.Count == 0)
            {
                return;
            }
            // Assigning through the property converts the rows and appends the doctor name to the
            // title again.
            this.m_dtbInfectionRecords = l_dtbResults ;
            if (this._m_dtbInfectionRecords != null)
            {
                // The new table's view carries only the default sort, so any filter from an
                // earlier query is gone until Query is pressed again.
                this.m_dgvInfRecords.DataSource = this._m_dtbInfectionRecords;
                this.m_dgvInfRecords.Columns["colIllDate"].DefaultCellStyle.Format = "d";
                this.m_dgvInfRecords.Columns["colExamineDate"].DefaultCellStyle.Format = "d";
            }

        }

        #region Windows 窗体设计器生成的代码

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
            // Releases the designer container, which owns the date pickers and the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowInfectionRecord));
            this.gbpTop = new System.Windows.Forms.GroupBox();
            this.m_cmdView = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtAddress = new System.Windows.Forms.TextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkDate = new System.Windows.Forms.CheckBox();
            this.m_chkAddress = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.m_dgvInfRecords = new System.Windows.Forms.DataGridView();
            this.colReportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatientCardId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInPatientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIllName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIllType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIllDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExamineDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmsView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmsUpdateView = new System.Windows.Forms.ToolStripMenuItem();
            this.gbpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfRecords)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbpTop
            // 
            this.gbpTop.BackColor = System.Drawing.Color.White;
            this.gbpTop.Controls.Add(this.m_cmdView);
            this.gbpTop.Controls.Add(this.cmdExit);
            this.gbpTop.Controls.Add(this.cmdQuery);
            this.gbpTop.Controls.Add(this.label1);
            this.gbpTop.Controls.Add(this.m_txtName);
            this.gbpTop.Controls.Add(this.m_txtAddress);
            this.gbpTop.Controls.Add(this.m_dtpEndDate);
            this.gbpTop.Controls.Add(this.m_dtpStartDate);
            this.gbpTop.Controls.Add(this.m_chkDate);
            this.gbpTop.Controls.Add(this.m_chkAddress);
            this.gbpTop.Controls.Add(this.m_chkName);
            this.gbpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbpTop.Location = new System.Drawing.Point(0, 0);
            this.gbpTop.Name = "gbpTop";
            this.gbpTop.Size = new System.Drawing.Size(892, 85);
            this.gbpTop.TabIndex = 0;
            this.gbpTop.TabStop = false;
            this.gbpTop.Text = "查询条件";
            // 
            // m_cmdView
            // 
            this.m_cmdView.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdView.Location = new System.Drawing.Point(719, 29);
            this.m_cmdView.Name = "m_cmdView";
            this.m_cmdView.Size = new System.Drawing.Size(73, 32);
            this.m_cmdView.TabIndex = 9;
            this.m_cmdView.Text = "查看";
            this.m_cmdView.UseVisualStyleBackColor = true;
            this.m_cmdView.Click += new System.EventHandler(this.m_cmdView_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdExit.Location = new System.Drawing.Point(806, 29);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(73, 32);
            this.cmdExit.TabIndex = 10;
            this.cmdExit.Text = "关闭";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdQuery.Location = new System.Drawing.Point(632, 29);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(73, 32);
            this.cmdQuery.TabIndex = 8;
            this.cmdQuery.Text = "查询";
            this.cmdQuery.UseVisualStyleBackColor = true;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(239, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "～";
            // 
            // m_txtName
            // 
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(488, 19);
            this.m_txtName.MaxLength = 3;
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(127, 23);
            this.m_txtName.TabIndex = 5;
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAddress.Enabled = false;
            this.m_txtAddress.Location = new System.Drawing.Point(95, 48);
            this.m_txtAddress.MaxLength = 100;
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.Size = new System.Drawing.Size(520, 23);
            this.m_txtAddress.TabIndex = 7;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpEndDate.Enabled = false;
            this.m_dtpEndDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(263, 19);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd_Chinese;
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(141, 23);
            this.m_dtpEndDate.TabIndex = 3;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpStartDate.Enabled = false;
            this.m_dtpStartDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStartDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartDate.Location = new System.Drawing.Point(95, 19);
            this.m_dtpStartDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd_Chinese;
            this.m_dtpStartDate.Mask = "0000年90月90日";
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(141, 23);
            this.m_dtpStartDate.TabIndex = 1;
            this.m_dtpStartDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_chkDate
            // 
            this.m_chkDate.AutoSize = true;
            this.m_chkDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkDate.Location = new System.Drawing.Point(16, 21);
            this.m_chkDate.Name = "m_chkDate";
            this.m_chkDate.Size = new System.Drawing.Size(76, 16);
            this.m_chkDate.TabIndex = 0;
            this.m_chkDate.Text = "按日期： ";
            this.m_chkDate.UseVisualStyleBackColor = true;
            this.m_chkDate.CheckedChanged += new System.EventHandler(this.m_chkDate_CheckedChanged);
            // 
            // m_chkAddress
            // 
            this.m_chkAddress.AutoSize = true;
            this.m_chkAddress.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkAddress.Location = new System.Drawing.Point(16, 51);
            this.m_chkAddress.Name = "m_chkAddress";
            this.m_chkAddress.Size = new System.Drawing.Size(70, 16);
            this.m_chkAddress.TabIndex = 6;
            this.m_chkAddress.Text = "按地址：";
            this.m_chkAddress.UseVisualStyleBackColor = true;
            this.m_chkAddress.CheckedChanged += new System.EventHandler(this.m_chkAddress_CheckedChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AutoSize = true;
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkName.Location = new System.Drawing.Point(413, 21);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(70, 16);
            this.m_chkName.TabIndex = 4;
            this.m_chkName.Text = "按姓名：";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkAge_CheckedChanged);
            // 
            // m_dgvInfRecords
            // 
            this.m_dgvInfRecords.AllowUserToAddRows = false;
            this.m_dgvInfRecords.AllowUserToDeleteRows = false;
            this.m_dgvInfRecords.AllowUserToResizeRows = false;
            this.m_dgvInfRecords.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvInfRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvInfRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReportDate,
            this.colName,
            this.colPatientCardId,
            this.colInPatientId,
            this.colSex,
            this.colAge,
            this.colIllName,
            this.colIllType,
            this.colIllDate,
            this.colExamineDate,
            this.colAddress});
            this.m_dgvInfRecords.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dgvInfRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInfRecords.Location = new System.Drawing.Point(0, 85);
            this.m_dgvInfRecords.MultiSelect = false;
            this.m_dgvInfRecords.Name = "m_dgvInfRecords";
            this.m_dgvInfRecords.ReadOnly = true;
            this.m_dgvInfRecords.RowHeadersVisible = false;
            this.m_dgvInfRecords.RowTemplate.Height = 23;
            this.m_dgvInfRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvInfRecords.Size = new System.Drawing.Size(892, 488);
            this.m_dgvInfRecords.TabIndex = 1;
            // 
            // colReportDate
            // 
            this.colReportDate.DataPropertyName = "reportdate";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReportDate.DefaultCellStyle = dataGridViewCellStyle1;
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
            // colPatientCardId
            // 
            this.colPatientCardId.DataPropertyName = "patientcardid";
            this.colPatientCardId.HeaderText = "门诊号";
            this.colPatientCardId.Name = "colPatientCardId";
            this.colPatientCardId.ReadOnly = true;
            // 
            // colInPatientId
            // 
            this.colInPatientId.DataPropertyName = "inpatientid";
            this.colInPatientId.HeaderText = "住院号";
            this.colInPatientId.Name = "colInPatientId";
            this.colInPatientId.ReadOnly = true;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sexname";
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 50;
            // 
            // colAge
            // 
            this.colAge.DataPropertyName = "age";
            this.colAge.HeaderText = "年龄";
            this.colAge.Name = "colAge";
            this.colAge.ReadOnly = true;
            this.colAge.Width = 80;
            // 
            // colIllName
            // 
            this.colIllName.DataPropertyName = "illname";
            this.colIllName.HeaderText = "疾病";
            this.colIllName.Name = "colIllName";
            this.colIllName.ReadOnly = true;
            this.colIllName.Width = 120;
            // 
            // colIllType
            // 
            this.colIllType.DataPropertyName = "illtype";
            this.colIllType.HeaderText = "疾病类型";
            this.colIllType.Name = "colIllType";
            this.colIllType.ReadOnly = true;
            // 
            // colIllDate
            // 
            this.colIllDate.DataPropertyName = "illdate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.colIllDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIllDate.HeaderText = "发病日期";
            this.colIllDate.Name = "colIllDate";
            this.colIllDate.ReadOnly = true;
            // 
            // colExamineDate
            // 
            this.colExamineDate.DataPropertyName = "examinedate";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colExamineDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.colExamineDate.HeaderText = "诊断日期";
            this.colExamineDate.Name = "colExamineDate";
            this.colExamineDate.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "address";
            this.colAddress.HeaderText = "病人地址";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 150;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmsView,
            this.m_cmsUpdateView});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // m_cmsView
            // 
            this.m_cmsView.Image = ((System.Drawing.Image)(resources.GetObject("m_cmsView.Image")));
            this.m_cmsView.Name = "m_cmsView";
            this.m_cmsView.Size = new System.Drawing.Size(152, 22);
            this.m_cmsView.Text = "查看记录";
            this.m_cmsView.Click += new System.EventHandler(this.m_cmdView_Click);
            // 
            // m_cmsUpdateView
            // 
            this.m_cmsUpdateView.Image = ((System.Drawing.Image)(resources.GetObject("m_cmsUpdateView.Image")));
            this.m_cmsUpdateView.Name = "m_cmsUpdateView";
            this.m_cmsUpdateView.Size = new System.Drawing.Size(152, 22);
            this.m_cmsUpdateView.Text = "修改记录";
            this.m_cmsUpdateView.Click += new System.EventHandler(this.m_cmsUpdateView_Click);
            // 
            // frmShowInfectionRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(892, 573);
            this.Controls.Add(this.m_dgvInfRecords);
            this.Controls.Add(this.gbpTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.Name = "frmShowInfectionRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工作站上报的传染病记录---报告医生：";
            this.Load += new System.EventHandler(this.frmShowInfectionRecord_Load);
            this.gbpTop.ResumeLayout(false);
            this.gbpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfRecords)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private GroupBox gbpTop;
        private CheckBox m_chkAddress;
        private CheckBox m_chkDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartDate;
        private CheckBox m_chkName;
        private TextBox m_txtName;
        private TextBox m_txtAddress;
        private Label label1;
        private Button cmdExit;
        private Button cmdQuery;
        /// <summary>
        /// Read-only, full-row-select grid whose context menu offers the same view action as the
        /// view button, plus the edit action.
        /// </summary>
        private DataGridView m_dgvInfRecords;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem m_cmsView;
        private Button m_cmdView;
        private DataGridViewTextBoxColumn colReportDate;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPatientCardId;
        private DataGridViewTextBoxColumn colInPatientId;
        private DataGridViewTextBoxColumn colSex;
        private DataGridViewTextBoxColumn colAge;
        private DataGridViewTextBoxColumn colIllName;
        private DataGridViewTextBoxColumn colIllType;
        private DataGridViewTextBoxColumn colIllDate;
        private DataGridViewTextBoxColumn colExamineDate;
        private DataGridViewTextBoxColumn colAddress;
        private ToolStripMenuItem m_cmsUpdateView;
    }
}
