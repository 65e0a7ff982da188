/*
 * Handles the order-entry form's menu commands and grid header clicks for the current inpatient in
 * m_ctlPatient. Three handlers insert a special long-term order: post-operative, postpartum or
 * department transfer. Each first refuses while the patient has orders not yet executed, then asks
 * the user to confirm, and then inserts through m_objDomain. For a pathway patient at one
 * hjalriria, the submitted long-term orders in the grid are first stopped through clsClinicalPath,
 * and a failure there blocks the local insert. The remaining handlers save selected rows as
 * common-use orders, prefix a group's remark with "st", renumber orders, toggle the date format
 * shown in two columns, and open requisition, application and transfusion dialogs. Every handler
 * reads the clsBIHOrder stored in each grid row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using PinkieControls;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ums.Interface;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// frmBIHOrderInput 功能说明:病房医生医嘱录入的容器窗体
    /// </summary>
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Inserts a post-operative long-term order of type 1. For a pathway patient at that
        /// hjalriria with the pathway in use, submitted long-term orders are first stopped through
        /// the pathway service, and the insert happens only if that succeeds.
        /// </summary>
        private void m_MenuOPERATION_Click(object sender, EventArgs e)
        {
            // With no patient loaded the handler does nothing, not even the confirmation prompt.
            if (m_ctlPatient.m_objPatient != null)
            {
                //首先判断当前病人是否还有没有执行的医嘱
                int intCount = 0;
                string strWarn = "";
                // Only intCount is used: any count above zero stops the handler with a notice, so
                // no order is inserted or stopped.
                m_objDomain.m_lngGetNotExecuteOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID, out intCount, out strWarn);
                if (intCount > 0)
                {
                    MessageBox.Show("当前病人有未执行的医嘱，请处理后再添加术后医嘱", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //临床路径相关代码
                    //停止术前所有长期医嘱
                    string[] strAryBlhOrderID = null; //住院自身医嘱ID数组
                    string[] strAryoriginalOrderID = null;//原始医嘱ID数组
                    // All three conditions must hold: pathway use is enabled on the form, the
                    // global hjalriria is that one, and the patient's pathway status string is
                    // exactly "1".
                    if (m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                    {
                        ArrayList alyBlhOrderID = new ArrayList();
                        ArrayList alyoriginalOrderID = new ArrayList();
                        // Collects every long-term order (execute type 1) whose status is 2, in
                        // grid order. The two lists are filled together, so index i of the own-ID
                        // array and of the original-ID array describe the same row.
                        for (int i = 0; i < ((DataGridView)m_dtvOrder).Rows.Count; i++)
                        {
                            clsBIHOrder clsOrderTemp = (clsBIHOrder)((DataGridView)m_dtvOrder).Rows[i].Tag;
                            if (clsOrderTemp.m_intExecuteType == 1 && clsOrderTemp.m_intStatus == 2)
                            { //状态为已提交，长嘱可停
                                alyBlhOrderID.Add(clsOrderTemp.m_strOrderID);
                                alyoriginalOrderID.Add(clsOrderTemp.m_strCLINORDERID);
                            }
                        }
                        // The arrays stay null when nothing matched. For example, a grid with
                        // three long-term orders in status 2 gives two arrays of three IDs, while
                        // a grid with only temporary orders leaves both null.
                        if (alyBlhOrderID.Count > 0)
                        {
                            strAryBlhOrderID = (string[])alyBlhOrderID.ToArray(typeof(string));
                        }
                        if (alyoriginalOrderID.Count > 0)
                        {
                            strAryoriginalOrderID = (string[])alyoriginalOrderID.ToArray(typeof(string));
                        }
                    }
                    // The stoppable IDs are gathered before this prompt. Answering No discards
                    // them and changes nothing.
                    if (MessageBox.Show("当前操作将插入一条术后医嘱,并停止该病人所有的医嘱,确定执行?", "提示框!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // htRet is passed to the insert still null; nothing in this handler fills
                        // it.
                        Dictionary<int, decimal> htRet = null;
                        // The new order is long-term (execute type 1) with type 1, which marks it
                        // as post-operative for m_lngInsertOPERATIONOrder.
                        clsBIHOrder clsOrderOPERATION = new clsBIHOrder();
                        clsOrderOPERATION.m_intExecuteType = 1; //长期医嘱
                        clsOrderOPERATION.m_strName = "术后医嘱";
                        clsOrderOPERATION.m_intTYPE_INT = 1;	//术后医嘱类型为1

                        SetTheCurrentOrder(clsOrderOPERATION);
                        clsBIHPatientInfo objPatient = m_ctlPatient.m_objPatient;
                        //临床路径相关代码
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_blnUseLCLJ && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                        {
                            bool blnFlag = true;//先停自身医嘱以及路径医嘱
                            clsClinicalPath clycliPath = new clsClinicalPath();
                            // The pathway stop call runs only when there is at least one original
                            // ID. With none, blnFlag stays true and the insert goes ahead
                            // directly. The call's reply counts as success only when it is exactly
                            // the string "true".
                            if (strAryoriginalOrderID != null && strAryoriginalOrderID.Length > 0)
                            {
                                if (clycliPath.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                                               clycliPath.GetDelOrderInfo(strAryBlhOrderID, strAryoriginalOrderID), "false") != "true")
                                {
                                    MessageBox.Show("临床路径停嘱失败！");
                                    blnFlag = false;
                                }
                            }
                            if (blnFlag)
                            {
                                // A positive return from the insert triggers m_mthLoadOrderList,
                                // so the grid is rebuilt from the domain. On zero or a negative
                                // value the grid is left as it was.
                                if (m_objDomain.m_lngInsertOPERATIONOrder(clsOrderOPERATION, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, htRet, objPatient) > 0)
                                {
                                    m_objDomain.m_mthLoadOrderList();
                                }
                            }
                        }
                        else
                        {
                            // Outside the pathway case no orders are stopped here, and the insert
                            // runs as soon as the user confirms.
                            if (m_objDomain.m_lngInsertOPERATIONOrder(clsOrderOPERATION, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, htRet, objPatient) > 0)
                            {
                                m_objDomain.m_mthLoadOrderList();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the post-operative handler but inserts a postpartum order of type 7. Here the
        /// stoppable orders are collected after confirmation, and one result variable decides
        /// whether the list is reloaded.
        /// </summary>
        private void m_MenuPostPartum_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient != null)
            {
                //首先判断当前病人是否还有没有执行的医嘱
                int intCount = 0;
                string strWarn = "";
                // The same pending-order guard applies: a count above zero shows a notice and ends
                // the handler.
                m_objDomain.m_lngGetNotExecuteOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID, out intCount, out strWarn);
                if (intCount > 0)
                {
                    MessageBox.Show("当前病人有未执行的医嘱，请处理后再添加产后医嘱", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // blnFLag becomes true as soon as the user confirms, so the block it guards
                    // inside the pathway branch runs whenever that branch is entered.
                    bool blnFLag = false; //判断是否进入临床路径接口
                    if (MessageBox.Show("当前操作将插入一条产后医嘱,并停止该病人所有的医嘱,确定执行?", "提示框!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        blnFLag = true;
                        Dictionary<int, decimal> htRet = null;
                        clsBIHOrder clsOrderOPERATION = new clsBIHOrder();
                        clsOrderOPERATION.m_intExecuteType = 1; //长期医嘱
                        clsOrderOPERATION.m_strName = "产后医嘱";
                        clsOrderOPERATION.m_intTYPE_INT = 7;	//产后医嘱类型为7
                        SetTheCurrentOrder(clsOrderOPERATION);
                        clsBIHPatientInfo objPatient = m_ctlPatient.m_objPatient;

                        // lngRes2 stays -1 unless an insert is actually attempted, so the check at
                        // the end reloads only after a successful insert.
                        long lngRes2 = -1;
                        //临床路径相关代码
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_blnUseLCLJ && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                        {
                            bool blnFlag = true;
                            if (blnFLag)
                            {
                                //1.停手术前长嘱
                                string[] strAryBlhOrderID = null; //住院自身医嘱ID数组
                                string[] strAryoriginalOrderID = null;//原始医嘱ID数组
                                // This repeats the enclosing pathway condition, so the scan of
                                // submitted long-term orders always runs here. It selects the same
                                // rows as in the post-operative handler: execute type 1 with
                                // status 2.
                                if (m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                                {
                                    ArrayList alyBlhOrderID = new ArrayList();
                                    ArrayList alyoriginalOrderID = new ArrayList();
                                    for (int i = 0; i < ((DataGridView)m_dtvOrder).Rows.Count; i++)
                                    {
                                        clsBIHOrder clsOrderTemp = (clsBIHOrder)((DataGridView)m_dtvOrder).Rows[i].Tag;
                                        if (clsOrderTemp.m_intExecuteType == 1 && clsOrderTemp.m_intStatus == 2)
                                        { //状态为已提交，长嘱可停
                                            alyBlhOrderID.Add(clsOrderTemp.m_strOrderID);
                                            alyoriginalOrderID.Add(clsOrderTemp.m_strCLINORDERID);
                                        }
                                    }
                                    if (alyBlhOrderID.Count > 0)
                                    {
                                        strAryBlhOrderID = (string[])alyBlhOrderID.ToArray(typeof(string));
                                    }
                                    if (alyoriginalOrderID.Count > 0)
                                    {
                                        strAryoriginalOrderID = (string[])alyoriginalOrderID.ToArray(typeof(string));
                                    }
                                }
                                clsClinicalPath clycliPath = new clsClinicalPath();
                                // As before, the stop call is skipped when no original IDs were
                                // collected, and any reply other than "true" clears blnFlag.
                                if (strAryoriginalOrderID != null && strAryoriginalOrderID.Length > 0)
                                {
                                    if (clycliPath.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                                                   clycliPath.GetDelOrderInfo(strAryBlhOrderID, strAryoriginalOrderID), "false") != "true")
                                    {
                                        MessageBox.Show("临床路径停嘱失败！");
                                        blnFlag = false;
                                    }
                                }
                            }
                            // A failed pathway stop forces lngRes2 to -1, which skips both the
                            // insert and the reload.
                            if (blnFlag)
                                lngRes2 = m_objDomain.m_lngInsertOPERATIONOrder(clsOrderOPERATION, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, htRet, objPatient);
                            else
                                lngRes2 = -1;
                        }
                        else
                        {
                            lngRes2 = m_objDomain.m_lngInsertOPERATIONOrder(clsOrderOPERATION, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, htRet, objPatient);
                        }

                        if (lngRes2 > 0)
                        {
                            m_objDomain.m_mthLoadOrderList();
                        }
                    }
                }
            }
        }

        /// <summary>
        ///对订单进行排序         
        /// </summary>
        private void m_dtvOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Despite the summary, the grid's row order is not changed here. Clicking the
            // post-date header toggles the text shown in that column between two date formats,
            // rebuilt from each order's m_dtPostdate.
            if (((UCDataGridViewEx)m_dtvOrder).Columns[e.ColumnIndex].Name.Trim().Equals("m_dtPOSTDATE_DAT"))
            {
                // The click counter persists between clicks, and its parity picks the format. The
                // first click makes it 1 (odd) and shows the cut-year form, the second makes it 2
                // (even) and shows the short date, and so on.
                m_intStarClickCout += 1;
                if ((m_intStarClickCout % 2) == 0)
                {
                    for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
                    {
                        clsBIHOrder objOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag;
                        // Rows whose cell is null or blank are skipped, so an order with no
                        // displayed date stays blank after reformatting.
                        if (((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value != null && !((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value.ToString().Trim().Equals(""))
                        {
                            ((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value = DateTimeToShortDateString(objOrder.m_dtPostdate);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
                    {
                        clsBIHOrder objOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag;
                        if (((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value != null && !((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value.ToString().Trim().Equals(""))
                        {
                            ((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["m_dtPOSTDATE_DAT"].Value = DateTimeToCutYearDateString(objOrder.m_dtPostdate);
                        }
                    }
                }
            }
            //停止时间排序
            if (((UCDataGridViewEx)m_dtvOrder).Columns[e.ColumnIndex].Name.Trim().Equals("dtv_FinishDate"))
            {
                // The finish-date column keeps its own counter, so toggling one column never
                // changes the other's parity. For example, two clicks on post date and one on
                // finish date leave post date in short form and finish date in cut-year form.
                m_intFinishClickCout += 1;
                if ((m_intFinishClickCout % 2) == 0)
                {
                    for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
                    {
                        clsBIHOrder objOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag;
                        // The new text comes from the order's m_dtFinishDate, not from the current
                        // cell text, so repeated toggles do not compound.
                        if (((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value != null && !((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value.ToString().Trim().Equals(""))
                        {
                            ((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value = DateTimeToShortDateString(objOrder.m_dtFinishDate);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
                    {
                        clsBIHOrder objOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag;
                        if (((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value != null && !((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value.ToString().Trim().Equals(""))
                        {
                            ((UCDataGridViewEx)m_dtvOrder).Rows[i].Cells["dtv_FinishDate"].Value = DateTimeToCutYearDateString(objOrder.m_dtFinishDate);
                        }
                    }
                }
            }
        }

        private void m_MenuOrderTemp_Click(object sender, EventArgs e)
        {
            // Delegates entirely to CopySelectItemtoGroup, which uses the grid's current
            // selection.
            CopySelectItemtoGroup();
        }

        private void m_MenuOrderNornal_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the loop and reset only after the final message box
            // closes.
            this.Cursor = Cursors.WaitCursor;
            jalmeDor.Ipd.ValueObject.clsComuseorderdic OrderTempVO = null;

            ArrayList arry = new ArrayList();
            for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).SelectedRows.Count; i++)
            {
                clsBIHOrder clsOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).SelectedRows[i].Tag;
                // Rows that CanCopyToGroup rejects are left out without any message.
                if (!CanCopyToGroup(clsOrder))
                {
                    continue;
                }
                OrderTempVO = new jalmeDor.Ipd.ValueObject.clsComuseorderdic();
                OrderTempVO.m_strSEQID_CHR = "";
                //病房医嘱个人常用
                OrderTempVO.m_intPRIVILEGE_INT = 0;
                OrderTempVO.m_intTYPE_INT = 0;

                // Each entry is tied to the login's inpatient area and employee, with an empty
                // sequence ID.
                OrderTempVO.m_strDEPTID_CHR = base.LoginInfo.m_strInpatientAreaID;

                OrderTempVO.m_strORDERDICID_CHR = clsOrder.m_strOrderDicID;
                OrderTempVO.m_strCREATERID_CHR = base.LoginInfo.m_strEmpID;
                clsT_aid_bih_ordercate_VO clsTerVOTemp = null;
                // The order's category is looked up in m_htOrderCate. Only when the category's
                // view name is "文字医嘱" does the entry also carry the order name as its description;
                // other categories leave the description unset.
                if (m_htOrderCate.ContainsKey(clsOrder.m_strOrderDicCateID))
                {
                    clsTerVOTemp = (m_htOrderCate[clsOrder.m_strOrderDicCateID] as clsT_aid_bih_ordercate_VO);
                }
                if (clsTerVOTemp != null && clsTerVOTemp.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱"))
                {
                    OrderTempVO.m_strDES_VCHR = clsOrder.m_strName;
                }
                // Entries with an empty order-dictionary ID are dropped. If every selected row is
                // dropped or rejected, the "nothing suitable" notice is shown instead of a save.
                if (!OrderTempVO.m_strORDERDICID_CHR.ToString().Trim().Equals(""))
                {
                    arry.Add(OrderTempVO);
                }
            }
            if (arry.Count > 0)
            {
                // All collected entries go to m_cmdAddOrderNornal in one call. Success is shown
                // only for a positive return, and a non-positive return shows nothing.
                long Long = m_objDomain.m_cmdAddOrderNornal((jalmeDor.Ipd.ValueObject.clsComuseorderdic[])arry.ToArray(typeof(jalmeDor.Ipd.ValueObject.clsComuseorderdic)));
                if (Long > 0)
                {
                    MessageBox.Show("添加成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("没有合适的待添加项!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Inserts a department-transfer order of type 2 for the current patient after the same
        /// pending-order guard. For a pathway patient, submitted long-term orders are stopped and
        /// the pathway transfer call is made before the local insert.
        /// </summary>
        private void m_MenuChangeArea_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient != null)
            {
                //首先判断当前病人是否还有没有执行的医嘱
                int intCount = 0;
                string strWarn = "";
                m_objDomain.m_lngGetNotExecuteOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID, out intCount, out strWarn);
                if (intCount > 0)
                {
                    MessageBox.Show("当前病人有医嘱未执行，请处理后再插入转科医嘱", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {

                    //临床路径相关代码
                    //停止所有长期医嘱
                    string[] strAryBlhOrderID = null; //住院自身医嘱ID数组
                    string[] strAryoriginalOrderID = null;//原始医嘱ID数组
                    // As in the post-operative handler, the candidate order IDs are gathered
                    // before confirmation and only in the pathway case.
                    if (m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                    {
                        ArrayList alyBlhOrderID = new ArrayList();
                        ArrayList alyoriginalOrderID = new ArrayList();
                        for (int i = 0; i < ((DataGridView)m_dtvOrder).Rows.Count; i++)
                        {
                            clsBIHOrder clsOrderTemp = (clsBIHOrder)((DataGridView)m_dtvOrder).Rows[i].Tag;
                            if (clsOrderTemp.m_intExecuteType == 1 && clsOrderTemp.m_intStatus == 2)
                            { //状态为已提交，长嘱可停
                                alyBlhOrderID.Add(clsOrderTemp.m_strOrderID);
                                alyoriginalOrderID.Add(clsOrderTemp.m_strCLINORDERID);
                            }
                        }
                        if (alyBlhOrderID.Count > 0)
                        {
                            strAryBlhOrderID = (string[])alyBlhOrderID.ToArray(typeof(string));
                        }
                        if (alyoriginalOrderID.Count > 0)
                        {
                            strAryoriginalOrderID = (string[])alyoriginalOrderID.ToArray(typeof(string));
                        }
                    }
                    if (MessageBox.Show("当前操作将插入一条转科医嘱，所有执行过的长嘱会自动停止，确定执行？", "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        clsBIHOrder clsOrderChangeArea = new clsBIHOrder();
                        clsOrderChangeArea.m_intExecuteType = 1; //长期医嘱
                        clsOrderChangeArea.m_strName = "转科医嘱";
                        clsOrderChangeArea.m_intTYPE_INT = 2;	//转科医嘱类型为2
                        SetTheCurrentOrder(clsOrderChangeArea);
                        clsBIHPatientInfo objPatient = m_ctlPatient.m_objPatient;
                        //临床路径相关代码
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院 && m_blnUseLCLJ && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                        {
                            // blnFlag starts true, and each failing pathway step clears it, so the
                            // local insert runs only after every attempted pathway step has
                            // returned "true".
                            bool blnFlag = true;
                            clsClinicalPath clycliPath = new clsClinicalPath();
                            if (strAryoriginalOrderID != null && strAryoriginalOrderID.Length > 0)
                            {
                                if (clycliPath.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                                               clycliPath.GetDelOrderInfo(strAryBlhOrderID, strAryoriginalOrderID), "false") != "true")
                                {
                                    MessageBox.Show("临床路径停嘱失败！");
                                    blnFlag = false;
                                }
                            }
                            // The pathway transfer call runs only when stopping orders has
                            // succeeded. blnFlag then decides whether the local transfer
                            // order is inserted.
                            if (blnFlag && clycliPath.m_LoaderChangeDeptPatient(m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_intInTimes.ToString()) != "true")
                            {
                                MessageBox.Show("临床路径转科医嘱失败！");
                                blnFlag = false;
                            }
                            if (blnFlag)
                            {
                                if (m_objDomain.m_lngInsertChangeAreaOrder(m_ctlPatient.m_objPatient.m_strRegisterID, clsOrderChangeArea, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, objPatient) > 0)
                                {
                                    m_objDomain.m_mthLoadOrderList();
                                }
                            }
                        }
                        else
                        {
                            // Without the pathway case the transfer order is inserted right after
                            // confirmation, with the register ID passed alongside the order and
                            // the patient object.
                            if (m_objDomain.m_lngInsertChangeAreaOrder(m_ctlPatient.m_objPatient.m_strRegisterID, clsOrderChangeArea, base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName, objPatient) > 0)
                            {
                                m_objDomain.m_mthLoadOrderList();
                            }
                        }
                        // This runs after the insert attempt whatever its result, and only for
                        // that hjalriria with the CQ9001 derive version switched on.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.天津总医院 && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CQ9001))
                        {
                            m_objDomain.m_lngUpdateTransfer(m_ctlPatient.m_objPatient.m_strRegisterID);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 前台调用,修改医嘱的开始时间顺序
        /// </summary>
        private void m_MenuReSortOrderNO_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient != null)
            {
                // The renumbering is done for the whole admission by register ID. The grid is
                // reloaded only when the call returns a positive value.
                long Long = m_objDomain.m_lngReSortOrderNO(m_ctlPatient.m_objPatient.m_strRegisterID);
                if (Long > 0)
                {
                    m_objDomain.m_mthLoadOrderList();
                }
            }
        }

        private void m_MenuOrderSTsign_Click(object sender, EventArgs e)
        {
            // Nothing happens with no selected rows. For each selected row, the remark of the
            // first order in its recipe group gets an "st " prefix.
            if (((UCDataGridViewEx)m_dtvOrder).SelectedRows.Count > 0)
            {
                // Long keeps the result of the last update actually attempted, and that value
                // alone decides whether the success message appears.
                long Long = 0;
                for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).SelectedRows.Count; i++)
                {
                    clsBIHOrder objOrder = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).SelectedRows[i].Tag;
                    // The condition holds exactly for status 0, 1, 5 or 7, so orders in any other
                    // status are skipped.
                    if (!(objOrder.m_intStatus != 0 && objOrder.m_intStatus != 1 && objOrder.m_intStatus != 5) || objOrder.m_intStatus == 7)
                    {
                        // The group is found by recipe number, so the order whose remark changes
                        // may be a different row from the one selected. For example, if rows 3 and
                        // 4 share recipe number 12 and row 4 is selected, row 3's order is
                        // updated.
                        jalmeDor.Ipd.ValueObject.clsBIHOrder temp = GetTheFaterOrder(objOrder.m_intRecipenNo);
                        if (temp != null)
                        {
                            // The prefix goes in front of the existing remark with a space, so a
                            // remark of "qd" becomes "st qd". The in-memory order is changed
                            // before the save result is known.
                            temp.m_strREMARK_VCHR = "st " + temp.m_strREMARK_VCHR;
                            clsDclBihLeaHos ControlTemp = new clsDclBihLeaHos();
                            // A new clsDclBihLeaHos is created for each updated order and disposed
                            // straight after its update.
                            Long = ControlTemp.m_lngDclUpdateOrderREMARK_VCHR(temp);
                            ControlTemp.Dispose();
                            ControlTemp = null;
                            if (Long > 0)
                            {
                                // On success only the remark cell of the matching row is
                                // rewritten, with no full reload, so the other cells keep their
                                // current text.
                                DataGridViewRow row = GetTheGridRowByOrder(temp.m_strOrderID);
                                if (row != null)
                                {
                                    row.Cells["dtv_REMARK"].Value = temp.m_strREMARK_VCHR;
                                }
                            }
                        }
                    }
                }
                if (Long > 0)
                {
                    MessageBox.Show("操作成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Scans every row and returns the last one whose order ID matches, or null when none does.
        /// Each row's Tag is cast to clsBIHOrder.
        /// </summary>
        public DataGridViewRow GetTheGridRowByOrder(string m_strOrderID)
        {
            DataGridViewRow GetRow = null;
            for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
            {
                if (((clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag).m_strOrderID.Equals(m_strOrderID))
                {
                    GetRow = ((UCDataGridViewEx)m_dtvOrder).Rows[i];
                }
            }
            return GetRow;
        }

        /// <summary>
        /// Returns the first row's order in grid order whose recipe number matches, stopping at
        /// that match, or null when no row matches.
        /// </summary>
        public clsBIHOrder GetTheFaterOrder(int m_intRecipenNo)
        {
            clsBIHOrder temp = null;
            for (int i = 0; i < ((UCDataGridViewEx)m_dtvOrder).RowCount; i++)
            {
                if (((clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag).m_intRecipenNo == m_intRecipenNo)
                {
                    temp = (clsBIHOrder)((UCDataGridViewEx)m_dtvOrder).Rows[i].Tag;
                    break;
                }
            }
            return temp;
        }

        private void m_MenuEApplicationOrderInput_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient == null) return;
            // The form for this hjalriria also receives the login employee ID and name. Every other
            // hjalriria uses the _Toem form without them.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.上海儿童医学中心附属医院)
            {
                // Passes the patient, the category ID from m_objSpecateVo, the form's order-detail
                // control and its order list to the modal dialog.
                frmEApplicationOrderInput_gy frm = new frmEApplicationOrderInput_gy(m_ctlPatient.m_objPatient, m_objSpecateVo.m_strORDERCATEID_PASC_CHR, m_ctlOrderDetail, m_arlOrder,
                    base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName);
                frm.ShowDialog();
            }
            else
            {
                frmEApplicationOrderInput_Toem frm = new frmEApplicationOrderInput_Toem(m_ctlPatient.m_objPatient, m_objSpecateVo.m_strORDERCATEID_PASC_CHR, m_ctlOrderDetail, m_arlOrder);
                frm.ShowDialog();
            }
        }

        private void m_MenuOPSApplyBill_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient != null)
            {
                // The requisition is keyed by the in-hjalriria number rather than the register ID.
                jalmeDor.Mt.Ana.Gui.clsOptRequisition.s_mthShowRequisitionForm(m_ctlPatient.m_objPatient.m_strInHjalririaNo);
            }
        }

        private void m_MenuTranfusionApp_Click(object sender, EventArgs e)
        {
            // With no selected row nothing opens. Otherwise only the first entry of SelectedRows
            // is used, even when several rows are selected.
            if (((DataGridView)m_dtvOrder).SelectedRows.Count > 0)
            {
                // The row's Tag is read with "as", so the dialog receives null when the Tag is not
                // a clsBIHOrder.
                clsBIHOrder objOrder = ((DataGridView)m_dtvOrder).SelectedRows[0].Tag as clsBIHOrder;
                frmTransfusion_Apply frm = new frmTransfusion_Apply(m_ctlPatient.m_objPatient, objOrder);
                frm.ShowDialog();
            }
        }
    }
}
