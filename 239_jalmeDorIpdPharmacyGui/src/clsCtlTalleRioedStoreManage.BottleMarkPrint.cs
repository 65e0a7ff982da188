/*
 * Supports the inpatient pharmacy controller with three kinds of work: grid helpers that widen or
 * clear row selections and write a check value into the first cell of return-medicine rows,
 * comparison methods that order label records, and the printing of dispensing labels.
 * m_mthprintBottleMark first prints a per-lot bag summary. It then reorders the caller's label
 * list with m_intComparePrintBottleMark2 and m_intComparePrintBottleMark and prints one DataWindow
 * row per medicine, padding labels with fewer than five medicines to five rows. Both prints reuse
 * one DataStore, switching its DataWindow object in between. m_mthGetPatientListByNurseUnitid
 * loads the patients of the selected nursing unit, then fetches each patient's orders while a
 * progress form updates, with the refresh button and auto-refresh timer disabled for the load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;

using jalmeDor.Base.Global.Info;
using System.Data;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 住院药房管理中心
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 方法
        #region 补药摆药窗体
        #region 公共方法
        /// <summary>
        /// 根据标识组选择
        /// </summary>
        /// <param name="dgv">表格对象</param>
        internal void m_mthSelectedByBottleMarkGroup(DataGridView dgv)
        {
            // With no row selected there is nothing to widen; SelectedRows[0] below is the anchor
            // for the group search.
            if (dgv.SelectedRows.Count == 0)
                return;

            // A selected row without a Tag holds no return record, so it is deselected and the
            // method stops instead of searching around it.
            if (dgv.SelectedRows[0].Tag == null)
            {
                dgv.SelectedRows[0].Selected = false;
                return;
            }
            // The anchor's index bounds both scans: the backward scan starts just above it, the
            // forward scan just below it, and the anchor itself stays selected.
            int intCurrentSelectedIndex = dgv.SelectedRows[0].Index;
            clsReturnMedicineBottleMarkVo objSelVo = dgv.SelectedRows[0].Tag as clsReturnMedicineBottleMarkVo;
            clsReturnMedicineBottleMarkVo objReturnMedVo = null;
            //往前搜索
            for (int intIndex = intCurrentSelectedIndex - 1; intIndex >= 0; intIndex--)
            {
                // A row joins the selection only when both its group id and its sequence number
                // equal the anchor's. For example, if rows 3 to 5 share group and sequence and row
                // 4 is selected, rows 3 and 5 are selected too; the first row that differs ends
                // the scan, so matching rows beyond it are not reached.
                objReturnMedVo = dgv.Rows[intIndex].Tag as clsReturnMedicineBottleMarkVo;
                if (objReturnMedVo.m_strGroupid == objSelVo.m_strGroupid && objReturnMedVo.m_strSequenceNo == objSelVo.m_strSequenceNo)
                {
                    dgv.Rows[intIndex].Selected = true;
                    continue;
                }
                break;
            }
            //往后搜索
            for (int intIndex = intCurrentSelectedIndex + 1; intIndex < dgv.Rows.Count; intIndex++)
            {
                // Same test walking downward; together with the backward scan this selects exactly
                // the unbroken run of matching rows around the anchor.
                objReturnMedVo = dgv.Rows[intIndex].Tag as clsReturnMedicineBottleMarkVo;
                if (objReturnMedVo.m_strGroupid == objSelVo.m_strGroupid && objReturnMedVo.m_strSequenceNo == objSelVo.m_strSequenceNo)
                {
                    dgv.Rows[intIndex].Selected = true;
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// 根据标识组选择
        /// </summary>
        /// <param name="m_strTrueOrFalse">真或假</param>
        internal void m_mthCheckedByBottleMarkGroup(string m_strTrueOrFalse)
        {
            // Gives up when the grid has no selection or its first selected row carries no Tag, so
            // a blank row being selected changes nothing.
            if (this.m_objViewer.m_dgvBottleMarkReturnMedDetail.SelectedRows.Count == 0)
                return;

            if (this.m_objViewer.m_dgvBottleMarkReturnMedDetail.SelectedRows[0].Tag == null)
                return;

            // Writes the passed text into the first cell of every selected row; after
            // m_mthSelectedByBottleMarkGroup has widened the selection on this grid, that covers
            // the whole group.
            for (int intIndex = 0; intIndex < this.m_objViewer.m_dgvBottleMarkReturnMedDetail.SelectedRows.Count; intIndex++)
            {
                this.m_objViewer.m_dgvBottleMarkReturnMedDetail.SelectedRows[intIndex].Cells[0].Value = m_strTrueOrFalse;
            }
        }

        /// <summary>
        /// 根据标识组选择
        /// </summary>
        /// <param name="m_strTrueOrFalse">真或假</param>
        internal void m_mthCheckedBySelected(string m_strTrueOrFalse)
        {
            // Unlike m_mthCheckedByBottleMarkGroup this works on m_dgvReturnMedDetail and does not
            // look at the Tag, so blank selected rows receive the value too.
            if (this.m_objViewer.m_dgvReturnMedDetail.SelectedRows.Count == 0)
                return;

            for (int intIndex = 0; intIndex < this.m_objViewer.m_dgvReturnMedDetail.SelectedRows.Count; intIndex++)
            {
                this.m_objViewer.m_dgvReturnMedDetail.SelectedRows[intIndex].Cells[0].Value = m_strTrueOrFalse;
            }
        }

      
        /// <summary>
        /// 选择与取消全部
        /// </summary>
        /// <param name="m_strTrueOrFalse">真或假</param>
        internal void m_mthCheckedByAllOrNone(string m_strTrueOrFalse)
        {
            // Covers every row of m_dgvBottleMarkReturnMedDetail regardless of selection; an empty
            // grid returns at once.
            if (this.m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count == 0)
                return;

            for (int intIndex = 0; intIndex < this.m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count; intIndex++)
            {
                this.m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[intIndex].Cells[0].Value = m_strTrueOrFalse;
            }
        }

        /// <summary>
        /// 重写选择
        /// </summary>
        /// <param name="dgv">表格对象</param>
        internal void m_mthDonotSelectFullRow(DataGridView dgv)
        {
            // Only the first selected row is examined; any other selected rows keep their state.
            if (dgv.SelectedRows.Count == 0)
                return;
            //清除空行的选择
            DataGridViewCell objCell = dgv.SelectedRows[0].Cells[0];
            // The row is deselected only when it has no Tag and its first cell is null or empty
            // text, so a row whose check cell already holds a value stays selected.
            if (dgv.SelectedRows[0].Tag == null && (objCell.Value == null|| string.IsNullOrEmpty(objCell.Value.ToString())))
            {
                dgv.SelectedRows[0].Selected = false;
            }
        }
        #endregion

        #endregion


       #region 补药摆药详细窗体


        #endregion

        /// <summary>
        /// 将配药批次按批次号和页数排序
        /// </summary>
        public static int CompareByLotNo2(clsBottleMarkVo x, clsBottleMarkVo y)
        {
            // Lot numbers decide, with page count as the tie-break; both are compared as text, so
            // "10" sorts before "9".
            if (x.m_strLotNo.CompareTo(y.m_strLotNo) == 0)
            {
                return x.m_strPageCount.CompareTo(y.m_strPageCount);
            }
            else
                return x.m_strLotNo.CompareTo(y.m_strLotNo);
            
        }
        /// <summary>
        /// 将输液药品按床号排序
        /// </summary>
        public static int CompareByLotNo(clsBottleMarkVo x, clsBottleMarkVo y)
        {
            // Orders by bed number parsed as a 16-bit integer, so "9" sorts before "10".
            // Convert.ToInt16 throws on text that is not a whole number or lies outside -32768 to
            // 32767, such as a bed number containing letters.
            return System.Convert.ToInt16(x.m_strBedNo).CompareTo(System.Convert.ToInt16(y.m_strBedNo));
        }

        /// <summary>
        /// 按货架号排序
        /// </summary>
        public static int s_mthCompareByPutMedicineID(clsMedicineDetailVo x, clsMedicineDetailVo y)
        {
            // Plain text comparison of storage rack codes.
            return x.m_strStorageRack.CompareTo(y.m_strStorageRack);
        }
        public static int s_mthCompareByPutMedicineID2(clsMedicineDetailVo x, clsMedicineDetailVo y)
        {
            // Orders by the detail id as text, so ids of different length compare character by
            // character rather than by numeric value.
            return x.m_strPutmedicinedetailid.CompareTo(y.m_strPutmedicinedetailid);
        }

        private static int m_intCompareMainBM(clsMainBottleMarkVo x, clsMainBottleMarkVo y)
        {
            // Each main record must hold at least one label; only its first label and that label's
            // medicine details take part in the comparison.
            clsBottleMarkVo objBottleMarkVo1 = x.objBottleMarkList[0];
            clsBottleMarkVo objBottleMarkVo2 = y.objBottleMarkList[0];
           
            clsMedicineDetailVo objMedDetail1 = null;
            clsMedicineDetailVo objMedDetail2 = null;
           
            // Tie-break order: lot number, the first label's rack, the racks of medicine details 1
            // and 2, then bed, recipe, sequence number and page count, all compared as text.
            if (objBottleMarkVo1.m_strLotNo == objBottleMarkVo2.m_strLotNo)
            {
                if (objBottleMarkVo1.m_strStorageRack == objBottleMarkVo2.m_strStorageRack)
                {
                    // Detail racks are compared only while both lists are long enough. When both
                    // have exactly one detail it goes straight to bed number; any other mix of
                    // counts where one side has at most one, such as 1 against 3, is ordered by
                    // detail count, fewer first.
                    if (x.objBottleMarkList[0].objMedDetailList.Count > 1 && y.objBottleMarkList[0].objMedDetailList.Count > 1)
                    {
                        objMedDetail1 = x.objBottleMarkList[0].objMedDetailList[1];
                        objMedDetail2 = y.objBottleMarkList[0].objMedDetailList[1];
                        if (objMedDetail1.m_strStorageRack == objMedDetail2.m_strStorageRack)
                        {
                            if (x.objBottleMarkList[0].objMedDetailList.Count > 2 && y.objBottleMarkList[0].objMedDetailList.Count > 2)
                            {
                                objMedDetail1 = x.objBottleMarkList[0].objMedDetailList[2];
                                objMedDetail2 = y.objBottleMarkList[0].objMedDetailList[2];
                                if (objMedDetail1.m_strStorageRack == objMedDetail2.m_strStorageRack)
                                {
                                    if (objBottleMarkVo1.m_strBedNo == objBottleMarkVo2.m_strBedNo)
                                    {
                                        if (objBottleMarkVo1.m_strRecipeNo == objBottleMarkVo2.m_strRecipeNo)
                                        {
                                            if (objBottleMarkVo1.m_strSequenceNo == objBottleMarkVo2.m_strSequenceNo)
                                            {
                                                return objBottleMarkVo1.m_strPageCount.CompareTo(objBottleMarkVo2.m_strPageCount);
                                            }
                                            else
                                                return objBottleMarkVo1.m_strSequenceNo.CompareTo(objBottleMarkVo2.m_strSequenceNo);
                                        }
                                        else
                                            return objBottleMarkVo1.m_strRecipeNo.CompareTo(objBottleMarkVo2.m_strRecipeNo);
                                    }
                                    else
                                        return objBottleMarkVo1.m_strBedNo.CompareTo(objBottleMarkVo2.m_strBedNo);
                                }
                                else
                                    return objMedDetail1.m_strStorageRack.CompareTo(objMedDetail2.m_strStorageRack);
                            }
                            else
                            {
                                // Both have more than one detail with equal detail-1 racks, but
                                // not both more than two, so no count comparison is made and bed
                                // number decides, compared as text here unlike in the print
                                // comparers.
                                if (objBottleMarkVo1.m_strBedNo == objBottleMarkVo2.m_strBedNo)
                                {
                                    if (objBottleMarkVo1.m_strRecipeNo == objBottleMarkVo2.m_strRecipeNo)
                                    {
                                        if (objBottleMarkVo1.m_strSequenceNo == objBottleMarkVo2.m_strSequenceNo)
                                        {
                                            return objBottleMarkVo1.m_strPageCount.CompareTo(objBottleMarkVo2.m_strPageCount);
                                        }
                                        else
                                            return objBottleMarkVo1.m_strSequenceNo.CompareTo(objBottleMarkVo2.m_strSequenceNo);
                                    }
                                    else
                                        return objBottleMarkVo1.m_strRecipeNo.CompareTo(objBottleMarkVo2.m_strRecipeNo);
                                }
                                else
                                    return objBottleMarkVo1.m_strBedNo.CompareTo(objBottleMarkVo2.m_strBedNo);
                            }
                        }
                        else
                        {
                            // The racks of detail 1 differ, so they decide the order.
                            return objMedDetail1.m_strStorageRack.CompareTo(objMedDetail2.m_strStorageRack);
                        }
                    }
                    else if (x.objBottleMarkList[0].objMedDetailList.Count == 1 && y.objBottleMarkList[0].objMedDetailList.Count == 1)
                    {
                        // Single-detail records that agree on lot and rack are ordered by bed,
                        // recipe, sequence and page.
                        if (objBottleMarkVo1.m_strBedNo == objBottleMarkVo2.m_strBedNo)
                        {
                            if (objBottleMarkVo1.m_strRecipeNo == objBottleMarkVo2.m_strRecipeNo)
                            {
                                if (objBottleMarkVo1.m_strSequenceNo == objBottleMarkVo2.m_strSequenceNo)
                                {
                                    return objBottleMarkVo1.m_strPageCount.CompareTo(objBottleMarkVo2.m_strPageCount);
                                }
                                else
                                    return objBottleMarkVo1.m_strSequenceNo.CompareTo(objBottleMarkVo2.m_strSequenceNo);
                            }
                            else
                                return objBottleMarkVo1.m_strRecipeNo.CompareTo(objBottleMarkVo2.m_strRecipeNo);
                        }
                        else
                            return objBottleMarkVo1.m_strBedNo.CompareTo(objBottleMarkVo2.m_strBedNo);
                    }
                    else
                    {
                        // Reached for unequal counts where one side has at most one detail, and
                        // when both lists are empty, which then compare equal.
                        return x.objBottleMarkList[0].objMedDetailList.Count.CompareTo(y.objBottleMarkList[0].objMedDetailList.Count);
                    }
                }
                else
                    return objBottleMarkVo1.m_strStorageRack.CompareTo(objBottleMarkVo2.m_strStorageRack);
            }
            else
                return objBottleMarkVo1.m_strLotNo.CompareTo(objBottleMarkVo2.m_strLotNo);
        }

        /// <summary>
        /// 将对象按批次号、床号排序
        /// </summary>
        private static int m_intComparePrintBottleMark(clsBottleMarkVo x, clsBottleMarkVo y)
        {
            // Orders labels by lot number, then bed, recipe, sequence number and page count. Lot,
            // recipe, sequence and page compare as text; bed number alone compares as a number.
            if (x.m_strLotNo == y.m_strLotNo)
            {
                if (x.m_strBedNo == y.m_strBedNo)
                {
                    if (x.m_strRecipeNo == y.m_strRecipeNo)
                    {
                        if (x.m_strSequenceNo == y.m_strSequenceNo)
                        {
                            return x.m_strPageCount.CompareTo(y.m_strPageCount);
                        }
                        else
                            return x.m_strSequenceNo.CompareTo(y.m_strSequenceNo);
                    }
                    else
                        return x.m_strRecipeNo.CompareTo(y.m_strRecipeNo);
                }
                else
                {
                    //床号是包括字母
                    string strSourceBedNo = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                    // Removing every non-digit leaves just the digits, compared as numbers: "A12"
                    // and "B3" become 12 and 3, so B3 comes first. Beds differing only in letters,
                    // like "A12" and "B12", compare equal here, and a bed number with no digits
                    // becomes an empty string that Convert.ToInt16 rejects with a FormatException.
                    string strDestBedNo = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                    return System.Convert.ToInt16(strSourceBedNo).CompareTo(System.Convert.ToInt16(strDestBedNo));
                }
            }
            else
            {
                return x.m_strLotNo.CompareTo(y.m_strLotNo);
            }
        }
        /// <summary>
        /// 将对象按批次号、货架号、床号排序
        /// </summary>
        private static int m_intComparePrintBottleMark2(clsBottleMarkVo x, clsBottleMarkVo y)
        {
            // Orders labels by lot number, then the label's own rack, then the racks of medicine
            // details 1, 2 and 3, then bed number (digits only, numeric), recipe, sequence number
            // and page count. The detail at index 0 is not looked at; the label's m_strStorageRack
            // is compared at that level instead.
            if (x.m_strLotNo == y.m_strLotNo)
            {
                if(x.m_strStorageRack==y.m_strStorageRack)
                {
                    // At each level a rack is compared only when both lists reach that index. Once
                    // the racks so far match, lists of the same length move on to bed number,
                    // while lists of different length are ordered by count. For example, a
                    // 2-detail label against a 3-detail one with matching rack and detail-1 rack
                    // returns 2.CompareTo(3), so the 2-detail label sorts first.
                    if (x.objMedDetailList.Count > 1 && y.objMedDetailList.Count > 1)
                    {
                        clsMedicineDetailVo objMedD1 = x.objMedDetailList[1];
                        clsMedicineDetailVo objMedD2 = y.objMedDetailList[1];
                        if (objMedD1.m_strStorageRack == objMedD2.m_strStorageRack)
                        {
                            if (x.objMedDetailList.Count > 2 && y.objMedDetailList.Count > 2)
                            {
                                objMedD1 = x.objMedDetailList[2];
                                objMedD2 = y.objMedDetailList[2];
                                if (objMedD1.m_strStorageRack == objMedD2.m_strStorageRack)
                                {
                                    // Racks beyond index 3 are never compared; lists of four or
                                    // more details that agree this far go to bed number even if
                                    // their lengths differ.
                                    if (x.objMedDetailList.Count > 3 && y.objMedDetailList.Count > 3)
                                    {
                                        objMedD1 = x.objMedDetailList[3];
                                        objMedD2 = y.objMedDetailList[3];
                                        if (objMedD1.m_strStorageRack == objMedD2.m_strStorageRack)
                                        {
                                            if (x.m_strBedNo == y.m_strBedNo)
                                            {
                                                if (x.m_strRecipeNo == y.m_strRecipeNo)
                                                {
                                                    if (x.m_strSequenceNo == y.m_strSequenceNo)
                                                    {
                                                        return x.m_strPageCount.CompareTo(y.m_strPageCount);
                                                    }
                                                    else
                                                        return x.m_strSequenceNo.CompareTo(y.m_strSequenceNo);
                                                }
                                                else
                                                    return x.m_strRecipeNo.CompareTo(y.m_strRecipeNo);
                                            }
                                            else
                                            {
                                                //床号是包括字母
                                                string strSourceBedNo = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                                                // Same digits-only numeric bed comparison as in
                                                // m_intComparePrintBottleMark, with the same
                                                // empty-string failure for beds without digits.
                                                string strDestBedNo = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                                                return System.Convert.ToInt16(strSourceBedNo).CompareTo(System.Convert.ToInt16(strDestBedNo));
                                            }
                                        }
                                        else
                                            return objMedD1.m_strStorageRack.CompareTo(objMedD2.m_strStorageRack);
                                    }
                                    else if (x.objMedDetailList.Count == 3 && y.objMedDetailList.Count == 3)
                                    {
                                        if (x.m_strBedNo == y.m_strBedNo)
                                        {
                                            if (x.m_strRecipeNo == y.m_strRecipeNo)
                                            {
                                                if (x.m_strSequenceNo == y.m_strSequenceNo)
                                                {
                                                    return x.m_strPageCount.CompareTo(y.m_strPageCount);
                                                }
                                                else
                                                    return x.m_strSequenceNo.CompareTo(y.m_strSequenceNo);
                                            }
                                            else
                                                return x.m_strRecipeNo.CompareTo(y.m_strRecipeNo);
                                        }
                                        else
                                        {
                                            //床号是包括字母
                                            string strSourceBedNo = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                                            string strDestBedNo = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                                            return System.Convert.ToInt16(strSourceBedNo).CompareTo(System.Convert.ToInt16(strDestBedNo));
                                        }
                                    }
                                    else
                                    {
                                        return x.objMedDetailList.Count.CompareTo(y.objMedDetailList.Count);
                                    }
                                }
                                else
                                    return objMedD1.m_strStorageRack.CompareTo(objMedD2.m_strStorageRack);
                            }
                            else if (x.objMedDetailList.Count == 2 && y.objMedDetailList.Count == 2)
                            {
                                if (x.m_strBedNo == y.m_strBedNo)
                                {
                                    if (x.m_strRecipeNo == y.m_strRecipeNo)
                                    {
                                        if (x.m_strSequenceNo == y.m_strSequenceNo)
                                        {
                                            return x.m_strPageCount.CompareTo(y.m_strPageCount);
                                        }
                                        else
                                            return x.m_strSequenceNo.CompareTo(y.m_strSequenceNo);
                                    }
                                    else
                                        return x.m_strRecipeNo.CompareTo(y.m_strRecipeNo);
                                }
                                else
                                {
                                    //床号是包括字母
                                    string strSourceBedNo = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                                    string strDestBedNo = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                                    return System.Convert.ToInt16(strSourceBedNo).CompareTo(System.Convert.ToInt16(strDestBedNo));
                                }

                            }
                            else
                            {
                                return x.objMedDetailList.Count.CompareTo(y.objMedDetailList.Count);
                            }
                        }
                        else
                            return objMedD1.m_strStorageRack.CompareTo(objMedD2.m_strStorageRack);
                    }
                    else if (x.objMedDetailList.Count == 1 && y.objMedDetailList.Count == 1)
                    {
                        if (x.m_strBedNo == y.m_strBedNo)
                        {
                            if (x.m_strRecipeNo == y.m_strRecipeNo)
                            {
                                if (x.m_strSequenceNo == y.m_strSequenceNo)
                                {
                                    return x.m_strPageCount.CompareTo(y.m_strPageCount);
                                }
                                else
                                    return x.m_strSequenceNo.CompareTo(y.m_strSequenceNo);
                            }
                            else
                                return x.m_strRecipeNo.CompareTo(y.m_strRecipeNo);
                        }
                        else
                        {
                            //床号是包括字母
                            string strSourceBedNo = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                            string strDestBedNo = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                            return System.Convert.ToInt16(strSourceBedNo).CompareTo(System.Convert.ToInt16(strDestBedNo));
                        }
                    }
                    else
                    {
                        // Reached when the lists differ in length with at least one having at most
                        // one detail, or when both are empty; the shorter list sorts first.
                        return x.objMedDetailList.Count.CompareTo(y.objMedDetailList.Count);
                    }
                }
                else
                 return x.m_strStorageRack.CompareTo(y.m_strStorageRack);
            }
            else
            {
                return x.m_strLotNo.CompareTo(y.m_strLotNo);
            }
        }

        /// <summary>
        /// 打印各批次袋数汇总和排药标签
        /// </summary>
        /// <param name="p_objBottleMarkPrintVo">排药单对象</param>
        /// <param name="dtmPutMedDate">摆药时间</param>
        /// <param name="p_blnRePrint">是否为重补时打印</param>
        public void m_mthprintBottleMark(List<clsBottleMarkVo> p_objBottleMarkPrintVo, DateTime dtmPutMedDate, bool p_blnRePrint)
        {
            // One DataStore serves both print jobs: first the bag summary, then the labels after
            // its DataWindow object is switched.
            DataStore p_dtStorBill = new DataStore();
            p_dtStorBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
            // Ten counters, one per lot number "0" to "9"; a label whose lot number is any other
            // text is not counted in the summary.
            List<int> intList = new List<int>();
            int intlot = 0;
            for (int intI = 0; intI < 10; intI++)
            {
                intlot = 0;
                intList.Add(intlot);
            }
            clsBottleMarkVo p_objBottleMarkPrintVo2 = null;
            Hashtable hst1 = new Hashtable();
            for (int intX = 0; intX < p_objBottleMarkPrintVo.Count; intX++)
            {
                int i = 0;
                p_objBottleMarkPrintVo2 = p_objBottleMarkPrintVo[intX];
                while (i < p_objBottleMarkPrintVo2.objMedDetailList.Count)
                {
                    i++;
                }
                // Adds one bag to the counter whose index, written as text, equals the label's lot
                // number: a label with lot "3" raises intList[3].
                for (int intY = 0; intY < intList.Count; intY++)
                {
                    if (p_objBottleMarkPrintVo[intX].m_strLotNo == intY.ToString())
                    {
                        intList[intY] = intList[intY] + 1;
                    }
                }
                //记录每个批次袋数，减去重复套药的批次记录
                for (int intX2 = intX + 1; intX2 < p_objBottleMarkPrintVo.Count; intX2++)
                {
                    for (int intY = 0; intY < intList.Count; intY++)
                    {
                        // The condition does not depend on intY, so when it holds the first pass
                        // decrements intList[0] and breaks; otherwise the inner loop does nothing.
                        // The net effect is one bag off lot 0 for each later label sharing this
                        // label's sequence number, when this label is in lot "0". Two lot-0 labels
                        // with the same sequence number thus count 2 - 1 = 1 bag.
                        if (p_objBottleMarkPrintVo2.m_strSequenceNo == p_objBottleMarkPrintVo[intX2].m_strSequenceNo && p_objBottleMarkPrintVo2.m_strLotNo == "0")
                        {
                            intList[intY] = intList[intY] - 1;
                            break;
                        }
                    }
                }
            }
            // intCount totals all ten counters for the summary header; only non-zero counters get
            // a line, labelled with their lot index, and intCountList and strLotlist are filled
            // together so index i refers to the same lot in both.
            int intCount = 0;
            List<int> intCountList = new List<int>();
            List<string> strLotlist = new List<string>();
            for (int intZ = 0; intZ < intList.Count; intZ++)
            {
                intCount = intCount + intList[intZ];
                if (intList[intZ] != 0)
                {
                    intCountList.Add(intList[intZ]);
                    strLotlist.Add("第" + intZ.ToString() + "批袋:");
                }
            }
            p_dtStorBill.DataWindowObject = "d_bih_bottlemarksum";
            // Modify sets the header texts of the summary layout; the put date prints in
            // yyyy-MM-dd HH:mm:ss form.
            p_dtStorBill.Modify("t_putdate.text='" + dtmPutMedDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            // The nursing unit name comes from the first label, so the list must not be empty.
            p_dtStorBill.Modify("t_nurseunit.text='" + p_objBottleMarkPrintVo[0].m_strNurserUnitName + "'");
            p_dtStorBill.Modify("t_aoumt.text='" + intCount.ToString() + "袋'");
            // Reprints show the reprint marker on the summary.
            if (p_blnRePrint)
            {
                p_dtStorBill.Modify("t_reprint.visible='1'");
            }
            // One summary row per non-zero lot, in ascending lot order because strLotlist was
            // filled from index 0 upward; InsertRow(0) appends each row after the existing ones.
            for (int i = 0; i < intCountList.Count; i++)
            {
                int introw1 = p_dtStorBill.InsertRow(0);
                p_dtStorBill.SetItemString(introw1, "lot", strLotlist[i].ToString());
                p_dtStorBill.SetItemString(introw1, "aoumt", intCountList[i].ToString() + "袋");
            }
            // The summary prints before the list is reordered, so its counts come from the list as
            // passed in.
            p_dtStorBill.Print();

            //2013/2/22添加，按排药号分开打印，进行分组识别，将未执行的药按执行识别分组排序
            Hashtable objDGVYList = new Hashtable();
            Hashtable objDGVDList = new Hashtable();

            //找出不重复行
            foreach (var item in p_objBottleMarkPrintVo)
            {
                // The first occurrence of a sequence number goes into objDGVYList and a second
                // occurrence puts it into objDGVDList, so objDGVDList ends up holding each
                // sequence number that appears more than once.
                if (!objDGVYList.ContainsKey(item.m_strSequenceNo))
                    objDGVYList.Add(item.m_strSequenceNo, null);
                else if (!objDGVDList.ContainsKey(item.m_strSequenceNo))
                    objDGVDList.Add(item.m_strSequenceNo, null);
            }
            //排序，不直接给list数据源排序是要分开两批打
            if (objDGVDList.Count > 0)
            {
                List<clsBottleMarkVo> objDGVLD = new List<clsBottleMarkVo>();
                // objDGVLY starts as a copy of the full list and loses each repeated-sequence
                // label, leaving only labels whose sequence number is unique.
                List<clsBottleMarkVo> objDGVLY = new List<clsBottleMarkVo>(p_objBottleMarkPrintVo.ToArray());
                foreach (clsBottleMarkVo Item in p_objBottleMarkPrintVo)
                {
                    if (objDGVDList.ContainsKey(Item.m_strSequenceNo))
                    {
                        objDGVLD.Add(Item);
                        objDGVLY.Remove(Item);
                    }
                }
                objDGVLY.Sort(m_intComparePrintBottleMark2);
                objDGVLD.Sort(m_intComparePrintBottleMark);
                // The caller's list is cleared and refilled, so the caller sees the new print
                // order after the call.
                p_objBottleMarkPrintVo.Clear();
                p_objBottleMarkPrintVo.AddRange(objDGVLY);
                p_objBottleMarkPrintVo.AddRange(objDGVLD);
            }
            else
            {
                // With no repeats, the whole list is sorted in place by lot, rack and bed.
                p_objBottleMarkPrintVo.Sort(m_intComparePrintBottleMark2);
            }

            #region 打印标签
            // The DataStore now uses the label layout; the reprint marker is set again because the
            // earlier Modify applied to the summary layout.
            p_dtStorBill.DataWindowObject = "d_bottlemarkbill";
            if (p_blnRePrint)
            {
                p_dtStorBill.Modify("t_reprint.visible='1'");
            }

            for (int intI = 0; intI < p_objBottleMarkPrintVo.Count; intI++)
            {
                //医院标题名称
                p_dtStorBill.Modify("t_hjalririaname.text='" + p_objBottleMarkPrintVo[intI].m_strTitle + "'");
                // Each medicine detail of a label becomes its own row, repeating the label's
                // patient, bed and order fields.
                for (int intJ = 0; intJ < p_objBottleMarkPrintVo[intI].objMedDetailList.Count; intJ++)
                {
                    //标签上的信息
                    int intRow = p_dtStorBill.InsertRow(0);
                    p_dtStorBill.SetItemString(intRow, "t_patientname", p_objBottleMarkPrintVo[intI].m_strPatientName);
                    p_dtStorBill.SetItemString(intRow, "t_sex", p_objBottleMarkPrintVo[intI].m_strSex);
                    p_dtStorBill.SetItemString(intRow, "t_lotno", p_objBottleMarkPrintVo[intI].m_strLotNo);
                    p_dtStorBill.SetItemString(intRow, "t_age", p_objBottleMarkPrintVo[intI].m_strAge);
                    p_dtStorBill.SetItemString(intRow, "t_areaid", p_objBottleMarkPrintVo[intI].m_strNurserUnitName);
                    p_dtStorBill.SetItemString(intRow, "t_bedno", p_objBottleMarkPrintVo[intI].m_strBedNo);
                    p_dtStorBill.SetItemString(intRow, "t_inpatientid", p_objBottleMarkPrintVo[intI].m_strInpatientID);
                    p_dtStorBill.SetItemString(intRow, "t_serialid", p_objBottleMarkPrintVo[intI].m_strSequenceNo);
                    p_dtStorBill.SetItemString(intRow, "t_useage", p_objBottleMarkPrintVo[intI].m_strUsage);
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.其他)
                    {
                        // For this hjalriria setting, full-width colons, colons and slashes are
                        // stripped from the execute time. For example, "08:00/16:00" prints as
                        // "08001600".
                        p_dtStorBill.SetItemString(intRow, "t_executetime", p_objBottleMarkPrintVo[intI].m_strExecuteTime.Replace("：", "").Replace(":", "").Replace("/",""));
                    }
                    else
                    {
                        p_dtStorBill.SetItemString(intRow, "t_executetime", p_objBottleMarkPrintVo[intI].m_strExecuteTime);
                    }
                    p_dtStorBill.SetItemString(intRow, "t_arrang", p_objBottleMarkPrintVo[intI].m_strArrange);
                    p_dtStorBill.SetItemString(intRow, "t_exam", p_objBottleMarkPrintVo[intI].m_strExam);
                    
                    p_dtStorBill.SetItemString(intRow, "t_check", p_objBottleMarkPrintVo[intI].m_strCheck);

                    p_dtStorBill.SetItemString(intRow, "t_configureor", p_objBottleMarkPrintVo[intI].m_strConfigure);
                    p_dtStorBill.SetItemString(intRow, "t_rexam", p_objBottleMarkPrintVo[intI].m_strOrderNo);

                    p_dtStorBill.SetItemString(intRow, "t_doctorcomment", p_objBottleMarkPrintVo[intI].m_strRemark);
                    p_dtStorBill.SetItemString(intRow, "t_doctorname", p_objBottleMarkPrintVo[intI].m_strDoctorEmpno);

                    // Skin test text: "0" prints nothing, "1" a negative result and "2" a positive
                    // one, each with m_strFeelResult in brackets; any other value leaves the field
                    // unset.
                    if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("0"))
                    {
                        p_dtStorBill.SetItemString(intRow, "t_feelresult", "");
                    }
                    else if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("1"))
                    {
                        p_dtStorBill.SetItemString(intRow, "t_feelresult", "皮试:阴(" + p_objBottleMarkPrintVo[intI].m_strFeelResult + ")");
                    }
                    else if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("2"))
                    {
                        p_dtStorBill.SetItemString(intRow, "t_feelresult", "皮试:阳(" + p_objBottleMarkPrintVo[intI].m_strFeelResult + ")");
                    }
                    p_dtStorBill.SetItemString(intRow, "t_pagecount", p_objBottleMarkPrintVo[intI].m_strPageCount);
                    // All rows of one label, padding rows included, carry the label's position in
                    // the sorted list in sequenceno_vchr, which ties them to that label.
                    p_dtStorBill.SetItemString(intRow, "sequenceno_vchr", intI.ToString());

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.其他)
                    {
                        string p_putMedicineDetailID = string.Empty;
                        string p_medicineUseageID = string.Empty;

                        // For this hjalriria setting, the print name from the domain is used when
                        // it is not empty. Otherwise the stored medicine name is used. The two
                        // extra values it returns fill executetype and usageprintname.
                        m_objDomain.m_lngGetMedAndUsePrintName(p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strPutmedicinedetailid, p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strMedicineid, out p_putMedicineDetailID,
                              out p_medicineUseageID,out strPrintName);
                        if (strPrintName.Length > 0)
                            p_dtStorBill.SetItemString(intRow, "t_medicine", strPrintName);
                        else
                            p_dtStorBill.SetItemString(intRow, "t_medicine", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strMedicineName);

                        p_dtStorBill.SetItemString(intRow, "executetype", p_putMedicineDetailID);
                        p_dtStorBill.SetItemString(intRow, "usageprintname", p_medicineUseageID);
                    }
                    else
                    {
                        p_dtStorBill.SetItemString(intRow, "t_medicine", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strMedicineName);
                    }

                    p_dtStorBill.SetItemString(intRow, "t_medspec", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strMedicineSpec);

                    p_dtStorBill.SetItemString(intRow, "t_dosage", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_strDosage);

                    // The five drug flags are written as the text of their integer values.
                    p_dtStorBill.SetItemString(intRow, "avoidlight", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_intAvoidLight.ToString());
                    p_dtStorBill.SetItemString(intRow, "coldstorage", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_intColdStorage.ToString());
                    p_dtStorBill.SetItemString(intRow, "chemodrug", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_intChemoDrug.ToString());
                    p_dtStorBill.SetItemString(intRow, "antibiotics", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_intAntibiotics.ToString());
                    p_dtStorBill.SetItemString(intRow, "washpipe", p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_intWashPipe.ToString());

                    // A zero unit dosage skips the check and leaves underline unset, which also
                    // keeps the decimal remainder from dividing by zero. Otherwise underline is 1
                    // when the order dosage is not a whole multiple of the medicine dosage: 250
                    // against 500 leaves 250, so 1; 1000 against 500 leaves 0, so 0.
                    if (p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_dclMedDosage != 0)
                    {
                        if (p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_dclOrderDosage % p_objBottleMarkPrintVo[intI].objMedDetailList[intJ].m_dclMedDosage != 0)
                        {
                            p_dtStorBill.SetItemDecimal(intRow, "underline", 1);
                        }
                        else
                            p_dtStorBill.SetItemDecimal(intRow, "underline", 0);
                    }

                    // Labels with fewer than five medicines get blank rows after their last
                    // medicine, filling them to five rows: with 2 medicines j runs 5, 4, 3 and
                    // three blank rows follow. Labels with five or more get none.
                    int silntCount = p_objBottleMarkPrintVo[intI].objMedDetailList.Count;
                    if (silntCount < 5)
                    {
                        if (intJ +1 == p_objBottleMarkPrintVo[intI].objMedDetailList.Count)
                        {
                            for (int j = 5; j > silntCount; j--)
                            {
                                int intRow2 = p_dtStorBill.InsertRow(0);
                                p_dtStorBill.SetItemString(intRow2, "sequenceno_vchr", intI.ToString());
                                p_dtStorBill.SetItemString(intRow2, "t_medicine", "");
                                p_dtStorBill.SetItemString(intRow2, "t_medspec", "");
                                p_dtStorBill.SetItemString(intRow2, "t_dosage", "");
                                p_dtStorBill.SetItemString(intRow2, "avoidlight", "");
                                p_dtStorBill.SetItemString(intRow2, "coldstorage", "");
                                p_dtStorBill.SetItemString(intRow2, "chemodrug", "");
                                p_dtStorBill.SetItemString(intRow2, "antibiotics", "");
                                p_dtStorBill.SetItemString(intRow2, "washpipe", "");
                                // Padding rows repeat the label's skin test text under the same
                                // rules as the medicine rows.
                                if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("0"))
                                {
                                    p_dtStorBill.SetItemString(intRow2, "t_feelresult", "");
                                }
                                else if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("1"))
                                {
                                    p_dtStorBill.SetItemString(intRow2, "t_feelresult", "皮试:阴(" + p_objBottleMarkPrintVo[intI].m_strFeelResult + ")");
                                }
                                else if (p_objBottleMarkPrintVo[intI].m_strFeel.Equals("2"))
                                {
                                    p_dtStorBill.SetItemString(intRow2, "t_feelresult", "皮试:阳(" + p_objBottleMarkPrintVo[intI].m_strFeelResult + ")");
                                }
                            }
                        }
                    }
                }
            }
            // Group breaks are recalculated after all rows are in and before the labels print.
            p_dtStorBill.CalculateGroups();
            p_dtStorBill.Print();
            #endregion
        }

        #region 补药摆药窗体

        #endregion

        #region 快速拿药窗体

        #endregion

        #region 医嘱拿药窗体
        #endregion

        #region 未领药患者查询窗体
        #endregion

        #region 已退药患者查询窗体
     


        #endregion

        #region 护理单元窗体

        /// <summary>
        /// 获取病人基本信息
        /// 抓取结果以datatable方式保存
        /// </summary>
        internal void m_mthGetPatientListByNurseUnitid()
        {
            // With no nursing unit chosen, the user is told and nothing is loaded or disabled.
            if (m_objViewer.m_ctlNurseUnitList.SelectedValue == string.Empty)
            {
                MessageBox.Show("护理单元不能为空，请先选择护理单元！"
                                , m_objViewer.m_objMedStore.m_strDeptName + "系统提示"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Asterisk);
                return;

            }
            long lngRes = -1;
            m_dtPatientList = new DataTable();

            // The refresh button and auto-refresh timer stay off for the load; they are turned
            // back on in the finally block, or in the else branch when the patient query returns
            // zero or less.
            m_objViewer.m_btnRefreshOrderDetail.Enabled = false;
            m_objViewer.AutoRefreshTimer.Enabled = false;
            ///根据护理单元id获取该病区下的所有病人基本信息
            lngRes = m_objDomain.m_lngGetPatientOrderByNurseUnitid(m_objViewer.m_ctlNurseUnitList.SelectedValue, out m_dtPatientList);
            if (lngRes > 0)
            {
                #region 记录集处理

                ///对获取的病人信息进行逐一查询医嘱，分别添加到医嘱列表下
                ///清除原有数据
                ((DataGridView)m_objViewer.m_dgvOrderDetail).Rows.Clear();

                // The progress form is hidden in finally if still visible; DoEvents lets it
                // repaint while this loop runs on the UI thread.
                frmMsg.Show();
                try
                {
                    frmMsg.m_lblTotalNum.Text = "正在获取医嘱信息，请稍候...";
                    Application.DoEvents();

                    // intPatientCount counts patients whose orders loaded; intAquriedCount starts
                    // at the total and drops by one per success, so failed patients stay in the
                    // waiting figure. With 10 patients and 3 loaded, the footer reads 3 fetched
                    // and 7 waiting.
                    int intPatientCount = 0;
                    int intAquriedCount = m_dtPatientList.Rows.Count;
                    int intTotalCount = m_dtPatientList.Rows.Count;
                    DataRow drPatientItem = null;
                    DataTable dtbPatientItemOrder = new DataTable();

                    for (int i = 0; i < intTotalCount; i++)
                    {
                        lngRes = -1;
                        drPatientItem = m_dtPatientList.Rows[i];
                        //由挂号序号获取病人的医嘱列表
                        lngRes = m_objDomain.m_lngGetPatientOrderByRegisterid(drPatientItem["registerid_chr"].ToString(), m_objViewer.m_objMedStore.m_strDeptid, out dtbPatientItemOrder);

                        if (lngRes > 0)
                        {
                            intPatientCount++;
                            intAquriedCount--;
                            //将病人医嘱的记录集添加到患者医嘱表中并加载到列表上
                            m_mthLoadPatientOrderDetail(drPatientItem, dtbPatientItemOrder);
                        }
                        // The progress labels update for every patient, whether or not its orders
                        // loaded.
                        frmMsg.m_lblMsg.Text = string.Format("当前病人信息:{0}({1})", drPatientItem["name_vchr"].ToString(), drPatientItem["inpatientid_chr"].ToString());
                        frmMsg.m_lblBottom.Text = string.Format("已获取:{0}个  待获取:{1}个", intPatientCount.ToString(), intAquriedCount.ToString());
                        Application.DoEvents();
                    }
                }
                finally
                {
                    if (frmMsg.Visible)
                        frmMsg.Hide();
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                    m_objViewer.m_btnRefreshOrderDetail.Enabled = true;
                }
                // If no rows reached the grid after all patients, the user is told the unit has no
                // orders and asked to pick another.
                if (((DataGridView)m_objViewer.m_dgvOrderDetail).Rows.Count == 0)
                {
                    MessageBox.Show("该护理单元没有任何病人医嘱信息,请重新选择护理单元！"
                                    , m_objViewer.m_objMedStore.m_strDeptName + "系统提示"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Asterisk);
                    return;
                }


                #endregion

            }
            else
            {
                // The finally block was never entered on this path, so the controls disabled above
                // are restored here.
                m_objViewer.AutoRefreshTimer.Enabled = true;
                m_objViewer.m_btnRefreshOrderDetail.Enabled = true;
            }
        }
        #endregion
        #endregion
    }
}
