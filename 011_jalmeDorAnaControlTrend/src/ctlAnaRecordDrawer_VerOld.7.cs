/*
 * Keeps the drawer's lists of anaesthesia record items (single drugs, supply liquids, grouped
 * continuous drugs, events and out-of-body records) in step with adds, deletes and edits, then
 * resizes and repaints the control. The add methods append an item, sort the list and grow a
 * section height when needed. They then set Height from m_intGetIntHeight and Width to m_intWidth
 * plus C_INT_WIDTH_OFFSET, and call Invalidate. The delete and modify methods change the matching
 * item, clear the list and pass each remaining item back through m_mthAddAnaItem, then restore the
 * list from a snapshot. Stacking of items that share one X cell is worked out by
 * m_mthLocateEventPosition, which m_mthModifyDrug calls for supply liquids after their time
 * changes. Items are found with ArrayList.IndexOf, so matching follows each type's Equals.
 */
#region 命名空间

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Ana.ValueObject;

#endregion

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 旧版ctlAnaesthesiaPaper90PerOutBody类
    /// </summary>
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// 在事件中显示项目在X轴的位置
        /// </summary>
        /// <param name="p_objDrugInfo">药物对象</param>
        /// <param name="intDrugIndex">药物在列表中的序号</param>
        /// <param name="intOldWidth">原来的X轴格子</param>
        public override void m_mthLocateEventPosition(clsAnaSingleDrugInfo p_objDrugInfo, int intDrugIndex, int intOldWidth)
        {
            // blnIsInCell records whether any other item shares the item's new X cell; if none
            // does, the item drops to row 0 further down.
            bool blnIsInCell = false;
            // Starts at 1, so the row count worked out below is never less than 2.
            int intMaxHeight = 1;
            //先保存原来的,在检查X轴上同一格子放置多个药物时使用此值判断
            int intOldHeight = 0;

            // Holds one more than the highest row seen so far among the other items in the new
            // cell.
            int intMaxHeightCellCount = 0;

            // The branch is chosen by exact runtime type name, so an instance of any further
            // subclass matches neither branch and only the final Height assignment runs.
            if (p_objDrugInfo.GetType().Name == "clsAnaSingleDrugInfo")
            {
                // The former row is read from the list entry at intDrugIndex, so the caller must
                // pass the item's index as it stands before any re-sorting.
                intOldHeight = (m_arlSingleDrug[intDrugIndex] as clsAnaSingleDrugInfo).m_IntHeightCellCount;
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    // Every other item already in the target column counts; the moved item itself
                    // is skipped by index.
                    if ((intDrugIndex != i) && ((m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntWidthCellCount == p_objDrugInfo.m_IntWidthCellCount))
                    {
                        blnIsInCell = true;
                        //记录X轴相同格子内Y值最大值
                        if (intMaxHeightCellCount <= (m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount)
                        {
                            // Because the test is <= against a running value, the result ends one
                            // above the highest row in the cell whatever the order: rows 2 then 0
                            // give 3, and rows 0 then 1 give 1 and then 2.
                            intMaxHeightCellCount = (m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount + 1;

                            // Both the passed object and the list entry are written, so the two
                            // agree on the new row.
                            p_objDrugInfo.m_IntHeightCellCount = intMaxHeightCellCount;
                            (m_arlSingleDrug[intDrugIndex] as clsAnaSingleDrugInfo).m_IntHeightCellCount = intMaxHeightCellCount;
                        }
                    }
                }

                // Closes the gap left in the old column: each item there stacked above the moved
                // item's former row moves down one. With rows 0, 1 and 2 and the moved item on row
                // 1, the item on row 2 goes to row 1.
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    if (((m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntWidthCellCount == intOldWidth)
                        && ((m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount > intOldHeight))
                    {
                        (m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount = (m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount - 1;
                    }
                }

                // With no neighbour in the new column, the item sits on the first row.
                if (!blnIsInCell)
                {
                    p_objDrugInfo.m_IntHeightCellCount = 0;
                    (m_arlSingleDrug[intDrugIndex] as clsAnaSingleDrugInfo).m_IntHeightCellCount = 0;
                }

                // Scans all single-drug items for the highest row, not only the changed column,
                // because the section must fit the tallest stack.
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    if ((m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount > intMaxHeight)
                    {
                        intMaxHeight = (m_arlSingleDrug[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount;
                    }
                }
                //根据实际的cell个数计算行数,+1
                intMaxHeight = intMaxHeight + 1;
                // One or two rows keep the default C_INT_WIDTH_OFFSET height; from three rows it
                // becomes rows times m_intGridSize. A highest row of 3 gives 4 rows and 4 *
                // m_intGridSize.
                m_intSingleDrugHeight = C_INT_WIDTH_OFFSET;
                if (intMaxHeight > 2)
                {
                    m_intSingleDrugHeight = intMaxHeight * m_intGridSize;
                }
                // The total height is recomputed after the section height changes, so the canvas
                // matches it.
                m_intHeight = m_intGetIntHeight();
            }
            else if (p_objDrugInfo.GetType().Name == "clsAnaSupplyLiquidInfo")
            {
                // Same steps as the single-drug branch, run on m_arlSupplyLiquid and the
                // supply-liquid section height.
                intOldHeight = (m_arlSupplyLiquid[intDrugIndex] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount;
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if ((intDrugIndex != i) && ((m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntWidthCellCount == p_objDrugInfo.m_IntWidthCellCount))
                    {
                        blnIsInCell = true;
                        //记录X轴相同格子内Y值最大值
                        if (intMaxHeightCellCount <= (m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount)
                        {
                            intMaxHeightCellCount = (m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount + 1;

                            p_objDrugInfo.m_IntHeightCellCount = intMaxHeightCellCount;
                            (m_arlSupplyLiquid[intDrugIndex] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount = intMaxHeightCellCount;
                        }
                    }
                }

                // Liquids above the former row in the old column move down one, as for single
                // drugs.
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if (((m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntWidthCellCount == intOldWidth)
                        && ((m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount > intOldHeight))
                    {
                        (m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount = (m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount - 1;
                    }
                }

                if (!blnIsInCell)
                {
                    p_objDrugInfo.m_IntHeightCellCount = 0;
                    (m_arlSupplyLiquid[intDrugIndex] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount = 0;
                }

                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    if ((m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount > intMaxHeight)
                    {
                        intMaxHeight = (m_arlSupplyLiquid[i] as clsAnaSupplyLiquidInfo).m_IntHeightCellCount;
                    }
                }
                //根据实际的cell个数计算行数,+1
                intMaxHeight = intMaxHeight + 1;
                // Mirrors the single-drug rule: default height up to two rows, rows times
                // m_intGridSize from three rows.
                m_intSupplyLiquidHeight = C_INT_WIDTH_OFFSET;
                if (intMaxHeight > 2)
                {
                    m_intSupplyLiquidHeight = intMaxHeight * m_intGridSize;
                }
                m_intHeight = m_intGetIntHeight();
            }

            //高度改变后重新计算画布高度
            this.Height = m_intHeight;
        }

        /// <summary>
        /// 删除指定事件
        /// </summary>
        /// <param name="p_objEvent"></param>
        public override void m_mthDelEveng(clsAnaEventInfo p_objEvent)
        {
            // Matching uses the event's Equals; when nothing matches, nothing is removed but the
            // list is still rebuilt.
            int intIndex = m_arlEvents.IndexOf(p_objEvent);
            if (intIndex >= 0)
            {
                m_arlEvents.RemoveAt(intIndex);
            }
            // Sorting before the snapshot means the events are passed to m_mthAddAnaItem in sorted
            // order.
            m_arlEvents.Sort();
            ArrayList arlTemp = (ArrayList)m_arlEvents.Clone();
            // The list is emptied so m_mthAddAnaItem starts from a fresh list while each event is
            // passed in again.
            m_arlEvents.Clear();

            for (int i = 0; i < arlTemp.Count; i++)
            {
                m_mthAddAnaItem((clsAnaEventInfo)arlTemp[i]);
            }
            // m_arlEvents is then replaced by a copy of the sorted snapshot, so whatever the list
            // held after the replay is discarded.
            m_arlEvents = (ArrayList)arlTemp.Clone();
            arlTemp.Clear();
            // Event lines are rebuilt from the final list.
            m_mthGetEventLine();
        }

        /// <summary>
        /// 删除指定药物
        /// </summary>
        public override void m_mthDelDrug(clsGoodsArg p_objGoodsInfo)
        {
            // Branches on the kind of item the argument carries; any other kind only recomputes
            // size and repaints.
            if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SingleDrug)
            {//删除单次用药

                clsAnaSingleDrugInfo objTemp = p_objGoodsInfo.m_objAnaSingleDrugInfo;
                int intIndex = m_arlSingleDrug.IndexOf(objTemp);
                if (intIndex >= 0)
                {
                    m_arlSingleDrug.RemoveAt(intIndex);
                }

                // Remaining single drugs are replayed through m_mthAddAnaItem on an emptied list,
                // and the list is then replaced by a copy of the snapshot; unlike events, the
                // snapshot is not sorted first.
                ArrayList arlTemp = (ArrayList)m_arlSingleDrug.Clone();
                m_arlSingleDrug.Clear();
                for (int i = 0; i < arlTemp.Count; i++)
                {
                    m_mthAddAnaItem((clsAnaSingleDrugInfo)arlTemp[i]);
                }
                m_arlSingleDrug = (ArrayList)arlTemp.Clone();
                arlTemp.Clear();
                // Line data is rebuilt for the same kind of item.
                m_mthGetDrugLine(p_objGoodsInfo.m_enmUseThing);
            }
            else if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.ContinueDrug)//删除持续用药
            {
                clsAnaContinueDrugInfo objTemp = p_objGoodsInfo.m_objAnaContinueDrugInfo;


                // Continuous drugs live in groups, each an ArrayList; the first group that
                // contains the object loses it.
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    int index = (m_arlContinueDrugs[i] as ArrayList).IndexOf(objTemp);

                    if (index >= 0)
                    {
                        (m_arlContinueDrugs[i] as ArrayList).RemoveAt(index);
                        // An emptied group is dropped, so name matching in m_mthAddContinueDrug,
                        // which reads element 0 of each group, never meets an empty group.
                        if ((m_arlContinueDrugs[i] as ArrayList).Count == 0) m_arlContinueDrugs.RemoveAt(i);

                        // This path repaints and returns at once, so the height and width updates
                        // at the end of the method do not run for continuous drugs.
                        this.Invalidate();
                        return;
                    }
                }
            }
            else if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SuppleLiquid)//删除输液
            {
                // Supply liquids follow the same remove-and-replay path as single drugs.
                clsAnaSupplyLiquidInfo objTemp = p_objGoodsInfo.m_objAnaSupplyLiquidInfo;
                int intIndex = m_arlSupplyLiquid.IndexOf(objTemp);
                if (intIndex >= 0)
                {
                    m_arlSupplyLiquid.RemoveAt(intIndex);
                }

                ArrayList arlTemp = (ArrayList)m_arlSupplyLiquid.Clone();
                m_arlSupplyLiquid.Clear();
                for (int i = 0; i < arlTemp.Count; i++)
                {
                    m_mthAddAnaItem((clsAnaSupplyLiquidInfo)arlTemp[i]);
                }
                m_arlSupplyLiquid = (ArrayList)arlTemp.Clone();
                arlTemp.Clear();
                m_mthGetDrugLine(p_objGoodsInfo.m_enmUseThing);
            }

            // Size is recomputed after the lists are rebuilt.
            m_intHeight = m_intGetIntHeight();

            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        /// <summary>
        /// 修改药物
        /// </summary>
        /// <param name="p_objGoodsInfo">标记对象</param>
        /// <param name="p_arlNewInfo">修改后对象数组</param>
        public override void m_mthModifyDrug(clsGoodsArg p_objGoodsInfo, List<Object> p_arlNewInfo)
        {
            // p_arlNewInfo[0] is expected to hold the new DateTime; any exception from this cast
            // or from m_mthCheckDateTime is discarded, so the edit goes on.
            try
            {
                m_mthCheckDateTime((DateTime)p_arlNewInfo[0]);
            }
            catch (Exception)
            {
            }

            // Holds the X cell before the edit, which m_mthLocateEventPosition needs to close the
            // gap in the old column.
            int intOldWidth;
            if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SingleDrug)
            {//修改单次用药

                // Returns without changing anything when the drug is absent; resizing and
                // repainting are skipped too.
                int intIndex = m_arlSingleDrug.IndexOf(p_objGoodsInfo.m_objAnaSingleDrugInfo);
                //不存在
                if (intIndex < 0)
                {
                    return;
                }

                // Whole minutes from m_dtmStart, truncated toward zero.
                TimeSpan objSpan = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                int intMinutes = (int)objSpan.TotalMinutes;
                // The new X cell is (minutes + m_IntSpaceBetweenStartHour) / (int)m_EnmInterval
                // with integer division: 47 minutes, an offset of 10 and an interval value of 15
                // give 57 / 15 = 3.
                intOldWidth = (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_IntWidthCellCount;

                // For single drugs the new name, ID and dosage come from the item object in
                // element 5, not from elements 1 to 4.
                clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)p_arlNewInfo[5];

                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_strName = objItem.strItemName;
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_strID = objItem.strItemID;
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).fltQuantity = (Single)objItem.dmlDosage;
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_IntWidthCellCount = (intMinutes + m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_IntMinutes = intMinutes;
                (m_arlSingleDrug[intIndex] as clsAnaSingleDrugInfo).m_objTag = objItem;

                // The caller's object is updated as well. It also gets the unit, which the list
                // entry does not, and the new cell goes into its m_IntDescCellCount rather than
                // m_IntWidthCellCount.
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_strName = objItem.strItemName;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.fltQuantity = (Single)objItem.dmlDosage;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.strUnit = objItem.strDosageUnitName;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_strID = objItem.strItemID;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_IntDescCellCount = (intMinutes + m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
                p_objGoodsInfo.m_objAnaSingleDrugInfo.m_objTag = objItem;

                //检查y轴坐标位置
                //如果y轴是第一行则要自动空个1行
                int intHeight = 2;

                // intHeight above starts at 2, so the single-drug section is never set below two
                // grid rows.
                ArrayList arlTemp = new ArrayList();
                arlTemp = (ArrayList)m_arlSingleDrug.Clone();
                m_arlSingleDrug.Clear();
                // Each drug is replayed through m_mthAddAnaItem and its row is read afterwards, so
                // any row that call assigns counts toward the height; a highest row of 3 gives 4
                // rows.
                for (int i = 0; i < arlTemp.Count; i++)
                {
                    m_mthAddAnaItem((clsAnaSingleDrugInfo)arlTemp[i]);
                    //Y值最大值判断
                    if ((arlTemp[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount + 1 > intHeight)
                    {
                        intHeight = (arlTemp[i] as clsAnaSingleDrugInfo).m_IntHeightCellCount + 1;
                    }
                }
                // The list is restored from the snapshot and sorted, since the new time may change
                // the drug's place.
                m_arlSingleDrug = (ArrayList)arlTemp.Clone();
                m_arlSingleDrug.Sort();

                // Set through m_IntSingleDrugHeight to rows times m_intGridSize, e.g. 4 *
                // m_intGridSize for four rows.
                m_IntSingleDrugHeight = intHeight * m_intGridSize;
            }
            else if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.ContinueDrug)
            {//持续用药

                // i is declared outside the loop, so after break it still names the group holding
                // the drug.
                int intNameIndex = -1;
                int i;
                for (i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    intNameIndex = (m_arlContinueDrugs[i] as ArrayList).IndexOf(p_objGoodsInfo.m_objAnaContinueDrugInfo);

                    if (intNameIndex >= 0)
                    {
                        break;
                    }
                }

                // The drug is in no group, so nothing changes.
                if (intNameIndex < 0)
                {
                    return;
                }
                // Same minute and cell computation as for single drugs; the name comes from
                // element 1.
                TimeSpan objSpan = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                int intMinutes = (int)objSpan.TotalMinutes;

                ((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[intNameIndex]).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                ((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[intNameIndex]).m_strName = p_arlNewInfo[1].ToString();
                ((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[intNameIndex]).fltQuantity = p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity;
                ((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[intNameIndex]).m_IntWidthCellCount = (intMinutes + m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
                ((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[intNameIndex]).m_IntMinutes = intMinutes;

                // The passed object gets the time, the name and its own unchanged quantity; its X
                // cell is left as it was.
                p_objGoodsInfo.m_objAnaContinueDrugInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                p_objGoodsInfo.m_objAnaContinueDrugInfo.m_strName = p_arlNewInfo[1].ToString();
                p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity = p_objGoodsInfo.m_objAnaContinueDrugInfo.fltQuantity;

                // Every group is re-sorted, though only one entry changed.
                for (int j = 0; j < m_arlContinueDrugs.Count; j++)
                {
                    (m_arlContinueDrugs[j] as ArrayList).Sort();
                }
            }
            else if (p_objGoodsInfo.m_enmUseThing == enmOperateUseThing.SuppleLiquid)
            {//输液

                // Returns without changing anything when the liquid is absent.
                int intIndex = m_arlSupplyLiquid.IndexOf(p_objGoodsInfo.m_objAnaSupplyLiquidInfo);
                //不存在
                if (intIndex < 0)
                {
                    return;
                }
                intOldWidth = (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_IntWidthCellCount;
                TimeSpan objSpan = Convert.ToDateTime(p_arlNewInfo[0]) - m_dtmStart;
                int intMinutes = (int)objSpan.TotalMinutes;

                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_strName = p_arlNewInfo[1].ToString();
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).fltQuantity = Convert.ToSingle(p_arlNewInfo[2].ToString());
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_IntWidthCellCount = (intMinutes + m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_IntMinutes = intMinutes;
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).m_strID = p_arlNewInfo[4].ToString();
                (m_arlSupplyLiquid[intIndex] as clsAnaSupplyLiquidInfo).strUnit = p_arlNewInfo[3].ToString();


                // Liquids read their values by position: 0 time, 1 name, 2 quantity as text, 3
                // unit, 4 ID.
                p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
                p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_strName = p_arlNewInfo[1].ToString();
                p_objGoodsInfo.m_objAnaSupplyLiquidInfo.fltQuantity = Convert.ToSingle(p_arlNewInfo[2].ToString());
                p_objGoodsInfo.m_objAnaSupplyLiquidInfo.m_strID = p_arlNewInfo[4].ToString();
                p_objGoodsInfo.m_objAnaSupplyLiquidInfo.strUnit = p_arlNewInfo[3].ToString();

                // Runs before the sort, so intIndex still points at this liquid when its row is
                // read and written.
                m_mthLocateEventPosition(p_objGoodsInfo.m_objAnaSupplyLiquidInfo, intIndex, intOldWidth);

                // Sorted only after restacking, for the same reason.
                m_arlSupplyLiquid.Sort();
            }

            // Final resize and repaint for edited single drugs and liquids.
            m_intHeight = m_intGetIntHeight();

            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        /// <summary>
        /// 增加持续性药物
        /// </summary>
        /// <param name="p_objInfo">持续药物对象</param>
        public override void m_mthAddContinueDrug(clsAnaContinueDrugInfo p_objInfo)
        {
            // A null drug is ignored.
            if (p_objInfo == null)
            {
                return;
            }

            clsAnaDrugsItemXML objTag = null;
            // A missing tag is built from strDescXML, with "" for null, and stored, so group
            // matching can read a tag from every entry.
            if (p_objInfo.m_objTag == null)
            {
                objTag = new clsAnaDrugsItemXML(p_objInfo.strDescXML == null ? "" : p_objInfo.strDescXML);
                p_objInfo.m_objTag = objTag;
            }
            else
            {
                objTag = (clsAnaDrugsItemXML)p_objInfo.m_objTag;
            }

            // The time is passed to m_mthCheckDateTime before the drug is placed.
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);

            ArrayList arlDrug = new ArrayList();
            int index = -1;
            // Groups are matched on the tag name of their first entry; the loop does not stop at a
            // match, so the drug is added to each group with that name.
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                //按每组第一个持续药物的名称比较
                if (((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)(m_arlContinueDrugs[i] as ArrayList)[0]).m_objTag).strItemName == objTag.strItemName)
                {
                    // index serves only as a found flag.
                    index = 1;
                    (m_arlContinueDrugs[i] as ArrayList).Add(p_objInfo);
                    (m_arlContinueDrugs[i] as ArrayList).Sort();
                }
            }

            // When no group matched, the drug starts a new group of its own.
            if (index < 0)
            {
                arlDrug.Add(p_objInfo);
                m_arlContinueDrugs.Add(arlDrug);
            }

            m_intHeight = m_intGetIntHeight();

            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();

        }


        /// <summary>
        /// 增加单次用药
        /// </summary>
        public override void m_mthAddSingleDrug(clsAnaSingleDrugInfo p_objInfo)
        {
            //格数大于或等于已存在的格数,增加单次用药区域
            if (p_objInfo.m_IntHeightCellCount * m_intGridSize >= m_intSingleDrugHeight)//修改判断逻辑20110706
            {
                //单次用药显示高度增加一行
                m_IntSingleDrugHeight = m_IntSingleDrugHeight + m_intGridSize;
            }

            // The section grows by one grid row when the item's row reaches the current height:
            // with m_intGridSize 20, a height of 40 and row 2, 40 >= 40 gives 60. The total height
            // is then taken before the item is added.
            m_intHeight = m_intGetIntHeight();

            //保存
            m_arlSingleDrug.Add(p_objInfo);
            // The list is sorted on every add, and the item's time is then passed to
            // m_mthCheckDateTime.
            m_arlSingleDrug.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
           
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        /// <summary>
        /// 增加输液量
        /// </summary>
        /// <param name="p_objInfo">输液量对象</param>
        public override void m_mthAddSupplyLiquid(clsAnaSupplyLiquidInfo p_objInfo)
        {
            //格数大于或等于已存在的格数,增加输液区域
            if (p_objInfo.m_IntHeightCellCount * m_intGridSize >= m_intSupplyLiquidHeight)//修改判断逻辑20110706
            {
                //输液量显示高度增加一行
                m_IntSupplyLiquidHeight = m_IntSupplyLiquidHeight + m_intGridSize;
            }

            // Same growth rule as single drugs, applied to the supply-liquid section; the total is
            // taken before the add.
            m_intHeight = m_intGetIntHeight();

            //保存
            m_arlSupplyLiquid.Add(p_objInfo);
            m_arlSupplyLiquid.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);
            
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }

        /// <summary>
        /// 确定出入量的开始时间
        /// </summary>
        /// <param name="p_objInfo">出入量对象</param>
        /// <returns>返回实际存储的时间</returns>
        public override long m_mthDeterminRecycleTime(clsRecycleOutBodyInfo p_objInfo)
        {
            // Each call resets the section height to C_INT_WIDTH_OFFSET, even when the time is
            // then rejected.
            m_intRecycleOutBodyHeight = C_INT_WIDTH_OFFSET;

            //原本开始时间和结束时间成对
            if (m_arlRecycleOutBody.Count % 2 == 0)
            {
                // The list is read as start/end pairs at positions 2i and 2i+1, which relies on
                // the order kept by sorting in m_mthAddRecycleOutBody.
                for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                {
                    //新时间处于之前的2个时间之内
                    if ((((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime < p_objInfo.m_DtmOperateTime)
                        && (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime > p_objInfo.m_DtmOperateTime))
                    {
                        // Return codes: 1 accepted, -1 inside an existing pair, -2 before the open
                        // start or a pair, -3 after a pair. A time equal to a pair boundary is not
                        // strictly inside, so it is accepted.
                        return -1;
                    }
                }
                //开始时间
                p_objInfo.m_blnIsStartTime = true;
            }
            else if (m_arlRecycleOutBody.Count % 2 == 1) //原本开始时间结束时间有1个不成对，另外1个开始时间或结束时间之一
            {
                //加入的时间小于最后一个开始时间
                if (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1]).m_blnIsStartTime)
                {
                    // With an odd count and an open start last, a time earlier than that start
                    // returns -2.
                    if (p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1]).m_DtmOperateTime)
                    {
                        return -2;
                    }
                }

                // Only pairs whose entries are both flagged as start are tested; a time inside one
                // stops the scan and is still accepted as an end.
                for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                {
                    //找到成对的开始时间
                    if ((((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_blnIsStartTime) && (((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_blnIsStartTime == true))
                    {
                        //新时间处于之前的2个时间之内
                        if ((p_objInfo.m_DtmOperateTime > ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime) && (p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime))
                        {
                            break;
                        }
                        else if (p_objInfo.m_DtmOperateTime < ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i]).m_DtmOperateTime)//新时间处于成对时间之前
                        {
                            return -2;
                        }
                        else if (p_objInfo.m_DtmOperateTime > ((clsRecycleOutBodyInfo)m_arlRecycleOutBody[2 * i + 1]).m_DtmOperateTime)//新时间处于成对时间之后
                        {
                            return -3;
                        }

                    }
                }
                //结束时间
                p_objInfo.m_blnIsStartTime = false;
            }

            // The start or end flag on p_objInfo is set only here, so calling this before
            // m_mthAddRecycleOutBody gives the added item its role.
            return 1;
        }

        /// <summary>
        /// 增加出入量
        /// </summary>
        public override void m_mthAddRecycleOutBody(clsRecycleOutBodyInfo p_objInfo)
        {
            // The total height is taken before the item is added.
            m_intHeight = m_intGetIntHeight();

            m_arlRecycleOutBody.Add(p_objInfo);
            // Sorting keeps the pair layout that m_mthDeterminRecycleTime reads.
            m_arlRecycleOutBody.Sort();
            m_mthCheckDateTime(p_objInfo.m_DtmOperateTime);

            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();

        }

        /// <summary>
        /// 删除出入量
        /// </summary>
        /// <param name="p_objRecycle">出入量对象</param>
        public override void m_mthDelRecycle(clsRecycleOutBodyInfo p_objRecycle)
        {
            // Removal is by Equals match, and no resize or repaint follows here.
            int intIndex = m_arlRecycleOutBody.IndexOf(p_objRecycle);
            if (intIndex >= 0)
            {
                m_arlRecycleOutBody.RemoveAt(intIndex);
            }

            if (m_arlRecycleOutBody.Count == 0)
            {
                // With no records left, the section height drops to 0.
                m_intRecycleOutBodyHeight = 0;
            }
        }

        /// <summary>
        /// 清除所有参数显示
        /// </summary>
        public override void m_mthClearAllParams()
        {
            // Invalidate only queues a repaint, so resetting m_intSPO2Param after it still shows
            // at the next paint.
            _m_hasParams.Clear();
            this.Invalidate();
            m_intSPO2Param = 0;
        }

    }
}
