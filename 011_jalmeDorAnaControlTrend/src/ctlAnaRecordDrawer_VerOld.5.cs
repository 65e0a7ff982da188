/*
 * Turns one mouse position and event type into hit tests against the stacked bands of an
 * anaesthesia trend chart, then shows tooltips, raises custom events and sets hover flags. The
 * bands are a 22-pixel header, the SpO2 first line, the grid rows, an events band m_intSpO2Height
 * tall, then continuous drugs, single drugs and supply liquid, with a description column of width
 * m_intDescWidth on the left. Every band edge is worked out again from the layout fields on each
 * call. Item times become x positions in one of two ways: by grid index when m_objEmergencyRecord
 * has entries, or by minutes otherwise. Regions are tested from top to bottom, and several of them
 * can return early. An early return skips the hover-flag updates and the repaint at the end.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;

using jalmeDor.Ana.Base.Utility;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// 处理鼠标
        /// </summary>
        private void m_mthHandleMouseEvent(int p_intPosX, int p_intPosY, enmMouseEventType p_enmMouseEventType)
        {
            // A call that arrives while another is still running is dropped, not queued. The
            // finally block below clears the flag after a normal end, an early return or an
            // exception.
            if (m_blnIsHandlingMouse == true)
                return;
            m_blnIsHandlingMouse = true;
            // Any exception in the hit testing is logged through clsLogText and is not rethrown,
            // so a fault ends this mouse event quietly.
            try
            {
                #region 事件标题
                //处理 事件标题 鼠标事件：点击、鼠标移动
                if (p_intPosY < (22) && p_intPosX >= 0 && p_intPosX < m_intDescWidth)
                {
                    // Every event type in the header cell of the description column ends at the
                    // return below, so no later region sees it. DoubleClick and drag events are
                    // simply ignored here.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            {
                                // The event is raised only when a handler has been registered for
                                // it, and it is passed null arguments.
                                if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnTimeTitle) == true)
                                {
                                    this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnTimeTitle, this, null);
                                }

                                break;
                            }
                        case enmMouseEventType.MoveOn:
                            {
                                // A move over the header cell only asks for a repaint; no flags
                                // are changed.
                                this.Invalidate();

                                break;
                            }
                    }

                    return;
                }
                #endregion

                #region 事件
                //点击（双击）的x,y下标
                int t_intIndx, t_intTempIndex;

                #region 拖放预览模式 调到此处 保证其他区域禁用拖放(拖放移动至)时间列表
                // Drag preview covers everything right of the description column, from the top of
                // the control to the bottom of the events band, and only for DragMoveOver. It does
                // not return, so the later regions still see the same call.
                if (p_intPosX > m_intDescWidth && p_intPosX < m_intWidth
                    && p_intPosY > 0
                    && p_intPosY < 22 + m_intFirstLineHeight
                    + m_intGridRowsCount * m_intGridSize + m_intSpO2Height
                    && p_enmMouseEventType == enmMouseEventType.DragMoveOver)
                {
                    // Each parameter type holds its own list of sampled values, and each value is
                    // tested against the current drag rectangle.
                    foreach (object key in _m_hasParams.Keys)
                    {
                        clsParamTypeInfo info = (clsParamTypeInfo)_m_hasParams[key];

                        // An empty m_lstDisplayedParamID means no filter, so every parameter is
                        // tested. Otherwise only the listed IDs are tested.
                        if (m_lstDisplayedParamID.Count <= 0 || (m_lstDisplayedParamID.Contains(info.m_strParamID)))
                        {
                            for (int i = 0; i < info.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo valueInfo = (clsParamValueInfo)info.m_arlValueInfo[i];

                                bool blnIsIn = false;

                                float xx = 0.0f;

                                // Grid mode example: with m_intGridSize 10 and a grid index of 7,
                                // xx is m_intDescWidth + 70. Minutes mode example: 0.5 px per
                                // minute, 30 minutes and a start offset of 15 give m_intDescWidth
                                // + 22.5.
                                if (m_objEmergencyRecord.Count > 0)
                                {
                                    xx = m_intDescWidth + m_intGridSize * m_intGetGridIndex(valueInfo.m_dtmParamTime);
                                }
                                else
                                {
                                    xx = m_intDescWidth + m_fltGridSizePerMinute * (valueInfo.m_intMinutes + m_IntSpaceBetweenStartHour);
                                }

                                // SpO2 is drawn in the first band with its own vertical scale, so
                                // its y is worked out differently from the other parameters.
                                if (info.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower().Trim())
                                {
                                    float ssss = valueInfo.m_fltValue;

                                    // Values are clamped into 81..100, so readings above 100 sit
                                    // on the top edge and readings at 80 or below sit just above
                                    // the bottom.
                                    if (ssss > 100)
                                        ssss = 100;

                                    if (ssss <= 80)
                                        ssss = 81;

                                    // y = 22 + height * (100 - v) / 20. With m_intSpO2Height 60, a
                                    // value of 95 gives 37, and a value of 70, clamped to 81,
                                    // gives 79.
                                    blnIsIn = m_blnPointInRectParam(xx, 22.0f + m_intSpO2Height * (100 - ssss) / (100 - 80), m_pntDrugMoveOverBasePoint.X, m_pntDrugMoveOverBasePoint.Y, m_sizDrugMoveOverRetangleArea.Width, m_sizDrugMoveOverRetangleArea.Height);
                                }
                                else
                                {
                                    // Other parameters use the top-left corner of their symbol
                                    // square, half a symbol size left of and above the plotted
                                    // point, measured from the top of the grid.
                                    blnIsIn = m_blnPointInRectParam(xx - m_intParamValueSymbolSize / 2, 22.0f + m_intFirstLineHeight + valueInfo.m_fltValueHeight - m_intParamValueSymbolSize / 2, m_pntDrugMoveOverBasePoint.X, m_pntDrugMoveOverBasePoint.Y, m_sizDrugMoveOverRetangleArea.Width, m_sizDrugMoveOverRetangleArea.Height);
                                }

                                //判断代码

                                if (blnIsIn)
                                {
                                    // The argument records the time, value, parameter key and
                                    // display name of the value that lies inside the drag
                                    // rectangle.
                                    clsParamValueArg arg = new clsParamValueArg();
                                    arg.m_dtmParamTime = valueInfo.m_dtmParamTime;
                                    arg.m_dtmOperateTime = valueInfo.m_dtmOperateTime;
                                    arg.m_fltValue = valueInfo.m_fltValue;
                                    arg.m_objParamID = key;
                                    arg.m_strParamString = info.m_strName_chs;

                                    // A value is added only if the list holds no entry with the
                                    // same key object and the same param time. This lets repeated
                                    // DragMoveOver calls over the same spot add each value once.
                                    int temp1 = -1;
                                    for (int k = 0; k < m_arlDrugMoveOverParams.Count; k++)
                                    {
                                        if (((clsParamValueArg)m_arlDrugMoveOverParams[k]).m_objParamID == arg.m_objParamID
                                            && ((clsParamValueArg)m_arlDrugMoveOverParams[k]).m_dtmParamTime == arg.m_dtmParamTime)
                                        {
                                            temp1 = 1;
                                        }
                                    }

                                    if (temp1 < 0)
                                    {
                                        // m_arlDrugMoveOverParams gains entries here and is never
                                        // cleared in this method, so it builds up across drag
                                        // moves.
                                        m_arlDrugMoveOverParams.Add(arg);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                t_intIndx = 0;
                t_intTempIndex = 0;

                //每一事件行行数（现在定义为一行显示，不管事件有多倍数）
                t_intTempIndex = (p_intPosY - 22) / m_intAnaEventImageGridSize;

                //事件区域的Y坐标
                int t_intY = (int)(22 + m_intFirstLineHeight + m_IntGridSize * m_IntGridRowsCount);

                // item is the current row item in the events, single-drug and supply-liquid scans.
                // Each scan casts its own list entries to clsAnaPublicInfo through it.
                clsAnaPublicInfo item;

                // The events band lies directly under the grid and is m_intSpO2Height tall, right
                // of the description column. The operation-title band below covers the same rows
                // in the description column.
                if (p_intPosY >= t_intY && p_intPosY <= t_intY + m_intSpO2Height && p_intPosX >= m_intDescWidth)
                {
                    #region 判断鼠标动作
                    // If no handler exists for this event type, the whole method returns. Every
                    // later region, the hover flags and the final repaint are then skipped.
                    // DragMoveOver is not gated here.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnGoods) == false)
                                return;

                            break;
                        case enmMouseEventType.DoubleClick:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnGoods) == false)
                                return;

                            break;
                        case enmMouseEventType.MoveOn:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnGoods) == false)
                                return;

                            break;
                    }
                    #endregion

                    for (int i = 0; i < this.m_arlEvents.Count; i++)
                    {
                        item = (clsAnaEventInfo)this.m_arlEvents[i];
                        float x;
                        if (m_objEmergencyRecord.Count > 0)
                        {
                            // In grid mode the item's minute offset is first turned into a time
                            // from m_dtmStart, and that time is then mapped to a grid index.
                            x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(item.m_IntMinutes));
                        }
                        else
                        {
                            x = m_intDescWidth + m_fltGridSizePerMinute * (item.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        // Items are shifted 3 px right for each m_IntHeightCellCount step, so
                        // stacked events at the same time do not sit exactly on top of each other.
                        // A count of 2 moves the item 6 px.
                        x += item.m_IntHeightCellCount * 3;

                        // The hit box is m_intAnaEventImageGridSize wide and covers the full
                        // height of the events band from t_intY.
                        if (m_blnPointInRect(p_intPosX, p_intPosY, x, t_intY, (int)m_intAnaEventImageGridSize, m_intSpO2Height))
                        {
                            // The tooltip is shown for every hit item, whatever the event type.
                            // Only Click stops the scan, at the first hit, so other types pass
                            // each overlapping item in turn.
                            m_mthShowAnaItemToolTip(i, item);

                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                m_mthRaiseEventMouseEvent((clsAnaEventInfo)item, p_enmMouseEventType);
                                break;
                            }
                        }
                    }

                    t_intIndx = 1;
                }
                #endregion //事件

                #region 单次用药事件
                // t_intDrugHeight is the top of the continuous-drug band, that is, the bottom of
                // the events band. With a first line of 60, 10 rows of 15 and m_intSpO2Height 40,
                // it is 22 + 60 + 150 + 40 = 272.
                int t_intDrugHeight = 22 + (int)m_intFirstLineHeight
                    + m_intGridRowsCount * (int)m_intGridSize + (int)m_intSpO2Height;

                // The single-drug band starts below all continuous-drug rows and is
                // m_intSingleDrugHeight tall.
                if (p_intPosY >= t_intDrugHeight + m_IntAllContinueDrugsHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight
                    + m_intSingleDrugHeight)
                {
                    // The sub-row inside the band is the pixel offset divided by the grid size. An
                    // offset of 35 with a grid size of 15 gives row 2, using integer division.
                    t_intTempIndex = (int)(p_intPosY - t_intDrugHeight
                            - m_IntAllContinueDrugsHeight) / (int)m_intGridSize;

                    for (int i = 0; i < m_arlSingleDrug.Count; i++)
                    {
                        item = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];

                        float x;

                        if (m_objEmergencyRecord.Count > 0)
                        {
                            x = m_intDescWidth
                                + m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(item.m_IntMinutes));
                        }
                        else
                        {
                            x = m_intDescWidth
                                + m_fltGridSizePerMinute * (item.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }

                        // An item is hit only when the pointer's sub-row equals the item's
                        // m_IntHeightCellCount and the pointer lies in a box m_IntDescCellCount
                        // cells wide and one cell high.
                        if (t_intTempIndex == item.m_IntHeightCellCount
                            && m_blnPointInRect(p_intPosX, p_intPosY, x,
                            t_intDrugHeight + m_IntAllContinueDrugsHeight
                            + m_intGridSize * item.m_IntHeightCellCount,
                            (int)m_IntGridSize * item.m_IntDescCellCount,
                            (int)m_IntGridSize))
                        {
                            m_mthShowAnaItemToolTip(i, item);

                            // There is no break here, so on Click every single drug under the
                            // pointer raises its own goods event.
                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                this.m_mthRaiseGoodsMouseEvent(item, enmOperateUseThing.SingleDrug, p_enmMouseEventType);
                            }
                        }
                    }

                    t_intIndx = 1;
                }

                #endregion 单次用药事件 end

                #region 补液
                // The supply-liquid band sits directly below the single-drug band and is
                // m_intSupplyLiquidHeight tall.
                if (p_intPosY >= t_intDrugHeight + m_IntAllContinueDrugsHeight
                    + m_intSingleDrugHeight
                    && p_intPosY < t_intDrugHeight
                    + m_IntAllContinueDrugsHeight
                    + m_intSingleDrugHeight
                    + m_intSupplyLiquidHeight)
                {
                    // The sub-row is measured from the top of the supply-liquid band in whole grid
                    // cells, the same way as for single drugs.
                    t_intTempIndex =
                        (int)(p_intPosY - t_intDrugHeight
                        - m_IntAllContinueDrugsHeight
                        - m_intSingleDrugHeight) / (int)m_intGridSize;

                    for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                    {
                        item = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];

                        float x;

                        if (m_objEmergencyRecord.Count > 0)
                        {
                            x = m_intDescWidth
                                + m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(item.m_IntMinutes));
                        }
                        else
                        {
                            x = m_intDescWidth
                                + m_fltGridSizePerMinute * (item.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }

                        // The hit rule is the same as for single drugs: matching sub-row, then a
                        // box m_IntDescCellCount cells wide and one cell high.
                        if (t_intTempIndex == item.m_IntHeightCellCount
                            && m_blnPointInRect(p_intPosX, p_intPosY, x
                            , t_intDrugHeight + m_IntAllContinueDrugsHeight
                            + m_intSingleDrugHeight + m_intGridSize * item.m_IntHeightCellCount
                            , (int)m_IntGridSize * item.m_IntDescCellCount,
                            (int)m_IntGridSize))
                        {
                            m_mthShowAnaItemToolTip(i, item);

                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                this.m_mthRaiseGoodsMouseEvent(item, enmOperateUseThing.SupplyLiquid, p_enmMouseEventType);
                            }
                        }
                    }

                    t_intIndx = 1;
                }
                #endregion

                #region 手术区域标题

                // The operation title uses the same rows as the events band, but in the
                // description column.
                if (p_intPosY >= t_intDrugHeight - m_intSpO2Height && p_intPosY < t_intDrugHeight
                    && p_intPosX >= 0 && p_intPosX < m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        // Click with no handler returns from the whole method. With a handler, the
                        // click is passed on and the later regions still run.
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnOperationTitle) == false)
                                return;

                            this.m_mthClickOnOperationTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            // MoveOn marks only the operation title as hovered, clears the other
                            // area flags, repaints and returns. All later region handling is
                            // skipped for this move.
                            m_intOperationAreaFlag = 1;

                            m_intContinueDrugTitleAreaFlag = -1;
                            m_intContinueDrugContentAreaFlag = -1;
                            m_intParamsZoneFlag = -1;
                            m_intSingleDrugTitleAreaFlag = -1;
                            m_intSupplyLiquidAreaFlag = -1;

                            this.Invalidate();

                            return;
                    }
                }
                else
                    m_intOperationAreaFlag = -1;

                #endregion 手术区域标题 end

                #region 连续用药区域标题

                // This title only covers x below m_intLeftDescWidth. The strip from there to
                // m_intDescWidth belongs to the per-row label test in the continuous-drug scan.
                if (p_intPosY >= t_intDrugHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight
                    && p_intPosX >= 0 && p_intPosX < m_intLeftDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnContinuesDrugTitleArea) == false)
                                return;

                            this.m_mthClickOnContinueDrugTitleArea(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            {
                                m_intContinueDrugTitleAreaFlag = 1;
                                m_intContinueDrugContentAreaFlag = -1;
                                m_intParamsZoneFlag = -1;
                                m_intSingleDrugTitleAreaFlag = -1;
                                m_intSupplyLiquidAreaFlag = -1;
                                m_intOperationAreaFlag = -1;

                                this.Invalidate();

                                return;
                            }
                    }
                }
                else
                    m_intContinueDrugTitleAreaFlag = -1;

                #endregion //连续用药区域标题

                #region 单次用药区域标题

                // The single-drug title is the description-column part of the single-drug band.
                // Hovering it clears the other area flags and returns.
                if (p_intPosY >= t_intDrugHeight + m_IntAllContinueDrugsHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight
                    + m_IntSingleDrugHeight && p_intPosX >= 0 && p_intPosX < m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSingleDrugTitle) == false)
                                return;

                            this.m_mthClickOnSingleDrugTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            {
                                m_intSingleDrugTitleAreaFlag = 1;

                                m_intContinueDrugTitleAreaFlag = -1;
                                m_intContinueDrugContentAreaFlag = -1;
                                m_intParamsZoneFlag = -1;
                                m_intSupplyLiquidAreaFlag = -1;
                                m_intOperationAreaFlag = -1;

                                this.Invalidate();

                                return;
                            }
                    }
                }
                else
                    m_intSingleDrugTitleAreaFlag = -1;

                #endregion //单次用药区域标题

                #region 补液区域标题

                // The supply-liquid title is the description-column part of the supply-liquid
                // band. It is handled the same way as the other titles.
                if (p_intPosY >= t_intDrugHeight + m_IntAllContinueDrugsHeight
                    + m_IntSingleDrugHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight
                    + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight
                    && p_intPosX >= 0 && p_intPosX < m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSupplyLiquidTitle) == false)
                                return;

                            this.m_mthClickOnSupplyLiquidTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            {
                                m_intSupplyLiquidAreaFlag = 1;

                                m_intSingleDrugTitleAreaFlag = -1;
                                m_intContinueDrugTitleAreaFlag = -1;
                                m_intContinueDrugContentAreaFlag = -1;
                                m_intParamsZoneFlag = -1;
                                m_intOperationAreaFlag = -1;

                                this.Invalidate();

                                return;
                            }
                    }
                }
                else
                    m_intSupplyLiquidAreaFlag = -1;

                #endregion //补液区域标题

                #region 连续用药

                // This region spans the full width, description column included. A missing handler
                // for Click, DoubleClick or MoveOn returns from the method.
                if (p_intPosY >= t_intDrugHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnGoods) == false)
                                return;

                            break;
                        case enmMouseEventType.DoubleClick:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnGoods) == false)
                                return;

                            break;
                        case enmMouseEventType.MoveOn:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnGoods) == false)
                                return;

                            break;
                    }

                    clsAnaContinueDrugInfo[] itemArray = null;
                    // The row index uses the per-row height. With m_intEachContinueDrugHeight 20
                    // and an offset of 45, it is row 2.
                    t_intTempIndex = (int)(p_intPosY - t_intDrugHeight) / (int)(m_intEachContinueDrugHeight);

                    // Only the row matching the index is scanned. An index past the last row finds
                    // nothing.
                    for (int i = 0; i < this.m_arlContinueDrugs.Count; i++)
                    {
                        if (i == t_intTempIndex)
                        {
                            // Each entry of m_arlContinueDrugs is itself an ArrayList holding the
                            // items of one row.
                            itemArray = (clsAnaContinueDrugInfo[])((ArrayList)m_arlContinueDrugs[i]).ToArray(typeof(clsAnaContinueDrugInfo));

                            for (int k = 0; k < itemArray.Length; k++)
                            {
                                float x;

                                if (m_objEmergencyRecord.Count > 0)
                                {
                                    x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(((clsAnaContinueDrugInfo)itemArray[k]).m_IntMinutes));
                                }
                                else
                                {
                                    x = m_intDescWidth + m_fltGridSizePerMinute * (((clsAnaContinueDrugInfo)itemArray[k]).m_IntMinutes + m_IntSpaceBetweenStartHour);
                                }

                                // The item box starts at the item's time x and is
                                // m_IntDescCellCount grid cells wide, spanning the full row
                                // height.
                                if (this.m_blnPointInRect(p_intPosX, p_intPosY, x, (int)t_intDrugHeight
                                    + m_intEachContinueDrugHeight * i, (int)m_IntGridSize
                                    * ((clsAnaContinueDrugInfo)itemArray[k]).m_IntDescCellCount,
                                    (int)m_intEachContinueDrugHeight))
                                {  //事件内容鼠标位置内

                                    // The tooltip helper is passed the row index i here, not the
                                    // item's position k within the row.
                                    this.m_mthShowAnaItemToolTip(i, (clsAnaPublicInfo)itemArray[k]);

                                    if (p_enmMouseEventType == enmMouseEventType.Click)
                                    {
                                        this.m_mthRaiseGoodsMouseEvent((clsAnaPublicInfo)itemArray[k], enmOperateUseThing.ContinueDrug, p_enmMouseEventType);
                                    }
                                }

                                // A Click in the label strip, which runs from m_intLeftDescWidth
                                // to m_intDescWidth, raises the event for the row's first
                                // item and stops. Because it is tested inside the item loop, an
                                // empty row raises nothing.
                                if (m_blnPointInRect(p_intPosX, p_intPosY, m_intLeftDescWidth, (int)t_intDrugHeight + (int)m_intEachContinueDrugHeight * i, (int)m_intDescWidth - m_intLeftDescWidth, (int)m_intEachContinueDrugHeight)
                                    && (p_enmMouseEventType == enmMouseEventType.Click))
                                {
                                    this.m_mthRaiseGoodsMouseEvent((clsAnaPublicInfo)itemArray[k], enmOperateUseThing.ContinueDrug, p_enmMouseEventType);
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion //连续用药 end

                // This block works out which continuous-drug row is hovered for the paint flags,
                // on any event type, once the gated section above has been passed.
                if (p_intPosY >= t_intDrugHeight
                    && p_intPosY < t_intDrugHeight + m_IntAllContinueDrugsHeight)
                {//鼠标在这个区域

                    if (this.m_arlContinueDrugs.Count == 0)
                        m_intContinueDrugContentAreaFlag = -1;//没有数据

                    // With exactly one row, row 0 is marked anywhere in the band. With no rows,
                    // the loop below runs zero times and the flag stays -1.
                    if (this.m_arlContinueDrugs.Count == 1)
                    {//只有一行
                        m_intContinueDrugContentAreaFlag = 0;
                        m_intSupplyLiquidAreaFlag = -1;
                        m_intSingleDrugTitleAreaFlag = -1;
                        m_intContinueDrugTitleAreaFlag = -1;
                        m_intParamsZoneFlag = -1;
                        m_intOperationAreaFlag = -1;
                    }
                    else
                    {
                        // With rows 20 px tall, a pointer 45 px below t_intDrugHeight matches i =
                        // 3, the range 40..60, and sets the flag to row 2.
                        for (int i = 1; i <= this.m_arlContinueDrugs.Count; i++)
                        {
                            if (p_intPosY >= t_intDrugHeight + (i - 1) * m_intEachContinueDrugHeight && p_intPosY < i * m_intEachContinueDrugHeight + t_intDrugHeight)
                            {
                                m_intContinueDrugContentAreaFlag = i - 1;
                                m_intSupplyLiquidAreaFlag = -1;
                                m_intSingleDrugTitleAreaFlag = -1;
                                m_intContinueDrugTitleAreaFlag = -1;
                                m_intParamsZoneFlag = -1;
                                m_intOperationAreaFlag = -1;
                            }
                        }
                    }
                }
                else
                    m_intContinueDrugContentAreaFlag = -1;

                #region 病人参数
                // This region runs from the top of the grid down to t_intDrugHeight, so it
                // includes the events band, and it only applies right of the description column.
                if (p_intPosY >= 22 + m_intFirstLineHeight && p_intPosY < t_intDrugHeight
                    && p_intPosX > m_intDescWidth)
                {
                    #region 判断鼠标动作
                    // Unlike the other gates, a missing handler here only skips the value scan. It
                    // does not return.
                    bool blnHasParamEvent = true;
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnParamValue) == false)
                                blnHasParamEvent = false;

                            break;
                        case enmMouseEventType.DoubleClick:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnParamValue) == false)
                                blnHasParamEvent = false;

                            break;
                        case enmMouseEventType.MoveOn:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnParamValue) == false)
                                blnHasParamEvent = false;

                            break;
                        case enmMouseEventType.DragMoveOver:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_DrugMoveOverOnParamValue) == false)
                                blnHasParamEvent = false;

                            break;
                    }
                    #endregion

                    if (blnHasParamEvent)
                    foreach (object key in _m_hasParams.Keys)
                    {
                        clsParamTypeInfo info = (clsParamTypeInfo)_m_hasParams[key];

                        // SpO2 and CVP values are skipped here because they are drawn elsewhere
                        // and have their own hit regions further down.
                        if (info.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                            continue;

                        if (info.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                            continue;

                        for (int i = 0; i < info.m_arlValueInfo.Count; i++)
                        {
                            clsParamValueInfo valueInfo = (clsParamValueInfo)info.m_arlValueInfo[i];

                            float xx = 0.0f;

                            if (m_objEmergencyRecord.Count > 0)
                            {
                                xx = m_intDescWidth + m_intGridSize * m_intGetGridIndex(valueInfo.m_dtmParamTime);
                            }
                            else
                            {
                                xx = m_intDescWidth + m_fltGridSizePerMinute * (valueInfo.m_intMinutes + m_IntSpaceBetweenStartHour);
                            }
                            // The hit area is a square of m_intParamValueSymbolSize around the
                            // plotted point. With a size of 8 and xx of 200, it spans x 196 to
                            // 204.
                            if (this.m_blnPointInRect(p_intPosX, p_intPosY, xx - m_intParamValueSymbolSize / 2, 22.0f + m_intFirstLineHeight + valueInfo.m_fltValueHeight - m_intParamValueSymbolSize / 2, m_intParamValueSymbolSize, m_intParamValueSymbolSize))
                            {//值区域鼠标位置区域
                                clsParamValueArg arg = new clsParamValueArg();
                                arg.m_dtmParamTime = valueInfo.m_dtmParamTime;
                                arg.m_dtmOperateTime = valueInfo.m_dtmOperateTime;
                                arg.m_fltValue = valueInfo.m_fltValue;
                                arg.m_objParamID = key;
                                arg.m_strParamString = info.m_strName_chs;

                                // Click, DoubleClick and MoveOn raise their event and return at
                                // the first hit value. DragMoveOver has no case, so the scan goes
                                // on.
                                switch (p_enmMouseEventType)
                                {
                                    case enmMouseEventType.Click:
                                        this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, arg);

                                        return;
                                    case enmMouseEventType.DoubleClick:
                                        this.m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, arg);

                                        return;
                                    case enmMouseEventType.MoveOn:
                                        string strMsg = "";
                                        strMsg = "时间：" + arg.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + arg.m_strParamString + "\r\n值：" + arg.m_fltValue;

                                        m_ttpTextInfo.SetToolTip(this, strMsg);

                                        this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, arg);

                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 抢救
                //抢救开始或结束时间
                if (m_objEmergencyRecord.Count > 0 && m_blnPointInRect(p_intPosX, p_intPosY, m_intDescWidth, 0, m_intWidth - m_intDescWidth, 22))
                {
                    // Emergency markers sit on the vertical middle of the 22-pixel header. Each
                    // hit box is 2 px either side of the marker in x and 3 px above or below it.
                    float y = 11;
                    foreach (clsEmergencyRecord emergency in m_objEmergencyRecord)
                    {
                        // Marker x uses the grid mapping only, because this region runs only when
                        // emergency records exist.
                        float x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(emergency.StartDate);

                        if (p_intPosX >= x - 2 && p_intPosX <= x + 2 && p_intPosY >= y - 3 && p_intPosY <= y + 3)
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                string strMsg = "";
                                strMsg = "抢救开始时间：" + emergency.StartDate.ToString("yyyy-MM-dd HH:mm:ss");
                                m_ttpTextInfo.SetToolTip(this, strMsg);
                                // A start-marker tooltip returns at once. An end-marker tooltip
                                // does not, so the loop and the later regions keep running.
                                return;
                            }
                        }

                        x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(emergency.EndDate);

                        if (p_intPosX >= x - 2 && p_intPosX <= x + 2 && p_intPosY >= y - 3 && p_intPosY <= y + 3)
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                string strMsg = "";
                                strMsg = "抢救结束时间：" + emergency.EndDate.ToString("yyyy-MM-dd HH:mm:ss");
                                m_ttpTextInfo.SetToolTip(this, strMsg);
                            }
                        }
                    }
                }
                #endregion


                #region SpO2病人参数值
                // The SpO2 value scan runs only inside the first band, right of the description
                // column.
                if (m_blnPointInRect(p_intPosX, p_intPosY, m_intDescWidth, 22, m_intWidth - m_intDescWidth, m_intFirstLineHeight))
                {
                    foreach (object key in _m_hasParams.Keys)
                    {
                        clsParamTypeInfo info = (clsParamTypeInfo)_m_hasParams[key];

                        if (info.m_strName_eng.Trim().ToLower() == c_strSpO2.Trim().ToLower())
                        {
                            for (int i = 0; i < info.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo valueInfo = (clsParamValueInfo)info.m_arlValueInfo[i];

                                float tmpFltValue = valueInfo.m_fltValue;

                                if (tmpFltValue > 100)
                                    tmpFltValue = 100;

                                if (tmpFltValue <= 80)
                                    tmpFltValue = 81;

                                // This is the same mapping as the drag preview. With
                                // m_intSpO2Height 40, a clamped value of 90 plots at 22 + 40 * 10
                                // / 20 = 42.
                                float y = 22 + m_intSpO2Height * (100 - tmpFltValue) / 20;
                                float x;

                                if (m_objEmergencyRecord.Count > 0)
                                {
                                    x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(valueInfo.m_dtmParamTime);
                                }
                                else
                                {
                                    x = m_intDescWidth + m_fltGridSizePerMinute * (valueInfo.m_intMinutes + m_IntSpaceBetweenStartHour);
                                }

                                // The hit box is 5 px wide and 7 px high, centred on the plotted
                                // point.
                                if (p_intPosX >= x - 2 && p_intPosX <= x + 2 && p_intPosY >= y - 3 && p_intPosY <= y + 3)
                                {
                                    clsParamValueArg arg = new clsParamValueArg();
                                    arg.m_dtmParamTime = valueInfo.m_dtmParamTime;
                                    arg.m_dtmOperateTime = valueInfo.m_dtmOperateTime;
                                    arg.m_fltValue = valueInfo.m_fltValue;
                                    arg.m_objParamID = key;
                                    arg.m_strParamString = info.m_strName_chs;
                                    switch (p_enmMouseEventType)
                                    {
                                        case enmMouseEventType.Click:
                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, arg);
                                            return;
                                        case enmMouseEventType.DoubleClick:
                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, arg);
                                            return;
                                        case enmMouseEventType.MoveOn:
                                            // Errors from building the tooltip or from the raised
                                            // handler are swallowed here, so a failing MoveOn
                                            // handler never reaches the outer log.
                                            try
                                            {
                                                string strMsg = "";
                                                strMsg = "时间：" + arg.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + arg.m_strParamString + "\r\n值：" + arg.m_fltValue;
                                                m_ttpTextInfo.SetToolTip(this, strMsg);

                                                this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, arg);
                                            }
                                            catch { }
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region SpO2 描述
                //处理 SpO2 描述 鼠标事件：点击、鼠标移动
                if (p_intPosX > 0 && p_intPosX < m_intDescWidth && p_intPosY > 22.0f && p_intPosY < 22.0f + m_intFirstLineHeight)
                {
                    // The SpO2 description cell is the first band inside the description column.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            {
                                if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSpO2Title) == true)
                                {
                                    // The drag base point is cleared before the click event is
                                    // raised.
                                    this.m_mthClearBaseDragMoveOverBasePiont();

                                    this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSpO2Title, this, new EventArgs());
                                }

                                break;
                            }
                        // Every non-Click type, including DoubleClick and DragMoveOver, counts as
                        // hovering the SpO2 title.
                        default:
                            {
                                m_blnMouseOnSpO2Title = true;

                                break;
                            }
                    }
                }
                else
                {
                    m_blnMouseOnSpO2Title = false;
                }
                #endregion

                #region 获取是否是在标题区域

                // Urine items are looked for in the last three grid rows. With 10 rows, that is
                // from the top of row 7 to the bottom of the grid.
                if (p_intPosY >= 22.0f + m_intFirstLineHeight + (m_IntGridRowsCount - 3) * m_IntGridSize &&
                    p_intPosY <= 22.0f + m_intFirstLineHeight + m_IntGridRowsCount * m_IntGridSize)
                {
                    for (int i = 0; i < m_arrUrine.Count; i++)
                    {
                        clsCollectionUrineItem urineItem = (clsCollectionUrineItem)m_arrUrine[i];

                        // Each urine item decides its own hit through m_blnHaveCursor. The scan
                        // stops at the first item that claims the pointer.
                        if (urineItem.m_blnHaveCursor(new PointF(p_intPosX, p_intPosY)))
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                m_mthMouseMoveOnUrine(urineItem);

                                m_mthShowUrineItemToolTip(urineItem);
                            }
                            else if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                m_mthMouseClickOnUrine(urineItem);
                            }

                            break;
                        }
                    }
                }

                // Aeration items are searched only when the pointer's y lies within m_rectAerate,
                // at any x. The first matching item wins.
                if (p_intPosY >= m_rectAerate.Top
                    && p_intPosY <= m_rectAerate.Bottom)
                {
                    for (int i = 0; i < m_arrAerate.Count; i++)
                    {
                        clsAnaCollectionAerateParam aerateItem = (clsAnaCollectionAerateParam)m_arrAerate[i];

                        if (aerateItem.m_blnHaveCursor(new PointF(p_intPosX, p_intPosY)))
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                m_mthMouseMoveOnAerate(aerateItem);
                                m_mthShowAerateItemToolTip(aerateItem);
                            }
                            else if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                m_mthMouseClickOnAerate(aerateItem);
                            }

                            break;
                        }
                    }
                }

                // CVP values are looked for in the last two grid rows. Their marks are drawn one
                // pixel below the bottom of m_rectUrine, not by value.
                if (p_intPosY >= 22.0f + m_intFirstLineHeight + (m_IntGridRowsCount - 2) * m_IntGridSize &&
                    p_intPosY <= 22.0f + m_intFirstLineHeight + m_IntGridRowsCount * m_IntGridSize)
                {
                    foreach (object key in _m_hasParams.Keys)
                    {
                        clsParamTypeInfo info = (clsParamTypeInfo)_m_hasParams[key];

                        if (info.m_strName_eng.Trim().ToLower() == "CVP".Trim().ToLower())
                        {
                            for (int i = 0; i < info.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo valueInfo = (clsParamValueInfo)info.m_arlValueInfo[i];

                                float y = m_rectUrine.Bottom + 1.0f;

                                float x;

                                if (m_objEmergencyRecord.Count > 0)
                                {
                                    x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(valueInfo.m_dtmParamTime) - m_intParamValueSymbolSize;
                                }
                                else
                                {
                                    x = m_intDescWidth + m_fltGridSizePerMinute * (valueInfo.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                                }

                                // The CVP box is 20 px wide and 10 px high, starting one symbol
                                // size left of the time x. With a symbol size of 8 and a time x of
                                // 300, it spans 292..312.
                                if (p_intPosX >= x && p_intPosX <= x + 20 && p_intPosY >= y && p_intPosY <= y + 10)
                                {
                                    clsParamValueArg arg = new clsParamValueArg();
                                    arg.m_dtmParamTime = valueInfo.m_dtmParamTime;
                                    arg.m_dtmOperateTime = valueInfo.m_dtmOperateTime;
                                    arg.m_fltValue = valueInfo.m_fltValue;
                                    arg.m_objParamID = key;
                                    arg.m_strParamString = info.m_strName_chs;

                                    switch (p_enmMouseEventType)
                                    {
                                        case enmMouseEventType.Click:
                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, arg);

                                            return;
                                        case enmMouseEventType.DoubleClick:
                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, arg);

                                            return;
                                        case enmMouseEventType.MoveOn:
                                            string strMsg = "";
                                            strMsg = "时间：" + arg.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + arg.m_strParamString + "\r\n值：" + arg.m_fltValue;
                                            m_ttpTextInfo.SetToolTip(this, strMsg);

                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, arg);

                                            return;
                                    }
                                }
                            }
                        }
                    }
                }

                // This covers the description column from the top of the first band to the bottom
                // of the grid, where the blood-out, urine and aeration titles and the sample list
                // live.
                if (p_intPosX > 0 && p_intPosX < m_intDescWidth
                    && p_intPosY > 22.0f && p_intPosY < 22.0f + m_intFirstLineHeight + m_intGridRowsCount * m_intGridSize)
                {
                    if (m_blnPointInRect(p_intPosX, p_intPosY, m_rectBloodOut.X, m_rectBloodOut.Y, m_rectBloodOut.Width, m_rectBloodOut.Height))
                    {
                        switch (p_enmMouseEventType)
                        {
                            // Click with a handler raises the event and returns. Without a handler
                            // it falls through to the sample-list click below.
                            case enmMouseEventType.Click:
                                {
                                    if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnBloodOut) == true)
                                    {
                                        this.m_mthClearBaseDragMoveOverBasePiont();

                                        this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnBloodOut, this, new EventArgs());

                                        return;
                                    }

                                    break;
                                }
                            default:
                                {
                                    m_blnMouseOnBloodOut = true;

                                    break;
                                }
                        }
                    }
                    else
                    {
                        m_blnMouseOnBloodOut = false;
                    }

                    if (m_blnPointInRect(p_intPosX, p_intPosY, m_rectUrine.X, m_rectUrine.Y, m_rectUrine.Width, m_rectUrine.Height))
                    {
                        switch (p_enmMouseEventType)
                        {
                            case enmMouseEventType.Click:
                                {
                                    if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnUrineTitle) == true)
                                    {
                                        this.m_mthClearBaseDragMoveOverBasePiont();

                                        this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnUrineTitle, this, new EventArgs());

                                        return;
                                    }

                                    break;
                                }
                            default:
                                {
                                    m_blnMouseOnUrineTitle = true;

                                    break;
                                }
                        }
                    }
                    else
                    {
                        m_blnMouseOnUrineTitle = false;
                    }

                    if (m_blnPointInRect(p_intPosX, p_intPosY, m_rectAerate.X, m_rectAerate.Y, m_rectAerate.Width, m_rectAerate.Height))
                    {
                        switch (p_enmMouseEventType)
                        {
                            case enmMouseEventType.Click:
                                {
                                    if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnAerateTitle) == true)
                                    {
                                        // The aeration title click passes along the last entry of
                                        // m_arrAerate when there is one. Otherwise it passes empty
                                        // EventArgs.
                                        clsAnaCollectionAerateParam objLast = null;

                                        if (m_arrAerate.Count > 0)
                                        {
                                            objLast = (clsAnaCollectionAerateParam)m_arrAerate[m_arrAerate.Count - 1];
                                        }
                                        this.m_mthClearBaseDragMoveOverBasePiont();

                                        if (objLast != null)
                                        {
                                            clsAerateArgs e = new clsAerateArgs();
                                            e.m_objAerateparam = objLast;

                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateTitle, this, e);
                                        }
                                        else
                                        {
                                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateTitle, this, new EventArgs());
                                        }

                                        return;
                                    }

                                    break;
                                }
                            default:
                                {
                                    m_blnMouseOnAerate = true;

                                    break;
                                }
                        }
                    }
                    else
                    {
                        m_blnMouseOnAerate = false;
                    }

                    // A Click inside this column always returns here, whether or not a handler
                    // exists, so the final repaint and flag update are skipped. The enter event
                    // fires on every move inside the column, not once.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSampleParamsList) == true)
                            {
                                this.m_mthClickOnSampleParamsListEvent(enmMouseEventType.Click);
                            }

                            return;
                        case enmMouseEventType.MoveOn:
                            if (this.m_blnIsHaveEvent(EnmCustomEventType.e_MoveEnterSampleParamsList))
                            {
                                this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveEnterSampleParamsList, this, new EventArgs());
                            }

                            break;
                    }
                }
                else
                {
                    // Leaving the column clears all three title hover flags together.
                    m_blnMouseOnAerate = false;
                    m_blnMouseOnUrineTitle = false;
                    m_blnMouseOnBloodOut = false;

                    // The leave event fires on every MoveOn outside the column, not only on the
                    // first move after leaving.
                    if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                        if (this.m_blnIsHaveEvent(EnmCustomEventType.e_MoveLeaveSampleParamsList))
                        {
                            this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveLeaveSampleParamsList, this, new EventArgs());
                        }
                }

                // Every call that reaches this point repaints. Inside the column, the parameter
                // zone is marked as hovered and the other area flags are cleared.
                if (p_intPosX > 0 && p_intPosX < m_intDescWidth
                    && p_intPosY > 22.0f && p_intPosY < 22.0f + m_intFirstLineHeight
                    + m_intGridRowsCount * m_intGridSize)
                {
                    this.Invalidate();

                    m_intParamsZoneFlag = 1;
                    m_intContinueDrugContentAreaFlag = -1;
                    m_intSupplyLiquidAreaFlag = -1;
                    m_intSingleDrugTitleAreaFlag = -1;
                    m_intContinueDrugTitleAreaFlag = -1;
                    m_intOperationAreaFlag = -1;
                }
                else
                {
                    this.Invalidate();
                    m_intParamsZoneFlag = -1;
                }
                #endregion

            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex, false);
            }
            finally
            {
                m_blnIsHandlingMouse = false;
            }

        }

    }
}
