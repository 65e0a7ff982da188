/*
 * Handles stopping, restoring and doctor signing of inpatient orders shown in the m_dtvOrder grid,
 * and checks whether orders may be deleted or voided; each grid row's Tag holds a clsBIHOrder.
 * Stop and restore follow the same chain. A check method gathers the selected orders, widened to
 * rows that share a selected recipe number, and builds refusal text. The user confirms by password
 * dialog or yes/no box, depending on m_blStopTipControl, and m_objDomain writes the change. On
 * success the in-memory orders are edited, their rows are redrawn through m_objGetDataViewRow, and
 * m_mthRefreshSameReqNoColor recolours the grid. The delete and void check methods only return
 * messages and order lists, and m_mthFillApplyInfo fills an imaging apply record from the current
 * patient.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.ValueObject;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

using Ums = jalmeDor.Ums.Interface;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 事件

        /// <summary>
        /// 停止医嘱
        /// </summary>
        internal void m_lngStopOrder()
        {
            // With nothing selected the user is told, and no checks or dialogs follow.
            if (m_dtvOrder.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When m_blnNursesOptionClik returns true, the stop ends here without any message from
            // this method.
            if (m_blnNursesOptionClik())
                return;
            string m_strMessage;
            ArrayList m_arrOrderSameNo;
            // Builds the refusal text and the widened order list. Any non-blank text blocks the
            // stop for the whole selection, so one unqualified order cancels it for all.
            this.m_blComfirmStopOrderMessage(out m_strMessage, out m_arrOrderSameNo);
            if (!m_strMessage.Trim().Equals(""))
            {
                MessageBox.Show(m_strMessage, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty widened list ends the stop silently.
            if (m_arrOrderSameNo.Count <= 0)
                return;
            bool QueStop = false;

            string m_strDoctorID = "";
            string m_strDoctorName = "";
            // With m_blStopTipControl set, the stopping doctor is whoever passes the password
            // dialog, which is seeded with the global login's employee number and name. Otherwise
            // it is the form's logged-in user after a yes/no box. Cancelling the dialog returns,
            // and answering No leaves QueStop false, which skips everything below.
            if (m_blStopTipControl == true)
            {
                frmVerifyEmpByPwd objfrmVerifyEmpByPwd = new frmVerifyEmpByPwd(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName);
                if (objfrmVerifyEmpByPwd.ShowDialog() == DialogResult.OK)
                {
                    m_strDoctorID = objfrmVerifyEmpByPwd.m_StrEmpID;
                    m_strDoctorName = objfrmVerifyEmpByPwd.m_StrEmpName;
                    QueStop = true;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("确认进行停止操作吗?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    m_strDoctorID = base.LoginInfo.m_strEmpID;
                    m_strDoctorName = base.LoginInfo.m_strEmpName;
                    QueStop = true;
                }
            }
            //点击了确认按钮
            if (QueStop)
            {
                //选中的医嘱Id
                string[] m_strOrderIds = new string[m_arrOrderSameNo.Count];
                // Both arrays are index-aligned with m_arrOrderSameNo. This one is filled only
                // under the clinical path condition; otherwise its entries stay null.
                string[] m_strclinOrderIds = new string[m_arrOrderSameNo.Count];

                //取得医嘱Id
                ArrayList selOecordIdAL = new ArrayList();
                for (int i = 0; i < m_arrOrderSameNo.Count; i++)
                {
                    m_strOrderIds[i] = ((clsBIHOrder)m_arrOrderSameNo[i]).m_strOrderID;
                    selOecordIdAL.Add(m_strOrderIds[i]);
                    // Same three-part condition as the clinical path branch further down, so
                    // clinical order IDs are collected only when that branch will use them.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BingZhang && m_blnUseLCLJ && this.m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                        m_strclinOrderIds[i] = ((clsBIHOrder)m_arrOrderSameNo[i]).m_strCLINORDERID;
                }
                //长嘱
                long longMedOrderChoose = -1;
                // Passed as null to m_lngStopOrderByDefTime on both branches.
                Dictionary<int, decimal> adjustQty = null;
                if (m_intMedFlag == 0)
                {
                    List<clsStopPutMedInf_VO> pharmacyPutMedInfoList = null;
                    List<clsStopPutMedInf_VO> notDrugPutMedInfoList = null;
                    //询问框
                    if (longMedOrderChoose > 0 && (pharmacyPutMedInfoList != null || notDrugPutMedInfoList != null))
                    {
                        // The prompt lists each entry's ToString() on its own line and ends with a
                        // continue question; answering No abandons the stop before any time is
                        // chosen.
                        string message = string.Empty;
                        if (notDrugPutMedInfoList != null)
                        {
                            message += "以下医嘱药房尚未摆药：\n";
                            for (int i = 0, count = notDrugPutMedInfoList.Count; i < count; i++)
                            {
                                message = message + notDrugPutMedInfoList[i].ToString() + "      \n";
                            }
                            message += "\n";
                        }
                        if (!string.IsNullOrEmpty(message))
                        {
                            message += "是否继续?";
                            System.Windows.Forms.DialogResult result = MessageBox.Show(message, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.No)
                                return;
                        }
                    }
                }
                // frmSelectBox, given the first order, mode 1 and the current time, lets the user
                // pick the stop time. Any answer other than Yes abandons the stop.
                frmSelectBox objTime = new frmSelectBox(((clsBIHOrder)m_arrOrderSameNo[0]), 1, System.DateTime.Now);
                System.DateTime m_datStopDate = System.DateTime.Now;
                if (objTime.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    // Formatting to minutes and parsing back drops seconds and milliseconds, e.g.
                    // 08:30:45.120 becomes 08:30:00.
                    m_datStopDate = System.DateTime.Parse(objTime.m_datValue.ToString("yyyy-MM-dd HH:mm"));
                }
                else return;
                // Every order's stop time must be no earlier than its m_dtExecutedate. The first
                // order that fails this aborts the whole stop before anything is written.
                foreach (clsBIHOrder vo in m_arrOrderSameNo)
                {
                    //停嘱时间小于执行发送时间时，弹出提示
                    if (m_datStopDate < vo.m_dtExecutedate)
                    {
                        MessageBox.Show("停止时间不能小于执行发送时间！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                clsDcl_InputOrder clsServer = new clsDcl_InputOrder();
                DateTime dtmOperationDateTime = DateTime.Now;
                // The server time is fetched first; a negative result aborts before any write.
                long lngRes = clsServer.m_lngGetCurrentTime(out dtmOperationDateTime);
                clsServer = null;
                if (lngRes < 0)
                {
                    MessageBox.Show("获取系统时间有误！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Seconds are dropped the same way as for the stop time.
                dtmOperationDateTime = System.DateTime.Parse(dtmOperationDateTime.ToString("yyyy-MM-dd HH:mm"));//去掉秒位
                // Reset so the success check below passes only if one of the branches actually
                // runs the stop.
                lngRes = -1;

                // The clinical path branch runs only for this hjalriria, with the path option on
                // and path status "1". Orders are stopped only if the path module returns exactly
                // "true"; any other reply leaves lngRes at -1, so the grid is not updated.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BingZhang && m_blnUseLCLJ && this.m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                {
                    #region 临床路径停嘱调用


                    jalmeDor.Ums.Interface.clsClinicalPath clsCP = new jalmeDor.Ums.Interface.clsClinicalPath();
                    // The path module gets the login employee ID, the register ID, the admission
                    // count as text, and order info built from both ID arrays; the "true" argument
                    // is passed as given.
                    string resultHXStopOrder = clsCP.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID,
                        this.m_ctlPatient.m_objPatient.m_strRegisterID,
                        this.m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                        clsCP.GetDelOrderInfo(m_strOrderIds, m_strclinOrderIds), "true");
                    if (resultHXStopOrder == "true")
                        lngRes = m_objDomain.m_lngStopOrderByDefTime(m_strOrderIds, m_strDoctorID, m_strDoctorName, adjustQty, m_datStopDate);
                    else
                        MessageBox.Show("临床路径停嘱失败！");
                    #endregion
                }
                else
                    lngRes = m_objDomain.m_lngStopOrderByDefTime(m_strOrderIds, m_strDoctorID, m_strDoctorName, adjustQty, m_datStopDate);


                // On success the matching rows are updated in place instead of being reloaded.
                // Each gets status 3, a finish date equal to the chosen stop time, a stop date
                // from the local clock, and the confirming doctor as stopper.
                if (lngRes > 0)
                { //停止成功
                    MessageBox.Show("操作成功!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    for (int i = 0; i < m_dtvOrder.Rows.Count; i++)
                    {
                        // selOecordIdAL holds the IDs of the widened list, so unselected rows that
                        // share a recipe number are updated too.
                        if (selOecordIdAL.Contains(((clsBIHOrder)m_dtvOrder.Rows[i].Tag).m_strOrderID))
                        {
                            clsBIHOrder vo = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                            vo.m_intStatus = 3;
                            vo.m_dtFinishDate = m_datStopDate;
                            vo.m_dtStopdate = System.DateTime.Now;
                            vo.m_strStoperID = m_strDoctorID;
                            vo.m_strStoper = m_strDoctorName;
                            // Redraws the row; the third argument is the row's 1-based number.
                            m_objDomain.m_objGetDataViewRow(vo, m_dtvOrder.Rows[i], i + 1);
                        }
                    }

                    // Recolours the grid after the status changes.
                    m_objDomain.m_mthRefreshSameReqNoColor();
                } //end 停止成功

            }
        }

        /// <summary>
        /// 恢复医嘱
        /// </summary>
        internal void m_mthStopOrderRecover()
        {
            List<clsBIHOrder> orders = null;
            string message = string.Empty;
            // Splits the selection into restorable orders and text naming the orders that cannot
            // be restored.
            this.m_mthStopOrderCanRecover(out orders, out message);
            // 弹出恢复提示框
            if (!string.IsNullOrEmpty(message))
            {
                // With refusal text and no restorable orders, the text is shown with 没有可恢复医嘱
                // appended. With some restorable orders it is shown with OK/Cancel, and OK
                // restores only the restorable ones.
                if (orders == null || orders.Count == 0)
                {
                    MessageBox.Show(message + "\n没有可恢复医嘱", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DialogResult result = MessageBox.Show(message, "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.Cancel)
                        return;
                    if (result == DialogResult.OK)
                    {
                        this.m_mthRecoverOrder(orders);
                    }
                }
            }
            else
            {
                // With no refusal text, an empty or null list means nothing was selected or every
                // Tag was skipped; otherwise restoring proceeds without an extra prompt.
                if (orders == null || orders.Count == 0)
                {
                    MessageBox.Show("没有可恢复医嘱", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.m_mthRecoverOrder(orders);
                }
            }
        }

        /// <summary>
        /// 查询选中的可恢复的医嘱
        /// </summary>
        /// <param name="p_lstOrder">医嘱</param>
        /// <param name="p_strMessage">消息</param>
        internal void m_mthStopOrderCanRecover(out List<clsBIHOrder> p_lstOrder, out string p_strMessage)
        {
            // Outputs are set first, so an empty selection returns a null list and an empty
            // message.
            p_lstOrder = null;
            p_strMessage = string.Empty;
            if (m_dtvOrder.SelectedRows == null || m_dtvOrder.SelectedRows.Count == 0)
                return;
            int selectCount = m_dtvOrder.SelectedRows.Count;
            clsBIHOrder vo = null;
            StringBuilder message = new StringBuilder();
            // 可以恢复的医嘱
            p_lstOrder = new List<clsBIHOrder>(selectCount);
            for (int i = 0; i < selectCount; i++)
            {
                // Rows whose Tag is not a clsBIHOrder are skipped without a message.
                vo = m_dtvOrder.SelectedRows[i].Tag as clsBIHOrder;
                if (vo == null)
                    continue;
                // Only status 3, the value the stop path assigns, is restorable. Status 6 is
                // reported as nurse audited, and every other status as not yet stopped.
                if (vo.m_intStatus == 3)
                {
                    p_lstOrder.Add(vo);
                }
                else if (vo.m_intStatus == 6)
                {
                    message.Append("停嘱:"); message.Append(vo.m_strName); message.Append(" 护士已审核\n");
                }
                else
                {
                    message.Append("医嘱:"); message.Append(vo.m_strName); message.Append(" 尚未停止\n");
                }
            }
            // The closing 不能恢复！ is added once, and only when at least one order was refused.
            if (message.Length > 0)
                message.Append("不能恢复！");
            // Shrinks capacity to the number of restorable orders, e.g. 5 selected with 2
            // restorable leaves capacity 2.
            p_lstOrder.TrimExcess();

            p_strMessage = message.ToString();
        }

        /// <summary>
        /// 恢复医嘱
        /// </summary>
        /// <param name="p_lstOrder">医嘱</param>
        internal void m_mthRecoverOrder(List<clsBIHOrder> p_lstOrder)
        {
            // A null or empty list does nothing.
            if (p_lstOrder == null || p_lstOrder.Count == 0)
                return;

            string strEMPID = "";
            string strEMPNAME = "";
            bool resultVerify = false;
            // Same confirmation switch as for stopping, except this password dialog is built
            // without a default employee and must return Yes rather than OK.
            if (m_blStopTipControl == true)
            {
                frmVerifyEmpByPwd frmverfy = new frmVerifyEmpByPwd();
                if (frmverfy.ShowDialog() == DialogResult.Yes)
                {
                    strEMPID = frmverfy.m_StrEmpID;
                    strEMPNAME = frmverfy.m_StrEmpName;
                    resultVerify = true;
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("确认进行恢复操作吗?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    strEMPID = base.LoginInfo.m_strEmpID;
                    strEMPNAME = base.LoginInfo.m_strEmpName;
                    resultVerify = true;
                }
            }
            if (!resultVerify)
                return;
            string[] m_strOrderIds = new string[p_lstOrder.Count];
            int i = 0;
            // Every order must have been stopped by the confirming employee. One order stopped by
            // someone else aborts the restore for all, before the backend is called.
            foreach (clsBIHOrder temp in p_lstOrder)
            {
                if (temp.m_strStoperID != strEMPID)
                {
                    MessageBox.Show("只能对自己的停嘱进行恢复！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                m_strOrderIds[i++] = temp.m_strOrderID;
            }
            //调用后台
            long lng_Res = m_objDomain.m_lngRecoverStopOrder(m_strOrderIds);
            // On success, only rows that are still selected and whose Tag is in the list are
            // reset. They get status 2, DateTime.MinValue for finish and stop dates, and an empty
            // stopper, then they are redrawn.
            if (lng_Res > 0)
            {
                MessageBox.Show("操作成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                foreach (DataGridViewRow row in this.m_dtvOrder.SelectedRows)
                {
                    clsBIHOrder vo = row.Tag as clsBIHOrder ;
                    // Contains compares against the Tag objects that m_mthStopOrderCanRecover put
                    // in the list.
                    if (vo != null && p_lstOrder.Contains(vo))
                    {
                        vo.m_intStatus = 2;
                        vo.m_dtFinishDate = DateTime.MinValue;
                        vo.m_dtStopdate = DateTime.MinValue;
                        vo.m_strStoperID = string.Empty;
                        vo.m_strStoper = string.Empty;
                        this.m_objDomain.m_objGetDataViewRow(vo, row, row.Index + 1);
                    }
                }
                m_objDomain.m_mthRefreshSameReqNoColor();
            }
            else
            {
                MessageBox.Show("操作失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 确认删除选中行的医嘱
        /// </summary>
        /// <param name="m_strMessage">返回选中行是否符合删除条件信息字符串</param>
        /// <param name="m_arrOrderSameNo">作废合并医嘱Id,同时返回选中行的医嘱所有儿子医嘱和选中医嘱</param>
        private void m_blComfirmDeleteMessage(out string m_strMessage, out ArrayList m_arrOrderSameNo)
        {
            string canNotDelOrder = "";//不能删除的医嘱,没有足够的权限
            string notDelOrder = "";//医嘱不能删除
            string stopOrderRelation = "";//预出院病人的出院医嘱不能删除

            // This first list comes from the grid as it stands and is used only to learn which
            // order IDs to reload.
            m_arrOrderSameNo = new ArrayList();
            //得到医嘱及其子医嘱
            m_arrOrderSameNo = this.getSelectRowItemWithSonForDelete();

            //重新取得所有选中医嘱，带从属医嘱，不包括子医嘱
            ArrayList selectOrderID = new ArrayList();
            // Collects each order ID once, even when rows repeat an ID.
            for (int i = 0; i < m_arrOrderSameNo.Count; i++)
            {
                string str = ((clsBIHOrder)m_arrOrderSameNo[i]).m_strOrderID;

                if (!selectOrderID.Contains(str))
                {
                    selectOrderID.Add(str);
                }
            }
            clsBIHOrder[] m_objOrders = null;
            //从数据库中重新加载医嘱表
            clsDcl_InputOrder objLogic = new clsDcl_InputOrder();
            // Reloads the orders by ID and redraws each matching row with the fresh data. It then
            // rebuilds the list from the grid, so the checks below judge stored status rather than
            // what the grid held before.
            objLogic.m_lngDclGetArrOrderByOrderID(selectOrderID, out m_objOrders);
            objLogic.Dispose();
            objLogic = null;
            if (m_objOrders != null && m_objOrders.Length != 0)
            {
                for (int i = 0; i < m_objOrders.Length; i++)
                {
                    clsBIHOrder vo = m_objOrders[i];
                    // The row found for the order ID is redrawn in place; its index plus one is
                    // the row number passed on.
                    DataGridViewRow m_dvgRow = GetTheGridRowByOrder(vo.m_strOrderID);
                    m_objDomain.m_objGetDataViewRow(vo, m_dvgRow, m_dvgRow.Index + 1);
                }
                // The list is rebuilt only when the reload returned orders; otherwise the first
                // list is kept.
                m_arrOrderSameNo = new ArrayList();
                m_arrOrderSameNo = this.getSelectRowItemWithSonForDelete();
            }

            // Recolouring runs whether or not the reload returned anything.
            m_objDomain.m_mthRefreshSameReqNoColor();

            m_strMessage = "";
            for (int i = 0; i < m_arrOrderSameNo.Count; i++)
            {
                clsBIHOrder voOrder = (clsBIHOrder)m_arrOrderSameNo[i];
                // An order passes the permission check if the user is its creator or responsible
                // doctor, or if m_blnChangeCreator is set. Other orders are listed under the
                // permission heading.
                if (voOrder.m_strCreatorID == base.LoginInfo.m_strEmpID ||
                    voOrder.m_strDOCTORID_CHR == base.LoginInfo.m_strEmpID || m_blnChangeCreator)
                {

                }
                else
                {
                    canNotDelOrder = canNotDelOrder + "\r\n  { " + voOrder.m_strName + " }";
                }

                // Statuses 0, 1 and 7 always pass the status check. Other statuses pass for types
                // 1, 2 and 7, and for types 3 to 5 unless the patient status check returns 2 or 3.
                // Every other type is refused.
                if (voOrder.m_intStatus == 0 || voOrder.m_intStatus == 1 || voOrder.m_intStatus == 7)
                {

                }
                else
                {

                    if (voOrder.m_intTYPE_INT == 3 || voOrder.m_intTYPE_INT == 4 || voOrder.m_intTYPE_INT == 5)
                    {
                        int intRetn = -1;
                        //判断当前病人是否为预出状态,预出院医嘱（出院计划医嘱）不允许删除
                        clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                        // The patient status is queried once for each order of type 3, 4 or 5
                        // whose status is outside 0, 1 and 7, not once per call.
                        objDcl.m_lngDclCheckPatientStatus(this.m_ctlPatient.m_objPatient.m_strRegisterID, out intRetn);
                        objDcl.Dispose();
                        objDcl = null;
                        if (intRetn == 2 || intRetn == 3)
                        {
                            stopOrderRelation = stopOrderRelation + "\r\n 预出院病人的出院医嘱不能删除！\r\n {" + voOrder.m_strName + "}";
                        }
                    }
                    else if (voOrder.m_intTYPE_INT == 1 || voOrder.m_intTYPE_INT == 2 || voOrder.m_intTYPE_INT == 7)
                    {

                    }
                    else
                    {
                        notDelOrder = notDelOrder + "\r\n  { " + voOrder.m_strName + " }";
                    }

                }
            }
            // Headings are prefixed only to non-blank lists, so a selection that passes every
            // check gives an empty message.
            if (!canNotDelOrder.Trim().Equals(""))
                canNotDelOrder = "\r\n 没有足够权限删除以下医嘱" + canNotDelOrder;
            if (!notDelOrder.Trim().Equals(""))
                notDelOrder = "\r\n 不能删除当前状态的医嘱" + notDelOrder;

            if (!string.IsNullOrEmpty(stopOrderRelation))
            {
                m_strMessage = canNotDelOrder + notDelOrder + stopOrderRelation;
            }
            else
            {
                m_strMessage = canNotDelOrder + notDelOrder;
            }
        }

        /// <summary>
        /// 确认作废选中行的医嘱
        /// </summary>
        /// <param name="m_strMessage">返回选中行是否符合删除条件信息字符串</param>
        /// <param name="m_arrOrderSameNo">选中的医嘱</param>
        private string m_blComfirmBlankOutMessage(out string m_strMessage, out ArrayList m_arrOrderSameNo, out System.Collections.Generic.List<string> p_glsMedOrderID, out System.Collections.Generic.List<string> p_glsNotMedOrderID)
        {
            // Returns text naming voidable orders that need attention, while m_strMessage carries
            // refusals; the caller also gets the widened order list.
            m_arrOrderSameNo = new ArrayList();

            m_arrOrderSameNo = this.getSelectRowItemWithSon();

            // p_glsNotMedOrderID is returned null on every path. p_glsMedOrderID gets the IDs
            // whose dictionary category matches any of three medicine categories from
            // m_objSpecateVo.
            p_glsMedOrderID = null;
            p_glsNotMedOrderID = null;
            m_strMessage = "";
            ArrayList m_arrOrderID = new ArrayList();
            p_glsMedOrderID = new System.Collections.Generic.List<string>(m_arrOrderSameNo.Count);

            string notDelOrder = "";
            string stopOrderRelation = "";

            for (int i = 0; i < m_arrOrderSameNo.Count; i++)
            {
                clsBIHOrder objOrder = ((clsBIHOrder)m_arrOrderSameNo[i]);
                m_arrOrderID.Add(objOrder.m_strOrderID);
                if (objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR ||
                    objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR ||
                    objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_CMH)
                    p_glsMedOrderID.Add(objOrder.m_strOrderID);
                // Statuses 0, 1, 2, 5 and 7 may be voided, and status 2 is also named in the
                // returned text. Any other status is refused under the long explanatory heading.
                if (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 1 || objOrder.m_intStatus == 5 || objOrder.m_intStatus == 7 || objOrder.m_intStatus == 2)
                {
                    if (objOrder.m_intStatus == 2)
                    {
                        stopOrderRelation = stopOrderRelation + "\r\n  { " + objOrder.m_strName + " }";
                    }
                }
                else
                {
                    notDelOrder = notDelOrder + "\r\n  { " + objOrder.m_strName + " }";
                }
            }
            if (!notDelOrder.Trim().Equals(""))
            {
                notDelOrder = "\r\n关于医嘱作废，只能作废如下医嘱：" +
                              "\r\n1、新开的医嘱。\r\n2、已提交的医嘱。" +
                              "\r\n3、退回的医嘱。\r\n4、已执行的临嘱。" +
                              "\r\n5、带药医嘱。" +
                              "\r\n6、仅执行了一次的长嘱。" +

                              "\r\n温馨提醒：以下医嘱不能作废：\r\n1、已执行两次或以上的长嘱。" +
                              "\r\n2、已核收标本或已出报告的检验医嘱。\r\n3、已停止的医嘱不能作废。" + notDelOrder;
            }

            m_strMessage = notDelOrder;

            // Charge checks run only when no order was refused for its status.
            if (m_strMessage == "")
            {
                List<clsBlankOrderMed_VO> arrOrderCount = null;
                // Fetches charge data for every ID in the widened list.
                long lng_Res = m_objDomain.m_lngGetOrderCharge(m_arrOrderID, out arrOrderCount);
                string message1 = "", message2 = string.Empty, message3 = string.Empty; ;

                // Each entry gets three checks. A charged entry with a positive amount and
                // non-zero charge status goes into message1, more than one execution goes into
                // message2, and m_intReturn of 1 goes into message3. E.g. m_intPstatus 1,
                // m_dclSumAmount 2 and m_intStatus 1 puts the name in message1.
                for (int i = 0; i < arrOrderCount.Count; i++)//医嘱数量
                {
                    if (arrOrderCount[i].m_intPstatus != 0)//需计费
                    {
                        if (arrOrderCount[i].m_dclSumAmount > 0)//有数量需退费
                        {

                            if (arrOrderCount[i].m_intStatus != 0)// 0  申请收费   1: 全退  2: 部分退
                            {
                                message1 = message1 + arrOrderCount[i].m_strName + "\r\n";
                            }
                        }
                    }
                    if (arrOrderCount[i].m_intExeTimes > 1)//执行了多次的长嘱
                    {
                        message2 = message2 + arrOrderCount[i].m_strName + "\r\n";

                    }
                    if (arrOrderCount[i].m_intReturn == 1)
                    {
                        message3 = message3 + arrOrderCount[i].m_strName + "\r\n";

                    }
                }
                if (message1 != "")
                    message1 = "已执行的医嘱，需要全部退费后才能作废\r\n" + message1;
                if (!string.IsNullOrEmpty(message2))
                    message2 = "执行了多次的长嘱不能作废\r\n" + message2;
                if (!string.IsNullOrEmpty(message3))
                    message3 = "有退药单未确认，请通知药房确认后再作废\r\n" + message3;
                
                // The messages are joined in the order repeated executions, refunds, returns, and
                // added both to m_strMessage and to the returned text.
                m_strMessage = m_strMessage + message2 + message1 + message3;
                stopOrderRelation = stopOrderRelation + message2 + message1 + message3;

            }

            return stopOrderRelation;
        }
        /// <summary>
        /// 确认停止选中行的医嘱
        /// </summary>
        /// <param name="m_strMessage">确认框中显示的停嘱信息</param>
        /// <param name="m_arrOrderSameNo">选中的医嘱</param>
        private void m_blComfirmStopOrderMessage(out string m_strMessage, out ArrayList m_arrOrderSameNo)
        {
            // Uses the recipe-number widening without the reload done for deletion.
            m_arrOrderSameNo = new ArrayList();
            m_arrOrderSameNo = this.getSelectRowItemWithSon();
            m_strMessage = "";
            string canNotDelOrder = "";
            string notDelOrder = "";
            for (int i = 0; i < m_arrOrderSameNo.Count; i++)
            {
                clsBIHOrder voOrder = (clsBIHOrder)m_arrOrderSameNo[i];
                // Without m_blCanChangeOrder, only the order's creator or responsible doctor may
                // stop it; with it, the permission check is skipped.
                if (!m_blCanChangeOrder)
                {
                    if (voOrder.m_strCreatorID == base.LoginInfo.m_strEmpID ||
                        voOrder.m_strDOCTORID_CHR == base.LoginInfo.m_strEmpID)
                    {

                    }
                    else
                    {
                        canNotDelOrder = canNotDelOrder + "\r\n  { " + voOrder.m_strName + " }";
                    }
                }
                // An order qualifies with execute type 1 and status 2 or 5, or with execute type 2
                // and status 5. Every other pair is refused, e.g. execute type 2 with status 2.
                if ((voOrder.m_intStatus == 2 || voOrder.m_intStatus == 5) && voOrder.m_intExecuteType == 1)
                {

                }
                else
                {
                    if (voOrder.m_intExecuteType == 2 && voOrder.m_intStatus == 5)
                    {

                    }
                    else
                        notDelOrder = notDelOrder + "\r\n  { " + voOrder.m_strName + " }";
                }
            }
            if (!canNotDelOrder.Trim().Equals(""))
                canNotDelOrder = "\r\n 没有足够权限处理以下医嘱" + canNotDelOrder;
            if (!notDelOrder.Trim().Equals(""))
                notDelOrder = "\r\n 只能对未停的长嘱进行此操作,以下医嘱不符合条件 " + notDelOrder;

            // Empty when every order qualifies, which m_lngStopOrder takes as leave to go on.
            m_strMessage = canNotDelOrder + notDelOrder;
        }
        /// <summary>
        /// 用于删除操作，获取选中医嘱及其同一级的父医嘱
        /// </summary>
        /// <returns>返回医嘱列表</returns>
        public ArrayList getSelectRowItemWithSonForDelete()
        {
            // Makes two passes: first the distinct recipe numbers of the selected rows are
            // collected as strings, then all grid rows are walked in display order.
            ArrayList arrAllVo = new ArrayList();
            ArrayList arrRecipen = new ArrayList();
            for (int j = 0; j < this.m_dtvOrder.SelectedRows.Count; j++)
            {
                clsBIHOrder vo = (clsBIHOrder)this.m_dtvOrder.SelectedRows[j].Tag;

                if (!arrRecipen.Contains(vo.m_intRecipenNo.ToString()))
                {
                    arrRecipen.Add(vo.m_intRecipenNo.ToString());
                }
            }
            //选择的医嘱标志
            bool selectedBit = true;
            //父医嘱标志
            bool blnFirstParentOrder = true;
            int intCurrentRecipenNo = -1;
            // A row is taken when its recipe number is among the selected ones and it is selected,
            // or when it has the current recipe number while blnFirstParentOrder holds. Taking a
            // row with m_intIFPARENTID_INT of 1 sets the flag, and a new recipe number clears it.
            // E.g. rows A (parent, selected), B and C of recipe 5 all come back; if only B is
            // selected, only B comes back.
            for (int j = 0; j < this.m_dtvOrder.RowCount; j++)
            {
                selectedBit = true;
                clsBIHOrder voView = (clsBIHOrder)this.m_dtvOrder.Rows[j].Tag;
                if (!this.m_dtvOrder.Rows[j].Selected)
                    selectedBit = false;
                if (voView.m_intRecipenNo == intCurrentRecipenNo & blnFirstParentOrder)
                {
                    selectedBit = true;
                }
                else if (!(voView.m_intRecipenNo == intCurrentRecipenNo))
                {
                    blnFirstParentOrder = false;
                }
                if (arrRecipen.Contains(voView.m_intRecipenNo.ToString()) & selectedBit)
                {
                    arrAllVo.Add(voView);
                    intCurrentRecipenNo = voView.m_intRecipenNo;
                    if (voView.m_intIFPARENTID_INT == 1)
                    {
                        blnFirstParentOrder = true;
                    }
                }
            }
            return arrAllVo;

        }

        /// <summary>
        /// 获取选中医嘱及其同一级的父医嘱
        /// </summary>
        /// <returns>返回医嘱列表</returns>
        public ArrayList getSelectRowItemWithSon()
        {
            ArrayList arrAllVo = new ArrayList();
            ArrayList arrRecipen = new ArrayList();
            // Tags are cast directly, so every selected row must carry a clsBIHOrder.
            for (int j = 0; j < this.m_dtvOrder.SelectedRows.Count; j++)
            {
                clsBIHOrder vo = (clsBIHOrder)this.m_dtvOrder.SelectedRows[j].Tag;

                if (!arrRecipen.Contains(vo.m_intRecipenNo.ToString()))
                {
                    arrRecipen.Add(vo.m_intRecipenNo.ToString());
                }
            }
            //选择的医嘱标志
            bool selectedBit = true;

            // Every grid row that shares a recipe number with any selected row is taken, in grid
            // order, selected or not; selectedBit is always true here. E.g. selecting one row of
            // recipe 7 returns every row of recipe 7.
            for (int j = 0; j < this.m_dtvOrder.RowCount; j++)
            {
                selectedBit = true;
                clsBIHOrder voView = (clsBIHOrder)this.m_dtvOrder.Rows[j].Tag;
                if (arrRecipen.Contains(voView.m_intRecipenNo.ToString()) & selectedBit)
                {
                    arrAllVo.Add(voView);
                }
            }
            return arrAllVo;

        }


        /// <summary>
        /// 医生签名事件
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">事件参数</param>
        public void m_mnuDoctorSign_Click(object sender, EventArgs e)//综合医嘱
        {
            if (m_dtvOrder.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string m_strEMPID = "";
            string m_strEMPNAME = "";

            // The password dialog must return Yes; any other result ends the handler without a
            // message.
            frmVerifyEmpByPwd frmverfy = new frmVerifyEmpByPwd();
            if (frmverfy.ShowDialog() == DialogResult.Yes)
            {
                m_strEMPID = frmverfy.m_StrEmpID;
                m_strEMPNAME = frmverfy.m_StrEmpName;
                // Only the first selected row is signed, and only by that order's responsible
                // doctor.
                if (!((clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag).m_strDOCTORID_CHR.Equals(m_strEMPID))
                {
                    MessageBox.Show("只能是本医嘱的医生进行签名!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    long lngRes = m_objDomain.m_mthCurrentOrderDoctorSign((clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag, m_strEMPID, m_strEMPNAME);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("签名成功!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ((clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag).SIGN_INT = 1;
                        // SIGN_INT was set to 1 just above, so the black text colour and the
                        // restored selection colour always apply after a successful sign.
                        clsBIHOrder vo = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
                        //医生签名后把签名颜色置位黑色
                        if (vo.SIGN_INT == 1)
                        {
                            m_dtvOrder.SelectedRows[0].DefaultCellStyle.ForeColor = Color.Black;
                            //医嘱选中颜色恢复
                            m_dtvOrder.DefaultCellStyle.SelectionForeColor = selectOldColor;
                        }
                        // Signature bytes on the order are decoded into a Bitmap shown in
                        // dtv_DOCTOR_SIGN. Without them the cell's value and null display are both
                        // cleared.
                        if (vo.SIGN_GRP != null && vo.SIGN_INT == 1)
                        {
                            MemoryStream ms = new MemoryStream(vo.SIGN_GRP);
                            Bitmap outBmp = new Bitmap(ms);
                            this.m_dtvOrder.SelectedRows[0].Cells["dtv_DOCTOR_SIGN"].Value = outBmp;
                            ms.Close();
                        }
                        else
                        {
                            this.m_dtvOrder.SelectedRows[0].Cells["dtv_DOCTOR_SIGN"].Style.NullValue = null;
                            m_dtvOrder.SelectedRows[0].Cells["dtv_DOCTOR_SIGN"].Value = null;

                        }
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// An empty handler means grid data errors raise no DataGridView default error dialog.
        /// </summary>
        private void m_dtvOrder_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        /// <summary>
        /// 填充影像申请信息
        /// </summary>
        /// <param name="objApplyVO"></param>
        private void m_mthFillApplyInfo(out jalmeDor.Pacs.ValueObject.clsApplyRecord objApplyVO)
        {
            // Builds a new record from the patient in m_ctlPatient. Age is computed by
            // clsCalculateAge from the stored age and the current time, the address is left empty,
            // the source system is set to 2, and the record is marked submitted.
            objApplyVO = new jalmeDor.Pacs.ValueObject.clsApplyRecord();
            //申请日期
            objApplyVO.m_datApplyDate = System.DateTime.Now;
            //地址
            objApplyVO.m_strAddress = "";
            //年龄
            objApplyVO.m_strAge = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(m_ctlPatient.m_objPatient.m_strAge.ToString(), System.DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            //就诊卡号
            objApplyVO.m_strCardNO = this.m_ctlPatient.m_objPatient.m_strPATIENTCARDID_CHR;
            //临床诊断
            objApplyVO.m_strDiagnose = this.m_ctlPatient.m_objPatient.m_strDiagnose;
            //送检医生姓名
            objApplyVO.m_strDoctorName = this.m_ctlPatient.m_objPatient.m_strDOCTOR_VCHR;
            //送检医生编号
            objApplyVO.m_strDoctorNO = this.m_ctlPatient.m_objPatient.m_strDOCTORNO_CHR;
            //送检医生ID
            objApplyVO.m_strDoctorID = this.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR;
            //姓名
            objApplyVO.m_strName = this.m_ctlPatient.m_objPatient.m_strPatientName;
            //性别
            objApplyVO.m_strSex = this.m_ctlPatient.m_objPatient.m_strSex;
            //电话
            objApplyVO.m_strTel = this.m_ctlPatient.m_objPatient.m_strHOMEPHONE_VCHR;
            //所属系统编号      
            objApplyVO.m_objAttachRelation.m_intSysFrom = 2;
            //科室ID
            objApplyVO.m_strDeptID = this.m_ctlPatient.m_objPatient.m_strDeptID;
            //病区名
            objApplyVO.m_strArea = this.m_ctlPatient.m_objPatient.m_strAreaName;
            //病区ID
            objApplyVO.m_strAreaID = this.m_ctlPatient.m_objPatient.m_strAreaID;
            //是否已经提交
            objApplyVO.m_intSubmitted = 1;
        }
        #endregion
    }
}
