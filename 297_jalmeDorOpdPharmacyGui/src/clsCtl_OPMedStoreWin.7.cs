/*
 * A partial window controller for the outpatient pharmacy. It dispenses a selected patient's
 * recipe, builds an out-storage header, audits or returns recipes, and returns (breaks) a
 * dispensed recipe. Each path calls a domain method, then rewrites the patient list view: it
 * updates the row's tagged info object, removes the row, reselects a row and recounts through
 * m_mthCount. These methods share the viewer's list views, m_objOperator, m_objSeleRow and the SID
 * held in column 5 of the selected patient row. So a patient row must be selected before m_mthSend
 * or m_mthBreak is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.ReadCard;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ControlUtil;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.NoticeInfo;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.Pharmacy.Dcl;
using jalmeDor.Med.Dcl;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 病人发药
        /// </summary>
        /// <param name="employee">操作员代码</param>
        /// <param name="employeeName">操作员姓名</param>
        /// <param name="objRecipe">处方</param>
        /// <returns>1：发药成功，0：发药失败</returns>
        public long m_mthSend(string employee, string employeeName, jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe)
        {

            // Every exception inside is caught and turned into a return of 0 without a message,
            // including a missing selection or a failed int.Parse.
            try
            {
                // Both the recipe detail list and the medicine detail list must have rows. If
                // either is empty, the recipe is treated as empty and the else branch marks it
                // void.
                if (m_objViewer.m_lsvOpRecDetail.Items.Count != 0 && m_objViewer.m_lsvMedicineDetail.Items.Count != 0)
                {
                    //1、		发药时，先查看该处方所属的病人是否已经处于发药状态，如果是，返回失败；
                    //2、		发药时：
                    //2.1、	需要更新病人状态；
                    //2.2、	如果是药品模式发药，则需要生成药品出库单，然后更新库存；
                    var vo = new clsMedRecipeSend_VO();
                    // The shared operator object gets the caller's employee code, and the same
                    // object is then used as both the treating and the sending employee.
                    m_objOperator.strEmpID = employee;
                    vo.m_objWindow = new jalmeDor.Opd.ValueObject.clsOPMedStoreWin_VO();
                    vo.m_objWindow.m_strWindowID = barbarismWinID;
                    vo.m_objTreatEmp = m_objOperator;
                    vo.m_objSendEmp = m_objOperator;
                    // Status 3 is the same value later written into the row's info object once
                    // dispensing succeeds.
                    vo.m_intPStatus = 3;
                    // The medicine store text box's Tag must hold a boxed int; any other value
                    // throws and ends in the catch.
                    vo.m_intRecipeType = (int)m_objViewer.m_txtMedStore.Tag;
                    vo.m_strOutpatRecipeID = objRecipe.m_strOutpatRecipeID;

                    // The SID comes from column 5 of the first selected patient row, so a selected
                    // row is required here.
                    vo.m_intSID = int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text);
                    vo.m_AUTOPRINT_INT = int.Parse(m_objSeleRow.m_strAUTOPRINT_INT);

                    // The fee-check list built for this operator is passed unchanged to the update
                    // call below.
                    var lsvCheckFee = m_mthGetVo(m_objOperator.strEmpID);

                    var lngRes = 0L;
                    var strPStatus = string.Empty;

                    // The current send status is read from the database by SID, not taken from the
                    // list row, so a change made elsewhere is seen before anything is written.
                    lngRes = m_objDomain.m_lngGetRecipeSendStatusBySid(Convert.ToInt64(vo.m_intSID), out strPStatus);

                    // Only status "2" with a positive query result lets dispensing go on.
                    if (lngRes > 0 && strPStatus == "2")
                    {
                        // Both arrays stay null unless subtract mode is "1", and the update call
                        // receives them either way.
                        clsDS_Outstorage_Detail[] bizOutStorageDetails = null;
                        clsDS_StorageDetail_VO[] storageDetails = null;
                        if (m_objViewer.m_strSubtractMode == "1")
                        {
                            // In subtract mode "1", the stock rows to deduct and the out-storage
                            // detail rows are filled before the update call.
                            this.m_mthSubtractStorage(employee, objRecipe, ref storageDetails, ref bizOutStorageDetails);
                        }

                        List<clsDSEncryption_VO> digitSignatureList = null;
                        // A digital signature must be obtained before the update. If it fails, the
                        // method returns 0 with no message shown here.
                        if (!m_blnDigitalSign(1, vo.m_intSID.ToString(), employee, employeeName, out digitSignatureList))
                        {
                            return 0;
                        }
                        // One domain call carries the window, recipe, fee check, stock details,
                        // signatures and subtract mode. The out-storage details are passed by ref,
                        // so the callee can replace them.
                        lngRes = m_objDomain.m_lngUpdateMedRecipeListByID(m_objSeleRow.m_strSENDWINDOWID, vo, objItems, 
                            m_objSeleRow.m_strMEDSTOREID_CHR, m_objViewer.groupBox4.Tag.ToString(), lsvCheckFee, storageDetails,
                            ref bizOutStorageDetails, m_objViewer.m_strSubtractMode, digitSignatureList);
                        // A negative result is reported as the recipe having changed or been
                        // refunded, and the user is asked to refresh.
                        if (lngRes < 0)
                        {
                            MessageBox.Show(m_objViewer, "发药失败，当前处方已经发生变化（或退费），请刷新后重新操作！",
                            "尚医云提示信息",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                            return 0;
                        }

                        // The called flag is cleared only after a successful update, and its
                        // return value is not checked.
                        m_objDomain.m_lngCancelRecipeSendCalledFlag(vo.m_intSID
                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    else
                    {
                        // Statuses "1", "3", "-1" and "9" each show a refusal message. Any other
                        // status, or a failed query, returns 0 silently.
                        if (strPStatus == "1")
                            MessageBox.Show(m_objViewer, "该病人没有配药，不能再进行发药！",
                            "尚医云提示信息",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                        else if (strPStatus == "3")
                            MessageBox.Show(m_objViewer, "该病人已经发药，不能再进行发药！",
                            "尚医云提示信息",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                        else if (strPStatus == "-1")
                            MessageBox.Show(m_objViewer, "该病人已经退药，不能再进行发药！",
                            "尚医云提示信息",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                        else if (strPStatus == "9")
                            MessageBox.Show(m_objViewer, "该病人已经退药，不能再进行发药！",
                            "尚医云提示信息",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                        return 0;
                    }

                    // At this point lngRes holds the update result, so a result of 0 reaches the
                    // generic failure message.
                    if (lngRes <= 0)
                    {
                        MessageBox.Show("发药失败！\n请重新发药或与系统管理员联系！", "jalmedor！",
                                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return 0;
                    }

                    // 药品溯源
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0044", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")//如果是启用药品溯源
                    {
                        // Drug tracing runs only when settings "0044" and "9701" are both "1". If
                        // only "0044" is on, this list is created and then dropped unused.
                        List<Dictionary<string, string>> CallDrugTraceList = new List<Dictionary<string, string>>();
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            // One dictionary is built per medicine row. Columns 1, 8 and 9 of the
                            // row are read as spec, amount and unit.
                            for (int i = 0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                            {
                                ListViewItem lvi = this.m_objViewer.m_lsvMedicineDetail.Items[i];
                                // Each medicine row's Tag must be a DataRow with the
                                // medicineid_chr, printname_vchr, insuranceid_vchr and
                                // outpatrecipeid_chr columns.
                                DataRow dr = this.m_objViewer.m_lsvMedicineDetail.Items[i].Tag as DataRow;
                                Dictionary<string, string> CallDrugTraceInfo = new Dictionary<string, string>();
                                // The patient name is read from column 4 of the first recipe
                                // detail row and repeated for every drug.
                                CallDrugTraceInfo.Add("PatName", this.m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[4].Text.ToString().Trim());
                                CallDrugTraceInfo.Add("MedID", dr["medicineid_chr"].ToString());
                                CallDrugTraceInfo.Add("DrugName", dr["printname_vchr"].ToString());
                                CallDrugTraceInfo.Add("Spec", lvi.SubItems[1].Text);
                                CallDrugTraceInfo.Add("Amount", lvi.SubItems[8].Text);
                                CallDrugTraceInfo.Add("Unit", lvi.SubItems[9].Text);
                                CallDrugTraceInfo.Add("YBCode", dr["insuranceid_vchr"].ToString());
                                CallDrugTraceInfo.Add("outpatrecipeid_chr", dr["outpatrecipeid_chr"].ToString());
                                CallDrugTraceList.Add(CallDrugTraceInfo);
                            }
                            //调药品溯源接口
                            this.m_mthInputDrugTraceCode(CallDrugTraceList);
                        }

                    }

                    // The detail lists are cleared before the patient list is changed, so the old
                    // recipe is not left on screen.
                    ClearDe();
                    if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                    {
                        // The selected row's Tag carries the patient info object, and it is
                        // updated in place before being passed to m_mthFillListView.
                        var vo1 = (clsMedStorePatientListInfo)
                            m_objViewer.m_lsvPatientDetial.Items[
                                m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;

                        // The give date and treat date both get the same current time.
                        vo1.m_datGIVEDATE_DAT = vo1.m_datTREATDATE_DAT = DateTime.Now;
                        vo1.m_strPSTATUS_INT = "3";
                        vo1.m_strSENDNAME = employeeName;
                        vo1.m_strGIVEEMP_CHR = employee;
                        // The updated info object is refilled through m_mthFillListView, and all
                        // three lists are then refreshed.
                        m_mthFillListView(vo1);
                        m_objViewer.m_lsvPatientDetial.Refresh();
                        m_objViewer.listViewok.Refresh();
                        m_objViewer.lisvBreak.Refresh();
                        // The row to select next is kept at the same index unless the selected row
                        // is last. With 5 rows and index 4 selected, intRow becomes 3, which is
                        // the new last row once index 4 is removed.
                        int intRow = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                        if (intRow == m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                        {
                            intRow--;
                        }

                        // The call-queue entry is matched by the server number in column 1, and
                        // only the first match is removed.
                        clsCallPatientVo objCallPatientVo = new clsCallPatientVo();
                        objCallPatientVo.m_strPatientName = m_objViewer.m_lsvPatientDetial.SelectedItems[0].Text.Trim();
                        objCallPatientVo.m_strServerNo = m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                        for (int i = 0; i < m_objViewer.m_objArrayList.Count; i++)
                        {
                            if (objCallPatientVo.m_strServerNo == ((clsCallPatientVo)m_objViewer.m_objArrayList[i]).m_strServerNo)
                            {
                                m_objViewer.m_objArrayList.RemoveAt(i);
                                break;
                            }
                        }
                        // The dispensed patient row is removed only after its index has been used
                        // for the next selection and the queue lookup.
                        m_objViewer.m_lsvPatientDetial.Items.RemoveAt(m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                        if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        {
                            // This runs only when rows remain. For a single-row list, intRow would
                            // be -1, but the count check prevents its use.
                            m_mthSelPatientRow(intRow);
                            m_objViewer.m_lsvPatientDetial.Items[intRow].Selected = true;
                            m_objViewer.m_lsvPatientDetial.Items[intRow].Focused = true;

                        }

                        m_mthCount();
                    }
                    return 1;
                }
                else
                {
                    // For an empty recipe, the recipe is marked void, and only a result of 1
                    // removes the matching rows. Those rows are matched by the recipe ID in column
                    // 3 of the patient list.
                    long lngRes = m_objDomain.m_lngSetNullityData(objRecipe.m_strOutpatRecipeID);
                    if (lngRes == 1)
                    {
                        MessageBox.Show("空处方！\n系统己进行无效处理请与系统管理员联系！", "jalmedor！",
                                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                        m_objViewer.m_lsvOpRecDetail.Items.Clear();
                        for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[i].SubItems[3].Text.Trim() == objRecipe.m_strOutpatRecipeID.ToString().Trim())
                            {
                                m_objViewer.m_lsvPatientDetial.Items.RemoveAt(i);
                            }
                        }
                    }
                    m_mthCount();
                    // The empty-recipe path returns 0 even when the void marking succeeded.
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds the out-storage header from the recipe. The maker is the diagnosing doctor, the
        /// store is the status window's department, and the examiner is the given employee. Form
        /// type 1 and status 2 are fixed.
        /// </summary>
        public Med.ValueObject.clsDS_OutStorage_VO m_mthGetOutstorageVo(string m_strEmpID, clsOutpatientRecipe_VO objRecipe)
        {
            jalmeDor.Med.ValueObject.clsDS_OutStorage_VO objVo = new jalmeDor.Med.ValueObject.clsDS_OutStorage_VO();
            objVo.m_strMAKERID_CHR = objRecipe.m_objDiagDr.strEmpID;
            objVo.m_strDRUGSTOREID_CHR = this.m_objViewer.statusWindows.m_strDeptid;
            objVo.m_intFORMTYPE_INT = 1;
            objVo.m_intSTATUS = 2;
            objVo.m_strPatientid = objRecipe.m_objPatient.m_strPATIENTID_CHR;
            // Convert.ToDateTime throws on unparsable record-date text, and this method has no
            // catch.
            objVo.m_datMAKEORDER_DAT = Convert.ToDateTime(objRecipe.m_strRecordDate);//申请日期
            objVo.m_datEXAM_DATE = DateTime.Now; //会计主任确认日期
            objVo.m_strEXAMID_CHR = m_strEmpID; //会计主任
            return objVo;
        }

        /// <summary>
        /// 退费审核
        /// </summary>
        /// <param name="employee">操作员代码</param>
        /// <param name="objRecipe">处方</param>
        /// <param name="strRemark">备注</param>
        /// <param name="status_int">审核状态：1为审核</param>
        /// <returns>1：成功，0：失败</returns>
        private long m_mthOutpatrecipeManage(string employee, jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO[] objRecipe, string strRemark, int status_int)
        {
            try
            {
                long lngRes = 0;
                // All recipes in the array are audited in one domain call with the same status,
                // remark and employee.
                lngRes = m_objDomain.m_lngAuditing(objRecipe, status_int, strRemark, employee);
                string strMessage = "";
                // Status 1 selects the audit-failure text, and any other status selects the
                // return-recipe failure text.
                if (status_int == 1)
                {
                    strMessage = "审核处方失败！\n请重新发药或与系统管理员联系！";
                }
                else
                {
                    strMessage = "退处方失败！\n请重新发药或与系统管理员联系！";
                }
                if (!(lngRes > 0))
                {
                    MessageBox.Show(strMessage, "jalmedor！",
                                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return 0;
                }

                ClearDe();
                // Each recipe is matched against column 0 of the patient list. Only the first
                // matching row is refilled through m_mthFillLsv with the new CONFIRM_INT and then
                // removed.
                if (objRecipe.Length != 0)
                {
                    for (int i = 0; i < objRecipe.Length; i++)
                    {
                        for (int j = 0; j < m_objViewer.m_lsvPatientDetial.Items.Count; j++)
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items[j].SubItems[0].Text == objRecipe[i].m_strOutpatRecipeID)
                            {
                                objRecipe[i].CONFIRM_INT = status_int;
                                m_mthFillLsv(objRecipe[i]);
                                m_objViewer.m_lsvPatientDetial.Items.RemoveAt(j);
                                j--;
                                break;
                            }
                        }
                    }
                }
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    // After auditing, the first remaining row is selected, unlike dispensing,
                    // which keeps the neighbouring row.
                    m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                }

                m_mthCount();
                return 1;
            }
            catch (System.Exception ex)
            {
                // Any exception returns 0 without a message.
                return 0;
            }
        }

        /// <summary>
        /// Returns the selected patient's recipe by SID, with a remark and the login hospital ID.
        /// There is no try/catch, so a missing selection or an unparsable SID throws to the caller.
        /// </summary>
        private void m_mthBreak(string employee,string m_strRemark)
        {
            var lsvCheckFee = m_mthGetVo(employee);
            long lngRes = m_objDomain.m_lngBreak(lsvCheckFee, int.Parse(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text), m_strRemark,m_objViewer.LoginInfo.m_strHjalririaId);
            // Only a result of exactly 1 counts as success; every other value shows the failure
            // message.
            if(lngRes==1L)
            {
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功退处方！");
                ClearDe();
                jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo vo1 = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.
                    m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                // The row's info object gets the return time and status "-1", the same value that
                // m_mthSend refuses to dispense.
                vo1.m_datRETURNDATE_DAT = DateTime.Now;
                vo1.m_strPSTATUS_INT = "-1";
                m_mthFillListView(vo1);
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                // The returned row is removed, and the first remaining row is selected and loaded
                // through m_mthSelPatientRow.
                m_objViewer.m_lsvPatientDetial.Items.RemoveAt(m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    m_mthSelPatientRow(0);
                    m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                }
                m_mthCount();
        }
            else{
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "退处方失败！");
            }
        }
    }
}
