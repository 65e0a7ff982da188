/*
 * Shows chronic-disease report cards in a grid and hands the chosen patient's data back to the
 * caller. The controller is created in CreateController and receives the form through
 * Set_GUI_Apperance. Its m_mthInitView and m_mthQuery calls are where the form asks for data, and
 * a table assigned to m_dtbChronicReport is filtered by p_intType and m_blnFiltrate before it is
 * bound to the grid. Toolbar buttons, context menu items, a grid double click and function keys
 * all lead to handlers that read the current row and call the controller. The chronic-info action
 * fills m_objChrBseInfo and m_objStrRecordInfo, then sets DialogResult to OK so the caller can
 * read them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 报告卡列表界面
    /// </summary>
    public partial class frmChronicReportView : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController; the parameterized constructors call m_mthInitView on it, so
        /// it must exist by then.
        /// </summary>
        private clsCtl_ChronicReportView m_objController;
        /// <summary>
        /// Used only when p_intType is 0; on any other type this flag has no effect.
        /// </summary>
        private bool m_blnFiltrate = true;  //开启过滤功能，过滤掉高血压与糖尿病
        internal bool _m_blnIsCanViewInfo = true;//是否可以查看标志 true代表可以
        internal DataTable _m_dtbChronicReport;//存放报告卡信息
        /// <summary>
        /// The setter has branches only for 0, 1 and 2; any other value binds the incoming table
        /// unfiltered.
        /// </summary>
        private int p_intType = 0;//0:全部报卡 1：高血压报卡 2：糖尿病报卡
        //是否可以查看
        public bool m_blnIsCanViewInfo
        {
            set { _m_blnIsCanViewInfo = value; }
        }

        //报告卡信息
        public DataTable m_dtbChronicReport
        {
            // A null value is ignored, so the previous table and the grid binding stay as they
            // were.
            set
            {
                if (value != null)
                {
                    _m_dtbChronicReport = value;
                    // 按照seqid_int 排序
                    this._m_dtbChronicReport.DefaultView.Sort = "seqid_int desc";
                    //先抓取全部病种
                    if (p_intType == 0)
                    {
                        int intRowCount = _m_dtbChronicReport.Rows.Count;
                        DataTable dt = new DataTable();
                        // dt points at the same table, so the deletions below change the table the
                        // caller passed in, not a copy.
                        dt = _m_dtbChronicReport;
                        if (intRowCount > 0)
                        {
                            //过滤标志：记录信息不过滤23种病种中的高血压与糖尿病信息
                            if (m_blnFiltrate)
                            {
                                for (int intLoop = 0; intLoop < intRowCount; intLoop++)
                                {
                                    // Names are trimmed before the comparison, so padded values
                                    // such as " 糖尿病 " still match.
                                    if (dt.Rows[intLoop]["entityname"].ToString().Trim() == "高血压" || dt.Rows[intLoop]["entityname"].ToString().Trim() == "糖尿病")
                                    {
                                        // AcceptChanges removes the row at once, so the later rows
                                        // shift down by one index. The count is refreshed and
                                        // intLoop set to -1, which makes the scan restart at 0.
                                        // Example: for rows [A, 高血压, B], index 1 is deleted, the
                                        // count becomes 2, and A and B are scanned again with
                                        // nothing removed.
                                        dt.Rows[intLoop].Delete();
                                        dt.AcceptChanges();
                                        intRowCount = dt.Rows.Count;
                                        intLoop = -1;

                                    }
                                }
                            }
                            _m_dtbChronicReport = dt;
                        }
                    }
                    //抓取高血压病种
                    if (p_intType == 1)
                    {
                        int intRowCount = _m_dtbChronicReport.Rows.Count;
                        DataTable dt = new DataTable();
                        // Clone copies only the columns, and ImportRow copies each matching row,
                        // so the caller's table is left intact in this branch.
                        dt = _m_dtbChronicReport.Clone();
                        if (intRowCount > 0)
                        {
                            for (int intLoop = 0; intLoop < intRowCount; intLoop++)
                            {
                                if (_m_dtbChronicReport.Rows[intLoop]["entityname"].ToString().Trim() == "高血压")
                                {
                                    DataRow _row = _m_dtbChronicReport.Rows[intLoop];
                                    dt.ImportRow(_row);
                                }
                            }
                            // With zero input rows the branch above is skipped and the original
                            // empty table is bound.
                            _m_dtbChronicReport = dt;
                        }
                    }

                    //抓取糖尿病的病种
                    if (p_intType == 2)
                    {
                        int intRowCount = _m_dtbChronicReport.Rows.Count;
                        DataTable dt = new DataTable();
                        dt = _m_dtbChronicReport.Clone();
                        if (intRowCount > 0)
                        {
                            for (int intLoop = 0; intLoop < intRowCount; intLoop++)
                            {
                                if (_m_dtbChronicReport.Rows[intLoop]["entityname"].ToString().Trim() == "糖尿病")
                                {
                                    DataRow _row = _m_dtbChronicReport.Rows[intLoop];
                                    dt.ImportRow(_row);
                                }
                            }
                            _m_dtbChronicReport = dt;
                        }
                    }


                    // Only the designer columns show (AutoGenerateColumns is off). Columns such as
                    // patientid_chr stay in the table and are read through DataBoundItem.
                    m_dgvChronicReport.DataSource = this._m_dtbChronicReport;
                    if (m_dgvChronicReport.Rows.Count > 0)
                    {
                        // Highlights the first row when the filtered list is not empty.
                        m_dgvChronicReport.Rows[0].Selected = true;
                    }
                }
            }
            // Returns the table after filtering, not necessarily the one that was assigned.
            get { return _m_dtbChronicReport; }
        }

        /// <summary>
        /// 病人基本信息
        /// </summary>
        public clsChrInBasInfo m_objChrBseInfo
        {
            // Stored on the controller. tlsChroniceInfo_Click treats null here as "no base info"
            // and leaves the form open.
            set { m_objController._m_objChrBseInfo = value; }
            get { return m_objController._m_objChrBseInfo; }
        }

        /// <summary>
        /// Filled only by tlsChroniceInfo_Click, in this order: entity code, entity name, diagnosis
        /// grouping and report date as yyyy年MM月dd日 (empty when the date is DBNull).
        /// </summary>
        public string[] m_objStrRecordInfo
        {
            get { return m_objController.m_strRecordInfo; }
        }
        /// <summary>
        /// 初始化Controller
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_ChronicReportView();
            // The controller gets the form before base.CreateController runs.
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        public frmChronicReportView()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(187, 207, 240);
            // Prevents extra grid columns for the many unmapped table columns.
            m_dgvChronicReport.AutoGenerateColumns = false;
            //慢病报告卡列表左上角开始时间默认成前一个月
            this.Text = this.Text + "----" + DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + "～～";
        }
        /// <summary>
        /// 带参数的构造 保留了原先的构造函数
        /// </summary>
        /// <param name="p_blnIsCanViewInfo"></param>
        /// <param name="p_intType">需要查看何种报卡</param>
        public frmChronicReportView(bool p_blnIsCanViewInfo, int p_intType)
            : this()
        {
            // Set before m_mthInitView because the m_dtbChronicReport setter reads p_intType at
            // the moment a table is assigned.
            this.p_intType = p_intType;
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            m_objController.m_mthInitView();
        }
        public frmChronicReportView(bool p_blnIsCanViewInfo)
            : this()
        {
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            m_objController.m_mthInitView();
        }
        /// <summary>
        /// 带参数的构造
        /// </summary>
        /// <param name="p_blnIsCanViewInfo"></param>
        /// <param name="p_blnFiltrate"></param>
        public frmChronicReportView(bool p_blnIsCanViewInfo, bool p_blnFiltrate)
            : this()
        {
            this._m_blnIsCanViewInfo = p_blnIsCanViewInfo;
            // Set before m_mthInitView for the same reason; false keeps the hypertension and
            // diabetes rows when p_intType is 0.
            this.m_blnFiltrate = p_blnFiltrate;
            m_objController.m_mthInitView();
        }

        private void tlsView_Click(object sender, EventArgs e)
        {
            if (m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                long seqID = 0;
                // The cast works because the grid is bound to a DataTable. seqid_int is the hidden
                // colSeqid column, and Convert.ToInt64 throws if it holds DBNull.
                seqID = Convert.ToInt64(((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row["seqid_int"]);
                m_objController.m_mthViewReportInfo(seqID);
            }
        }

        private void tlsPrint_Click(object sender, EventArgs e)
        {
            if (m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要打印的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                long seqID = 0;
                seqID = Convert.ToInt64(((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row["seqid_int"]);
                //打印
                m_objController.m_mthPrint(seqID);
                // The print dialog is opened on the hidden DataWindow control only after the
                // controller's print call for this seqID has returned.
                clsCommon.PrintDialog(this.m_dwView);
            }
        }

        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tlsChroniceInfo_Click(object sender, EventArgs e)
        {
            if (m_dgvChronicReport.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DataRow dr = ((DataRowView)this.m_dgvChronicReport.CurrentRow.DataBoundItem).Row;
                string pID = dr["patientid_chr"].ToString().Trim();
                string pName = dr["patientname_vchr"].ToString().Trim();
                string pCardID = dr["patientcardid_chr"].ToString().Trim(); ;
                //增加对pID是否为空的判断
                if (string.IsNullOrEmpty(pID) || string.IsNullOrEmpty(pName))
                    return;

                jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objInfo = new jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO();
                objInfo.m_strINHABITANTNAME_VCHR = pName;
                // A DBNull birth date becomes DateTime.MinValue rather than throwing.
                objInfo.m_dtmBIRTHDATE_DAT = dr["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["birthdate_dat"]) : DateTime.MinValue;
                objInfo.m_strIDCARD_VCHR = dr["identitycard_chr"].ToString().Trim();
                objInfo.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                objInfo.m_strPHONENUMBER_VCHR = dr["patientlinktel_chr"].ToString();
                objInfo.m_strPATIENTCARDID_CHR = dr["patientcardid_chr"].ToString().Trim();
                // The creating doctor is the logged-in employee, not the reporting doctor on the
                // row.
                objInfo.m_strCREATEDOCTORID_CHR = LoginInfo.m_strEmpID;
                objInfo.m_strCREATEDOCTORNAME_VCHR = LoginInfo.m_strEmpName;
                objInfo.m_dtmCREATEDATE_DAT = DateTime.Now;
                objInfo.m_strSEX_VCHR = dr["sexname"].ToString().Trim();
                objInfo.m_strCAREER_VCHR = dr["carrear"].ToString().Trim();
                objInfo.m_strCULTURE_VCHR = dr["culturename"].ToString().Trim();
                objInfo.m_strADDRESSPROVINCE_VCHR = dr["patientaddressprovice_vchr"].ToString();
                objInfo.m_strADDRESSCITY_VCHR = dr["patientaddresscity_vchr"].ToString();
                objInfo.m_strADDRESSCOUNTY_VCHR = dr["patientaddresscounty_vchr"].ToString();
                objInfo.m_strADDRESSVILLAGE_VCHR = dr["patientstreet_vchr"].ToString();
                objInfo.m_strADDRESSHAMLET_VCHR = dr["patientvillage_vchr"].ToString();
                objInfo.m_strADDRESSDOORPLATE_VCHR = dr["patienthousenumber_vchr"].ToString();
                objInfo.m_strWORKPLACE_VCHR = dr["workplace_vchr"].ToString();

                //显示慢病信息
                m_objController.m_mthViewChronicBaseInfo(objInfo);
                // The controller call above decides this. When no base info was set, the record
                // info is left untouched and no dialog result is given.
                if (m_objChrBseInfo == null)
                {
                    return;
                }

                // A new four-element array replaces any earlier one, so stale values from a
                // previous pick are not kept.
                m_objController.m_strRecordInfo = new string[4];
                m_objController.m_strRecordInfo[0] = dr["entity_vchr"].ToString().Trim();
                m_objController.m_strRecordInfo[1] = dr["entityname"].ToString().Trim();
                m_objController.m_strRecordInfo[2] = dr["diagnosisgrouping_vchr"].ToString().Trim();
                m_objController.m_strRecordInfo[3] = dr["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["reportdate_dat"]).ToString("yyyy年MM月dd日") : "";
                // When the form is shown with ShowDialog, setting this closes it and returns OK to
                // the caller.
                this.DialogResult = DialogResult.OK;



            }
        }

        private void tlsRefresh_Click(object sender, EventArgs e)
        {
            // Reloads through the controller; any table it assigns is filtered again by the same
            // p_intType and m_blnFiltrate.
            m_objController.m_mthInitView();
        }

        private void tlsQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void m_mthCheckChanged(object sender, EventArgs e)
        {
            // The switch below matches designer control names, so a renamed checkbox would
            // silently stop toggling its text box.
            if (sender == null)
                return;

            if (sender is CheckBox)
            {
                CheckBox checkSender = sender as CheckBox;
                switch (checkSender.Name)
                {
                    case "m_chkName":
                        // Checking a box enables its text box and unchecking disables it; the
                        // designer starts all three text boxes disabled.
                        m_txtName.Enabled = checkSender.Checked;
                        break;
                    case "m_chkIllType":
                        m_txtIllType.Enabled = checkSender.Checked;
                        break;
                    case "m_chkDoctor":
                        m_txtDoctor.Enabled = checkSender.Checked;
                        break;
                }
            }
        }

        private void m_mthKeyDownOnTextBox(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in any of the three condition boxes runs the same query as the toolbar
                // button.
                m_objController.m_mthQuery();
            }
        }

        private void m_dgvChronicReport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same action as the 慢病信息 button, even though that button is hidden in the designer,
            // so double click is a main way to pick a patient.
            this.tlsChroniceInfo_Click(sender, e);
        }

        private void frmChronicReportView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before child controls do. Each shortcut
            // except Escape checks that its button is enabled, and the handlers are called with
            // null sender and args.
            if (e.KeyCode == Keys.F1 && tlsQuery.Enabled)
                tlsQuery_Click(null, null);
            else if (e.KeyCode == Keys.F2 && tlsView.Enabled)
                tlsView_Click(null, null);
            else if (e.KeyCode == Keys.F5 && tlsRefresh.Enabled)
                tlsRefresh_Click(null, null);
            else if (e.KeyCode == Keys.F12 && tlsPrint.Enabled)
                tlsPrint_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                tlsClose_Click(null, null);
        }


    }
}
