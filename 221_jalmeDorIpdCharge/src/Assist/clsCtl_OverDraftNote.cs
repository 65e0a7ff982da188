/*
 * Lets staff update, stop and print a ward patient's overdraft records. Update and stop each
 * create a new clsDcl_OverDraft, treat a negative return as failure and report the outcome in a
 * message box. Print fetches the overdraft history plus a department name, copies each record into
 * a DataWindow DataStore row and opens a modal print dialog.
 */
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Charge.Assist
{
    /// <summary>
    /// 病区病人透支业务控制类
    /// </summary>
    public class clsCtl_OverDraftNote : clsController_Base
    {

        public bool m_blnIsCanNoLimit = false;
		

        #region 更新病人的透支信息

        /// <summary>
        /// Any result below zero shows the failure message and returns early; zero or any positive
        /// result counts as success.
        /// </summary>
        internal void m_mthUpdatePateintOverDraft(clsOverDraftVO p_objOverDraft)
        {
            clsDcl_OverDraft objDcl = new clsDcl_OverDraft();
            if (objDcl.m_lngUpdatePateintOverDraft(p_objOverDraft) < 0)
            {
                MessageBox.Show("更新病人的透支信息失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("更新成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 终止透支
        /// <summary>
        /// Uses the same rule as the update: a negative result means failure. The failure text is
        /// the same one the update uses, so the message alone does not tell the two operations
        /// apart.
        /// </summary>
        internal void m_mthStopPatientOverDraft(string p_strRegisterID, string p_strOperaterID)
        {
            clsDcl_OverDraft objDcl = new clsDcl_OverDraft();
            if (objDcl.m_lngStopPatientOverDraft(p_strRegisterID, p_strOperaterID) < 0)
            {
                MessageBox.Show("更新病人的透支信息失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("病人的透支已终止!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// p_intFlags is passed straight to the history query; p_intOverDraftMode only changes how
        /// rows are displayed. If the query returns zero or less, or returns no array, nothing is
        /// shown and no message appears.
        /// </summary>
        public void m_mthPrint(string p_strID, string p_strInPatientId,int p_intFlags, int p_intOverDraftMode)
        {
            clsOverDraftVO[] objOverDraftArr = null;
            clsDcl_OverDraft objDcl = new clsDcl_OverDraft();
            string dept = "";
            if (objDcl.m_lngGetOverDraftHistory(p_strID, p_strInPatientId, out objOverDraftArr, p_intFlags, out dept) > 0)
            {
                if (objOverDraftArr != null)
                {
                    m_mthShowData(objOverDraftArr, dept, p_intOverDraftMode);
                }
            }
        }

        private void m_mthShowData(clsOverDraftVO[] p_objOverDraftArr, string p_strDeptName, int p_intOverDraftMode)
        {
            if (p_objOverDraftArr == null)
            {
                return;
            }

            DataStore dataStore = new DataStore();
            // The layout "d_bih_overdrafthistory" is loaded from the library for "ipd.charge", so
            // the column names set below must exist in that DataWindow.
            dataStore.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            dataStore.DataWindowObject = "d_bih_overdrafthistory";

            dataStore.Modify("t_hjalririaname.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
			dataStore.Modify("t_deptment.text = '" + p_strDeptName + "'");

            int iLength = p_objOverDraftArr.Length;
            int iDetailRow = 0;
            clsOverDraftVO objOverDraft = null;
            for (int i = 0; i < iLength; i++)
            {
                objOverDraft = p_objOverDraftArr[i];
                if (objOverDraft != null)
                {
                    // InsertRow(0) adds the row at the end, so rows keep array order. Null entries
                    // are skipped, so there can be fewer rows than array items.
                    iDetailRow = dataStore.InsertRow(0);
                    dataStore.SetItemString(iDetailRow, "t_patientname", objOverDraft.m_strPateintName);
                    dataStore.SetItemString(iDetailRow, "t_inpatientno", objOverDraft.m_strInpatientNo);
                    dataStore.SetItemString(iDetailRow, "t_sex", objOverDraft.m_strSex);
                    dataStore.SetItemString(iDetailRow, "t_age", objOverDraft.m_strAge);
                    dataStore.SetItemString(iDetailRow, "t_bedno", objOverDraft.m_strBedNo);
                    dataStore.SetItemString(iDetailRow, "t_chargetype", objOverDraft.m_strChargeType);
                    dataStore.SetItemSqlDecimal(iDetailRow, "t_overdraft", objOverDraft.m_dcmOverDraft);
                    dataStore.SetItemString(iDetailRow, "t_overdraftnote", objOverDraft.m_strOverDraftNote);
                    //得到透支的类别
                    string strOverDraftKind = string.Empty;
                    // The kind text is filled only in mode 2. For example, mode 2 with kind 3
                    // gives "特批", while mode 1, or kind 4 in mode 2, leaves the column blank.
                    if (p_intOverDraftMode == 2)
                    {
                        if (objOverDraft.m_intOverDraftKind == 1)
                        {
                            strOverDraftKind = "职工担保";
                        }
                        else if (objOverDraft.m_intOverDraftKind == 2)
                        {
                            strOverDraftKind = "主任担保";
                        }
                        else if (objOverDraft.m_intOverDraftKind == 3)
                        {
                            strOverDraftKind = "特批";
                        }
                    }
                    
                    dataStore.SetItemString(iDetailRow, "t_overdraftkind", strOverDraftKind);
                    dataStore.SetItemString(iDetailRow, "t_guarantor", objOverDraft.m_strGuarantor);
                    dataStore.SetItemDateTime(iDetailRow, "t_begindate", objOverDraft.m_dtmBegin);
                    dataStore.SetItemString(iDetailRow, "t_beginoperator", objOverDraft.m_strStartOperator);
					// End date and end operator are left empty only for an active record (status
					// 1) in mode 1. Mode 1 with status 0, or any record in mode 2, gets both
					// fields.
					if (!(p_intOverDraftMode == 1 && objOverDraft.m_intStatus == 1))
					{
						dataStore.SetItemDateTime(iDetailRow, "t_enddate", objOverDraft.m_dtmEnd);
						dataStore.SetItemString(iDetailRow, "t_endoperator", objOverDraft.m_strStopOperator);
					}
                    // Only status 0 prints as stopped; any other value, such as 1 or 2, prints as
                    // valid.
                    if (objOverDraft.m_intStatus == 0)
                    {
                        dataStore.SetItemString(iDetailRow, "t_status", "终止");
                    }
                    else
                    {
                        dataStore.SetItemString(iDetailRow, "t_status", "有效");
                    }
                }
            }
            // Group totals and group breaks are recalculated after all rows are inserted, so the
            // preview shows them.
            dataStore.CalculateGroups();
            //打印
            frmPrintDialog printDialog = new frmPrintDialog(dataStore);
            // ShowDialog blocks until the user closes the print dialog.
            printDialog.ShowDialog();
        }
    }
}
