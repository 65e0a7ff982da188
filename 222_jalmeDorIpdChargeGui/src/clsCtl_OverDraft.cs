/*
 * Runs the patient overdraft (guarantee) form. m_mthGetPatientInfo asks clsDcl_OverDraft for a
 * department's patients with a given in-hospital status and caches the result in
 * m_objOverDraftArr. m_mthFillDataGridView then filters that cache in memory into the grid. The
 * other data methods each create a fresh clsDcl_OverDraft, pass the call through and show a
 * success or failure message where they update. m_mthPrint fetches a patient's guarantee history
 * and fills a DataWindow DataStore, which is shown in a print dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Charge.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Gui
{
    public class clsCtl_OverDraft : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; every method that touches the form reads its controls through
        /// it.
        /// </summary>
        private frmOverDraft m_objViewer = null;
        /// <summary>
        /// Cache shared between the query and the fill, so the grid can be refiltered without
        /// querying again; null when the last query returned nothing.
        /// </summary>
        internal clsOverDraftVO[] m_objOverDraftArr = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOverDraft)frmMDI_Child_Base_in;
        }


        #region 得到病人基本信息列表
        /// <summary>
        /// 得到病人基本信息列表
        /// </summary>
        /// <param name="p_strDeptID"></param>
        internal void m_mthGetPatientInfo(string p_strDeptID)
        {
            // The grid is cleared first, so a bad balance entry or an empty result leaves it
            // empty.
            m_objViewer.m_dgvPatientInfo.Rows.Clear();
            clsBIHPublic.PlayAvi("findFILE.avi", "正在查询数据，请稍候...");
            m_objViewer.Cursor = Cursors.WaitCursor;
            try
            {
                clsOverDraftVO[] objOverDrafts = null;
                clsDcl_OverDraft objOverDraft = new clsDcl_OverDraft();
                int intStatus = m_objViewer.cboInStatu.SelectedIndex;
                // The status is taken from the combo box's text, not its index. The five named
                // states map to 0-4, and "全部" or any other text maps to 9999.
                switch (m_objViewer.cboInStatu.Text.Trim())
                {
                    case "下床":
                        intStatus = 0;
                        break;
                    case "在床":
                        intStatus = 1;
                        break;
                    case "预出院":
                        intStatus = 2;
                        break;
                    case "请假":
                        intStatus = 3;
                        break;
                    case "出院":
                        intStatus = 4;
                        break;
                    case "全部":
                        intStatus = 9999;
                        break;
                    default:
                        intStatus = 9999;
                        break;
                }
                long lngRes = objOverDraft.m_lngGetOverDraftInfo(
                    p_strDeptID
                    , m_objViewer.txtInPatientId.Text.Trim()
                    , intStatus
                    , out objOverDrafts);
                objOverDraft = null;
                if (lngRes > 0 && objOverDrafts != null)
                {
                    m_objOverDraftArr = objOverDrafts;
                    // This initial value is replaced by TryParse when it runs.
                    decimal dcmRemain = -0.0001M;
                    if (string.IsNullOrEmpty(m_objViewer.m_txtRemain.Text.Trim()))
                    {
                        // An empty balance box passes the sentinel value that
                        // m_mthFillDataGridView treats as "no balance filter".
                        m_mthFillDataGridView(null, 2.71828182845904M);
                    }
                    else if (decimal.TryParse(m_objViewer.m_txtRemain.Text.Trim(), out dcmRemain))
                    {
                        m_mthFillDataGridView(null, dcmRemain);
                    }
                    else
                    {
                        // An unparseable balance keeps the freshly queried cache but leaves the
                        // grid empty until the user corrects the entry.
                        MessageBox.Show("输入余额格式不对，请改正", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.m_txtRemain.SelectAll();
                    }
                }
                else
                {
                    // On failure or no data, the grid, the cache and the patient text box's popup
                    // list are all cleared.
                    m_objViewer.m_dgvPatientInfo.Rows.Clear();
                    m_objOverDraftArr = null;
                    if (m_objViewer.m_txtPatient.m_frmListView != null)
                    {
                        m_objViewer.m_txtPatient.m_frmListView.m_objListView.Clear();
                    }
                }
            }
            finally
            {
                // The finally block restores the cursor and closes the animation even if the query
                // throws.
                m_objViewer.Cursor = Cursors.Default;
                clsBIHPublic.CloseAvi();
            }
        }
        #endregion

        #region 填充病人基本信息列表
        /// <summary>
        /// 填充病人基本信息列表
        /// </summary>
        /// <param name="p_strRegisterID">病人登记ID</param>
        /// <param name="p_dcmRemain">余额数目</param>
        internal void m_mthFillDataGridView(string p_strRegisterID, decimal p_dcmRemain)
        {
            if (m_objOverDraftArr == null)
            {
                return;
            }
            m_objViewer.m_dgvPatientInfo.Rows.Clear();
            int intLength = m_objOverDraftArr.Length;
            clsOverDraftVO objData;
            DataGridViewRow row;
            int intIndex;
            DateTime date1, date2;
            for (int i = 0; i < intLength; i++)
            {
                objData = m_objOverDraftArr[i];
                // A null or empty register ID keeps every patient; otherwise only that
                // registration is shown.
                if (!string.IsNullOrEmpty(p_strRegisterID) && objData.m_strRegisterID != p_strRegisterID)
                {
                    continue;
                }
                // Unless the sentinel was passed, only balances strictly below the threshold are
                // kept. With threshold 0, a balance of -50 is shown and balances of 0 or 100 are
                // skipped.
                if (p_dcmRemain != 2.71828182845904M && objData.m_dcmRemain >= p_dcmRemain)
                {
                    continue;
                }
                // DateTime.MaxValue marks a guarantee with no end. Status index 1 keeps only
                // records with a real end date still in the future; index 2 keeps records with no
                // end or an end already passed; other indices apply no filter.
                if (m_objViewer.m_cboStatus.SelectedIndex == 1)
                {
                    if (objData.m_dtmEnd == DateTime.MaxValue || objData.m_dtmEnd <= DateTime.Now)
                    {
                        continue;
                    }
                }
                else if (m_objViewer.m_cboStatus.SelectedIndex == 2)
                {
                    if (objData.m_dtmEnd != DateTime.MaxValue && objData.m_dtmEnd > DateTime.Now)
                    {
                        continue;
                    }
                }
                if (m_objViewer.m_chkSet.Checked)
                {
                    date1 = m_objViewer.m_dtpSet1.Value.Date;
                    // Adding a day and taking Date makes the range cover both whole days. A range
                    // of the 1st to the 3rd keeps begin times from the 1st at 00:00 up to, but not
                    // including, the 4th at 00:00.
                    date2 = m_objViewer.m_dtpSet2.Value.AddDays(1).Date;
                    if (objData.m_dtmBegin < date1 || objData.m_dtmBegin >= date2)
                    {
                        continue;
                    }
                }
                if (m_objViewer.m_chkEnd.Checked)
                {
                    date1 = m_objViewer.m_dtpEnd1.Value.Date;
                    date2 = m_objViewer.m_dtpEnd2.Value.AddDays(1).Date;
                    if (objData.m_dtmEnd < date1 || objData.m_dtmEnd >= date2)
                    {
                        continue;
                    }
                }
                // The filter checks before this line skip a record entirely; records that pass
                // every check get one new grid row.
                intIndex = m_objViewer.m_dgvPatientInfo.Rows.Add();
                row = m_objViewer.m_dgvPatientInfo.Rows[intIndex];
                row.Cells["colPatientNo"].Value = objData.m_strInpatientNo;
                // The Tag keeps the register ID so a selected row can be traced back to its
                // registration.
                row.Cells["colPatientNo"].Tag = objData.m_strRegisterID;
                row.Cells["colName"].Value = objData.m_strPateintName;
                row.Cells["colBedNo"].Value = objData.m_strBedNo;
                row.Cells["colSex"].Value = objData.m_strSex;
                row.Cells["colCaseDoctor"].Value = objData.m_strCaseDoctor;
                row.Cells["colChargeType"].Value = objData.m_strChargeType;
                row.Cells["colPrepay"].Value = objData.m_dcmPrepay.ToString("0.00");
                row.Cells["colTotalUse"].Value = objData.m_dcmTotalMoney.ToString("0.00");
                row.Cells["colRemain"].Value = objData.m_dcmRemain.ToString("0.00");
                // When the form allows unlimited overdraft, a negative amount is shown as
                // unlimited text; the Tag always keeps the raw decimal.
                if (m_objViewer.m_blnIsCanNoLimit)
                {
                    if (objData.m_dcmOverDraft < 0M)
                    {
                        row.Cells["colOverDraft"].Value = "不限金额";
                    }
                    else
                    {
                        row.Cells["colOverDraft"].Value = objData.m_dcmOverDraft.ToString("0.00");
                    }
                }
                else
                {
                    row.Cells["colOverDraft"].Value = objData.m_dcmOverDraft.ToString("0.00");
                }
                row.Cells["colOverDraft"].Tag = objData.m_dcmOverDraft;
                row.Cells["colRemart"].Value = objData.m_strOverDraftNote;
                row.Cells["colRemart"].Tag = objData.m_strOverDraftNote;
                // A record with no end date leaves the end-date cell blank.
                if (objData.m_dtmEnd != DateTime.MaxValue)
                {
                    row.Cells["colEndDate"].Value = objData.m_dtmEnd;
                }
                // The whole VO is kept on the row for later use by the form.
                row.Tag = objData;
            }
        }
        #endregion

        #region 得到当前用户可管理的科室信息
        /// <summary>
        /// 得到当前用户可管理的科室信息
        /// </summary>
        /// <param name="p_strFindCode">检索符</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_objAreaArr">病区信息</param>
        /// <returns></returns>
        internal long m_lngGetDeptInfo(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr)
        {
            clsDcl_OverDraft objBll = new clsDcl_OverDraft();
            // Pass-through; p_objAreaArr receives the areas the operator may manage for the given
            // search code.
            long lngRes = objBll.m_lngGetDeptInfo(p_strFindCode, p_strEmpID, out p_objAreaArr);
            objBll = null;
            return lngRes;
        }
        #endregion

        #region 获取指定病人的清单信息
        /// <summary>
        /// 获取指定病人的清单信息
        /// </summary>
        /// <param name="p_strRegisterID">病人登记ID</param>
        /// <param name="p_decPrepay">预交金额</param>
        /// <param name="p_dtbResult">病人的清单信息</param>
        /// <returns></returns>
        internal long m_lngGetCost(string p_strRegisterID, decimal p_decPrepay, out DataTable p_dtbResult)
        {
            clsDcl_OverDraft objBll = new clsDcl_OverDraft();
            // Pass-through; the prepay amount is forwarded with the register ID to build the
            // patient's cost list.
            long lngRes = objBll.m_lngGetCost(p_strRegisterID, p_decPrepay, out p_dtbResult);
            objBll = null;
            return lngRes;
        }
        #endregion

        #region 指定病人的担保历史
        /// <summary>
        /// 指定病人的担保历史
        /// </summary>
        /// <param name="p_strRegisterID">病人登记ID</param>
        /// <param name="p_dtbResult">担保历史信息</param>
        /// <returns></returns>
        internal long m_lngGetOverDraftHistory(string p_strRegisterID, out DataTable p_dtbResult)
        {
            clsDcl_OverDraft objBll = new clsDcl_OverDraft();
            long lngRes = objBll.m_lngGetOverDraftHistory(p_strRegisterID, out p_dtbResult);
            objBll = null;
            return lngRes;
        }
        #endregion

        #region 更新病人的透支信息
        /// <summary>
        /// 更新病人的透支信息
        /// </summary>
        /// <param name="p_objOverDraft">透支担保对象</param>
        internal void m_mthUpdatePateintOverDraft(clsOverDraftVO p_objOverDraft)
        {
            clsDcl_OverDraft objBll = new clsDcl_OverDraft();
            long lngRes = objBll.m_lngUpdatePateintOverDraft(p_objOverDraft);
            // Only a negative result counts as failure here, so zero is reported as success.
            if (lngRes < 0)
            {
                MessageBox.Show("更新病人的透支信息失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("更新成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            objBll = null;
        }
        #endregion

        #region 终止病人担保
        /// <summary>
        /// 终止病人担保
        /// </summary>
        /// <param name="p_strRegisterID">病人登记ID</param>
        /// <param name="p_strOperaterID">操作员ID</param>
        internal void m_mthStopPatientOverDraft(string p_strRegisterID, string p_strOperaterID)
        {
            clsDcl_OverDraft objBll = new clsDcl_OverDraft();
            // Stops the guarantee for this registration, recording the operator; a negative result
            // shows the failure message.
            long lngRes = objBll.m_lngStopPatientOverDraft(p_strRegisterID, p_strOperaterID);
            if (lngRes < 0)
            {
                MessageBox.Show("更新病人的透支信息失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("病人的透支已终止!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            objBll = null;
        }
        #endregion

        #region 打印数据
        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="p_strID">病人登记ID</param>
        /// <param name="p_strInPatientId">住院号</param>
        /// <param name="p_intFlags">病人状态</param>
        /// <param name="p_intOverDraftMode">透支历史记录状态</param>
        internal void m_mthPrint(string p_strID, string p_strInPatientId, int p_intFlags, int p_intOverDraftMode)
        {
            clsOverDraftVO[] objInfos = null;
            clsDcl_OverDraft objCharge = new clsDcl_OverDraft();
            string strName = "";
            // This overload also returns a name in strName, which m_mthShowData prints in the
            // department header.
            long lngRes = objCharge.m_lngGetOverDraftHistory(p_strID, p_strInPatientId, out objInfos, p_intFlags, out strName);
            objCharge = null;
            // Nothing is printed when the call fails or returns no records.
            if (lngRes > 0 && objInfos != null)
            {
                m_mthShowData(objInfos, strName, p_intOverDraftMode);
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="p_objOverDraftArr">病人的担保信息记录表</param>
        /// <param name="p_strDeptName">科室名</param>
        /// <param name="p_intOverDraftMode">担保模式</param>
        private void m_mthShowData(clsOverDraftVO[] p_objOverDraftArr, string p_strDeptName, int p_intOverDraftMode)
        {
            if (p_objOverDraftArr == null)
            {
                return;
            }
            Sybase.DataWindow.DataStore objDataStore = new DataStore();
            // Loads the d_bih_overdrafthistory report layout from the "ipd.charge" library before
            // any row is added.
            objDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            objDataStore.DataWindowObject = "d_bih_overdrafthistory";
            clsCtl_Report objCtlReport = new clsCtl_Report();
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Header texts are set by splicing the hospital and department names into DataWindow
            // Modify expressions.
            objDataStore.Modify("t_hjalririaname.text = '" + strHjalririaName + "'");
            objDataStore.Modify("t_deptment.text = '" + p_strDeptName + "'");
            int intLength = p_objOverDraftArr.Length;
            int intRow = 0;
            clsOverDraftVO vo = null;
            for (int i = 0; i < intLength; i++)
            {
                vo = p_objOverDraftArr[i];
                // Null entries in the array are skipped and produce no report row.
                if (vo == null)
                {
                    continue;
                }
                // InsertRow(0) adds a row after the last one and returns its row number, which the
                // SetItem calls below use.
                intRow = objDataStore.InsertRow(0);
                objDataStore.SetItemString(intRow, "t_patientname", vo.m_strPateintName);
                objDataStore.SetItemString(intRow, "t_inpatientno", vo.m_strInpatientNo);
                objDataStore.SetItemString(intRow, "t_sex", vo.m_strSex);
                objDataStore.SetItemString(intRow, "t_age", vo.m_strAge);
                objDataStore.SetItemString(intRow, "t_bedno", vo.m_strBedNo);
                objDataStore.SetItemString(intRow, "t_chargetype", vo.m_strChargeType);
                objDataStore.SetItemSqlDecimal(intRow, "t_overdraft", vo.m_dcmOverDraft);
                objDataStore.SetItemString(intRow, "t_overdraftnote", vo.m_strOverDraftNote);
                string strTemp = string.Empty;
                // The guarantee kind text is filled only in mode 2, and only for kinds 1-3;
                // otherwise the column is blank.
                if (p_intOverDraftMode == 2)
                {
                    if (vo.m_intOverDraftKind == 1)
                    {
                        strTemp = "职工担保";
                    }
                    else if (vo.m_intOverDraftKind == 2)
                    {
                        strTemp = "主任担保";
                    }
                    else if (vo.m_intOverDraftKind == 3)
                    {
                        strTemp = "特批";
                    }
                }
                objDataStore.SetItemString(intRow, "t_overdraftkind", strTemp);
                objDataStore.SetItemString(intRow, "t_guarantor", vo.m_strGuarantor);
                objDataStore.SetItemDateTime(intRow, "t_begindate", vo.m_dtmBegin);
                objDataStore.SetItemString(intRow, "t_beginoperator", vo.m_strStartOperator);
                // In mode 1, active records (status 1) leave the end date and end operator blank;
                // every other case prints them.
                if (!(p_intOverDraftMode == 1 && vo.m_intStatus == 1))
                {
                    objDataStore.SetItemDateTime(intRow, "t_enddate", vo.m_dtmEnd);
                    objDataStore.SetItemString(intRow, "t_endoperator", vo.m_strStopOperator);
                }
                // Status 0 prints as terminated; any other status prints as valid.
                if (vo.m_intStatus == 0)
                {
                    objDataStore.SetItemString(intRow, "t_status", "终止");
                }
                else
                {
                    objDataStore.SetItemString(intRow, "t_status", "有效");
                }
            }
            // Groups are recalculated after all rows are inserted so grouped sections reflect them
            // before the dialog shows the report.
            objDataStore.CalculateGroups();
            frmPrintDialog objPrint = new frmPrintDialog(objDataStore);
            objPrint.ShowDialog();
        }
        #endregion
    }
}
