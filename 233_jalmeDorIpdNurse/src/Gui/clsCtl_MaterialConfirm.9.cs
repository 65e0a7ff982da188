/*
 * Builds and maintains the order grid for material confirmation, working from the cached order
 * list m_glsOrder. BindTheBihOrderList filters those orders by bed, radio buttons, execute-type
 * check boxes and the state combo box. It formats each remaining order into a 26-slot row whose
 * Tag holds the order object, then asks GetTheStopOrder to mark orders the manager reports as
 * stopped. BindTheExecData works out the repair and mission counts that the row builder reads, and
 * GetTheSelectArrItem reads checked rows back into m_glstExecOrderList. The other helpers decide
 * which orders may be listed, mark nurse charge items, blank repeated recipe columns and recheck
 * patient status through m_objManage.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Forms;
using System.Drawing;
namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 说明：“物资确认”业务层操作类
    /// </summary>
    public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base, IDisposable
    {
        /// <summary>
        /// 设置护理收费项目是否需要取药、取材料
        /// </summary>
        private void SetTheNurseCharge(List<string> p_glstNurOrders, ref List<clsExecOrderVO> p_glstExecutablePhysicianOrderList)
        {
            // Nothing happens unless both lists are non-empty; otherwise the executable order list
            // comes back unchanged.
            int intNurCount = p_glstNurOrders.Count;
            int intCount = p_glstExecutablePhysicianOrderList.Count;
            clsExecOrderVO objExecOrderVO = null;
            if (intNurCount > 0 && intCount > 0)
            {
                for (int i = 0; i < intCount; i++)
                {
                    objExecOrderVO = p_glstExecutablePhysicianOrderList[i];
                    // Orders with no charge items are skipped. An order matches only when its
                    // trimmed ORDERID_CHR equals an entry of p_glstNurOrders exactly, so entries
                    // in that list must not carry padding.
                    if (objExecOrderVO.m_arrPatientChareVO != null && objExecOrderVO.m_arrPatientChareVO.Length != 0)
                    {
                        if (p_glstNurOrders.Contains(objExecOrderVO.ORDERID_CHR.Trim()))
                        {
                            for (int j = 0; j < objExecOrderVO.m_arrPatientChareVO.Length; j++)
                            {
                                // Every charge item of a matching order gets PATIENTNURSE_INT = 1,
                                // changed in place on the objects the list holds; no item is ever
                                // set back to another value here.
                                p_glstExecutablePhysicianOrderList[i].m_arrPatientChareVO[j].PATIENTNURSE_INT = 1;
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// 加载医嘱列表信息
        /// </summary>
        /// <param name="p_strBedID"></param>
        private void BindTheBihOrderList(string p_strBedID)
        {
            // Both grids are emptied first, so a null or empty m_glsOrder leaves an empty order
            // list and also skips the stop-order check at the end.
            m_objViewer.m_dtvOrderList.Rows.Clear();
            m_objViewer.m_dtvChangeList.Rows.Clear();
            List<string> m_glsGetPersonInfo = new List<string>();
            List<string> m_gOrderIDs = null;
            int intSelectedRows = 0;
            if (m_glsOrder != null && m_glsOrder.Count > 0)
            {
                // strRegisterId and intRecipeNo remember the register ID and recipe number of the
                // last row actually added. Later rows of the same patient and recipe use them to
                // hide repeated patient and recipe columns.
                string strRegisterId = ("");	//取药就诊号
                int intRecipeNo = -1;			//处方编号		
                bool blShowRecipeNo = false;
                // Every row that reaches the category block sets dmlAppendDosage afresh in both
                // branches, so totals in column 11 use only that row's own attach dosage.
                decimal dmlAppendDosage = 0;	//累积剂量
                string strAppend = "";
                bool blControl = false;//列表显示条件控制
                int intSelectedState = 0;
                // The combo index chooses the state filter applied in the switch further down.
                intSelectedState = m_objViewer.m_cboState.SelectedIndex;
                int intCount = m_glsOrder.Count;
                // The progress form is optional; when present its bar runs from 0 to the full
                // order count, including orders that are later filtered out.
                if (m_frmSearchOrder != null)
                {
                    m_frmSearchOrder.lblTitle.Visible = true;
                    m_frmSearchOrder.pgBar.Visible = true;
                    m_frmSearchOrder.lblInfo.Text = "正在处理医嘱......";
                    m_frmSearchOrder.lblTitle.Text = "一共有" + intCount.ToString() + "条医嘱。";
                    m_frmSearchOrder.Refresh();
                    m_frmSearchOrder.pgBar.Minimum = 0;
                    m_frmSearchOrder.pgBar.Maximum = intCount;
                }
                // m_gOrderIDs is created only here, and the stop-order check at the end runs only
                // when it is non-null, that is, only after a non-empty order list was processed.
                m_gOrderIDs = new List<string>(intCount);
                //医嘱加入列表中
                List<DataGridViewRow> lstRows = new List<DataGridViewRow>(intCount);
                string strOrderID = "";
                int i = 0;
                string[] aryInfo = null;
                DataGridViewRow dtvRow = null;
                int intNew = 0;
                int intFeed = 0;
                while (i < intCount)
                {
                    // Each row gets fresh 26 slots; a slot that is never assigned stays null and
                    // shows as an empty cell. Slot positions match the grid's column order through
                    // CreateCells.
                    aryInfo = new string[26];
                    intNew = 0;
                    intFeed = 0;
                    clsBIHCanExecOrder objCanExecOrder = m_glsOrder[i];
                    // i is advanced before any filter, so i - 1 is the index of the current order,
                    // and the progress display counts skipped orders as well.
                    i++;
                    #region 选中药品
                    // The medicine flag is set when the order's category equals either configured
                    // medicine category or the non-empty CMH category. It is only ever set to
                    // true, never cleared, and combo cases 3 and 4 filter on it.
                    if (m_objSpecateVo.m_strMID_MEDICINE_CHR == objCanExecOrder.m_strOrderDicCateID
                        || m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == objCanExecOrder.m_strOrderDicCateID)
                    {//医嘱的分类等于配置的药品时
                        objCanExecOrder.m_blnMedinceFlag = true;
                    }
                    //中药
                    if (!String.IsNullOrEmpty(m_objSpecateVo.m_strORDERCATEID_CMH) && m_objSpecateVo.m_strORDERCATEID_CMH == objCanExecOrder.m_strOrderDicCateID)
                    {
                        objCanExecOrder.m_blnMedinceFlag = true;
                    }
                    #endregion
                    strOrderID = objCanExecOrder.m_strOrderID;
                    #region 进度条
                    if (m_frmSearchOrder != null)
                    {
                        // The label refreshes once every 100 orders. The percentage is computed in
                        // integer arithmetic before conversion, e.g. index 200 of 1000 gives 20
                        // and shows "20.00%".
                        if ((i - 1) % 100 == 0)
                        {
                            decimal dcl进度 = 100 * (i - 1) / intCount;
                            m_frmSearchOrder.lblInfo.Text = "正在处理医嘱......( " + dcl进度.ToString("0.00") + "% )";
                            m_frmSearchOrder.Refresh();
                        }
                        // The bar itself moves on every order.
                        m_frmSearchOrder.pgBar.Value = i - 1;
                    }
                    #endregion

                    //过滤非指定床位的医嘱
                    if (!string.IsNullOrEmpty(p_strBedID) && objCanExecOrder.m_strBedID.CompareTo(p_strBedID) != 0)
                    {
                        continue;
                    }

                    strAppend = "";
                    blShowRecipeNo = false;
                    // With m_rdoNOT the order must pass CanExecOrder, with m_rdoAll it must pass
                    // CanListOrder, and with neither button checked no status filter applies at
                    // this step.
                    if (this.m_objViewer.m_rdoNOT.Checked)		//仅未执行医嘱，加以形成执行控制
                    {
                        if (!CanExecOrder(objCanExecOrder))
                        {
                            continue;
                        }
                    }
                    else if (this.m_objViewer.m_rdoAll.Checked)
                    {
                        //未审核，已停止，已停用，已停药等情况下，不应显示
                        if (!CanListOrder(objCanExecOrder))
                        {
                            continue;
                        }

                    }
                    // blControl is reset for each row. A row survives only if its execute type 1,
                    // 2 or 3 matches a checked box, so orders of any other type are always dropped
                    // here.
                    blControl = false;
                    #region 处方、注射、输液
                    if (this.m_objViewer.m_chkLong.Checked)
                    {
                        if (objCanExecOrder.m_intExecuteType == 1)
                        {
                            blControl = true;
                        }
                    }
                    if (this.m_objViewer.m_chkShort.Checked)
                    {
                        if (objCanExecOrder.m_intExecuteType == 2)
                        {
                            blControl = true;
                        }
                    }
                    if (this.m_objViewer.m_chkOut.Checked)
                    {
                        if (objCanExecOrder.m_intExecuteType == 3)
                        {
                            blControl = true;
                        }
                    }
                    if (!blControl)
                    {
                        continue;
                    }

                    #endregion
                    #region ComboBox条件形成
                    // Index 0 keeps every order, 1 keeps only status 5, 2 drops status 5, 3 keeps
                    // only medicine-flagged orders and 4 drops them; any other index filters
                    // nothing.
                    switch (intSelectedState)
                    {
                        case 0:
                            blControl = true;
                            break;
                        //已取药
                        case 1:
                            if (objCanExecOrder.m_intStatus != 5)
                            {
                                continue;
                            }
                            break;
                        //已执行
                        case 2:
                            if (objCanExecOrder.m_intStatus == 5)
                            {
                                continue;
                            }
                            break;
                        //"药品"类
                        case 3:
                            if (!objCanExecOrder.m_blnMedinceFlag)
                            {
                                continue;
                            }
                            break;//物资
                        //非"药品"类
                        case 4:
                            if (objCanExecOrder.m_blnMedinceFlag)
                            {
                                continue;
                            }
                            break;//物资
                    }
                    #endregion
                    //补漏
                    if ((objCanExecOrder.m_intRepair > 0) && objCanExecOrder.m_intRepairCount > 0)
                    {
                        if (m_blnRepairControl)
                        {
                            strAppend = " 补漏执行" + m_intRepairControl.ToString() + "次";
                        }
                        else
                        {
                            strAppend = " 补漏执行" + objCanExecOrder.m_intRepairCount.ToString() + "次";
                        }
                    }
                    aryInfo[1] = System.Convert.ToString(intSelectedRows + 1);
                    // Column 0 holds the check value as the string "1" or "0"; GetTheSelectArrItem
                    // compares the cell with "1" to collect selected orders.
                    if (m_objViewer.m_chkSelectAll.Checked)
                    {
                        aryInfo[0] = "1";
                    }
                    else
                    {
                        aryInfo[0] = "0";
                    }
                    // When the patient matches the previous listed row, bed, name and area columns
                    // are blanked. If the recipe number also matches, the recipe columns are
                    // hidden. A new patient fills the columns and becomes the group being compared
                    // against.
                    if (strRegisterId.Trim().Equals(objCanExecOrder.m_strRegisterID.Trim()))
                    {
                        aryInfo[2] = "";
                        aryInfo[3] = "";
                        aryInfo[25] = "";
                        if (objCanExecOrder.m_intRecipenNo == intRecipeNo)
                        {
                            blShowRecipeNo = true;
                        }
                    }
                    else
                    {
                        aryInfo[2] = objCanExecOrder.m_strCURBEDName;
                        aryInfo[3] = objCanExecOrder.m_strPatientName;
                        aryInfo[25] = objCanExecOrder.m_strCURAREAName;//科室名称
                        strRegisterId = objCanExecOrder.m_strRegisterID;
                    }
                    // intRecipeNo is updated for every listed row, so the recipe test always
                    // compares with the row directly above in the grid.
                    intRecipeNo = objCanExecOrder.m_intRecipenNo;

                    clsT_aid_bih_ordercate_VO objOrderTypeVo = null;
                    if (this.m_htOrderCate.Contains(objCanExecOrder.m_strOrderDicCateID))
                    {
                        objOrderTypeVo = (clsT_aid_bih_ordercate_VO)this.m_htOrderCate[objCanExecOrder.m_strOrderDicCateID];
                    }
                    //状态
                    string strBIHSTATU = "";
                    // Status 5 shows "新" and sets intNew, which later paints cell 5 red; any other
                    // status leaves the column empty.
                    if (objCanExecOrder.m_intStatus == 5)
                    {
                        strBIHSTATU = "新";
                        intNew = 1;
                    }
                    else if (objCanExecOrder.m_intStatus == 2)
                    {
                        strBIHSTATU = "";
                    }
                    aryInfo[5] = strBIHSTATU;
                    //处方号
                    if (blShowRecipeNo)
                    {
                        aryInfo[4] = "";
                        aryInfo[6] = "";
                        aryInfo[24] = "";
                    }
                    else
                    {
                        if (objCanExecOrder.m_intExecuteType == 1)
                        {
                            aryInfo[4] = " " + objCanExecOrder.m_intRecipenNo2.ToString();
                        }
                        aryInfo[6] = objCanExecOrder.m_strExecuteTypeName;
                        aryInfo[24] = objCanExecOrder.m_strEntrust;
                    }
                    //规格		
                    aryInfo[12] = objCanExecOrder.m_strSpec;
                    //分类
                    aryInfo[9] = objCanExecOrder.m_strOrderDicCateName;
                    //项目
                    aryInfo[7] = objCanExecOrder.m_strName;
                    //剂量
                    aryInfo[16] = objCanExecOrder.m_dmlDosage.ToString() + objCanExecOrder.m_strDosageUnit.ToString().Trim();
                    //剂型	
                    aryInfo[17] = objCanExecOrder.m_strDosetypeName;
                    //频率
                    aryInfo[18] = objCanExecOrder.m_strExecFreqName;
                    //取药数量	
                    aryInfo[10] = objCanExecOrder.m_dmlGet.ToString() + objCanExecOrder.m_strGetunit;
                    //开嘱医生
                    aryInfo[22] = objCanExecOrder.m_strDOCTOR_VCHR;
                    //开嘱时间
                    aryInfo[19] = objCanExecOrder.m_dtPostdate.ToString();
                    //医嘱审核者
                    aryInfo[20] = objCanExecOrder.m_strASSESSORFOREXEC_CHR;
                    //医嘱审核时间
                    aryInfo[21] = objCanExecOrder.m_strASSESSORFOREXEC_DAT;
                    //医生
                    aryInfo[15] = objCanExecOrder.m_strCreator;

                    // Column 23 shows the part name when a part ID is present, otherwise the
                    // sample name when a sample ID is present, and is empty when neither is.
                    if (!objCanExecOrder.m_strPARTID_VCHR.Trim().Equals(""))
                    {
                        aryInfo[23] = objCanExecOrder.m_strPARTNAME_VCHR;
                    }
                    else if (!objCanExecOrder.m_strSAMPLEID_VCHR.Trim().Equals(""))
                    {
                        aryInfo[23] = objCanExecOrder.m_strSAMPLEName_VCHR;
                    }
                    else
                    {
                        aryInfo[23] = "";
                    }
                    //备注字段
                    aryInfo[8] = objCanExecOrder.m_strREMARK_VCHR.Trim();

                    #region 判断医嘱子类
                    // The order category settings in m_htOrderCate decide whether dosage, usage,
                    // frequency, attach times and quantity are shown. Without an entry for the
                    // category, all five columns are blanked in the else branch.
                    objOrderTypeVo = null;
                    if (this.m_htOrderCate.Contains(objCanExecOrder.m_strOrderDicCateID))
                    {
                        objOrderTypeVo = (clsT_aid_bih_ordercate_VO)this.m_htOrderCate[objCanExecOrder.m_strOrderDicCateID];
                    }

                    if (objOrderTypeVo != null)
                    {
                        // Dosage in column 16 appears only when the frequency differs from the
                        // configured m_strCONFREQID_CHR, the category's DOSAGEVIEWTYPE is 1 and
                        // the dosage is positive; every other case blanks it.
                        if (!objCanExecOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                        {
                            if (objOrderTypeVo.m_intDOSAGEVIEWTYPE == 1)
                            {
                                if (objCanExecOrder.m_dmlDosage > 0)
                                {
                                    aryInfo[16] = objCanExecOrder.m_dmlDosage.ToString() + objCanExecOrder.m_strDosageUnit;
                                }
                                else
                                {
                                    aryInfo[16] = "";
                                }
                            }
                            else
                            {
                                aryInfo[16] = "";
                            }
                        }
                        else
                        {
                            aryInfo[16] = "";
                        }
                        // Usage in column 17 follows the same frequency test, gated by
                        // USAGEVIEWTYPE instead of DOSAGEVIEWTYPE.
                        if (!objCanExecOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
                        {
                            if (objOrderTypeVo.m_intUSAGEVIEWTYPE == 1)
                            {
                                aryInfo[17] = objCanExecOrder.m_strDosetypeName;
                            }
                            else
                            {
                                aryInfo[17] = "";
                            }
                        }
                        else
                        {
                            aryInfo[17] = "";
                        }
                        // Frequency in column 18 shows when the category's frequency type is 1 or,
                        // failing that, when the order's m_intCHARGE_INT is 1.
                        if (objOrderTypeVo.m_intExecuFrenquenceType == 1)
                        {
                            aryInfo[18] = objCanExecOrder.m_strExecFreqName;
                        }
                        else
                        {
                            if (objCanExecOrder.m_intCHARGE_INT == 1)
                            {
                                aryInfo[18] = objCanExecOrder.m_strExecFreqName;
                            }
                            else
                            {
                                aryInfo[18] = "";
                            }
                        }
                        #region 重复值界面控制
                        // Attach times and append dosage apply only to status 5 orders in
                        // categories with APPENDVIEWTYPE 1. The count column is blanked for
                        // repeated recipes, but the dosage is still computed, e.g. one use 2 × 3
                        // attach times gives 6.
                        if (objOrderTypeVo.m_intAPPENDVIEWTYPE_INT == 1 && objCanExecOrder.m_intStatus == 5 /*新医嘱显示*/)
                        {
                            if (blShowRecipeNo)
                            {
                                aryInfo[14] = "";
                            }
                            else
                            {
                                aryInfo[14] = objCanExecOrder.m_intATTACHTIMES_INT.ToString();
                            }
                            dmlAppendDosage = objCanExecOrder.m_dmlOneUse * (decimal)objCanExecOrder.m_intATTACHTIMES_INT;
                        }
                        else
                        {
                            aryInfo[14] = "";
                            dmlAppendDosage = 0;
                        }
                        #endregion
                        #region 患者医嘱界面数量是否显示控制
                        // The quantity in column 10 needs QTYVIEWTYPE 1 and otherwise stays empty;
                        // a quantity of zero or less also shows empty.
                        if (objOrderTypeVo.m_intQTYVIEWTYPE_INT == 1)
                        {
                            if (m_intNewOrderOlnyRep1132 == 1)
                            {
                                // With m_intNewOrderOlnyRep1132 on, a status 5 type 1 order in a
                                // category flagged for first-time append shows the append dosage
                                // instead of m_dmlGet, e.g. "6 " plus the unit.
                                if (objOrderTypeVo.m_intExAppendFirstTime_int == 1
                                   && objCanExecOrder.m_intExecuteType == 1 && objCanExecOrder.m_intStatus == 5)
                                {
                                    aryInfo[10] = dmlAppendDosage.ToString() + " " + objCanExecOrder.m_strGetunit;
                                }
                                else
                                {
                                    if (objCanExecOrder.m_dmlGet > 0)
                                    {
                                        aryInfo[10] = objCanExecOrder.m_dmlGet.ToString() + " " + objCanExecOrder.m_strGetunit;
                                    }
                                    else
                                    {
                                        aryInfo[10] = "";
                                    }
                                }
                            }
                            else
                            {
                                if (objCanExecOrder.m_dmlGet > 0)
                                {
                                    aryInfo[10] = objCanExecOrder.m_dmlGet.ToString() + " " + objCanExecOrder.m_strGetunit;
                                }
                                else
                                {
                                    aryInfo[10] = "";
                                }
                            }
                        }
                        else
                        {
                            aryInfo[10] = "";
                        }
                        #endregion
                    }
                    else
                    {
                        // No category settings found: all configurable columns are empty and no
                        // append dosage is added to the totals below.
                        aryInfo[16] = "";
                        aryInfo[18] = "";
                        aryInfo[17] = "";
                        aryInfo[14] = "";
                        aryInfo[10] = "";
                        dmlAppendDosage = 0;
                    }
                    #endregion
                    //项目名称
                    string strFeedName = "";
                    #region 是否显示空腹项目字段（是：空腹显示）
                    // Only orders needing it get an AST tag: m_intFEEL_INT 1 gives " AST(-) ", 2
                    // gives " AST(+) ", and any other value leaves the tag empty.
                    if (objCanExecOrder.m_intISNEEDFEEL == 1)
                    {
                        switch (objCanExecOrder.m_intFEEL_INT)
                        {
                            //未选择类型
                            case 0:
                                strFeedName = string.Empty;
                                break;
                            //AST(-)
                            case 1:
                                strFeedName = " AST(-) ";
                                break;
                            //AST(+)
                            case 2:
                                strFeedName = " AST(+) ";
                                break;

                        }
                    }
                    #endregion
                    string strGettime = "";
                    // Column 11 shows the total as m_dmlGet plus the append dosage. The medicine
                    // category shows "3服共16" plus the unit for 3 days, get 10 and append 6;
                    // execute type 3 uses "天" instead of "服".
                    if (objCanExecOrder.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                    {
                        aryInfo[11] = objCanExecOrder.m_intOUTGETMEDDAYS_INT.ToString() + "服共" + Convert.ToString(objCanExecOrder.m_dmlGet + dmlAppendDosage) + objCanExecOrder.m_strGetunit;
                        strGettime = objCanExecOrder.m_intOUTGETMEDDAYS_INT + "服";
                    }
                    else
                    {
                        if (objCanExecOrder.m_intExecuteType == 3)
                        {
                            aryInfo[11] = objCanExecOrder.m_intOUTGETMEDDAYS_INT.ToString() + "天共" + Convert.ToString(objCanExecOrder.m_dmlGet + dmlAppendDosage) + objCanExecOrder.m_strGetunit;
                            strGettime = objCanExecOrder.m_intOUTGETMEDDAYS_INT + "天";
                        }
                        else
                        {
                            // In the first-time append case only the append dosage is totalled,
                            // e.g. "共6" plus the unit; other orders add get and append.
                            if (m_intNewOrderOlnyRep1132 == 1)
                            {
                                if (objOrderTypeVo != null && objOrderTypeVo.m_intExAppendFirstTime_int == 1
                                  && objCanExecOrder.m_intExecuteType == 1 && objCanExecOrder.m_intStatus == 5)
                                {
                                    if (objCanExecOrder.m_intStatus == 5)
                                    {
                                        aryInfo[11] = "共" + Convert.ToString(dmlAppendDosage) + objCanExecOrder.m_strGetunit;
                                    }
                                    else
                                    {
                                        aryInfo[11] = "共" + Convert.ToString(objCanExecOrder.m_dmlGet) + objCanExecOrder.m_strGetunit;
                                    }
                                }
                                else
                                {
                                    aryInfo[11] = "共" + Convert.ToString(objCanExecOrder.m_dmlGet + dmlAppendDosage) + objCanExecOrder.m_strGetunit;
                                }

                            }
                            else
                            {
                                aryInfo[11] = "共" + Convert.ToString(objCanExecOrder.m_dmlGet + dmlAppendDosage) + objCanExecOrder.m_strGetunit;
                            }
                            strGettime = "";
                        }
                    }
                    // Column 7 is rebuilt as name, dosage, usage, AST tag, day text and repair
                    // suffix. It reuses the possibly blanked column 16 and 17 values, so hidden
                    // parts leave only their separating spaces.
                    aryInfo[7] = objCanExecOrder.m_strName + " " + aryInfo[16] + " " + aryInfo[17] + strFeedName + " " + strGettime + strAppend;


                    #region 补录次数
                    // Column 13 is filled only for a positive mission count, set by
                    // BindTheExecData; otherwise it stays null.
                    if (objCanExecOrder.m_intMissionCount > 0)
                    {
                        aryInfo[13] = objCanExecOrder.m_intMissionCount.ToString();
                    }
                    #endregion
                    // Orders needing the test get FeedColor on the name cell further down.
                    if (objCanExecOrder.m_intISNEEDFEEL == 1)
                    {
                        intFeed = 1;
                    }
                    //收集病人ID
                    if (!m_glsGetPersonInfo.Contains(objCanExecOrder.m_strRegisterID))
                    {
                        m_glsGetPersonInfo.Add(objCanExecOrder.m_strRegisterID);
                    }
                    //收集医嘱ID
                    if (!m_gOrderIDs.Contains(objCanExecOrder.m_strOrderID))
                    {
                        m_gOrderIDs.Add(objCanExecOrder.m_strOrderID);
                    }
                    dtvRow = new DataGridViewRow();
                    dtvRow.CreateCells(this.m_objViewer.m_dtvOrderList, aryInfo);
                    // m_dtnColorConfig maps execute type, then status, to a foreground colour;
                    // rows with no entry keep the grid default.
                    if (m_dtnColorConfig != null
                      && m_dtnColorConfig.ContainsKey(objCanExecOrder.m_intExecuteType)
                      && m_dtnColorConfig[objCanExecOrder.m_intExecuteType].ContainsKey(objCanExecOrder.m_intStatus))
                    {
                        dtvRow.DefaultCellStyle.ForeColor = m_dtnColorConfig[objCanExecOrder.m_intExecuteType][objCanExecOrder.m_intStatus];
                    }

                    if (intNew == 1)
                    {
                        dtvRow.Cells[5].Style.ForeColor = Color.Red;
                    }
                    if (intFeed == 1)
                    {
                        dtvRow.Cells[7].Style.ForeColor = FeedColor;
                    }
                    // Order type 2 gets a background colour, taken from config entry [-1][3] when
                    // present and LightBlue otherwise.
                    if (objCanExecOrder.m_intOrderType == 2)//作用：医嘱ID重复,检查医嘱的时候标蓝色
                    {
                        if (m_dtnColorConfig != null
                            && m_dtnColorConfig.ContainsKey(-1)
                            && m_dtnColorConfig[-1].ContainsKey(3))
                        {
                            dtvRow.DefaultCellStyle.BackColor = m_dtnColorConfig[-1][3];
                        }
                        else
                        {
                            dtvRow.DefaultCellStyle.BackColor = Color.LightBlue;
                        }
                    }

                    // The order object in Tag is what GetTheStopOrder, m_mthRefreshSameReqNoColor
                    // and GetTheSelectArrItem cast back to read each row.
                    dtvRow.Tag = objCanExecOrder;
                    lstRows.Add(dtvRow);
                }
                // All rows are added in a single AddRange between SuspendLayout and ResumeLayout
                // rather than one at a time.
                lstRows.TrimExcess();
                m_objViewer.m_dtvOrderList.SuspendLayout();
                m_objViewer.m_dtvOrderList.Rows.AddRange(lstRows.ToArray());
                m_objViewer.m_dtvOrderList.ResumeLayout();
            }
            // The first row's column 3 becomes the current cell whenever any row is listed.
            if (m_objViewer.m_dtvOrderList.RowCount > 0)
            {
                //默认显示第一行
                m_objViewer.m_dtvOrderList.CurrentCell = m_objViewer.m_dtvOrderList.Rows[0].Cells[3];
            }
            // The stop-order check runs only when the viewer's m_blStopControl is off and an order
            // list was processed.
            if (!m_objViewer.m_blStopControl)
            {
                if (m_gOrderIDs != null)
                {
                    GetTheStopOrder(m_gOrderIDs);
                }
            }
        }
        /// <summary>
        /// 停用医嘱取药，停止医嘱取药
        /// </summary>
        internal void GetTheStopOrder(List<string> m_arrOrderIDs)
        {
            List<string> m_AllIds = null; ;
            // The manager receives the listed IDs and both viewer flags and returns in m_AllIds
            // the IDs to mark. Only that list drives what follows; lngRes is not examined.
            long lngRes = m_objManage.m_lngGetOrderStopSign(m_arrOrderIDs, m_objViewer.m_blStopControl, m_objViewer.m_blDeableMedControl, out m_AllIds);
            if (m_AllIds != null && m_AllIds.Count > 0)
            {
                #region 弹出停用项目的名称，并颜色加以区别
                string strShow = "";
                // Every grid row is matched by its Tag's order ID against the returned IDs.
                for (int i = 0, intCount = m_objViewer.m_dtvOrderList.RowCount; i < intCount; i++)
                {
                    clsBIHCanExecOrder objBihCanExecOrder = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag;
                    if (m_AllIds.Contains(objBihCanExecOrder.m_strOrderID))
                    {
                        // A name is added only if its text does not already appear in the message,
                        // so several rows with the same item name are listed once.
                        if (!strShow.Contains(objBihCanExecOrder.m_strName))
                        {
                            strShow = strShow + objBihCanExecOrder.m_strName + "\r\n";
                        }

                        // Brown is set after binding, so it replaces any foreground colour from
                        // m_dtnColorConfig for these rows.
                        m_objViewer.m_dtvOrderList.Rows[i].DefaultCellStyle.ForeColor = Color.Brown;
                    }
                }
                // The notice appears only when at least one listed row matched.
                if (!strShow.Trim().Equals(""))
                {
                    strShow = "以下医嘱因相关收费项目停用或药品停药!\r\n" + strShow;
                    MessageBox.Show(strShow
                            , "停用提示"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information
                        );
                }
                #endregion


            }
        }
        /// <summary>
        /// 判断当前 医嘱信息列表中是否存在 可以显示的医嘱
        /// 如果存在，则返回true
        /// 如果不存在，则返回false
        /// </summary>
        /// <returns></returns>
        internal bool m_blBihOrderCanExecute()
        {
            int intState = 0;
            bool blCanExecute = false;//可以执行医嘱
            // A null or empty list gives false. Otherwise the loop stops at the first order that
            // passes CanListOrder, ignoring the bed, radio button, check box and combo filters
            // used when binding.
            if (m_glsOrder != null)
            {
                int intCount = m_glsOrder.Count;
                clsBIHCanExecOrder objCanExecOrder = null;		//医嘱类
                for (int i = 0; i < intCount; i++)
                {
                    objCanExecOrder = m_glsOrder[i];
                    if (!CanListOrder(objCanExecOrder))
                    {
                        continue;
                    }
                    else
                    {
                        blCanExecute = true;
                        break;
                    }
                }
            }
            return blCanExecute;
        }
        /// <summary>
        /// 绑定医嘱执行信息
        /// </summary>
        /// <param name="ExecOrder"></param>
        private void BindTheExecData(clsBIHCanExecOrder ExecOrder)
        {
            // All three early returns leave the order's repair and mission fields unchanged.
            if (m_gDicReExecute == null || m_gDicReExecute.Count < 1)
            {
                return;
            }
            if (m_gDicReExecute.ContainsKey(ExecOrder.m_strOrderID) == false)
            {
                return;
            }
            //补漏信息
            int intMissionTimes = 0;
            int intType = 0;
            // Orders with the configured m_strCONFREQID_CHR frequency are never given repair
            // counts.
            if (ExecOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                return;
            }
            int intExeTimes = m_gDicReExecute[ExecOrder.m_strOrderID];
            int intPlanTimes = 0;
            int intFrequence = 0;
            // The day interval is at least 1, so the division and modulo below never divide by
            // zero.
            if (ExecOrder.m_intDays_Int <= 0)
            {
                intFrequence = 1;
            }
            else
            {
                intFrequence = ExecOrder.m_intDays_Int;
            }//通过次数判断哪天有补漏，通过医嘱的天数进行处理，如1/3天执行一次，一周中的周日，从开始算起
            // With no start date the counts stay 0 and type 0, and the fields below are set to
            // zero.
            if (ExecOrder.m_dtStartDate != DateTime.MinValue)
            {
                // The planned count is elapsed days divided by the interval, plus attach times,
                // plus 1. For example, 10 days at interval 3 with no attach times gives 3 + 0 + 1
                // = 4.
                TimeSpan ts = ExecOrder.m_dtToday - ExecOrder.m_dtStartDate;
                int Days = ts.Days;//天数
                intPlanTimes = Days / intFrequence;
                intPlanTimes = intPlanTimes + ExecOrder.m_intATTACHTIMES_INT + 1;

                //补录界面，附加时间医嘱医数界面本身控制了一个次数，在医嘱完成的时候
                if (m_objViewer.m_intOrderExecType == 1)
                {
                    // The extra day is added after intPlanTimes is computed, so it changes only
                    // the day-boundary test below, not the planned count.
                    if (ExecOrder.m_intATTACHTIMES_INT > 0)
                    {
                        Days = Days + 1;
                    }
                }

                // On an exact interval day one planned run is left out, giving type 2. For
                // example, 9 days at interval 3 gives 4 planned runs, and 2 done leaves 4 − 2 − 1
                // = 1. Otherwise 10 days with 2 done leaves 2, type 1; no positive shortfall
                // returns early.
                if (Days % intFrequence == 0)
                {
                    if (intPlanTimes - intExeTimes - 1 > 0)
                        intMissionTimes = intPlanTimes - intExeTimes - 1;
                    else
                        return;
                    intType = 2;
                }
                else
                {
                    if (intPlanTimes - intExeTimes > 0)
                        intMissionTimes = intPlanTimes - intExeTimes;
                    else
                        return;
                    intType = 1;
                }
            }
            // The repair fields that the row builder shows as the " 补漏执行" suffix are set only when
            // m_chkReExcute is checked and are zeroed otherwise.
            if (m_objViewer.m_chkReExcute.Checked)
            {
                ExecOrder.m_intRepair = intType;
                ExecOrder.m_intRepairCount = intMissionTimes;
            }
            else
            {
                ExecOrder.m_intRepair = 0;
                ExecOrder.m_intRepairCount = 0;
            }
            // The mission count, shown in column 13, is set whether or not the check box is
            // ticked.
            ExecOrder.m_intMissionCount = intMissionTimes;

        }
        public void m_mthRefreshSameReqNoColor()
        {
            //重复处方号不显示

            //颜色
            DataGridViewRow objRow;
            // Each row is compared with the next grid row, not with the last row of a group.
            for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
            {
                objRow = m_objViewer.m_dtvOrderList.Rows[i];
                clsBIHCanExecOrder objCanExecOrder = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag;
                if (objCanExecOrder.m_intISNEEDFEEL == 1)
                {
                    // Orders needing the test get FeedColor on the name cell again, by column
                    // name.
                    objRow.Cells["dtv_Name"].Style.ForeColor = FeedColor;
                }
                if (i < m_objViewer.m_dtvOrderList.RowCount - 1)
                {
                    clsBIHCanExecOrder objCanExecOrder1 = (clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i + 1].Tag;
                    // When the next row has the same register ID and recipe number, its recipe,
                    // execute type, entrust and attach-times cells are blanked. In a run A, B, C
                    // of one recipe, B and C are cleared and A keeps its values.
                    if (objCanExecOrder.m_strRegisterID == objCanExecOrder1.m_strRegisterID && objCanExecOrder.m_intRecipenNo == objCanExecOrder1.m_intRecipenNo)
                    {
                        m_objViewer.m_dtvOrderList.Rows[i + 1].Cells["dtv_RecipeNo"].Value = "";
                        m_objViewer.m_dtvOrderList.Rows[i + 1].Cells["dtv_ExecuteType"].Value = "";
                        m_objViewer.m_dtvOrderList.Rows[i + 1].Cells["dtv_ENTRUST"].Value = "";
                        m_objViewer.m_dtvOrderList.Rows[i + 1].Cells["ATTACHTIMES_INT"].Value = "";
                        // The remark is cleared only when the earlier row's category is the
                        // configured medicine category.
                        if (objCanExecOrder.m_strOrderDicCateID.Equals(m_objSpecateVo.m_strMID_MEDICINE_CHR))
                        {
                            m_objViewer.m_dtvOrderList.Rows[i + 1].Cells["dtv_REMARK"].Value = "";//中药药品备注文字不显示
                        }
                    }
                }
            }

            int intCount = GetWaitCfPersonCout();
        }
        /// <summary>
        /// 判断医嘱是否可以执行
        /// </summary>
        /// <param name="clsBIHCanExecOrder"></param>
        /// <returns></returns>
        private bool CanListOrder(clsBIHCanExecOrder clsBIHCanExecOrder)
        {

            // Execute type 1 must pass CanExecOrder, types 2 and 3 are listed only with status 5,
            // and every other type is never listed.
            switch (clsBIHCanExecOrder.m_intExecuteType)
            {
                case 1://长嘱医嘱
                    return CanExecOrder(clsBIHCanExecOrder);
                case 2://短嘱医嘱
                    if (clsBIHCanExecOrder.m_intStatus == 5)
                    {
                        return true;
                    }
                    return false;
                case 3://出院带药
                    if (clsBIHCanExecOrder.m_intStatus == 5)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }

        }
        #region 取得选中的医嘱
        /// <summary>
        /// 得到选中的数组
        /// </summary>
        /// <returns></returns>
        private List<string> GetTheSelectArrItem(out List<string> p_glsRegisterID)
        {
            // m_glstExecOrderList is replaced on every call and holds only the orders of checked
            // rows, in grid order.
            int intRownums = this.m_objViewer.m_dtvOrderList.Rows.Count;
            DataGridViewRow dtvRow = null;
            this.m_glstExecOrderList = new List<clsBIHCanExecOrder>(intRownums);
            p_glsRegisterID = new List<string>(intRownums);
            List<string> lst_strOrderIDs = new List<string>(intRownums);
            for (int i = 0; i < intRownums; i++)
            {
                dtvRow = m_objViewer.m_dtvOrderList.Rows[i];
                clsBIHCanExecOrder objOrder = (clsBIHCanExecOrder)dtvRow.Tag;
                //如果选中,则采集医嘱ID
                if (dtvRow.Cells["m_dtvselectCheck"].Value.Equals("1"))
                {
                    // The repair count is read back from the colMissionCount cell, replacing the
                    // value BindTheExecData set; a null cell converts to 0.
                    objOrder.m_intRepairCount = Convert.ToInt32(dtvRow.Cells["colMissionCount"].Value);
                    lst_strOrderIDs.Add(objOrder.m_strOrderID);
                    this.m_glstExecOrderList.Add(objOrder);
                    //存储病人信息
                    if (!p_glsRegisterID.Contains(objOrder.m_strRegisterID))
                    {
                        // Register IDs are collected once each, in the order their first checked
                        // row appears.
                        p_glsRegisterID.Add(objOrder.m_strRegisterID);
                    }
                }
            }
            // Both lists are trimmed to their final size before the IDs are returned.
            lst_strOrderIDs.TrimExcess();
            this.m_glstExecOrderList.TrimExcess();
            return lst_strOrderIDs;
        }
        /// <summary>
        /// 检查病人状态是否满足条件
        /// </summary>
        /// <param name="m_glstRegisterID"></param>
        /// <returns></returns>
        private bool m_blnCheckPatientStatus(ref List<string> m_glstRegisterID)
        {
            bool blnResult = false;
            Dictionary<string, string> m_dicInDeptPatients = null;
            // The manager reports patients whose status changed as register ID mapped to a
            // description.
            long lngRes = m_objManage.m_lngCheckPatientStatus(m_glstRegisterID, out m_dicInDeptPatients);
            // The caller's list is cleared before the result is checked, so after a failed call it
            // is left empty.
            m_glstRegisterID.Clear();
            if (lngRes < 0)
            {
                // A negative result from the manager returns false without any message.
                return blnResult;
            }
            //说明有变化的病人，需要提示操作人和界面刷新时使用。
            if (m_dicInDeptPatients == null || m_dicInDeptPatients.Count < 1)
            {
                // No changed patients means the check passes.
                blnResult = true;
            }
            else
            {
                string strMessage = "";
                // Each changed patient's description goes into the message, and its register ID
                // goes back into the caller's list for refreshing.
                foreach (string key in m_dicInDeptPatients.Keys)
                {
                    strMessage += m_dicInDeptPatients[key].Trim() + "\r\n";
                    m_glstRegisterID.Add(key);
                }
                strMessage += "以上病人状态已经改变，请确定后再尝试!";
                MessageBox.Show( m_objViewer, strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
            // The result is true only when the call succeeded and reported no changed patients.
            return blnResult;
        }
        #endregion
    }
}
