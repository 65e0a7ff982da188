/*
 * Draws a Windows Forms trend chart with GDI+ and computes the point list for one continuous-drug
 * row. The chart is built as horizontal bands stacked from a 22-pixel time header: an SpO2 band of
 * m_intFirstLineHeight, the value grid rows, an events/operation band of m_intSpO2Height, the
 * extended monitor, the continuous-drug rows, then the single-drug, liquid-supply and recycle
 * bands. m_mthPaintGrid draws those bands, the time columns, the axis labels and the in/out
 * totals. It reports the bottom of the data area and the y after the last band through out
 * parameters. A mode flag switches x positions between a per-minute scale and a grid-index lookup,
 * and the painters share pens, brushes and layout fields of the class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 绘图
    /// </summary>
    partial class ctlAnaRecordDrawer_Ver2015
    {
        /// <summary>
        /// 绘制术中事件。
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintEvent(Graphics g)
        {
            int y;
            y = m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + 22;
            //绘制第一行的‘术中事件’
            g.DrawLine(m_penMainLine, 0, y, m_intWidth, y);
            // The label box uses m_intSpO2Height as its height, so it fits the band that
            // m_mthPaintGrid reserves below the value grid.
            g.DrawString("术中事件", m_fntSmall, Brushes.Black, new RectangleF(2, y, m_intDescWidth, m_intSpO2Height), m_sfmGetDHStringFormat(StringAlignment.Near));

            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                // Every element of m_arlEvents must be a clsAnaEventInfo; any other type makes
                // this cast throw.
                clsAnaEventInfo objEvent = (clsAnaEventInfo)m_arlEvents[i];
                // m_bruSymbol is a shared field, so the color of the last event painted stays in
                // it after this method returns.
                m_bruSymbol.Color = objEvent.m_clrPrintColor;

                float x;
                // In emergency mode x comes from a grid-column lookup of the event time. Otherwise
                // it is minutes times pixels per minute, shifted by m_IntSpaceBetweenStartHour.
                // Example: desc width 120, 2 px/min, 30 minutes, offset 15 gives 120 + 2 × 45 =
                // 210.
                if (blnIsEmergency)
                {
                    x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objEvent.m_DtmOperateTime);
                }
                else
                {
                    x = m_intDescWidth + m_fltGridSizePerMinute * (objEvent.m_IntMinutes + m_IntSpaceBetweenStartHour);
                }

                // The marker moves 3 pixels right per m_IntHeightCellCount, so a value of 2 shifts
                // it by 6.
                x = x + objEvent.m_IntHeightCellCount * 3;
                if (!this.m_blnIsEventUseImage)
                {
                    // Text mode writes a sequence tag numbered from 1 in list order, so tags
                    // follow the order of m_arlEvents.
                    g.DrawString(m_strGetTagNO(i + 1, 7), m_fntSmall, Brushes.Black, x, y);
                }
                else
                {
                    // In image mode an event with a null or empty ID gets a "?" instead of a
                    // symbol, because it has no image to show.
                    if (objEvent.m_strID == null || objEvent.m_strID == "")
                    {
                        g.DrawString("?", m_fntMax, m_bruUnMarkedBrush, x, y);
                    }
                    else
                    {
                        // The symbol is scaled to a square of m_intAnaEventImageGridSize, 2 pixels
                        // below the row top.
                        g.DrawImage(objEvent.m_imgEventSymbolSmall, new RectangleF(x, y + 2, this.m_intAnaEventImageGridSize, this.m_intAnaEventImageGridSize));
                    }
                }
            }
        }

        /// <summary>
        /// 绘制急诊记录
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintEmergency(Graphics g)
        {
            // Emergency bars are only drawn in emergency mode, on a fixed line at y = 11 inside
            // the 22-pixel time header.
            if (blnIsEmergency)
            {
                float y = 11;
                Pen pen = new Pen(Color.Red, 0.5f);
                foreach (clsEmergencyRecord record in m_objEmergencyRecord)
                {
                    // A 4×4 dot is centered on the start column; subtracting 2 puts the ellipse's
                    // center on (x, y).
                    float x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(record.StartDate);
                    g.FillEllipse(Brushes.Red, x - 2, y - 2, 4, 4);
                    float xend;
                    // A record that covers the current time ends its bar at the current column and
                    // gets no end dot, so it shows as open. A record that is over, or not yet
                    // started, runs to its EndDate column with a closing dot.
                    if (System.DateTime.Now >= record.StartDate && System.DateTime.Now < record.EndDate)
                    {
                        xend = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(System.DateTime.Now);
                    }
                    else
                    {
                        xend = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(record.EndDate);
                        g.FillEllipse(Brushes.Red, xend - 2, y - 2, 4, 4);
                    }
                    g.DrawLine(pen, x, y, xend, y);
                }
            }
        }

        /// <summary>
        /// 绘制表格。
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintGrid(Graphics g, out int m_intCurrentYHeight, out int intHeightDataArea)
        {
            //计算矩形域，并把颜色填充
            if (m_intParamsZoneFlag > 0)
            {
                // Each zone flag that is positive shades its zone in the system control color. The
                // parameter zone covers the description column from the header down through the
                // SpO2 band and all grid rows.
                g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 22, m_intDescWidth, m_intFirstLineHeight + m_intGridRowsCount * m_intGridSize_Y);
            }

            if (m_intContinueDrugTitleAreaFlag > 0)
            {
                // The continuous-drug title is the narrow left column (m_intLeftDescWidth) under
                // the extended monitor, spanning all drug rows.
                g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight, m_intLeftDescWidth, m_IntAllContinueDrugsHeight);
            }
            if (m_intOperationAreaFlag > 0)
            {
                g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount, m_intDescWidth, m_intSpO2Height);
            }
            if (m_intExtendMonitorAreaFlag > 0)
            {
                g.FillRectangle(new SolidBrush(SystemColors.Control), m_rectExtendMonitorTitle);
            }
            // This flag is a row index, so 0 is valid and only -1 means none. With index 2 and row
            // height 20, the shaded strip starts 40 pixels below the top of the drug area and runs
            // to the right edge.
            if (m_intContinueDrugContentAreaFlag > -1)
            {
                g.FillRectangle(new SolidBrush(SystemColors.Control), m_intLeftDescWidth, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight + m_intEachContinueDrugHeight * m_intContinueDrugContentAreaFlag, m_intWidth - m_intLeftDescWidth, m_intEachContinueDrugHeight);
            }
            if (m_intSingleDrugTitleAreaFlag > 0)
            {
                g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight + m_IntAllContinueDrugsHeight, m_intDescWidth, m_intSingleDrugHeight);
            }
            if (m_intSupplyLiquidAreaFlag > 0)
            {
                g.FillRectangle(new SolidBrush(SystemColors.Control), 0, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight, m_intDescWidth, m_intSupplyLiquidHeight);
            }

            // The drag rectangle is normalized so its origin is the smaller X and smaller Y of the
            // two points, with absolute sizes. For example, dragging from (50,80) to (20,30)
            // shades (20,30) with size 30×50.
            if (m_intDragMoveOverFlag > 0)
            {
                Point pDownPoint = new Point(m_pntDownPoint.X, m_pntDownPoint.Y);
                if (m_pntCurrentPoint.X < m_pntDownPoint.X)
                {
                    pDownPoint.X = m_pntCurrentPoint.X;
                }
                if (m_pntCurrentPoint.Y < m_pntDownPoint.Y)
                {
                    pDownPoint.Y = m_pntCurrentPoint.Y;
                }
                g.FillRectangle(new SolidBrush(SystemColors.Control), new Rectangle(pDownPoint, new Size(Math.Abs(m_pntCurrentPoint.X - m_pntDownPoint.X), Math.Abs(m_pntCurrentPoint.Y - m_pntDownPoint.Y))));
            }

            // Both out values are set before any drawing. intHeightDataArea is the header plus
            // every band height, and it is used as the bottom of the full-height lines and borders
            // below.
            m_intCurrentYHeight = 0;
            int intY = 0;
            intHeightDataArea = 22 + m_intFirstLineHeight + m_intGridSize_Y * m_intGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + m_intSupplyLiquidHeight + m_intRecycleOutBodyHeight;
            //绘制控件边框线
            g.DrawLine(m_penControlBorder, 0, 0, m_intWidth, 0);
            // This border marks the top edge of the continuous-drug area.
            g.DrawLine(m_penControlBorder, 0, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight, m_intWidth, 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight);
            g.DrawLine(m_penControlBorder, 0, 0, 0, intHeightDataArea);
            g.DrawLine(m_penControlBorder, m_intWidth - 1, 0, m_intWidth - 1, intHeightDataArea);

            //绘制纵向分中线
            int intTopBottom = m_intFirstLineHeight + 22;
            int intButtom = m_intFirstLineHeight + m_IntGridRowsCount * m_intGridSize_Y + 22;
            // The enum's numeric value is used as minutes per grid column, so column i lies i ×
            // that many minutes after the grid start.
            int intDrawTimeInteval = (int)m_enmInterval;
            // Columns whose minute offset is a whole hour get the main pen down to the bottom of
            // the data area. All other columns get the sub pen over the value grid only.
            for (int i = 1; i <= m_intGridCount; i++)
            {
                int intX = m_intDescWidth + i * m_intGridSize_X;
                if (i * intDrawTimeInteval % 60 == 0)
                {
                    g.DrawLine(m_penMainLine, intX, intTopBottom, intX, intHeightDataArea);
                }
                else
                {
                    g.DrawLine(m_penSubLine, intX, intTopBottom, intX, intButtom);
                }

                bool blnIfDrawToTopValue = false;
                bool blnShowGridTime = false;
                #region 绘制三种线。

                // Short intervals also extend and label quarter-hour (1 minute) or half-hour (3,
                // 5, 10 minutes) columns. For 15 and 30 minutes, only labels are added every hour
                // or two hours, because hour columns are already drawn long. Example: with 3
                // minutes, column 10 is at 30 minutes, so it gets a long line and a time label.
                switch (m_enmInterval)
                {
                    case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                        //1分钟记录一次，以15分钟为单位画
                        if (i * intDrawTimeInteval % 15 == 0)   //一刻钟
                        {
                            blnIfDrawToTopValue = true;
                            blnShowGridTime = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                        //3分钟记录一次，以30分钟为单位画
                        if (i * intDrawTimeInteval % 30 == 0)   //半小时
                        {
                            blnIfDrawToTopValue = true;
                            blnShowGridTime = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                        //5分钟记录一次，以30分钟为单位画
                        if (i * intDrawTimeInteval % 30 == 0)   //半小时
                        {
                            blnIfDrawToTopValue = true;
                            blnShowGridTime = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                        //10分钟记录一次，以30分钟为单位画
                        if (i * intDrawTimeInteval % 30 == 0)   //半小时
                        {
                            blnIfDrawToTopValue = true;
                            blnShowGridTime = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                        //15分钟记录一次，以1小时为单位画，现在表格背景情况支持
                        if (i * intDrawTimeInteval % 60 == 0)
                        {
                            blnShowGridTime = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                        //30分钟记录一次，以2小时为单位画
                        if (i * intDrawTimeInteval % 120 == 0)
                        {
                            blnShowGridTime = true;
                        }
                        break;
                }

                //画上下边框。
                if (blnIfDrawToTopValue)
                {
                    g.DrawLine(m_penMainLine, intX, intTopBottom, intX, intHeightDataArea);
                }
                #endregion

                #region 画时间

                if (blnShowGridTime)
                {
                    if (!blnIsEmergency)
                    {
                        // Outside emergency mode the label is computed from the grid start plus
                        // the column's minutes. In emergency mode it is read from
                        // m_objGridtimelist[i]. Either way the text is shifted left by
                        // c_intQuarter.
                        g.DrawString(m_dtmGridStart.AddMinutes(i * intDrawTimeInteval).ToString("HH:mm"), m_fntBig, m_bruStringRed, intX - c_intQuarter, 4);
                    }
                    else
                    {
                        g.DrawString(m_objGridtimelist[i].ToString("HH:mm"), m_fntBig, m_bruStringRed, intX - c_intQuarter, 4);
                    }
                }
                #endregion
                //currenttime
                if (blnIsEmergency)
                {
                    // Emergency current-time marker: only when now is not past the last grid time,
                    // and only in the column whose [time i, time i+1) range contains now. The x
                    // position comes from the grid index of now.
                    if (System.DateTime.Now <= m_objGridtimelist[m_objGridtimelist.Count - 1])
                        if (m_objGridtimelist[i] <= System.DateTime.Now && m_objGridtimelist[i + 1] > System.DateTime.Now)
                        {
                            //画时间指示线。
                            float x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(System.DateTime.Now);
                            g.DrawLine(m_penCurrTime, x, intTopBottom, x, intHeightDataArea);
                        }
                }
                else
                {
                    // Grid times are formatted as year, month, day, hour and minute digits with
                    // the colons removed, so the resulting longs sort in time order at minute
                    // precision. m_lngCurrTime must be in that same form for the comparison to
                    // hold.
                    if (long.Parse(m_dtmGridStart.AddMinutes(i * intDrawTimeInteval).ToString("yyyy:MM:dd:HH:mm").Replace(":", "")) <= m_lngCurrTime)
                    {
                        if (m_lngCurrTime < long.Parse(m_dtmGridStart.AddMinutes((i + 1) * intDrawTimeInteval).ToString("yyyy:MM:dd:HH:mm").Replace(":", "")))
                        {
                            // Once column i's range contains the current time, the line is drawn
                            // at a fixed fraction of the column width, using integer division.
                            // Example: width 30 with Three_Minutes gives intX + 10. One_Minute
                            // draws on the column line itself.
                            switch (m_enmInterval)
                            {
                                case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                                    g.DrawLine(m_penCurrTime, intX, intTopBottom, intX, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                                    g.DrawLine(m_penCurrTime, intX + m_intGridSize_X / 3, intTopBottom, intX + m_intGridSize_X / 3, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                                    g.DrawLine(m_penCurrTime, intX + m_intGridSize_X / 5, intTopBottom, intX + m_intGridSize_X / 5, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                                    g.DrawLine(m_penCurrTime, intX + m_intGridSize_X / 10, intTopBottom, intX + m_intGridSize_X / 10, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                                    g.DrawLine(m_penCurrTime, intX + m_intGridSize_X / 15, intTopBottom, intX + m_intGridSize_X / 15, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                                    g.DrawLine(m_penCurrTime, intX + m_intGridSize_X / 30, intTopBottom, intX + m_intGridSize_X / 30, intHeightDataArea);
                                    break;
                            }
                        }
                    }
                }
            }
            g.DrawLine(m_penMainLine, m_intDescWidth, 0, m_intDescWidth, intHeightDataArea);
            // The start-hour label's font shrinks as the numeric interval grows: big below 5,
            // small from 5 to 14, tiny from 15 up.
            if ((int)m_enmInterval < 5)
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntBig, m_bruStringRed, m_intDescWidth - C_INT_WIDTH_OFFSET, 4);
            }
            else if ((int)m_enmInterval >= 5 && (int)m_enmInterval < 15)
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntSmall, m_bruStringRed, m_intDescWidth - C_INT_WIDTH_OFFSET, 4);
            }
            else
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntTiny, m_bruStringRed, m_intDescWidth - C_INT_WIDTH_OFFSET, 4);
            }
            //绘制表格左边栏
            g.DrawLine(m_penMainLine, 0, 22, m_intWidth, 22);
            g.DrawString(c_strTimeDesc, m_fntBig, m_bruStringBlack, new RectangleF(2, 0, m_intDescWidth, 22), m_sfmGetDHStringFormat(StringAlignment.Near));

            //参数区域
            intY = 22;
            // The SpO2 band maps 100 at its top, 90 at the dashed middle and 80 at its bottom
            // line. The scale numbers are drawn 5 pixels higher so they sit on their lines.
            g.DrawLine(m_penSubLine, m_intDescWidth, intY + m_intFirstLineHeight / 2, m_intWidth, intY + m_intFirstLineHeight / 2);
            g.DrawLine(m_penMainLine, m_intDescWidth, intY + m_intFirstLineHeight, m_intWidth, intY + m_intFirstLineHeight);
            g.DrawString("100", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, intY - 5);
            g.DrawString(" 90", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, intY + m_intFirstLineHeight / 2 - 5);
            g.DrawString(" 80", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, intY + m_intFirstLineHeight - 5);
            g.DrawString("SpO", m_fntSmall, Brushes.Black, 80, intY + 5);
            g.DrawString("2", m_fntSmall, Brushes.Black, 100, intY + 9);
            foreach (clsParamTypeInfo paramTypeInfo in _m_hasParams.Values)
            {
                // The SpO2 series is found by a trimmed, case-insensitive comparison of the
                // English name with c_strSpO2.
                if (paramTypeInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                {
                    PointF pntPrevious = new PointF(0, 0);
                    Pen penSample = new Pen(Color.Black, 0.5f);
                    penSample.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    for (int intIndex = 0; intIndex < paramTypeInfo.m_arlValueInfo.Count; intIndex++)
                    {
                        clsParamValueInfo valueInfo = (clsParamValueInfo)paramTypeInfo.m_arlValueInfo[intIndex];
                        float fltSOFirstLYValue = valueInfo.m_fltValue;
                        // Values are clamped so every point stays inside the band: above 100
                        // becomes 100, and 80 or below becomes 81. Then y = 22 + height × (100 −
                        // v) / 20, so with height 40 a value of 95 gives y = 32.
                        if (fltSOFirstLYValue > 100)
                        {
                            fltSOFirstLYValue = 100;
                        }
                        else if (fltSOFirstLYValue <= 80)
                        {
                            fltSOFirstLYValue = 81;
                        }

                        float fltSOFirstLYPointY = intY + m_intFirstLineHeight * (100 - fltSOFirstLYValue) / 20;
                        float fltSOFirstLYPointX;

                        if (blnIsEmergency)
                        {
                            fltSOFirstLYPointX = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(valueInfo.m_dtmParamTime);
                        }
                        else
                        {
                            fltSOFirstLYPointX = m_intDescWidth + (float)(m_fltGridSizePerMinute * (valueInfo.m_intMinutes + m_IntSpaceBetweenStartHour));
                        }
                        g.FillEllipse(Brushes.Black, fltSOFirstLYPointX - 1, fltSOFirstLYPointY - 1, 3, 3);
                        // pntPrevious starts at (0,0), so no connector is drawn before the first
                        // point. Points are joined in the order of m_arlValueInfo, not sorted by
                        // time.
                        if (pntPrevious.X != 0)
                        {
                            g.DrawLine(penSample, pntPrevious, new PointF(fltSOFirstLYPointX, fltSOFirstLYPointY));
                        }
                        pntPrevious = new PointF(fltSOFirstLYPointX, fltSOFirstLYPointY);
                    }
                }
            }
            // Each grid row is worth 5 units and the bottom row line is 0, so row i reads (rows −
            // i) × 5. Labels go on row 2 and every fourth row after it, not on the last row. With
            // 40 rows that gives 190 at row 2, 170 at row 6, and so on.
            int intLeft = m_intDescWidth - 26;
            int intValue = (m_intGridRowsCount - 2) * 5;
            //纵坐标。
            for (int i = 1; i <= m_intGridRowsCount; i++)
            {
                intY = m_intFirstLineHeight + 22 + m_intGridSize_Y * i;
                if ((i - 2) % 4 == 0 && i < m_intGridRowsCount)
                {
                    g.DrawString(intValue.ToString().PadLeft(3, ' '), m_fntSmall, m_bruStringBlack, intLeft, intY - 4);
                }
                // Even rows get the main pen and step the label value down by 10, which is two
                // rows of 5.
                if (i % 2 == 0)
                {
                    intValue -= 10;
                    g.DrawLine(m_penMainLine, m_intDescWidth, intY, m_intWidth, intY);
                }
                else
                {
                    g.DrawLine(m_penSubLine, m_intDescWidth, intY, m_intWidth, intY);
                }
            }
            // The legend starts at y = 72 and lists each displayed parameter except SpO2 and CVP,
            // one line of C_INT_WIDTH_OFFSET per entry. A blank short description is replaced by a
            // black dot.
            intY = 72;
            foreach (clsParamTypeInfo paramTypeInfo in _m_hasParams.Values)
            {
                if ((paramTypeInfo.m_strName_eng.Trim().ToLower() != c_strSpO2.ToLower()) && (paramTypeInfo.m_strName_eng.Trim().ToLower() != "CVP".ToLower()) && this.DisplayedParamID.Contains(paramTypeInfo.m_strParamID))
                {
                    // Only the color of the shared m_penSample field is set here; the line above
                    // uses a separate local pen.
                    m_penSample.Color = paramTypeInfo.m_clrSymbol;
                    m_bruParam.Color = paramTypeInfo.m_clrSymbol;
                    if (paramTypeInfo.m_strShortDesc.Trim() == "")
                    {
                        g.FillEllipse(Brushes.Black, 7, intY + 5, 3, 3);
                    }
                    else
                    {
                        g.DrawString(paramTypeInfo.m_strShortDesc, m_fntSmall, m_bruParam, 2, intY);
                    }
                    g.DrawString(paramTypeInfo.m_strName_chs, m_fntSmall, m_bruParam, m_intLeftDescWidth + 5, intY);
                    intY += C_INT_WIDTH_OFFSET;
                }
            }
            // The in/out summary is a fixed 90-wide green box at y = 260. The intake total is the
            // blood amount plus the liquid amount from the two helper methods.
            intY = 260;
            int intWidth = 90;
            int intHeight = 120;
            decimal decBloodOut = (decimal)m_dmlBloodOut;
            decimal decUrineOut = (decimal)_dmlUrineOut;
            decimal decBloodSupply = m_dmlGetBloodAmount();
            decimal decLiquidSupply = m_dmlGetLiquidAmount();
            decimal decHandsSupply = decBloodSupply + decLiquidSupply;
            Color colorCommen = new Color();
            colorCommen = System.Drawing.Color.FromArgb(123, 202, 53);
            int intGridMiddleValue;

            g.FillRectangle(new SolidBrush(colorCommen), 0, intY - 7, intWidth, intHeight + 5);
            intGridMiddleValue = 8;
            //病人出量
            g.DrawString("出量 (ml)", m_fntSmall, Brushes.White, 0, intY);

            // Bleeding text turns blue while m_blnMouseOnBloodOut is set; otherwise it is white
            // like the other rows.
            if (m_blnMouseOnBloodOut)
            {
                // A number follows the label only when the amount's whole part is nonzero. So 0.5
                // shows just "出血:", while 250.5 shows "出血:250.5", with up to four decimals and no
                // trailing zeros.
                g.DrawString(Decimal.ToInt64(decBloodOut).ToString() == "0" ? "出血:" : "出血:" + decBloodOut.ToString("#########.####"), m_fntSmall, Brushes.Blue, intGridMiddleValue, intY + 15);
            }
            else
            {
                g.DrawString(Decimal.ToInt64(decBloodOut).ToString() == "0" ? "出血:" : "出血:" + decBloodOut.ToString("#########.####"), m_fntSmall, Brushes.White, intGridMiddleValue, intY + 15);
            }

            g.DrawString(Decimal.ToInt64(decUrineOut).ToString() == "0" ? "尿量:" : "尿量:" + decUrineOut.ToString("#########.####"), m_fntSmall, Brushes.White, intGridMiddleValue, intY + 30);
            //病人入量
            g.DrawString("入量 (ml)", m_fntSmall, Brushes.White, 0, intY + 60);
            g.DrawString(Decimal.ToInt64(decBloodSupply).ToString() == "0" ? "输血:" : "输血:" + decBloodSupply.ToString("#########.####"), m_fntSmall, Brushes.White, intGridMiddleValue, intY + 75);
            g.DrawString(Decimal.ToInt64(decLiquidSupply).ToString() == "0" ? "输液:" : "输液:" + decLiquidSupply.ToString("#########.####"), m_fntSmall, Brushes.White, intGridMiddleValue, intY + 90);
            g.DrawString(Decimal.ToInt64(decHandsSupply).ToString() == "0" ? "合计:" : "合计:" + decHandsSupply.ToString("#########.####"), m_fntSmall, Brushes.White, intGridMiddleValue, intY + 105);


            #region 绘制持续用药

            //持续用药部分
            intGridButtom = (22 + m_intFirstLineHeight + m_intGridSize_Y * m_intGridRowsCount + m_intSpO2Height + m_IntExtendMonitorHeight);
            intY = intGridButtom;
            for (int i = 0; i < m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight; i++)
            {
                intY += m_intEachContinueDrugHeight;
                g.DrawLine(m_penMainLine, m_intLeftDescWidth, intY, m_intWidth, intY);
            }
            g.DrawLine(m_penMainLine, m_intLeftDescWidth, intGridButtom, m_intLeftDescWidth, intGridButtom + m_IntAllContinueDrugsHeight);
            g.DrawLine(m_penMainLine, 0, intGridButtom + m_IntAllContinueDrugsHeight, m_intWidth, intGridButtom + m_IntAllContinueDrugsHeight);
            g.DrawString(c_strContinueDrugSignDesc, m_fntSmall, m_bruStringBlack, new RectangleF(0, intGridButtom, m_intLeftDescWidth, m_IntAllContinueDrugsHeight), m_sfmGetDVStringFormat(StringAlignment.Center));

            int intMoreNameCount = 0;
            intContinueDrugNameMaxWidth = m_intDescWidth - m_intLeftDescWidth;
            intY = intGridButtom;
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                // Each m_arlContinueDrugs entry must be an ArrayList whose first element carries a
                // clsAnaDrugsItemXML in m_objTag. A null tag makes the name lookup throw.
                clsAnaDrugsItemXML objDrugItem = (clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0]).m_objTag);
                string strDrugName = objDrugItem.strItemName;
                // Names wider than the column between the left title and the grid are replaced by
                // numbered tags. The counter only grows for such long names, so the tags run 1, 2,
                // 3 among the long names alone.
                if (g.MeasureString(strDrugName, m_fntSmall).Width > intContinueDrugNameMaxWidth) {  //用药名称太长
                    intMoreNameCount++;
                    string strMoreNameItem_NO = m_strGetTagNO(intMoreNameCount, 2);
                    strDrugName = strMoreNameItem_NO;
                }
                g.DrawString(strDrugName, m_fntSmall, m_bruStringBlack, m_intLeftDescWidth, intY + 2);
                intY += m_intEachContinueDrugHeight;
            }
            // m_intCurrentYHeight now tracks the top of each following band as it is drawn.
            m_intCurrentYHeight = intGridButtom + m_IntAllContinueDrugsHeight;
            #endregion

            #region 绘制单用药

            g.DrawString(c_strSingleDrugSignDesc, m_fntSmall, m_bruStringBlack, new RectangleF(2, m_intCurrentYHeight, m_intDescWidth, m_intSingleDrugHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
            g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intSingleDrugHeight, m_intWidth, m_intCurrentYHeight + m_intSingleDrugHeight);
            m_intCurrentYHeight = m_intCurrentYHeight + m_intSingleDrugHeight;

            #endregion

            #region 绘制补液

            g.DrawString(c_strSupplyLiquidSignDesc, m_fntSmall, m_bruStringBlack, new RectangleF(2, m_intCurrentYHeight, m_intDescWidth, m_intSupplyLiquidHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
            // The closing line is drawn 1 pixel inside the band so it is not drawn over by the
            // next band.
            g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intSupplyLiquidHeight - 1, m_intWidth, m_intCurrentYHeight + m_intSupplyLiquidHeight - 1);
            m_intCurrentYHeight = m_intCurrentYHeight + m_intSupplyLiquidHeight;
            #endregion
            #region 绘制体外循环
            // The recycle label and line are drawn only when there are recycle records, but the
            // band height is still added below, so the returned y includes it either way.
            if (m_arlRecycleOutBody.Count > 0)
            {
                g.DrawString(c_strRecycleOutBody, m_fntSmall, m_bruStringBlack, new RectangleF(2, m_intCurrentYHeight, m_intDescWidth, m_intRecycleOutBodyHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
                g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1, m_intWidth, m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1);
            }
            
            #endregion
            m_intCurrentYHeight = m_intCurrentYHeight + m_intRecycleOutBodyHeight;
        }
        /// <summary>
        /// 计算并增加高度。
        /// </summary>
        /// <param name="intNewHeight"></param>
        private void m_mthIncreaseHeight(int intNewHeight)
        {
            //如果当前的高度小于新高度。
            if (intNewHeight > m_intHeight)
            {
                // The height only ever grows; a smaller request is ignored. A larger one resizes
                // the control and queues a repaint.
                m_intHeight = intNewHeight; //更新高度。
                this.Height = m_intHeight;  //更新控件高度。
                Invalidate();
            }
        }

        /// <summary>
        /// 取持续用药的点
        /// </summary>
        /// <param name="p_intDrugIndex"></param>
        /// <param name="p_objInfoArr"></param>
        /// <returns></returns>
        private clsContinueDrugPaint[] m_pntGetContinueDrugPointArr(int p_intDrugIndex, clsAnaContinueDrugInfo[] p_objInfoArr)
        {
            // The row's vertical offset inside the drug area is its index times the row height.
            int y = (p_intDrugIndex) * m_intEachContinueDrugHeight;
            float x = 0;
            float ypoint = 0;
            if (p_objInfoArr == null)
            {
                return null;
            }

            // First pass: entries with zero quantity parse their XML once and cache it in
            // m_objTag, which changes the caller's array objects. Flag "3" items take their
            // quantity from m_dmlGetChroma(0); others stay 0.
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                if (p_objInfoArr[i].fltQuantity == 0)  //剂量为0时表示用量
                {
                    clsAnaDrugsItemXML drugRltXml = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        drugRltXml = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = drugRltXml;
                    }
                    else
                    {
                        drugRltXml = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }
                    if (drugRltXml != null && drugRltXml.strFlag == "3")
                    {
                        p_objInfoArr[i].fltQuantity = (float)drugRltXml.m_dmlGetChroma(0);
                    }
                }
            }

            // This top equals the drug-area top that m_mthPaintGrid stores in intGridButtom.
            int designatedPointY = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_intGridSize_Y + m_intSpO2Height + m_IntExtendMonitorHeight;
            List<clsContinueDrugPaint> arlDrugPoint = new List<clsContinueDrugPaint>();
            clsContinueDrugPaint dptPoint = null;
            bool blnHasStopPoint = false;
            int intStopIndex = -1;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                TimeSpan tsTotalMinutes = p_objInfoArr[i].m_DtmOperateTime.Subtract(m_dtmGridStart);
                int intTotalMinutes = (int)tsTotalMinutes.TotalMinutes;
                // Operate times before the grid start are clamped to minute 0, so they land on the
                // first column.
                if (intTotalMinutes <= 0)
                {
                    intTotalMinutes = 0;
                }
                // The x mode here depends on whether emergency records exist, not on
                // blnIsEmergency. The emergency branch maps m_dtmStart plus the entry's minutes
                // through the grid index.
                if (m_objEmergencyRecord.Count > 0)
                {
                    x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes(p_objInfoArr[i].m_IntMinutes));
                }
                else
                {
                    x = m_intDescWidth + m_fltGridSizePerMinute * intTotalMinutes;
                }
                // Points sit at the row's vertical middle. With index 2 and height 20, that is top
                // + 40 + 10.
                ypoint = designatedPointY + y + m_intEachContinueDrugHeight / 2;
                dptPoint = new clsContinueDrugPaint(x, ypoint);
                // Entries whose quantity is still 0 are marked with a bar glyph instead of a
                // number.
                if (p_objInfoArr[i].fltQuantity == 0)  //剂量为0时表示用量
                {

                    dptPoint.strQuantity = "▍";
                }
                else
                {
                    dptPoint.strQuantity = p_objInfoArr[i].fltQuantity.ToString();
                }
                arlDrugPoint.Add(dptPoint);
                #region 判断是否已经停止用药
                // A status of 0 adds a stop point right after its entry at the stop date, flagged
                // -2. Stop offsets are not clamped at 0 like operate times.
                if (p_objInfoArr[i].m_intDrugstatus_int == 0)  //代表已经停止
                {
                    intStopIndex = i;
                    TimeSpan tsStopOffsetMinutes = p_objInfoArr[i].m_dtStopDate - m_dtmGridStart;
                    int intOffsetMinutes = (int)tsStopOffsetMinutes.TotalMinutes;
                    if (m_objEmergencyRecord.Count > 0)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(p_objInfoArr[i].m_dtStopDate);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * intOffsetMinutes;
                    }

                    ypoint = designatedPointY + y + m_intEachContinueDrugHeight / 2;
                    dptPoint = new clsContinueDrugPaint(x, ypoint);
                    dptPoint.strQuantity = "▍";
                    dptPoint.m_IntPointFlag = -2;
                    arlDrugPoint.Add(dptPoint);
                    blnHasStopPoint = true;
                }
                #endregion
            }
            //只有在当前用药没有停止的时候才进行判断 .则代表已经画了停药点了
            if ((!blnHasStopPoint) || (intStopIndex != p_objInfoArr.Length - 1))
            {
                // The end point's x comes from m_dtmGetMaxEndDate, so every unstopped row extends
                // to the same right edge.
                TimeSpan tsOffset = m_dtmGetMaxEndDate() - m_dtmGridStart;
                int intEndOffset = (int)tsOffset.TotalMinutes;
                if (m_objEmergencyRecord.Count > 0)
                {
                    x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(m_dtmGetMaxEndDate());
                }
                else
                {
                    x = m_intDescWidth + m_fltGridSizePerMinute * intEndOffset;
                }

                ypoint = designatedPointY + y + m_intEachContinueDrugHeight / 2;
                dptPoint = new clsContinueDrugPaint(x, ypoint);
                dptPoint.m_IntPointFlag = -1;
                arlDrugPoint.Add(dptPoint);
            }
            // The array keeps insertion order: each entry's point, its stop point if any, then the
            // optional end point.
            return arlDrugPoint.ToArray();
        }
    }
}
