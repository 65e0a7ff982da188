/*
 * Lets a doctor pick an order from the order grid and load it into the detail editor, and supports
 * that grid with tooltips, sent-back reasons, filters, copying, patient properties and a custom
 * request form. CurrentBihOrderChanged chooses the current order from the selected rows and
 * reloads it through clsDcl_InputOrder. It then gates the edit through alertFromTheStatue and
 * m_blUsePowerHander, refreshes the order's dictionary data and configures m_ctlOrderDetail. The
 * shared m_objCurrentOrder holds the order that the status, sent-back and group checks read.
 * m_poToolTip is set on mouse down and reused by the double-click handler. The patient properties
 * read m_ctlPatient.m_objPatient and fall back to an empty string when it or the field is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using jalmeDor;
using jalmeDor.Lis.ValueObject;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.CustomForm.Gui;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        /// <summary>
        /// Loads the selected grid order into the detail editor. The flow is: pick the current
        /// order, reload it from the data layer, check its status and rights, refresh its
        /// dictionary data, then set which inputs are usable. Any early return leaves the editor in
        /// whatever state the preceding steps produced.
        /// </summary>
        public void CurrentBihOrderChanged()
        {
            // In nurse view, a selection whose first row has order type 1 is refused before any
            // editor state is touched. Only the first selected row's type is checked.
            if (m_intNursesView == 1 && m_dtvOrder.SelectedRows.Count > 0 && ((clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag).m_intOrderType == 1)
            {
                MessageBox.Show("护士不可修改医嘱", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Counts whether a current order has been chosen from the selection, so the
                // fallback below runs only when none was.
                int i = 0;

                // The sample and check flags and the dosage-type visibility are reset first.
                // setTheSampleBox and setTheCheckBox at the end read these flags, so an empty
                // selection ends with both flags false.
                m_ctlOrderDetail.m_blSampleItem = false;
                m_ctlOrderDetail.m_blCheckItem = false;
                m_ctlOrderDetail.m_lblDosageType.Visible = true;
                m_ctlOrderDetail.m_txtDosageType.Visible = true;
                m_txtBackReason.Visible = false;

                if (m_dtvOrder.SelectedRows.Count > 0)
                {
                    // With one row selected that row is current. With several, the first selected
                    // row with an empty parent ID wins. For example, selecting a child and its
                    // parent makes the parent current.
                    if (m_dtvOrder.SelectedRows.Count == 1)
                    {
                        m_objCurrentOrder = m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
                        i++;
                    }
                    else
                    {
                        for (int j = 0; j < m_dtvOrder.SelectedRows.Count; j++)
                        {
                            if (((clsBIHOrder)m_dtvOrder.SelectedRows[j].Tag).m_strParentID == "")
                            {
                                m_objCurrentOrder = m_dtvOrder.SelectedRows[j].Tag as clsBIHOrder;
                                i++;
                                break;
                            }
                        }
                    }
                    // No selected row had an empty parent ID, for example only child rows were
                    // picked, so the first selected row is used.
                    if (i < 1)
                    {
                        m_objCurrentOrder = m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
                        i++;
                    }
                    // Orders whose category ID is in m_arrCatID cannot be edited at all, and the
                    // method stops before reloading.
                    if (m_arrCatID != null && m_arrCatID.Contains(m_objCurrentOrder.m_strOrderDicCateID))
                    {
                        MessageBox.Show(this, "不能修改该类型的医嘱！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    } 
                    // Re-reads the order by its ID so the editor works on current data rather than
                    // on the copy held in the grid row's Tag.
                    ArrayList alOrder = new ArrayList();
                    alOrder.Add(m_objCurrentOrder.m_strOrderID);

                    clsBIHOrder[] objBIHOrderArr = null;
                    clsDcl_InputOrder objDcl_InputOrder = new clsDcl_InputOrder();
                    objDcl_InputOrder.m_lngDclGetArrOrderByOrderID(alOrder, out objBIHOrderArr);
                    objDcl_InputOrder.Dispose();
                    objDcl_InputOrder = null;

                    // The reload would replace these values, so limitdrug, limitNum, msstate and
                    // m_intPieceFlag are carried over from the grid copy onto the fresh object.
                    string strParentID = m_objCurrentOrder.limitdrug;
                    int intParentIDByLongOrder = m_objCurrentOrder.limitNum;
                    string strParentnameByLongOrder = m_objCurrentOrder.msstate;

                    if (objBIHOrderArr != null && objBIHOrderArr.Length > 0)
                    {
                        objBIHOrderArr[0].m_intPieceFlag = m_objCurrentOrder.m_intPieceFlag;
                        m_objCurrentOrder = objBIHOrderArr[0];
                        m_objCurrentOrder.limitdrug = strParentID;
                        m_objCurrentOrder.limitNum = intParentIDByLongOrder;
                        m_objCurrentOrder.msstate = strParentnameByLongOrder;

                        // Rewrites the matching grid row with the reloaded order, passing that
                        // row's index plus one, then refreshes the row colouring.
                        DataGridViewRow hit = GetTheGridRowByOrder(m_objCurrentOrder.m_strOrderID);
                        m_objDomain.m_objGetDataViewRow(m_objCurrentOrder, hit, hit.Index + 1);
                        m_objDomain.m_mthRefreshSameReqNoColor(); 
                    }
                    else
                    {
                        // An empty reload means the order no longer exists. Its row is removed
                        // from the grid, a message is shown and nothing is loaded.
                        DataGridViewRow hdit = GetTheGridRowByOrder(m_objCurrentOrder.m_strOrderID);
                        m_dtvOrder.Rows.Remove(hdit);
                        MessageBox.Show("本条医嘱已不存在!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    #region 提示医嘱状态不能修改

                    // On refusal m_objCurrentOrder is set to null, so later readers such as
                    // DisplayBackReason see no current order.
                    if (!alertFromTheStatue(m_objCurrentOrder))
                    {
                        m_objCurrentOrder = null;
                        return;
                    }
                    #endregion

                    #region 清空显示录入控件

                    m_ctlOrderDetail.EmptyInput();

                    #endregion

                    #region 修改医嘱时先重新取医嘱字典数据,显示剂型、剂量

                    // Re-reads the dictionary entry by the order's dictionary ID. Price, pack
                    // quantity, dosage rate and charge flag come from the dictionary rather than
                    // from the stored order, and m_blIsChange is set.
                    clsBIHOrderDic[] objOrderDicArr = null;
                    clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                    objInputOrder.m_lngDclGetOrderDicByID(m_objCurrentOrder.m_strOrderDicID.ToString().Trim(), out objOrderDicArr);
                    objInputOrder.Dispose();
                    objInputOrder = null;

                    if (objOrderDicArr.Length > 0)
                    {
                        m_ctlOrderDetail.m_txtOrderName.Tag = objOrderDicArr[0];
                        m_ctlOrderDetail.m_objCurrentDic = objOrderDicArr[0];
                        m_objCurrentOrder.m_dmlDosageRate = objOrderDicArr[0].m_dmlDosageRate;
                        m_fotOpcurrentgross_num = Convert.ToSingle(objOrderDicArr[0].m_dmlOPCURRENTGROSS_NUM);
                        m_intITEMSRCTYPE_INT = objOrderDicArr[0].m_intITEMSRCTYPE_INT;
                        m_blIsChange = true;
                        m_objCurrentOrder.m_dmlPrice = objOrderDicArr[0].m_dmlPrice;
                        m_objCurrentOrder.m_dmlPACKQTY_DEC = objOrderDicArr[0].m_dmlPACKQTY_DEC;
                        m_objCurrentOrder.m_intIPCHARGEFLG_INT = objOrderDicArr[0].m_intIPCHARGEFLG_INT;

                        // Records the preparation type name once per dictionary ID; the
                        // ContainsKey test keeps a repeated edit of the same item from adding the
                        // key a second time.
                        if (!m_ctlOrderDetail.m_htMEDICINEPREPTYPE.ContainsKey(objOrderDicArr[0].m_strOrderDicID))
                        {
                            m_ctlOrderDetail.m_htMEDICINEPREPTYPE.Add(objOrderDicArr[0].m_strOrderDicID,
                                objOrderDicArr[0].m_strMEDICINEPREPTYPENAME_VCHR);
                        }
                    }

                    #endregion

                    // Shows the order in the editor first, so the tooltip list and button states
                    // that follow reflect the loaded order.
                    m_mthShowCurrentOrder(m_objCurrentOrder);
                    m_objDomain.m_DisPlayToolTipListView(m_objCurrentOrder, m_lsvToolTip);
                    m_objDomain.SetButtonToEnable();
                    #region 显示其他控件

                    if (m_objCurrentOrder != null)
                    {
                        // Sub-order state is cleared before being set, so it never carries over
                        // from a previous order; a non-empty parent ID marks a sub-order.
                        m_ctlOrderDetail.IsSubOrder = false;
                        m_ctlOrderDetail.ParentOrder = null;
                        if (!string.IsNullOrEmpty(m_objCurrentOrder.m_strParentID))
                        {
                            m_ctlOrderDetail.IsSubOrder = true;
                        }
                        clsT_aid_bih_ordercate_VO objordercatevo;
                        string ordercateid = m_objCurrentOrder.m_strOrderDicCateID;
                        // The category is looked up in m_htOrderCate by the order's category ID;
                        // the 'as' cast yields null when the entry is missing or of another type.
                        objordercatevo = m_htOrderCate[ordercateid] as clsT_aid_bih_ordercate_VO;

                        //时间控件初始化
                        EnableTheBihDetailControl(true);
                        // The time controls are enabled first, then the execute-type, category and
                        // special-item logic are applied in that order, so later steps can
                        // override earlier ones.
                        m_ctlOrderDetail.ExecuteType_SelectedIndexChanged(true);
                        m_ctlOrderDetail.OrdercateLogic(objordercatevo);
                        //特殊项目处理
                        m_ctlOrderDetail.OrderSpecialLogic(m_objCurrentOrder);
                        #region 标本、检验、诊疗项目

                        if (m_ctlOrderDetail.m_txtOrderName.Tag is clsBIHOrderDic)
                        {
                            clsBIHOrderDic objDic = (clsBIHOrderDic)m_ctlOrderDetail.m_txtOrderName.Tag;
                            // A check item needs a check type ID other than -1, a non-blank check
                            // type name and a dictionary entry not marked deleted.
                            if (objDic.m_intCheckTypeID != -1 && objDic.m_strCheckType.Trim().Length > 0 && objDic.m_intDELETED == 0)
                            {
                                m_ctlOrderDetail.m_blCheckItem = true;
                            }
                            else
                            {
                                m_ctlOrderDetail.m_blCheckItem = false;
                            }
                            // A sample item needs a non-blank LIS apply unit ID and a category
                            // equal to the configured LIS order category.
                            if (!objDic.m_strLISAPPLYUNITID_CHR.Trim().Equals("") && objDic.m_strOrderCateID.Trim().Equals(m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim()))
                            {
                                m_ctlOrderDetail.m_blSampleItem = true;
                            }
                            else
                            {
                                m_ctlOrderDetail.m_blSampleItem = false;
                            }
                        }

                        #region 临时护理等级诊疗项目时填一次并可以修改数量

                        // When the order's execution frequency equals the configured frequency ID,
                        // the dosage and dosage-type inputs are set with false.
                        if (m_objSpecateVo.m_strCONFREQID_CHR.Trim().Equals(m_objCurrentOrder.m_strExecFreqID.Trim()))
                        {
                            m_ctlOrderDetail.m_txtDosageControl(false);
                            m_ctlOrderDetail.m_txtDosageTypeControl(false);
                        }

                        #endregion

                        #region 子母医嘱控制时间控件是否可用

                        bool parent, sub;
                        // Only an order that is not first in its recipe group but belongs to a
                        // group of several gets its time controls disabled. For example, the
                        // second row of a three-row group gives parent false and sub true.
                        TheChangedOrderParentOrSub(m_objCurrentOrder, out parent, out sub);
                        if (!parent && sub)
                        {
                            EnableTheBihDetailControl(false);
                        }

                        #endregion

                        #region 医嘱流程

                        // Puts the editor into edit state 2 only after all the controls above are
                        // configured.
                        m_objDomain.m_SetDisplayOrderEditState(2);

                        #endregion 
                        #endregion
                    }

                    #endregion
                }
                // Runs whether or not a row was selected, applying the flags set above or the
                // reset values.
                m_ctlOrderDetail.setTheSampleBox();
                m_ctlOrderDetail.setTheCheckBox();

                #region 特定医院处理
                // Applies only under the DUSIKE setting with a current order. The lookup uses the
                // order ID and its charge item ID, and a result above zero counts as success.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DUSIKE && m_dtvOrder.SelectedRows.Count > 0 && m_objCurrentOrder != null)
                {
                    string strShiYing=string.Empty ;
                    long lng;
                    clsDcl_InputOrder objShiyingOrder = new clsDcl_InputOrder();
                    lng = objShiyingOrder.m_lngDclGetShiying(m_objCurrentOrder.m_strOrderID, m_objCurrentOrder.m_strCHARGEITEMID_CHR, out strShiYing);
                    objShiyingOrder.Dispose();
                    objShiyingOrder = null;
                    if(lng>0)
                    {
                        // A result of "3" selects the second entry; any other successful result
                        // selects the first.
                        if (strShiYing == "3") //诊查费为第3项
                        {
                            m_ctlOrderDetail.cboShiying.SelectedIndex = 1;
                        }
                        else
                        {
                            m_ctlOrderDetail.cboShiying.SelectedIndex = 0;
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 修改医嘱录入时不能让填写的控件可写
        /// </summary>
        public void DeableTheDetailControl()
        {
            // Disables each editable field of the detail control. The doctor list and the two time
            // pickers also get the system control background so they look inactive.
            m_ctlOrderDetail.m_cboExecuteType.Enabled = false;
            m_ctlOrderDetail.m_txtRecipeNo.Enabled = false;
            m_ctlOrderDetail.m_txtOrderName.Enabled = false;
            m_ctlOrderDetail.m_txtOrderName2.Enabled = false;
            m_ctlOrderDetail.m_txtDosage.Enabled = false;
            m_ctlOrderDetail.m_txtDosageType.Enabled = false;
            m_ctlOrderDetail.m_txtExecuteFreq.Enabled = false;
            m_ctlOrderDetail.m_txtGet.Enabled = false;
            m_ctlOrderDetail.m_txtDays.Enabled = false;
            m_ctlOrderDetail.m_txtATTACHTIMES_INT.Enabled = false;
            m_ctlOrderDetail.m_txtDoctorList.Enabled = false;
            m_ctlOrderDetail.m_txtDoctorList.BackColor = SystemColors.Control;
            m_ctlOrderDetail.m_cboRateType.Enabled = false;
            m_ctlOrderDetail.m_txtEntrust.Enabled = false;
            //院区间特殊处理start
            m_ctlOrderDetail.m_dtStartTime2.Enabled = false;
            m_ctlOrderDetail.m_dtStartTime2.BackColor = SystemColors.Control;
            m_ctlOrderDetail.m_dtFinishTime2.Enabled = false;
            m_ctlOrderDetail.m_dtFinishTime2.BackColor = SystemColors.Control;
            //院区间特殊处理end
        }

        /// <summary>
        /// 判断选择是否是父医嘱
        /// </summary>
        /// <param name="m_objCurrentOrder"></param>
        /// <param name="m_blParentOrder"></param>
        /// <param name="m_blSubOrder"></param>
        public void TheChangedOrderParentOrSub(clsBIHOrder m_objCurrentOrder, out bool m_blParentOrder, out bool m_blSubOrder)
        {
            // Scans grid rows top to bottom and counts the rows sharing the selected order's
            // recipe number. The first such row sets parent to true; it stops there if that row is
            // the selected order, and any later member resets parent to false. A count above one
            // sets sub to true.
            int groupindex = 0;
            m_blParentOrder = false;
            m_blSubOrder = false;
            for (int i = 0; i < m_dtvOrder.Rows.Count; i++)
            {
                clsBIHOrder temporder = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                if (temporder.m_intRecipenNo == m_objCurrentOrder.m_intRecipenNo)
                {
                    groupindex++;
                }
                // Only rows of the same recipe group reach this branch. For example, with group
                // rows A, B and C and C selected, A sets parent true, and B and C set it false.
                if (groupindex > 0 && temporder.m_intRecipenNo == m_objCurrentOrder.m_intRecipenNo)
                {
                    if (groupindex == 1)
                    {
                        m_blParentOrder = true;
                        if (temporder.m_strOrderID == m_objCurrentOrder.m_strOrderID)
                        {
                            break;
                        }
                    }
                    else
                        m_blParentOrder = false;
                }
            }
            // With the parent selected the loop breaks at count one, so sub stays false even when
            // siblings follow. A one-row group also gives parent true and sub false.
            if (groupindex > 1)
            {
                m_blSubOrder = true;
            }

        }
        /// <summary>
        /// 弹出不能修改当前医嘱的说明,医嘱状态的提示内容
        /// </summary>
        /// <param name="m_objCurrentOrder"></param>
        /// <returns></returns>
        private bool alertFromTheStatue(clsBIHOrder m_objCurrentOrder)
        {
            //审核前的医嘱都可以处理
            if (m_objCurrentOrder.m_intStatus == 0 || m_objCurrentOrder.m_intStatus == 7)
            {
            }
            //对于电子签名的医嘱提交后还处理
            else if (m_objCurrentOrder.m_intStatus == 1)
            {
                // Status 1 can still be edited unless digital signing is on (m_intDigitalSign is
                // 1). Statuses 0 and 7 pass this step without a message.
                if (m_intDigitalSign == 1)
                {
                    MessageBox.Show("启用医嘱电子签名，提交后的医嘱不能进行修改！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // Any status other than 0, 1 or 7 is refused outright.
                MessageBox.Show("转抄后的医嘱不能进行修改!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Even an editable status fails when the user lacks rights to the order, and each
            // failure shows its own message.
            if (!m_blUsePowerHander(m_objCurrentOrder))
            {
                MessageBox.Show("没有足够权限处理当前医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The order's source type must equal this form's m_intSOURCETYPE_INT, so orders
            // entered from another screen are sent back there.
            if (!(m_intSOURCETYPE_INT == m_objCurrentOrder.m_intSOURCETYPE_INT))
            {
                MessageBox.Show("该医嘱不是在当前界面录入的,请回原界面修改!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 当前医嘱是否本人可以处理
        /// </summary>
        /// <param name="m_objCurrentOrder"></param>
        /// <returns></returns>
        public bool m_blUsePowerHander(clsBIHOrder m_objCurrentOrder)
        {
            // Rights are restricted only when m_blnChangeCreator is true. Then the user is refused
            // only when the creator is neither m_strEmpID nor the login employee and the order's
            // doctor is not the login employee either. Example: creator X, doctor Y, login Y gives
            // true.
            bool blRight = true;
            if (m_blnChangeCreator && !m_objCurrentOrder.m_strCreatorID.Equals(m_strEmpID) && !(m_objCurrentOrder.m_strCreatorID.Equals(LoginInfo.m_strEmpID)))
            {
                if (!m_objCurrentOrder.m_strDOCTORID_CHR.Equals(LoginInfo.m_strEmpID))
                    blRight = false;
            }
            return blRight;
        }
        /// <summary>
        /// 处理拒绝执行医嘱原因
        /// </summary>
        private void m_dtgOrder_m_evtMouseDownCell(object sender, clsDGTextMousePressEventArgs e)
        {
            // Converts the click point from grid coordinates to form coordinates by adding the
            // grid's location, then moves it down 20 plus 66. The result is stored for the
            // double-click handler too.
            Point p = new Point(e.X, e.Y);
            p.Offset(m_dtvOrder.Location.X, m_dtvOrder.Location.Y);
            m_poToolTip = new Point(p.X, p.Y + 20 + 66);

            if (m_IsDisPlayToolTip)
            {
                DisplayToolTip(m_poToolTip);
            }
        }
        private void m_dtgOrder_m_evtDoubleClickCell(object sender, clsDGTextMouseClickEventArgs e)
        {
            DisplayBackReason(m_poToolTip);
        }

        /// <summary>
        /// 显示Tooltip
        /// </summary>
        /// <param name="po"></param>
        private void DisplayToolTip(Point po)
        {
            // Collects the order from each selected row into an array sized to the selection count
            // and hands it to the domain to fill the tooltip list.
            int intSelectedNum = m_dtvOrder.SelectedRows.Count;
            if (intSelectedNum > 0)
            {
                IEnumerator m_IEnumerator = m_dtvOrder.SelectedRows.GetEnumerator();
                clsBIHOrder[] ordersArray = new clsBIHOrder[intSelectedNum];
                int i = 0;
                while (m_IEnumerator.MoveNext())
                {
                    DataGridViewRow row = m_IEnumerator.Current as DataGridViewRow;
                    if (row != null)
                        ordersArray[i++] = row.Tag as clsBIHOrder;
                }
                m_objDomain.m_DisPlayToolTipListView(ordersArray, m_lsvToolTip);
            }
            // The list is shown and moved even when nothing is selected, keeping whatever it last
            // contained.
            m_lsvToolTip.Visible = true;
            m_lsvToolTip.Location = po;
        }

        /// <summary>
        /// 显示拒绝执行说明
        /// </summary>
        /// <param name="po"></param>
        private void DisplayBackReason(Point po)
        {
            // Only orders with status 7 have a sent-back reason to show; otherwise the box is left
            // as it is.
            if (m_objCurrentOrder == null || m_objCurrentOrder.m_intStatus != 7)
                return;

            string strBackReason = "";
            // Builds three lines: the reason (trimmed, empty when null), the nurse who sent it
            // back and the time it was sent back.
            strBackReason = "退回原因：" + (m_objCurrentOrder.m_strBACKREASON == null ? "" : m_objCurrentOrder.m_strBACKREASON.Trim());
            strBackReason = strBackReason + "\r\n退回护士：" + m_objCurrentOrder.m_strSENDBACKER_CHR;
            strBackReason = strBackReason + "\r\n退回时间：" + m_objCurrentOrder.m_strSENDBACK_DAT;

            m_txtBackReason.Text = strBackReason;
            m_txtBackReason.Visible = true;
            m_txtBackReason.Location = po;
        }


        internal void m_mthShowConditionChange(object sender, System.EventArgs e)
        {
            // The execute type becomes 1 for long-term, 2 for temporary and 0 when neither radio
            // button is checked.
            bool blnShowOnlyToday = m_rdoToday.Checked;
            int intShowOrderExecuteType = 0;
            if (m_rdoLongType.Checked == true) intShowOrderExecuteType = 1;
            else if (m_rdoTempType.Checked == true) intShowOrderExecuteType = 2;
            bool blnNeedFeel = m_chkNeedFeel.Checked;
            // Reloads the list only when at least one filter differs from the stored values. The
            // new values are stored before the reload call.
            if (!(m_blnShowOnlyToday == blnShowOnlyToday && m_intShowOrderExecuteType == intShowOrderExecuteType && m_blnNeedFeel == blnNeedFeel))
            {
                m_blnShowOnlyToday = blnShowOnlyToday;
                m_intShowOrderExecuteType = intShowOrderExecuteType;
                m_blnNeedFeel = blnNeedFeel;
                Cursor = Cursors.WaitCursor;
                m_objDomain.m_mthLoadOrderList();
                Cursor = Cursors.Default;
            }
        }

        internal void seachClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Saves the search-class index as text under fixed section and key names, so the
            // choice is stored outside the form.
            clsBIHPublic.m_blnWriteXML("BeInHjalriria", "DoctorWorkStationInputMod", "AnyOne", seachClass.SelectedIndex.ToString());
        }



        /// <summary>
        /// Delegates the colour choice for an order type and status to clsOrderStatus.
        /// </summary>
        public void m_mthGetColorByStatus(int intType, int intStatus, out Color clrBack, out Color clrFore)
        {
            clsOrderStatus.s_mthGetColorByStatus(intType, intStatus, out clrBack, out clrFore);
        }

        public bool IsDisPlayToolTip
        {
            get
            {
                return m_IsDisPlayToolTip;
            }
        }

        /// <summary>
        /// 打印医嘱
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cmdPrintOrder_Click(object sender, System.EventArgs e)
        {
            // Printing is handled entirely by the domain object.
            m_objDomain.m_PrintOrder();
        }
        /// <summary>
        /// 获取母医嘱的位置
        /// </summary>
        /// <param name="p_strRecipeNO">医嘱组号</param>
        /// <returns>索引</returns>
        private long m_lngGetParentOrderIndex(string p_strRecipeNO)
        {
            // Returns the position in m_arlOrder of the first order whose recipe number text
            // equals p_strRecipeNO and whose trimmed parent ID is empty, or -1 when none matches.
            // Example: "12" finds the group-12 order with no parent.
            for (int i = 0; i < m_arlOrder.Count; i++)
            {
                if (m_arlOrder[i].m_intRecipenNo.ToString().Trim() == p_strRecipeNO
                    && m_arlOrder[i].m_strParentID.Trim() == "")
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 快捷键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbApply_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the request combo opens the selected form, the same as the create button.
            if (e.KeyCode == Keys.Enter)
            {
                m_mthShowApplyBill();
            }
        }


        private void btCreatBill_Click(object sender, EventArgs e)
        {
            m_mthShowApplyBill();
        }
        /// <summary>
        /// 显示自定义表单
        /// </summary>
        private void m_mthShowApplyBill()
        {
            // A missing patient or patient ID shows a message and moves focus to the patient
            // control instead of opening a form.
            if (null == m_ctlPatient.m_objPatient || null == m_ctlPatient.m_objPatient.m_strPatientID)
            {
                m_mthShowMessage("请先指定病人!");
                m_ctlPatient.Focus();
            }
            else
            {
                string strPatientId = this.m_ctlPatient.m_objPatient.m_strPatientID;
                string strCardNo = this.m_strPatientCardID;
                if (this.cmbApply.SelectedIndex < 0)
                {
                    return;
                }
                // The combo index selects an entry of objCSVOArr, and an index equal to the array
                // length matches no entry, so nothing opens.
                if (objCSVOArr == null
                    || this.cmbApply.SelectedIndex == objCSVOArr.Length)
                {
                    return;
                }
                // Opens the form modally with the patient ID, card ID, the chosen entry and this
                // form.
                frmCustomFormBase tmpForm = new frmCustomFormBase(strPatientId, strCardNo, objCSVOArr[this.cmbApply.SelectedIndex], this);
                tmpForm.ShowDialog();
            }
        }

        public string PatientName
        {
            get
            {
                // Returns an empty string rather than null when no patient is loaded or the name
                // is missing; the other patient properties below follow the same rule.
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strPatientName) ? "" : this.m_ctlPatient.m_objPatient.m_strPatientName;
            }
        }

        public string PatientID
        {
            get
            {
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strPatientID) ? "" : this.m_ctlPatient.m_objPatient.m_strPatientID;
            }
        }

        public string PatientSex
        {
            get
            {
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strSex) ? "" : this.m_ctlPatient.m_objPatient.m_strSex;
            }
        }

        public string PatientAge
        {
            get
            {
                // A birth date more than 120 years back or in the future gives an empty age
                // instead of a computed one.
                if (null == this.m_ctlPatient.m_objPatient || DateTime.Now.AddYears(-120) > this.m_ctlPatient.m_objPatient.m_dtBorn || this.m_ctlPatient.m_objPatient.m_dtBorn > DateTime.Now)
                {
                    return "";
                }
                else
                {
                    return strGetAge(this.m_ctlPatient.m_objPatient.m_dtBorn);
                }
            }
        }
        /// <summary>
        /// 获取病人年龄
        /// </summary>
        /// <param name="p_dtBorn">出生日期</param>
        /// <returns>年龄字符串</returns>
        private string strGetAge(DateTime p_dtBorn)
        {
            DateTime p_dtCurTime = DateTime.Now;

            // Passes the birth date as a string, together with the current time and the configured
            // enum value, to the shared age calculator.
            return clsCalculateAge.m_strCalAge(p_dtBorn.ToString(), p_dtCurTime,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria); 
        }

        public string PatientCardID
        {
            get
            {
                return this.m_strPatientCardID;
            }
            set
            {
                this.m_strPatientCardID = value;
            }
        }

        public string InHjalririaNo
        {
            get
            {
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strInHjalririaNo) ? "" : this.m_ctlPatient.m_objPatient.m_strInHjalririaNo;
            }
        }

        public string AreaName
        {
            get
            {
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strAreaName) ? "" : this.m_ctlPatient.m_objPatient.m_strAreaName;
            }
        }

        public string BedNo
        {
            get
            {
                return (null == this.m_ctlPatient.m_objPatient || null == this.m_ctlPatient.m_objPatient.m_strBedName) ? "" : this.m_ctlPatient.m_objPatient.m_strBedName;
            }
        }
        private void label13_Click(object sender, EventArgs e)
        {
            // Clicking the label hides it.
            label13.Visible = false;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the label; showing it also brings it in front of overlapping controls.
            if (this.label13.Visible == true)
            {
                this.label13.Visible = false;
            }
            else
            {
                label13.Show();
                label13.BringToFront();
            }
        }

        /// <summary>
        /// 当按下下上键时
        /// 使tooltips隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtgOrder_m_evtDataGridKeyDown(object sender, KeyEventArgs e)
        {
            Point p = new Point(0, 0);
            // Up and Down move the grid selection, so the tooltip for the previous row is hidden.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                m_lsvToolTip.Visible = false;
            }
            // Forwards every key to the request-combo handler, so Enter in the grid also opens the
            // selected form.
            cmbApply_KeyDown(null, e); // 快键键

        }

        internal void lblLeft_Click()
        {
            // Lets other classes trigger the same handling without event arguments.
            lblLeft_Click(null, null);
        }

        private void lblLeft_Click(object sender, System.EventArgs e)
        {

            // Turns off tooltip display, then hands the editor's doctor ID and name to
            // frmListDoctor, or empty strings when no doctor is set.
            m_IsDisPlayToolTip = false;
            if (m_ctlOrderDetail.m_txtDoctor.Tag != null)
            {
                frmListDoctor.DoctorID = m_ctlOrderDetail.m_txtDoctor.Tag.ToString();
                frmListDoctor.DoctorName = m_ctlOrderDetail.m_txtDoctor.Text;
            }
            else
            {
                frmListDoctor.DoctorID = "";
                frmListDoctor.DoctorName = "";
            }
            // The panel setup runs only while fl is hidden, so repeated clicks do not rebuild it.
            if (!fl.Visible)
            {
                lblLeft.IsSelect = true;
                this.fo.Hide();
                if (f2 != null)
                {
                    f2.Hide();
                }
                this.m_lsvToolTip.Hide();
                m_gpbExeDept.Hide();
                //物资配置界面处理
                this.m_frmStorageSetting.m_mthCheckSettingChange();
                this.m_frmStorageSetting.Hide();

                // fl is placed inside pnSel as a borderless, non-top-level child docked to fill
                // it. The container is then widened to the label width plus 450, and the current
                // patient's number is passed in.
                fl.TopLevel = false; fl.Visible = true; fl.FormBorderStyle = FormBorderStyle.None; fl.Parent = pnSel; fl.Dock = DockStyle.Fill;
                fl.Show();
                pnSel.Show();
                lblLeft.Parent.Parent.Width = lblLeft.Width + 450;
                fl.lsvPatientItemSelected();

                fl.SetPatient(CurrentPatientInhjalririaNo);
            }
        }

        private void m_mnuCopy_Click(object sender, EventArgs e)
        {
            // Makes fo visible through lblBoard_Click before copying, since the orders are added
            // to it at the end.
            if (!fo.Visible)
            {
                lblBoard_Click(sender, e);
            }
            // Gathers the selected orders with their sub-orders and a list of their distinct IDs
            // to check for stopped items.
            ArrayList alSelectOrder = GetTheSelectItemWithSon();
            ArrayList alOrderID = new ArrayList();
            for (int i = 0; i < alSelectOrder.Count; i++)
            {
                if (!alOrderID.Contains(((clsBIHOrder)alSelectOrder[i]).m_strOrderID))
                    alOrderID.Add(((clsBIHOrder)alSelectOrder[i]).m_strOrderID);
            }
            ArrayList alStop = GetTheStopOrders(alOrderID);
            // Any order whose charge item or drug is stopped blocks the whole copy; the names are
            // listed and nothing is added to fo.
            if (alStop != null && alSelectOrder.Count > 0)
            {
                string strTip = ""; ;
                for (int i = 0; i < alSelectOrder.Count; i++)
                {
                    clsBIHOrder m_objorders = (clsBIHOrder)alSelectOrder[i];
                    if (alStop.Contains(m_objorders.m_strOrderID))
                    {
                        strTip = strTip + m_objorders.m_strName + "\r\n";
                    }
                }
                if (!strTip.Trim().Equals(""))
                {
                    strTip = "以下医嘱因相关收费项目停用或药品停药,不能进行复制!\r\n" + strTip;
                    MessageBox.Show(strTip, "医嘱复制", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Reached only when no selected order is stopped.
            fo.m_lngAddOrderGroupList(alSelectOrder);
        }

        private void m_mnuCopytoFoAll()
        {
        }

        private void m_mnuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                DataObject objData = (DataObject)Clipboard.GetDataObject();
                object[] arrObjectsCopyed = (object[])objData.GetData(typeof(object[]));
            }
            catch
            { }
        }
    }
}
