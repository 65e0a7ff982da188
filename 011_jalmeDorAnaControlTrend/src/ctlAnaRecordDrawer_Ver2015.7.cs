/*
 * Maintains the drawing control's lists of single drugs, continuous-drug groups, supply liquids,
 * recycle-out-body entries and events, and keeps the control's size and stacking rows in step with
 * them. Add, modify and delete calls change an ArrayList, recompute the affected section height,
 * then refresh m_intHeight through m_intGetIntHeight, assign Height and Width, and call Invalidate
 * so the change is repainted. Several deletions and edits rebuild a list by snapshotting it,
 * clearing it, feeding each entry back through m_mthAddAnaItem and then restoring the snapshot.
 * Items that share a time column are stacked in rows (m_IntHeightCellCount), and
 * m_mthLocateEventPosition keeps those rows packed after an item moves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using System.Collections;
using jalmeDor.Pub.Utility;
using System.Drawing.Drawing2D;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 绘图区域，所有指标数据
    /// </summary>
    partial class ctlAnaRecordDrawer_Ver2015:ctlAnaRecordDrawerBase
    {
        #region 方法

        #region 公有方法

        #region 显示用液、用药
        /// <summary>
        /// Re-stacks the item at intDrugIndex after its column changed from intOldWidth, then
        /// resizes the control. The runtime type name of p_objDrugInfo, matched exactly, picks the
        /// single-drug or supply-liquid list; any other type skips both branches and only Height is
        /// reassigned.
        /// </summary>
        public override void m_mthLocateEventPosition(clsAnaSingleDrugInfo p_objDrugInfo,  int intDrugIndex,int intOldWidth)
        {
            Boolean blnPositionChanged = false;
            int intTotalPosCount = 1;
            // Column the item occupied before the move; used to close the gap it leaves.
            int intOldPosition = intOldWidth;	// 原列号
            int intOldHeightCellCount = 0;
            int intHeightCellCount = 0;
            // 当类型为用药
            if (p_objDrugInfo.GetType().Name == "clsAnaSingleDrugInfo")
            {
                // The item's old row must be read before the loop below overwrites it, because the
                // shift-down pass compares against it.
                intOldHeightCellCount = ((clsAnaSingleDrugInfo)m_arlSingleDrug[intDrugIndex]).m_IntHeightCellCount;
                // The moved item takes the row one above the highest row among the other items in
                // its new column, whatever order they come in. Example: others at rows 2 then 0
                // give 0<=2 → 3, then 3<=0 fails, so the row is 3.
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    if (intDrugIndex != i && ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntWidthCellCount == p_objDrugInfo.m_IntWidthCellCount)
                    {
                        blnPositionChanged = true;
                        if (intHeightCellCount <= ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount)
                        {
                            intHeightCellCount = ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount + 1;
                            p_objDrugInfo.m_IntHeightCellCount = intHeightCellCount;
                            ((clsAnaSingleDrugInfo)m_arlSingleDrug[intDrugIndex]).m_IntHeightCellCount = intHeightCellCount;
                        }
                    }
                }

                // Every entry in the old column sitting above the old row drops one row, so no
                // empty row is left behind.
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    if (((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntWidthCellCount == intOldPosition && ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount > intOldHeightCellCount)
                    {
                        ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount -= 1;
                    }
                }
                // Nothing else shares the new column, so the item goes to the bottom row 0.
                if (!blnPositionChanged)
                {
                    p_objDrugInfo.m_IntHeightCellCount = 0;
                    ((clsAnaSingleDrugInfo)m_arlSingleDrug[intDrugIndex]).m_IntHeightCellCount = 0;
                }

                // Finds the highest row in the list, starting from 1 so the count never falls
                // below 1.
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    if (((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount > intTotalPosCount)
                    {
                        intTotalPosCount = ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount;
                    }
                }
                intTotalPosCount++;//多一行是为了显示微量泵折线图
                // With at most two rows the section keeps the fixed C_INT_WIDTH_OFFSET height;
                // otherwise it is rows times grid height. Example: highest row 3 gives 4 rows, so
                // 4 * m_intGridSize_Y.
                m_intSingleDrugHeight = C_INT_WIDTH_OFFSET;
                if (intTotalPosCount > 2)
                {
                    
                    m_intSingleDrugHeight = intTotalPosCount * m_intGridSize_Y;
                }

                // The section height is updated first so that m_intGetIntHeight reads the new
                // value.
                m_intHeight = this.m_intGetIntHeight();
            }
            // 类型为用液
            else if (p_objDrugInfo.GetType().Name == "clsAnaSupplyLiquidInfo")
            {
                // Same steps as the single-drug branch, applied to m_arlSupplyLiquid and
                // m_intSupplyLiquidHeight.
                intOldHeightCellCount = ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[intDrugIndex]).m_IntHeightCellCount;
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if (intDrugIndex != i && ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntWidthCellCount == p_objDrugInfo.m_IntWidthCellCount)
                    {
                        blnPositionChanged = true;
                        if (intHeightCellCount <= ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount)
                        {
                            intHeightCellCount = ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount + 1;
                            p_objDrugInfo.m_IntHeightCellCount = intHeightCellCount;
                            ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[intDrugIndex]).m_IntHeightCellCount = intHeightCellCount;
                        }
                    }
                }

                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if (((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntWidthCellCount == intOldPosition && ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount > intOldHeightCellCount)
                    {
                        ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount -= 1;
                    }
                }
                if (!blnPositionChanged)
                {
                    p_objDrugInfo.m_IntHeightCellCount = 0;
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[intDrugIndex]).m_IntHeightCellCount = 0;
                }

                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if (((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount > intTotalPosCount)
                    {
                        intTotalPosCount = ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount;
                    }
                }
                intTotalPosCount++;//多一行是为了显示微量泵折线图
                m_intSupplyLiquidHeight = C_INT_WIDTH_OFFSET;
                if (intTotalPosCount > 2)
                {
                    m_intSupplyLiquidHeight = intTotalPosCount * m_intGridSize_Y;
                }
                m_intHeight = this.m_intGetIntHeight();
            }
            // Runs for both branches and also when the type name matched neither.
            this.Height = m_intHeight;
        }

        #endregion 显示用液、用药信息


        /// <summary>
        /// 在不加载事件信息时，删除事件信息
        /// </summary>
        /// <param name="p_objEvent"></param>
        public override void m_mthDelEveng(clsAnaEventInfo p_objEvent)
        {
            // 事件信息编辑界面打开时，删除指标信息
            int intIndexInArray = m_arlEvents.IndexOf(p_objEvent);
            // When the event is not found, nothing is removed, but the list is still re-sorted and
            // rebuilt below.
            if (intIndexInArray >= 0)
                m_arlEvents.RemoveAt(intIndexInArray);

            // Sorting first means m_mthAddAnaItem receives the events in sorted order.
            m_arlEvents.Sort();
            // Each event is replayed through m_mthAddAnaItem against an emptied list, one at a
            // time, in sorted order.
            System.Collections.ArrayList arlEvent = (System.Collections.ArrayList)m_arlEvents.Clone();
            m_arlEvents.Clear();
            for (int i = 0; i < arlEvent.Count; i++)
            {
                this.m_mthAddAnaItem((clsAnaEventInfo)arlEvent[i]);
            }
            // The list ends up as the sorted snapshot; whatever m_mthAddAnaItem placed in
            // m_arlEvents is replaced.
            m_arlEvents = (System.Collections.ArrayList)arlEvent.Clone();
            // Clears only the temporary list; m_arlEvents now holds a separate clone.
            arlEvent.Clear();

            this.m_mthGetEventLine();//多了对事件线的重新计算
        }

        /// <summary>
        /// 在不加载窗体时，删除药物信息
        /// </summary>
        /// <param name="p_objGoodsInfo"></param>
        public override void m_mthDelDrug(clsGoodsArg p_objGoodsInfo)
        {
            // m_enmUseThing selects which list the item is removed from. Values other than the
            // three handled here skip to the resize and repaint at the end.
            if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SingleDrug)
            {
                // The as-cast gives null when the object is of another type, and IndexOf then
                // simply finds no match.
                clsAnaSingleDrugInfo objSingleDrugInfo = p_objGoodsInfo.m_objAnaSingleDrugInfo as clsAnaSingleDrugInfo;
                int intIndexInArray = m_arlSingleDrug.IndexOf(objSingleDrugInfo);
                if (intIndexInArray >= 0)
                    m_arlSingleDrug.RemoveAt(intIndexInArray);

                // Unlike event deletion, the remaining drugs are replayed without sorting first;
                // the snapshot is restored afterwards.
                System.Collections.ArrayList arlSingleDrug = (System.Collections.ArrayList)m_arlSingleDrug.Clone();
                m_arlSingleDrug.Clear();
                for (int i = 0; i < arlSingleDrug.Count; i++)
                {
                    this.m_mthAddAnaItem((clsAnaSingleDrugInfo)arlSingleDrug[i]);
                }
                m_arlSingleDrug = (System.Collections.ArrayList)arlSingleDrug.Clone();
                arlSingleDrug.Clear();
                this.m_mthGetDrugLine(p_objGoodsInfo.m_enmUseThing);
            }
            else
                // 当让指标是间接药时
                if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.ContinueDrug)
            {
                clsAnaContinueDrugInfo objContinueDrugInfo = p_objGoodsInfo.m_objAnaContinueDrugInfo as clsAnaContinueDrugInfo;
                // Continuous drugs are grouped into one inner ArrayList per drug, so every group
                // is searched.
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    int intIndexInArray = ((System.Collections.ArrayList)m_arlContinueDrugs[i]).IndexOf(objContinueDrugInfo);			//连续用药一个药品名可是多次用药
                    if (intIndexInArray >= 0)
                    {
                        ((System.Collections.ArrayList)m_arlContinueDrugs[i]).RemoveAt(intIndexInArray);
                        // A group left empty is removed so that no group lacks a first entry to
                        // read.
                        if (((System.Collections.ArrayList)m_arlContinueDrugs[i]).Count == 0)	// 如果药物种类中没有联系药物，那么删除该种类
                        {
                            m_arlContinueDrugs.RemoveAt(i);
                        }
                        this.Invalidate();
                        // Returning right after the removal means the shifted indexes are never
                        // visited again, but it also skips the height and width recalculation at
                        // the end.
                        return;
                    }
                }

            }
            else
                // 当指标是用液时
                if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SupplyLiquid)
                {
                    // Same snapshot-and-replay rebuild as single drugs, applied to supply liquids.
                    clsAnaSupplyLiquidInfo objSupplyLiquidInfo = p_objGoodsInfo.m_objAnaSupplyLiquidInfo as clsAnaSupplyLiquidInfo;
                    int intIndexInArray = m_arlSupplyLiquid.IndexOf(objSupplyLiquidInfo);
                    if (intIndexInArray >= 0)
                        m_arlSupplyLiquid.RemoveAt(intIndexInArray);
                    System.Collections.ArrayList arlSupplyLiquid = (System.Collections.ArrayList)m_arlSupplyLiquid.Clone();
                    m_arlSupplyLiquid.Clear();
                    for (int i = 0; i < arlSupplyLiquid.Count; i++)
                    {
                        this.m_mthAddAnaItem((clsAnaSupplyLiquidInfo)arlSupplyLiquid[i]);
                    }
                    m_arlSupplyLiquid = (System.Collections.ArrayList)arlSupplyLiquid.Clone();
                    arlSupplyLiquid.Clear();
                    this.m_mthGetDrugLine(p_objGoodsInfo.m_enmUseThing);
                }

            // Reached after single-drug and supply-liquid deletes, or when nothing matched.
            m_intHeight = this.m_intGetIntHeight();
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        /// <summary>
        /// Applies edited values to an existing item. p_arlNewInfo holds the new time at [0], the
        /// name at [1], the quantity at [2], the unit at [3] and the ID at [4]; for single drugs,
        /// [5] holds a clsAnaDrugsItemXML that supplies those fields instead.
        /// </summary>
        public override void m_mthModifyDrug(clsGoodsArg p_objGoodsInfo, System.Collections.Generic.List<object> p_arlNewInfo)
        {
            // 若没有某天的数据，则加入
            try
            {
                // Makes sure the new time's day is present in the chart; any exception here is
                // ignored and the update carries on.
                m_mthCheckDateTime((DateTime)p_arlNewInfo[0]);
            }
            catch (Exception) { }


            int intOldPosition;		// 原列号
            if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SingleDrug)
            {
                // An item not found in the list leaves everything unchanged, including the control
                // size.
                int index = m_arlSingleDrug.IndexOf(p_objGoodsInfo.m_objAnaSingleDrugInfo);
                if (index < 0)
                {
                    return;
                }
                // Whole minutes from the chart start; the fraction is cut off by the int cast.
                TimeSpan ts = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                int intMinutes = (int)ts.TotalMinutes;

                // The single-drug branch restacks by replaying every entry rather than by calling
                // m_mthLocateEventPosition.
                intOldPosition = ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_IntWidthCellCount;
                clsAnaDrugsItemXML objDrugItem = (clsAnaDrugsItemXML)p_arlNewInfo[5];

                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_strName = objDrugItem.strItemName;
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_strID = objDrugItem.strItemID;
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).fltQuantity = (float)(float)objDrugItem.dmlDosage;
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_IntWidthCellCount
                    = (intMinutes + m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;	// 加入文本间隔时间
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_IntMinutes = intMinutes;
                ((clsAnaSingleDrugInfo)m_arlSingleDrug[index]).m_objTag = objDrugItem;

                // 对应Ana.Info的参数-----
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_strName = objDrugItem.strItemName;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.fltQuantity = (float)(float)objDrugItem.dmlDosage;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.strUnit = objDrugItem.strDosageUnitName;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_strID = objDrugItem.strItemID;
                // Column = (minutes + m_IntSpaceBetweenStartHour) / interval, using integer
                // division. Example: 95 minutes, offset 0, interval 30 → column 3, the same value
                // given to the list entry's m_IntWidthCellCount.
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_IntDescCellCount
                    = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;	// 加入文本间隔时间
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_objTag = objDrugItem;

                // The section keeps at least two rows' height, even when every entry sits in row
                // 0.
                int intHeight = 2;
                System.Collections.ArrayList arlSingleDrug = new System.Collections.ArrayList();
                arlSingleDrug = (System.Collections.ArrayList)m_arlSingleDrug.Clone();
                m_arlSingleDrug.Clear();
                // Each entry's row is read after it has passed through m_mthAddAnaItem. Example:
                // rows 0, 1 and 3 give intHeight 4, so the section is 4 * m_intGridSize_Y.
                for (int i = 0; i < arlSingleDrug.Count; i++)
                {
                    this.m_mthAddAnaItem((clsAnaSingleDrugInfo)arlSingleDrug[i]);
                    if (((clsAnaSingleDrugInfo)arlSingleDrug[i]).m_IntHeightCellCount + 1 > intHeight)
                    {
                        intHeight = ((clsAnaSingleDrugInfo)arlSingleDrug[i]).m_IntHeightCellCount + 1;
                    }
                }
                // The restored snapshot is sorted so the list follows the new times.
                m_arlSingleDrug = (System.Collections.ArrayList)arlSingleDrug.Clone();
                m_arlSingleDrug.Sort();
                m_IntSingleDrugHeight = intHeight * m_intGridSize_Y;
            }
            // 若是间接药物
            else if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.ContinueDrug)
            {
                int intIndexInArray = -1;
                // j is declared outside the loop so that after break it still points to the group
                // holding the item.
                int j = 0;
                for (; j < m_arlContinueDrugs.Count; j++)
                {
                    intIndexInArray = ((System.Collections.ArrayList)m_arlContinueDrugs[j]).IndexOf(p_objGoodsInfo.m_objAnaContinueDrugInfo);			//连续用药一个药品名可是多次用药
                    if (intIndexInArray >= 0)
                    {
                        break;
                    }
                }
                if (intIndexInArray < 0)
                {
                    return;
                }
                // Continuous drugs only get their time, name, quantity and column updated; no row
                // restacking is done for them.
                TimeSpan ts = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                int intMinutes = (int)ts.TotalMinutes;

                ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[intIndexInArray]).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[intIndexInArray]).m_strName = p_arlNewInfo[1].ToString();
                ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[intIndexInArray]).fltQuantity = p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity;
                ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[intIndexInArray]).m_IntWidthCellCount
                    = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;	// 加入文本间隔时间
                ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[intIndexInArray]).m_IntMinutes = intMinutes;
                p_objGoodsInfo.m_objAnaContinueDrugInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                p_objGoodsInfo.m_objAnaContinueDrugInfo.m_strName = p_arlNewInfo[1].ToString();
                p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity = p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity;
                // Every group is re-sorted, because the edited time may change where the item
                // stands in its group.
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    ((System.Collections.ArrayList)m_arlContinueDrugs[i]).Sort();
                }
            }
            else
            {
                // 当指标是用液时
                if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SupplyLiquid)
                {
                    // 获得旧的列数
                    int index = m_arlSupplyLiquid.IndexOf(p_objGoodsInfo.m_objAnaSupplyLiquidInfo);
                    // An unknown supply-liquid item returns before any field or size is changed.
                    if (index < 0)
                    {
                        return;
                    }
                    // The old column must be captured before the entry is updated, since
                    // m_mthLocateEventPosition needs it to close the gap.
                    intOldPosition = ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_IntWidthCellCount;
                    TimeSpan ts = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                    int intMinutes = (int)ts.TotalMinutes;

                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_strName = p_arlNewInfo[1].ToString();
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).fltQuantity = Convert.ToSingle(p_arlNewInfo[2].ToString());
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_IntWidthCellCount
                        = (intMinutes + m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;	// 加入文本间隔时间
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_IntMinutes = intMinutes;
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).m_strID = p_arlNewInfo[4].ToString();
                    ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[index]).strUnit = p_arlNewInfo[3].ToString();
                    p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                    p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_strName = p_arlNewInfo[1].ToString();
                    p_objGoodsInfo.m_objAnaSupplyLiquidInfo.fltQuantity = Convert.ToSingle(p_arlNewInfo[2].ToString());
                    p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_strID = p_arlNewInfo[4].ToString();
                    p_objGoodsInfo.m_objAnaSupplyLiquidInfo.strUnit = p_arlNewInfo[3].ToString();
                    // Restacking runs before the sort so that index still refers to the edited
                    // entry.
                    this.m_mthLocateEventPosition(p_objGoodsInfo.m_objAnaSupplyLiquidInfo, index, intOldPosition);
                    m_arlSupplyLiquid.Sort();
                }


            }

            // The overall size is refreshed for each branch that did not return early.
            m_intHeight = this.m_intGetIntHeight();
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }


        /// <summary>
        /// Files a continuous-drug entry into the group whose first entry has the same item name,
        /// or starts a new group. A null entry is ignored.
        /// </summary>
        public override void m_mthAddContinueDrug(clsAnaContinueDrugInfo p_objInfo)
        {
            if (p_objInfo == null)
            {  //如果事件代表的麻醉事件为null,直接返回
                return;
            }
            clsAnaDrugsItemXML objItem = null;
            // The tag is parsed once from strDescXML, with an empty string when the XML is null,
            // and cached on the entry; group matching below depends on every group entry having
            // such a tag.
            if (p_objInfo.m_objTag == null)
            {
                objItem = new clsAnaDrugsItemXML(p_objInfo.strDescXML == null ? "" : p_objInfo.strDescXML);
                p_objInfo.m_objTag = objItem;
            }
            else
                objItem = (clsAnaDrugsItemXML)p_objInfo.m_objTag;
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
            System.Collections.ArrayList arlTemp = new System.Collections.ArrayList();
            int i = -1;
            for (int j = 0; j < m_arlContinueDrugs.Count; j++)
            {
                // Matching compares with the tag of each group's first entry; i becomes 1 on any
                // match, and the entry is added to every group that matches.
                if (((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrugs[j])[0]).m_objTag).strItemName == objItem.strItemName)
                { i = 1;
                    ((System.Collections.ArrayList)m_arlContinueDrugs[j]).Add(p_objInfo);
                   
                    ((System.Collections.ArrayList)m_arlContinueDrugs[j]).Sort();
                }                
            }
            // No group matched, so the entry starts a new one-entry group.
            if (i < 0)
            {
                arlTemp.Add(p_objInfo);
                m_arlContinueDrugs.Add(arlTemp);
            }
            m_intHeight = this.m_intGetIntHeight();
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        public override void m_mthAddSingleDrug(clsAnaSingleDrugInfo p_objInfo)
        {
            // When the item's row reaches the current section height, one grid row is added.
            // Example: grid 20, height 40, row 2 → 40 >= 40, so the height becomes 60.
            if (p_objInfo.m_IntHeightCellCount * m_intGridSize_Y >= m_intSingleDrugHeight)
            {
                m_IntSingleDrugHeight = m_IntSingleDrugHeight + m_intGridSize_Y;
            }
            // m_intHeight is computed here, before the item is added to the list.
            m_intHeight = this.m_intGetIntHeight();
            m_arlSingleDrug.Add(p_objInfo);
            m_arlSingleDrug.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET; 
            this.Invalidate();
        }

        /// <summary>
        /// Same sizing rule as single drugs, applied to the supply-liquid section.
        /// </summary>
        public override void m_mthAddSupplyLiquid(clsAnaSupplyLiquidInfo p_objInfo)
        {
            if (p_objInfo.m_IntHeightCellCount * m_intGridSize_Y >= m_intSupplyLiquidHeight)
            {
                m_IntSupplyLiquidHeight = m_IntSupplyLiquidHeight + m_intGridSize_Y;
            }
            m_intHeight = this.m_intGetIntHeight();
            m_arlSupplyLiquid.Add(p_objInfo);
            m_arlSupplyLiquid.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET; 
            this.Invalidate();
        }

        /// <summary>
        /// Checks where a new recycle-out-body time may go and flags it as start or end; it does
        /// not add the entry. Sorted entries are read as start/end pairs by position. It returns 1
        /// when the time is accepted and a negative code otherwise.
        /// </summary>
        public override long  m_mthDeterminRecycleTime(clsRecycleOutBodyInfo p_objInfo)
        {
                // The section height is reset to the fixed offset on every call, whatever the
                // outcome.
                m_intRecycleOutBodyHeight = C_INT_WIDTH_OFFSET;
                // An even count means every pair is closed, so the new time must be a start and
                // must not fall strictly inside any pair. Example: pair 08:00–09:00, new 08:30 →
                // -1.
                if (m_arlRecycleOutBody.Count % 2 == 0)
                {
                    for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                    {
                        if (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime < p_objInfo.m_DtmOperateTime && ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime > p_objInfo.m_DtmOperateTime)
                        {
                            return  -1;
                        }
                    }
                    p_objInfo.m_blnIsStartTime = true;
                }
                else if (m_arlRecycleOutBody.Count % 2 == 1)
                {
                    // An odd count means the last entry is an open start. A time earlier than that
                    // start is rejected with -2.
                    if (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1]).m_blnIsStartTime && p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1]).m_DtmOperateTime)
                    {
                        return  -2;
                    }
                    for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                    {
                        // Only pairs whose two entries are both flagged as starts are checked: a
                        // time inside one stops the checks, a time before one gives -2 and a time
                        // after one gives -3.
                        if (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_blnIsStartTime && ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_blnIsStartTime)
                        {
                            if (p_objInfo.m_DtmOperateTime > ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime && p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime)
                            {
                                break;
                            }
                            else if (p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime)
                            {
                                return  -2;
                            }
                            else if (p_objInfo.m_DtmOperateTime > ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime)
                            {
                                return  -3;
                            }
                        }
                    }
                    // Passing these checks makes the entry the end of the open pair.
                    p_objInfo.m_blnIsStartTime = false;
                }
                return 1;

        }
        public override void m_mthAddRecycleOutBody(clsRecycleOutBodyInfo p_objInfo)
        {
            // As with drugs, the height is computed before the entry joins the list, and the list
            // is then kept in time order.
            m_intHeight = this.m_intGetIntHeight();
            m_arlRecycleOutBody.Add(p_objInfo);
            m_arlRecycleOutBody.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET; 
            this.Invalidate();
        }

        public override void m_mthDelRecycle(clsRecycleOutBodyInfo p_objRecycle)
        {
            // Removing the last entry collapses the section to zero height; this method does not
            // resize or repaint the control.
            int index = m_arlRecycleOutBody.IndexOf(p_objRecycle);
            if (index >= 0)
                m_arlRecycleOutBody.RemoveAt(index);
            if (m_arlRecycleOutBody.Count == 0)
            {
                m_intRecycleOutBodyHeight = 0;
            }
        }

        public override void m_mthClearAllParams()
        {
            // Invalidate only queues a repaint, so resetting m_intSPO2Param after it still takes
            // effect before the next paint.
            _m_hasParams.Clear(); 
            this.Invalidate();
            m_intSPO2Param = 0;
        }

        #endregion

        #endregion

    }
}
