/*
 * Part of a nurse-side controller that filters physician orders, checks whether they can be
 * confirmed, and turns executable orders into commit records. m_glstConfirmPerformOrder reads
 * system parameter 3056 for a pharmacy window and an intravenous-center window, and drops orders
 * sent to those departments outside their hours. ConfirmCurrentOrder asks m_objManage for each
 * order's status and collects the IDs that may not be confirmed. GetCommitOrderFromExecOrder
 * copies order, cached patient (m_gDicPatient) and charge (m_gDicChargeList) data into a
 * clsCommitOrder, totals the charges and hands the remaining charges to BindTheDateToExecVo.
 * m_mthFillPacsApplyInfo maps a finished commit order into a PACS request object.
 */
using System;

using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Remoting;
using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Gui;
using jalmeDor.Interface.ValueObject;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Base.Gui;
namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {

        /// <summary>
        /// 根据药学部设置的药品发送时间和静配中心发送时间过滤医嘱
        /// </summary>
        /// <param name="m_glstAllExecutablePhysicianOrderList"></param>
        /// <param name="p_dtnOrderStatus"></param>
        /// <returns></returns>
        private List<clsExecOrderVO> m_glstConfirmPerformOrder(List<clsExecOrderVO> m_glstAllExecutablePhysicianOrderList, Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus)
        {
            string[] strTimePharmacy = null;
            string[] strTimeIntravenoussCenter = null;
            // Parameter 3056 holds two '@'-separated parts, each split on '*' into department ID,
            // start time and end time, e.g. "A*08:00*17:30@B*09:00*16:00".
            string strHour = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3056", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The literal "**@**" counts as unset, so it behaves like a missing value and no time
            // filtering happens.
            if (strHour == null || strHour.ToString() == "**@**")
            {
                strTimePharmacy = null;
                strTimeIntravenoussCenter = null;
            }
            else
            {
                // A value without '@' makes str[1] throw here, and the method then returns an
                // empty list, so no order passes rather than every order.
                try
                {
                    string[] str = strHour.ToString().Split('@');
                    strTimePharmacy = str[0].ToString().Split('*');
                    strTimeIntravenoussCenter = str[1].ToString().Split('*');
                }
                catch
                {
                    clsMessageBox.Show("功能参数3056配置不正式，请按格式**@**配置。");
                    return new List<clsExecOrderVO>();
                }
            }
            // Both arrays are null only in the unset case above; the caller's list is then
            // returned unchanged.
            if (strTimePharmacy == null || strTimeIntravenoussCenter == null)
            {
                return m_glstAllExecutablePhysicianOrderList;
            }
            // Without status data there is no execution department to compare, so the list is
            // returned unfiltered.
            if (p_dtnOrderStatus == null)
            {
                return m_glstAllExecutablePhysicianOrderList;
            }
            DateTime dtmPharmacyEndTime;
            DateTime dtmIntravenoussCenterEndTimeTime;
            DateTime dtmPharmacyStartTime;
            DateTime dtmIntravenoussCenterStartTime;
            //药剂科时间
            DateTime.TryParse(strTimePharmacy[1].ToString().Trim(), out dtmPharmacyStartTime);
            DateTime.TryParse(strTimePharmacy[2].ToString().Trim(), out dtmPharmacyEndTime);
            //静配中心
            DateTime.TryParse(strTimeIntravenoussCenter[1].ToString().Trim(), out dtmIntravenoussCenterStartTime);
            DateTime.TryParse(strTimeIntravenoussCenter[2].ToString().Trim(), out dtmIntravenoussCenterEndTimeTime);


            // These flags start true and drop to false on the first removal, so each department's
            // message is shown at most once after the loop.
            bool isPharmacy = true;
            bool isIntravenoussCenter = true;
            string strOrderID = string.Empty;
            clsOrderStatusVO objOrderStatus = null;
            // The caller's list is modified in place and also returned. Each RemoveAt is followed
            // by j-- so the next element, which shifts into slot j, is not skipped.
            for (int j = 0; j < m_glstAllExecutablePhysicianOrderList.Count; j++)
            {
                strOrderID = m_glstAllExecutablePhysicianOrderList[j].ORDERID_CHR;
                // Orders with no status entry are kept without any time check.
                if (!p_dtnOrderStatus.ContainsKey(strOrderID))
                {
                 
                    continue;
                }
                objOrderStatus = p_dtnOrderStatus[strOrderID];

                // Only orders with m_intExecType 1 are time-checked; all others are kept.
                if (objOrderStatus.m_intExecType == 1)
                {
                    // The window is inclusive: an order is removed when its time of day is after
                    // the end or before the start. Example: start 08:00, end 17:30, m_dtmNow 18:05
                    // gives 18:05 > 17:30, so it is removed. If start is later than end, every
                    // order for that department is removed.
                    if (objOrderStatus.m_strExecDeptID == strTimePharmacy[0].ToString().Trim())
                    {
                        //药学部判断
                        if (objOrderStatus.m_dtmNow.TimeOfDay > dtmPharmacyEndTime.TimeOfDay
                            || objOrderStatus.m_dtmNow.TimeOfDay < dtmPharmacyStartTime.TimeOfDay)
                        {
                            isPharmacy = false;
                            m_glstAllExecutablePhysicianOrderList.RemoveAt(j);
                            j--;
                        }

                    }
                    // This check uses the second part of the parameter and is independent of the
                    // pharmacy check above.
                    if (objOrderStatus.m_strExecDeptID == strTimeIntravenoussCenter[0].ToString().Trim())
                    {
                        //静配中心判断
                        if (objOrderStatus.m_dtmNow.TimeOfDay > dtmIntravenoussCenterEndTimeTime.TimeOfDay
                            || objOrderStatus.m_dtmNow.TimeOfDay < dtmIntravenoussCenterStartTime.TimeOfDay)
                        {
                            isIntravenoussCenter = false;
                            m_glstAllExecutablePhysicianOrderList.RemoveAt(j);
                            j--;
                        }
                    }


                }
            }
            // TimeOfDay.ToString() renders the configured window as hh:mm:ss in the message.
            if (!isPharmacy)
            {

                MessageBox.Show("现中心药房已下班，凡中心药房医嘱请在每天" + dtmPharmacyStartTime.TimeOfDay.ToString() + "-" + dtmPharmacyEndTime.TimeOfDay.ToString() + "执行发送，其他时间如需急用药，可开临嘱到门诊药房领取",
               "提示框", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            if (!isIntravenoussCenter)
            {
                MessageBox.Show("现静配中心已下班，凡静配中心医嘱请在每天" + dtmIntravenoussCenterStartTime.TimeOfDay.ToString() + "-" + dtmIntravenoussCenterEndTimeTime.TimeOfDay.ToString() + "执行发送，其他时间如需急用药，可开临嘱到门诊药房领取",
              "提示框", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              
            }

            return m_glstAllExecutablePhysicianOrderList;
        }


        /// <summary>
        /// 调用病历接口确认医嘱
        /// </summary>
        /// <param name="p_glstORDERID"></param>
        /// <param name="p_glstNonExcutablePhysicianOrderID"></param>
        /// <returns></returns>
        internal bool ConfirmCurrentOrder(List<string> p_glstORDERID, out List<string> p_glstNonExcutablePhysicianOrderID)
        {
            // Capacity is set to the input count because at most every order can be blocked;
            // TrimExcess below releases the unused space.
            p_glstNonExcutablePhysicianOrderID = new List<string>(p_glstORDERID.Count);

            Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus = null;
            // m_objManage fills a status map keyed by order ID. A null map means no statuses, and
            // everything is reported as confirmable.
            m_objManage.m_lngConfirmCurrentOrder(p_glstORDERID, out p_dtnOrderStatus);
            //没有医嘱状态
            if (p_dtnOrderStatus == null)
            {
                return true;
            }
           

            bool isAllowConfirm = false;
            clsOrderStatusVO objOrderStatus = null;
            // The loop runs over the returned map's keys, not over p_glstORDERID, so IDs absent
            // from the map are never reported as blocked.
            foreach (string strOrderID in p_dtnOrderStatus.Keys)
            {
                objOrderStatus = p_dtnOrderStatus[strOrderID];
                isAllowConfirm = false;
                // Status 5 is always allowed.
                if (objOrderStatus.m_intStatus == 5)
                {
                    isAllowConfirm = true;
                }
                else if (objOrderStatus.m_intStatus == 2)
                {
                    // For status 2 an order already executed today is blocked; one last executed
                    // on an earlier day is allowed.
                    if (objOrderStatus.m_dtmExecuteDate.Date == objOrderStatus.m_dtmNow.Date)
                    {
                        isAllowConfirm = false;
                    }
                    else
                    {
                        isAllowConfirm = true;
                    }
                }
                //6为停止后的状态,判断是否是未到停止时间之前
                else if (objOrderStatus.m_intStatus == 6 && objOrderStatus.m_dtmFinish > objOrderStatus.m_dtmNow)
                {
                    if (objOrderStatus.m_dtmExecuteDate.Date == objOrderStatus.m_dtmNow.Date)
                    {
                        isAllowConfirm = false;
                    }
                    else
                    {
                        isAllowConfirm = true;
                    }
                }
                // Each blocked ID is collected so the caller can tell the user which orders could
                // not be confirmed.
                if (isAllowConfirm == false)
                {
                   
                    p_glstNonExcutablePhysicianOrderID.Add(strOrderID);
                }
            }
            p_glstNonExcutablePhysicianOrderID.TrimExcess();
            //如果有不能确认的医嘱,返回false
            if (p_glstNonExcutablePhysicianOrderID.Count > 0)
            {
                
                // False means at least one order is blocked; the output list then names them.
                return false;
            }
            
            return true;
        }


        /// <summary>
        /// 填充检查申请的相关信息
        /// </summary>
        /// <param name="p_objCommitOrder"></param>
        /// <param name="p_objPacs"></param>
        private void m_mthFillPacsApplyInfo(clsCommitOrder p_objCommitOrder, out clsPacsInpatientInterface_VO p_objPacs)
        {
            // A new object is created on every call, so nothing carries over between PACS
            // requests.
            p_objPacs = new clsPacsInpatientInterface_VO();

            p_objPacs.m_intIndex = p_objCommitOrder.intIndex;
            p_objPacs.m_strDoctor = p_objCommitOrder.m_strDOCTOR_VCHR;
            p_objPacs.m_strDeptName = p_objCommitOrder.m_strDEPTNAME_VCHR;
            p_objPacs.m_strPartName = p_objCommitOrder.m_strPARTNAME_VCHR;
            p_objPacs.m_strPartID = p_objCommitOrder.m_strPARTID_VCHR;
            p_objPacs.m_strTypeID = p_objCommitOrder.m_strAPPLYTYPEID_CHR;
            p_objPacs.m_strPatName = p_objCommitOrder.m_strPatientName;
            p_objPacs.m_strPatSex = p_objCommitOrder.m_strsex_chr;
            p_objPacs.m_dtmBirthday = p_objCommitOrder.m_dtmBirthDay;
            // m_dclQuantity receives the commit order's total price, not a count; it is assigned
            // again with the same value further down.
            p_objPacs.m_dclQuantity = p_objCommitOrder.m_decTotalPrice;
            p_objPacs.m_strInPatientID = p_objCommitOrder.m_strINPATIENTID_CHR;
            p_objPacs.m_strBedCode = p_objCommitOrder.m_strBedName;
            p_objPacs.m_strTelPhone = p_objCommitOrder.m_strTelPhone;
            p_objPacs.m_strOtherContract = p_objCommitOrder.m_strContract;
            p_objPacs.m_strPatientCardID = p_objCommitOrder.m_strPATIENTCARDID_CHR;
            // The request is marked as not yet charged, with patient type 1 and the current time
            // as its charge date.
            p_objPacs.m_intCharge = 0;
            p_objPacs.m_strCardID = p_objCommitOrder.m_strCardID;
            p_objPacs.m_strJob = p_objCommitOrder.m_strJob;
            p_objPacs.m_intPatientType = 1;
            p_objPacs.m_dtmChargeDate = DateTime.Now;
            p_objPacs.m_strCheckApply = "";
            p_objPacs.m_strPatientID = p_objCommitOrder.m_strPatientID;
            p_objPacs.m_strRegister = p_objCommitOrder.m_strRegisterID;
            p_objPacs.m_strOrderid_chr = p_objCommitOrder.m_strOrderID;
            // The order ID is written through LogError on every call.
            clsLogText log = new clsLogText();
            log.LogError(p_objPacs.m_strOrderid_chr.ToString());
            p_objPacs.m_strOrderName = p_objCommitOrder.m_strName;
            p_objPacs.m_dclQuantity = p_objCommitOrder.m_decTotalPrice;
            // Age is filled only when the registration is still in m_gDicPatient; otherwise it
            // keeps the default of the new object.
            if (m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                p_objPacs.m_strPatAge = m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strAge;
            }
            p_objPacs.m_strOrderExecDeptID = p_objCommitOrder.m_strExecDeptID;
        }

        /// <summary>
        /// 根据医嘱获取提交医嘱
        /// </summary>
        /// <param name="order"></param>
        /// <param name="p_objCommitOrder"></param>
        /// <param name="p_glstExecOrderVO_List"></param>
        /// <param name="intIndex"></param>
        /// <param name="p_intS"></param>
        private void GetCommitOrderFromExecOrder(clsBIHCanExecOrder order, ref clsCommitOrder p_objCommitOrder, ref List<clsExecOrderVO> p_glstExecOrderVO_List, int intIndex, int p_intS)
        {

            // Without a cached patient the method returns before touching p_objCommitOrder or
            // p_glstExecOrderVO_List, so BindTheDateToExecVo is not called for that order.
            if (m_gDicPatient == null || !m_gDicPatient.ContainsKey(order.m_strRegisterID)) return;

            clsBIHPatientInfo objPatientInfo = m_gDicPatient[order.m_strRegisterID];

            clsChargeForDisplay[] objChargeList = null;
            // Charges are optional; when the order has none, the price fields stay as they were
            // and an empty charge set is passed on.
            if (m_gDicChargeList != null && m_gDicChargeList.ContainsKey(order.m_strOrderID))
            {
                objChargeList = m_gDicChargeList[order.m_strOrderID].ToArray();
            }




            p_objCommitOrder.intIndex = intIndex;
            p_objCommitOrder.m_strCreator = order.m_strCreator;

            p_objCommitOrder.m_strCreatorID = order.m_strCreatorID;
            p_objCommitOrder.m_strCREATEAREA_ID = order.m_strCREATEAREA_ID;
            p_objCommitOrder.m_strCREATEAREA_Name = order.m_strCREATEAREA_Name;
            p_objCommitOrder.m_strCURAREAID_CHR = order.m_strCURAREAID_CHR;
            p_objCommitOrder.m_strCURAREAName = order.m_strCURAREAName;
            p_objCommitOrder.m_strCURBEDID_CHR = order.m_strCURBEDID_CHR;
            p_objCommitOrder.m_strCURBEDName = order.m_strCURBEDName;
            p_objCommitOrder.m_strDOCTORID_CHR = order.m_strDOCTORID_CHR;
            p_objCommitOrder.m_strDOCTOR_VCHR = order.m_strDOCTOR_VCHR;
            p_objCommitOrder.m_strOrderDicUserCode = order.m_strOrderDicUserCode;
            p_objCommitOrder.m_strOrderID = order.m_strOrderID;
            p_objCommitOrder.m_strREMARK_VCHR = order.m_strREMARK_VCHR;
            p_objCommitOrder.m_strName = order.m_strName;
            
            p_objCommitOrder.m_strOrderDicID = order.m_strOrderDicID;
            p_objCommitOrder.m_strPARTID_VCHR = order.m_strPARTID_VCHR;
            p_objCommitOrder.m_strSpec = order.m_strSpec;
            p_objCommitOrder.m_strUseunit = order.m_strDosageUnit;
            p_objCommitOrder.m_strPARTNAME_VCHR = order.m_strPARTNAME_VCHR;
            p_objCommitOrder.m_strOrderDicCateID = order.m_strOrderDicCateID;
            p_objCommitOrder.m_strOrderDicCateName = order.m_strOrderDicCateName;
            p_objCommitOrder.m_strAPPLYTYPEID_CHR = order.m_strAPPLYTYPEID_CHR;
            p_objCommitOrder.m_strLISAPPLYUNITID_CHR = order.m_strLISAPPLYUNITID_CHR;
            p_objCommitOrder.m_strSAMPLEID_VCHR = order.m_strSAMPLEID_VCHR;
            p_objCommitOrder.m_strSAMPLEName_VCHR = order.m_strSAMPLEName_VCHR;
            // The commit order's department is the order's creating area, not the execution
            // department set further down.
            p_objCommitOrder.m_strDEPTID_CHR = order.m_strCREATEAREA_ID;
            p_objCommitOrder.m_strDEPTNAME_VCHR = order.m_strCREATEAREA_Name;
            p_objCommitOrder.m_strRegisterID = order.m_strRegisterID;
            p_objCommitOrder.m_strCHARGEDOCTORGROUPID = order.m_strCHARGEDOCTORGROUPID;

            // These patient fields are copied before the null check that guards the rest of the
            // patient data.
            p_objCommitOrder.m_dtmBirthDay = objPatientInfo.m_dtBorn;               
            p_objCommitOrder.m_strPatientID = objPatientInfo.m_strPatientID;
            p_objCommitOrder.m_strExecDeptID = order.m_strExecDeptID;

            if (objPatientInfo != null)
            {
             
                // The inpatient number is stored as m_strINPATIENTID_CHR, which
                // m_mthFillPacsApplyInfo later copies into the PACS request.
                p_objCommitOrder.m_strINPATIENTID_CHR = objPatientInfo.m_strInHjalririaNo;
                p_objCommitOrder.m_strAge = objPatientInfo.m_intAge.ToString();
                p_objCommitOrder.m_strPATIENTCARDID_CHR = objPatientInfo.m_strPATIENTCARDID_CHR;
                p_objCommitOrder.m_strDIAGNOSE_VCHR = objPatientInfo.m_strDiagnose;
                p_objCommitOrder.m_strPatientName = objPatientInfo.m_strPatientName;
                p_objCommitOrder.m_strsex_chr = objPatientInfo.m_strSex;
                p_objCommitOrder.m_strBedName = objPatientInfo.m_strBedName;
                p_objCommitOrder.m_strParentID = objPatientInfo.m_strPatientID;

                p_objCommitOrder.m_strAreaID = objPatientInfo.m_strAreaID;
                p_objCommitOrder.m_strAreaName = objPatientInfo.m_strAreaName;

                p_objCommitOrder.m_strBedID = objPatientInfo.m_strBedID;
                p_objCommitOrder.m_strBedName = objPatientInfo.m_strBedName;
                
                p_objCommitOrder.m_strTelPhone = objPatientInfo.m_strHOMEPHONE_VCHR;
                
            }

            if (objChargeList != null && objChargeList.Length > 0)
            {
                decimal dbTotalCost;
                dbTotalCost = 0;
                decimal dbTotalDiffCost;
                dbTotalDiffCost = 0;
                clsChargeForDisplay objChargeMain = null;
                clsORDERCHARGEDEPT_VO objChargeDept = null;
                // Items with flag 0 and flag 1 add amount × unit price to the total; other flags
                // add nothing. The last flag 0 item becomes the main charge. Example: flag 0
                // 2×5.00, flag 1 1×3.00, flag 2 4×1.00 gives a total of 13.00.
                for (int j = 0; j < objChargeList.Length; j++)
                {
                    objChargeDept = objChargeList[j].m_objORDERCHARGEDEPT_VO;
                    if (objChargeDept.m_intFLAG_INT == 0)
                    {
                        objChargeMain = objChargeList[j];
                        dbTotalCost += objChargeDept.m_decAmount_dec * objChargeDept.m_decUnitprice_dec;
                    }
                    else if (objChargeDept.m_intFLAG_INT == 1)
                    {
                        dbTotalCost += objChargeDept.m_decAmount_dec * objChargeDept.m_decUnitprice_dec;
                    }
                    // Every item's discount is summed regardless of flag. A value that fails to
                    // parse shows a message, and that item adds nothing to the sum.
                    if (objChargeList[j].m_dblTotalDiffMoney.ToString() != string.Empty)
                    {
                        try
                        {
                            dbTotalDiffCost += decimal.Parse(objChargeList[j].m_dblTotalDiffMoney.ToString());
                        }
                        catch (Exception eg)
                        {
                            MessageBox.Show("计算让利金额出错：" + objChargeList[j].m_dblTotalDiffMoney.ToString(), "提示");
                        }
                    }
                    else
                    {
                        dbTotalDiffCost += decimal.Zero;
                    }
                    objChargeDept = null;

                }

                // Price, total, drawn amount, charge item and discount are set only when a main
                // item exists; without one, an order whose charges are all flag 1 gets no total.
                if (objChargeMain != null)
                {
                    try
                    {
                        // Price and drawn amount are converted through their string form; a failed
                        // conversion shows a message and leaves the previous value.
                        p_objCommitOrder.m_dmlPrice = Convert.ToDecimal(objChargeMain.m_dblPrice.ToString());
                    }
                    catch (Exception teg)
                    {
                        MessageBox.Show("转换单价出错：" + objChargeMain.m_dblPrice.ToString(), "提示");
                    }

                    p_objCommitOrder.m_decTotalPrice = dbTotalCost;

                    try
                    {
                        p_objCommitOrder.m_dmlGet = Convert.ToDecimal(objChargeMain.m_dblDrawAmount.ToString());
                    }
                    catch (Exception egg)
                    {
                        MessageBox.Show("转换数量出错：" + objChargeMain.m_dblDrawAmount.ToString(), "提示");
                    }

                    p_objCommitOrder.m_strChargeITEMID_CHR = objChargeMain.m_strChargeID;
                    p_objCommitOrder.m_strCharegITEMName = objChargeMain.m_strName;

                    p_objCommitOrder.m_decTotalDiffCost = dbTotalDiffCost;
                }
            }

            // This second pass builds the list that is stored with the order, separately from the
            // cost totals above.
            ArrayList p_ArrayList = new ArrayList();
            if (objChargeList != null && objChargeList.Length > 0)
            {
                for (int i = 0; i < objChargeList.Length; i++)
                {
                    // For an order with status 2, charges with continue-use type 1 are left out of
                    // what is passed on; for any other status every charge is kept.
                    if (objChargeList[i].m_intCONTINUEUSETYPE_INT == 1 && order.m_intStatus == 2)//长期医嘱的继续使用,状态为已确认
                    {

                    }
                    else
                    {
                        p_ArrayList.Add(objChargeList[i]);
                    }

                }
            }
            //并且放到inpatientorder表中去
            clsChargeForDisplay[] objChargesForDisplay = null;
            // When no charge remains, null rather than an empty array goes to BindTheDateToExecVo.
            if (p_ArrayList.Count > 0)
            {
                objChargesForDisplay = (clsChargeForDisplay[])p_ArrayList.ToArray(typeof(clsChargeForDisplay));
            }
            // The patient, order and filtered charges are passed on with the caller's intIndex and
            // p_intS, and BindTheDateToExecVo appends to p_glstExecOrderVO_List by reference.
            BindTheDateToExecVo(objPatientInfo, order, objChargesForDisplay, ref p_glstExecOrderVO_List, intIndex, p_intS);

        }

    }
}
