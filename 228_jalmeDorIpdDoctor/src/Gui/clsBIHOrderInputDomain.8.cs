/*
 * Supports an inpatient order-entry form: it validates entered orders, saves them singly or as a
 * parent with children, stops a patient's orders, and keeps related form controls in step. Much of
 * it reads the orders held in the Tag of each row of m_frmInput.m_dtvOrder, or in
 * m_frmInput.m_arlOrder, and writes back into that form's buttons, labels and grid styles.
 * Data-layer calls go through clsDcl_InputOrder or clsDcl_CommitOrder objects that are created per
 * call and disposed right after their request. The attached-bill list m_arlOtherBillInfo is
 * rebuilt by m_mthRefreshOtherBillInfo, and the popup menu and its click handler both index into
 * it. They therefore see whatever the last rebuild left there.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Gui;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using System.Drawing;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using jalmeDor.Base.Global.Info;

#endregion

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        /// <summary>
        /// Builds working copies of the grid orders that share objOrder's recipe number and need
        /// their group attributes brought in line with objOrder. Each grid row's order is copied
        /// into a new clsBIHOrder through m_mthCopyTo, and all edits go to that copy. A row that
        /// already matches objOrder on execute type, frequency, dose type, out-get days, exec time,
        /// exec dept and attach times is skipped, unless it is a medicine order with a different
        /// remark. objOrder's own row always fails the ID test, so it is added unchanged.
        /// </summary>
        private List<jalmeDor.Ipd.ValueObject.clsBIHOrder> getChangeListWithSonAdd(clsBIHOrder objOrder)
        {
            List<clsBIHOrder> list = new List<clsBIHOrder>();
            bool blnChange = false;
            for (int i = 0; i < m_frmInput.m_dtvOrder.RowCount; i++)
            {
                // The flag is reset per row, so a change found on one sibling does not carry over
                // to the next.
                blnChange = false;
                clsBIHOrder objNewOrder = new clsBIHOrder();

                clsBIHOrder objCurOrder = (clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag;
                objCurOrder.m_mthCopyTo(objNewOrder);

                // Rows from other recipe groups never enter the list.
                if (objNewOrder.m_intRecipenNo == objOrder.m_intRecipenNo)
                {
                    if (!objNewOrder.m_strOrderID.Equals(objOrder.m_strOrderID)
                    && objNewOrder.m_intExecuteType == objOrder.m_intExecuteType
                    && objNewOrder.m_strExecFreqID.Equals(objOrder.m_strExecFreqID)
                    && objNewOrder.m_strDosetypeID.Equals(objOrder.m_strDosetypeID)
                    && objNewOrder.m_intOUTGETMEDDAYS_INT == objOrder.m_intOUTGETMEDDAYS_INT
                    && objNewOrder.m_strExeTime.Equals(objOrder.m_strExeTime)
                    && objNewOrder.m_strExecDeptID == objOrder.m_strExecDeptID
                    && objNewOrder.m_intATTACHTIMES_INT == objOrder.m_intATTACHTIMES_INT)
                    {
                        blnChange = false;
                        // A sibling that matches on every group field still counts as changed when
                        // the category is medicine and the trimmed remarks differ, so the remark
                        // can be passed on below.
                        if (objOrder.m_strOrderDicCateID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim()))
                        {
                            //药品
                            if (!objNewOrder.m_strREMARK_VCHR.Trim().Equals(objOrder.m_strREMARK_VCHR.Trim()))
                            {
                                blnChange = true;
                            }
                        }
                    }
                    else
                    {
                        blnChange = true;
                    }
                    if (blnChange)
                    {
                        // The row holding objOrder itself lands here because its ID matches, and
                        // its copy goes into the list as it stands. For example, objOrder plus two
                        // siblings with a different frequency yields three entries: one unchanged
                        // and two realigned.
                        if (!objNewOrder.m_strOrderID.Equals(objOrder.m_strOrderID))
                        {
                            objNewOrder.m_intExecuteType = objOrder.m_intExecuteType;
                            objNewOrder.m_strExecFreqID = objOrder.m_strExecFreqID;
                            objNewOrder.m_strExecFreqName = objOrder.m_strExecFreqName;
                            objNewOrder.m_strEXECTIME_VCHR = objOrder.m_strEXECTIME_VCHR;
                            objNewOrder.m_strExeTime = objOrder.m_strExeTime;
                            objNewOrder.m_intATTACHTIMES_INT = objOrder.m_intATTACHTIMES_INT;
                            objNewOrder.m_intFreqTime = objOrder.m_intFreqTime;
                            // The category is checked on the copy itself against both medicine
                            // category IDs, so medicine children carry the medicine flag and the
                            // form's current charge flag.
                            if (objNewOrder.m_strOrderDicCateID == m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR
                                 || objNewOrder.m_strOrderDicCateID == m_frmInput.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
                            {
                                objNewOrder.m_blnMedinceFlag = true;
                                objNewOrder.m_intChargeFlag = m_frmInput.m_intMedFlag;
                            }
                            if (objOrder.m_strOrderDicCateID.Trim().Equals(m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim()))
                            {
                                // For the medicine category, dose type and the remark move to the
                                // child only in the 云医院 derived version. Other categories always
                                // take them, in the else branch below.
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.云医院))
                                {
                                    objNewOrder.m_strDosetypeID = objOrder.m_strDosetypeID;
                                    objNewOrder.m_strDosetypeName = objOrder.m_strDosetypeName;
                                    if (!string.IsNullOrEmpty(objOrder.m_strREMARK_VCHR))
                                    {//将病区用药方式备注挪到子医嘱 
                                        objNewOrder.m_strREMARK_VCHR = objOrder.m_strREMARK_VCHR;
                                        // The remark is cleared on the caller's objOrder once
                                        // moved. Only the first changed sibling in grid order
                                        // receives it, and later rows see an empty remark.
                                        objOrder.m_strREMARK_VCHR = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                objNewOrder.m_strDosetypeID = objOrder.m_strDosetypeID;
                                objNewOrder.m_strDosetypeName = objOrder.m_strDosetypeName;
                                if (!string.IsNullOrEmpty(objOrder.m_strREMARK_VCHR))
                                {//将病区用药方式备注挪到子医嘱 
                                    objNewOrder.m_strREMARK_VCHR = objOrder.m_strREMARK_VCHR;
                                    objOrder.m_strREMARK_VCHR = string.Empty;
                                }
                            }
                            objNewOrder.m_intOUTGETMEDDAYS_INT = objOrder.m_intOUTGETMEDDAYS_INT;
                            objNewOrder.m_strExeTime = objOrder.m_strExeTime;
                            objNewOrder.m_strExecDeptID = objOrder.m_strExecDeptID;

                            string gMSp = "";
                            string gMEp = "";
                            int intDefH = 0;
                            // Finds the dictionary keys whose mapped dept equals objOrder's exec
                            // dept (gMSp) and the copy's exec dept (gMEp). The loop stops once two
                            // matches are counted, and a single key matching both conditions
                            // counts twice.
                            foreach (string strDeptId in m_frmInput.m_dtnStorageDefDept.Keys)
                            {
                                if (m_frmInput.m_dtnStorageDefDept[strDeptId] == objOrder.m_strExecDeptID)
                                {
                                    gMSp = strDeptId;
                                    intDefH++;
                                }
                                if (m_frmInput.m_dtnStorageDefDept[strDeptId] == objNewOrder.m_strExecDeptID)
                                {
                                    gMEp = strDeptId;
                                    intDefH++;
                                }
                                if (intDefH == 2)
                                {
                                    break;
                                }
                            }
                            // Falls back to objOrder's exec dept when no storage key matched. The
                            // trimmed mapped value is used when one did.
                            if (m_frmInput.m_dtnStorageDefDept.ContainsKey(gMSp))
                            {
                                objNewOrder.m_strExecDeptID = m_frmInput.m_dtnStorageDefDept[gMSp].Trim();
                            }
                            else
                            {
                                objNewOrder.m_strExecDeptID = objOrder.m_strExecDeptID;
                            }
                            if (!string.IsNullOrEmpty(gMEp) || !string.IsNullOrEmpty(gMSp))
                            {
                                // When the two keys map to different storage types, the unit is
                                // fetched again for the order item. Mode 1 is used for type 1
                                // (pharmacy) and mode 2 for type 2 (drug store), and the result
                                // sets the get unit, use unit and IP charge flag.
                                if (m_frmInput.m_dtnStorageDefTypes[gMEp] != m_frmInput.m_dtnStorageDefTypes[gMSp])
                                {
                                    long lngRes = -1;
                                    int intFeelCharge = 0;
                                    string strGetUnit = "";
                                    if (m_frmInput.m_dtnStorageDefTypes[gMSp] == 1)
                                    {//药品药房执行
                                        lngRes = m_objInputOrder.m_lngGetOPUnitByItemID(objNewOrder.m_strOrderDicID, 1, out intFeelCharge, out strGetUnit);
                                    }
                                    else if (m_frmInput.m_dtnStorageDefTypes[gMSp] == 2)
                                    {//药品药库执行
                                        lngRes = m_objInputOrder.m_lngGetOPUnitByItemID(objNewOrder.m_strOrderDicID, 2, out intFeelCharge, out strGetUnit);
                                    }


                                    objNewOrder.m_strGetunit = strGetUnit;
                                    objNewOrder.m_strUseunit = strGetUnit;
                                    objNewOrder.m_intIPCHARGEFLG_INT = intFeelCharge;
                                }
                                // Type 1 (pharmacy) execution marks the copy with OP unit flag 1,
                                // whether or not the storage types differed.
                                if (m_frmInput.m_dtnStorageDefTypes[gMSp] == 1)
                                {//药品药房执行
                                    objNewOrder.m_intOPUnitFlag = 1;
                                }

                            }
                            m_frmInput.m_ctlOrderDetail.SetTheOrderGetMoust(ref objNewOrder);
                            if (m_frmInput.m_intFeelCharge == 0)
                            {
                                // This call is made on the caller's objOrder, not on the copy, and
                                // only when the form's feel-charge flag is 0.
                                m_frmInput.m_ctlOrderDetail.SetTheOrderNeelFeel(ref objOrder);
                            }

                            list.Add(objNewOrder);
                        }
                        else
                        {
                            list.Add(objNewOrder);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns true when some grid row in the same recipe group has an order ID equal to
        /// objOrder's parent ID. That means the parent of this sub-order is present on screen. It
        /// stops at the first match and returns false for an empty grid.
        /// </summary>
        private bool CheckTheSubOrder(Ipd.ValueObject.clsBIHOrder objOrder)
        {
            bool ret = false;
            for (int i = 0; i < m_frmInput.m_dtvOrder.RowCount; i++)
            {
                if (((Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag).m_intRecipenNo == objOrder.m_intRecipenNo
                 && ((Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag).m_strOrderID == objOrder.m_strParentID)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Detaches an order from its group when no grid row carries its recipe number. The recipe
        /// number becomes 0 and the parent ID and name are cleared. For example, an order with
        /// recipe 5 while the grid only holds recipes 3 and 4 becomes a standalone order with
        /// recipe 0.
        /// </summary>
        private void SetOrderByRecipenNo(clsBIHOrder objOrder)
        {
            bool blnExist = false;
            for (int i = 0; i < m_frmInput.m_dtvOrder.RowCount; i++)
            {
                if (((Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag).m_intRecipenNo == objOrder.m_intRecipenNo)
                {
                    blnExist = true;
                    break;
                }
            }
            if (!blnExist)
            {
                objOrder.m_intRecipenNo = 0;
                objOrder.m_strParentID = "";
                objOrder.m_strParentName = "";
            }
        }

        #region 数据库操作

        /// <summary>
        /// 获得最大值
        /// </summary>
        public int getMaxValue()
        {
            // The logged-in employee ID, trimmed, is the key the maximum is read for. The data
            // call's own return code is not part of the result, only the out value.
            String getName = m_frmInput.LoginInfo.m_strEmpID.ToString().Trim();
            int MaxValue = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            objDcl.m_lngDclGetMaxValue(getName, out MaxValue);
            objDcl.Dispose();
            objDcl = null;
            return MaxValue;
        }
        /// <summary>
        /// Returns true for any value passed in.
        /// </summary>
        public bool CheckTheUp(int MaxValue)
        {
            return true;
        }
        /// <summary>
        /// 增加医嘱
        /// </summary>
        public bool m_blnAddNew(clsBIHOrder objOrder)
        {
            clsBIHPatientInfo objBIH = m_frmInput.m_ctlPatient.m_objPatient;
            // New orders start at status 0. The detail control decides whether this is a sub-order
            // add (IFPARENTID 0) or a parent (IFPARENTID 1).
            objOrder.m_intStatus = 0;

            if (m_frmInput.m_ctlOrderDetail.IsSubOrder)
            {
                objOrder.m_intIsSubOrderAdd = 1;
                objOrder.m_intIFPARENTID_INT = 0;
            }
            else
            {
                objOrder.m_intIFPARENTID_INT = 1;
            }

            string strNewID = "";

            long lngRes = 0;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclAddNewOrder(out strNewID, objOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objBIH);
            objDcl.Dispose();
            objDcl = null;
            // The returned ID is stored on the form before the success test, so m_strPreOrderID is
            // overwritten even when the add fails.
            m_frmInput.m_strPreOrderID = strNewID;
            if (lngRes > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 成组加医嘱
        /// </summary>
        public long m_lngAddNewOrderByGroup(out string[] p_strRecordIDArr, ArrayList p_RecordArr)
        {
            // Passes the grouped records straight to the data layer with the global hospital enum
            // and the current patient. The data layer's result code is returned unchanged, and the
            // ID array comes from its out value.
            clsBIHPatientInfo objBIH = m_frmInput.m_ctlPatient.m_objPatient;
            long lngRes = 0;

            p_strRecordIDArr = null;

            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclAddNewOrderByGroup(out p_strRecordIDArr, p_RecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objBIH);
            objDcl.Dispose();
            objDcl = null;

            return lngRes;
        }

        /// <summary>
        /// 根据医嘱ID查询医嘱
        /// </summary>
        public long m_lngGetOrderByOrderIDs(string m_strORDERID_CHR, out clsBIHOrder[] m_objOrder)
        {

            long lngRes = 0;
            m_objOrder = null;
            Inf_clsBIHOrderService objService = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return lngRes;
        }

        /// <summary>
        /// 停止所有可停止医嘱和 审核停止提交医嘱
        /// </summary>
        /// <param name="p_strRegisterID">住院流水号</param>
        /// <param name="p_strHandlersID">经手人ID</param>
        /// <param name="p_strHandlers">经手人</param>
        public bool m_lngStopANDAuditingOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers)
        {
            long lngRes = 0;
            Inf_clsBIHOrderInterface objClient = null;
            try
            {
                // The remote interface takes the principal and the global hospital ID along with
                // the registration and handler details.
                objClient = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                lngRes = objClient.m_lngStopANDAuditingOrderByRegID(objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers
                , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderInterface )操作异常，" + exc.Message);
            }
            finally
            {
                if (objClient != null)
                {
                    objClient = null;
                }
            }

            if (lngRes > 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// 停止所有医嘱
        /// </summary>
        /// <param name="p_strRegisterID">住院流水号</param>
        /// <param name="p_strHandlersID">经手人ID</param>
        /// <param name="p_strHandlers">经手人</param>
        /// <param name="p_DicDef">请款标志</param>
        public bool m_lngStopAllOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            long lngRes = 0;

            // This overload stops orders through clsDcl_InputOrder and reports success only for a
            // positive result code.
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclStopAllOrderByRegID(p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef);
            objDcl.Dispose();
            objDcl = null;

            if (lngRes > 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }


        /// <summary>
        /// 停止所有可停止医嘱（停止医嘱执行时间不从数据库 获取）
        /// </summary>
        /// <param name="p_strRegisterID">住院流水号</param>
        /// <param name="m_gdicOrderDefTime">存储已执行的医嘱</param>
        /// <param name="p_strHandlersID">经手人ID</param>
        /// <param name="p_strHandlers">经手人</param>
        /// <param name="p_DicDef">请款标志</param>
        public bool m_lngStopAllOrderByRegID(string p_strRegisterID, Dictionary<string, DateTime> m_gdicOrderDefTime, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            long lngRes = 0;

            // This overload uses clsDcl_CommitOrder and passes the caller's per-order stop times,
            // keyed by order ID. The stop execution time therefore comes from the caller rather
            // than the database.
            clsDcl_CommitOrder objDcl = new clsDcl_CommitOrder();
            lngRes = objDcl.m_lngDclStopAllOrderByRegID(p_strRegisterID, m_gdicOrderDefTime, p_strHandlersID, p_strHandlers, p_DicDef);
            objDcl.Dispose();
            objDcl = null;

            if (lngRes > 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// 获取医嘱停止标志
        /// </summary>
        /// <param name="m_arrOrders">医嘱ID</param>
        /// <param name="m_dtOrderSign">停止子医嘱,停止医嘱等操作标志位</param>
        public long m_lngGetOrderStopSign(string[] m_arrOrders, out DataTable m_dtOrderSign)
        {
            long lngRes = 0;
            m_dtOrderSign = null;

            // Thin pass-through. The DataTable of stop flags and the result code come straight
            // from the data layer, and the table starts as null.
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            lngRes = objDcl.m_lngDclGetOrderStopSign(m_arrOrders, out m_dtOrderSign);
            objDcl.Dispose();
            objDcl = null;

            return lngRes;
        }

        public bool m_blnAddNew(clsBIHOrder[] arrOrder)
        {
            // A null or empty array is treated as nothing to save and returns true.
            if (arrOrder == null || arrOrder.Length == 0) return true;

            for (int i = 0; i < arrOrder.Length; i++) arrOrder[i].m_intStatus = 0;

            string strParentID = "";
            string strNewID = "";
            long lngRes = 0;
            clsBIHPatientInfo objBIH = m_frmInput.m_ctlPatient.m_objPatient;

            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();

            // Only the first order goes through the full add path; it acts as the parent of the
            // batch.
            lngRes = objDcl.m_lngDclAddNewOrder(out strNewID, arrOrder[0], clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objBIH);
            objDcl.Dispose();
            objDcl = null;

            if (lngRes > 0)
            {
                // The parent ID is read from the first order's m_strOrderID after the add call,
                // not from strNewID.
                strParentID = arrOrder[0].m_strOrderID;
            }
            else
            {
                return false;
            }

            // Each remaining order is tied to that parent and created on its own data object. With
            // three orders, orders 1 and 2 both receive order 0's ID as parent.
            for (int k = 1; k < arrOrder.Length; k++)
            {
                arrOrder[k].m_strParentID = strParentID;
                clsDcl_InputOrder objDcl1 = new clsDcl_InputOrder();

                lngRes = objDcl1.m_lngDclCreateOrder(arrOrder[k]);
                objDcl1.Dispose();
                objDcl1 = null;
            }

            return true;

        }

        public bool ValidateInput(clsBIHOrder objOrder)
        {
            // Convenience overload for callers that do not need the parent flag.
            int intIsFather = 0;
            return ValidateInput(objOrder, out intIsFather);
        }

        /// <summary>
        /// 检查医嘱录入数据
        /// </summary>
        /// <param name="objOrder">医嘱</param>
        /// <param name="p_intIsFather">是否父医嘱</param>
        public bool ValidateInput(clsBIHOrder objOrder, out int p_intIsFather)
        {
            long lngRes = 0;
            p_intIsFather = 0;
            if (objOrder == null) return false;

            // When the frequency box is disabled, a missing frequency is filled with "15" instead
            // of being rejected. This guarantees a non-null frequency for the continuous-order
            // check further down.
            if (m_frmInput.m_ctlOrderDetail.m_txtExecuteFreq.Enabled)
            {
                if (objOrder.m_strExecFreqID == null || objOrder.m_strExecFreqID.Trim() == "")
                {
                    m_mthShowMessage("执行频率不能少!");
                    m_frmInput.m_ctlOrderDetail.m_txtExecuteFreq.Focus();
                    return false;
                }
            }
            else
            {
                if (objOrder.m_strExecFreqID == null || objOrder.m_strExecFreqID.Trim() == "")
                {
                    objOrder.m_strExecFreqID = "15";
                }
            }

            clsT_aid_bih_ordercate_VO objCate = null;
            // A missing dose type is rejected only when the category lookup succeeds and returns a
            // category whose usage view type is not 2. Categories with view type 2, or a failed
            // lookup, let it pass.
            if (objOrder.m_strDosetypeID == null || objOrder.m_strDosetypeID.Trim() == "")
            {
                lngRes = m_objInputOrder.m_lngGetAidOrderCateByID(objOrder.m_strOrderDicCateID, out objCate);
                if (lngRes > 0 && objCate != null && objCate.m_intUSAGEVIEWTYPE != 2)
                {
                    m_mthShowMessage("用药方式不能少!");
                    m_frmInput.m_ctlOrderDetail.m_txtDosageType.Focus();
                    return false;
                }
            }

            if (objOrder.m_strOrderDicID == null || objOrder.m_strOrderDicID.Trim() == "")
            {
                m_mthShowMessage("医嘱录入数据不合法,请刷新后重新输入!");
                m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                return false;
            }

            bool blnIsParent, blnIsSub;
            // The form reports whether this order is a parent, and the caller gets 1 through
            // p_intIsFather in that case, 0 otherwise.
            m_frmInput.TheChangedOrderParentOrSub(objOrder, out blnIsParent, out blnIsSub);
            if (blnIsParent)
            {
                p_intIsFather = 1;
            }

            // Applies only when a continuous-frequency ID is configured and the order uses it. The
            // start time may be at most six hours earlier than now. With now at 14:00, a start of
            // 08:00 passes and 07:59 is rejected.
            if (m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim() != "" && objOrder.m_strExecFreqID.Trim() == m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim())
            {
                if (objOrder.m_dtStartDate < DateTime.Now.AddHours(-6))
                {
                    m_mthShowMessage("开始时间最多比当前时间前6小时！");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 附加处方

        private void m_mthRefreshOtherBillInfo()
        {
            // Rebuilds the attached-bill list from scratch, one entry per medicine order in
            // m_arlOrder. The static Cate_tag is reset before the category lookups run.
            m_arlOtherBillInfo.Clear();
            clsBIHOrder[] arrAllOrders = m_frmInput.m_arlOrder.ToArray();
            clsOrderDicCates.Cate_tag = false;
            for (int i = 0; i < arrAllOrders.Length; i++)
            {
                if (clsOrderDicCates.IsMedOrder(arrAllOrders[i].m_strOrderDicCateID))
                {
                    clsBIHOrderCate objCate = clsOrderDicCates.m_objGetCate(arrAllOrders[i].m_strOrderDicCateID);
                    clsOtherBillInfo objNewInfo = new clsOtherBillInfo();
                    objNewInfo.m_objOrder = arrAllOrders[i];
                    objNewInfo.m_objOrderCate = objCate;
                    objNewInfo.m_objService = m_objService;
                    objNewInfo.m_ParentForm = m_frmInput;
                    // Each entry keeps the order, its category, the service and the form with its
                    // controller, so the bill UI opened later can work back against this form.
                    objNewInfo.m_ParentForm.objController = m_frmInput.objController;
                    m_arlOtherBillInfo.Add(objNewInfo);
                }
            }
            // The label shows the entry count, and the add-bills button is enabled only when at
            // least one medicine order exists.
            this.m_frmInput.m_lblOtherBill.Text = "附加单据(" + m_arlOtherBillInfo.Count.ToString() + ")";
            if (m_arlOtherBillInfo.Count > 0)
            {
                this.m_frmInput.m_btnAddBills.Enabled = true;
            }
            else
            {
                this.m_frmInput.m_btnAddBills.Enabled = false;
            }
        }

        public void m_ctxOtherBill_Popup(ContextMenu objMenu)
        {
            // The static patient is set before the menu is built, so every bill entry shows data
            // for the current patient.
            clsOtherBillInfo.s_objPatient = this.m_frmInput.m_ctlPatient.m_objPatient;
            objMenu.MenuItems.Clear();
            for (int i = 0; i < m_arlOtherBillInfo.Count; i++)
            {
                // The text is the one-based position, a tab, then the entry's ToString. An item is
                // checked when that bill already has attached orders.
                string strText = (i + 1).ToString() + "\t" + m_arlOtherBillInfo[i].ToString();

                MenuItem objItem = new MenuItem(strText);
                objItem.Checked = (m_arlOtherBillInfo[i].AttachOrderCount > 0);
                objItem.Click += new EventHandler(objItem_Click);
                // The item's Index equals its position in m_arlOtherBillInfo, and objItem_Click
                // relies on that to map the click back to the entry.
                objItem.Index = i;
                objMenu.MenuItems.Add(objItem);
            }
        }

        private void objItem_Click(object sender, EventArgs e)
        {
            MenuItem objSender = sender as MenuItem;
            if (objSender == null) return;
            int i = objSender.Index;
            // The bounds check covers a list that was rebuilt with fewer entries after the menu
            // was shown.
            if (i >= 0 && i < this.m_arlOtherBillInfo.Count)
            {
                clsOtherBillInfo objInfo = m_arlOtherBillInfo[i];
                // Form and controller are set again before showing the UI, so the entry points at
                // the current form even if it was built for an earlier one.
                objInfo.m_ParentForm = this.m_frmInput;
                objInfo.m_ParentForm.objController = this.m_frmInput.objController;
                objInfo.m_mthShowUI(m_frmInput.LoginInfo);
            }
        }

        public void m_lblOtherBill_Click(object sender, EventArgs e)
        {
            // The menu opens only when there are entries. It is placed inside the label at the
            // label's own X location, and any display exception is swallowed.
            if (m_arlOtherBillInfo.Count > 0)
            {
                try
                {
                    m_frmInput.m_ctxOtherBill.Show(m_frmInput.m_lblOtherBill, new System.Drawing.Point(m_frmInput.m_lblOtherBill.Location.X, 0));
                }
                catch
                {
                }
            }
        }
        #endregion
        #region 显示不同的颜色
        public void m_mthSetGridRowColor(int intType, int intStatus, int intRow)
        {
            //根据医嘱状态进行检查
            System.Drawing.Color objBackColor, objForeColor;
            // The form chooses back and fore colours from execute type and status, and a fresh
            // style is assigned to the whole row.
            m_frmInput.m_mthGetColorByStatus(intType, intStatus, out objBackColor, out objForeColor);
            DataGridViewCellStyle defStyle = new DataGridViewCellStyle();
            defStyle.ForeColor = objForeColor;
            defStyle.BackColor = objBackColor;
            m_frmInput.m_dtvOrder.Rows[intRow].DefaultCellStyle = defStyle;
        }

        public void m_mthRefreshGridColor()
        {
            try
            {
                // Assumes grid row i shows m_arlOrder[i]. Any exception, such as a row index past
                // the grid's rows, is swallowed and the remaining rows keep their old colours.
                for (int i = 0; i < m_frmInput.m_arlOrder.Count; i++)
                {

                    int intStatus = m_frmInput.m_arlOrder[i].m_intStatus;
                    int intExeType = m_frmInput.m_arlOrder[i].m_intExecuteType;
                    m_mthSetGridRowColor(intExeType, intStatus,
                                        i);
                }

            }
            catch { }
        }
        #endregion

        private bool IsHaveSonOrder(string p_strOrderID)
        {
            clsBIHOrder[] objOrderArr = null;
            long lngRes = 0;
            clsDcl_CommitOrder objDcl = new clsDcl_CommitOrder();
            // True only when the query succeeds and returns at least one order whose parent is
            // p_strOrderID.
            lngRes = objDcl.m_lngDclGetOrderByParentID(p_strOrderID, out objOrderArr);
            objDcl.Dispose();
            objDcl = null;
            if (lngRes > 0 && objOrderArr != null && objOrderArr.Length != 0)
                return true;
            return false;
        }
        public bool PassConOrder(string p_strFreqID)
        {
            bool blnRes = true;
            // For the configured continuous frequency, dosage, use and get units must all read 小时.
            // The checks stop at the first failure, so the user sees one warning. For example, a
            // dosage unit of 小时 and a use unit of ml fails on the second check, and the get unit
            // is not looked at.
            if (m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim() != "" && (m_frmInput.m_objSpecateVo.m_strCONFREQID_CHR.Trim() == p_strFreqID.Trim()))
            {
                if (blnRes && m_frmInput.m_ctlOrderDetail.m_txtDosageUnit.Text.Trim() != "小时")
                {
                    MessageBox.Show("连续性医嘱剂量、用量、领量单位必须为“小时”!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blnRes = false;
                }
                if (blnRes && m_frmInput.m_ctlOrderDetail.m_txtUseUnit.Text.Trim() != "小时")
                {
                    MessageBox.Show("连续性医嘱剂量、用量、领量单位必须为“小时”!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blnRes = false;
                }
                if (blnRes && m_frmInput.m_ctlOrderDetail.m_txtGetUnit.Text.Trim() != "小时")
                {
                    MessageBox.Show("连续性医嘱剂量、用量、领量单位必须为“小时”!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blnRes = false;
                }
            }
            return blnRes;
        }

        public string DateTimeToString(DateTime dtValue)
        {

            // A value whose date is DateTime.MinValue's date gives an empty string. Other values
            // use a two-digit year with 24-hour time.
            if (dtValue.Date == DateTime.MinValue)
                return "";
            return dtValue.ToString("yy-MM-dd HH:mm");
        }

        public void m_mthRefreshGrid(int intRow)
        {
        }

        public bool m_blnExistCurrentOrder()
        {
            // True when any grid row is selected, regardless of which order it holds.
            if (m_frmInput.m_dtvOrder.SelectedRows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #region 显示提示

        private void m_mthShowMessage(string strMsg)
        {
            m_frmInput.m_mthShowMessage(strMsg);
        }

        #endregion

        #region 获得同组同名医嘱 -- p_SameOrdersArr
        /// <summary>
        /// 获得同组同名医嘱 -- p_SameOrdersArr
        /// </summary>
        /// <param name="p_strOrderID">医嘱ID</param>
        /// <param name="p_SameOrdersArr">查询到的医嘱</param>
        /// <returns>查询结果</returns>
        public long GetSameOrders(string p_strOrderID, out clsBIHOrder[] p_SameOrdersArr)
        {
            p_SameOrdersArr = new clsBIHOrder[0];
            return 0;
        }

        #endregion

        #region 同一张处方相同的频次、和用药方式
        private bool PassSameRecipeNO(clsBIHOrder p_objBIHOrder)
        {
            // Checks that every other saved or returned order in the same recipe group has the
            // same dose type and frequency as this one. A null order passes.
            if (p_objBIHOrder == null) return true;
            clsBIHOrder[] p_objBIHWorkArr = null;
            int[] p_intStatusArr = new int[1];
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            // Loads the patient's orders with a one-element status array left at its default of 0
            // and the given flags. If the load fails or returns null, the check passes.
            long lngRes = objDcl.m_lngDclGetOrderByPatient(p_objBIHOrder.m_strRegisterID,
                p_objBIHOrder.m_strPatientID, p_intStatusArr, false, 0, false, out p_objBIHWorkArr);
            objDcl.Dispose();
            objDcl = null;
            if (lngRes > 0 && p_objBIHWorkArr != null)
            {
                for (int i = 0; i < p_objBIHWorkArr.Length; i++)
                {
                    if (
                        (p_objBIHWorkArr[i].m_strOrderID != p_objBIHOrder.m_strOrderID)
                        && (p_objBIHWorkArr[i].m_intStatus == (int)enmBIHOrderStatus.保存 || p_objBIHWorkArr[i].m_intStatus == (int)enmBIHOrderStatus.退回)
                                 && p_objBIHWorkArr[i].m_intRecipenNo == p_objBIHOrder.m_intRecipenNo
                                 )
                    {
                        // One mismatch fails the whole check. For example, a saved sibling in
                        // recipe 2 with a different frequency makes an order in recipe 2 fail,
                        // while siblings with other statuses are ignored.
                        if (p_objBIHWorkArr[i].m_strDosetypeID != p_objBIHOrder.m_strDosetypeID
                                || p_objBIHWorkArr[i].m_strExecFreqID != p_objBIHOrder.m_strExecFreqID)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Puts delete, save, blank-out and sub back to enabled, along with the sample and check
        /// boxes. The stop command is left as it was.
        /// </summary>
        private void ResetButtonToEnable()
        {
            m_frmInput.m_cmdDelete.Enabled = true;
            m_frmInput.m_cmdSave.Enabled = true;
            m_frmInput.m_cmdBlankOut.Enabled = true;
            m_frmInput.m_cmdSub.Enabled = true;

            m_frmInput.m_ctlOrderDetail.m_txtSample.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtCheck.Enabled = true;
        }

        public void SetButtonToEnable()
        {
            // With no current order everything stays enabled after the reset. Otherwise the four
            // commands are disabled and re-enabled by status below.
            ResetButtonToEnable();
            if (m_frmInput.m_objCurrentOrderValue == null) return;
            m_frmInput.m_cmdSub.Enabled = false;
            m_frmInput.m_cmdDelete.Enabled = false;
            m_frmInput.m_cmdBlankOut.Enabled = false;
            m_frmInput.m_cmdSave.Enabled = false;

            #region 对状态进行灰化

            // Sub is allowed for saved and returned orders. A returned order with a non-empty
            // parent ID is a child, so sub stays disabled for it.
            if (m_frmInput.m_objCurrentOrderValue.m_intStatus == (int)enmBIHOrderStatus.保存)
            {
                m_frmInput.m_cmdSub.Enabled = true;
            }
            else if (m_frmInput.m_objCurrentOrderValue.m_intStatus == (int)enmBIHOrderStatus.退回)
            {
                m_frmInput.m_cmdSub.Enabled = true;
                if (m_frmInput.m_objCurrentOrderValue.m_strParentID != null)
                {
                    if (!m_frmInput.m_objCurrentOrderValue.m_strParentID.ToString().Trim().Equals(""))
                    {
                        m_frmInput.m_cmdSub.Enabled = false;
                    }
                }
            }
            switch (m_frmInput.m_objCurrentOrderValue.m_intStatus)
            {
                case (int)enmBIHOrderStatus.全忽略:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = false;
                    break;
                case (int)enmBIHOrderStatus.保存:
                    m_frmInput.m_cmdDelete.Enabled = true;
                    m_frmInput.m_cmdBlankOut.Enabled = true;
                    m_frmInput.m_cmdSave.Enabled = true;
                    break;
                case (int)enmBIHOrderStatus.提交:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = true;
                    m_frmInput.m_cmdSave.Enabled = true;
                    break;
                // An audited order can only be stopped when its execute type is 1. This method
                // never disables stop.
                case (int)enmBIHOrderStatus.审核:
                    //连续性医嘱可以停止
                    if (m_frmInput.m_objCurrentOrderValue.m_intExecuteType == 1)
                    {
                        m_frmInput.m_cmdStop.Enabled = true;
                    }
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = false;
                    break;
                case (int)enmBIHOrderStatus.存在:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = false;
                    break;
                case (int)enmBIHOrderStatus.执行:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = false;
                    break;
                // For a stopped order, blank-out is first disabled and then enabled again, so it
                // ends enabled along with save.
                case (int)enmBIHOrderStatus.停止:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = true;
                    m_frmInput.m_cmdBlankOut.Enabled = true;
                    break;
                case (int)enmBIHOrderStatus.取消:
                    m_frmInput.m_cmdDelete.Enabled = false;
                    m_frmInput.m_cmdBlankOut.Enabled = false;
                    m_frmInput.m_cmdSave.Enabled = false;
                    break;
                case (int)enmBIHOrderStatus.退回:
                    m_frmInput.m_cmdDelete.Enabled = true;
                    m_frmInput.m_cmdBlankOut.Enabled = true;
                    m_frmInput.m_cmdSave.Enabled = true;
                    break;
            }
            #endregion
            // The form-level blank-out switch overrides every status rule above; when it is off,
            // blank-out ends disabled whatever the status.
            if (!m_frmInput.m_blBlankOutControl)
            {
                m_frmInput.m_cmdBlankOut.Enabled = false;
            }
        }
    }
}
