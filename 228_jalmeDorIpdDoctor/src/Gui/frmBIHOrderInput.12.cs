/*
 * Handles the context-menu and patient events of the inpatient order-entry form. The actions
 * change post time, stop time or extra dose count, stop all orders, copy orders, or paste them.
 * Each edit follows the same path: filter the selected grid rows, ask for a value in frmSelectBox,
 * validate it, send the orders to a clsDclBihLeaHos service, and on a positive result rewrite
 * every grid row that shares the recipe number. Copy and the extra-count edit first ask
 * m_objDomain for stop flags or stock levels and refuse or warn about the orders it flags. Grid
 * dates are shown with or without the year depending on m_intStarClickCout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using PinkieControls;
using jalmeDor;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入
    /// </summary>
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Fires when the patient control loads a patient from bed administration, so the
        /// order-detail panel shows the patient's ward and bed without manual entry.
        /// </summary>
        public void m_ctlPatient_m_evtPatientFromBedAdmin(object sender, System.EventArgs e)
        {
            //自动赋值病人所在病区、病床病人
            clsBIHPatientInfo tmpPatient = m_ctlPatient.m_objPatient;
            // With no patient loaded, the detail boxes keep whatever area and bed they already
            // show.
            if (tmpPatient != null)
            {
                // New area and bed objects are built from the patient's fields, so the text boxes
                // hold their own objects rather than the patient record.
                clsBIHArea tmpArea = new clsBIHArea();
                tmpArea.m_strAreaID = tmpPatient.m_strAreaID;
                tmpArea.m_strAreaName = tmpPatient.m_strAreaName;

                clsBIHBed tmpBed = new clsBIHBed();
                tmpBed.m_strBedID = tmpPatient.m_strBedID;
                tmpBed.m_strBedName = tmpPatient.m_strBedName;

                // Tag carries the object with its ID and Text carries only the display name, so
                // code reading the selection uses Tag to get the ID.
                m_ctlOrderDetail.m_txtArea.Tag = tmpArea;
                m_ctlOrderDetail.m_txtArea.Text = tmpArea.m_strAreaName;
                m_ctlOrderDetail.m_txtBedNo.Tag = tmpBed;
                m_ctlOrderDetail.m_txtBedNo.Text = tmpBed.m_strBedName;

            }
            return;
        }

        private void label16_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Changes the post (order-entry) time of the selected orders, then reloads the patient and
        /// clears the domain buffer whenever any row was selected.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Raised before any edit, so it stays set even if the user cancels or validation
            // fails.
            m_blnRefrush = true;
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                ArrayList tmpArr = new ArrayList();
                for (int i = 0; i < m_dtvOrder.SelectedRows.Count; i++)
                {
                    // Each selected row's Tag must hold a clsBIHOrder, because the cast has no
                    // fallback.
                    clsBIHOrder tmpOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[i].Tag;

                    //根据电子病历权限进行权限判断
                    if (!m_blUsePowerHander(tmpOrder)) //根据电子病历权限进行权限判断
                    {
                        continue;
                    }
                    // By De Morgan this keeps an order when its status is New, WaitCommit, Check
                    // or Return, or when its type is Normal, LongTemp, Outbalance, Temporary,
                    // Special, Out or DeliverBed. An order matching neither list is dropped.
                    if (!(tmpOrder.m_intStatus != (int)enmOrderStatus.New
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.WaitCommit
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.Check
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.Return
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.Normal
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.LongTemp
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.Outbalance
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.Temporary
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.Special
                        && tmpOrder.m_intTYPE_INT != (int)enmOreorderType.Out)
                        || tmpOrder.m_intTYPE_INT == (int)enmOreorderType.DeliverBed)
                    {
                        tmpArr.Add(tmpOrder);
                    }
                }
                if (tmpArr.Count > 0)
                {
                    // The dialog opens in mode 0 with the current time; only the first eligible
                    // order is passed to it, and one chosen time applies to every order.
                    frmSelectBox box = new frmSelectBox((clsBIHOrder)tmpArr[0], 0, DateTime.Now);
                    if (box.ShowDialog() == DialogResult.Yes)
                    {
                        DateTime tmpTime = box.m_datValue;
                        for (int i = 0; i < tmpArr.Count; i++)
                        {
                            // Orders whose finish date is still DateTime.MinValue have no stop
                            // time, so only stopped orders are checked against it.
                            if (((clsBIHOrder)tmpArr[i]).m_dtFinishDate > DateTime.MinValue)
                            {
                                // A single order that breaks a rule aborts the whole batch before
                                // anything is saved, so no partial update reaches the server.
                                if (tmpTime > ((clsBIHOrder)tmpArr[i]).m_dtFinishDate)
                                {
                                    MessageBox.Show("下嘱时间不能大于停嘱时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            // The lower bound is the admission time of the patient in
                            // m_ctlPatient, not a per-order value.
                            if (tmpTime < m_ctlPatient.m_objPatient.m_dtInHjalriria)
                            {
                                MessageBox.Show("下嘱时间不能小于入院时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // The new time is written to the selected order objects only after every
                        // order has passed validation.
                        for (int i = 0; i < tmpArr.Count; i++)
                        {
                            ((clsBIHOrder)tmpArr[i]).m_dtPostdate = tmpTime;//更改下嘱时间
                        }
                        clsDclBihLeaHos tmpService = new clsDclBihLeaHos();
                        // A positive result means success; any other value leaves the grid as it
                        // was, with no message shown.
                        long lngRes = tmpService.m_lngDclUpdateOrderBeginDate((clsBIHOrder[])tmpArr.ToArray(typeof(clsBIHOrder)));

                        if (lngRes > 0)
                        {
                            MessageBox.Show("更改成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            for (int i = 0; i < tmpArr.Count; i++)
                            {
                                // Orders in the same group share m_intRecipenNo, so the new time
                                // is copied to every row of each group, not only to the rows
                                // selected.
                                ArrayList tmpOrderArr = GetTheSameNoOrders(((clsBIHOrder)tmpArr[i]).m_intRecipenNo);//获取医嘱编码的所有医嘱
                                for (int j = 0; j < tmpOrderArr.Count; j++)
                                {
                                    clsBIHOrder tmpOrder = (clsBIHOrder)tmpOrderArr[j];
                                    tmpOrder.m_dtPostdate = tmpTime;//下嘱时间
                                    // Finds the grid row by order ID; the row index plus one is
                                    // passed on as the displayed sequence number.
                                    DataGridViewRow tmpRow = GetTheGridRowByOrder(tmpOrder.m_strOrderID);//获取医嘱ID对应的医嘱

                                    m_objDomain.m_objGetDataViewRow(tmpOrder, tmpRow, tmpRow.Index + 1);

                                    // An even count (zero included) shows the time as two-digit
                                    // year-month-day plus hour and minute; an odd count drops the
                                    // year.
                                    if (m_intStarClickCout % 2 == 0)    // ‘*’ 未点   || ‘*‘被点偶数次
                                    {
                                        tmpRow.Cells["m_dtPOSTDATE_DAT"].Value = DateTimeToShortDateString(tmpOrder.m_dtPostdate);
                                    }
                                    else     // ‘*‘被点奇数次
                                    {
                                        tmpRow.Cells["m_dtPOSTDATE_DAT"].Value = DateTimeToCutYearDateString(tmpOrder.m_dtPostdate);
                                    }
                                }
                            }
                            //刷新医嘱内号颜色
                            m_objDomain.m_mthRefreshSameReqNoColor();
                        }

                    }
                }
                else
                {
                    MessageBox.Show("没有可修改下嘱时间的医嘱!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reloads the patient's data from area and bed and then clears the domain buffer,
                // so the grid is refreshed from the server after the local edits.
                m_ctlPatient.m_mthGetPatientByAreaBed();
                m_objDomain.m_ClearBuffer();
            }
        }
        /// <summary>
        /// Formats a time as four-digit year, month, day, hour and minute. A value whose date part
        /// is DateTime.MinValue (an unset time) becomes an empty string.
        /// </summary>
        public string DateTimeToString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue)
            {
                return "";
            }
            else
            {
                return dtValue.ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// Same as DateTimeToString but with a two-digit year; used when the year toggle count is
        /// even.
        /// </summary>
        public string DateTimeToShortDateString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue)
            {
                return "";
            }
            else
            {
                return dtValue.ToString("yy-MM-dd HH:mm");
            }
        }
        /// <summary>
        /// Drops the year and shows only month, day, hour and minute; used when the year toggle
        /// count is odd.
        /// </summary>
        public string DateTimeToCutYearDateString(DateTime dtValue)
        {
            if (dtValue.Date == DateTime.MinValue)
            {
                return "";
            }
            else
            {
                return dtValue.ToString("MM-dd HH:mm");
            }
        }

        /// <summary>
        /// Changes the stop time of the selected orders; it follows the same select, validate, save
        /// and refresh-group flow as the post-time action.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                ArrayList tmpArr = new ArrayList();
                for (int i = 0; i < m_dtvOrder.SelectedRows.Count; i++)
                {
                    clsBIHOrder tmpOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[i].Tag;

                    //根据电子病历权限进行权限判断
                    if (!m_blUsePowerHander(tmpOrder)) //根据电子病历权限进行权限判断
                    {
                        continue;
                    }


                    // Because && binds tighter than ||, an order is kept when its status is New,
                    // WaitCommit, Check or Return, or when it is a Medicine execute type with
                    // status Have.
                    if (!(tmpOrder.m_intStatus != (int)enmOrderStatus.New
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.WaitCommit
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.Check
                        && tmpOrder.m_intStatus != (int)enmOrderStatus.Return)
                        || tmpOrder.m_intExecuteType == (int)enmExecuteType.Medicine
                        && tmpOrder.m_intStatus == (int)enmOrderStatus.Have)
                    {
                        tmpArr.Add(tmpOrder);
                    }
                }
                if (tmpArr.Count > 0)
                {
                    // Mode 1 opens the dialog with the first eligible order's existing stop date
                    // as the starting value.
                    frmSelectBox box = new frmSelectBox((clsBIHOrder)tmpArr[0], 1, ((clsBIHOrder)tmpArr[0]).m_dtStopdate);
                    if (box.ShowDialog() == DialogResult.Yes)
                    {
                        DateTime tmpTime = box.m_datValue;
                        //开始时间，即下嘱时间
                        for (int i = 0; i < tmpArr.Count; i++)
                        {
                            // A stop time before the start date is rejected unless the order's
                            // status is Have, so Have orders may take any stop time.
                            if ((tmpTime < ((clsBIHOrder)tmpArr[i]).m_dtStartDate) && !(((clsBIHOrder)tmpArr[i]).m_intStatus == (int)enmOrderStatus.Have))
                            {
                                MessageBox.Show("结束时间不能少于开始时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        for (int i = 0; i < tmpArr.Count; i++)
                        {
                            ((clsBIHOrder)tmpArr[i]).m_dtFinishDate = tmpTime;//停嘱时间
                        }
                        clsDclBihLeaHos tmpService = new clsDclBihLeaHos();
                        long lngRes = tmpService.m_lngDclUpdateOrderEndDate((clsBIHOrder[])tmpArr.ToArray(typeof(clsBIHOrder)));
                        // The service is released right after the call, whatever its result.
                        tmpService.Dispose();
                        tmpService = null;

                        if (lngRes > 0)
                        {
                            MessageBox.Show("更改成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            for (int i = 0; i < tmpArr.Count; i++)
                            {
                                ArrayList tmpOrderArr = GetTheSameNoOrders(((clsBIHOrder)tmpArr[i]).m_intRecipenNo);//获取某一编号的所有医嘱
                                for (int j = 0; j < tmpOrderArr.Count; j++)
                                {
                                    clsBIHOrder tmpOrder = (clsBIHOrder)tmpOrderArr[j];
                                    tmpOrder.m_dtFinishDate = tmpTime;//停嘱时间
                                    DataGridViewRow tmpRow = GetTheGridRowByOrder(tmpOrder.m_strOrderID);//获取与医嘱对应的Row

                                    m_objDomain.m_objGetDataViewRow(tmpOrder, tmpRow, tmpRow.Index + 1);
                                    if (m_intStarClickCout % 2 == 0)    // ‘*’ 未点   || ‘*‘被点偶数次
                                    {
                                        // Writes the stop-time column with the same year toggle
                                        // rule as the post-time column.
                                        tmpRow.Cells["dtv_FinishDate"].Value = DateTimeToShortDateString(tmpOrder.m_dtFinishDate);
                                    }
                                    else     // ‘*‘被点奇数次
                                    {
                                        tmpRow.Cells["dtv_FinishDate"].Value = DateTimeToCutYearDateString(tmpOrder.m_dtFinishDate);
                                    }
                                }
                            }
                            m_objDomain.m_mthRefreshSameReqNoColor();//更改医嘱背景颜色
                        }
                    }
                }
                else
                {
                    MessageBox.Show("没有可修改停嘱时间的医嘱!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// 停所有医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemStopAll_Click(object sender, EventArgs e)
        {
            // Does nothing when no patient is loaded.
            if (m_ctlPatient.m_objPatient != null)
            {
                int num = 0;
                string msg = "";

                // Stopping all orders is blocked while the registration still has unexecuted
                // orders; msg from the domain is shown first, followed by the generic warning.
                m_objDomain.m_lngGetNotExecuteOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID, out num, out msg);
                if (num > 0)
                {
                    MessageBox.Show(msg);
                    MessageBox.Show("当前病人有未执行的医嘱，请处理后再停所有医嘱?", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (MessageBox.Show("确定停止所有医嘱（提醒：该病人所有医嘱将会被停止）吗?", "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Stays null, so the stop call gets no per-prescription technical cost
                        // table.
                        Dictionary<int, decimal> presOrdersTechCosts = null;

                        // The order list is reloaded only when the domain reports success; on
                        // failure the grid stays unchanged and no message is shown here.
                        if (m_objDomain.m_lngStopAllOrderByRegID(m_ctlPatient.m_objPatient.m_strRegisterID, this.LoginInfo.m_strEmpID, this.LoginInfo.m_strEmpName, presOrdersTechCosts))
                        {
                            m_objDomain.m_mthLoadOrderList();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the selected orders with their child orders into the fo template list, unless any
        /// of them has a stopped charge item or drug.
        /// </summary>
        private void m_MenuCopy_Click(object sender, System.EventArgs e)
        {
            // The form's parent link is set lazily from panel4's parent; copy and paste both rely
            // on it being set before fo is used.
            if (fo.frmParent == null)
            {
                fo.frmParent = (frmBIHOrderInput)panel4.Parent;
            }

            //护士不能进行医嘱复制
            if (m_intNursesView == 1 && ((clsBIHOrder)m_dtvOrder.CurrentRow.Tag).m_intOrderType == 1)
            {
                MessageBox.Show("不能选择医嘱复制", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //医嘱复制
            ArrayList tmpArray = GetTheSelectItemWithSon();//获取选择的医嘱
            if (tmpArray.Count > 0)
            {
                //##检查复制选择的医嘱中是否有相关的收费项目已经停用或对应的药品已经停药
                ArrayList m_arrOrderIDs = new ArrayList();
                // Duplicate order IDs are removed before the stop-status query, because parent and
                // child entries can repeat an ID.
                for (int i = 0; i < tmpArray.Count; i++)
                {
                    if (!m_arrOrderIDs.Contains(((clsBIHOrder)tmpArray[i]).m_strOrderID))
                    {
                        m_arrOrderIDs.Add(((clsBIHOrder)tmpArray[i]).m_strOrderID);
                    }
                }
                ArrayList StopOrders = GetTheStopOrders(m_arrOrderIDs);
                // The whole copy is cancelled if even one selected order is flagged; every flagged
                // name is listed in a single message.
                if (StopOrders != null && tmpArray.Count > 0)
                {
                    string tmp = "";
                    for (int i = 0; i < tmpArray.Count; i++)
                    {
                        clsBIHOrder objOrder = (clsBIHOrder)tmpArray[i];
                        if (StopOrders.Contains(objOrder.m_strOrderID))
                        {
                            tmp += objOrder.m_strName + "\r\n";
                        }
                    }
                    if (!tmp.Trim().Equals(""))
                    {
                        tmp = "以下医嘱因相关收费项目停用或药品停药,不能进行复制!\r\n" + tmp;
                        MessageBox.Show(tmp, "医嘱复制", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                fo.m_lngAddOrderGroupTempList(tmpArray);
            }
        }
        /// <summary>
        /// Returns the distinct IDs of orders that cannot be reused because their item or drug is
        /// stopped, or the ID is missing from the stop-sign table. An empty input returns an empty
        /// list without a query.
        /// </summary>
        public ArrayList GetTheStopOrders(ArrayList m_arrOrderIDs)
        {
            ArrayList getArray = new ArrayList();
            if (m_arrOrderIDs.Count <= 0)
            {
                return getArray;
            }

            string[] tmpOrderIdArr = (string[])m_arrOrderIDs.ToArray(typeof(string));
            System.Data.DataTable dtbAll = null;
            m_objDomain.m_lngGetOrderStopSign(tmpOrderIdArr, out dtbAll);

            // When the query yields no table, nothing is flagged and the empty list is returned.
            if (dtbAll != null)
            {
                string OrderID = "";
                string strStopSign = "";   //医嘱停药标志
                string strIfStop = "";     //是否停价
                string strItemSrcType = "";//医嘱来源类型
                string strIpNoQtyFlag = "";//医嘱是否无库存限量
                bool m_blnAddItemFlag;
                // The missing-ID scan runs only when the row count differs from the ID count.
                // Example: three IDs and two returned rows means the ID with no row is flagged.
                if (tmpOrderIdArr.Length != dtbAll.Rows.Count)
                {
                    for (int i = 0; i < tmpOrderIdArr.Length; i++)
                    {
                        System.Data.DataView dv = new System.Data.DataView(dtbAll);
                        // Single quotes are doubled so an ID cannot break the RowFilter
                        // expression; a null ID becomes an empty string.
                        dv.RowFilter = "orderid_chr = '" + (tmpOrderIdArr[i] ?? "").Replace("'", "''") + "'";
                        if (dv.ToTable().Rows.Count <= 0)
                        {
                            if (!getArray.Contains(tmpOrderIdArr[i]))
                            {
                                getArray.Add(tmpOrderIdArr[i]);
                            }
                        }
                    }
                }
                for (int i = 0; i < dtbAll.Rows.Count; i++)
                {
                    m_blnAddItemFlag = false;
                    System.Data.DataRow dr = dtbAll.Rows[i];
                    OrderID = dr["orderid_chr"].ToString().Trim();
                    strStopSign = dr["STATUS_INT"].ToString().Trim();
                    strIfStop = dr["IFSTOP_INT"].ToString().Trim();
                    strItemSrcType = dr["ITEMSRCTYPE_INT"].ToString().Trim();
                    strIpNoQtyFlag = dr["IPNOQTYFLAG_INT"].ToString().Trim();

                    // STATUS_INT "0" or IFSTOP_INT "1" flags the order, but only while
                    // m_blStopControl is false.
                    if (strStopSign.Equals("0") || strIfStop.Equals("1"))
                    {
                        if (!m_blStopControl)
                        {
                            m_blnAddItemFlag = true;
                        }
                    }
                    // Independently, item source type "1" with the no-stock-limit flag "1" flags
                    // the order when m_blDeableMedControl is false.
                    if (!m_blDeableMedControl)
                    {
                        if (strItemSrcType.Equals("1") && strIpNoQtyFlag.Equals("1"))
                        {
                            m_blnAddItemFlag = true;
                        }
                    }

                    if (m_blnAddItemFlag)
                    {
                        if (!getArray.Contains(OrderID))
                        {
                            getArray.Add(OrderID);
                        }
                    }
                }
            }
            return getArray;
        }

        /// <summary>
        /// 得到医嘱的库存列表
        /// </summary>
        /// <param name="p_arlOrderIdArr"></param>
        /// <returns></returns>
        private ArrayList m_arlGetTheMedicineStocks(ArrayList p_arlOrderIdArr)
        {
            ArrayList result = new ArrayList();
            if (p_arlOrderIdArr.Count < 0)
            {
                return result;
            }

            string[] tmpOrderIdArr = (string[])p_arlOrderIdArr.ToArray(typeof(string));
            System.Data.DataTable dtbAll = null;
            m_objDomain.m_lngGetMedicineStocks(tmpOrderIdArr, out dtbAll);
            int dataRowCounts = dtbAll.Rows.Count;

            if (dataRowCounts > 0)
            {
                System.Data.DataRow row = null;
                decimal dclGrossNum = 0;
                decimal dclSingleAmount = 0;
                for (int i = 0; i < dataRowCounts; i++)
                {
                    row = dtbAll.Rows[i];
                    // An empty stock value counts as zero, so any positive request against it is
                    // flagged.
                    if (row["opcurrentgross_num"].ToString() == "")
                    {
                        dclGrossNum = 0;
                    }
                    else
                    {
                        dclGrossNum = Convert.ToDecimal(row["opcurrentgross_num"].ToString());
                    }
                    // Requested amount is get_dec plus singleamount_dec. Example: 2 plus 1 gives
                    // 3, which against stock 2.5 flags the order.
                    dclSingleAmount = Convert.ToDecimal(row["get_dec"].ToString()) + Convert.ToDecimal(row["singleamount_dec"].ToString());
                    if (dclSingleAmount > dclGrossNum)
                    {
                        result.Add(row["orderid_chr"]);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 得到医嘱的库存列表
        /// </summary>
        /// <param name="p_objBIHOrderArr"></param>
        /// <returns></returns>
        private ArrayList m_arlGetMedicineStocks(ArrayList p_objBIHOrderArr)
        {
            ArrayList result = new ArrayList();
            ArrayList resOrderIds = new ArrayList();

            if (p_objBIHOrderArr.Count < 0)
            {
                return result;
            }

            int OrderArrCounts = p_objBIHOrderArr.Count;
            clsBIHOrder tmpOrder = null;

            // Groups each order's dictionary ID under its executing department, with no repeats,
            // so the stock query gets one list per pharmacy.
            Dictionary<string, List<string>> dicOrderInfoAp = new Dictionary<string, List<string>>();
            for (int i = 0; i < OrderArrCounts; i++)
            {
                tmpOrder = p_objBIHOrderArr[i] as clsBIHOrder;
                if (dicOrderInfoAp.ContainsKey(tmpOrder.m_strExecDeptID))
                {
                    if (!dicOrderInfoAp[tmpOrder.m_strExecDeptID].Contains(tmpOrder.m_strOrderDicID))
                    {
                        dicOrderInfoAp[tmpOrder.m_strExecDeptID].Add(tmpOrder.m_strOrderDicID);
                    }
                }
                else
                {
                    List<string> theOrderDicIdListInAp = new List<string>();
                    theOrderDicIdListInAp.Add(tmpOrder.m_strOrderDicID);
                    dicOrderInfoAp.Add(tmpOrder.m_strExecDeptID, theOrderDicIdListInAp);
                }
            }
            string[] tmpOrderIdArr = (string[])resOrderIds.ToArray(typeof(string));

            // m_intMulitProductionFlag picks the stock source; any value other than 0 or 1 flags
            // nothing and returns an empty list.
            if (m_intMulitProductionFlag == 0)
            {
                DataTable dtbAll = null;
                long lngRes = m_objDomain.m_lngGetMedStoreByDoctorWorkStationWithArr(dicOrderInfoAp, out dtbAll);
                decimal k; /// 某一种药品总的数量
                k = 0;
                decimal sumgross; //某一种药品的库存数量
                sumgross = 0;

                int count = dtbAll.Rows.Count;
                clsBIHOrder tmpObjOrder = null;
                for (int i = 0; i < OrderArrCounts; i++)
                {
                    tmpObjOrder = (clsBIHOrder)p_objBIHOrderArr[i];
                    // Need = get amount + one dose × extra times. Example: 1 + 2 × 3 = 7; with
                    // IPCHARGEFLG 0 it is multiplied by the pack quantity, so a pack of 10 gives
                    // 70.
                    k = tmpObjOrder.m_dmlGet + tmpObjOrder.m_dmlOneUse * tmpObjOrder.m_intATTACHTIMES_INT;
                    if (tmpObjOrder.m_intIPCHARGEFLG_INT == 0)
                    {
                        k = k * tmpObjOrder.m_dmlPACKQTY_DEC;
                    }

                    sumgross = 0;
                    // Stock for the same drug in the same drugstore may span several rows, so all
                    // matching sumgross values are added before comparing.
                    DataRow[] selectRow = dtbAll.Select("orderdicid_chr='" + (tmpObjOrder.m_strOrderDicID ?? "").Replace("'", "''") + "' and drugstoreid_chr = '" + (tmpObjOrder.m_strExecDeptID ?? "").Replace("'", "''") + "'");
                    for (int j = 0; j < selectRow.Length; j++)
                    {
                        sumgross = sumgross + Convert.ToDecimal(selectRow[j]["sumgross"].ToString());
                    }
                    // Flags only when need exceeds stock strictly; equal stock is enough. An order
                    // ID already in the result is not added twice.
                    if (k > sumgross)
                    {
                        if (result.Contains(tmpObjOrder.m_strOrderID))
                        {
                            continue;
                        }
                        else
                        {
                            result.Add(tmpObjOrder.m_strOrderID);
                        }
                    }
                }
            }
            else if (m_intMulitProductionFlag == 1)
            {
                Dictionary<string, clsBIHOrderStore> dicBIHOrderStore = null;
                long lngRes = -1;
                lngRes = m_objDomain.m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(dicOrderInfoAp, out dicBIHOrderStore);
                // If the multi-production query does not return a positive result, nothing is
                // flagged.
                if (lngRes > 0)
                {
                    decimal thisUseGross; //医嘱使用药品数量
                    thisUseGross = 0;

                    clsBIHOrder objOrder = null;
                    for (int i = 0; i < OrderArrCounts; i++)
                    {
                        objOrder = (clsBIHOrder)p_objBIHOrderArr[i];
                        thisUseGross = objOrder.m_dmlGet + objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT;
                        if (objOrder.m_intIPCHARGEFLG_INT == 0)
                        {
                            thisUseGross = thisUseGross * objOrder.m_dmlPACKQTY_DEC;
                        }

                        bool _continue = false;
                        //===1.药品编码+药品执行科室在字典里，判断药品数量是否大于等于字典里对应的值,
                        //------是 药品数量足够，继续验证
                        //------否 代替药是否足够，替换医嘱并验证  ==》》---->代替药也不足够，添加到不足够集合
                        if (dicBIHOrderStore.ContainsKey(objOrder.m_strExecDeptID + objOrder.m_strOrderDicID))
                        {
                            if (thisUseGross <= dicBIHOrderStore[objOrder.m_strExecDeptID + objOrder.m_strOrderDicID].m_dclGROSS_NUM)
                            {
                                _continue = true;
                            }
                            else
                            {
                                List<clsMedChange_VO> listMedChangeVo = dicBIHOrderStore[objOrder.m_strExecDeptID + objOrder.m_strOrderDicID].m_glstMedChangeVO;
                                if (listMedChangeVo != null && listMedChangeVo.Count > 0)
                                {
                                    for (int ji = 0; ji < listMedChangeVo.Count; ji++)
                                    {
                                        // Substitutes are tried in list order and the first one
                                        // whose stock covers the need wins.
                                        if (thisUseGross <= listMedChangeVo[ji].m_dclSumGross)
                                        {
                                            // The order object is changed in place to the
                                            // substitute drug and marked as multi-production, so
                                            // callers see the changed name, spec and unit
                                            // afterwards.
                                            objOrder.m_strOrderDicID = listMedChangeVo[ji].m_strOrderDicID;
                                            objOrder.m_strName = listMedChangeVo[ji].m_strOrderDicName;
                                            objOrder.m_strSpec = listMedChangeVo[ji].m_strOrderSpec;
                                            objOrder.m_intMultiProduction = 1;
                                            // The unit follows the same charge flag used for the
                                            // need: with flag 0 the outpatient unit, otherwise the
                                            // inpatient unit.
                                            if (objOrder.m_intIPCHARGEFLG_INT == 0)
                                            {
                                                objOrder.m_strGetunit = listMedChangeVo[ji].m_strOPUnit;
                                            }
                                            else
                                            {
                                                objOrder.m_strGetunit = listMedChangeVo[ji].m_strIPUnit;
                                            }
                                            _continue = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        //===2.若是不在字典里 添加到不足够集合
                        if (!_continue)
                        {
                            if (result.Contains(objOrder.m_strOrderID))
                            {
                                continue;
                            }
                            else
                            {
                                result.Add(objOrder.m_strOrderID);
                            }
                        }
                    }
                }
            }

            return result;
        }
        private void m_MenuPase_Click(object sender, System.EventArgs e)
        {
            // The second-audit check runs only for the SmallHP hjalriria setting. If the check
            // itself fails, pasting is refused.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.SmallHP)
            {
                //判断当前病人费用是否进行了二次审核，经过二次审核则不能保存病人医嘱
                bool b_needSave = false;
                clsDcl_InputOrder order = new clsDcl_InputOrder();
                long l_res = order.m_lngDclIsCheckStatusTwice(m_ctlPatient.m_objPatient.m_strRegisterID, out b_needSave);
                order.Dispose();
                order = null;
                if (l_res > 0)
                {
                    if (b_needSave)
                    {
                        jalmeDor.Pub.Utility.clsMessageBox.Show("该病人已经完成二次审核，无法保存医嘱。");
                        return;
                    }
                }
                else
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("验证该病人是否费用是否经过二次审核失败，请重试保存医嘱。");
                    return;
                }
            }
            // Pasting stops if the grid cannot take focus.
            if (!m_dtvOrder.Focus())
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Same lazy parent link as the copy handler; fo needs it before parsing.
            if (fo.frmParent == null)
            {
                fo.frmParent = (frmBIHOrderInput)panel4.Parent;
            }
            fo.m_cmdParseOrder();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sets a new extra dose count on the selected orders that allow it, checks drug stock,
        /// saves, and refreshes each affected group in the grid.
        /// </summary>
        private void m_MenuATTACHTIMES_INT_Click(object sender, EventArgs e)
        {
            if (m_dtvOrder.SelectedRows.Count > 0)
            {
                ArrayList tmpArr = new ArrayList();
                for (int i = 0; i < m_dtvOrder.SelectedRows.Count; i++)
                {
                    clsBIHOrder tmpOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[i].Tag;
                    // m_getCanAPPENDVIEWTYPE decides which orders accept an extra count; rejected
                    // rows are left out without a message.
                    if (m_getCanAPPENDVIEWTYPE(tmpOrder))
                    {
                        tmpArr.Add(tmpOrder);
                    }
                }
                if (tmpArr.Count > 0)
                {
                    frmSelectBox box = new frmSelectBox(((clsBIHOrder)tmpArr[0]).m_intATTACHTIMES_INT, (int)enmBihOrderSelectBoxType.AttachTimes);
                    if (box.ShowDialog() == DialogResult.Yes)
                    {
                        // The count is written to the order objects before the stock check, so
                        // they already hold it even if the user then cancels.
                        int tmpTimes = box.m_intATTACHTIMES_INT;
                        for (int i = 0; i < tmpArr.Count; i++)
                        {
                            ((clsBIHOrder)tmpArr[i]).m_intATTACHTIMES_INT = tmpTimes;//是供药次数设置如有40次、50次
                        }

                        //##############判断药品库存量是否足够##############
                        ArrayList tmpMedicineOrders = m_arlGetMedicineStocks(tmpArr);
                        string tmp = "";
                        if (tmpMedicineOrders != null && tmpMedicineOrders.Count > 0)
                        {
                            clsBIHOrder tmpOrders = null;
                            for (int i = 0; i < tmpArr.Count; i++)
                            {
                                tmpOrders = (clsBIHOrder)tmpArr[i];
                                if (tmpMedicineOrders.Contains(tmpOrders.m_strOrderID))
                                {
                                    tmp += tmpOrders.m_strName + "\r\n";
                                }
                            }
                            if (!tmp.Trim().Equals(""))
                            {
                                tmp = "以下医嘱药品药房库存不足，是否修改!\r\n" + tmp;
                                // The default button is No, so pressing Enter keeps the orders
                                // unsaved; choosing Yes saves despite the shortage.
                                if (MessageBox.Show(tmp, "医嘱修改", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                        jalmeDor.Ipd.ValueObject.clsBIHPatientInfo objPatient = m_ctlPatient.m_objPatient;
                        clsDclBihLeaHos tmpService = new clsDclBihLeaHos();
                        // The hospital setting and the current patient are sent along with the
                        // orders to the update call.
                        long lngRes = tmpService.m_lngDclUpdateOrderATTACHTIMES((clsBIHOrder[])tmpArr.ToArray(typeof(clsBIHOrder)), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient);
                        tmpService.Dispose();
                        tmpService = null;
                        if (lngRes > 0)
                        {
                            MessageBox.Show("更改成功!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            for (int i = 0; i < tmpArr.Count; i++)
                            {
                                ArrayList tmpOrderArr = GetTheSameNoOrders(((clsBIHOrder)tmpArr[i]).m_intRecipenNo);
                                for (int j = 0; j < tmpOrderArr.Count; j++)
                                {
                                    clsBIHOrder tmpOrder = (clsBIHOrder)tmpOrderArr[j];
                                    tmpOrder.m_intATTACHTIMES_INT = tmpTimes;
                                    // Resets the multi-production mark in the grid copies after a
                                    // successful save, even if the stock check had swapped a
                                    // substitute into the selected objects.
                                    tmpOrder.m_intMultiProduction = 0;
                                    DataGridViewRow dvr = GetTheGridRowByOrder(tmpOrder.m_strOrderID);
                                    m_objDomain.m_objGetDataViewRow(tmpOrder, dvr, dvr.Index + 1);
                                }
                            }
                            m_objDomain.m_mthRefreshSameReqNoColor();
                        }
                        else if (lngRes == -10)
                        {
                            System.Windows.Forms.MessageBox.Show(this, "该医嘱已经核对转抄，不能修改补次的数量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.cmdRefurbish_Click(null, null);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("没有可补次的医嘱!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// 获取具有相同医嘱编码的医嘱
        /// </summary>
        /// <param name="m_intRecipenNo"></param>
        /// <returns></returns>
        private ArrayList GetTheSameNoOrders(int m_intRecipenNo)
        {
            ArrayList tmpArr = new ArrayList();
            for (int i = 0; i < m_dtvOrder.Rows.Count; i++)
            {
                clsBIHOrder tmpOrder = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                if (tmpOrder.m_intRecipenNo == m_intRecipenNo)
                {
                    tmpArr.Add(tmpOrder);
                }
            }
            return tmpArr;
        }
    }
}
