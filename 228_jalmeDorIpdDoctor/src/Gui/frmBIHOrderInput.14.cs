/*
 * Event handlers for the order grid's context menu and the alert images of an inpatient
 * order-entry form. Each grid row's Tag holds a clsBIHOrder, and the menu handlers act only on the
 * first selected row. Two handlers load an external assembly at run time and call it through
 * `dynamic`: one for editing an exam request, and one for an insurance audit during discharge. The
 * discharge handler chains several modal dialogs in a fixed order: discharge date, optional audit,
 * diagnoses, optional auto-stop of long-term orders. It then calls the form's shared m_objDomain
 * to complete the discharge, creates the configured follow-up discharge orders and reloads the
 * order list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ipd.Doctor.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using System.Reflection;

using jalmeDor.Ums.Interface;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Linq;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        private void m_MenuCheckBillEdit_Click(object sender, EventArgs e)
        {
            // With no selected row nothing happens; with several, only the first is used.
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                clsBIHOrder objOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
                // Only these three saved-but-not-submitted statuses can be edited; any other
                // status is ignored without a message.
                if (objOrder.m_intStatus == (int)enmOrderStatus.保存未提交 || objOrder.m_intStatus == (int)enmOrderStatus.保存未提交_医嘱浏览器申请 || objOrder.m_intStatus == (int)EnumBIHOrderStatus.门诊转住院提交存储过程保存的记录)
                {
                    // The DLL is loaded from the application's startup folder and its type is
                    // created by name. If the type is not found, CreateInstance returns null and
                    // the dynamic call below throws at run time.
                    Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Emr.AssistantTool.Gui.Interface.dll");
                    dynamic obj = assembly.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.Interface.clsEMRPublicInfo");
                    // A false result means no request form exists for this register and order ID,
                    // so a stop message is shown.
                    if (obj.m_lngModifyEMRCaseForCheckRequisition(objOrder.m_strRegisterID, objOrder.m_strOrderID) == false)
                    {
                        MessageBox.Show(this, "检查申请单为空,不能进行编辑！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
            }
        }

        private void m_MenuCheckBillView_Click(object sender, EventArgs e)
        {
            // m_intIndex2 starts at 0 and becomes -1 once a row has been processed.
            int m_intIndex2 = 0;
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                string m_strViewMSg = "";
                clsBIHOrder m_objOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
                // The hashtable lookup below is keyed by the trimmed order ID, so an ID with
                // trailing spaces still matches.
                m_objDomain.m_DisPlayToolTipListView(m_objOrder, m_lsvToolTip);

                if (m_objDomain.m_htbToolTip.ContainsKey(m_objOrder.m_strOrderID.Trim()))
                {
                    ArrayList m_arrayList = new ArrayList();
                    m_arrayList = m_objDomain.m_htbToolTip[m_objOrder.m_strOrderID.Trim()] as ArrayList;
                    if (m_arrayList != null && m_arrayList.Count > 0)
                    {
                        // ArrayList.ToArray with a type throws InvalidCastException if any element
                        // is not a clsChargeForDisplay.
                        clsChargeForDisplay[] objCharge = (clsChargeForDisplay[])m_arrayList.ToArray(typeof(clsChargeForDisplay));
                        double dblMoney = 0;
                        for (int i = 0; i < objCharge.Length; i++)
                        {
                            // Infinite amounts are left out of the running total, but they still
                            // appear in the text.
                            if (!double.IsInfinity(objCharge[i].m_dblMoney))
                            {
                                dblMoney += objCharge[i].m_dblMoney;
                            }
                            // Each charge becomes one CRLF-terminated line. For example, name A,
                            // price 12, amount 2, unit 次 and money 24 give "A 单价:12 元 2次 合计:24 元".
                            m_strViewMSg = m_strViewMSg + objCharge[i].m_strName + " 单价:" + objCharge[i].m_dblPrice.ToString() + " 元 " + objCharge[i].m_dblDrawAmount.ToString() + objCharge[i].m_strUNIT_VCHR + " 合计:" + objCharge[i].m_dblMoney.ToString() + " 元";
                            m_strViewMSg += "\r\n";
                        }
                    }
                }


                clsTestApplyItme_VO m_objItem = new clsTestApplyItme_VO();
                clsDcl_InputOrder clsDomain = new clsDcl_InputOrder();
                string m_strType = "";
                DataTable dtbSourceTable;
                // The apply type is read only when the call returns a positive value and at least
                // one row; otherwise m_strType stays empty.
                long m_lngRes = clsDomain.m_mthGetApplyTypeByID(m_objOrder.m_strCHARGEITEMID_CHR, out dtbSourceTable);
                if (m_lngRes > 0 && dtbSourceTable.Rows.Count > 0)
                {
                    m_strType = dtbSourceTable.Rows[0]["APPLY_TYPE_INT"].ToString().Trim();//划价单
                }

                m_objItem.m_decPrice = m_objOrder.m_dmlPrice;
                m_objItem.m_decQty = m_objOrder.m_dmlUse;
                // Quantity comes from m_dmlUse, but the total is m_dmlGet times price. For
                // example, get 3 at price 10 gives 30, whatever the use amount is.
                m_objItem.m_decTolPrice = m_objOrder.m_dmlGet * m_objOrder.m_dmlPrice;
                m_objItem.m_strItemID = m_objOrder.m_strCHARGEITEMID_CHR;
                m_objItem.m_strItemName = m_objOrder.m_strCHARGEITEMNAME_CHR;
                m_objItem.m_strSpec = m_objOrder.m_strSpec;
                m_objItem.m_strUnit = m_objOrder.m_strUseunit;
                m_objItem.m_strOutpatRecipeID = "";
                m_objItem.m_strOprDeptID = "";

                clsApplyRecord m_objApply;
                // m_mthFillApplyInfo supplies the base record, and the assignments below overwrite
                // its fields.
                m_mthFillApplyInfo(out m_objApply);
                m_objApply.m_strTypeID = m_strType;
                m_objApply.m_objChargeItem = m_objItem;
                m_objApply.m_intChargeStatus = 1;
                m_objApply.m_strDiagnosePart = m_objOrder.m_strPARTNAME_VCHR;
                // The order ID is stored as the source item, which links the apply record back to
                // the order.
                m_objApply.m_objAttachRelation.m_strSourceItemID = m_objOrder.m_strOrderID;
                //V180.004
                m_objApply.m_strDoctorID = m_objOrder.m_strCreatorID;
                // The doctor fields come from the order's creator, not from the logged-in user.
                m_objApply.m_strDoctorName = m_objOrder.m_strCreator;
                // The patient fields come from the patient control's current patient, not from the
                // order.
                m_objApply.m_strBIHNO = m_ctlPatient.m_objPatient.m_strInHjalririaNo;
                m_objApply.m_strArea = m_ctlPatient.m_objPatient.m_strAreaName;
                m_objApply.m_strAreaID = m_ctlPatient.m_objPatient.m_strAreaID;
                m_objApply.m_strBedNO = m_ctlPatient.m_objPatient.m_strBedName;
                m_objApply.m_strDeptID = m_ctlPatient.m_objPatient.m_strDeptID;
                m_objApply.m_strDepartment = m_ctlPatient.m_objPatient.m_strDeptName;
                m_objApply.m_strChargeDetail = m_strViewMSg;

                m_intIndex2 = -1;
            }
        }

        private void m_MenuViewBackReasion_Click(object sender, EventArgs e)
        {
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                clsBIHOrder objOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
                // The return reason is shown in frmSelectBox with mode 5; the dialog result is not
                // acted on.
                frmSelectBox frmBox = new frmSelectBox(objOrder.m_strBACKREASON, 5);
                if (frmBox.ShowDialog() == DialogResult.Yes)
                { }
            }
        }

        private void m_imgBackAlert_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called directly to reload the returned-order list.
            m_cboOrderList.SelectedIndex = (int)EnumOrderStringList.退回医嘱;
            m_cboOrderList_SelectionChangeCommitted(null, null);
        }

        private void m_imgNoMedicineAlert_Click(object sender, EventArgs e)
        {
            // Same pattern as the returned-order alert, but for orders with missing medicine.
            m_cboOrderList.SelectedIndex = (int)EnumOrderStringList.缺药医嘱;
            m_cboOrderList_SelectionChangeCommitted(null, null);
        }

        private void m_imgNoMedicineAlert2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认隐藏缺药提示吗?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                long m_lngRes = 0;
                // This local m_objDomain hides the form's field of the same name; it is a separate
                // object that is disposed right after use.
                clsDcl_InputOrder m_objDomain = new clsDcl_InputOrder();
                m_lngRes = m_objDomain.m_lngDclUpdateNoDrug(m_strNoDrug);
                m_objDomain.Dispose();
                m_objDomain = null;

                if (m_lngRes > 0)
                {
                    // The order list is not reloaded here, which is why the message asks the user
                    // to refresh.
                    MessageBox.Show("操作成功,请注意刷新!");
                }
            }
        }

        /// <summary>
        /// 插入出院医嘱
        /// </summary>
        private void m_MenuOutToday_Click(object sender, EventArgs e)
        {
            // Without a loaded patient, the menu item does nothing.
            if (m_ctlPatient.m_objPatient != null)
            {
                // Discharge is blocked while clinical pathways are in use and the patient is still
                // on one.
                if (m_blnUseLCLJ && m_blnInLCLJ)
                {
                    MessageBox.Show("该病人是【临床路径】病人，请先完成 或 跳出！！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The insurance reminder is shown only when parameter 1000 for the current
                    // hjalriria equals "020".
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "020")
                        m_mthOutYBRemind();
                    DialogResult dlgRes = DialogResult.None;
                    frmOutDate m_frmOutDate = null;
                    // A limit of 0 opens the date dialog with no bound; otherwise the last
                    // execution date is passed to it.
                    if (this.m_intOutPOTimeLimit == 0)
                    {
                        m_frmOutDate = new frmOutDate(0);
                        dlgRes = m_frmOutDate.ShowDialog(this);
                    }
                    else
                    {
                        m_frmOutDate = new frmOutDate(0, m_dtmGetLastExeDate());
                        dlgRes = m_frmOutDate.ShowDialog(this);
                    }

                    // Any result other than OK abandons the discharge before anything is written.
                    if (dlgRes == DialogResult.OK)
                    {
                        DateTime m_dtmOutDate = m_frmOutDate.m_DtmOutDate;
                        //进行出院医嘱操作
                        clsBIHOrder m_objOrder = new clsBIHOrder();
                        // SetTheCurrentOrder runs before the fields below are set, so those
                        // assignments take precedence over whatever it sets.
                        SetTheCurrentOrder(m_objOrder);
                        m_objOrder.m_intExecuteType = (int)EnumBIHOrderExecuteType.长期;
                        //[v235.002]四川各地四版修改，出院医嘱中时间抽出
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fentato)
                        {
                            // For this hjalriria the order name omits hour and minute. All others
                            // include them.
                            m_objOrder.m_strName = m_dtmOutDate.ToString("yyyy年MM月dd日 ") + m_frmOutDate.m_StrWeek + " 出院";
                        }
                        else
                        {
                            // Format: year, month and day, then hour and minute, then the week
                            // text from the date dialog, then "出院".
                            m_objOrder.m_strName = m_dtmOutDate.ToString("yyyy年MM月dd日 HH时mm分 ") + m_frmOutDate.m_StrWeek + " 出院";
                        }
                        m_objOrder.m_intTYPE_INT = (int)EnumBIHOrderType.其它;
                        // The chosen discharge date is kept on the order, apart from its display
                        // name.
                        m_objOrder.m_dtmOutHjalririaDate = m_dtmOutDate;

                        // v180.002

                        string strDiagnoses;
                        bool BlnIsSpecial;
                        jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO m_objOutHosCertificateVO;

                        //产生出院病人审核单
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0156", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                            && clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                        {
                            // The audit runs only when parameter 0156 is "1" and parameter 0001's
                            // value contains the patient's pay type ID as a substring. A false
                            // audit result ends the whole discharge with no message.
                            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProvince.Gui.dll");
                            dynamic obj = assembly.CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsCtl_YBSQSZAudit");

                            clsLogText logs = new clsLogText();

                            // The register ID is written through LogError before the audit call.
                            logs.LogError("RegisterID" + m_ctlPatient.m_objPatient.m_strRegisterID);
                            if (!obj.m_mthIpdSQOUTAudit(m_ctlPatient.m_objPatient, m_dtmOutDate.ToString("yyyy-MM-dd HH:mm:ss")))
                                return;
                        }

                        // These are reset so the dialog branches below are their only source.
                        strDiagnoses = string.Empty;
                        BlnIsSpecial = false;
                        m_objOutHosCertificateVO = null;

                        // strList is filled only by frmDiagnoses. In the midevan branch it reaches
                        // m_lngMethod4Complete empty.
                        List<KeyValuePair<string, string>> strList = new List<KeyValuePair<string, string>>();
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.midevan)
                        {
                            // frmDiagnoses_gy is opened in operation type 0 and returns a
                            // diagnosis string instead of a list.
                            frmDiagnoses_gy frm = new frmDiagnoses_gy("", m_objOrder.m_strRegisterID, 1);
                            frm.m_intOperType = 0;
                            dlgRes = frm.ShowDialog();

                            strDiagnoses = frm.m_StrDiagnoses;
                            BlnIsSpecial = frm.m_BlnIsSpecial;
                            m_objOutHosCertificateVO = frm.m_objOutHosCertificateVO;
                        }
                        else
                        {
                            frmDiagnoses frm = new frmDiagnoses(m_objOrder.m_strRegisterID, 1);
                            dlgRes = frm.ShowDialog();
                            strList = frm.m_lstDiagnoses;
                            BlnIsSpecial = frm.m_BlnIsSpecial;
                            m_objOutHosCertificateVO = frm.m_objOutHosCertificateVO;
                        }

                        // dlgRes now holds the diagnoses dialog's result, not the date dialog's;
                        // cancelling here also abandons the discharge.
                        if (dlgRes == DialogResult.OK)
                        {

                            // The dialog's special flag is passed as the completion flag of
                            // m_lngMethod4Complete.
                            bool blnComplete = BlnIsSpecial;
                            bool blnIsAutoStop = false;
                            jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO m_objCOut = m_objOutHosCertificateVO;
                            // No per-order quantity adjustments are passed; the dictionary stays
                            // null.
                            Dictionary<int, decimal> dicOrderLess = null;

                            // The auto-stop question is asked only when m_intAutoStopOrder is 1;
                            // otherwise long-term orders are not auto-stopped.
                            if (this.m_intAutoStopOrder == 1)
                            {
                                if (MessageBox.Show("插入出院医嘱时,要自动停止该病人所有的已执行过的长期医嘱吗?", "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    blnIsAutoStop = true;
                                }
                            }
                            long lngRes2 = -1;
                            // Only midevan patients on an active clinical pathway (m_intCpStatus
                            // "1") go through the pathway stop step; all other cases complete
                            // directly.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.midevan)
                            {
                                if (this.m_blnUseLCLJ && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                                {
                                    bool blnAddOutDiagnosis = true;
                                    if (blnIsAutoStop)
                                    {
                                        string[] strOrderIDS = null;
                                        string[] strItemType = null;
                                        if (this.m_blnUseLCLJ && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.midevan && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                                        {
                                            ArrayList arlOrderID = new ArrayList();
                                            ArrayList arlOrderClinID = new ArrayList();
                                            // Every grid row is scanned, not only the selected
                                            // ones. Executed long-term orders add their order ID
                                            // and clinical order ID at matching positions in the
                                            // two lists.
                                            for (int i = 0; i < m_dtvOrder.Rows.Count; i++)
                                            {
                                                clsBIHOrder obOrder = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                                                if (obOrder.m_intExecuteType == (int)EnumBIHOrderExecuteType.长期
                                                    && obOrder.m_intStatus == (int)EnumBIHOrderStatus.已执行)
                                                {
                                                    arlOrderID.Add(obOrder.m_strOrderID);
                                                    arlOrderClinID.Add(obOrder.m_strCLINORDERID);
                                                }
                                            }

                                            if (arlOrderID.Count > 0)
                                            {
                                                strOrderIDS = (string[])arlOrderID.ToArray(typeof(string));
                                            }

                                            if (arlOrderClinID.Count > 0)
                                            {
                                                strItemType = (string[])arlOrderClinID.ToArray(typeof(string));
                                            }
                                        }

                                        jalmeDor.Ums.Interface.clsClinicalPath active_CLinicalPath = new jalmeDor.Ums.Interface.clsClinicalPath();

                                        // The pathway stop form is called only if at least one
                                        // clinical order ID was collected. Any reply other than
                                        // the string "true" blocks completion.
                                        if (strItemType != null && strItemType.Length > 0)
                                        {
                                            if (active_CLinicalPath.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString(), active_CLinicalPath.GetDelOrderInfo(strOrderIDS, strItemType), "false") != "true")
                                            {
                                                MessageBox.Show("临床路径停嘱失败！");
                                                blnAddOutDiagnosis = false;
                                            }
                                        }
                                    }
                                    // When the pathway stop fails, completion is skipped and
                                    // lngRes2 stays -1, so no discharge orders are created.
                                    if (blnAddOutDiagnosis)
                                        lngRes2 = m_objDomain.m_lngMethod4Complete(strList, blnComplete, m_objOrder, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, blnIsAutoStop, dicOrderLess, m_objCOut);
                                    else
                                        lngRes2 = -1;
                                }
                                else
                                {
                                    lngRes2 = m_objDomain.m_lngMethod4Complete(strList, blnComplete, m_objOrder, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, blnIsAutoStop, dicOrderLess, m_objCOut);
                                }
                            }
                            else
                            {
                                lngRes2 = m_objDomain.m_lngMethod4Complete(strList, blnComplete, m_objOrder, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, blnIsAutoStop, dicOrderLess, m_objCOut);
                            }
                            // Only a positive completion result leads to creating discharge orders
                            // and reloading the list.
                            if (lngRes2 > 0)
                            {
                                #region  生成出院医嘱
                                // Follow-up orders are created only when m_strOutOrderDic is set.
                                // m_objOutOrder is fetched once and kept on the form, so later
                                // discharges reuse the same array and overwrite its fields.
                                if (m_strOutOrderDic != null)
                                {
                                    clsBIHOrderInputDomain m_objOutDomain = new clsBIHOrderInputDomain(this);
                                    //拿到该病人的出院医嘱列表
                                    if (this.m_objOutOrder == null)
                                    {
                                        m_objOutDomain.m_lngGetOutOrder(m_strOutOrderDic, out this.m_objOutOrder);
                                    }
                                    for (int i = 0; i < m_objOutOrder.Length; i++)
                                    {
                                        // Entries with an empty dictionary ID are skipped.
                                        if (m_objOutOrder[i].m_strOrderDicID == "")
                                            continue;
                                        // The creator is the alternate employee only when
                                        // m_blnChangeCreator is set and m_strEmpID is not empty;
                                        // otherwise it is the logged-in user. The doctor fields
                                        // always use the logged-in user.
                                        if (m_blnChangeCreator && !string.IsNullOrEmpty(m_strEmpID))
                                        {
                                            m_objOutOrder[i].m_strCreator = m_strEmpName;
                                            m_objOutOrder[i].m_strCreatorID = m_strEmpID;
                                        }
                                        else
                                        {
                                            m_objOutOrder[i].m_strCreator = base.LoginInfo.m_strEmpName;
                                            m_objOutOrder[i].m_strCreatorID = base.LoginInfo.m_strEmpID;
                                        }
                                        m_objOutOrder[i].m_strRegisterID = m_ctlPatient.m_objPatient.m_strRegisterID;
                                        m_objOutOrder[i].m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID;
                                        m_objOutOrder[i].m_strCHARGEDOCTORGROUPID = base.LoginInfo.m_strGroupID;
                                        m_objOutOrder[i].m_strDOCTORGROUPID_CHR = m_strDOCTORGROUPID_CHR;
                                        m_objOutOrder[i].m_strDOCTOR_VCHR = base.LoginInfo.m_strEmpName;
                                        m_objOutOrder[i].m_strDOCTORID_CHR = base.LoginInfo.m_strEmpID;
                                        m_objOutOrder[i].m_strCURNURSEUNIT_VCHR = m_ctlPatient.m_objPatient.m_strAreaID;
                                        m_objOutOrder[i].m_strCURAREAID_CHR = m_ctlPatient.m_objPatient.m_strDeptID;
                                        m_objOutOrder[i].m_strCURAREAName = m_ctlPatient.m_objPatient.m_strAreaName;
                                        // The create area comes from the m_txtCREATEAREA box: its
                                        // Tag holds the ID and its trimmed Text holds the name.
                                        m_objOutOrder[i].m_strCREATEAREA_ID = Convert.ToString(m_txtCREATEAREA.Tag);
                                        m_objOutOrder[i].m_strCREATEAREA_Name = Convert.ToString(m_txtCREATEAREA.Text.Trim());
                                        m_objOutOrder[i].m_strCURBEDID_CHR = m_ctlPatient.m_objPatient.m_strBedID;
                                        m_objOutOrder[i].m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID;
                                        // The start time is the current time, not the discharge
                                        // date chosen in the dialog.
                                        m_objOutOrder[i].m_dtStartDate = DateTime.Now;
                                        // Each order is added one by one, and the result of
                                        // m_blnAddNew is not checked.
                                        m_objOutDomain.m_blnAddNew(m_objOutOrder[i]);
                                    }
                                    m_objOutDomain = null;
                                }
                                #endregion

                                //市医保确认住院总费用成功后,插入出院医嘱的时候,提示医保是否已经得到数据
                                m_mthConfimYBLimitChargeItem();

                                // Reloading the order list shows the discharge order and any
                                // generated orders.
                                m_objDomain.m_mthLoadOrderList();
                            }
                        }
                    }
                }
            }
        }
    }
}
