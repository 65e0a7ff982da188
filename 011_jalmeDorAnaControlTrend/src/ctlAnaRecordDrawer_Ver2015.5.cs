/*
 * Routes one mouse position and event type to whichever part of the trend chart lies under it. The
 * chart is a stack of horizontal bands: the top time strip, the SpO2 line, the parameter grid, the
 * event band, the extend-monitor area, then continuous-drug, single-drug and supply-liquid bands.
 * A narrow description column on the left holds the titles. Each band is hit-tested in a fixed
 * order. Along the way the method may collect drag-over values, raise custom events, set tooltips,
 * or set the hover flags that select which title or row is highlighted. Many branches return
 * early, so the order of the checks decides which band wins. A guard field stops the method from
 * re-entering while it is already running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// Takes client coordinates and the kind of mouse action. Hit boxes are built from the same
        /// layout fields used for drawing: m_intDescWidth, m_intFirstLineHeight, grid sizes and
        /// band heights. Data points are placed horizontally in one of two ways. When emergency
        /// records exist, a grid index from m_intGetGridIndex is multiplied by m_intGridSize_X.
        /// Otherwise the minutes offset is scaled by m_fltGridSizePerMinute. Exceptions are logged
        /// and swallowed, so a faulty item never escapes into the WinForms event pump.
        /// </summary>
        private void m_mthHandleMouseEvent(int p_intPosX, int p_intPosY, enmMouseEventType p_enmMouseEventType)
        {
            // A call that arrives while another is still running is dropped rather than queued.
            // For example, a handler raised below might trigger another mouse callback.
            if (m_blnIsHandlingMouse == true)
            {
                return;
            }
            // Set before the try so the finally block clears it on every exit, including the many
            // early returns inside.
            m_blnIsHandlingMouse = true;
            try
            {

                //是否点击在时间轴
                if ((p_intPosY < 22) && p_intPosX >= 0 && p_intPosX < this.m_intDescWidth)
                {
                    // This region is the top 22-pixel strip above the description column. Every
                    // action here ends the method at the return below, so no other band is tested.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            // With nothing subscribed to e_ClickOnTimeTitle, the click is ignored;
                            // the finally block still clears the guard.
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnTimeTitle) == false) { return; }
                            m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnTimeTitle, this, null);
                            break;
                        case enmMouseEventType.MoveOn:
                            // Hovering only asks for a repaint, so the time-title cell can be
                            // redrawn.
                            this.Invalidate();
                            break;
                    }
                    // Double clicks and drags over this strip also stop here, without any effect.
                    return;
                }
                bool isHandle;
                int length, index;
                clsAnaPublicInfo itemInfo;
                int theY;

                //是否拖拽划过播药区
                if (
                    (p_intPosX > this.m_intDescWidth )
                    && (p_intPosX < this.m_intWidth)
                    && (p_intPosY > 0)
                    && (p_intPosY < (22 + (m_intFirstLineHeight) + this.m_intGridRowsCount * this.m_intGridSize_Y))
                    && p_enmMouseEventType == enmMouseEventType.DragMoveOver
                   )
                {
                    // Only runs for DragMoveOver inside the grid area right of the description
                    // column. It collects every parameter value whose symbol falls inside the
                    // current drag rectangle.
                    foreach (var objParamID in _m_hasParams.Keys)
                    {
                        var objParamType = (clsParamTypeInfo)_m_hasParams[objParamID];
                        // An empty m_lstDisplayedParamID list means every parameter is shown and
                        // tested. Otherwise only the listed IDs are tested.
                        if (m_lstDisplayedParamID.Count <= 0 || m_lstDisplayedParamID.Contains(objParamType.m_strParamID))
                        {
                            for (int i = 0; i < objParamType.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo objParamValueInfo = (clsParamValueInfo)objParamType.m_arlValueInfo[i];
                                bool blnIsMoveOn_Val = false;
                                float left;
                                // Emergency mode uses grid-index placement; the normal mode uses
                                // the minutes offset. The same two-way rule appears in every band
                                // below.
                                if (this.m_objEmergencyRecord.Count > 0)
                                {
                                    left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objParamValueInfo.m_dtmParamTime);
                                }
                                else
                                {
                                    // Example: m_intDescWidth 100, m_fltGridSizePerMinute 2,
                                    // m_intMinutes 30 and m_IntSpaceBetweenStartHour 15 give left
                                    // = 100 + 2 × 45 = 190.
                                    left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (objParamValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour));
                                }
                                // SpO2 values are drawn on their own scale in the first line
                                // rather than through m_fltValueHeight, so their y is recomputed
                                // here.
                                if (objParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower().Trim())
                                {
                                    float value = objParamValueInfo.m_fltValue;
                                    // The value is clamped into the 81–100 range before scaling. A
                                    // value above 100 becomes 100, and anything at or below 80
                                    // becomes 81.
                                    if (value > 100 - 0)
                                    {
                                        value = 100 - 0;
                                    }
                                    else if (value <= 100 - 20)
                                    {
                                        value = 100 - 20 + 1;
                                    }
                                    // Maps 100 to the top at y 22 and each point below 100 down by
                                    // m_intSpO2Height/20. With m_intSpO2Height 60, a value of 90
                                    // lands at 22 + 60 × 10/20 = 52. The drag rectangle is passed
                                    // as its base point plus size.
                                    blnIsMoveOn_Val = this.m_blnPointInRectParam(left,
                                        (22 +  m_intSpO2Height * (100 - 0 - value) / 20f),
                                         m_pntDrugMoveOverBasePoint.X, m_pntDrugMoveOverBasePoint.Y, m_sizDrugMoveOverRetangleArea.Width, m_sizDrugMoveOverRetangleArea.Height);
                                }
                                else
                                {
                                    // Other parameters are tested by the top-left corner of their
                                    // symbol square. Note that m_intParamValueSymbolSize / 2 is
                                    // integer division, so an odd size such as 7 shifts by 3.
                                    blnIsMoveOn_Val = this.m_blnPointInRectParam(left - m_intParamValueSymbolSize / 2,
                                        22 + m_intFirstLineHeight + objParamValueInfo.m_fltValueHeight - m_intParamValueSymbolSize / 2,
                                         m_pntDrugMoveOverBasePoint.X, m_pntDrugMoveOverBasePoint.Y, m_sizDrugMoveOverRetangleArea.Width, m_sizDrugMoveOverRetangleArea.Height);
                                }
                                if (blnIsMoveOn_Val == true)
                                {
                                    clsParamValueArg ValueArg = new clsParamValueArg();
                                    ValueArg.m_dtmParamTime = objParamValueInfo.m_dtmParamTime;
                                    ValueArg.m_dtmOperateTime = objParamValueInfo.m_dtmOperateTime;
                                    ValueArg.m_fltValue = objParamValueInfo.m_fltValue;
                                    ValueArg.m_objParamID = objParamID;
                                    ValueArg.m_strParamString = objParamType.m_strName_chs;
                                    // insert stays -1 unless an entry with the same parameter ID
                                    // and parameter time is already collected. This keeps repeated
                                    // drag-move events from adding the same point twice.
                                    int insert = -1;
                                    for (int j = 0; j < m_arlDrugMoveOverParams.Count; j++)
                                    {
                                        if (((clsParamValueArg)m_arlDrugMoveOverParams[j]).m_objParamID == ValueArg.m_objParamID &&
                                            ((clsParamValueArg)m_arlDrugMoveOverParams[j]).m_dtmParamTime == ValueArg.m_dtmParamTime)
                                        {
                                            insert = 1;
                                        }
                                    }
                                    if (insert < 0)
                                    {
                                        // The list only grows here; nothing in this method removes
                                        // entries. Dragging across the same point again therefore
                                        // adds nothing new.
                                        m_arlDrugMoveOverParams.Add(ValueArg);
                                    }
                                }
                            }
                        }
                    }
                }
                length = 0;
                index = 0;
                index = ((p_intPosY - 22) / this.m_intAnaEventImageGridSize);
                // Top of the event band, just below the SpO2 line and the parameter grid rows. The
                // index computed above is recalculated for each band that uses it.
                theY = 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount;

                //是否拖拉划过事件区
                if (p_intPosY >= theY && p_intPosY <= theY + this.m_intSpO2Height && p_intPosX >= this.m_intDescWidth)
                {
                    // A click, double click or hover with no subscriber for its event type ends
                    // the whole method here. In that case, none of the later bands are tested. A
                    // drag passes through unchecked.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnEvent) == false) { return; }
                            break;
                        case enmMouseEventType.DoubleClick:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnEvent) == false) { return; }
                            break;
                        case enmMouseEventType.MoveOn:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnEvent) == false) { return; }
                            break;
                    }
                    //事件参数遍历
                    for (int i = 0; i < m_arlEvents.Count; i++)
                    {
                        // The list holds clsAnaEventInfo items; they are read through the shared
                        // clsAnaPublicInfo type so the position fields can be used uniformly.
                        itemInfo = (clsAnaEventInfo)m_arlEvents[i];
                        float left;
                        if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                        {
                            left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes((double)itemInfo.m_IntMinutes));
                        }
                        else
                        {
                            left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (itemInfo.m_IntMinutes + m_IntSpaceBetweenStartHour));
                        }
                        // Stacked events are nudged right by 3 pixels per level. For example, an
                        // event with m_IntHeightCellCount 2 starts 6 pixels right of its time
                        // position.
                        left += itemInfo.m_IntHeightCellCount * 3;
                        // Each event's hit box is one event-image cell wide and spans the full
                        // event-band height.
                        if (m_blnPointInRect(p_intPosX, p_intPosY, left, theY, this.m_intAnaEventImageGridSize, this.m_intSpO2Height) == true)
                        {
                            //显示提示信息
                            m_mthShowAnaItemToolTip(i, itemInfo);
                            // A click raises the event for the first matching item and stops
                            // scanning. Hovering keeps scanning, so every overlapping item gets
                            // its tooltip call.
                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                //事件触发
                                m_mthRaiseEventMouseEvent((clsAnaEventInfo)itemInfo, p_enmMouseEventType);
                                break;
                            }
                        }
                    }
                    isHandle = true;
                }

                // Now the top of the continuous-drug band, below the event band and the
                // extend-monitor area. The single-drug and supply-liquid bands follow it. All
                // bands below are measured from this value.
                theY = 22 + m_intFirstLineHeight + m_intGridRowsCount * m_intGridSize_Y + m_intSpO2Height + m_IntExtendMonitorHeight;

                // The single-drug band sits directly under all continuous-drug rows.
                if (p_intPosY >= theY + m_IntAllContinueDrugsHeight && p_intPosY < theY + m_IntAllContinueDrugsHeight + this.m_intSingleDrugHeight)
                {
                    // Row within the single-drug band. For example, with m_intGridSize_Y 20, a
                    // pointer 45 pixels below the band top gives row 2.
                    index = (p_intPosY - theY - m_IntAllContinueDrugsHeight) / this.m_intGridSize_Y;
                    for (int i = 0; i < m_arlSingleDrug.Count; i++)
                    {
                        itemInfo = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];
                        float left;
                        if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                        {
                            left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes((double)itemInfo.m_IntMinutes));
                        }
                        else
                        {
                            left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (itemInfo.m_IntMinutes + m_IntSpaceBetweenStartHour));
                        }

                        // An item is hit only if it sits on the pointer's row. Its box is
                        // m_IntDescCellCount grid cells wide, starting at its time position.
                        if (index == itemInfo.m_IntHeightCellCount && this.m_blnPointInRect(p_intPosX, p_intPosY, left, theY + m_IntAllContinueDrugsHeight + m_intGridSize_Y * itemInfo.m_IntHeightCellCount, this.m_intGridSize_X * itemInfo.m_IntDescCellCount, this.m_intGridSize_Y) == true)
                        {
                            //显示提示信息
                            this.m_mthShowAnaItemToolTip(i, itemInfo);
                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                // Only a click raises the goods event; the break keeps one click
                                // to one item.
                                m_mthRaiseGoodsMouseEvent((clsAnaSingleDrugInfo)itemInfo, enmOperateUseThing.SingleDrug, p_enmMouseEventType);
                                break;
                            }
                        }
                    }
                    isHandle = true;

                }

                if (p_intPosY >= theY + m_IntAllContinueDrugsHeight + this.m_intSingleDrugHeight && p_intPosY < theY + m_IntAllContinueDrugsHeight + this.m_intSingleDrugHeight + this.m_intSupplyLiquidHeight)
                {
                    // Same row arithmetic as the single-drug band, offset by the single-drug band
                    // height.
                    index = (p_intPosY - theY - m_IntAllContinueDrugsHeight - this.m_intSingleDrugHeight) / this.m_intGridSize_Y;
                    for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                    {
                        itemInfo = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                        float left;
                        if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                        {
                            left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes((double)itemInfo.m_IntMinutes));
                        }
                        else
                        {
                            left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (itemInfo.m_IntMinutes + m_IntSpaceBetweenStartHour));
                        }
                        // Matches by row and by a box m_IntDescCellCount cells wide, exactly as
                        // for single drugs.
                        if (index == itemInfo.m_IntHeightCellCount && this.m_blnPointInRect(p_intPosX, p_intPosY, left, theY + m_IntAllContinueDrugsHeight + this.m_intSingleDrugHeight + m_intGridSize_Y * itemInfo.m_IntHeightCellCount, this.m_intGridSize_X * itemInfo.m_IntDescCellCount, this.m_intGridSize_Y) == true)
                        {
                            //显示提示信息
                            this.m_mthShowAnaItemToolTip(i, itemInfo);
                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                m_mthRaiseGoodsMouseEvent((clsAnaSupplyLiquidInfo)itemInfo, enmOperateUseThing.SupplyLiquid, p_enmMouseEventType);
                                break;
                            }
                        }
                    }
                    isHandle = true;
                }
                // These are the rows of the event band, but inside the description column to its
                // left. They act as the operation title cell.
                if (p_intPosY >=  (theY - this.m_intSpO2Height - m_IntExtendMonitorHeight) && p_intPosY < theY - this.m_IntExtendMonitorHeight && p_intPosX >= 0 && p_intPosX < this.m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnOperationTitle) == false) { return; }
                            // A click reaches the operation-title handler only when
                            // e_ClickOnOperationTitle has a subscriber; otherwise the method
                            // returns.
                            m_mthClickOnOperationTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            // Hovering makes this title the only highlighted area. It clears the
                            // other area flags, then repaints and returns.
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
                {
                    // The flag is cleared only when the pointer is outside the title. A double
                    // click or drag inside leaves it unchanged.
                    m_intOperationAreaFlag = -1;
                }
                // Uses the stored m_rectExtendMonitorTitle bounds instead of arithmetic on the
                // band heights.
                if (p_intPosY >= this.m_rectExtendMonitorTitle.Top && p_intPosY < this.m_rectExtendMonitorTitle.Bottom && p_intPosX >= this.m_rectExtendMonitorTitle.Left && p_intPosX < this.m_rectExtendMonitorTitle.Right)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnExtendMonitorTitle) == false) { return; }
                            // The drag base point is cleared before the event is raised, so
                            // handlers see no stale drag state.
                            m_mthClearBaseDragMoveOverBasePiont();
                            m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnExtendMonitorTitle, this, new EventArgs());
                            break;
                        case enmMouseEventType.MoveOn:
                            m_intOperationAreaFlag = -1;
                            m_intContinueDrugTitleAreaFlag = -1;
                            m_intContinueDrugContentAreaFlag = -1;
                            m_intParamsZoneFlag = -1;
                            m_intSingleDrugTitleAreaFlag = -1;
                            m_intSupplyLiquidAreaFlag = -1;
                            // Unlike the other title branches, this one also clears
                            // m_intOperationAreaFlag.
                            m_intExtendMonitorAreaFlag = 1;//ExtendMonitor title matching
                            this.Invalidate();
                            return;
                    }
                }
                else
                {
                    m_intExtendMonitorAreaFlag = -1;
                }
                // The continuous-drug title only spans up to m_intLeftDescWidth. The strip from
                // there to m_intDescWidth is handled further down as per-row name cells.
                if (p_intPosY >= theY && p_intPosY < theY + m_IntAllContinueDrugsHeight && p_intPosX >= 0 && p_intPosX < this.m_intLeftDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnContinuesDrugTitleArea) == false) { return; }
                            // Click handling goes through m_mthClickOnContinueDrugTitleArea, and
                            // only when the matching event has a subscriber.
                            m_mthClickOnContinueDrugTitleArea(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            m_intContinueDrugTitleAreaFlag = 1;
                            m_intContinueDrugContentAreaFlag = -1;
                            m_intParamsZoneFlag = -1;
                            m_intSingleDrugTitleAreaFlag = -1;
                            m_intSupplyLiquidAreaFlag = -1;
                            m_intOperationAreaFlag = -1;
                            m_intExtendMonitorAreaFlag = -1;
                            this.Invalidate();
                            return;
                    }
                }
                else
                {
                    m_intContinueDrugTitleAreaFlag = -1;
                }
                // The single-drug title spans the full description column across the single-drug
                // band.
                if (p_intPosY >= (theY + m_IntAllContinueDrugsHeight) && p_intPosY < (theY + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight) && p_intPosX >= 0 && p_intPosX < this.m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSingleDrugTitle) == false) { return; }
                            m_mthClickOnSingleDrugTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            m_intSingleDrugTitleAreaFlag = 1;
                            m_intContinueDrugTitleAreaFlag = -1;
                            m_intContinueDrugContentAreaFlag = -1;
                            m_intParamsZoneFlag = -1;
                            m_intSupplyLiquidAreaFlag = -1;
                            m_intOperationAreaFlag = -1;
                            m_intExtendMonitorAreaFlag = -1;
                            this.Invalidate();
                            return;
                    }
                }
                else
                {
                    m_intSingleDrugTitleAreaFlag = -1;
                }
                // The supply-liquid title covers the description column across the supply-liquid
                // band.
                if (p_intPosY >= (theY + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight) && p_intPosY < (theY + m_IntAllContinueDrugsHeight + (m_IntSingleDrugHeight + m_IntSupplyLiquidHeight)) && p_intPosX >= 0 && p_intPosX < this.m_intDescWidth)
                {
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSupplyLiquidTitle) == false) { return; }
                            m_mthClickOnSupplyLiquidTitle(enmMouseEventType.Click);
                            break;
                        case enmMouseEventType.MoveOn:
                            m_intSupplyLiquidAreaFlag = 1;
                            m_intSingleDrugTitleAreaFlag = -1;
                            m_intContinueDrugTitleAreaFlag = -1;
                            m_intContinueDrugContentAreaFlag = -1;
                            m_intParamsZoneFlag = -1;
                            m_intOperationAreaFlag = -1;
                            m_intExtendMonitorAreaFlag = -1;
                            this.Invalidate();
                            return;
                    }
                }
                else
                {
                    m_intSupplyLiquidAreaFlag = -1;
                }
                //判断是否匹配药品区
                if (p_intPosY >= theY && p_intPosY < theY + m_IntAllContinueDrugsHeight)
                {
                    // Missing subscribers end the method here. That skips the content-row flag
                    // update below as well as all later bands.
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnGoods) == false) { return; }
                            break;
                        case enmMouseEventType.DoubleClick:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnGoods) == false) { return; }
                            break;
                        case enmMouseEventType.MoveOn:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnGoods) == false) { return; }
                            break;
                    }
                    //行数判断
                    clsAnaContinueDrugInfo[] aryContinueDrugInfo = null;
                    // Continuous drugs have a fixed row height. For example, with
                    // m_intEachContinueDrugHeight 20 and y = theY + 45, the index is 2.
                    index = (p_intPosY - theY) / this.m_intEachContinueDrugHeight;
                    for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                    {
                        // Only the row under the pointer is examined; the loop just locates it in
                        // the outer list.
                        if (i == index)
                        {
                            // Each outer entry is an ArrayList of the drugs drawn on one row,
                            // copied to a typed array for indexing.
                            aryContinueDrugInfo = (clsAnaContinueDrugInfo[])((ArrayList)m_arlContinueDrugs[i]).ToArray(typeof(clsAnaContinueDrugInfo));
                            for (int j = 0; j < aryContinueDrugInfo.Length; j++)
                            {
                                //药名
                                float left;
                                if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                                {
                                    left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes((double)aryContinueDrugInfo[j].m_IntMinutes));
                                }
                                else
                                {
                                    left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (aryContinueDrugInfo[j].m_IntMinutes + m_IntSpaceBetweenStartHour));
                                }
                                // This is the drug's bar on the timeline, starting at its time
                                // position and m_IntDescCellCount grid cells wide.
                                if (this.m_blnPointInRect(p_intPosX, p_intPosY, left, theY + (m_intEachContinueDrugHeight * i), this.m_intGridSize_X * aryContinueDrugInfo[j].m_IntDescCellCount, m_intEachContinueDrugHeight) == true)
                                {
                                    this.m_mthShowAnaItemToolTip(i, aryContinueDrugInfo[j]);
                                    // There is no break after a timeline hit, so later drugs in
                                    // the same row are still tested during a click.
                                    if (p_enmMouseEventType == enmMouseEventType.Click)
                                        m_mthRaiseGoodsMouseEvent((clsAnaContinueDrugInfo)aryContinueDrugInfo[j], enmOperateUseThing.ContinueDrug, p_enmMouseEventType);
                                }

                                // This box is the row's name cell between m_intLeftDescWidth and
                                // m_intDescWidth. It does not depend on j, so a click there always
                                // matches at j = 0. That raises the event for the row's first drug
                                // and stops.
                                if (this.m_blnPointInRect(p_intPosX, p_intPosY, m_intLeftDescWidth, theY + (m_intEachContinueDrugHeight * i), m_intDescWidth - m_intLeftDescWidth, m_intEachContinueDrugHeight) == true && p_enmMouseEventType == enmMouseEventType.Click)
                                {
                                    m_mthRaiseGoodsMouseEvent((clsAnaContinueDrugInfo)aryContinueDrugInfo[j], enmOperateUseThing.ContinueDrug, p_enmMouseEventType);
                                    break;
                                }
                            }
                        }
                    }
                }

                //判断是否位于continueDrug区
                if (p_intPosY >= theY && p_intPosY < (theY + m_IntAllContinueDrugsHeight))
                {
                    // This flag holds the highlighted continuous-drug row index, or -1 for none.
                    if (m_arlContinueDrugs.Count == 0)
                    {
                        m_intContinueDrugContentAreaFlag = -1;
                    }
                    else if (m_arlContinueDrugs.Count == 1)
                    {
                        // With a single row, the whole band highlights row 0, wherever the pointer
                        // is inside it.
                        m_intContinueDrugContentAreaFlag = 0;
                        m_intSupplyLiquidAreaFlag = -1;
                        m_intSingleDrugTitleAreaFlag = -1;
                        m_intContinueDrugTitleAreaFlag = -1;
                        m_intParamsZoneFlag = -1;
                        m_intOperationAreaFlag = -1;
                        m_intExtendMonitorAreaFlag = -1;
                    }
                    else
                    {
                        // For example, with m_intEachContinueDrugHeight 20 and y = theY + 45, the
                        // range [40, 60) matches at j = 3, so row 2 is flagged. Below the last
                        // row, no range matches and the flag keeps its previous value.
                        for (int j = 1; j <= m_arlContinueDrugs.Count; j++)
                        {
                            if (p_intPosY >= (theY + (j - 1) * this.m_intEachContinueDrugHeight) && p_intPosY < (theY + j * this.m_intEachContinueDrugHeight))
                            {
                                m_intContinueDrugContentAreaFlag = j - 1;
                                m_intSupplyLiquidAreaFlag = -1;
                                m_intSingleDrugTitleAreaFlag = -1;
                                m_intContinueDrugTitleAreaFlag = -1;
                                m_intParamsZoneFlag = -1;
                                m_intOperationAreaFlag = -1;
                                m_intExtendMonitorAreaFlag = -1;
                            }
                        }
                    }
                }
                else
                {
                    m_intContinueDrugContentAreaFlag = -1;
                }
                //move on参数
                if (p_intPosY >= 22 + m_intFirstLineHeight && p_intPosY < theY && p_intPosX > this.m_intDescWidth)
                {
                    // Here a missing subscriber only disables the parameter scan. The method still
                    // goes on to the emergency, SpO2, urine, aerate, CVP and title checks.
                    bool blnHasParamEvent = true;
                    switch (p_enmMouseEventType)
                    {
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnParamValue) == false) { blnHasParamEvent = false; }
                            break;
                        case enmMouseEventType.DoubleClick:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_DoubleClickOnParamValue) == false) { blnHasParamEvent = false; }
                            break;
                        case enmMouseEventType.MoveOn:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnParamValue) == false) { blnHasParamEvent = false; }
                            break;
                        case enmMouseEventType.DragMoveOver:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_DrugMoveOverOnParamValue) == false) { blnHasParamEvent = false; }
                            break;
                    }
                    //遍历判断体温点
                    if (blnHasParamEvent)
                    foreach (var objParamID in this._m_hasParams.Keys)
                    {
                        clsParamTypeInfo objParamType = (clsParamTypeInfo)_m_hasParams[objParamID];
                        // SpO2 and CVP are skipped here because they are drawn and tested in their
                        // own sections below.
                        if (objParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower() || objParamType.m_strName_eng.Trim().ToLower() == "CVP".ToLower()) { continue; }
                        for (int i = 0; i < objParamType.m_arlValueInfo.Count; i++)
                        {
                            clsParamValueInfo objParamValueInfo = (clsParamValueInfo)objParamType.m_arlValueInfo[i];
                            float left;
                            if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                            {
                                left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objParamValueInfo.m_dtmParamTime);
                            }
                            else
                            {
                                left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (objParamValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour));
                            }
                            // The hit box is the symbol square, centred on the value's plotted
                            // point.
                            if (this.m_blnPointInRect(p_intPosX, p_intPosY, left - m_intParamValueSymbolSize / 2, 22 + m_intFirstLineHeight + objParamValueInfo.m_fltValueHeight - m_intParamValueSymbolSize / 2, m_intParamValueSymbolSize, m_intParamValueSymbolSize))
                            {
                                //参数param id 和 value
                                clsParamValueArg objArgs = new clsParamValueArg();
                                objArgs.m_dtmParamTime = objParamValueInfo.m_dtmParamTime;
                                objArgs.m_dtmOperateTime = objParamValueInfo.m_dtmOperateTime;
                                objArgs.m_fltValue = objParamValueInfo.m_fltValue;
                                objArgs.m_objParamID = objParamID;
                                objArgs.m_strParamString = objParamType.m_strName_chs;
                                // A drag has no case here, so a hit during a drag changes nothing,
                                // and the scan continues.
                                switch (p_enmMouseEventType)
                                {
                                    case enmMouseEventType.Click:
                                        m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, objArgs);
                                        return;
                                    case enmMouseEventType.DoubleClick:
                                        m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, objArgs);
                                        return;
                                    case enmMouseEventType.MoveOn:
                                        string strParamInfo = "";
                                        // The tooltip shows the parameter time, Chinese name and
                                        // value on three lines.
                                        strParamInfo = "时间：" + objArgs.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + objArgs.m_strParamString + "\r\n值：" + objArgs.m_fltValue;
                                        this.m_ttpTextInfo.SetToolTip(this, strParamInfo);
                                        m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, objArgs);
                                        return;
                                }
                            }
                        }
                    }
                }

                //是否划过急救时间分割点
                if (this.m_objEmergencyRecord.Count > 0 && m_blnPointInRect(p_intPosX, p_intPosY, this.m_intDescWidth, 0, (m_intWidth - m_intDescWidth), 22))
                {
                    // Markers sit at the vertical middle of the 22-pixel top strip; only hover is
                    // handled.
                    float top = 11;
                    float left;
                    foreach (clsEmergencyRecord objEmergencyRecord in this.m_objEmergencyRecord)
                    {
                        left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objEmergencyRecord.StartDate);
                        // The start marker answers within 2 pixels horizontally and 3 vertically
                        // of its point, and ends the method.
                        if (p_intPosX >= left - 2 && p_intPosX <= left + 2 && p_intPosY >= top - 3 && p_intPosY <= top + 3 && p_enmMouseEventType == enmMouseEventType.MoveOn)
                        {
                            string strParamInfo = "";
                            strParamInfo = "抢救开始时间：" + objEmergencyRecord.StartDate.ToString("yyyy-MM-dd HH:mm:ss");
                            this.m_ttpTextInfo.SetToolTip(this, strParamInfo);
                            return;
                        }

                        // The end marker sets its tooltip but does not return. Later records are
                        // still checked and the method carries on to the following sections.
                        left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objEmergencyRecord.EndDate);
                        if (p_intPosX >= left - 2 && p_intPosX <= left + 2 && p_intPosY >= top - 3 && p_intPosY <= top + 3 && p_enmMouseEventType == enmMouseEventType.MoveOn)
                        {
                            string strParamInfo = "";
                            strParamInfo = "抢救结束时间：" + objEmergencyRecord.EndDate.ToString("yyyy-MM-dd HH:mm:ss");
                            this.m_ttpTextInfo.SetToolTip(this, strParamInfo);
                        }
                    }
                }
                /////////////SPO2区////////////////
                if (m_blnPointInRect(p_intPosX, p_intPosY, this.m_intDescWidth, 22, (m_intWidth - m_intDescWidth), m_intFirstLineHeight))
                {
                    // Covers the first line right of the description column, where only SpO2
                    // values are plotted.
                    foreach (var objParamID in this._m_hasParams.Keys)
                    {
                        clsParamTypeInfo objParamType = (clsParamTypeInfo)_m_hasParams[objParamID];
                        if (objParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.Trim().ToLower())
                        {
                            for (int i = 0; i < objParamType.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo objParamValueInfo = (clsParamValueInfo)objParamType.m_arlValueInfo[i];
                                float value = objParamValueInfo.m_fltValue;
                                // Same 81–100 clamp as in the drag test, so the hover point
                                // matches where the value is drawn.
                                if (value > 100 - 0)
                                {
                                    value = 100 - 0;
                                }
                                else if (value <= 100 - 20)
                                {
                                    value = 100 - 20 + 1;
                                }
                                // For example, with m_intSpO2Height 60, a value of 95 gives 22 +
                                // 60 × 5/20 = 37. A value of 70 is clamped to 81 and gives 22 + 60
                                // × 19/20 = 79.
                                float top = 22 + m_intSpO2Height * (100 - 0 - value) / 20;
                                float left;
                                if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                                {
                                    left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objParamValueInfo.m_dtmParamTime);
                                }
                                else
                                {
                                    left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (objParamValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour));
                                }
                                // SpO2 points use a fixed box of ±2 pixels across and ±3 down, not
                                // the symbol size.
                                if (p_intPosX >= (left - 2) && p_intPosX <= (left + 2) && p_intPosY >= top - 3 && p_intPosY <= (top + 3))
                                {
                                    //参数param id 和 value
                                    clsParamValueArg objArgs = new clsParamValueArg();
                                    objArgs.m_dtmParamTime = objParamValueInfo.m_dtmParamTime;
                                    objArgs.m_dtmOperateTime = objParamValueInfo.m_dtmOperateTime;
                                    objArgs.m_fltValue = objParamValueInfo.m_fltValue;
                                    objArgs.m_objParamID = objParamID;
                                    objArgs.m_strParamString = objParamType.m_strName_chs;
                                    switch (p_enmMouseEventType)
                                    {
                                        case enmMouseEventType.Click:
                                            m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, objArgs);
                                            return;
                                        case enmMouseEventType.DoubleClick:
                                            m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, objArgs);
                                            return;
                                        case enmMouseEventType.MoveOn:
                                            // Any failure while building the tooltip or running
                                            // the hover handlers is swallowed here, and the method
                                            // still returns normally.
                                            try
                                            {
                                                string strParamInfo = "";
                                                strParamInfo = "时间：" + objArgs.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + objArgs.m_strParamString + "\r\n值：" + objArgs.m_fltValue;
                                                this.m_ttpTextInfo.SetToolTip(this, strParamInfo);

                                                this.m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, objArgs);
                                            }
                                            catch { }
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }

                //SpO2标题
                if (p_intPosX > 0 && p_intPosX < m_intDescWidth && p_intPosY > 22 && p_intPosY < 22 + m_intFirstLineHeight)
                {
                    // A click on the SpO2 title fires its event only with a subscriber, after
                    // clearing the drag base point.
                    if (p_enmMouseEventType == enmMouseEventType.Click)
                    {
                        if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSpO2Title) == true)
                        {
                            m_mthClearBaseDragMoveOverBasePiont();
                            m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSpO2Title, this, new EventArgs());
                        }
                    }
                    else
                    {
                        // Any action other than a click, including a double click or drag, marks
                        // the SpO2 title as hovered.
                        m_blnMouseOnSpO2Title = true;
                    }
                }
                else
                {
                    m_blnMouseOnSpO2Title = false;
                }

                #region 入量区
                //尿量
                if (p_intPosY >= 22 + m_intFirstLineHeight + (m_IntGridRowsCount - 3) * this.m_intGridSize_Y && p_intPosY <= 22 + m_intFirstLineHeight + this.m_IntGridRowsCount * this.m_intGridSize_Y)
                {
                    //计算相交的尿量
                    for (int i = 0; i < m_arrUrine.Count; i++)
                    {
                        // Urine items live in the last three grid rows. Each item tests its own
                        // shape through m_blnHaveCursor, and only the first item hit is handled.
                        clsCollectionUrineItem objUrineItem = (clsCollectionUrineItem)m_arrUrine[i];
                        if (objUrineItem.m_blnHaveCursor(new System.Drawing.PointF(p_intPosX, p_intPosY)) == true)
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                //鼠标经过
                                m_mthMouseMoveOnUrine(objUrineItem);
                                //提示框
                                m_mthShowUrineItemToolTip(objUrineItem);
                            }
                            else
                            {
                                // A double click or drag on an item stops the scan without any
                                // action.
                                if (p_enmMouseEventType != enmMouseEventType.Click)
                                {
                                    break;
                                }
                                //鼠标点击
                                m_mthMouseClickOnUrine(objUrineItem);
                            }
                            break;
                        }
                    }
                }
                //遍历麻醉参数，给出相交的参数
                if (this.m_blnIsUseAerate == true && p_intPosY >= this.m_rectAerate.Top && p_intPosY <= this.m_rectAerate.Bottom)
                {
                    // Aerate items are tested only while aerate display is on and y is within
                    // m_rectAerate. Like urine items, only the first hit is handled.
                    for (int i = 0; i < m_arrAerate.Count; i++)
                    {
                        clsAnaCollectionAerateParam objAerateParam = (clsAnaCollectionAerateParam)m_arrAerate[i];
                        if (objAerateParam.m_blnHaveCursor(new System.Drawing.PointF(p_intPosX, p_intPosY)) == true)
                        {
                            if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                            {
                                //鼠标经过
                                m_mthMouseMoveOnAerate(objAerateParam);
                                //提示框
                                m_mthShowAerateItemToolTip(objAerateParam);
                            }
                            else
                            {
                                if (p_enmMouseEventType != enmMouseEventType.Click)
                                {
                                    break;
                                }
                                //鼠标点击
                                m_mthMouseClickOnAerate(objAerateParam);
                            }
                            break;
                        }
                    }
                }
                //CVP
                if (p_intPosY >= 22 + m_intFirstLineHeight + (m_IntGridRowsCount - 2) * this.m_intGridSize_Y && p_intPosY <= 22 + m_intFirstLineHeight + this.m_IntGridRowsCount * this.m_intGridSize_Y)
                {
                    // CVP values are looked for within the last two grid rows.
                    foreach (var objParamID in this._m_hasParams.Keys)
                    {
                        clsParamTypeInfo objParamType = (clsParamTypeInfo)_m_hasParams[objParamID];
                        if (objParamType.m_strName_eng.Trim().ToLower() == "CVP".Trim().ToLower())
                        {
                            for (int i = 0; i < objParamType.m_arlValueInfo.Count; i++)
                            {
                                clsParamValueInfo objParamValueInfo = (clsParamValueInfo)objParamType.m_arlValueInfo[i];
                                // CVP marks sit in a fixed strip just below the urine rectangle,
                                // regardless of their value.
                                float top = this.m_rectUrine.Bottom + 1;
                                float left;
                                if (this.m_objEmergencyRecord.Count > 0) //Emergency 统一标尺为5分钟
                                {
                                    // The box begins one symbol width left of the time position.
                                    left = this.m_intDescWidth + this.m_intGridSize_X * m_intGetGridIndex(objParamValueInfo.m_dtmParamTime) - m_intParamValueSymbolSize;
                                }
                                else
                                {
                                    left = (float)(this.m_intDescWidth + m_fltGridSizePerMinute * (objParamValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize);
                                }
                                // The CVP hit box is 20 pixels wide and 10 tall from that corner.
                                if (p_intPosX >= left && p_intPosX <= left + 20 && p_intPosY >= top && p_intPosY <= (top + 10))
                                {
                                    //参数param id 和 value
                                    clsParamValueArg objArgs = new clsParamValueArg();
                                    objArgs.m_dtmParamTime = objParamValueInfo.m_dtmParamTime;
                                    objArgs.m_dtmOperateTime = objParamValueInfo.m_dtmOperateTime;
                                    objArgs.m_fltValue = objParamValueInfo.m_fltValue;
                                    objArgs.m_objParamID = objParamID;
                                    objArgs.m_strParamString = objParamType.m_strName_chs;
                                    switch (p_enmMouseEventType)
                                    {
                                        case enmMouseEventType.Click:
                                            m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnParamValue, this, objArgs);
                                            return;
                                        case enmMouseEventType.DoubleClick:
                                            m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnParamValue, this, objArgs);
                                            return;
                                        case enmMouseEventType.MoveOn:
                                            string strParamInfo = "";
                                            strParamInfo = "时间：" + objArgs.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n参数：" + objArgs.m_strParamString + "\r\n值：" + objArgs.m_fltValue;
                                            this.m_ttpTextInfo.SetToolTip(this, strParamInfo);
                                            m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnParamValue, this, objArgs);
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }
                // This is the description column beside the grid, from y = 22 to 22 + the first
                // line + rows × m_intGridSize_Y. It holds the blood-out, urine, aerate and
                // blood-gas titles.
                if (p_intPosX > 0 && p_intPosX < this.m_intDescWidth && p_intPosY > 22 && p_intPosY < 22 + m_intFirstLineHeight + this.m_intGridRowsCount * m_intGridSize_Y)
                {
                    // The blood-out title is tested against its stored rectangle.
                    if (m_blnPointInRect(p_intPosX, p_intPosY, this.m_rectBloodOut.X, this.m_rectBloodOut.Y, this.m_rectBloodOut.Width, this.m_rectBloodOut.Height))
                    {
                        // A click with a subscriber fires the event and returns. Without a
                        // subscriber, it falls through to the sample-list click below.
                        if (p_enmMouseEventType == enmMouseEventType.Click)
                        {
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnBloodOut) == true)
                            {
                                m_mthClearBaseDragMoveOverBasePiont();
                                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnBloodOut, this, new System.EventArgs());
                                return;
                            }
                        }
                        else
                        {
                            // Non-click actions mark the title as hovered; leaving the rectangle
                            // clears the mark.
                            m_blnMouseOnBloodOut = true;
                        }
                    }
                    else
                    {
                        m_blnMouseOnBloodOut = false;
                    }
                    // The urine title follows the same click-or-hover pattern as blood out.
                    if (m_blnPointInRect(p_intPosX, p_intPosY, this.m_rectUrine.X, this.m_rectUrine.Y, this.m_rectUrine.Width, this.m_rectUrine.Height))
                    {
                        if (p_enmMouseEventType == enmMouseEventType.Click)
                        {
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnUrineTitle) == true)
                            {
                                m_mthClearBaseDragMoveOverBasePiont();
                                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnUrineTitle, this, new System.EventArgs());
                                return;
                            }
                        }
                        else
                        {
                            m_blnMouseOnUrineTitle = true;
                        }
                    }
                    else
                    {
                        m_blnMouseOnUrineTitle = false;
                    }
                    // The aerate title exists only when aerate display is on, so its hover flag is
                    // left untouched otherwise.
                    if (this.m_blnIsUseAerate == true)
                    {
                        if (m_blnPointInRect(p_intPosX, p_intPosY, this.m_rectAerate.X, this.m_rectAerate.Y, this.m_rectAerate.Width, this.m_rectAerate.Height))
                        {
                            if (p_enmMouseEventType == enmMouseEventType.Click)
                            {
                                if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnAerateTitle) == true)
                                {
                                    clsAnaCollectionAerateParam obj = null;
                                    if (m_arrAerate.Count > 0)
                                    {
                                        // The click carries the last aerate parameter in the list.
                                        // With an empty list, a plain EventArgs is sent instead.
                                        obj = (clsAnaCollectionAerateParam)m_arrAerate[m_arrAerate.Count - 1];
                                    }

                                    m_mthClearBaseDragMoveOverBasePiont();
                                    if (obj != null)
                                    {
                                        jalmeDor.Ana.ValueObject.clsAerateArgs objAerateEventArgs = new clsAerateArgs();
                                        objAerateEventArgs.m_objAerateparam = obj; //当前参数数值供调用者进一步处理
                                        m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateTitle, this, objAerateEventArgs);
                                    }
                                    else
                                    {
                                        m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateTitle, this, new System.EventArgs());
                                    }
                                    return;
                                }
                            }
                            else
                            {
                                m_blnMouseOnAerate = true;
                            }
                        }
                        else
                        {
                            m_blnMouseOnAerate = false;
                        }
                    }
                    #endregion
                    //1. 实点击[血气]区域,触发事件，显示血气化验表

                    if (m_blnPointInRect(p_intPosX, p_intPosY, this.m_rectBloodGas.X, this.m_rectBloodGas.Y, this.m_rectBloodGas.Width, this.m_rectBloodGas.Height))
                    {
                        if (p_enmMouseEventType == enmMouseEventType.Click)
                        {
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnBloodGasTitle) == true)
                            {
                                m_mthClearBaseDragMoveOverBasePiont();
                                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnBloodGasTitle, this, new EventArgs());
                                return;
                            }
                        }
                        else
                        {
                            m_blnMouseOnBloodGas = true;
                        }
                    }
                    else { m_blnMouseOnBloodGas = false; }
                    //2. 显示所有样本信息

                    switch (p_enmMouseEventType)
                    {
                        // Every click that reaches here ends the method, whether or not the
                        // sample-list handler ran. It lands in the column outside any subscribed
                        // title.
                        case enmMouseEventType.Click:
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnSampleParamsList))
                            {
                                m_mthClickOnSampleParamsListEvent(enmMouseEventType.Click);
                            }
                            return;
                        case enmMouseEventType.MoveOn:
                            // This event is raised on every hover call inside the column, not just
                            // on entry.
                            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveEnterSampleParamsList))
                            {
                                m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveEnterSampleParamsList, this, new EventArgs());
                            }
                            break;
                    }
                }
                else
                {
                    // Outside the column, all four title hover marks are cleared together.
                    m_blnMouseOnBloodGas = false;
                    m_blnMouseOnAerate = false;
                    m_blnMouseOnUrineTitle = false;
                    m_blnMouseOnBloodOut = false;
                    if (p_enmMouseEventType == enmMouseEventType.MoveOn)
                    {
                        // The leave event likewise fires on each hover call outside the column,
                        // whenever it has a subscriber.
                        if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveLeaveSampleParamsList))
                        {
                            m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveLeaveSampleParamsList, this, new EventArgs());
                        }
                    }
                }

                //判断鼠标移近制定区域后显示区域突出显示
                if (p_intPosX > 0 && p_intPosX < this.m_intDescWidth && p_intPosY > 22 && p_intPosY < 22 + m_intFirstLineHeight + this.m_intGridRowsCount * m_intGridSize_Y)
                {
                    // Invalidate only queues a repaint, so setting the flags right after it still
                    // takes effect in that paint.
                    this.Invalidate();
                    // Any position in the column reaching this point highlights the parameter zone
                    // and clears the other area flags.
                    m_intParamsZoneFlag = 1;
                    m_intContinueDrugContentAreaFlag = -1;
                    m_intSupplyLiquidAreaFlag = -1;
                    m_intSingleDrugTitleAreaFlag = -1;
                    m_intContinueDrugTitleAreaFlag = -1;
                    m_intOperationAreaFlag = -1;
                    m_intExtendMonitorAreaFlag = -1;
                    return;
                }
                else
                {
                    // Every call that gets this far requests a repaint, so hover flags cleared
                    // above are reflected.
                    this.Invalidate();
                    m_intParamsZoneFlag = -1;
                }
            }
            catch (Exception objE)
            {
                // Errors are written to the log without rethrowing, so a bad item cannot break
                // mouse handling for the control.
                new clsLogText().LogDetailError(objE, false);
            }
            finally
            {
                // Runs after every return path inside the try, so the next mouse call is accepted
                // again.
                m_blnIsHandlingMouse = false;
            }
        }

    }
}
