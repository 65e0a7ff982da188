/*
 * Handles the context-menu actions on the inpatient order grid m_dtvOrder: batch amount changes,
 * stop-time edits, changing the ordering doctor, batch stopping, and opening bill, drug-info and
 * medication-safety views. Each handler reads the selected or current grid rows, whose Tag holds a
 * clsBIHOrder, and filters them by m_intStatus and other fields. It then asks the user through a
 * dialog and writes the change through a service object or m_objDomain. On success the grid is
 * refreshed, either by redrawing the affected rows through m_objDomain.m_objGetDataViewRow and
 * m_mthRefreshSameReqNoColor, or by reloading the whole list with m_mthLoadOrderList. Which
 * statuses count as editable, and whether the clinical-pathway or PASS routes run, depend on the
 * global m_enmHjalriria value and on flags of this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using PinkieControls;
using jalmeDor.Base.Global;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Ums.Interface;
using jalmeDor.Base.Global.Info;
using System.Reflection;
using jalmeDor.Med.Base.Gui;
#region 动态加载类
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
#endregion
namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 住院医生站医嘱录入界面
    /// </summary>
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        #region 右键菜单响应事件

        /// <summary>
        /// 批量改数量。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuCHNAGEAMOUNT_INT_Click(object sender, EventArgs e)
        {
            // Nothing is done unless at least one row is selected.
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                // When m_blnNursesOptionClik returns true, the handler stops before any order is
                // filtered or changed.
                if (m_blnNursesOptionClik())
                {
                    return;
                }
                #region 过滤可以修改的医嘱

                //要进行药库存查询药物医嘱
                System.Collections.ArrayList m_arlToMedicineStock = new System.Collections.ArrayList();
                System.Collections.ArrayList m_arlAllIDs = new System.Collections.ArrayList();

                // Keeps only orders that pass m_blUsePowerHander and have an editable status. For
                // example, a status-5 order is kept by the else branch but dropped for the one
                // enmHjalriria value tested here.
                for (int i = 0; i < m_dtvOrder.SelectedRows.Count; i++)
                {
                    clsBIHOrder objOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[i].Tag;
                    if (!m_blUsePowerHander(objOrder))
                    {
                        continue;
                    }
                    // For this hjalriria status 5 is not editable. Elsewhere status 5 is accepted
                    // too, which the comment below marks as finished items.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.滨州医学院附属医院)
                    {
                        if (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 1 || objOrder.m_intStatus == 7) //新开或提交
                        {
                            m_arlToMedicineStock.Add(objOrder);
                            m_arlAllIDs.Add(objOrder.m_strOrderID);
                        }
                    }
                    else
                    {
                        if (objOrder.m_intStatus == 0 || objOrder.m_intStatus == 1 || objOrder.m_intStatus == 5 || objOrder.m_intStatus == 7) //新开或提交 已经结束的项目允许修改
                        {
                            m_arlToMedicineStock.Add(objOrder);
                            m_arlAllIDs.Add(objOrder.m_strOrderID);
                        }
                    }
                }
                #endregion
                // An empty filtered list skips the dialog and goes straight to the "nothing to
                // modify" message.
                if (m_arlToMedicineStock.Count > 0)
                {
                    //有可修改项
                    frmSelectBox frmse = new frmSelectBox((int)(((clsBIHOrder)m_arlToMedicineStock[0]).m_dmlGet), (int)enmSelectKind.修改数量);
                    // The dialog is seeded with the first eligible order's m_dmlGet cast to int,
                    // so 2.5 shows as 2. Only DialogResult.Yes continues.
                    if (frmse.ShowDialog() == DialogResult.Yes)
                    {
                        System.Collections.ArrayList arlselected = new System.Collections.ArrayList();
                        int lngAttachTimes_INT = frmse.m_intATTACHTIMES_INT;
                        // Zero is rejected before anything is changed. No other range check is
                        // made on the entered value here.
                        if (lngAttachTimes_INT == 0)
                        {
                            MessageBox.Show("数量不能为 0 !,请修改");
                            return;
                        }

                        int counts = m_arlToMedicineStock.Count;
                        // Every eligible order gets the same new amount in memory before the
                        // server update. Orders in either medicine category
                        // (m_strORDERCATEID_MEDICINE_CHR or m_strMID_MEDICINE_CHR) are also
                        // collected for the stock check.
                        for (int i = 0; i < counts; i++)
                        {
                            (((clsBIHOrder)m_arlToMedicineStock[i])).m_dmlGet = decimal.Parse(lngAttachTimes_INT.ToString());
                            if (((clsBIHOrder)m_arlToMedicineStock[i]).m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR
                                || ((clsBIHOrder)m_arlToMedicineStock[i]).m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR)
                            {
                                arlselected.Add(((clsBIHOrder)m_arlToMedicineStock[i]));
                            }
                        }
                        System.Collections.ArrayList arl = null;
                        // Stock is queried only when at least one medicine order is present.
                        // Otherwise arl stays null and the shortage warning is skipped.
                        if (arlselected.Count > 0)
                        {
                            arl = m_arlGetMedicineStocks(arlselected);
                        }
                        string msg = "";
                        // The stock result is matched by m_strOrderID through Contains, so the
                        // names of the matching orders are listed, one per line, in the warning.
                        if (arl != null && arl.Count > 0)
                        {
                            clsBIHOrder tmpOrder = null;
                            for (int i = 0; i < m_arlToMedicineStock.Count; i++)
                            {
                                tmpOrder = ((clsBIHOrder)m_arlToMedicineStock[i]);
                                if (arl.Contains(tmpOrder.m_strOrderID))
                                {
                                    msg = msg + tmpOrder.m_strName + "\r\n";
                                }
                            }
                           
                            if (!msg.Trim().Equals(""))
                            {
                                msg = "以下医嘱药品药房库存不足，是否修改!\r\n" + msg;
                                // The default button is Button2 (No), so pressing Enter cancels
                                // the whole update.
                                if (MessageBox.Show(msg, "医嘱修改", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    return;
                            }
                            
                        }

                        clsBIHPatientInfo objTmpPatient = m_ctlPatient.m_objPatient;
                        clsDclBihLeaHos objservice = new clsDclBihLeaHos();
                        // All eligible orders go to the server, medicine or not, together with the
                        // enmHjalriria value and the patient. A result above 0 is success and -10
                        // means an order was already executed. Any other value shows no message.
                        long if_reload = objservice.m_lngDclUpdateOrderAmount(
                            (clsBIHOrder[])m_arlToMedicineStock.ToArray(typeof(clsBIHOrder)),
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                            objTmpPatient);
                        objservice.Dispose();
                        objservice = null;
                        if (if_reload > 0)
                        {
                            MessageBox.Show("更改成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // 向计费池发送消息。
                            List<string> l_lstConfOrderID = new List<string>();
                            // For each changed order, every order sharing its m_intRecipenNo is
                            // redrawn in its grid row and queued for the charge pool. An ID can be
                            // queued twice when two changed orders share a recipe number.
                            for (int i = 0; i < m_arlToMedicineStock.Count; i++)
                            {
                                System.Collections.ArrayList arlNoReq = GetTheSameNoOrders(((clsBIHOrder)m_arlToMedicineStock[i]).m_intRecipenNo);
                                for (int j = 0; j < arlNoReq.Count; j++)
                                {
                                    clsBIHOrder tmporder = ((clsBIHOrder)arlNoReq[j]);
                                    // The flag is reset to 0 on every order of the group before
                                    // the row is redrawn.
                                    tmporder.m_intMultiProduction = 0;		//1=表示同建医嘱；0=保留（原建医嘱）
                                    System.Windows.Forms.DataGridViewRow newrow = GetTheGridRowByOrder(tmporder.m_strOrderID);
                                    // The third argument is the row's index plus 1, the same
                                    // numbering the other redraw calls in this form use.
                                    m_objDomain.m_objGetDataViewRow(tmporder, newrow, newrow.Index + 1);
                                    l_lstConfOrderID.Add(tmporder.m_strOrderID);
                                }
                            }
                            // Recolouring runs once after all rows are redrawn, so rows that share
                            // a recipe number end up coloured consistently.
                            m_objDomain.m_mthRefreshSameReqNoColor();
                            //向计费池发消息。
                            if (l_lstConfOrderID.Count > 0)
                            {
                                m_objDomain.lngRefreshChargePool(l_lstConfOrderID);
                            }
                            
                        }
                        else if (if_reload == -10)
                        {
                            MessageBox.Show(this, "该医嘱已经执行，不能修改其数量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Reloads the grid so it shows the server's current state after the
                            // rejected change.
                            cmdRefurbish_Click(null, null);

                        }
                    }
                }
                else
                {
                    MessageBox.Show("没有可修改数量的医嘱!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 执行费用统计按钮。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuMoneyCount_Click(object sender, EventArgs e)
        {
            // Delegates to the money-count button handler with null sender and arguments.
            this.m_cmdMoneyCount_Click(null, null);
        }

        /// <summary>
        /// 修改停止时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuSetStopOrderTime_Click(object sender, EventArgs e)
        {
            // Returns silently when no row is selected.
            if (m_dtvOrder.SelectedRows.Count<1)
            {
                return;
            }
            int count = m_dtvOrder.SelectedRows.Count;
            // Every selected row must have status 3. A single row with another status aborts the
            // action with a message, before any dialog opens.
            for (int i = 0; i < count; i++)
            {
                clsBIHOrder objOrder = m_dtvOrder.SelectedRows[i].Tag as clsBIHOrder;
                if (objOrder.m_intStatus != 3)
                {
                    System.Windows.Forms.MessageBox.Show(this, "请选择已停止，但未审核的医嘱！"
                        , "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The list returned by GetTheSelectItemWithSonBYStop, not the raw selection, is what
            // gets checked and updated from here on.
            System.Collections.ArrayList arl = GetTheSelectItemWithSonBYStop();
            count = arl.Count;
            if (count > 0)
            {
                string[] s = new string[arl.Count];
                System.Collections.ArrayList arltemp = new System.Collections.ArrayList();
                // Starting at DateTime.MaxValue makes the loop keep the earliest m_dtFinishDate.
                // For example, finish dates 10:00 and 08:30 give 08:30 as the dialog's starting
                // value.
                System.DateTime stopdate = System.DateTime.MaxValue;
                for (int i = 0; i < count; i++)
                {
                    s[i] = ((clsBIHOrder)arl[i]).m_strOrderID;
                    arltemp.Add(s[i]);
                    if (stopdate > ((clsBIHOrder)arl[i]).m_dtFinishDate)
                    {
                        stopdate = ((clsBIHOrder)arl[i]).m_dtFinishDate;
                    }
                }
                clsBIHOrder orderVo = (clsBIHOrder)arl[0];
                frmSelectBox frmse = new frmSelectBox(orderVo, (int)enmSelectKind.修改停止时间,stopdate);
                System.DateTime newdate = System.DateTime.Now;
                if (frmse.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    // Formatting to "yyyy-MM-dd HH:mm" and parsing back drops the seconds, so
                    // 14:37:52 becomes 14:37:00.
                    newdate = System.DateTime.Parse(frmse.m_datValue.ToString("yyyy-MM-dd HH:mm"));
                }
                else
                {
                    return;
                }
                foreach (clsBIHOrder tempOrd in arl)
                {
                    // The new stop time may not be earlier than any order's m_dtExecutedate. The
                    // first order that fails aborts the whole batch.
                    if (newdate < tempOrd.m_dtExecutedate)
                    {
                        MessageBox.Show("停止时间不能小于执行发送时间！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    #region 已经执行的医嘱不让修改停止时间添加
                    // When the current finish date is before the execute date, the first and last
                    // semicolon-separated times in m_strExeTime are compared by time of day. For
                    // example, finish 08:00 with "09:00;17:00" is blocked because 08:00 < 09:00.
                    if (tempOrd.m_dtFinishDate < tempOrd.m_dtExecutedate)
                    {
                        System.DateTime dtTmp = tempOrd.m_dtFinishDate;
                        string[] strTmp = tempOrd.m_strExeTime.Split(new char[] { ';' });
                        if (strTmp.Length > 0)
                        {
                            if ((dtTmp.TimeOfDay) < (System.DateTime.Parse(strTmp[0].ToString()).TimeOfDay))
                            {
                                System.Windows.Forms.MessageBox.Show("该医嘱在停嘱时间后执行过，不可再修改停嘱时间", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                            if ((dtTmp.TimeOfDay) < (System.DateTime.Parse(strTmp[strTmp.Length - 1].ToString()).TimeOfDay))
                            {
                                System.Windows.Forms.MessageBox.Show("该医嘱在停嘱时间后执行过，不可再修改停嘱时间", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    #endregion
                }
                clsDcl_InputOrder obj = new clsDcl_InputOrder();
                System.DateTime dtstr = System.DateTime.Now;
                // The server time call is used only as a check. A negative return shows an error
                // and the end-date update is not sent.
                long numTime = obj.m_lngGetCurrentTime(out dtstr);
                obj = null;
                if (numTime < 0)
                {
                    System.Windows.Forms.MessageBox.Show("获取系统时间有误！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A result above 0 is success. -1000 means an order's status changed since the
                    // grid was loaded, and any other value is a failure.
                    long lgnValue = m_objDomain.m_lngUpdateOrderEndDate(s, newdate);
                    if (lgnValue > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("操作成功!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Rows are matched by order ID against arltemp and updated in place:
                        // status 3, finish date set to the chosen time, stop date set to the local
                        // clock.
                        for (int i = 0; i < m_dtvOrder.Rows.Count; i++)
                        {
                            if (arltemp.Contains(((clsBIHOrder)m_dtvOrder.Rows[i].Tag).m_strOrderID))
                            {
                                clsBIHOrder order = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                                order.m_intStatus = 3;
                                order.m_dtFinishDate = newdate;
                                order.m_dtStopdate = System.DateTime.Now;			//如果医生停止医嘱时，存停嘱日期。
                                // The row number passed is i + 1 for grid row i.
                                m_objDomain.m_objGetDataViewRow(order, m_dtvOrder.Rows[i], (i + 1));
                            }
                        }
                        m_objDomain.m_mthRefreshSameReqNoColor();
                    }
                    else if (lgnValue == -1000)
                    {
                        System.Windows.Forms.MessageBox.Show("医嘱状态已经发生改变,请刷新后再操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("操作失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        #region 修改开嘱医生
        /// <summary>
        /// 修改开嘱医生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuSetCreateDoctor_Click(object sender, EventArgs e)
        {

            // A patient must be loaded before the creator can be changed.
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            // The dialog gets this form as its argument. After OK, the creator written is this
            // form's m_strEmpID and m_strEmpName.
            frmCreateDoctor frm = new frmCreateDoctor(this);
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                int rowCount = m_dtvOrder.SelectedRows.Count;
                if (rowCount <= 0)
                {
                    return;
                }
                List<string> selectedRecipenNos = new List<string>(rowCount);
                clsBIHOrder vo = null;
                for (int i = 0; i < rowCount; i++)
                {
                    vo = m_dtvOrder.SelectedRows[i].Tag as clsBIHOrder;
                    // Because && binds tighter than ||, this skips null Tags and any order whose
                    // status is neither 新开医嘱 nor 医生已提交.
                    if (vo == null || vo.m_intStatus != (int)enmOrderStatus.新开医嘱 &&
                        vo.m_intStatus != (int)enmOrderStatus.医生已提交)
                        continue;
                    // Recipe numbers are collected as strings without duplicates, so the update is
                    // sent per recipe number rather than per order ID.
                    if (!selectedRecipenNos.Contains(vo.m_intRecipenNo.ToString()))
                    {
                        selectedRecipenNos.Add(vo.m_intRecipenNo.ToString());
                    }
                }
                selectedRecipenNos.TrimExcess();
                // An empty list means no selected order had an allowed status, and only the
                // explanatory message is shown.
                if (selectedRecipenNos.Count == 0)
                {
                    MessageBox.Show("没有可修改的医嘱(注意：只能修改新开和提交的医嘱的开嘱者)", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    clsDcl_InputOrder cf = new clsDcl_InputOrder();
                    // The update is keyed by the patient's register ID. A result above 0 triggers
                    // a full reload of the order list.
                    long result = cf.m_lngUpdateOrderCreator(
                        m_ctlPatient.m_objPatient.m_strRegisterID,
                        m_strEmpID,
                        m_strEmpName,
                        selectedRecipenNos);
                    if (result > 0)
                    {
                        MessageBox.Show("修改开嘱者成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //刷新医嘱列表
                        m_objDomain.m_mthLoadOrderList();
                    }
                    else
                    {
                        MessageBox.Show("修改开嘱者失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 批量停嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuSetStopOrderTimeByBatch_Click(object sender, EventArgs e)
        {
            // A patient must be loaded before batch stopping.
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            int count = m_dtvOrder.Rows.Count;
            List<clsBIHOrder> orders = new List<clsBIHOrder>(count);
            clsBIHOrder order = null;
            // Scans every grid row, not only the selection. In nurse view (m_intNursesView == 1)
            // temporary orders are skipped, and only long-term execute-type orders with status 2
            // are kept.
            for (int i = 0; i < count; i++)
            {
                order = m_dtvOrder.Rows[i].Tag as clsBIHOrder;
                if (this.m_intNursesView == 1 && order.m_intOrderType == (int)enmOrderType.临嘱)
                    continue;

                if (order.m_intExecuteType == (int)enmOrderExectype.长嘱 && order.m_intStatus == 2)
                {
                    orders.Add(order);
                }
            }
            orders.TrimExcess();
            // When no order qualifies, the user is told and no dialog opens.
            if (orders.Count < 1)
            {
                MessageBox.Show("没找到符合要求的医嘱。");
                return;
            }

            // The dialog returns two dictionaries keyed by order ID: one with a stop time per
            // order and one with a clinical-pathway ID per order.
            frmStopAllOrder frm = new frmStopAllOrder(orders.ToArray(), m_objSpecateVo);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                Dictionary<string, DateTime> stopTime = frm.m_gdicOrderDefTime;
                Dictionary<string, string> stopPath = frm.m_gdicOrderDefLcID;
                // Returns without stopping anything when no stop time was chosen.
                if (stopTime == null || stopTime.Count < 1)
                {
                    return;
                }

                frm.Dispose();
                frm = null;
                List<clsStopPutMedInf_VO> list_stoping = null;
                List<clsStopPutMedInf_VO> list_stoped = null;
                // The request-frequency map stays null when it is passed to
                // m_lngStopAllOrderByRegID.
                Dictionary<int ,decimal> lgdicReqFreq = null ;   
                 bool blnTmp = false;
                // The pathway route is taken only for this hjalriria, with m_blnUseLCLJ on and the
                // patient's m_intCpStatus equal to the string "1". Orders are stopped only if the
                // pathway call returns exactly "true".
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.滨州医学院附属医院 &&
                        m_blnUseLCLJ && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                {
                    // Both arrays are filled from the same key loop, so index i pairs each order
                    // ID with its pathway ID.
                    string[] strorderid = new string[stopPath.Count];
                    string[] strclinpathid = new string[stopPath.Count];
                    int i = 0;
                    foreach (string strkey in stopPath.Keys)
                    {
                        strorderid[i] = strkey;
                        strclinpathid[i] = stopPath[strkey];
                        i++;
                    }
                    clsClinicalPath obj = new clsClinicalPath();
                    string strFlag = string.Empty;
                    // The stop goes ahead only when this pathway call returns exactly "true". Any
                    // other value shows the failure message and leaves blnTmp false.
                    strFlag = obj.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString(), obj.GetDelOrderInfo(strorderid, strclinpathid), "true");
                    if (strFlag=="true")
                        blnTmp = m_objDomain.m_lngStopAllOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID,
                    stopTime, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName,lgdicReqFreq);
                    else
                        MessageBox.Show("临床路径停嘱失败！");
                }
                else blnTmp = m_objDomain.m_lngStopAllOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID,
                    stopTime, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName,lgdicReqFreq);
               
                // The list is reloaded only when the stop call reports success.
                if (blnTmp)
                {
                    m_objDomain.m_mthLoadOrderList();
                }
            }
        }

        /// <summary>
        /// 查看电子票据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuSeeBill_Click(object sender, EventArgs e)
        {
            // Does nothing without a loaded patient.
            if (m_ctlPatient.m_objPatient != null)
            {
                // Despite its name, registerID holds the patient card number
                // m_strPATIENTCARDID_CHR, and it is passed to the report form as such.
                string registerID = m_ctlPatient.m_objPatient.m_strPATIENTCARDID_CHR;
                string inhjalririano = m_ctlPatient.m_objPatient.m_strInHjalririaNo;
                // A blank card number skips loading the report assembly.
                if (!registerID.Trim().Equals(""))
                {
                    // The report form is loaded by reflection from Base.PatientReport.Gui.dll in
                    // the startup folder and built with (card number, in-hjalriria number). The
                    // type name is matched ignoring case, and ShowDialog is bound at run time
                    // through dynamic.
                    Assembly myassembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Base.PatientReport.Gui.dll");
                    dynamic fm = myassembly.CreateInstance("jalmeDor.Base.PatientReport.Gui.frmShowReports", true, BindingFlags.CreateInstance, null, new object[] { registerID, inhjalririano }, null, null);
                    fm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 单个药品查看相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuUCMedFind_Click(object sender, EventArgs e)
        {
            #region SCMK PASS审方
            // The PASS branch always returns, so UCMedFind never opens while m_blnUsePASS_SCMK is
            // set.
            if (m_blnUsePASS_SCMK)
            {
                // Uses the grid's current row rather than the selection.
                int selindex = m_dtvOrder.CurrentRow.Index;

                if (m_dtvOrder.Rows[selindex].Tag == null)
                {
                    return;
                }
                var objOrder = m_dtvOrder.Rows[selindex].Tag as clsBIHOrder;
               
                // The menu is built only for orders in the mid, western or (when configured) CMH
                // medicine category that also have a charge item ID.
                if ((m_objSpecateVo.m_strMID_MEDICINE_CHR == objOrder.m_strOrderDicCateID || 
                    m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == objOrder.m_strOrderDicCateID || 
                    ( !string.IsNullOrEmpty(m_objSpecateVo.m_strORDERCATEID_CMH ) && m_objSpecateVo.m_strORDERCATEID_CMH ==  objOrder.m_strOrderDicCateID ))
                    && (!string.IsNullOrEmpty(objOrder.m_strCHARGEITEMID_CHR)))
                {
                   
                    // Fills the ctmPass menu for this drug and shows it at the mouse pointer.
                    clsDifPass_SCMK.m_mthGetPASSModuleMemu_All(ctmPass, objOrder.m_strCHARGEITEMID_CHR, objOrder.m_strName, objOrder.m_strDosageUnit, objOrder.m_strDosetypeName);

                    ctmPass.Show(System.Windows.Forms.Control.MousePosition);

                }
                return;
            }
            #endregion
            // At this hjalriria, nothing opens unless the derive version check passes.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.大同市第三人民医院 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.未开发))
            {
                return;
            }
            // Uses the current row's Tag. A row without a clsBIHOrder returns without opening
            // anything.
            var currentOrder = m_dtvOrder.CurrentRow.Tag as clsBIHOrder;
            if (currentOrder == null)
            {
                return;
            }
            UCMedFind frm = new UCMedFind();
            // The drug-info form is given the order's m_strMedicinestdid.
            frm.CurSTDID = currentOrder.m_strMedicinestdid;
            frm.ShowDialog();
        }

        /// <summary>
        /// 用药安全审查。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuUCDTHlyy_Click(object sender, EventArgs e)
        {
            #region 推送病人和医护信息
            // When m_blnHisInfoPost is set, the patient list and user info are converted to XML
            // and passed to runxxxxx. The returned state is not checked before the next block
            // runs.
            if (m_blnHisInfoPost)
            {
                List<clsHisInfoPost_VO> listhis = m_objDomain.m_hisHisInfoPost();
                clsHisInfoPost_VO_User user = m_objDomain.m_hisUserInfoVO();
                clsHisInfoPost info = new clsHisInfoPost();
                string xml = info.m_strConversionXML(user, listhis);
                string runState = clsHisInfoPost.runxxxxx(xml);

            }
            #endregion


            // The DTHLYY and PASS blocks are independent, so both can run on one click. A null Tag
            // in the DTHLYY block returns early and also skips PASS.
            if (m_blnUseDTHLYY)
            {
                int selindex = m_dtvOrder.CurrentRow.Index;

                if (m_dtvOrder.Rows[selindex].Tag == null)
                {
                    return;
                }
                var objOrder = m_dtvOrder.Rows[selindex].Tag as clsBIHOrder;

                // Passes the order's medicine ID and name to the safety-message display.
                clsUseMedSafe_Sellanor.m_mthShowMajorMessage(objOrder.m_strMEDICINEID_CHR, objOrder.m_strName);
            }

            #region SCMK PASS审方
            if (m_blnUsePASS_SCMK)
            {
                int selindex = m_dtvOrder.CurrentRow.Index;

                if (m_dtvOrder.Rows[selindex].Tag == null)
                {
                    return;
                }
                var objOrder = m_dtvOrder.Rows[selindex].Tag as clsBIHOrder;

                // Uses the same category and charge-item test as the PASS branch in
                // m_MenuUCMedFind_Click.
                if ((m_objSpecateVo.m_strMID_MEDICINE_CHR == objOrder.m_strOrderDicCateID ||
                   m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == objOrder.m_strOrderDicCateID ||
                   (!string.IsNullOrEmpty(m_objSpecateVo.m_strORDERCATEID_CMH) && m_objSpecateVo.m_strORDERCATEID_CMH == objOrder.m_strOrderDicCateID))
                   && (!string.IsNullOrEmpty(objOrder.m_strCHARGEITEMID_CHR)))
                {

                    clsPASSMedBasicInfo objvo = new clsPASSMedBasicInfo();
                    objvo.ls_DrugCode = objOrder.m_strCHARGEITEMID_CHR;
                    objvo.ls_DrugName = objOrder.m_strName;
                    objvo.ls_Unit = objOrder.m_strDosageUnit;
                    objvo.ls_RouteName = objOrder.m_strDosetypeName;

                    int x = this.m_dtvOrder.Left;
                    int width = 250;
                    // The window's height grows with the current row. For example, row index 3
                    // with newRowHeigh 20 gives (3 + 2) × 20 = 100; it is anchored at the grid's
                    // left and top with width 250.
                    int height = (((this.m_dtvOrder.CurrentRow.Index + 2) * ctlPass.newRowHeigh));
                    int y = this.m_dtvOrder.Top;

                    objvo.rc = new Rectangle(x, y, width, height);
                    // The floating window is opened only when a drug code is present.
                    if (!string.IsNullOrEmpty(objvo.ls_DrugCode))
                    {
                        clsDifPass_SCMK.m_mthPASSMedFloatingWindow(objvo);
                    }
                }
                return;
            }
            #endregion
        }

    }

    #endregion
}
