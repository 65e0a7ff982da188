/*
 * Runs the doctor's inpatient order operations on the partial clsBIHOrderInputDomain controller:
 * voiding and deleting an order, saving new, child and changed orders, copying an order to the
 * clipboard, discharge and diagnosis-clearing calls, and clearing cached charge-pool tooltips.
 * Most operations read the patient, login details and option flags from the shared m_frmInput
 * form, and hand the database work to short-lived clsDcl_* service objects. Void and delete first
 * check the order's status and ask for confirmation. They then send orders with children through
 * clsDcl_InputOrder and other orders through clsDcl_CommitOrder, and reload the order list on
 * success. Saving picks one of three paths from m_frmInput.m_objCurrentOrder, and new top-level
 * orders go through lngAddNewNOSubOrder, which runs stock, special-medicine and restricted-item
 * checks before m_blnAddNew.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Doctor.Dict.Gui;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        /// <summary>
        /// Voids an order after status checks. A long-term order (execute type 1) can be voided
        /// only in status 3 or 6, and any other order only in status 2; in both cases the user must
        /// confirm the forced void. Other statuses show a message and stop. Nothing happens when
        /// m_blBlankOutControl is false or the order has attached bills. blnPrompt only decides
        /// whether an order with child orders first shows the frmConfirmOrderOperate dialog.
        /// </summary>
        public void m_mthBlankOutCurrentOrder(bool blnPrompt, jalmeDor.Ipd.ValueObject.clsBIHOrder BihOrder)
        {
            //判断当前医嘱能否作废
            if (!m_frmInput.m_blBlankOutControl)
                return;

            // Example: a long-term order in status 2 reaches the else-branch below and is rejected
            // with the stop-first message, while an order of any other execute type in status 2 is
            // offered the forced void.
            if (BihOrder.m_intExecuteType == 1) //长期医嘱
            {
                if (BihOrder.m_intStatus == 3 || BihOrder.m_intStatus == 6)
                {
                    if (MessageBox.Show("该医嘱已经执行，是否强制作废?",
                                                    "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {

                    m_mthShowMessage("长嘱只能先停止才能进行作废!");
                    return;

                }

            }
            else
            {
                if (BihOrder.m_intStatus == 2)
                {
                    if (MessageBox.Show("该医嘱已经执行，是否强制作废?",
                                                  "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    m_mthShowMessage("只有执行过的医嘱才能进行作废!");
                    return;
                }
            }
            //该医嘱有附加项，不能进行作废操作
            if (m_objInputOrder.m_blnExistAttchOrder(BihOrder.m_strOrderID))
            {
                // This return is silent: no message is shown and m_mthRefreshOtherBillInfo is not
                // called.
                return;
            }

            // lngRes stays 0 unless a service call assigns it, and any non-positive result is
            // treated as failure at the end.
            long lngRes = 0;
            if (blnPrompt)
            {
                // An order without children is voided as a one-element batch through
                // clsDcl_CommitOrder; an order with children goes through clsDcl_InputOrder, with
                // true as the second argument.
                if (!IsHaveSonOrder(BihOrder.m_strOrderID))
                {
                    List<String> arrLisOrder = new List<String>();
                    List<String> arrPacsOrder = new List<String>();
                    // An order is put in at most one interface list. It goes in the LIS list when
                    // its category matches the LIS category ID and the LIS interface is on;
                    // otherwise it goes in the PACS list when it has a part ID and the PACS
                    // interface is on. Both lists are passed to the service even when they are
                    // empty.
                    if (BihOrder.m_strOrderDicCateID == m_frmInput.m_objSpecateVo.m_strORDERCATEID_LIS_CHR && m_frmInput.blnLisInterFace)
                    {
                        arrLisOrder.Add(BihOrder.m_strOrderID);
                    }
                    else if (!string.IsNullOrEmpty(BihOrder.m_strPARTID_VCHR) && m_frmInput.blnPacsInterFace)
                    {
                        arrPacsOrder.Add(BihOrder.m_strOrderID);
                    }
                    clsDcl_CommitOrder objDcl_CommitOrder = new clsDcl_CommitOrder();
                    lngRes = objDcl_CommitOrder.m_lngDclBlankOutOrder(
                        new string[] { BihOrder.m_strOrderID },
                        m_frmInput.LoginInfo.m_strEmpID, m_frmInput.LoginInfo.m_strEmpName, null,
                        arrLisOrder, arrPacsOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    objDcl_CommitOrder.Dispose();
                    objDcl_CommitOrder = null;
                }
                else
                {
                    // The dialog shows the patient and order names. A result of 0 cancels the void
                    // before any service call.
                    frmConfirmOrderOperate m_frmUnitOrderOperate =
                        new frmConfirmOrderOperate("作废", BihOrder.m_strOrderID);
                    m_frmUnitOrderOperate.m_txbPatientName.Text = m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
                    m_frmUnitOrderOperate.m_txbOrderName.Text = BihOrder.m_strName;
                    m_frmUnitOrderOperate.ShowDialog();
                    if (m_frmUnitOrderOperate.m_intResult == 0)
                        return;

                    // An exception from the service is shown as a message and ends the method, so
                    // the status is not changed and the bill info is not refreshed.
                    try
                    {
                        clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                        lngRes = objInputOrder.m_lngDclBlankOutOrder(BihOrder.m_strOrderID, true, m_frmInput.LoginInfo.m_strEmpID, m_frmInput.LoginInfo.m_strEmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objInputOrder.Dispose();
                        objInputOrder = null;
                    }
                    catch (Exception e)
                    {
                        m_mthShowMessage(e.Message);
                        return;
                    }
                }
            }
            else
            {
                // Same routing as the prompted branch, but an order with children is voided
                // without the confirmation dialog.
                if (!IsHaveSonOrder(BihOrder.m_strOrderID))
                {
                    List<String> arrLisOrder = new List<String>();
                    List<String> arrPacsOrder = new List<String>();
                    if (BihOrder.m_strOrderDicCateID == m_frmInput.m_objSpecateVo.m_strORDERCATEID_LIS_CHR && m_frmInput.blnLisInterFace)
                    {
                        arrLisOrder.Add(BihOrder.m_strOrderID);
                    }
                    else if (!string.IsNullOrEmpty(BihOrder.m_strPARTID_VCHR) && m_frmInput.blnPacsInterFace)
                    {
                        arrPacsOrder.Add(BihOrder.m_strOrderID);
                    }
                    clsDcl_CommitOrder objDcl_CommitOrder = new clsDcl_CommitOrder();
                    lngRes = objDcl_CommitOrder.m_lngDclBlankOutOrder(
                        new string[] { BihOrder.m_strOrderID },
                        m_frmInput.LoginInfo.m_strEmpID, m_frmInput.LoginInfo.m_strEmpName, null,
                        arrLisOrder, arrPacsOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    objDcl_CommitOrder.Dispose();
                    objDcl_CommitOrder = null;
                }
                else
                {
                    try
                    {
                        clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                        lngRes = objInputOrder.m_lngDclBlankOutOrder(BihOrder.m_strOrderID, true, m_frmInput.LoginInfo.m_strEmpID, m_frmInput.LoginInfo.m_strEmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objInputOrder.Dispose();
                        objInputOrder = null;
                    }
                    catch (Exception e)
                    {
                        m_mthShowMessage(e.Message);
                        return;
                    }
                }
            }
            // Only a positive result counts as success. Setting status -1 marks the passed-in
            // object as voided before m_mthLoadOrderList reloads the list.
            if (lngRes > 0)
            {
                BihOrder.m_intStatus = -1;//作废的医嘱
                m_mthLoadOrderList();
            }
            else
            {
                m_mthShowMessage("作废医嘱失败!");
            }
            // Runs after both success and failure, but not after any of the earlier returns.
            m_mthRefreshOtherBillInfo();
        }

        /// <summary>
        /// 出院
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_blnOutHjalriria"></param>
        /// <returns></returns>
        internal long m_lngOutHjalriria(string p_strRegisterID, int intflag, out bool p_blnOutHjalriria)
        {
            // Returns the service's result code unchanged. intflag is passed through as is, and
            // p_blnOutHjalriria carries whatever m_lngDclOutHjalriria sets.
            long m_lngRes = 0;
            p_blnOutHjalriria = false;
            clsDcl_InputOrder objDclBihInputSvc = new clsDcl_InputOrder();
            m_lngRes = objDclBihInputSvc.m_lngDclOutHjalriria(p_strRegisterID, intflag, out p_blnOutHjalriria);
            objDclBihInputSvc.Dispose();
            objDclBihInputSvc = null;
            return m_lngRes;
        }

        /// <summary>
        /// 出院撤销清除诊断
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <returns></returns>
        public long m_lngDeleteDisease_gy(string strRegisterID)
        {
            // Passes the register ID to clsDclBihLeaHos, disposes the service object and returns
            // its result code.
            long lngRes = 0;
            clsDclBihLeaHos objLeaHos = new clsDclBihLeaHos();
            lngRes = objLeaHos.m_lngDclDeleteDisease(strRegisterID);
            objLeaHos.Dispose();
            objLeaHos = null;
            return lngRes;
        }

        /// <summary>
        /// 删除指定的医嘱
        /// </summary>
        public void m_mthDeleteCurrentOrder(bool blnPrompt, jalmeDor.Ipd.ValueObject.clsBIHOrder BihOrder)
        {
            //判断当前医嘱能否删除 // 0-新开,1-提交,7-退回，5-已转抄，

            if (BihOrder.m_intStatus != 0 && BihOrder.m_intStatus != 7 && BihOrder.m_intStatus != 1 && BihOrder.m_intStatus != 5)
            {
                // Any other status, for example 2 or 3, is rejected here with a warning naming the
                // order, before any confirmation is asked.
                MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 只有新开，退回，提交，和转抄三种状态的医嘱可以删除医嘱！", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each allowed status has its own Yes/No confirmation, and only one of the four checks
            // can match; answering No ends the method with no change.
            if (BihOrder.m_intStatus == 0)
            {
                if (MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 该医嘱是新开的医嘱，是否删除?", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }

            if (BihOrder.m_intStatus == 7)
            {
                if (MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 该医嘱是退回的医嘱，是否删除?", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }
            if (BihOrder.m_intStatus == 1)
            {
                if (MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 该医嘱是已提交的医嘱，是否删除?", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }
            if (BihOrder.m_intStatus == 5)
            {
                if (MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 该医嘱是已转抄的医嘱，是否删除?", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }
            //该医嘱有附加项，不能进行删除操作
            if (m_objInputOrder.m_blnExistAttchOrder(BihOrder.m_strOrderID))
            {
                // Unlike voiding, attached bills do not block deletion outright: answering Yes
                // goes on with the delete, and No stops it.
                if (MessageBox.Show(" {当前医嘱：" + BihOrder.m_strName + "} 此医嘱有附加单据，请先删除附加单据！", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                { }
                else
                {
                    return;
                }
            }

            // Routing mirrors the void. Orders without children are deleted as a one-element batch
            // through clsDcl_CommitOrder, orders with children through clsDcl_InputOrder with
            // true, and blnPrompt only adds the confirmation dialog for the latter.
            long lngRes = 0;
            if (blnPrompt)
            {
                if (!IsHaveSonOrder(BihOrder.m_strOrderID))
                {
                    clsDcl_CommitOrder m_objCommitOrder = new clsDcl_CommitOrder();
                    lngRes = m_objCommitOrder.m_lngDclDeleteOrder(
                        new string[] { BihOrder.m_strOrderID });
                    m_objCommitOrder.Dispose();
                    m_objCommitOrder = null;
                }
                else
                {
                    // A dialog result of 0 cancels the delete before any service call.
                    frmConfirmOrderOperate m_frmUnitOrderOperate =
                        new frmConfirmOrderOperate("删除", BihOrder.m_strOrderID);
                    m_frmUnitOrderOperate.m_txbPatientName.Text = m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
                    m_frmUnitOrderOperate.m_txbOrderName.Text = BihOrder.m_strName;
                    m_frmUnitOrderOperate.ShowDialog();
                    if (m_frmUnitOrderOperate.m_intResult == 0)
                        return;

                    // A service exception is shown and ends the method without reloading the list
                    // or refreshing the bill info.
                    try
                    {
                        clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                        lngRes = objInputOrder.m_lngDclDeleteOrder(BihOrder.m_strOrderID, true);
                        objInputOrder.Dispose();
                        objInputOrder = null;
                    }
                    catch (Exception e)
                    {
                        m_mthShowMessage(e.Message);
                        return;
                    }
                }
            }
            else
            {
                // Without a prompt this branch calls the same delete methods, with no confirmation
                // dialog for child orders.
                if (!IsHaveSonOrder(BihOrder.m_strOrderID))
                {
                    clsDcl_CommitOrder objDcl_CommitOrder = new clsDcl_CommitOrder();
                    lngRes = objDcl_CommitOrder.m_lngDclDeleteOrder(
                        new string[] { BihOrder.m_strOrderID });
                    objDcl_CommitOrder.Dispose();
                    objDcl_CommitOrder = null;
                }
                else
                {
                    try
                    {
                        clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                        lngRes = objInputOrder.m_lngDclDeleteOrder(BihOrder.m_strOrderID, true);
                        objInputOrder.Dispose();
                        objInputOrder = null;
                    }
                    catch (Exception e)
                    {
                        m_mthShowMessage(e.Message);
                        return;
                    }
                }
            }
            // A positive result reloads the order list; otherwise a failure message is shown. The
            // bill info is refreshed in both cases.
            if (lngRes > 0)
            {
                m_mthLoadOrderList();
            }
            else
            {
                m_mthShowMessage("删除医嘱失败!");
            }
            m_mthRefreshOtherBillInfo();
        }

        /// <summary>
        /// Returns -1 when there is no current order or any exception occurs, otherwise 0. The
        /// current order is placed on the clipboard only when its parent ID is non-blank, so an
        /// order with a null or whitespace parent ID returns 0 without copying. The false argument
        /// means the data does not stay on the clipboard after the application exits.
        /// </summary>
        public long m_lngAddCurrentOrderToClipBoard()
        {
            try
            {
                if (!m_blnExistCurrentOrder())
                    return -1;
                if (m_frmInput.m_objCurrentOrder.m_strParentID != null
                    && m_frmInput.m_objCurrentOrder.m_strParentID.Trim() != "")
                {
                    Clipboard.SetDataObject(m_frmInput.m_objCurrentOrder, false);
                }

                return 0;
            }
            catch
            {
                return -1;
            }
        }
        public long m_lngIfIsGroupOrder()
        {
            try
            {

                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Saves the order being edited. p_intResult is set to -1 when the upper-limit check, a
        /// save or a change fails. The ID of each saved order is appended to the caller's
        /// m_arrOrderId. One of three paths is chosen from m_frmInput.m_objCurrentOrder; if none
        /// matches, nothing is saved, but the input is still reset at the end.
        /// </summary>
        public void m_mthSave(out int p_intResult, ref List<string> m_arrOrderId)
        {
            p_intResult = 0;
            // p_blnFlash is the success flag passed by ref to the save helpers, which set it false
            // when the order was not saved.
            bool p_blnFlash = true;

            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo m_objPatient = m_frmInput.m_ctlPatient.m_objPatient;
            // Without a patient nothing is saved, p_intResult stays 0 and focus moves to the
            // patient control.
            if (m_objPatient == null)
            {
                m_mthShowMessage("请先指定病人!");
                m_frmInput.m_ctlPatient.Focus();
                return;
            }

            jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderGroupService m_objOrderGroup = new clsDcl_GetSvcObject().m_GetOrderGroupSvcObject();
            long lngRes = -1;
            jalmeDor.Ipd.ValueObject.clsBIHOrder objReturnOrder = null;
            // When the upper-limit control is on, CheckTheUp is given the result of getMaxValue. A
            // false answer ends the save with -1 before any order is built.
            if (m_frmInput.m_blUpControl)
            {
                int maxvalue = 0;
                maxvalue = this.getMaxValue();
                bool flag = true;
                flag = CheckTheUp(maxvalue);
                if (!flag)
                {
                    p_intResult = -1;
                    return;
                }
            }
            lngRes = -1;
            objReturnOrder = null;
            if (m_frmInput.m_objCurrentOrder == null) //保存新开的医嘱：加上父医嘱
            {

                #region chk

                String[] sCheckOrderID = null;
                String[] sCheckOrderName = null;
                // The check control's Tag holds comma-separated part IDs and its text holds the
                // matching names. Example: Tag "A,B" with text "X,Y" gives two orders, A with X
                // and B with Y. A null Tag, or a Tag with no comma, takes the single-order path.
                if (m_frmInput.m_ctlOrderDetail.m_txtCheck.Tag != null)
                {
                    sCheckOrderID = m_frmInput.m_ctlOrderDetail.m_txtCheck.Tag.ToString().Split(",".ToCharArray());
                    sCheckOrderName = m_frmInput.m_ctlOrderDetail.m_txtCheck.Text.Trim().Split(",".ToCharArray());
                }
                if (sCheckOrderID == null || sCheckOrderID.Length <= 1)
                {
                    #region 单检查项

                    // m_objGetOrder builds the order from the form. A null result means the form
                    // did not produce an order, and the method returns with p_intResult still 0.
                    jalmeDor.Ipd.ValueObject.clsBIHOrder objOne = m_frmInput.m_objGetOrder(null);
                    if (objOne == null)
                    {
                        return;
                    }

                    // In nurse view, the order type is forced to 2 before saving.
                    if (m_frmInput.m_intNursesView == 1)
                    {
                        objOne.m_intOrderType = 2;
                    }
                    lngAddNewNOSubOrder(ref objOne, ref p_blnFlash);
                    m_arrOrderId.Add(objOne.m_strOrderID);
                    if (!p_blnFlash)
                    {
                        p_intResult = -1;
                        return;
                    }
                    objReturnOrder = objOne;

                    #endregion
                }
                else
                {
                    #region 多检查项

                    // Each part ID gets its own order, built fresh from the form, with that part's
                    // ID and, when the name list is long enough, its name. The loop stops at the
                    // first failed save, so orders saved earlier stay saved and their IDs stay in
                    // m_arrOrderId.
                    for (int i = 0; i < sCheckOrderID.Length; i++)
                    {
                        jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = m_frmInput.m_objGetOrder(null);
                        if (objOrder == null)
                        {
                            return;
                        }
                        if (m_frmInput.m_intNursesView == 1)
                        {
                            objOrder.m_intOrderType = 2;
                        }
                        objOrder.m_strPARTID_VCHR = sCheckOrderID[i];
                        // When there are fewer names than IDs, the later orders keep whatever part
                        // name m_objGetOrder gave them.
                        if (sCheckOrderName.Length > i)
                        {
                            objOrder.m_strPARTNAME_VCHR = sCheckOrderName[i];
                        }
                        lngAddNewNOSubOrder(ref objOrder, ref p_blnFlash);
                        if (!p_blnFlash)
                        {
                            p_intResult = -1;
                            return;
                        }
                        m_arrOrderId.Add(objOrder.m_strOrderID);
                        // objReturnOrder ends up as the last order saved, and only that order goes
                        // to the drug safety check below.
                        objReturnOrder = objOrder;
                    }
                    #endregion
                }
                #endregion
            }
            else if (m_frmInput.m_objCurrentOrder.m_strParentID.Trim() != ""
                && m_frmInput.m_objCurrentOrder.m_strOrderID.Trim() == ""
                && (m_frmInput.m_objCurrentOrder.m_intStatus == 0
                || m_frmInput.m_objCurrentOrder.m_intStatus == 7)
                )//保存新开的医嘱：挂在现存的医嘱下,只有新开或退回的医嘱才允许保存
            {
                // This path adds a child order under an existing parent. The current order has a
                // parent ID but no order ID yet and is in status 0 or 7, and m_objGetSubOrder
                // builds the new order.
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = m_frmInput.m_objGetSubOrder(null);
                if (objOrder == null)
                {
                    return;
                }
                if (m_frmInput.m_intNursesView == 1)
                {
                    objOrder.m_intOrderType = 2;
                }
                lngAddNewSubOrder(ref objOrder, ref p_blnFlash);
                m_arrOrderId.Add(objOrder.m_strOrderID);
                if (!p_blnFlash)
                {
                    p_intResult = -1;
                    return;
                }
                objReturnOrder = objOrder;
            }
            else if (m_frmInput.m_objCurrentOrder != null
                && m_frmInput.m_objCurrentOrder.m_strOrderID != null
                && (!(m_frmInput.m_objCurrentOrder.m_intStatus != 0
                    && m_frmInput.m_objCurrentOrder.m_intStatus != 1
                    && m_frmInput.m_objCurrentOrder.m_intStatus != 5
                    && m_frmInput.m_objCurrentOrder.m_intStatus != 7) ||
                    (m_frmInput.m_objCurrentOrder.m_intStatus == 2 && m_frmInput.m_objCurrentOrder.m_intExecuteType == 1)))
            {
                // The third path edits an existing order in status 0, 1, 5 or 7, or a long-term
                // order in status 2. m_objGetChangedOrder updates the current order object itself,
                // and an empty parent ID marks it as a parent order.
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = m_frmInput.m_objCurrentOrder;
                //修改保存的医嘱
                bool blnIsParent = false;
                if (objOrder.m_strParentID == "")
                {
                    blnIsParent = true;
                }
                m_frmInput.m_objGetChangedOrder(ref objOrder, blnIsParent);
                // m_objGetChangedOrder can set the reference to null, which ends the save with -1
                // and p_blnFlash false.
                if (objOrder == null)
                {
                    p_blnFlash = false;
                    p_intResult = -1;
                    return;
                }
                // If p_blnFlash is false after lngChangedOrder, the save ends with -1 and the ID
                // is not added.
                lngChangedOrder(ref objOrder, ref p_blnFlash, false, m_objPatient);
                if (!p_blnFlash)
                {
                    p_intResult = -1;
                    return;
                }
                m_arrOrderId.Add(objOrder.m_strOrderID);
                objReturnOrder = objOrder;
            }
            #region  点击保存药物成功后，如果需要对当前药物进行安全检查
            // The drug safety check runs only when that option is on and the last saved order is a
            // medicine with a non-empty drug code. It receives the drug code and the order name.
            if (m_frmInput.m_blnUseDTHLYY)
            {
                if (objReturnOrder != null && objReturnOrder.m_blnMedinceFlag)
                {
                    string strDrugCode = objReturnOrder.m_strMEDICINEID_CHR;
                    if (strDrugCode != string.Empty)
                    {
                        jalmeDor.Ums.Interface.clsUseMedSafe_Sellanor.m_mthConfirm_DMMed(strDrugCode, objReturnOrder.m_strName);
                    }
                }
            }
            #endregion
            // Clearing the current order makes the next save take the new-order path. The detail
            // control then restarts input and focus returns to the order name box.
            m_frmInput.m_objCurrentOrder = null;
            m_mthRefreshOtherBillInfo();
            m_frmInput.m_ctlOrderDetail.m_mthStartInput();
            m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
        }

        /// <summary>
        /// 刷新计费池界面
        /// </summary>
        /// <param name="m_arrChangeOrderID"></param>
        public void lngRefreshChargePool(List<string> m_arrChangeOrderID)
        {
            // i holds the list count and length is the index, so each changed order ID, trimmed,
            // is removed from the tooltip cache. Example: IDs " 12" and "34" remove the keys "12"
            // and "34".
            for (int i = m_arrChangeOrderID.Count, length = 0; length < i; length++)
            {
                m_htbToolTip.Remove(m_arrChangeOrderID[length].ToString().Trim());
            }

            // Runs the grid's cell-click handler again, with null sender and arguments, while the
            // tooltip list is visible, so it works against the cache with these entries removed.
            if (m_frmInput.m_lsvToolTip.Visible)
            {
                m_frmInput.m_dtvOrder_CellMouseClick(null, null);
            }
        }

        /// <summary>
        /// 保存新开的医嘱到数据库
        /// </summary>
        /// <param name="objOrder"></param>
        public void lngAddNewNOSubOrder(ref jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder, ref bool p_blnFlash)
        {
            // SetTheOrderSpecial adjusts the order first, so every later check sees the adjusted
            // values. The quantity check runs only when m_blnSelfMedNoCheckstorage returns false;
            // a failed check returns focus to the order name and sets p_blnFlash false.
            m_frmInput.m_ctlOrderDetail.SetTheOrderSpecial(ref objOrder);
            if (!m_blnSelfMedNoCheckstorage())
            {
                //判断开药是否小于某个特定数目
                if (!m_blChcekOpcurrentgross(ref objOrder))
                {
                    m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                    p_blnFlash = false;
                    return;
                }
            }
            // For a special medicine with registration on, a register record is filled and shown
            // in frmSMR. Cancel aborts the save with p_blnFlash false. Otherwise the dialog's
            // series ID is kept in m_lngSpecialRecord and linked to the saved order later.
            if (m_frmInput.m_blnSpecialMedRegister && m_frmInput.m_ctlOrderDetail.m_blnIsSpecialMed)
            {
                jalmeDor.Ipd.ValueObject.clsSpecialMedRegister_VO m_objTemp = new clsSpecialMedRegister_VO();
                // The area ID and name come from the creation-area box's Tag and text through
                // Convert.ToString. Bed, admission number, name, sex, age and diagnosis are taken
                // from the patient control's text boxes.
                m_objTemp.m_strCREATEAREAID_CHR = Convert.ToString(m_frmInput.m_txtCREATEAREA.Tag);

                m_objTemp.m_strCREATEAREANAME_VCHR = Convert.ToString(m_frmInput.m_txtCREATEAREA.Text);

                m_objTemp.m_strBEDCODE_CHR = m_frmInput.m_ctlPatient.m_txtBedNo.Text;

                m_objTemp.m_strINPATIENTID_CHR = m_frmInput.m_ctlPatient.m_txtInHjalririaNo.Text;

                m_objTemp.m_strPATIENTID_CHR = m_frmInput.m_ctlPatient.m_objPatient.m_strPatientID;

                m_objTemp.m_strLASTNAME_VCHR = m_frmInput.m_ctlPatient.m_txtName.Text;

                m_objTemp.m_strSEX_CHR = m_frmInput.m_ctlPatient.m_txtSex.Text;

                m_objTemp.m_strAGE_VCHR = m_frmInput.m_ctlPatient.m_txtAge.Text;

                m_objTemp.m_strDIAGNOSE_VCHR = m_frmInput.m_ctlPatient.m_txtDiagnose.Text;

                m_objTemp.m_strMEDNAME_VCHR = m_frmInput.m_ctlOrderDetail.m_txtOrderName.Text;

                m_objTemp.m_strDOCTORID_VCHR = m_frmInput.LoginInfo.m_strEmpID;

                m_objTemp.m_strDOCTORNAME_VCHR = m_frmInput.LoginInfo.m_strEmpName;

                m_objTemp.m_strDOCTORNO_CHR = m_frmInput.LoginInfo.m_strEmpNo;


                m_frmInput.frmSMR.SMRvo = m_objTemp;
                if (m_frmInput.frmSMR.ShowDialog() == DialogResult.Cancel)
                {
                    p_blnFlash = false;
                    return;
                }

                m_frmInput.m_lngSpecialRecord = m_frmInput.frmSMR.m_lngSeriesID;
            }
            // Four system parameters are read for the current hjalriria ID. innerhosp is matched
            // against the codes below, __yblimit equal to "1" turns on the restricted-item
            // prompts, and the two pay-type lists are split on semicolons.
            string innerhosp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string __yblimit = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ArrayList alPaytype = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");//医保病人付费类型代码(多个用;分割)
            ArrayList alBaoHuPaytype = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            Dictionary<string, string[]>
                ddlResult = new Dictionary<string, string[]>(); //<医保限制收费项目ID，<医嘱ID，医保限制收费项目限制数量，医嘱数量>>

            // Restricted-item handling runs in two cases. The hjalriria parameter must be one of
            // the four listed codes and the patient's pay type must be in the first
            // semicolon-separated list. Or the pay type must be in the second list, whatever the
            // hjalriria parameter.
            if (((innerhosp == "007" || innerhosp == "005" || innerhosp == "027" || innerhosp == "022") &&
                (alPaytype.Contains(m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID))) ||
                alBaoHuPaytype.Contains(m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID))
            {
                // m_state 1 makes this order get the single restriction prompt. The state is then
                // reset to 0, so the prompt does not repeat for later orders until something sets
                // it to 1 again.
                if (m_frmInput.m_state == 1)
                {
                    if (__yblimit == "1")
                    {
                        // Only Yes opens frmLimitnumber, seeded with m_dmlGet converted by
                        // Convert.ToInt32, the unit and the dictionary name. An OK result stores
                        // the entered quantity in limitNum. No and Cancel both continue without
                        // changing limitNum.
                        DialogResult dlg = MessageBox.Show("【" + objOrder.m_strName.ToString() + "】为医保限制项目,限【" + objOrder.limitdrug.ToString() + "】病人使用,该病人是否符合标准?",
                         "云HIS", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dlg == DialogResult.Yes)
                        {
                            frmLimitnumber frm = new frmLimitnumber();
                            frm.num = Convert.ToInt32(objOrder.m_dmlGet);
                            frm.danwei = objOrder.m_strGetunit;
                            frm.mingcheng = objOrder.m_strDicName;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                objOrder.limitNum = int.Parse(frm.sum);
                            }
                        }
                    }
                    else
                    {
                        // With prompts off, limitNum is taken straight from m_dmlGet.
                        objOrder.limitNum = Convert.ToInt32(objOrder.m_dmlGet);
                    }
                    m_frmInput.m_state = 0;
                }
                // The pending restricted charge items are looked up in one query by their IDs. A
                // missing or empty result is only logged, and the dictionary is cleared either
                // way.
                if (m_frmInput.m_dicYBLimitResult.Count > 0)
                {
                    clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                    DataTable dtChargeitemYBLimit = null;

                    objDcl.m_lngGetChargeItemYBLimit(m_frmInput.m_dicYBLimitResult.Keys.ToList(), out dtChargeitemYBLimit);
                    if (dtChargeitemYBLimit == null || dtChargeitemYBLimit.Rows.Count == 0)
                    {
                        new jalmeDor.Pub.Utility.clsLogText().LogError("查询医保限制收费项目信息失败！");
                    }
                    else
                    {
                        foreach (KeyValuePair<string, int> pair in m_frmInput.m_dicYBLimitResult)
                        {
                            string strItemid = pair.Key;
                            // Each item ID is matched with a filter on itemid_chr, and an ID with
                            // no row is skipped. Example: keys "A" and "B" with a row only for "A"
                            // produce one entry.
                            DataRow[] drItemYBLimits = dtChargeitemYBLimit.Select("itemid_chr='" + strItemid + "'");
                            if (drItemYBLimits.Length == 0)
                            {
                                continue;
                            }
                            DataRow drItemYBLimit = drItemYBLimits[0];
                            // iNum starts as the order quantity. It is replaced by the user's
                            // figure, which is also written to limitNum, when the prompt ends with
                            // Yes and then OK.
                            int iNum = Convert.ToInt32(objOrder.m_dmlGet);

                            if (__yblimit == "1")
                            {
                                DialogResult dlg = MessageBox.Show(string.Format("【{0}】为医保限制项目,限【{1}】使用,该患者是否符合标准?", drItemYBLimit["itemname_vchr"], drItemYBLimit["yblimitdesc_vchr"]),
                                "医保限制项目提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (dlg == DialogResult.Yes)
                                {
                                    frmLimitnumber frm = new frmLimitnumber();
                                    frm.num = iNum;
                                    frm.danwei = drItemYBLimit["unit"].ToString();
                                    frm.mingcheng = drItemYBLimit["itemname_vchr"].ToString();
                                    frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        objOrder.limitNum = iNum = int.Parse(frm.sum);
                                    }
                                }
                            }
                            // The first entry for an item ID is kept. Its value holds the order
                            // dictionary ID, the item's count from m_dicYBLimitResult and iNum,
                            // all as strings.
                            if (!ddlResult.ContainsKey(strItemid))
                            {
                                ddlResult.Add(strItemid,
                                    new string[] { objOrder.m_strOrderDicID, m_frmInput.m_dicYBLimitResult[strItemid].ToString(), iNum.ToString() });
                            }
                        }
                    }
                    // Clearing here keeps these items from being applied to the next order saved.
                    m_frmInput.m_dicYBLimitResult.Clear();
                }


            }

            // The steps below run only if m_blnAddNew reports success, and they identify the saved
            // order by m_strPreOrderID.
            if (m_blnAddNew(objOrder))
            {
                //医嘱保存完以后需要更新
                if (m_frmInput.m_blnSpecialMedRegister && m_frmInput.m_ctlOrderDetail.m_blnIsSpecialMed)
                {
                    clsDcl_InputOrder objMedOrder = new clsDcl_InputOrder();
                    // Links the frmSMR series ID to the saved order's ID.
                    long lngResult = objMedOrder.m_lngDclUpdateSpecialOrder(m_frmInput.frmSMR.m_lngSeriesID, m_frmInput.m_strPreOrderID);
                    objMedOrder.Dispose();
                    objMedOrder = null;
                }
                // The clinical-pathway module is notified only when the feature flag is on, the
                // hjalriria enum matches this one value, and the patient's pathway status is "1".
                if (m_frmInput.m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.江苏常州中医医院 && m_frmInput.m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                {
                    // The pathway record copies the order's group number, parent flag, dictionary
                    // and category IDs, execute type, dose, total quantity and usage fields as
                    // strings. It is passed along with the doctor ID, the register ID and the
                    // admission count.
                    jalmeDor.Ums.Interface.clsClinicalPath objClinicalPath = new jalmeDor.Ums.Interface.clsClinicalPath();
                    jalmeDor.Base.ValueObject.clsClinicalPath_VO objVo = new jalmeDor.Base.ValueObject.clsClinicalPath_VO();
                    objVo.m_strOrderid = m_frmInput.m_strPreOrderID;
                    objVo.m_strGroupid = objOrder.m_intRecipenNo.ToString(); //组号
                    objVo.m_strIsmainorder = objOrder.m_intIFPARENTID_INT.ToString(); //主医嘱
                    objVo.m_strOrdercode = objOrder.m_strOrderDicID; //医嘱代码
                    objVo.m_strOrdertype = objOrder.m_strOrderDicCateID; //医嘱类型
                    objVo.m_strValidday = objOrder.m_intExecuteType.ToString();
                    objVo.m_strOrdername = objOrder.m_strName; //医嘱名称
                    objVo.m_strDrugspec = objOrder.m_strSpec; //药物规格
                    objVo.m_strDosage = objOrder.m_dmlDosage.ToString(); //摄入量
                    objVo.m_strDosageunit = objOrder.m_strDosageUnit; //摄入量单位
                    objVo.m_strAmount = objOrder.m_dmlUse.ToString(); //总量
                    objVo.m_strAmountunit = objOrder.m_strUseunit; //总量单位
                    objVo.m_strDrugusage = objOrder.m_strDosetypeID; //药物用法
                    objVo.m_strUsagefrequency = objOrder.m_strExecFreqID; //执行频率
                    objClinicalPath.m_LoaderExtraOrderFrm(
                        m_frmInput.LoginInfo.m_strEmpID, //医生ID
                        m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID,    //病人ID
                        m_frmInput.m_ctlPatient.m_objPatient.m_intInTimes.ToString(),//住院次数
                        objClinicalPath.GetAddOrderInfo(objVo), "");
                }

                //保存医保限制收费项目数据
                if (ddlResult.Count > 0)
                {
                    // Each restricted item is saved with its own call, passing m_strPreOrderID,
                    // the order dictionary ID, the item ID, the limit count and the quantity.
                    foreach (KeyValuePair<string, string[]> pair in ddlResult)
                    {
                        clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                        objDcl.m_lngSaveYBLimitResult(m_frmInput.m_strPreOrderID, pair.Value[0], pair.Key, pair.Value[1], pair.Value[2]);
                    }
                }
            }



        }
    }
}
