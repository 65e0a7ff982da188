/*
 * Keeps the data behind a trend-style anaesthesia record drawer and turns mouse hits into custom
 * events. Parameter definitions are stored by id in _m_hasParams, each with a value list kept
 * sorted by parameter time and then operate time. Events go into m_arlEvents, and drug and liquid
 * row heights are derived from the items' line counts. A parameter must be registered with
 * m_mthAddParams before its values are accepted. Times become minute offsets from m_dtmStart,
 * values become vertical pixel offsets, and each add, update or delete that changes data ends with
 * Invalidate to request a repaint. The mouse helpers copy an item's fields into an argument
 * object, set a hover tooltip and forward everything through m_mthPerformTriggerEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 暂时不用
    /// </summary>
    partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {

        #region 趋势指引重写

        #region 属性

        /// <summary>
        /// 是否过滤SPO2参数
        /// </summary>
        public override bool m_blnFilterSPO2Param
        {
            get
            {
                // Only reads and writes the backing field; it neither repaints nor refilters
                // anything on its own.
                return _m_blnFilterSPO2Param;
            }
            set
            {
                _m_blnFilterSPO2Param = value;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Comparison used after every add or update of a value. It orders by parameter time, and a
        /// tie falls back to operate time. Two samples taken at 10:00 and entered at 10:05 and
        /// 10:02 therefore end up with the 10:02 entry first.
        /// </summary>
        private int Sort(clsParamValueInfo SortA, clsParamValueInfo SortB)
        {
            if (SortA.m_dtmParamTime.CompareTo(SortB.m_dtmParamTime) != 0)
            {
                return SortA.m_dtmParamTime.CompareTo(SortB.m_dtmParamTime);
            }
            else
            {
                return SortA.m_dtmOperateTime.CompareTo(SortB.m_dtmOperateTime);
            }
        }
        //计算点是否在区域内
        private bool m_blnPointInRect(int p_intPosX, int p_intPosY,
            float p_fltRectX, float p_fltRectY, float p_fltRectWidth, float p_fltRectHeight)
        {
            // Every edge is inclusive. With a rectangle at X 10 and width 20, points at X 10 and X
            // 30 both count as inside.
            if (   p_intPosX >= p_fltRectX
                && p_intPosY >= p_fltRectY
                && p_intPosX <= p_fltRectX + p_fltRectWidth
                && p_intPosY <= p_fltRectY + p_fltRectHeight)
            {
                return true;
            }
            return false;
        }
        //计算点是否在区域内
        private bool m_blnPointInRectParam(float p_fltPosX, float p_fltPosY,
            float p_fltRectX, float p_fltRectY, float p_fltRectWidth, float p_fltRectHeight)
        {
            // Float version of the same inclusive test, for positions that have already been
            // scaled to drawing coordinates.
            if (p_fltPosX >= p_fltRectX
                && p_fltPosY >= p_fltRectY
                && p_fltPosX <= p_fltRectX + p_fltRectWidth
                && p_fltPosY <= p_fltRectY + p_fltRectHeight)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 外部可调用方法

        public override void m_mthAddParams(object p_objParamID, float p_fltMaxValue, float p_fltMinValue, Color p_clrSymbolColor,
            string p_strName_chs, string p_strName_eng, string p_strShortDesc,
            int p_intTopGrid, int p_intBottomGrid,Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType)
        {
            // The new definition gets the control's current grid row count at creation, so it
            // fixes its scale from the grid as it stands now.
            clsParamTypeInfo i = new clsParamTypeInfo(p_fltMaxValue, p_fltMinValue, m_intGridRowsCount,
                p_clrSymbolColor,p_strName_chs,p_strName_eng, p_strShortDesc,
                p_intTopGrid, p_intBottomGrid, p_imgBigSymbol, p_imgSmallSymbol, p_intParamType);
            i.m_strParamID = p_objParamID.ToString();
            // Keyed by the caller's id object, while the definition keeps the id's string form.
            // Later value calls must pass an id equal to this one for the lookup to find it.
            _m_hasParams.Add(p_objParamID, i);
            Invalidate();
        }

        public override void m_mthAddParmaValue(object p_objParamID, string p_strShortDesc, float p_fltValue,
            DateTime p_dtmParamTime, DateTime p_dtmOperateTime, bool p_blnLinePre, int p_intParamType)
        {
            clsParamTypeInfo i = (clsParamTypeInfo)_m_hasParams[p_objParamID];
            // Values for ids that were never registered through m_mthAddParams are silently
            // dropped.
            if (i == null) //此种类型的参数并没有添加
            {
                return;
            }
            // Samples earlier than the record start are ignored, but later samples are accepted
            // and widen the grid instead.
            if (p_dtmParamTime < m_dtmStart)
            {
                return;
            }
            //当传进时间比当前最大时间大时赋给当前最大值
            m_mthCheckDateTime(p_dtmParamTime);
            // Past the current end of the grid, the span grows. The new hour count runs from the
            // grid start, cut to the whole hour, to the sample time. For example, with a grid
            // start of 08:40 and a sample at 13:10, the count is taken from 08:00 to 13:10.
            if (p_dtmParamTime > m_dtmGridStart.AddHours(m_IntTotalHours))
            {
                m_IntTotalHours = m_intCalcDiffHours(Convert.ToDateTime((m_dtmGridStart.ToString("yyyy-MM-dd HH") + ":00:00")), p_dtmParamTime);
            }
            clsParamValueInfo j = new clsParamValueInfo();
            j.m_fltValue = p_fltValue;
            // Values at or beyond the range are pinned to the top or bottom edge of the
            // parameter's own rows rather than drawn outside the grid.
            if (p_fltValue >= i.m_fltMaxValue) //参数值大于最大值
            {
                j.m_fltValueHeight = (i.m_intTopGrid - 1) * m_intGridSize; //把它放在最顶层位置上，网格左上角开始点
            }
            else if (p_fltValue <= i.m_fltMinValue) //参数值小于最小值
            {
                j.m_fltValueHeight = ((i.m_fltMaxValue - i.m_fltMinValue) / i.m_fltValuePerGrid + i.m_intTopGrid - 1) * m_intGridSize; //把它放在最底部位置上
            }
            else //在最大值与最小值之间，进行计算
            {
                // The offset counts down from the maximum in grid rows, then shifts by the
                // parameter's top row. For example, with max 200, min 0, 20 per grid, top grid 3
                // and grid size 10, a value of 150 gives (50/20 + 2) * 10 = 45. A value of 200 or
                // more pins to 20, and 0 or less pins to 120.
                j.m_fltValueHeight = ((i.m_fltMaxValue - p_fltValue) / i.m_fltValuePerGrid + i.m_intTopGrid - 1) * m_intGridSize;
            }
            TimeSpan dtMinutes = p_dtmParamTime - m_dtmStart; //得到参数值发生时间与开始时间相差的分钟数
            // Keeps fractional minutes here, so a sample 90 seconds after the start is stored as
            // 1.5.
            j.m_intMinutes = (float)dtMinutes.TotalMinutes;
            j.m_dtmOperateTime = p_dtmOperateTime;
            j.m_dtmParamTime = p_dtmParamTime;
            j.m_intParamType = p_intParamType;
            j.m_blnLinePre = p_blnLinePre;
            j.m_strShortDesc = p_strShortDesc;
            i.m_arlValueInfo.Add(j);
            // Re-sorting after every add keeps the list in time order, whatever order callers add
            // values in.
            i.m_arlValueInfo.Sort(new Comparison<clsParamValueInfo>(Sort));
            Invalidate();
        }

        public override void m_mthUpdateParmaValue(object p_objParamID, DateTime p_dtmOperateTime, DateTime p_dtmNewOperateTime,
            DateTime p_dtmParamTime, DateTime p_dtmNewParamTime, float p_fltValue, float p_fltChangeValue, bool p_blnLinePre)
        {
            clsParamTypeInfo i = (clsParamTypeInfo)_m_hasParams[p_objParamID];
            if (i == null)//此种类型的参数并没有添加
            {
                return;
            }
            // Unlike an add, an update never widens the grid. A new time outside the start plus
            // m_IntTotalHours leaves the value untouched.
            if (p_dtmNewParamTime < m_dtmStart || p_dtmNewParamTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                return;
            }
            // Both times are reformatted to whole minutes before subtracting, so seconds cannot
            // shift the offset. A start of 08:00:30 and a new time of 08:05:50 give exactly 5
            // minutes.
            TimeSpan dtSpan = DateTime.Parse(p_dtmNewParamTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));//秒数可能不同，删除时会错误
            int intNewMinutes = (int)dtSpan.TotalMinutes;
            for (int j = 0; j < i.m_arlValueInfo.Count; j++)
            {
                clsParamValueInfo k = i.m_arlValueInfo[j];
                // Matches on operate time and the old value with exact float equality. Only the
                // first such entry is changed, and if nothing matches, nothing happens.
                if (k.m_dtmOperateTime == p_dtmOperateTime && k.m_fltValue == p_fltValue)
                {
                    k.m_fltValue = p_fltChangeValue;
                    k.m_blnLinePre = p_blnLinePre;
                    k.m_intMinutes = intNewMinutes;
                    k.m_dtmOperateTime = p_dtmNewOperateTime;
                    k.m_dtmParamTime = p_dtmNewParamTime;
                    if (p_fltChangeValue >= i.m_fltMaxValue) //参数值大于最大值
                    {
                        k.m_fltValueHeight = (i.m_intTopGrid - 1) * m_intGridSize; //把它放在最顶层位置上，网格左上角开始点
                    }
                    else if (p_fltChangeValue <= i.m_fltMinValue) //参数值小于最小值
                    {
                        k.m_fltValueHeight = ((i.m_fltMaxValue - i.m_fltMinValue) / i.m_fltValuePerGrid + i.m_intTopGrid - 1) * m_intGridSize; //把它放在最底部位置上
                    }
                    else //在最大值与最小值之间，进行计算
                    {
                        // Recomputes the height with the same clamping as an add, so the changed
                        // value is placed as if it had been added fresh.
                        k.m_fltValueHeight = ((i.m_fltMaxValue - p_fltChangeValue) / i.m_fltValuePerGrid + i.m_intTopGrid - 1) * m_intGridSize;
                    }
                    // The times may have moved, so the list is re-sorted to keep parameter-time
                    // order before the repaint.
                    i.m_arlValueInfo.Sort(new Comparison<clsParamValueInfo>(Sort));
                    Invalidate();
                    return;
                }
            }
        }

        public override void m_mthDeleteParmaValue(object p_objParamID, DateTime p_dtmParamTime, float p_fltValue)
        {
            clsParamTypeInfo i = (clsParamTypeInfo)_m_hasParams[p_objParamID];
            if (i == null)//此种类型的参数并没有添加
            {
                return;
            }
            // Deletions are limited to the current visible span, from the start to the start plus
            // the total hours.
            if (p_dtmParamTime < m_dtmStart || p_dtmParamTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                return;
            }
            for (int j = 0; j < i.m_arlValueInfo.Count; j++)
            {
                clsParamValueInfo k = i.m_arlValueInfo[j];
                // The caller must pass the exact parameter time and value that were stored. Only
                // the first match is removed, and removal keeps the remaining order, so no re-sort
                // is needed.
                if (k.m_dtmParamTime == p_dtmParamTime && k.m_fltValue == p_fltValue)
                {
                    i.m_arlValueInfo.RemoveAt(j);
                    Invalidate();
                    return;
                }
            }

        }

        public override void m_mthAddEvent(Color p_clrEventSymbol, DateTime p_dtmOperateTime, string p_strDesc, Image p_imgEventSymbol)
        {
            if (p_dtmOperateTime < m_dtmStart)
            {
                return;
            }
            // The span only grows when the event lies beyond both the m_DtmStart end and the
            // grid-start end. It grows by the same whole-hour rule used for values.
            if (p_dtmOperateTime > m_DtmStart.AddHours(m_IntTotalHours) && p_dtmOperateTime > m_dtmGridStart.AddHours(m_IntTotalHours))
            {
                m_IntTotalHours = m_intCalcDiffHours(Convert.ToDateTime((m_dtmGridStart.ToString("yyyy-MM-dd HH") + ":00:00")), p_dtmOperateTime);
            }
            m_mthCheckDateTime(p_dtmOperateTime);
            clsAnaEventInfo i = new clsAnaEventInfo();
            i.m_clrPrintColor = p_clrEventSymbol;
            i.m_DtmOperateTime = p_dtmOperateTime;
            // The offset is in whole minutes, with seconds dropped by the reformatting. Update and
            // delete find the event again by this same rounding.
            TimeSpan dtSpan = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            i.m_IntMinutes = (int)dtSpan.TotalMinutes;
            // Integer division turns the minute offset, plus the space before the first hour, into
            // a column index. For example, an offset of 25 with a space of 15 and an interval that
            // converts to 5 gives column 8.
            int intMinutesContainAddFourAfter = (i.m_IntMinutes + m_IntSpaceBetweenStartHour) / (int)m_enmInterval;
            i.m_strName = p_strDesc;
            // The description must be non-null, because its length is read to size the text cells.
            i.m_IntDescCellCount = p_strDesc.Length;
            i.m_imgEventSymbol = p_imgEventSymbol;
            //格子个数
            i.m_IntWidthCellCount = intMinutesContainAddFourAfter;
            m_arlEvents.Add(i);
            // Uses the default ArrayList comparer, so the order comes from the event class's own
            // comparison.
            m_arlEvents.Sort();
            Invalidate();//重绘
        }

        //获得事件信息要显示的行数
        public override void m_mthGetEventLine()
        {
            // Starts below zero so that an empty list and a list whose items all have a line count
            // of 0 end up in the same branch.
            int intEvtLine = -1;
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo j = (clsAnaEventInfo)this.m_arlEvents[i];
                if (j.m_IntHeightCellCount > intEvtLine)
                {
                    intEvtLine = j.m_IntHeightCellCount;
                }
            }
            if (intEvtLine <= 0)
            {
                this.m_IntAnaEventHeight = this.m_intAnaEventImageGridSize; //有事件时，此区域高度
            }
            else
            {
                // The height is one image grid per line. A largest line count of 2 gives three
                // grids.
                this.m_IntAnaEventHeight = this.m_intAnaEventImageGridSize * (intEvtLine + 1);//多行的高度
            }
        }
        public override void m_mthGetDrugLine(enmOperateUseThing p_enmAnaItem)
        {
            // Two lines is a floor. Each item needs its line count plus one, and the largest need
            // wins if it is above two.
            int intDrugTempLine = 2;  //***换行数有具体的值，但经验证明，一般情况下几乎不会超过两行，
            switch (p_enmAnaItem)//药品一次性药品有关
            {
                case enmOperateUseThing.OtTp_Once:
                    for (int i = 0; i < m_arlSingleDrug.Count; i++)
                    {
                        if (((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount + 1 > intDrugTempLine)
                            intDrugTempLine = ((clsAnaSingleDrugInfo)m_arlSingleDrug[i]).m_IntHeightCellCount + 1;
                    }
                    // For example, single drugs with line counts 0, 1 and 3 need 1, 2 and 4 lines,
                    // so the height becomes 4 grids.
                    m_IntSingleDrugHeight = (intDrugTempLine) * m_IntGridSize;
                    break;
                case enmOperateUseThing.OtTp_SupplyLiquid:
                    for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                    {
                        if (((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount + 1 > intDrugTempLine)
                            intDrugTempLine = ((clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i]).m_IntHeightCellCount + 1;
                    }
                    m_IntSupplyLiquidHeight = (intDrugTempLine) * m_IntGridSize;
                    // Other item kinds fall through without changing any height.
                    break;
            }
        }
        public override void m_mthUpdateEvent(DateTime p_dtmOperateTime, DateTime p_dtmChangeTime, Color p_clrEventSymbol, string p_strDesc, Image p_imgEventSymbol)
        {
            // Both bounds are checked at whole-second resolution after reformatting. A change time
            // before the start, or after the start plus the total hours, aborts the update.
            if ((DateTime.Parse((m_dtmStart.ToString("yyyy-MM-dd HH:mm:ss"))) - DateTime.Parse((p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm:ss")))).TotalSeconds > 0) return;
            if ((DateTime.Parse((m_dtmStart.AddHours(m_IntTotalHours).ToString("yyyy-MM-dd HH:mm:ss"))) - DateTime.Parse((p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm:ss")))).TotalSeconds < 0) return;
            TimeSpan dtSpan = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            // The old time is rounded to the minute the same way as when the event was added, so
            // that its stored offset can be matched.
            int intMinutesOld = (int)dtSpan.TotalMinutes;
            TimeSpan dtSpanNew = DateTime.Parse(p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            int intMinutesNew = (int)dtSpanNew.TotalMinutes;
            // The event found at the old minute takes the new time, colour, description and
            // symbol, even when the new time falls in the same minute.
            {
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    clsAnaEventInfo j = (clsAnaEventInfo)m_arlEvents[i];
                    // Matches by minute alone, so when several events share a minute, the first
                    // one in list order is the one changed.
                    if (j.m_IntMinutes == intMinutesOld)
                    {
                        j.m_DtmOperateTime = p_dtmChangeTime;
                        j.m_clrPrintColor = p_clrEventSymbol;
                        j.m_strName = p_strDesc;
                        //格子个数
                        j.m_IntWidthCellCount = (intMinutesNew + m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;
                        j.m_IntDescCellCount = p_strDesc.Length;
                        j.m_imgEventSymbol = p_imgEventSymbol;
                        j.m_IntMinutes = intMinutesNew;
                        m_arlEvents.Sort(); //对事件区域集合进行排序
                        break;
                    }
                }
            }
        
            // Repaints even when no event matched the old time.
            Invalidate();
        }
        public override void m_mthDeleteEvent(DateTime p_dtmOperateTime, string p_strDesc)
        {
            // An event outside the visible span cannot be deleted through this method.
            if (p_dtmOperateTime < m_dtmStart || p_dtmOperateTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                return;
            }
            TimeSpan dtSpan = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            int intMinutes = (int)dtSpan.TotalMinutes;
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo j = (clsAnaEventInfo)m_arlEvents[i];
                // Both the minute offset and the exact description must match. The first such
                // event is removed.
                if (j.m_IntMinutes == intMinutes && j.m_strName.Equals(p_strDesc))
                {
                    m_arlEvents.RemoveAt(i);
                    m_arlEvents.Sort();
                    Invalidate();
                    return;
                }
            }
        }

        public override void m_mthClearAllValue()
        {
            // Removes every value and event but keeps the parameter definitions, so values can be
            // added again without calling m_mthAddParams.
            foreach (object i in _m_hasParams.Values)
            {
                ((clsParamTypeInfo)i).m_arlValueInfo.Clear();
            }
            m_arlEvents.Clear();
            Invalidate();
        }
        public override void m_mthClearAll()
        {
            // Drops all parameter definitions, so values can only be added again after the
            // parameters are re-registered.
            _m_hasParams.Clear();
            m_intSPO2Param = 0;
            foreach (object i in _m_hasParams.Values)
            {
                ((clsParamTypeInfo)i).m_arlValueInfo.Clear();
            }
            m_arlEvents.Clear();
            m_arlContinueDrugs.Clear();
            m_arlContinueDrugsName.Clear();
            m_arlRecycleOutBody.Clear();
            m_arlSingleDrug.Clear();
            m_arlSupplyLiquid.Clear();
            m_arrAerate.Clear();
            m_arrUrine.Clear();
            m_objEmergencyRecord.Clear();
            m_objDurationlist.Clear();
            m_intRecycleOutBodyHeight = 0;
            // Resetting the stored maximum time lets the next check through m_mthCheckDateTime
            // start over from any time.
            m_dtMaxDateTime = DateTime.MinValue;
            // The span goes back to the default hour count, undoing any widening caused by late
            // values or events.
            m_IntTotalHours = m_intGetDefaultHours();
        }

        public override void m_mthSetInterval(int p_intInterval)
        {
            // The integer is cast straight to the interval enum without a range check, and no
            // repaint is requested.
            m_EnmInterval = (ctlAnaesthesiaRecord.enmRecordInterval)p_intInterval;
        }
        #endregion

        #region 事件定义

        #region 鼠标触发事件相关

        /// <summary>
        /// Fills the argument from the fields shared by every item, then adds the name, quantity
        /// and typed object for the three known kinds. Any other kind carries only the shared
        /// fields.
        /// </summary>
        private void m_mthRaiseGoodsMouseEvent(clsAnaPublicInfo p_objPublicInfo, 
            enmOperateUseThing p_enmUseThingType,  enmMouseEventType p_enmEventType)
        {
            clsGoodsArg goArg = new clsGoodsArg();
            goArg.m_clrGoodsSymbol = p_objPublicInfo.m_clrPrintColor;
            goArg.m_dtmOperateTime = p_objPublicInfo.m_DtmOperateTime;
            goArg.m_enmUseThing = p_enmUseThingType;
            goArg.m_objGoodsID = p_objPublicInfo.m_strID;
            goArg.m_intHeightCellCount = p_objPublicInfo.m_IntHeightCellCount;
            if (p_enmUseThingType == enmOperateUseThing.OtTp_Once)
            {
                goArg.m_strGoodsDesc = ((clsAnaSingleDrugInfo)p_objPublicInfo).m_strName;
                goArg.m_fltValue = ((clsAnaSingleDrugInfo)p_objPublicInfo).fltQuantity;
                goArg.m_objAnaSingleDrugInfo = (clsAnaSingleDrugInfo)p_objPublicInfo;
            }
            else if (p_enmUseThingType == enmOperateUseThing.OtTp_SupplyLiquid)
            {
                goArg.m_strGoodsDesc = ((clsAnaSupplyLiquidInfo)p_objPublicInfo).m_strName;
                // A supply-liquid item is read through the single-drug type to get its quantity.
                goArg.m_fltValue = ((clsAnaSingleDrugInfo)(clsAnaSupplyLiquidInfo)p_objPublicInfo).fltQuantity;
                goArg.m_objAnaSupplyLiquidInfo = (clsAnaSupplyLiquidInfo)p_objPublicInfo;
            }
            else if (p_enmUseThingType == enmOperateUseThing.OtTp_Continue)
            {
                // A continuous item must be castable both to the single-drug type, for its name
                // and quantity, and to the continuous type.
                goArg.m_strGoodsDesc = ((clsAnaSingleDrugInfo)p_objPublicInfo).m_strName;
                goArg.m_fltValue = ((clsAnaSingleDrugInfo)p_objPublicInfo).fltQuantity;
                goArg.m_objAnaContinueDrugInfo = (clsAnaContinueDrugInfo)p_objPublicInfo;
            }
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnGoods, this, goArg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnGoods, this, goArg);
                    break;
                case enmMouseEventType.MoveOn:
                    // The hover tooltip shows the operate time, the drug name and the quantity on
                    // separate lines, and is attached to the whole control.
                    string strTipInfo = "操作时间:" + goArg.m_dtmOperateTime.ToLongTimeString()
                        + "\r\n药品:" + goArg.m_strGoodsDesc + "\r\n用量:" + goArg.m_fltValue;
                    m_ttpTextInfo.SetToolTip(this, strTipInfo);
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnGoods, this, goArg);
                    break;
                default:
                    break;
            }
        }
        //引发鼠标事件
        private void m_mthRaiseEventMouseEvent(clsAnaEventInfo p_objInfo, enmMouseEventType p_enmEventType)
        {
            clsEventArg arg = new clsEventArg();
            arg.m_dtmOperateTime = p_objInfo.m_DtmOperateTime;
            arg.m_clrEventSymbol = p_objInfo.m_clrPrintColor;
            arg.m_strEventID = p_objInfo.m_strID;
            arg.m_strEventDesc = p_objInfo.m_strName;
            arg.m_imgEventSymbol = p_objInfo.m_imgEventSymbol;
            // The event object itself travels with the argument, so handlers can change it in
            // place.
            arg.m_objAnaesthesicEventInfo = p_objInfo; //赋值给m_objAnaesthesicEventInfo
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnEvent, this, arg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnEvent, this, arg);
                    break;
                case enmMouseEventType.MoveOn:
                    //此ToolTip存在在事件区域
                    string strTipInfo = arg.m_dtmOperateTime.ToLongTimeString() + ": " + arg.m_strEventDesc;
                    m_ttpTextInfo.SetToolTip(this, strTipInfo);
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnEvent, this, arg);
                    break;
                default:
                    break;
            }

        }
        //引发单击采样值列表事件
        private void m_mthClickOnSampleParamsListEvent(enmMouseEventType p_enmEventType)
        {
            // Only a click raises anything here, and any exception thrown by a handler is
            // swallowed.
            try
            {
                EventArgs arg = new EventArgs(); //触发该事件时没有传参数，只是告诉外面有这个一个事件
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSampleParamsList, this, arg);
                }
            }
            catch
            {
            }
        }
        //引发单击手术信息标题事件
        private void m_mthClickOnOperationTitle(enmMouseEventType p_enmEventType)
        {
            // Carries an empty argument, and handler exceptions are swallowed in the same way.
            try
            {
                EventArgs arg = new EventArgs(); //触发该事件时没有传参数，只是告诉外面有这个一个事件
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnOperationTitle, this, arg);
                }
            }
            catch
            {
            }
        }
        private void m_mthClickOnContinueDrugTitleArea(enmMouseEventType p_enmEventType)
        {
            // Only a click on the continuous-drug title area is reported, and handler failures are
            // ignored.
            try
            {
                EventArgs arg = new EventArgs();//触发该事件时没有传参数，只是告诉外面有这个一个事件
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnContinuesDrugTitleArea, this, arg);
                }
            }
            catch
            {
            }
        }

        private void m_mthClickOnSingleDrugTitle(enmMouseEventType p_enmEventType)
        {
            // Only a click on the single-drug title is reported, and handler failures are ignored.
            try
            {
                EventArgs arg = new EventArgs();//触发该事件时没有传参数，只是告诉外面有这个一个事件
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSingleDrugTitle, this, arg);
                }
            }
            catch
            {
            }
        }
        private void m_mthClickOnSupplyLiquidTitle(enmMouseEventType p_enmEventType)
        {
            // Only a click on the supply-liquid title is reported, and handler failures are
            // ignored.
            try
            {
                EventArgs arg = new EventArgs();//触发该事件时没有传参数，只是告诉外面有这个一个事件
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSupplyLiquidTitle, this, arg);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 鼠标触发事件相关

        private void m_mthRaiseDateTimeEvent(enmMouseEventType p_enmEventType)
        {
            clsDateTimeArg arg = new clsDateTimeArg();
            // The argument carries only the record start time.
            arg.m_dtmStartTime = m_dtmStart;
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnDateTime, this, arg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnDateTime, this, arg);
                    break;
                case enmMouseEventType.MoveOn:
                    string strTipInfo = "开始时间:" + arg.m_dtmStartTime.ToLongTimeString();
                    m_ttpTextInfo.SetToolTip(this, strTipInfo);
                    // Only the hover case catches handler exceptions, and it shows the message
                    // with its stack trace in a message box. Exceptions from click and
                    // double-click handlers are not caught here.
                    try
                    {
                        m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnDateTime, this, arg);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message.ToString() + " \r\n" + e.StackTrace.ToString());
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
