/*
 * Drives three parts of the inpatient order-entry screen held in m_frmInput. Drug-check results
 * arrive as a list, and each item names a grid row inside its unique code; that row of the ctlPass
 * grid gets a warning icon and keeps the item in its Tag. The unfinished-order prompt loads rows
 * for the current patient's register ID and filters them with GetTheAllStopOrders against the
 * form's two control flags. If any rows remain, it offers a confirm dialog and then reloads the
 * form. The display pass over m_dtvOrder blanks repeated detail cells on rows that share a recipe
 * number with the row above, and colors every row from the form's color table or from fixed
 * defaults.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ums.Interface;
using jalmeDor.Pub.Utility;
using jalmeDor;
using jalmeDor.Mt.Interface.Client;

#endregion

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 榜一：合理用药相关属性
        /// <summary>
        /// Nothing happens for a null or empty list, so icons from an earlier check stay shown;
        /// otherwise only rows named by the items get a new icon.
        /// </summary>
        internal void m_mthShowPassCheckResult(ref List<clsPASSCheckMedInfo> listMed)
        {
            try
            {
                #region 显示合理用药图标(Yellow light,Orange light,Red light)
                if (listMed != null && listMed.Count > 0)
                {
                    //清空合理用药结果列
                    this.m_mthInitctlPass();

                    foreach (clsPASSCheckMedInfo item in listMed)
                    {
                        // The code is split on '*' and its second part is used as the row index in
                        // ctlPass; a code such as "A*3" puts the icon on row 3. A code with no '*'
                        // or a non-numeric second part throws, and the catch below stops
                        // processing the remaining items.
                        string[] iOrderUniqueCode = item.sOrderUniqueCode.Split('*');
                        int iColumnIndex = Convert.ToInt32(iOrderUniqueCode[1].ToString());
                        // Warning level maps to an icon: -1 none, 0 yellow, 1 orange, 2 red, 3 red
                        // light with yellow icon, 4 red light with orange icon; any other value
                        // shows no icon.
                        switch (item.iWarn)
                        {
                            case -1:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.NONE);
                                break;
                            case 0:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.Yellow_Light);
                                break;
                            case 1:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.Orange_Light);
                                break;
                            case 2:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.Red_Light);
                                break;
                            case 3:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.Red_Light_Yellow_Icon);
                                break;
                            case 4:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.Red_Light_Orange_Icon);
                                break;
                            default:
                                this.m_frmInput.ctlPass.m_mthSetCellLightB(iColumnIndex, (int)eIconColumn.PassCheckIcon, (int)eIcon.NONE);
                                break;
                        }
                        // The whole result item is stored on the row's Tag; a later item naming
                        // the same row overwrites both the icon and the Tag.
                        this.m_frmInput.ctlPass.Rows[iColumnIndex].Tag = item;
                    }

                    // Both grids are repainted once, after all rows have been set.
                    this.m_frmInput.m_dtvOrder.Refresh();
                    this.m_frmInput.ctlPass.Refresh();

                    //滚动条更新显示
                    this.m_frmInput.m_dtvOrder.FirstDisplayedScrollingRowIndex = 0;
                    // Setting the first displayed row to 0 and then to the last row leaves the
                    // order grid scrolled to its final rows.
                    this.m_frmInput.m_dtvOrder.FirstDisplayedScrollingRowIndex = this.m_frmInput.m_dtvOrder.RowCount - 1;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, including a malformed unique code, is shown only as its message
                // text.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion 榜一：相关属性结束

        #region 未停医嘱提示

        /// <summary>
        /// Loads order sign rows for the current patient's register ID through clsDcl_InputOrder
        /// and keeps those that GetTheAllStopOrders lets through. The alert picture box ends up
        /// visible exactly when at least one row passes the filter.
        /// </summary>
        public void OrderStopSignByRegisterId()
        {
            DataTable dtbOrderSign = null;
            ArrayList list = new ArrayList();
            clsDcl_InputOrder objItem = new clsDcl_InputOrder();
            // The form's multi-production flag is passed along with the register ID; dtbOrderSign
            // may come back null, which is handled below like an empty table.
            objItem.m_lngGetOrderStopSignByRegisterId(this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID, out dtbOrderSign, m_frmInput.m_intMulitProductionFlag);
            // The query object is disposed right after its single call, because nothing later in
            // the method uses it.
            objItem.Dispose();
            objItem = null;
            // If no rows come back, the alert is hidden.
            if (dtbOrderSign != null && dtbOrderSign.Rows.Count > 0)
            {
                ArrayList listStopOrders = GetTheAllStopOrders(dtbOrderSign);
                if (listStopOrders.Count > 0)
                {
                    // Answering No only skips the dialog; the alert below still becomes visible,
                    // because the filtered list was not empty.
                    if (MessageBox.Show("当前有未停医嘱已被停用或停药,现在处理这些医嘱吗!", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The confirm form receives the same category table, special category
                        // settings and both control flags used by the filter, and ShowDialog
                        // blocks until it is closed.
                        frmStopOrderConfirm frmConfirm = new frmStopOrderConfirm(this.m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID);
                        frmConfirm.m_htOrderCate = this.m_frmInput.m_htOrderCate;
                        frmConfirm.m_objSpecateVo = this.m_frmInput.m_objSpecateVo;
                        frmConfirm.m_blStopControl = this.m_frmInput.m_blStopControl;
                        frmConfirm.m_blDeableMedControl = this.m_frmInput.m_blDeableMedControl;
                        frmConfirm.ShowDialog();

                        // The form is reloaded by calling its refresh button handler directly,
                        // with null sender and arguments.
                        m_frmInput.cmdRefurbish_Click(null, null);
                    }

                    // This is set whether or not the user chose to handle the orders now.
                    m_frmInput.m_pcBoxAlert.Visible = true;
                }
                else
                {
                    // Rows came back but none passed the filter, so the reminder stays hidden.
                    m_frmInput.m_pcBoxAlert.Visible = false;
                }
            }
            else
            {
                m_frmInput.m_pcBoxAlert.Visible = false;
            }
        }
        /// <summary>
        /// 处理选中的停用医嘱
        /// </summary>
        /// <param name="m_dtOrderSign"></param>
        /// <returns></returns>
        private ArrayList GetTheAllStopOrders(DataTable m_dtOrderSign)
        {
            // Collects the distinct order IDs accepted by the two rules below. A null table gives
            // an empty list rather than null, so the caller can test Count directly.
            ArrayList listCurrentOrders = new ArrayList();
            ArrayList listOrderHistory = new ArrayList();
            if (m_dtOrderSign != null)
            {
                string m_strOrderID = "";
                string m_strStatus = "";
                string m_strIfStop = "";
                string m_strItemSrcType = "";
                string m_strIpNoQtyFlag = "";
                bool blIsCanDel = false;
                for (int i = 0; i < m_dtOrderSign.Rows.Count; i++)
                {
                    blIsCanDel = false;
                    DataRow dr = m_dtOrderSign.Rows[i];
                    // Every field is read as a trimmed string and compared as text, so a DBNull
                    // value becomes an empty string and matches none of the tests.
                    m_strOrderID = dr["orderid_chr"].ToString().Trim();
                    m_strStatus = dr["STATUS_INT"].ToString().Trim();
                    m_strIfStop = dr["IFSTOP_INT"].ToString().Trim();
                    m_strItemSrcType = dr["ITEMSRCTYPE_INT"].ToString().Trim();
                    m_strIpNoQtyFlag = dr["IPNOQTYFLAG_INT"].ToString().Trim();
                    //首先根据参数，判断哪些医嘱是被拦截的；其次，再判断是否允许继续被中断
                    if (m_strStatus.Equals("0") || m_strIfStop.Equals("1"))
                    {
                        // First rule: a row with status "0" or stop flag "1" is accepted only when
                        // m_blStopControl is false; when the flag is true, such rows are left out
                        // unless the second rule takes them.
                        if (!m_frmInput.m_blStopControl)
                        {
                            blIsCanDel = true;
                        }
                    }

                    // Second rule, independent of the first: with m_blDeableMedControl false, a
                    // row whose item source type and IPNOQTYFLAG are both "1" is accepted.
                    // Example: status "2", stop flag "0", source "1" and flag "1" is accepted by
                    // this rule alone.
                    if (!m_frmInput.m_blDeableMedControl)
                    {
                        if ((m_strItemSrcType.Equals("1") && m_strIpNoQtyFlag.Equals("1")))
                        {
                            blIsCanDel = true;
                        }
                    }

                    if (blIsCanDel)
                    {
                        // Several rows can share an order ID; the Contains check keeps each ID
                        // once, in the order it first appears.
                        if (!listCurrentOrders.Contains(m_strOrderID))
                        {
                            listCurrentOrders.Add(m_strOrderID);
                        }
                    }
                }
            }
            return listCurrentOrders;
        }
        #endregion

        #region 医嘱显示效果
        /// <summary>
        /// 根据同一级别医嘱序号，重置医嘱显示
        /// </summary>
        public void m_mthRefreshSameReqNoColor()
        {
            //首先处理颜色区分

            DataGridViewRow dRow = null;
            // Each pass compares row i with the row above, blanks row i's repeated details if both
            // share a recipe number, and then colors row i-1, not row i, so the last row is
            // colored after the loop. Every row's Tag must hold a clsBIHOrder, or the cast throws.
            for (int i = 1; i < m_frmInput.m_dtvOrder.Rows.Count; i++)
            {
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrderInfoTemp = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i - 1].Tag;
                dRow = m_frmInput.m_dtvOrder.Rows[i];

                // Only the rows after the first in a run of equal recipe numbers are blanked, so
                // each group shows its details once. Example: recipe numbers 5, 5, 6 leave row 0
                // intact, blank row 1 and keep row 2.
                if (objOrderInfoTemp.m_intRecipenNo == ((jalmeDor.Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[i].Tag).m_intRecipenNo)
                {
                    dRow.Cells["dtv_RecipeNo"].Value = "";
                    dRow.Cells["dtv_ExecuteType"].Value = "";
                    dRow.Cells["m_dtPOSTDATE_DAT"].Value = "";
                    dRow.Cells["CREATOR_CHR"].Value = "";
                    dRow.Cells["ASSESSORFOREXEC_CHR"].Value = "";
                    // When the order's category ID equals the trimmed m_strMID_MEDICINE_CHR
                    // setting, the dose type name stays visible on grouped rows and the remark is
                    // cleared. For any other category, the usage cell is cleared and the remark is
                    // kept.
                    if (m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim().Equals(((jalmeDor.Ipd.ValueObject.clsBIHOrder)dRow.Tag).m_strOrderDicCateID))
                    {
                        dRow.Cells["dtv_UseType"].Value = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)dRow.Tag).m_strDosetypeName;
                        dRow.Cells["dtv_REMARK"].Value = "";
                    }
                    else
                    {
                        dRow.Cells["dtv_UseType"].Value = "";
                    }
                    dRow.Cells["dtv_Freq"].Value = "";
                    dRow.Cells["dtv_FinishDate"].Value = "";
                    dRow.Cells["dtv_Stoper"].Value = "";
                    dRow.Cells["ATTACHTIMES_INT"].Value = "";
                    dRow.Cells["STATUS_INT"].Value = "";
                    dRow.Cells["dtv_ExecDate"].Value = "";
                    dRow.Cells["dtv_StartDate"].Value = "";
                    dRow.Cells["dtv_Executor"].Value = "";
                    dRow.Cells["dtv_DELETE_DAT"].Value = "";
                    dRow.Cells["dtv_DELETE_DAT"].Value = "";
                    dRow.Cells["dtv_DELETERNAME_VCHR"].Value = "";

                    string strFeel = "";
                    // The marker is added only when m_intFeelCharge is 0 and the order's
                    // m_intISNEEDFEEL is 1; m_intFEEL_INT 1 gives " AST(-) ", 2 gives " AST(+) ",
                    // and 0 or any other value adds nothing.
                    if (m_frmInput.m_intFeelCharge == 0)
                    {
                        if (((jalmeDor.Ipd.ValueObject.clsBIHOrder)dRow.Tag).m_intISNEEDFEEL == 1)
                        {
                            switch (((jalmeDor.Ipd.ValueObject.clsBIHOrder)dRow.Tag).m_intFEEL_INT)
                            {
                                case 0:
                                    strFeel = string.Empty;
                                    break;
                                case 1:
                                    strFeel = " AST(-) ";
                                    break;
                                case 2:
                                    strFeel = " AST(+) ";
                                    break;
                            }
                        }
                    }
                    string strDosage = string.Empty;
                    // Dosage text is read from the grid's own dtv_Dosage cell only when that
                    // column exists; otherwise the name is rebuilt without it.
                    if (dRow.DataGridView.Columns.Contains("dtv_Dosage"))
                        strDosage = dRow.Cells["dtv_Dosage"].Value.ToString();
                    // Example: name "X", dosage "10mg" and m_intFEEL_INT 2 give "X 10mg   AST(+)
                    // ", with three spaces before the marker.
                    dRow.Cells["dtv_Name"].Value = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)dRow.Tag).m_strName + " " + strDosage
                        + "  " + strFeel;
                }

                #region 处理显示颜色
                // The color table is keyed by execute type and then by status; an entry for the
                // previous row's pair takes precedence over every default below.
                if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(objOrderInfoTemp.m_intExecuteType) && m_frmInput.m_dtnColorConfig[objOrderInfoTemp.m_intExecuteType].ContainsKey(objOrderInfoTemp.m_intStatus))
                {
                    this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[objOrderInfoTemp.m_intExecuteType][objOrderInfoTemp.m_intStatus];
                }
                else
                {
                    // Defaults apply when the table has no entry: statuses 3 and 6 are red, -1 and
                    // 7 get two magenta shades, execute type 1 uses the form's objLongOrderColor,
                    // and anything else is green.
                    if (objOrderInfoTemp.m_intStatus == 3 || objOrderInfoTemp.m_intStatus == 6)//停用
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else if (objOrderInfoTemp.m_intStatus == -1)//未提交
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = Color.FromArgb(255, 100, 255);
                    }
                    else if (objOrderInfoTemp.m_intStatus == 7)
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                    }
                    else
                    {
                        if (objOrderInfoTemp.m_intExecuteType == 1)//长期
                        {
                            this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = this.m_frmInput.objLongOrderColor;
                        }
                        else//临时
                        {
                            this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = Color.Green;
                        }
                    }
                }
                #endregion

                #region 处理特殊背景色
                // Order type 2 gets its back color from table key -1, entry 3, or light blue when
                // that entry is missing. The back color of other rows is not touched here and
                // keeps whatever it had before.
                if (objOrderInfoTemp.m_intOrderType == 2)//医技
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(3))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.BackColor = m_frmInput.m_dtnColorConfig[-1][3];
                    }
                    else
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.BackColor = Color.LightBlue;
                    }
                }
                #endregion

                #region 处理特殊医嘱字体颜色
                // Key -1 also holds font overrides that run after the status color and so replace
                // it: entry 1 for TYPE_INT 2, entry 2 for TYPE_INT 3 to 5, and entry 4 for
                // m_intISNEEDFEEL 1 with m_intFEEL_INT 2. The chain is exclusive, so a TYPE_INT 2
                // row with result 2 can only get entry 1, and a missing entry leaves the status
                // color in place.
                if (objOrderInfoTemp.m_intTYPE_INT == 2) //草药
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(1))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][1];
                    }
                }
                else if (objOrderInfoTemp.m_intTYPE_INT == 3 || objOrderInfoTemp.m_intTYPE_INT == 4 || objOrderInfoTemp.m_intTYPE_INT == 5)//中药，产品，申请单
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(2))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][2];
                    }
                }
                else if (objOrderInfoTemp.m_intISNEEDFEEL == 1 && objOrderInfoTemp.m_intFEEL_INT == 2)// 阳性药
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(4))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[i - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][4];
                    }
                }
                #endregion
            }
            //再处理最后一行的明细（后续不会再加行了）
            if (m_frmInput.m_dtvOrder.RowCount > 0)
            {
                // The loop colored only rows 0 to RowCount-2, so the last row gets the same three
                // coloring steps here; with a single row the loop never ran and this colors row 0.
                // Its cells were already blanked by the loop's comparison with the row above.
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrderInfoTemp = (jalmeDor.Ipd.ValueObject.clsBIHOrder)m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].Tag;
                #region 处理显示颜色
                if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(objOrderInfoTemp.m_intExecuteType) && m_frmInput.m_dtnColorConfig[objOrderInfoTemp.m_intExecuteType].ContainsKey(objOrderInfoTemp.m_intStatus))
                {
                    this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[objOrderInfoTemp.m_intExecuteType][objOrderInfoTemp.m_intStatus];
                }
                else
                {
                    if (objOrderInfoTemp.m_intStatus == 3 || objOrderInfoTemp.m_intStatus == 6)//停用
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else if (objOrderInfoTemp.m_intStatus == -1)//未提交
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.FromArgb(255, 100, 255);
                    }
                    else if (objOrderInfoTemp.m_intStatus == 7)
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                    }
                    else
                    {
                        if (objOrderInfoTemp.m_intExecuteType == 1)//长期
                        {
                            this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = this.m_frmInput.objLongOrderColor;
                        }
                        else//临时
                        {
                            this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.Green;
                        }
                    }
                }
                #endregion

                #region 处理特殊背景色
                // The same back color rule as in the loop, applied to the last row.
                if (objOrderInfoTemp.m_intOrderType == 2)//医技
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(3))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.BackColor = m_frmInput.m_dtnColorConfig[-1][3];
                    }
                    else
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.BackColor = Color.LightBlue;
                    }
                }
                #endregion

                #region 处理特殊医嘱字体颜色
                // The same exclusive override order as in the loop, applied to the last row.
                if (objOrderInfoTemp.m_intTYPE_INT == 2) //草药
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(1))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][1];
                    }
                }
                else if (objOrderInfoTemp.m_intTYPE_INT == 3 || objOrderInfoTemp.m_intTYPE_INT == 4 || objOrderInfoTemp.m_intTYPE_INT == 5)//中药，产品，申请单
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(2))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][2];
                    }
                }
                else if (objOrderInfoTemp.m_intISNEEDFEEL == 1 && objOrderInfoTemp.m_intFEEL_INT == 2)// 阳性药
                {
                    if (m_frmInput.m_dtnColorConfig != null && m_frmInput.m_dtnColorConfig.ContainsKey(-1) && m_frmInput.m_dtnColorConfig[-1].ContainsKey(4))
                    {
                        this.m_frmInput.m_dtvOrder.Rows[this.m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[-1][4];
                    }
                }
                #endregion
            }
        }
        #endregion
    }
}
