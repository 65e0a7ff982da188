/*
 * Runs the nurse-side confirm screen for materials over an order grid in which each row's Tag
 * holds a clsBIHCanExecOrder and the "m_dtvselectCheck" cell holds the text "1" or "0". Charge
 * items are added, edited or deleted through frmChargeItem or m_objManage, and each change is
 * followed by refreshTheChargeDate and then OrderListSelect(true), so the grid redraws from the
 * reloaded m_gDicChargeList. Patient pickers built on frmBedPatientList turn a choice of patients
 * into check marks, grouping rows by register ID and prescription number. The results go into
 * shared fields such as m_arrRegisterID, m_arrUrgent and m_arrUrgent_jy. Balance checks total the
 * charges of checked orders per patient before execution.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;


using jalmeDor;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 材料领药控制类
    /// </summary>
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {
        #region 收费项目

        /// <summary>
        ///  增加收费项目
        /// </summary>
        internal void AddNewChargeItem()
        {
            // Returns silently when no order row is focused or the row has no order in its Tag,
            // because the charge dialog needs that order.
            if (m_objViewer.m_dtvOrderList.CurrentRow == null ||
                m_objViewer.m_dtvOrderList.CurrentRow.Tag == null)
                return;
            clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.CurrentRow.Tag;

            // The dialog receives the focused order and m_strItemCatID. Only an OK result reloads
            // anything, so cancelling leaves the cached charges and the grid as they were.
            frmChargeItem frmCharge = new frmChargeItem(objOrder, m_strItemCatID);
            if (frmCharge.ShowDialog() == DialogResult.OK)
            {
                // The charge cache is reloaded before OrderListSelect(true) so the grid redraws
                // from the new m_gDicChargeList; the same sequence follows an edit or a delete.
                refreshTheChargeDate();
                this.OrderListSelect(true);
            }

        }

        /// <summary>
        /// 刷新收费项目列表
        /// </summary>
        internal void refreshTheChargeDate()
        {
            // Nothing is loaded when no area is chosen or its value is blank, and m_gDicChargeList
            // then keeps its previous contents.
            if (m_objViewer.m_txtArea.SelectedValue == null || m_objViewer.m_txtArea.SelectedValue.Trim().Equals("")) return;
            // Loads all charges for the selected area in one call and passes
            // m_blPutMedicineFormDic through. Being an out parameter, m_gDicChargeList is replaced
            // by whatever the call assigns.
            long lngRes = m_objManage.m_lngrefreshTheChargeDate(m_objViewer.m_txtArea.SelectedValue,
                m_objViewer.m_blPutMedicineFormDic, out m_gDicChargeList);
            return;
        }

        /// <summary>
        /// 当病人状态为配药调剂的时候选择相同的医嘱
        /// </summary>
        internal void TheSelectedItemForComfirmRun()
        {
            // All rows are unchecked first, so afterwards only the groups of the highlighted rows
            // are checked.
            this.ClearSelect();
            // For each highlighted row, every row sharing its prescription number and register ID
            // is set to "1". For example, highlighting one row of a three-row prescription checks
            // all three rows.
            for (int i = 0; i < m_objViewer.m_dtvOrderList.SelectedRows.Count; i++)
            {
                DataGridViewRow objRow = m_objViewer.m_dtvOrderList.SelectedRows[i];
                clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)objRow.Tag;
                string str_check = "1";
                TheSamerecipeno(objOrder, str_check);
            }
        }

        /// <summary>
        /// 清楚选中
        /// </summary>
        private void ClearSelect()
        {
            // Writes the text "0", not a bool; every reader in this class compares the cell
            // against the strings "0" and "1".
            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                DataGridViewRow objRow = m_objViewer.m_dtvOrderList.Rows[i];
                objRow.Cells["m_dtvselectCheck"].Value = "0";
            }
        }
        /// <summary>
        /// 设置checkBox的选中状态
        /// </summary>
        /// <param name="rowNum">行号</param>
        private void TheSamerecipeno(int rowNum)
        {
            // An empty grid and negative row numbers, such as a header click, are ignored.
            if (m_objViewer.m_dtvOrderList.Rows.Count > 0 && rowNum >= 0)
            {
                // The clicked row's current value is copied to its whole group, so the row must
                // already be toggled; ChangeTheSelectState toggles it before calling this.
                string strValue = m_objViewer.m_dtvOrderList.Rows[rowNum].Cells["m_dtvselectCheck"].Value.ToString().Trim();
                int recipeno = ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[rowNum].Tag).m_intRecipenNo;
                string regid = ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[rowNum].Tag).m_strRegisterID;

                for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
                {
                    // Both the prescription number and the register ID must match, so the same
                    // prescription number belonging to another patient is left untouched.
                    if (((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_intRecipenNo == recipeno && ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID.Equals(regid))
                        m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = strValue;
                }
            }
            else
                return;
        }
        /// <summary>
        /// 设置checkBox的选中状态
        /// </summary>
        /// <param name="Order">医嘱</param>
        /// <param name="m_strValue">选中状态</param>
        private void TheSamerecipeno(clsBIHCanExecOrder Order, string m_strValue)
        {
            // Unlike the row-number overload, the caller supplies the value, so a whole group can
            // be set on or off regardless of any row's own cell.
            int recipeno = Order.m_intRecipenNo;
            string regid = Order.m_strRegisterID;

            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                if (((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_intRecipenNo == recipeno && ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID.Equals(regid))
                    m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = m_strValue;
            }
        }

        /// <summary>
        /// 得到配药调剂中选中项目的个数
        /// </summary>
        /// <returns>true 表示存在选中的项目 false 表示不存在选中的项目</returns>
        internal bool GetTheComfirmRunSelectItemCount()
        {
            // Stops at the first trimmed "1". An empty grid returns false.
            bool is_exit = false;
            for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
            {
                if (m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value.ToString().Trim() == "1")
                {
                    is_exit = true;
                    break;
                }
            }
            return is_exit;
        }

        /// <summary>
        /// 修改一条医嘱信息
        /// </summary>
        internal void ChargeItemChanged()
        {
            // Both an order row and a charge row must be focused, or nothing opens.
            if (m_objViewer.m_dtvOrderList.CurrentRow == null || m_objViewer.m_dtvOrderList.CurrentRow.Tag == null)
                return;
            if (m_objViewer.m_dtvChangeList.CurrentRow == null || m_objViewer.m_dtvChangeList.CurrentRow.Tag == null)
                return;
            clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.CurrentRow.Tag;
            clsChargeForDisplay objCharge = (clsChargeForDisplay)m_objViewer.m_dtvChangeList.CurrentRow.Tag;
            string strType = objCharge.m_intType.ToString().Trim();
            string seq_int = objCharge.m_strSeq_int;
            // The edit dialog is opened by the charge's sequence ID alone; the order is consulted
            // only for the type rule below.
            frmChargeItem frmCharge = new frmChargeItem(seq_int);
            try
            {
                // The type is turned into a string and parsed back. A parse failure falls into the
                // empty catch, and the dialog's m_intType is then not assigned here.
                int i_type = int.Parse(strType);
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.szfcyy)
                {
                    // At the szfcyy hjalriria, an auxiliary item (type 1) on an order whose
                    // category is not "03" is opened as a main item (type 0). For example, type 1
                    // on category "01" gives 0.
                    if (i_type == 1)
                    {
                        if (objOrder.m_strOrderDicCateID != "03")
                        {
                            i_type = 0;
                        }
                    }
                }
                // The type, possibly remapped, is handed to the dialog before it is shown.
                frmCharge.m_intType = i_type;
            }
            catch
            {
            }
            // As with adding, only OK reloads the charge cache and redraws the order grid.
            if (frmCharge.ShowDialog() == DialogResult.OK)
            {
                refreshTheChargeDate();
                this.OrderListSelect(true);
            }

        }

        /// <summary>
        /// 删除一条收费项目
        /// </summary>
        internal void DeleItemChanged()
        {
            if (m_objViewer.m_dtvOrderList.CurrentRow == null || m_objViewer.m_dtvOrderList.CurrentRow.Tag == null)
                return;
            if (m_objViewer.m_dtvChangeList.CurrentRow == null || m_objViewer.m_dtvChangeList.CurrentRow.Tag == null)
                return;
            clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.CurrentRow.Tag;
            clsChargeForDisplay objCharge = (clsChargeForDisplay)m_objViewer.m_dtvChangeList.CurrentRow.Tag;
            string strType = objCharge.m_intType.ToString().Trim();
            // A charge of type "0" can never be deleted; the warning returns before any
            // confirmation is asked.
            if (strType.Trim().Equals("0"))
            {
                MessageBox.Show("主收费项目不允许删除!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Under szfcyy, type "1" charges are also protected unless the order's category ID is
            // "03". This matches ChargeItemChanged, which opens the same rows as type 0. For
            // example, type 1 on category "01" is blocked, while type 1 on "03" goes on to the
            // confirmation.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.szfcyy)
            {
                if (strType.Trim().Equals("1"))
                {
                    if (objOrder.m_strOrderDicCateID != "03")
                    {
                        MessageBox.Show("辅助收费项目不允许删除!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // Only a Yes answer continues; any other answer returns without touching data.
            if (MessageBox.Show("是否删除该项目?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            { }
            else
                return;
            string orderChargeId = objCharge.m_strSeq_int;
            // Deletes the charge row by its sequence ID. A positive result triggers the refresh;
            // zero or a negative result shows a failure message and leaves the screen unchanged.
            long lngRes = m_objManage.m_lngDellORDERCHARGEDEPT(orderChargeId);
            if (lngRes > 0)
            {
                refreshTheChargeDate();
                this.OrderListSelect(true);
            }
            else
                MessageBox.Show("删除失败!");
            return;
        }

        #endregion

        #region 数据操作

        /// <summary>
        /// 项目未完成执行的时候能修改checkbox的值
        /// </summary>
        internal void ChangeTheSelectState(int rowNum)
        {
            // Only a cell holding exactly "0" or "1" after trimming is toggled. A cell with any
            // other value is left alone, but ControlTheButton still runs.
            if (m_objViewer.m_dtvOrderList.Rows.Count > 0 && rowNum >= 0)
            {
                if (m_objViewer.m_dtvOrderList.Rows[rowNum].Cells["m_dtvselectCheck"].Value.ToString().Trim().Equals("0"))
                {
                    m_objViewer.m_dtvOrderList.Rows[rowNum].Cells["m_dtvselectCheck"].Value = "1";
                }
                else if (m_objViewer.m_dtvOrderList.Rows[rowNum].Cells["m_dtvselectCheck"].Value.ToString().Trim().Equals("1"))
                {
                    m_objViewer.m_dtvOrderList.Rows[rowNum].Cells["m_dtvselectCheck"].Value = "0";
                }
                // Button state is recalculated right after the toggle and before the group is
                // synchronised at the end of the method.
                ControlTheButton();
            }
            else
                return;
            // Copies the toggled value to every row of the same prescription and patient. For an
            // empty grid or a negative row the method has already returned.
            this.TheSamerecipeno(rowNum);
        }

        /// <summary>
        /// Moves the bed cursor, clears the bed box and simulates Enter so the box's Enter handling
        /// runs again; m_blBedIdKey is raised before the key press.
        /// </summary>
        internal void m_cmdBedIdKeySelect()
        {
            m_blBedIdKey = true;
            // With a bed list, m_intBedIndex becomes the list position of the bed held in
            // m_txtBedNo2's Tag. If that Tag is not a bed, or the bed is not in the list, the
            // index keeps its value. Without a list the index simply advances by one.
            if (m_arrBedIdList != null && m_arrBedIdList.Count > 0)
            {
                if (m_objViewer.m_txtBedNo2.Tag is clsBIHBed)
                {
                    string strTemp = ((clsBIHBed)m_objViewer.m_txtBedNo2.Tag).m_strBedID;
                    for (int i = 0; i < m_arrBedIdList.Count; i++)
                    {
                        if (m_arrBedIdList[i].ToString().Equals(strTemp))
                        {
                            // The postfix i++ yields the old value, so the stored index is the
                            // matching position itself; for example, a match at 2 stores 2.
                            m_intBedIndex = i++;
                            break;
                        }
                    }
                }

            }
            else
            {
                m_intBedIndex++;
            }
            m_objViewer.m_txtBedNo2.Text = "";
            m_objViewer.m_txtBedNo2.Focus();
            // SendKeys targets the focused control, so the Enter key press reaches the bed box
            // only because Focus runs first.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Returns one order per patient: the first qualifying row for each register ID, in grid
        /// order. Case 0 filters with CanExecOrder, case 1 with CanExecDrawOrder, and any other
        /// value keeps every row. For example, rows for patients A, A and B give A's first row and
        /// B's row.
        /// </summary>
        private ArrayList getThePersonFromView(int m_intCase)
        {
            ArrayList arrRegisterid = new ArrayList();  //已加入的病员ID
            ArrayList arrPerson = new ArrayList();      //提供给病人列表的病员数据
            string registerId = "";
            for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
            {
                if (m_intCase == 0)
                {
                    if (CanExecOrder((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag) == false) continue;
                }
                else if (m_intCase == 1)
                {
                    if (CanExecDrawOrder((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag) == false) continue;
                }

                registerId = ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID;
                // Duplicates are detected through the separate list of register IDs, not by
                // comparing order objects.
                if (!arrRegisterid.Contains(registerId))
                {
                    arrRegisterid.Add(registerId);
                    arrPerson.Add((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag);
                }
            }
            return arrPerson;
        }

        /// <summary>
        /// Offers the patients that have cancellable orders (case 1) in a picker. Returns false
        /// when there are none, when the dialog is cancelled, or when no patient is picked.
        /// </summary>
        public bool SelectTheRedrawOrderFromPerson()
        {
            clsBIHCanExecOrder[] arrBed = (clsBIHCanExecOrder[])getThePersonFromView(1).ToArray(typeof(clsBIHCanExecOrder));
            if (arrBed.Length == 0) return false;

            m_arrRegisterID = new ArrayList();

            ArrayList arrlstMoneyControlID = null;
            frmBedPatientList frmBedPatientSelect = null;
            {
                // An empty list goes to the dialog; unlike SelectTheOrderFromPerson, no charge
                // totals are worked out on this path.
                arrlstMoneyControlID = new ArrayList();

                frmBedPatientSelect = new frmBedPatientList(arrlstMoneyControlID, 1);
                frmBedPatientSelect.arrBed = arrBed;
            }

            if (frmBedPatientSelect.ShowDialog() == DialogResult.OK)
            {
                m_arrRegisterID = frmBedPatientSelect.m_arrPersionID;
                if (m_arrRegisterID.Count > 0)
                {
                    // The view reloads before the marks are set, so the marks land on the
                    // refreshed rows.
                    m_objViewer.cmdRefurbish_Click(null, null);
                }
                else
                {
                    return false;
                }
                SetTheDrawCheckFromPersionList(m_arrRegisterID);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 生成取消执行列表
        /// </summary>
        /// <param name="arr">包含病员ID的ArrayList</param>
        private void SetTheDrawCheckFromPersionList(ArrayList arr)
        {
            // Every row ends up "0" or "1". A row is checked only when its patient was picked and
            // CanExecDrawOrder allows it, so earlier marks never survive.
            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                string regid = ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID;
                if (arr.Contains(regid))
                {
                    if (CanExecDrawOrder((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag))
                    {
                        m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "1";
                    }
                    else
                    {
                        m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
                    }
                }
                else
                {
                    m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
                }
            }
        }
        /// <summary>
        /// 执行撤消
        /// </summary>
        /// <returns></returns>
        internal bool Redraw()
        {
            // Collects the IDs of the checked orders through GetTheSelectDrawArrItem and cancels
            // them in one call. On a positive result a message is shown and the whole screen
            // reloads.
            ArrayList arrOrderIdID = GetTheSelectDrawArrItem();
            long lngRes = m_objManage.m_lngExecDrawOrderByOrderID(arrOrderIdID);
            if (lngRes > 0)
            {
                MessageBox.Show("撤消执行成功!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                refreshTheData();
            }
            // The cursor is reset and true is returned whether or not the cancellation succeeded.
            m_objViewer.Cursor = Cursors.Default;
            return true;
        }

        /// <summary>
        /// 刷新界面数据
        /// </summary>
        public void refreshTheData()
        {
            // The wait cursor covers the colour reload and LoadTheDate, both of which run on the
            // calling thread before it is restored.
            m_objViewer.Cursor = Cursors.WaitCursor;
            // m_dtnColorConfig is passed by ref so the helper can replace the cached colour
            // settings before the rows are loaded.
            clsBIHPublic.m_mthGetColor(ref this.m_dtnColorConfig);//颜色配置信息加载
            LoadTheDate();
            m_objViewer.Cursor = Cursors.Default;
        }
        internal void DoWork()
        {
            // The re-execute counts are reloaded only while the re-execute box is checked.
            if( m_objViewer.m_chkReExcute.Checked)
                if (m_objViewer.m_chkReExcute.Checked)
                {
                    m_lngGetReExecute();
                }
        }

        private void m_lngGetReExecute()
        {
            // A new table is built on every call, so counts from an earlier area are dropped.
            // Hashtable.Add throws if the result holds the same order ID twice.
            m_htReExecute = new Hashtable();
            DataTable dtb;
            long lngRes = m_objManage.m_lngGetReExecute(m_objViewer.m_txtArea.SelectedValue, out dtb);
            // Maps orderid_chr to exeCounts, both stored as strings. On a failed call or an empty
            // result the table stays empty.
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                int rows = dtb.Rows.Count;
                DataRow m_Row = null;
                for (int i = 0; i < rows; i++)
                {
                    m_Row = dtb.Rows[i];
                    m_htReExecute.Add(m_Row["orderid_chr"].ToString(), m_Row["exeCounts"].ToString());
                }
            }
        }

        /// <summary>
        /// 线程执行完成后操作
        /// </summary>
        internal void RunWorkerCompleted()
        {
            // Spins on the calling thread until ECstate turns true, then resets all three flags to
            // false for the next run.
            while (!ECstate) { }

            ECstate = false;
            EPstate = false;
            EOstate = false;
            
            // OrderListSelect is called with false here, unlike the true used after charge edits,
            // and the control panel is re-enabled only afterwards.
            this.OrderListSelect(false);

            m_objViewer.m_plControls.Enabled = true;
        }
        /// <summary>
        /// 刷新已领区的医嘱
        /// </summary>
        internal void RefreshHadDate()
        {
            m_objViewer.Cursor = Cursors.WaitCursor;
            // Index 0 of the code combo means a bed-number search: the bed box is cleared and
            // refreshTheDataByBed(false) runs. Any other index calls it with true and keeps the
            // box text.
            if (m_objViewer.m_cboCode.SelectedIndex == 0) // 如果是床位号查询
            {
                this.m_objViewer.m_txtBedNo2.Text = string.Empty;
                this.refreshTheDataByBed(false);
            }
            else
            {
                this.refreshTheDataByBed(true);
            }
            m_objViewer.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 在界面改变辅助收费之后刷新
        /// </summary>
        /// <param name="regID">病人ID</param>
        internal void chargeChanged(string regID)
        {
            // Reloads the charge cache, then the charges of this one patient, and only then
            // redraws the grid, so the redraw sees both updates.
            this.refreshTheChargeDate();
            //获得病人信息
            System.Collections.Generic.List<string> arrTheRegId = new System.Collections.Generic.List<string>();
            arrTheRegId.Add(regID);
            m_lngGetPatientChargeByRegID(arrTheRegId, 1);
            this.OrderListSelect(true);
        }

        /// <summary>
        /// Builds the patient list from executable orders (case 0). When neither money control nor
        /// overdraft is enabled, it also totals each patient's charges so the dialog can be given
        /// the over-limit patients.
        /// </summary>
        public bool SelectTheOrderFromPerson() //主要用来选择病人
        {
            // Both urgent lists are emptied first, so a cancelled dialog leaves them empty rather
            // than holding an earlier run's entries.
            m_arrUrgent.Clear();
            m_arrUrgent_jy.Clear();
            clsBIHCanExecOrder[] arrBed = (clsBIHCanExecOrder[])getThePersonFromView(0).ToArray(typeof(clsBIHCanExecOrder));
            if (arrBed.Length == 0) return false;

            m_arrRegisterID = new ArrayList();

            ArrayList arrlstMoneyControlID = null;
            frmBedPatientList frmBedPatientSelect = null;

            if (!m_objViewer.m_blMoneyControl && !m_objViewer.m_blnOverDraft)
            {
                m_objViewer.Cursor = Cursors.WaitCursor;
                // Every row is checked so that GetTheSelectArrItemList returns all loaded orders
                // for the totals. If the dialog is confirmed, SetTheCheckFromPersionList replaces
                // these marks; if it is cancelled, all rows stay checked.
                SetTheAllCheck();
                ArrayList arrTheAllBean = this.GetTheSelectArrItemList();
                decimal dclHadCharged = 0;
                Hashtable htbPersonCharege = new Hashtable();
                // Sums m_dclGetOrderCharge per register ID. For example, orders of 10 and 15 for
                // patient A and 7 for patient B give A = 25 and B = 7.
                for (int i = 0; i < arrTheAllBean.Count; i++)
                {
                    dclHadCharged = 0;
                    clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)arrTheAllBean[i];
                    if (!htbPersonCharege.ContainsKey(objOrder.m_strRegisterID))
                    {
                        htbPersonCharege.Add(objOrder.m_strRegisterID, dclHadCharged);
                    }
                    dclHadCharged = (decimal)htbPersonCharege[objOrder.m_strRegisterID];
                    dclHadCharged += m_dclGetOrderCharge(objOrder.m_strOrderID);
                    htbPersonCharege[objOrder.m_strRegisterID] = dclHadCharged;
                }

                // GetTheOverChargeList compares these totals against the patients in arrBed; the
                // IDs it returns are passed to the dialog.
                arrlstMoneyControlID = GetTheOverChargeList(arrBed, htbPersonCharege);
            }
            else
            {
                arrlstMoneyControlID = new ArrayList();
            }
            frmBedPatientSelect = new frmBedPatientList(arrlstMoneyControlID, 1);
            frmBedPatientSelect.arrBed = arrBed;
            frmBedPatientSelect.m_blnByExec = true;
            m_objViewer.Cursor = Cursors.Default;
            if (frmBedPatientSelect.ShowDialog() == DialogResult.OK)
            {
                // m_arrUrgent is replaced by the dialog's list, which the zsyy branch below
                // matches against register IDs.
                m_arrUrgent = frmBedPatientSelect.m_arrUrgent;
                m_arrRegisterID = frmBedPatientSelect.m_arrPersionID;
                if (m_arrRegisterID.Count > 0)
                {
                }
                else
                {
                    return false;
                }
                SetTheCheckFromPersionList(m_arrRegisterID);
                // Under zsyy, the order IDs of highlighted rows whose patient is in m_arrUrgent
                // are added to m_arrUrgent_jy without duplicates. This reads SelectedRows, not the
                // check marks just set.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zsyy)
                {
                    for (int i = 0; i < m_objViewer.m_dtvOrderList.SelectedRows.Count; i++)
                    {
                        clsBIHCanExecOrder bean = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.SelectedRows[i].Tag;
                        if (m_arrUrgent.Contains((bean).m_strRegisterID))
                        {
                            if (!m_arrUrgent_jy.Contains((bean).m_strOrderID))
                            {
                                m_arrUrgent_jy.Add((bean).m_strOrderID);
                            }
                        }
                    }

                }
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Applies the same rule as SetTheDrawCheckFromPersionList, but tests each row with
        /// CanExecOrder.
        /// </summary>
        private void SetTheCheckFromPersionList(ArrayList arr)
        {
            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                string regid = ((clsBIHOrder)(clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID;
                if (arr.Contains(regid))
                {
                    if (CanExecOrder((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag))
                    {
                        m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "1";
                    }
                    else
                    {
                        m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
                    }
                }
                else
                {
                    m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
                }
            }
        }

        /// <summary>
        /// 刷新病人费用
        /// </summary>
        internal void refreshThePatientCharge()
        {
            // Reloads charges only for register IDs that occur in m_glsOrder and are also keys of
            // m_gDicPatient. When m_gDicPatient is null or nothing matches, no request is made.
            System.Collections.Generic.List<string> m_glstRegisterid_chr = null;
            this.GetTheExecuteRegisterID(out  m_glstRegisterid_chr);
            if (m_glstRegisterid_chr == null || m_glstRegisterid_chr.Count <= 0) return;
            System.Collections.Generic.List<string> lstTheRegId = new System.Collections.Generic.List<string>(m_glstRegisterid_chr.Count);
            if (this.m_gDicPatient != null)
            {
                foreach (string strReg in m_glstRegisterid_chr)
                {
                    if (this.m_gDicPatient.ContainsKey(strReg))
                    {
                        lstTheRegId.Add(strReg);
                    }
                }
            }
            if (lstTheRegId.Count <= 0) return;
            m_lngGetPatientChargeByRegID(lstTheRegId,1);
        }

        /// <summary>
        /// 得到所有加载出来的医嘱列表中含有的病人id
        /// </summary>
        private void GetTheExecuteRegisterID(out System.Collections.Generic.List<string> m_glstRegisterid_chr)
        {
            // Always yields a new list, empty when m_glsOrder is null or empty, keeping IDs in
            // order of first appearance; for example A, B, A gives A, B.
            m_glstRegisterid_chr = new System.Collections.Generic.List<string>();
            if (m_glsOrder != null && m_glsOrder.Count > 0)
            {
                string objRes = "";
                //取病人ID重复的问题
                for (int i = m_glsOrder.Count, j = 0; j < i; j++)
                {
                    objRes = ((clsBIHOrder)m_glsOrder[j]).m_strRegisterID;
                    if (!m_glstRegisterid_chr.Contains(objRes))
                    {
                        m_glstRegisterid_chr.Add(objRes);
                    }
                }
            }
        }

        #endregion

        #region 数据校验

        /// <summary>
        /// 判断是否全区都已提交
        /// </summary>
        /// <param name="m_strAreaId"></param>
        /// <returns></returns>
        internal long IsAllPatSend(string m_strAreaId, out bool ifAll)
        {
            // With m_blnSetAllPutFlag off, no server call is made: ifAll is false and -1 is
            // returned, so callers must check the return code as well as ifAll.
            if (!m_objViewer.m_blnSetAllPutFlag)
            {
                ifAll = false;
                return -1;
            }

            long m_lngRes;

            m_lngRes = m_objManage.IsAllPatSend(m_strAreaId, out  ifAll);

            return m_lngRes;
        }

        /// <summary>
        /// 清楚选中状态
        /// </summary>
        internal void ClearTheChecked()
        {
            // Clears every row's mark without touching button state or the urgent lists.
            for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
            {
                m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
            }
        }

        /// <summary>
        /// 根据选中行设置item项选中
        /// </summary>
        internal void SelectItemToChecked(bool p_blnUrgent)
        {
            // Expands the highlighted rows to whole prescriptions. Each highlighted row yields a
            // "registerID,recipeNo;" key, every row with a matching key is checked, and all other
            // rows are cleared. For example, highlighting one row of patient A's prescription 3
            // gives the key "A,3;" and checks every row of that prescription.
            ArrayList arrSelect = new ArrayList();
            m_arrUrgent.Clear();
            m_arrUrgent_jy.Clear();
            string str = string.Empty;
            for (int i = 0; i < m_objViewer.m_dtvOrderList.SelectedRows.Count; i++)
            {
                clsBIHCanExecOrder bean = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.SelectedRows[i].Tag;
                //加入病人ID,处方号组成的字符串
                str = (bean).m_strRegisterID + "," + (bean).m_intRecipenNo.ToString() + ";";
                arrSelect.Add(str);
                // With p_blnUrgent, only the highlighted rows, not the whole expanded
                // prescriptions, feed m_arrUrgent (register IDs) and m_arrUrgent_jy (order IDs).
                // Both lists are cleared either way.
                if (p_blnUrgent)
                {
                    if (!m_arrUrgent.Contains((bean).m_strRegisterID))
                    {
                        m_arrUrgent.Add((bean).m_strRegisterID);
                    }
                    if (!m_arrUrgent_jy.Contains((bean).m_strOrderID))
                    {
                        m_arrUrgent_jy.Add((bean).m_strOrderID);
                    }
                }
            }
            str = "";
            for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
            {
                clsBIHCanExecOrder bean = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag;
                str = (bean).m_strRegisterID + "," + (bean).m_intRecipenNo.ToString() + ";";
                if (arrSelect.Contains(str))
                {
                    m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "1";
                }
                else
                {
                    m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "0";
                }
            }
        }

        /// <summary>
        /// 判断余额控制的
        /// </summary>
        /// <returns></returns>
        internal bool m_blLessMoneyControl()
        {
            // With money control or overdraft on, the list stays null and the method returns true;
            // otherwise the checked orders are totalled per patient.
            ArrayList arrlstMoneyControlID = null;
            ArrayList arrTheAllCanExecuteChecked = null;
            //判断是否余额控制病人
            if (!m_objViewer.m_blMoneyControl && !m_objViewer.m_blnOverDraft)
            {
                arrTheAllCanExecuteChecked = this.GetTheSelectArrItemList();
                decimal dclHadCharged = 0;
                Hashtable htbPersonCharege = new Hashtable();
                for (int i = 0; i < arrTheAllCanExecuteChecked.Count; i++)
                {
                    dclHadCharged = 0;
                    clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)arrTheAllCanExecuteChecked[i];
                    if (!htbPersonCharege.ContainsKey(objOrder.m_strRegisterID))
                    {
                        htbPersonCharege.Add(objOrder.m_strRegisterID, dclHadCharged);
                    }
                    dclHadCharged = (decimal)htbPersonCharege[objOrder.m_strRegisterID];
                    dclHadCharged += m_dclGetOrderCharge(objOrder.m_strOrderID);
                    htbPersonCharege[objOrder.m_strRegisterID] = dclHadCharged;
                }
                clsBIHCanExecOrder[] arrBed = (clsBIHCanExecOrder[])arrTheAllCanExecuteChecked.ToArray(typeof(clsBIHCanExecOrder));

                arrlstMoneyControlID = GetTheOverChargeList(arrBed, htbPersonCharege);
            }
            // Each over-limit patient contributes only its first checked order, because its ID is
            // removed from the list once matched. A patient with three checked orders therefore
            // appears once in the alert, and false is returned.
            if (arrlstMoneyControlID != null && arrlstMoneyControlID.Count > 0)
            {
                if (arrTheAllCanExecuteChecked != null && arrTheAllCanExecuteChecked.Count > 0)
                {
                    ArrayList arrMoneyControlPer = new ArrayList();
                    for (int i = 0; i < arrTheAllCanExecuteChecked.Count; i++)
                    {
                        if (arrlstMoneyControlID.Contains(((clsBIHOrder)(clsBIHCanExecOrder)arrTheAllCanExecuteChecked[i]).m_strRegisterID))
                        {
                            arrMoneyControlPer.Add((clsBIHCanExecOrder)arrTheAllCanExecuteChecked[i]);
                            arrlstMoneyControlID.Remove(((clsBIHOrder)(clsBIHCanExecOrder)arrTheAllCanExecuteChecked[i]).m_strRegisterID);
                        }
                    }
                    if (arrMoneyControlPer.Count > 0)
                    {
                        LessMoneyAlert(arrMoneyControlPer);
                        return false;
                    }
                }
            }

            return true;
        }

        // 欠费信息
        private void LessMoneyAlert(ArrayList m_arrLessMoney)
        {
            // Writes one line of bed name and patient name per order. The closing sentence and the
            // message box appear only when at least one line was built.
            string strMessage = "";
            for (int i = 0; i < m_arrLessMoney.Count; i++)
            {
                strMessage = strMessage + ((clsBIHCanExecOrder)m_arrLessMoney[i]).m_strBedName + "床病人" + ((clsBIHCanExecOrder)m_arrLessMoney[i]).m_strPatientName + "\r\n";
            }
            if (!strMessage.Equals(""))
            {
                strMessage += "为欠费病人,医嘱不能执行!";
                MessageBox.Show(strMessage, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        internal void m_mthCheckAreaTodayNoPutMedOrderInfo()
        {
            // Queries only when an area is chosen; m_dtbAreaNoPutMedInfo is then overwritten, and
            // otherwise it keeps its previous value.
            if (m_objViewer.m_txtArea.SelectedValue != null && !string.IsNullOrEmpty(m_objViewer.m_txtArea.SelectedValue.ToString()))
            {
                m_objManage.m_lngCheckAreaTodayNoPutMedOrderInfo(m_objViewer.m_txtArea.SelectedValue.ToString(), out m_dtbAreaNoPutMedInfo);
            }
        }

        public void m_mthSetNoDrug(string[] p_strOrderIdArr)
        {
            // Calls a fresh clsDcl_MaterialConfirm directly with the order IDs instead of going
            // through m_objManage.
            clsDcl_MaterialConfirm Dcl_MaterialConfirm = new clsDcl_MaterialConfirm();
            long lngRes = Dcl_MaterialConfirm.m_lngSetNoDrug(p_strOrderIdArr);

            return;
        }

        /// <summary>
        /// 全部选中
        /// </summary>
        private void SetTheAllCheck()
        {
            // Checks every row regardless of CanExecOrder; SelectTheOrderFromPerson depends on
            // this to total all loaded orders.
            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value = "1";
            }
        }

        /// <summary>
        /// 得到选中的医嘱列表
        /// </summary>
        /// <returns></returns>
        private ArrayList GetTheSelectArrItemList()
        {
            // Compares the cell against "1" without trimming, unlike
            // GetTheComfirmRunSelectItemCount. Returns the checked orders in grid order, or an
            // empty list when none are checked.
            ArrayList arrSelected = new ArrayList();
            for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
            {
                if (m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value.ToString().Equals("1"))
                {
                    arrSelected.Add((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag);
                }
            }
            return arrSelected;
        }

        #endregion 
    }
}
