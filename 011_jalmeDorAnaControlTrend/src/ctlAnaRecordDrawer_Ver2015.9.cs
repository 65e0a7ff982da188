/*
 * Draws one page of a time-based chart onto a Graphics surface. The page has a time heading and a
 * value grid with an SpO2 strip and parameter curves. Below the grid come an event bar and the
 * rows for m_arlContinueDrugs, m_arlSingleDrug, m_arlSupplyLiquid and m_arlRecycleOutBody, plus
 * urine, ventilation, blood-gas and CVP values. A bottom area lists events and numbered remarks.
 * The single override sizes the page from section heights kept by the base class. It then picks
 * the page's time window, either by whole hours after m_dtmGridStart or, when m_objEmergencyRecord
 * has entries, from the print index built by m_mthInitPrintIndex. Every data x comes from one of
 * these two time schemes and is shifted left by ptGridStart.X, so earlier pages fall off the left.
 * Drawing also writes into shared objects: stop dates, tags, minute fields and stored positions,
 * plus m_intDescRow and m_intCurrentPageHeight.
 */
using System;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using System.Collections;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// Paints page intPageIndex with its top-left at ptOrigin. intShowHours and intInterval
        /// (minutes per column) fix the column count, and intGridSize is the width of one column.
        /// p_intContentAreaHeight is the bottom of the remarks area, measured from ptOrigin.Y. The
        /// row-value grid, the lower sections and the remark area are drawn strictly top-down, and
        /// each section's y is the previous section's y plus its height.
        /// </summary>
        public override void m_mthToPaint(Graphics g, Point ptOrigin, int intShowHours, int intInterval, float intGridSize, int intPageIndex, int p_intContentAreaHeight)
        {
            // Height of the event bar under the value grid. It is 0 when the bar is hidden, and
            // every lower section adds it to its y, so hiding the bar moves all of them up by
            // m_intSpO2Height.
            int intEventHBarHeight = 0;

            if (!m_blnIsHideEventHBar)
            {
                intEventHBarHeight += m_intSpO2Height;
            }

            // intGridRowSize is the horizontal step (multiplied by the column index below), while
            // intGridColSize is the vertical step of one grid row.
            float intGridRowSize = intGridSize;
            // Grid rows are 9 px with the extended monitor shown and 11 px without it. For
            // example, 30 rows take 270 px or 330 px.
            float intGridColSize = 9;
            if (!m_blnIsOpenExtendMonitor)
            {
                intGridColSize = 11;
            }

            // Any emergency record switches every x calculation on the page from elapsed minutes
            // to print-index columns, and switches the time labels to print-index times.
            bool blnToPaintEmergencyRecord = m_objEmergencyRecord.Count > 0;

            int intWidthOffset = C_INT_WIDTH_OFFSET;
            // The heading band is 22 px, and the SpO2 strip of height C_INT_WIDTH_OFFSET sits
            // right under it. The grid rows therefore start at intHeightOffset.
            int intHeightOffset = 22 + intWidthOffset;

            // Integer division. For example, 4 hours at 5-minute columns gives 48 columns, and an
            // interval that does not divide the minute total drops the remainder. intInterval must
            // not be 0.
            int intGridCols = intShowHours * 60 / intInterval;
            
            // Page width is the description column plus all grid columns. For example, with a 120
            // px description, 48 columns and 8 px each: 120 + 384 = 504.
            int intWidth = (int)(m_intDescWidth + intGridCols * intGridRowSize );
            // Full page height is the sum of the heading, grid, event bar, extend monitor and
            // every drug section. The outer borders below subtract m_intTotalDrugsAreaHeight so
            // they stop above that last area.
            int intHeight = (int)(intHeightOffset + intGridColSize * m_IntGridRowsCount + intEventHBarHeight +
                m_IntExtendMonitorHeight + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight +
                m_IntSupplyLiquidHeight  + m_IntRecycleOutBodyHeight +
                + m_IntTotalDrugsAreaHeight);

            // Pixels per minute, used to place any time that is not snapped to a print index. For
            // example, 8 px columns of 5 minutes give 1.6 px per minute.
            float intTimeInCell = intGridRowSize / intInterval;

            // Normal window: page N covers N * intShowHours hours after m_dtmGridStart. For
            // example, page 2 of 4-hour pages runs from +8 h to +12 h.
            DateTime dtmStart = m_dtmGridStart.AddHours(intPageIndex * intShowHours);
            DateTime dtmEnd = dtmStart.AddHours(intShowHours);
            // In emergency mode the window edges come from the print index at the first column of
            // this page and the first column of the next. The index must therefore reach entry
            // (intPageIndex + 1) * intGridCols.
            if (blnToPaintEmergencyRecord) // 如果是急救记录单，那么分打印索引进行打印
            {
                // The index has to be built before any m_objPrintIndex or m_intGetPrintIndex use
                // further down.
                m_mthInitPrintIndex(intInterval, intGridCols);// 初始化打印索引
                dtmStart = m_objPrintIndex[intPageIndex * intGridCols];
                dtmEnd = m_objPrintIndex[(intPageIndex + 1) * intGridCols];
            }
            #region 绘图
            // One font serves the heading times, section labels, tags and most values. Remarks
            // switch away from it only when they need more than six rows.
            Font fntKeyParamDesc = new Font("宋体", 10.5f);
            Point ptGridStart = new Point(0, 0); //整个打印区域的原点（格子起点）
            // Shifts every data x left by everything before this page: minute width × page × hours
            // × 60. For example, 1.6 × 1 × 4 × 60 = 384. When the interval divides the minutes,
            // this equals column width × page × columns, so it offsets global print-index columns
            // by the same amount.
            ptGridStart.X = -(int)(intTimeInCell * intPageIndex * intShowHours*60);
            ptGridStart.Y = 0;

            int intTitleHeight = 0;

            // Grid pens differ only in style: penDash is dotted and is used for minor columns and
            // odd rows.
            Pen penBlack = new Pen(Color.Red);
            Pen penBlue = new Pen(Color.Red);
            Pen penDash = new Pen(Color.Red);
            penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            Pen penValueLine = new Pen(Color.Red);

            // Any exception in the drawing stops the rest of the page and is passed on to the
            // caller. Whatever was drawn before it stays.
            try
            {
                // Reused below as the running event index, so event numbers on the chart count
                // from the first event in m_arlEvents.
                int idxOfParam = 0;

                //画整体轮廓
                g.DrawLine(penBlack, ptOrigin.X,
                                    ptOrigin.Y,
                                    ptOrigin.X + intWidth,
                                    ptOrigin.Y);//顶格线

                // Horizontal line under the grid, event bar and extend monitor. It is the top edge
                // of the continuous-drug rows.
                g.DrawLine(penBlack,
                                    ptOrigin.X,
                                        ptOrigin.Y + intHeightOffset + intGridColSize * m_IntGridRowsCount + intEventHBarHeight
                                        + m_IntExtendMonitorHeight,
                                        ptOrigin.X + intWidth,
                                        ptOrigin.Y + intHeightOffset + intGridColSize * m_IntGridRowsCount + intEventHBarHeight
                                        + m_IntExtendMonitorHeight);

                // Left and right borders run from the top down to the start of the total-drugs
                // area.
                g.DrawLine(penBlack, ptOrigin.X,
                                    ptOrigin.Y,
                                    ptOrigin.X,
                                    ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);      //最外边框线

                g.DrawLine(penBlack, ptOrigin.X + intWidth,
                                    ptOrigin.Y,
                                    ptOrigin.X + intWidth,
                                    ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                //以5min为刻度单位时，如果有40格，绘制4小时的数据，只绘制每3x格的刻度
                bool blnPaint3xColumnOnly = false;
                // With columns under 6 px, only every third minor column gets a dotted line so the
                // grid stays readable. Hour lines are drawn regardless, because that test comes
                // first.
                if (intGridRowSize < 6)
                {
                    blnPaint3xColumnOnly = true;
                }
                //x60轴
                #region
                for (int i = 1; i <= intGridCols; i++)
                {
                    // A column ending on a whole hour gets a solid line through every lower
                    // section. Other columns get a dotted line that spans only the value-grid
                    // rows.
                    if ((i * intInterval) % 60 == 0)
                    {
                        g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                        ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                        ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                    }
                    else if (!blnPaint3xColumnOnly || i % 3 == 0)
                    {
                        g.DrawLine(penDash, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                        ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                        ptOrigin.Y + intHeightOffset + m_IntGridRowsCount * intGridColSize);
                    }

                    // The interval decides where the extra full-height lines and time labels go.
                    // 1-minute columns mark every 15 minutes, 3, 5 and 10-minute columns mark
                    // every 30 minutes, 15-minute columns label each hour, and 20 or 30-minute
                    // columns label every two hours. Any other interval gets no labels here.
                    switch (intInterval)
                    {
                        case 1:
                            // For example, at 1-minute columns this fires at i = 15, 30, 45, …
                            if ((i * intInterval) % 15 == 0)
                            {

                                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    // Emergency labels read the print index at the page's global
                                    // column, so uneven index spacing shows in the heading times.
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    // Regular labels add elapsed minutes to the window start. For
                                    // example, 08:00 with 5-minute columns at i = 6 gives 08:30.
                                    // The label is drawn 18 px left of its line.
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        case 3:
                            // For example, 3-minute columns hit 30 minutes at i = 10, 20, 30, …
                            if ((i * intInterval) % 30 == 0)
                            {

                                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                        ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                        ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        case 5:
                            // For example, 5-minute columns hit 30 minutes at i = 6, 12, 18, …
                            if ((i * intInterval) % 30 == 0)
                            {

                                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                   ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                   ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        case 10:
                            // For example, 10-minute columns hit 30 minutes at i = 3, 6, 9, …
                            if ((i * intInterval) % 30 == 0)
                            {

                                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                        ptOrigin.Y + intHeightOffset, ptOrigin.X + m_intDescWidth + i * intGridRowSize,
                                        ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        case 15:
                            // No extra line is needed here, because the hour line above already
                            // covers these columns. Only the time label is added, for example at i
                            // = 4, 8, 12.
                            if ((i * intInterval) % 60 == 0)
                            {
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        case 20:
                        case 30:
                            // For example, 20-minute columns label at i = 6, 12, and 30-minute
                            // columns at i = 4, 8.
                            if ((i * intInterval) % 120 == 0)
                            {
                                //绘制时间
                                if (blnToPaintEmergencyRecord)
                                {
                                    g.DrawString(m_objPrintIndex[i + intPageIndex * intGridCols].ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmStart.AddMinutes(i * intInterval).ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                                        ptOrigin.X + m_intDescWidth + i * intGridRowSize - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        default:
                            break;

                    }
                }
                #endregion
                // Divider between the description column and the time grid, running down to the
                // total-drugs area.
                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth, ptOrigin.Y,
                                    ptOrigin.X + m_intDescWidth,
                                    ptOrigin.Y + intHeight - m_intTotalDrugsAreaHeight);
                #region 画界面左半部分表格
                //左半部分表格
                g.DrawString(dtmStart.ToString("HH:mm"), fntKeyParamDesc, Brushes.Black,
                    ptOrigin.X + m_intDescWidth - C_INT_WIDTH_OFFSET, ptOrigin.Y + 4);
                // Line under the 22 px heading band. The window start time is written just left of
                // the grid edge in that band.
                g.DrawLine(penBlue, ptOrigin.X, ptOrigin.Y + 22, ptOrigin.X + intWidth, ptOrigin.Y + 22);
                g.DrawString(c_strTimeDesc, fntKeyParamDesc, m_bruStringBlack, new RectangleF(ptOrigin.X, ptOrigin.Y, m_intDescWidth, 22), m_sfmGetDHStringFormat(StringAlignment.Near));
                // From here intTitleHeight acts as a y cursor. It is reassigned several times
                // below with different meanings.
                intTitleHeight = 22;
                //以80-100为基准
                g.DrawLine(penDash, ptOrigin.X + m_intDescWidth, ptOrigin.Y + intTitleHeight + intWidthOffset / 2,
                ptOrigin.X + intWidth, ptOrigin.Y + intTitleHeight + intWidthOffset / 2);
                // Bottom edge of the SpO2 strip, with its dotted midline drawn just above.
                g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth, ptOrigin.Y + intTitleHeight + intWidthOffset,
                ptOrigin.X + intWidth, ptOrigin.Y + intTitleHeight + intWidthOffset);
                // Scale labels sit at the right edge, nudged up 5 px so each one straddles its
                // line.
                g.DrawString("100", m_fntSmall, Brushes.Black, ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 - 5);
                g.DrawString(" 90", m_fntSmall, Brushes.Black, ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 + intGridColSize - 5);
                g.DrawString(" 80", m_fntSmall, Brushes.Black, ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 + intGridColSize * 2 - 5);
                //画SpO2部分表格
                g.DrawString("SpO", m_fntSmall, Brushes.Black, ptOrigin.X + 80, ptOrigin.Y + intTitleHeight + 5);
                // The subscript is drawn in the smaller font, 20 px right of and 4 px lower than
                // the base text.
                g.DrawString("2", m_fntMini, Brushes.Black, ptOrigin.X + 80 + 20, ptOrigin.Y + intTitleHeight + 5 + 4);
                //绘制SpO2数据
                foreach (clsParamTypeInfo objParamType in _m_hasParams.Values)
                {
                    // An empty m_lstDisplayedParamID shows every parameter. Otherwise only listed
                    // IDs are drawn. The same filter is applied in every parameter loop below.
                    if (m_lstDisplayedParamID.Count <= 0 || m_lstDisplayedParamID.Contains(objParamType.m_strParamID))
                    {
                        // The SpO2 series is found by its trimmed, case-insensitive English name.
                        // Any other parameter is skipped in this loop.
                        if (objParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                        {
                            // (0,0) marks that there is no previous point yet, so the first
                            // in-window value gets a dot but no connecting line.
                            PointF ptLastPoint = new PointF(0, 0);
                            Pen penValueHValue = new Pen(Color.Black, 0.5f);
                            penValueHValue.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            for (int j = 0; j < objParamType.m_arlValueInfo.Count; j++)
                            {
                                clsParamValueInfo objParamValue = objParamType.m_arlValueInfo[j];
                                if (InTimeArea(objParamValue.m_dtmParamTime, dtmStart, dtmEnd))
                                {
                                    float intValueTmpY = objParamValue.m_fltValue;
                                    // Values are clamped into the strip: above 100 becomes 100,
                                    // and 80 or below becomes 81. For example, 75 plots as 81 and
                                    // 105 plots as 100.
                                    if (intValueTmpY > 100)
                                    {
                                        intValueTmpY = 100;
                                    }
                                    else if (intValueTmpY <= 80)
                                    {
                                        intValueTmpY = 81;
                                    }
                                    // Maps 100 to the strip top and 80 to its bottom. For example,
                                    // with a 20 px strip, 90 lands (100 − 90) / 20 × 20 = 10 px
                                    // down.
                                    float tmpY = ptOrigin.Y + ptGridStart.Y + intTitleHeight + intWidthOffset * ((100 - intValueTmpY) / 20);
                                    float tmpX;
                                    if (blnToPaintEmergencyRecord) // 如果是打印急救记录，那么
                                    {
                                        // Emergency x snaps the value to its print-index column.
                                        tmpX = ptOrigin.X + ptGridStart.X + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objParamValue.m_dtmParamTime);
                                    }
                                    else
                                    {
                                        // Regular x is elapsed minutes plus
                                        // m_IntSpaceBetweenStartHour, times the per-minute width,
                                        // then shifted by the page offset. For example, 300 min ×
                                        // 1.6 = 480, minus 384 for page 1, plus the description
                                        // width.
                                        tmpX = ptOrigin.X + ptGridStart.X + m_intDescWidth + intTimeInCell * (objParamValue.m_intMinutes + m_IntSpaceBetweenStartHour);
                                    }
                                    //画点
                                    g.FillEllipse(Brushes.Black, tmpX - 1, tmpY - 1, 3, 3);

                                    // Out-of-window values are skipped without resetting
                                    // ptLastPoint, so the dotted line bridges them.
                                    if (ptLastPoint.X != 0)
                                    {
                                        g.DrawLine(penValueHValue, ptLastPoint, new PointF(tmpX, tmpY));

                                    }
                                    ptLastPoint = new PointF(tmpX, tmpY);
                                }
                            }
                        }
                    }
                }
                // Each emergency record becomes a red line in the heading band, 11 px above the
                // band's bottom line.
                if (blnToPaintEmergencyRecord) // 如果是急救记录单，需要打印红线
                {
                    float hy = ptOrigin.Y + ptGridStart.Y + intTitleHeight - 11;
                    float sx, ex;
                    Pen penEx = new Pen(Color.Red, 0.5f);
                    foreach (clsEmergencyRecord objERecord in m_objEmergencyRecord)
                    {
                        // A record whose start falls left of ptOrigin.X is clamped at the page edge.
                        sx = ptOrigin.X + ptGridStart.X + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objERecord.StartDate); // 计算起始点
                        // A start left of the page is clamped to ptOrigin.X. It is clamped again
                        // to the grid edge further down.
                        if (sx < ptOrigin.X)
                        {
                            sx = ptOrigin.X;
                        }

                        // A record still running now ends at the current time's column rather than
                        // at its EndDate.
                        if (DateTime.Now >= objERecord.StartDate && DateTime.Now < objERecord.EndDate)
                        {// 如果当前时间在此抢救记录时间之内，要打印到当前时间
                            ex = ptOrigin.X + ptGridStart.X + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(DateTime.Now);
                            // An end left of the page means the record finished on an earlier
                            // page, so nothing is drawn for it.
                            if (ex < ptOrigin.X)//解决最后无法打到最后一个格子处
                            {
                                continue;
                            }
                        }
                        else
                        {
                            ex = ptOrigin.X + ptGridStart.X + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objERecord.EndDate); // 计算结束点
                            if (ex < ptOrigin.X)//解决最后无法打到最后一个格子处
                            {
                                continue;
                            }
                            else
                            {
                                // A closed record gets a dot at its end. A running record gets no
                                // end dot.
                                g.FillEllipse(Brushes.Red, ex - 2, hy - 2, 4, 4);// 本页的中止标志
                            }

                        }
                        // The end is kept inside the grid: at most the page's right edge, and at
                        // least the description edge.
                        if (ex > ptOrigin.X + intWidth)//解决最后无法打到最后一个格子处
                        {
                            ex = ptOrigin.X + intWidth;
                        }
                        if (ex < ptOrigin.X + m_intDescWidth)
                        {
                            ex = ptOrigin.X + m_intDescWidth;
                        }
                        /// 开始坐标
                        if (sx < ptOrigin.X + m_intDescWidth)
                        {
                            sx = ptOrigin.X + m_intDescWidth;
                        }
                        else
                        {
                            g.FillEllipse(Brushes.Red, sx - 2, hy - 2, 4, 4);
                        }

                        // A start beyond the right edge is pulled to the edge without a dot.
                        if (sx > ptOrigin.X + intWidth)
                        {
                            sx = ptOrigin.X + intWidth;
                        }
                        else
                        {
                            g.FillEllipse(Brushes.Red, sx - 2, hy - 2, 4, 4);
                        }
                        g.DrawLine(penEx, sx, hy, ex, hy);
                    }
                }
                // Y-axis labels are drawn 26 px left of the grid. The top label value is (rows −
                // 2) × 5, for example 140 for 30 rows.
                int widthMin = m_intDescWidth - 26;
                int valueMin = (m_IntGridRowsCount - 2) * 5;
                // Row i's line sits i row-heights below the grid top.
                for (int i = 1; i <= m_IntGridRowsCount; i++)//y↑
                {
                    intTitleHeight = (int)(intHeightOffset + (intGridColSize) * i);
                    // Labels go on rows 2, 6, 10, … but never on the last row. The value drops 10
                    // on every even row after being printed, so labels step by 20. For example,
                    // with 30 rows: 140 at row 2, 120 at row 6, down to 20 at row 26.
                    if ((i - 2) % 4 == 0 && i < m_IntGridRowsCount)
                    {
                        g.DrawString(valueMin.ToString().PadLeft(3, ' '),
                            m_fntSmall, m_bruStringBlack, ptOrigin.X + widthMin, ptOrigin.Y + intTitleHeight - 4);
                    }
                    // Even rows get solid lines and odd rows dotted ones, giving 5 units per row.
                    if (i % 2 == 0)
                    {
                        valueMin = valueMin - 10;
                        g.DrawLine(penBlue, ptOrigin.X + m_intDescWidth, ptOrigin.Y + intTitleHeight, ptOrigin.X + intWidth, ptOrigin.Y + intTitleHeight);
                    }
                    else
                    {
                        g.DrawLine(penDash, ptOrigin.X + m_intDescWidth, ptOrigin.Y + intTitleHeight, ptOrigin.X + intWidth, ptOrigin.Y + intTitleHeight);
                    }
                }

                #endregion
                // The parameter legend starts at y = 72 and stacks one entry every 15 px down the
                // description column.
                intTitleHeight = 260 - 188;

                //绘制界面内容

                float tmpHeight, tmpWidth;

                //画参数符号,波形之前的参数
                foreach (clsParamTypeInfo objParamType in _m_hasParams.Values)
                {
                    if (m_lstDisplayedParamID.Count <= 0 || m_lstDisplayedParamID.Contains(objParamType.m_strParamID))
                    {
                        // SpO2 and CVP are left out of the legend because they have their own
                        // strip and row.
                        if (!(objParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                            && !(objParamType.m_strName_eng.Trim().ToLower() == "CVP".ToLower()))
                        {
                            // m_penSample and m_bruParam are shared members. Their colour is
                            // overwritten per parameter and stays at the last value.
                            m_penSample.Color = objParamType.m_clrSymbol;
                            m_bruParam.Color = objParamType.m_clrSymbol;
                            // A blank symbol text is shown as a small black dot in its place.
                            if (objParamType.m_strShortDesc.Trim() == "")
                            {
                                g.FillEllipse(Brushes.Black, ptOrigin.X + 5, ptOrigin.Y + intTitleHeight + 5, 3, 3);
                            }
                            else
                            {
                                g.DrawString(objParamType.m_strShortDesc, m_fntTiny, m_bruParam, ptOrigin.X + 1, ptOrigin.Y + intTitleHeight);
                            }

                            g.DrawString(objParamType.m_strName_chs, m_fntTiny, m_bruParam, ptOrigin.X + 13, ptOrigin.Y + intTitleHeight);
                            intTitleHeight = intTitleHeight + 15;
                        }
                    }
                }
                // The in/out totals box is drawn at a fixed y of 260 in the description column, 90
                // px wide and 120 px tall.
                intTitleHeight = 260;

                int spaceLine = 8;
                int height = 90;
                int heightOfInOut = 120;
                decimal dmlBloodOut = m_dmlBloodOut; //出血
                decimal dmlUrineOut = _dmlUrineOut; //尿量
                // Transfusion and infusion totals are computed by helper methods, and their sum is
                // the intake total.
                decimal dmlBloodIn = m_dmlGetBloodAmount(); //输血
                decimal dmlLiquidIn = m_dmlGetLiquidAmount(); //输液量
                decimal dmlTotalIn = dmlBloodIn + dmlLiquidIn;//入量合计

                g.DrawLine(Pens.Black, ptOrigin.X, ptOrigin.Y + intTitleHeight - 2, ptOrigin.X + height, ptOrigin.Y + intTitleHeight - 2);
                g.DrawLine(Pens.Black, ptOrigin.X, ptOrigin.Y + intTitleHeight + heightOfInOut, ptOrigin.X + height, ptOrigin.Y + intTitleHeight + heightOfInOut);
                g.DrawLine(Pens.Black, ptOrigin.X + height, ptOrigin.Y + intTitleHeight - 2, ptOrigin.X + height, ptOrigin.Y + intTitleHeight + heightOfInOut);

                g.DrawString("出量 (ml)", m_fntSmall, Brushes.Black, ptOrigin.X, ptOrigin.Y + intTitleHeight);
                // The amount is appended only when Convert.ToInt64 rounds it to something other
                // than 0. Rounding is to the nearest even integer, so 0.5 shows the label alone
                // while 0.6 shows "0.6". The format drops trailing zeros (12.50 becomes "12.5"). A
                // value beyond the Int64 range throws, which ends the page.
                g.DrawString((Convert.ToInt64(dmlBloodOut)).ToString() == "0" ? "出血:" : "出血:" + dmlBloodOut.ToString("#########.####"), m_fntSmall, Brushes.Black, ptOrigin.X + spaceLine, ptOrigin.Y + intTitleHeight + 15);
                g.DrawString((Convert.ToInt64(dmlUrineOut)).ToString() == "0" ? "尿量:" : "尿量:" + dmlUrineOut.ToString("#########.####"), m_fntSmall, Brushes.Black, ptOrigin.X + spaceLine, ptOrigin.Y + intTitleHeight + 30);
                g.DrawString("入量 (ml)", m_fntSmall, Brushes.Black, ptOrigin.X, ptOrigin.Y + intTitleHeight + 60);
                g.DrawString((Convert.ToInt64(dmlBloodIn)).ToString() == "0" ? "输血:" : "输血:" + dmlBloodIn.ToString("#########.####"), m_fntSmall, Brushes.Black, ptOrigin.X + spaceLine, ptOrigin.Y + intTitleHeight + 75);
                g.DrawString((Convert.ToInt64(dmlLiquidIn)).ToString() == "0" ? "输液:" : "输液:" + dmlLiquidIn.ToString("#########.####"), m_fntSmall, Brushes.Black, ptOrigin.X + spaceLine, ptOrigin.Y + intTitleHeight + 90);
                g.DrawString((Convert.ToInt64(dmlTotalIn)).ToString() == "0" ? "合计:" : "合计:" + dmlTotalIn.ToString("#########.####"), m_fntSmall, Brushes.Black, ptOrigin.X + spaceLine, ptOrigin.Y + intTitleHeight + 105);

                //过量泵描述
                this.m_mthDrawExtendMonitor(g, ptOrigin.X, ptOrigin.Y + intHeightOffset + intGridColSize * m_IntGridRowsCount + intEventHBarHeight,
                                ptOrigin.X + intWidth, m_intDescWidth, m_intLeftDescWidth, intTimeInCell, fntKeyParamDesc, penBlue, true, dtmStart, dtmEnd);

                //术中事件部分
                if (!m_blnIsHideEventHBar)
                {

                    // The event bar starts right under the last grid row.
                    intTitleHeight = (int)(intHeightOffset + (intGridColSize) * (m_IntGridRowsCount));
                    g.DrawLine(penBlue, ptOrigin.X, ptOrigin.Y + intTitleHeight, ptOrigin.X + intWidth, ptOrigin.Y + intTitleHeight);

                    g.DrawString("术中事件", fntKeyParamDesc, Brushes.Black, new RectangleF(ptOrigin.X, ptOrigin.Y + intTitleHeight, m_intDescWidth, intEventHBarHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
                    idxOfParam = 0;
                    // Events are numbered by their position in m_arlEvents, counting those outside
                    // the window too. The remark list below uses i + 1 the same way, so the
                    // numbers match.
                    for (; idxOfParam < m_arlEvents.Count; idxOfParam++)
                    {

                        clsAnaEventInfo eachEInfo = (clsAnaEventInfo)m_arlEvents[idxOfParam];
                        if (InTimeArea(eachEInfo, dtmStart, dtmEnd))
                        {
                            m_bruSymbol.Color = eachEInfo.m_clrPrintColor;
                            tmpWidth = 0;
                            if (blnToPaintEmergencyRecord)//如果打印急救记录单需要找打印索引
                            {
                                // Unlike the parameter loops, this x excludes ptOrigin and the
                                // page offset. They are added when drawing.
                                tmpWidth = m_intDescWidth + intGridRowSize * m_intGetPrintIndex(eachEInfo.m_DtmOperateTime);
                            }
                            else
                            {
                                tmpWidth = m_intDescWidth + intTimeInCell * (eachEInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            }
                            // The marker moves right 3 px per m_IntHeightCellCount. For example, a
                            // count of 2 shifts it 6 px.
                            tmpWidth += eachEInfo.m_IntHeightCellCount * 3;

                            // Without images, each event shows its tag in style 7. With images, it
                            // shows its small icon, or "?" when it has no ID.
                            if (!m_blnIsEventUseImage)
                            {
                                g.DrawString(m_strGetTagNO(idxOfParam + 1, 7), fntKeyParamDesc, Brushes.Black,
                                    ptOrigin.X + ptGridStart.X + tmpWidth, ptOrigin.Y + ptGridStart.Y + intTitleHeight);
                            }
                            else
                            {
                                if (eachEInfo.m_strID == null || eachEInfo.m_strID == "")
                                {
                                    g.DrawString("?", m_fntMax, m_bruUnMarkedBrush,
                                    ptOrigin.X + ptGridStart.X + tmpWidth, ptOrigin.Y + ptGridStart.Y + intTitleHeight);
                                }
                                else
                                {
                                    g.DrawImage(eachEInfo.m_imgEventSymbolSmall,
                                        ptOrigin.X + ptGridStart.X + tmpWidth, ptOrigin.Y + ptGridStart.Y + intTitleHeight + 2,
                                        15, 15);//小图标
                                }
                            }

                        }
                    }

                }

                //连续用药部分
                ArrayList arlContinueDesc = new ArrayList();
                // These lists collect remark texts while the sections are drawn. The bottom remark
                // area lays them out in this order.
                ArrayList arlSingleDrug = new ArrayList();
                ArrayList arlSupplyLiquid = new ArrayList();
                ArrayList arlCVPCharting = new ArrayList();

                // Top of the continuous-drug rows. It is the base for every lower section's y
                // below.
                tmpHeight = intHeightOffset + intGridColSize * m_IntGridRowsCount +
                m_IntExtendMonitorHeight + intEventHBarHeight;
                /// 1-绘制连续用药线
                intTitleHeight = (int)tmpHeight;
                // One line per drug slot; the slot count is total height divided by slot height,
                // using integer division. For example, 90 / 15 gives 6 lines, each at the bottom
                // of its slot, starting at the inner label column.
                for (int i = 0; i < m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight; i++)
                {
                    intTitleHeight += m_intEachContinueDrugHeight;
                    g.DrawLine(penBlue, ptOrigin.X + m_intLeftDescWidth,
                    ptOrigin.Y + intTitleHeight,
                    ptOrigin.X + intWidth,
                    ptOrigin.Y + intTitleHeight);
                }
                // Vertical divider between the section label and the drug names, plus the
                // full-width line closing the section.
                g.DrawLine(penBlue, ptOrigin.X + m_intLeftDescWidth,
                    ptOrigin.Y + (int)tmpHeight,
                    ptOrigin.X + m_intLeftDescWidth,
                    ptOrigin.Y + (int)tmpHeight + m_IntAllContinueDrugsHeight);

                g.DrawLine(penBlue, ptOrigin.X,
                ptOrigin.Y + (int)tmpHeight + m_IntAllContinueDrugsHeight,
                ptOrigin.X + intWidth,
                ptOrigin.Y + (int)tmpHeight + m_IntAllContinueDrugsHeight);

                //绘制连续用药标志
                g.DrawString(c_strContinueDrugSignDesc, fntKeyParamDesc, m_bruStringBlack,
                    new RectangleF(ptOrigin.X, ptOrigin.Y + (int)tmpHeight, m_intLeftDescWidth, m_IntAllContinueDrugsHeight),
                    m_sfmGetDVStringFormat(StringAlignment.Center));

                // 绘制连续用药描述
                int numOfchk = 0;
                // Width left for a drug name between the inner label column and the grid.
                float desWidth = m_intDescWidth - m_intLeftDescWidth;
                intTitleHeight = (int)tmpHeight;
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    // Each m_arlContinueDrugs entry is a list of doses whose first item carries a
                    // clsAnaDrugsItemXML tag. An empty inner list or another tag type fails the
                    // cast or index.
                    clsAnaContinueDrugInfo continueInfo = (clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0];
                    clsAnaDrugsItemXML drugsItemInfo = (clsAnaDrugsItemXML)continueInfo.m_objTag;
                    string name = drugsItemInfo.strItemName;
                    SizeF sizeF = g.MeasureString(name, fntKeyParamDesc);
                    // A name too wide for the slot is replaced by a style-2 tag number. This count
                    // is separate from the remark numbering below, which measures with m_fntSmall.
                    if (sizeF.Width > desWidth)
                    {
                        numOfchk = numOfchk + 1;
                        string num = m_strGetTagNO(numOfchk, 2);
                        name = num;
                    }
                    g.DrawString(name, fntKeyParamDesc, m_bruStringBlack,
                            ptOrigin.X + m_intLeftDescWidth, ptOrigin.Y + intTitleHeight + 2);
                    // Names stack one slot per drug, in list order.
                    intTitleHeight += m_intEachContinueDrugHeight;
                }

                //绘制单次用药项
                intTitleHeight = (int)(tmpHeight + m_IntAllContinueDrugsHeight);
                // Single-drug band: label, bottom line, then the cursor moves past it. The
                // supply-liquid band follows the same pattern.
                g.DrawString(c_strSingleDrugSignDesc, fntKeyParamDesc, m_bruStringBlack, new RectangleF(ptOrigin.X,
                    ptOrigin.Y + intTitleHeight, m_intDescWidth, m_intSingleDrugHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
                g.DrawLine(penBlue, ptOrigin.X,
                ptOrigin.Y + intTitleHeight + m_intSingleDrugHeight,
                ptOrigin.X + intWidth,
                ptOrigin.Y + intTitleHeight + m_intSingleDrugHeight);

                intTitleHeight += m_intSingleDrugHeight;
                //绘制补液输血项
                g.DrawString(c_strSupplyLiquidSignDesc, fntKeyParamDesc, m_bruStringBlack, new RectangleF(ptOrigin.X,
                        ptOrigin.Y + intTitleHeight, m_intDescWidth, m_intSupplyLiquidHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
                g.DrawLine(penBlue, ptOrigin.X,
                ptOrigin.Y + intTitleHeight + m_intSupplyLiquidHeight - 1,
                ptOrigin.X + intWidth,
                ptOrigin.Y + intTitleHeight + m_intSupplyLiquidHeight - 1);

                intTitleHeight += m_intSupplyLiquidHeight;

                //绘制非体外循环回收
                if (m_arlRecycleOutBody.Count > 0)
                {
                    g.DrawString(c_strRecycleOutBody, fntKeyParamDesc, m_bruStringBlack, new RectangleF(ptOrigin.X,
                          ptOrigin.Y + intTitleHeight, m_intDescWidth, m_intRecycleOutBodyHeight), m_sfmGetDHStringFormat(StringAlignment.Near));
                    g.DrawLine(penBlue, ptOrigin.X,
                        ptOrigin.Y + intTitleHeight + m_intRecycleOutBodyHeight - 1,
                        ptOrigin.X + intWidth,
                        ptOrigin.Y + intTitleHeight + m_intRecycleOutBodyHeight - 1);
                }
                intTitleHeight += m_intRecycleOutBodyHeight;
                int continueNoMarkedNum = 0;
                #region 绘制连续用药
                // m_bruUnMarkedBrush is a shared member. Its colour is switched per section (blue,
                // black, red) and left black at the end.
                m_bruUnMarkedBrush.Color = Color.Blue;
                //绘制连续用药
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    clsAnaContinueDrugInfo continueInfo = (clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0];
                    clsAnaDrugsItemXML drugsItemInfo = (clsAnaDrugsItemXML)continueInfo.m_objTag;

                    string name = drugsItemInfo.strItemName;
                    SizeF sizeF = g.MeasureString(name, m_fntSmall);
                    // Wide names get a style-1 tag prefix in the remark text, and all entries
                    // append the route.
                    if (sizeF.Width > desWidth)
                    {
                        continueNoMarkedNum = continueNoMarkedNum + 1;
                        string num = m_strGetTagNO(continueNoMarkedNum, 1);
                        arlContinueDesc.Add(num + drugsItemInfo.strItemName + " " + drugsItemInfo.strRoute);
                    }
                    else
                    {
                        arlContinueDesc.Add(drugsItemInfo.strItemName + " " + drugsItemInfo.strRoute);
                    }

                    ArrayList arrayList = (ArrayList)m_arlContinueDrugs[i];
                    ArrayList arrayList2 = new ArrayList();
                    // flag records a dose outside the window that started before it, and flag2 one
                    // that started after it. Both are passed on so the drawing can show the line
                    // continuing off the page.
                    bool flag = false;
                    bool flag2 = false;
                    for (int k = 0; k < arrayList.Count; k++)
                    {
                        clsAnaContinueDrugInfo objContinueDrugInfo = (clsAnaContinueDrugInfo)arrayList[k];
                        // An unset stop date is replaced by m_dtmGetMaxEndDate. This writes into
                        // the shared dose object, so later pages see the filled date.
                        if (objContinueDrugInfo.m_dtStopDate == Convert.ToDateTime("0001-1-1 0:00:00"))
                        {
                            objContinueDrugInfo.m_dtStopDate = m_dtmGetMaxEndDate();
                        }

                        DateTime time = objContinueDrugInfo.m_dtStopDate;
                        // A dose with status 1 that is not the last one is treated as ending when
                        // the next dose begins. This only affects the window test; the stored stop
                        // date is left unchanged.
                        if (k < arrayList.Count - 1 && objContinueDrugInfo.m_intDrugstatus_int == 1)
                        {
                            time = ((clsAnaContinueDrugInfo)arrayList[k + 1]).m_DtmOperateTime; //修改提前结束时间为下次用药时间
                        }
                        // Doses are kept by testing their end time against the window, so a dose
                        // that began on an earlier page still draws here.
                        if (InTimeAreaContinue(time, dtmStart, dtmEnd))
                        {
                            arrayList2.Add(objContinueDrugInfo);
                        }
                        else
                        {
                            if (objContinueDrugInfo.m_DtmOperateTime < dtmStart)
                            {
                                flag = true;
                                continue;
                            }

                            if (objContinueDrugInfo.m_DtmOperateTime > dtmEnd)
                            {
                                flag2 = true;
                            }
                        }
                    }

                    // The in-window doses, the geometry and both flags go to the helpers, which
                    // turn them into point runs and paint them in slot i.
                    clsAnaContinueDrugInfo[] maxContinu = (clsAnaContinueDrugInfo[])arrayList2.ToArray(typeof(clsAnaContinueDrugInfo));
                    clsContinueDrugPaint[] eachArray = m_ptGetContinueDrugPointArrOnReport(i, maxContinu, intHeightOffset, intTimeInCell, intGridColSize, ptOrigin, ptGridStart, dtmStart, dtmEnd, flag, flag2, intEventHBarHeight,intGridRowSize,intGridColSize);
                    m_mthPaintContinueDrugOnReport(i, eachArray, maxContinu, g);
                }
                #endregion

                #region 绘制单次用药
                // Entries without an ID and entries with one are numbered separately from 1, in
                // tag styles 0 and 1, and each adds a remark line.
                int onlyNO_id = 0;
                int factNO = 0;
                m_bruUnMarkedBrush.Color = Color.Black;
                if (m_arlSingleDrug.Count > 0)//绘制单次用药
                {
                    for (int i = 0; i < m_arlSingleDrug.Count; i++)
                    {
                        clsAnaSingleDrugInfo objSinger = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];
                        if (InTimeArea(objSinger, dtmStart, dtmEnd))
                        {
                            clsAnaDrugsItemXML tmpDrugItem = (clsAnaDrugsItemXML)objSinger.m_objTag;
                            if (blnToPaintEmergencyRecord) // 如果打印急救记录单，需要转换时间
                            {
                                // Here x already includes ptOrigin and the page offset, so the tag
                                // is drawn at tmpWidth directly.
                                tmpWidth = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objSinger.m_DtmOperateTime);
                            }
                            else
                            {
                                tmpWidth = ((ptOrigin.X + ptGridStart.X) + m_intDescWidth + intTimeInCell * (objSinger.m_IntMinutes + m_IntSpaceBetweenStartHour));
                            }
                            // An entry without an ID gets a placeholder remark, since there is no
                            // drug item to name.
                            if (objSinger.m_strID == null || objSinger.m_strID == "")
                            {
                                onlyNO_id++;
                                g.DrawString(m_strGetTagNO(onlyNO_id, 0), fntKeyParamDesc, m_bruUnMarkedBrush,
                                tmpWidth,
                                ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + objSinger.m_IntHeightCellCount * intGridColSize + 1);
                                arlSingleDrug.Add(m_strGetTagNO(onlyNO_id, 0) + " 待定用药");
                            }
                            else
                            {
                                factNO++;
                                g.DrawString(m_strGetTagNO(factNO, 1), fntKeyParamDesc, m_bruMarkedBrush,
                                tmpWidth,
                                ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + objSinger.m_IntHeightCellCount * intGridColSize + 1);
                                arlSingleDrug.Add(m_strGetTagNO(factNO, 1) + tmpDrugItem.strItemName + " " + tmpDrugItem.strRoute);
                            }
                        }
                    }
                }
                #endregion
                #region 绘制补液输血
                // Counters restart so supply-liquid tags number from 1 again, in style 3 for
                // entries with an ID.
                onlyNO_id = 0;
                factNO = 0;
                m_bruUnMarkedBrush.Color = Color.Red;
                if (m_arlSupplyLiquid.Count > 0)//绘制补液输血
                {
                    for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                    {
                        clsAnaSupplyLiquidInfo objSupply = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                        if (InTimeArea(objSupply, dtmStart, dtmEnd))
                        {
                            if (blnToPaintEmergencyRecord)
                            {
                                tmpWidth = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objSupply.m_DtmOperateTime);
                            }
                            else
                            {
                                tmpWidth = ((ptOrigin.X + ptGridStart.X) + m_intDescWidth + intTimeInCell * (objSupply.m_IntMinutes + m_IntSpaceBetweenStartHour));
                            }
                            // The tag y adds the single-drug band height, because this band sits
                            // below it.
                            if (objSupply.m_strID == null || objSupply.m_strID == "")
                            {
                                onlyNO_id++;
                                g.DrawString(m_strGetTagNO(onlyNO_id, 0), fntKeyParamDesc, m_bruUnMarkedBrush,
                                tmpWidth,
                                ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight +
                                 objSupply.m_IntHeightCellCount * intGridColSize + 1);
                                arlSupplyLiquid.Add(m_strGetTagNO(onlyNO_id, 0) + " 待定补液输血");
                            }
                            else
                            {
                                factNO++;
                                g.DrawString(m_strGetTagNO(factNO, 3), fntKeyParamDesc, m_bruMarkedBrush,
                                tmpWidth,
                                ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + objSupply.m_IntHeightCellCount * intGridColSize + 1);
                                clsAnaDrugsItemXML tmpDrugItem = null;
                                // A missing tag is built from strDescXML and cached on the entry
                                // for later pages. This requires the entry to be a
                                // clsAnaSingleDrugInfo at runtime, or the cast throws.
                                if (objSupply.m_objTag == null)
                                {
                                    tmpDrugItem = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)objSupply).strDescXML);
                                    objSupply.m_objTag = tmpDrugItem;
                                }
                                else
                                {
                                    tmpDrugItem = (clsAnaDrugsItemXML)objSupply.m_objTag;
                                }
                                arlSupplyLiquid.Add(m_strGetTagNO(factNO, 3) + " " + tmpDrugItem.strItemName + " " + tmpDrugItem.strRoute);
                            }
                        }
                    }
                }
                #endregion
                m_bruUnMarkedBrush.Color = Color.Black;
                //绘制非体外循环回收
                if (m_arlRecycleOutBody.Count > 0)
                {
                    // Recovery times are read as alternating start/stop pairs. Times before and
                    // after the window are counted to rebuild pairs cut by the page edges.
                    ArrayList recycleOnlyForDraw = new ArrayList();
                    int startIndex = 0;
                    int endIndex = 0;
                    for (int i = 0; i < m_arlRecycleOutBody.Count; i++)
                    {
                        clsRecycleOutBodyInfo objRcycle = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[i];
                        if (InTimeArea(objRcycle.m_DtmOperateTime, dtmStart, dtmEnd))
                        {
                            recycleOnlyForDraw.Add(objRcycle);
                        }
                        else
                        {
                            if (objRcycle.m_DtmOperateTime < dtmStart)
                            {
                                startIndex++;

                            }
                            else
                            {
                                endIndex++;
                            }
                        }
                    }

                    // An odd count before the window means a bar was open at the page start. For
                    // example, start, stop, start: a synthetic start at dtmStart is added first.
                    if (startIndex % 2 == 1)
                    {
                        clsRecycleOutBodyInfo tmpRecycleOutBodyInfo = new clsRecycleOutBodyInfo();
                        tmpRecycleOutBodyInfo.m_DtmOperateTime = dtmStart;
                        tmpRecycleOutBodyInfo.m_IntMinutes = m_intGetMinutes(dtmStart);
                        recycleOnlyForDraw.Insert(0, tmpRecycleOutBodyInfo);

                    }
                    // If the visible list still ends with an open start, it is closed at dtmEnd
                    // when later times exist, or else at m_dtmGetMaxEndDate if that is later.
                    // Otherwise it stays unpaired.
                    if (recycleOnlyForDraw.Count % 2 == 1)
                    {
                        if (endIndex > 0)
                        {
                            clsRecycleOutBodyInfo tmpRecycleOutBodyInfo = new clsRecycleOutBodyInfo();
                            tmpRecycleOutBodyInfo.m_DtmOperateTime = dtmEnd;
                            tmpRecycleOutBodyInfo.m_IntMinutes = m_intGetMinutes(dtmEnd);
                            recycleOnlyForDraw.Add(tmpRecycleOutBodyInfo);
                        }
                        else if (((clsRecycleOutBodyInfo)recycleOnlyForDraw[recycleOnlyForDraw.Count - 1]).m_DtmOperateTime < m_dtmGetMaxEndDate())
                        {
                            clsRecycleOutBodyInfo tmpRecycleOutBodyInfo = new clsRecycleOutBodyInfo();
                            tmpRecycleOutBodyInfo.m_DtmOperateTime = m_dtmGetMaxEndDate();
                            tmpRecycleOutBodyInfo.m_IntMinutes = m_intGetMinutes(tmpRecycleOutBodyInfo.m_DtmOperateTime);
                            recycleOnlyForDraw.Add(tmpRecycleOutBodyInfo);
                        }
                     }
                    // Each bar is a semi-transparent filled box with a 2 px black outline, placed
                    // 5 to 15 px below the top of the recovery band.
                    Brush recycleBrush = new SolidBrush(Color.FromArgb(200, 255, 255, 150));
                    Pen recyclePen = new Pen(Color.Black, 2);
                    float y1 = ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 5;
                    float y2 = ptOrigin.Y + ptGridStart.Y + tmpHeight + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 15;
                    // Times are consumed in pairs, 0–1, 2–3, and so on.
                    for (int i = 0; i < recycleOnlyForDraw.Count / 2; i++)
                    {
                        clsRecycleOutBodyInfo pairStart = (clsRecycleOutBodyInfo)recycleOnlyForDraw[i * 2];
                        clsRecycleOutBodyInfo pairEnd = (clsRecycleOutBodyInfo)recycleOnlyForDraw[i * 2 + 1];
                        float x1, x2;

                        if (blnToPaintEmergencyRecord)
                        {
                            x1 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(pairStart.m_DtmOperateTime);
                            x2 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(pairEnd.m_DtmOperateTime);
                        }
                        else
                        {
                            x1 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intTimeInCell * (pairStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            x2 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intTimeInCell * (pairEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        // A pair closer than 3 px is widened to 3 px so it stays visible.
                        if (x2 - x1 < 3)
                        {
                            x2 = x1 + 3;
                        }
                        g.FillRectangle(recycleBrush, x1, y1, x2 - x1, y2 - y1);
                        g.DrawRectangle(recyclePen, x1, y1, x2 - x1, y2 - y1);
                    }
                    // A time left unpaired is drawn as a 3 px marker at its position.
                    if (recycleOnlyForDraw.Count % 2 == 1) // 最后一个
                    {
                        clsRecycleOutBodyInfo lastRecycleOutBodyInfo = (clsRecycleOutBodyInfo)recycleOnlyForDraw[recycleOnlyForDraw.Count - 1];
                        float x1;
                        if (blnToPaintEmergencyRecord)
                        {
                            x1 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intGridRowSize * m_intGetPrintIndex(lastRecycleOutBodyInfo.m_DtmOperateTime);
                        }
                        else
                        {
                            x1 = (ptOrigin.X + ptGridStart.X) + m_intDescWidth + intTimeInCell * (lastRecycleOutBodyInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        g.FillRectangle(recycleBrush, x1, y1, 3, y2 - y1);
                        g.DrawRectangle(recyclePen, x1, y1, 3, y2 - y1);
                    }
                    
                }

                #region 换算方法
                // Main curves cover every displayed parameter except SpO2 and CVP: symbols at each
                // in-window value, joined by lines.
                foreach (clsParamTypeInfo objParamInfo in _m_hasParams.Values)
                {
                    if (m_lstDisplayedParamID.Count <= 0 || m_lstDisplayedParamID.Contains(objParamInfo.m_strParamID))
                    {
                        m_penValueLine.Color = objParamInfo.m_clrSymbol;
                        
                        if (!(objParamInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                            && !(objParamInfo.m_strName_eng.Trim().ToLower() == "CVP".ToLower()))
                        {
                            if (objParamInfo.m_imgBigSymbol == null || objParamInfo.m_imgSmallSymbol == null)
                            {
                                m_bruCoordinate.Color = objParamInfo.m_clrSymbol;
                            }


                            PointF ptLastPoint = new PointF(0, 0);
                            for (int j = 0; j < objParamInfo.m_arlValueInfo.Count; j++)
                            {
                                clsParamValueInfo objParamValue = objParamInfo.m_arlValueInfo[j];
                                if (InTimeArea(objParamValue.m_dtmParamTime, dtmStart, dtmEnd))
                                {
                                    #region  20140401 波形出现空白时间段看是否隐藏参数
                                    //20140401  波形出现空白时间段看是否隐藏参数
                                    if (objParamInfo.m_strName_eng.Trim().ToLower() == "resp")
                                    {
                                        // A hidden resp value breaks the curve: resetting
                                        // ptLastPoint means the next visible point starts a new
                                        // segment.
                                        if (!m_blnRRVisible(objParamValue))
                                        {
                                            ptLastPoint = new PointF(0, 0);
                                            continue;
                                        }
                                    }
                                    #endregion

                                    SizeF sfBefore;
                                    SizeF sfAfter;
                                    // Offsets tied to the symbol text shift the line ends so the
                                    // joins meet the drawn symbol rather than its top-left corner.
                                    m_mthGetParamOffset(objParamInfo.m_strShortDesc.Trim(), out sfBefore, out sfAfter);

                                    m_penValueLine.Color = objParamInfo.m_clrSymbol;
                                    m_bruParam.Color = objParamInfo.m_clrSymbol;
                                    // Only Line and Mix display modes draw anything in this loop.
                                    if (m_EnmDisplayMode == enmDisplayMode.Line || m_EnmDisplayMode == enmDisplayMode.Mix)
                                    {
                                        if (blnToPaintEmergencyRecord) // 如果是打印急救记录，那么
                                        {
                                            tmpWidth = m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objParamValue.m_dtmParamTime);
                                        }
                                        else
                                        {
                                            tmpWidth = m_intDescWidth + intTimeInCell * (objParamValue.m_intMinutes + m_IntSpaceBetweenStartHour);
                                        }
                                        // The y comes from m_fltGetParamHeight within the grid
                                        // rows, below the heading and the SpO2 strip.
                                        float tmpHeight2 = intHeightOffset + m_fltGetParamHeight(objParamInfo, objParamValue.m_fltValue, intGridColSize);
                                        Font showFont = m_fntBig;
                                        // m_intParamType picks the symbol's anchor shift and font.
                                        // Types not listed keep the big font and no shift.
                                        int tmpWidthOffset = objParamValue.m_intParamType;
                                        switch (tmpWidthOffset)
                                        {
                                            #region
                                            case 4: //正方形
                                                // Type 4 moves left one symbol size and up three.
                                                // For example, size 6 means 6 px left and 18 px up.
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                tmpHeight2 = tmpHeight2 - m_intParamValueSymbolSize * 3;
                                                showFont = m_fntSmall_Bold;
                                                break;
                                            case 5: //箭头
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                showFont = m_fntSmall_Bold;
                                                break;
                                            case 6: //三角
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                // Integer halving: a symbol size of 7 lifts the
                                                // point by 3 px.
                                                tmpHeight2 = tmpHeight2 - m_intParamValueSymbolSize / 2;
                                                showFont = m_fntSmall_Bold;
                                                break;
                                            case 3: //小点
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                tmpHeight2 = tmpHeight2 - m_intParamValueSymbolSize / 2;
                                                showFont = m_fntMini;
                                                break;
                                            case 0:
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                tmpHeight2 = tmpHeight2 - m_intParamValueSymbolSize;
                                                // Type 0 chooses the font by the symbol text itself.
                                                string desc = objParamInfo.m_strShortDesc.Trim();
                                                if (desc == "●" || desc == "▲")
                                                {
                                                    showFont = m_fntMini;
                                                }
                                                else if (desc == "∧" || desc == "∨")
                                                {
                                                    showFont = m_fntTiny_Blod;
                                                }
                                                else
                                                {
                                                    showFont = m_fntTiny;
                                                }
                                                break;
                                            case 7:
                                                tmpWidth = tmpWidth - m_intParamValueSymbolSize;
                                                tmpHeight2 = tmpHeight2 - m_intParamValueSymbolSize;
                                                showFont = m_fntTiny;
                                                break;
 
                                            #endregion
                                            default:
                                                break;
                                        }

                                        // The point stays relative to the page, without ptOrigin
                                        // or the page offset. Both are added when drawing, and the
                                        // stored ptLastPoint keeps the same form.
                                        PointF ptPointPosition = new PointF(tmpWidth, tmpHeight2);

                                        if (objParamInfo.m_strName_eng.Trim().ToLower() == "resp")
                                        {   // #20140723  解决频率相同时参数值会重叠显示问题
                                            if (j > 0)
                                            {
                                                // Called for each resp value after the first, and
                                                // its result is not used here.
                                                m_blnCheckAerate(objParamInfo, j, objParamValue);
                                            }
                                        }
                                        
                                        //画线
                                        if (ptLastPoint.X > 0)
                                        {
                                            // Joins the previous symbol's after-offset to this
                                            // symbol's before-offset. The X > 0 test above treats
                                            // (0,0) as no previous point.
                                            g.DrawLine(penValueLine, ptOrigin.X + ptGridStart.X + ptLastPoint.X + sfAfter.Width, ptOrigin.Y + ptGridStart.Y + ptLastPoint.Y
                                                + sfAfter.Height, ptOrigin.X + ptGridStart.X + ptPointPosition.X + sfBefore.Width, ptOrigin.Y + ptGridStart.Y
                                                + ptPointPosition.Y + sfBefore.Height);
                                        }
                                        // Updated only when a point is drawn, so skipped values do
                                        // not break the line.
                                        ptLastPoint = ptPointPosition;
                                        //写文本

                                        if (objParamInfo.m_imgSmallSymbol == null)
                                        {
                                            // A per-value symbol text wins over the parameter's
                                            // own. For "vt" or "p" the value is appended, for
                                            // example "vt450".
                                            if (!string.IsNullOrEmpty(objParamValue.m_strShortDesc))
                                            {
                                                if (objParamValue.m_strShortDesc.ToLower().Trim() == "vt") // vt xxx 后面加了数值。
                                                 {
                                                     g.DrawString("vt" + objParamValue.m_fltValue.ToString(), showFont, m_bruParam,
                                                  ptOrigin.X + ptGridStart.X + ptPointPosition.X, ptOrigin.Y + ptGridStart.Y + ptPointPosition.Y);
                                                }
                                                 else if (objParamValue.m_strShortDesc.ToLower().Trim() == "p")
                                                 {
                                                     g.DrawString("p" + objParamValue.m_fltValue.ToString(), showFont, m_bruParam,
                                                  ptOrigin.X + ptGridStart.X + ptPointPosition.X, ptOrigin.Y + ptGridStart.Y + ptPointPosition.Y);
                                                 }
                                                else
                                                {
                                                    g.DrawString(objParamValue.m_strShortDesc, showFont, m_bruParam, ptOrigin.X + ptGridStart.X + ptPointPosition.X, ptOrigin.Y + ptGridStart.Y + ptPointPosition.Y);
                                                }
                                            }
                                            else
                                            {
                                                g.DrawString(objParamInfo.m_strShortDesc, showFont, m_bruParam, ptOrigin.X + ptGridStart.X + ptPointPosition.X, ptOrigin.Y + ptGridStart.Y + ptPointPosition.Y);
                                            }
                                        }
                                        else
                                        {
                                            // The image is centred on the unshifted point. Its y
                                            // is recomputed without the per-type shifts applied
                                            // above.
                                            g.DrawImage(objParamInfo.m_imgSmallSymbol, ptOrigin.X + ptGridStart.X + ptPointPosition.X - m_intParamValueSymbolSize / 2, ptOrigin.Y + ptGridStart.Y + intHeightOffset + m_fltGetParamHeight(objParamInfo, objParamValue.m_fltValue, intGridColSize) - m_intParamValueSymbolSize / 2, m_intParamValueSymbolSize, m_intParamValueSymbolSize);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                #endregion

                //读取尿量参数
                float posOfUrine = intHeightOffset + (m_IntGridRowsCount - 2.8f) * intGridColSize;
                // The urine row sits 2.8 rows above the grid bottom, for example 27.2 × 9 = 244.8
                // px below the grid top with 30 rows. Its label appears only when there is data.
                if (m_arrUrine.Count > 0)
                {
                    g.DrawString("尿量(ml)", fntKeyParamDesc, Brushes.Black, new PointF(ptOrigin.X + 5, ptOrigin.Y + 
                        posOfUrine));
                }
                for (int i = 0; i < m_arrUrine.Count; i++)
                {
                    clsCollectionUrineItem tmpAnaCollectionUrine = (clsCollectionUrineItem)m_arrUrine[i];
                    // Minutes are refreshed on each item before the window test and the x
                    // calculation.
                    m_mthSetUrineMinutes(ref tmpAnaCollectionUrine);
                    if (InTimeArea(tmpAnaCollectionUrine.m_dtmOperateDate, dtmStart, dtmEnd))
                    {
                        float tmpAnaCollectionUrineX = 0 ;
                        if (blnToPaintEmergencyRecord) // 如果是打印急救记录，那么
                        {
                            tmpAnaCollectionUrineX = m_intDescWidth + intGridRowSize * m_intGetPrintIndex(tmpAnaCollectionUrine.m_dtmOperateDate);
                        }
                        else
                        {
                            tmpAnaCollectionUrineX= m_intDescWidth + intTimeInCell * (tmpAnaCollectionUrine.m_IntMinutes);
                        }
                        // The position is stored on the item without the page offset.
                        tmpAnaCollectionUrine.m_ptPostion = new PointF(tmpAnaCollectionUrineX, posOfUrine);//save the position for painting curve line
                        g.DrawString(tmpAnaCollectionUrine.m_dmlUrineAmount.ToString("#########.####"), fntKeyParamDesc, Brushes.Blue, ptOrigin.X + ptGridStart.X + tmpAnaCollectionUrineX, ptOrigin.Y + ptGridStart.Y + posOfUrine);
                    }
                }

                //读取通气参数
                if (m_blnIsUseAerate&&m_arrAerate.Count > 0)
                {
                    g.DrawString("通气参数", m_fntSmall, Brushes.Black, m_rectAerate.X + ptOrigin.X, m_rectAerate.Y + ptOrigin.Y);
                    // tmpHeight is reused here as the ventilation row y. It no longer holds the
                    // drug-area top, and it is reset before the remarks.
                    tmpHeight = (int)m_rectAerate.Y;
                    for (int i = 0; i < m_arrAerate.Count; i++)
                    {
                        clsAnaCollectionAerateParam tmpAnaCollectionAerate = (clsAnaCollectionAerateParam)m_arrAerate[i];
                        m_mthSetAerateMinutes(ref tmpAnaCollectionAerate);
                        if (InTimeArea(tmpAnaCollectionAerate.m_dtOperateDate, dtmStart, dtmEnd))
                        {
                            float tmpAerate = 0;
                            if (blnToPaintEmergencyRecord) // 如果是打印急救记录，那么
                            {
                                tmpAerate = m_intDescWidth + intGridRowSize * m_intGetPrintIndex(tmpAnaCollectionAerate.m_dtOperateDate);
                            }
                            else
                            {
                                tmpAerate = m_intDescWidth + intTimeInCell * tmpAnaCollectionAerate.m_IntMinutes; //参数起点位置
                            }
                            tmpAnaCollectionAerate.m_ptPostion = new PointF(tmpAerate, tmpHeight); //用于画虚线
                            string tmpmode = "";
                            // Only the first set flag names the mode, checked in the order shown.
                            // No flag set means an empty mode string.
                            if (tmpAnaCollectionAerate.m_blnSport)
                            {
                                tmpmode = "Spont";
                            }
                            else if (tmpAnaCollectionAerate.m_blnIPPV)
                            {
                                tmpmode = "IPPV";
                            }
                            else if (tmpAnaCollectionAerate.m_blnSIMV)
                            {
                                tmpmode = "SIMV";
                            }
                            else if (tmpAnaCollectionAerate.m_blnPCV)
                            {
                                tmpmode = "PCV";
                            }
                            DrawAerate(new PointF(ptOrigin.X + ptGridStart.X + tmpAerate, ptOrigin.Y + ptGridStart.Y + tmpHeight), fntKeyParamDesc, g, tmpAnaCollectionAerate.m_dmlVT, tmpAnaCollectionAerate.m_dmlF, tmpmode);
                        }
                    }
                }

                //画血气数据
                m_mthDrawBloodGas(g, ptOrigin.X + m_intDescWidth, ptOrigin.Y + intHeightOffset,
                    intGridRowSize, intGridColSize, intTimeInCell, true, dtmStart, dtmEnd);

                // The CVP row is drawn 1.4 rows above the grid bottom, just below the urine row.
                float posOfCVP = intHeightOffset + (m_IntGridRowsCount - 1.4f) * intGridColSize;
                //画CVP
                foreach (clsParamTypeInfo objParamInfo in _m_hasParams.Values)
                {
                    if (m_lstDisplayedParamID.Count <= 0 || m_lstDisplayedParamID.Contains(objParamInfo.m_strParamID))
                    {
                        if (objParamInfo.m_strName_eng.ToLower().Trim() == ("cvp"))
                        {
                            // The unit label is drawn in three parts so the subscript can use the
                            // small font, at x 51 between the parts at 5 and 55.
                            g.DrawString("CVP(cmH", fntKeyParamDesc, Brushes.Black, ptOrigin.X + 5, ptOrigin.Y +
                            posOfCVP);
                            g.DrawString("2", m_fntMini, Brushes.Black, ptOrigin.X + 53 - 2, ptOrigin.Y +
                                posOfCVP + 5);
                            g.DrawString("O)", fntKeyParamDesc, Brushes.Black, ptOrigin.X + 55, ptOrigin.Y +
                                posOfCVP);
                            for (int k = 0; k < objParamInfo.m_arlValueInfo.Count; k++)
                            {
                                clsParamValueInfo objParamValue = objParamInfo.m_arlValueInfo[k];
                                if (InTimeArea(objParamValue.m_dtmParamTime, dtmStart, dtmEnd))
                                {
                                    tmpWidth = 0;
                                    if (blnToPaintEmergencyRecord) // 如果是打印急救记录，那么
                                    {
                                        // Values are shifted left by one symbol size from their
                                        // time position.
                                        tmpWidth = m_intDescWidth + intGridRowSize * m_intGetPrintIndex(objParamValue.m_dtmParamTime) - m_intParamValueSymbolSize;
                                    }
                                    else
                                    {
                                        tmpWidth = m_intDescWidth + intTimeInCell * (objParamValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                                    }
                                    g.DrawString(objParamValue.m_fltValue.ToString().Trim(), fntKeyParamDesc, Brushes.Black, ptOrigin.X + ptGridStart.X + tmpWidth, ptOrigin.Y + ptGridStart.Y + posOfCVP
                                       );
                                } 
                            }
                        }
                    }
                }
                int rowRemarkCount = 0;
                int lengthOfLine = 0;
                // sizeWidth is the width of the list heading minus 4, where the first remark slot
                // begins. fntHeight is one remark line.
                SizeF sizeText = g.MeasureString("单次用药:", fntKeyParamDesc);
                float sizeWidth = sizeText.Width - 4;
                sizeText = g.MeasureString("单", fntKeyParamDesc);
                float fntHeight = sizeText.Height - 2;


                #region 计算备注栏宽高信息
                // sWidth reserves one hour of grid plus a label column on the right for the event
                // list. For example, 1.6 × 60 + 40 = 136.
                float sWidth = (float)(intTimeInCell * 60 + m_intLeftDescWidth);    /* 绘制出事件 显示左边界 说明部分 X 起始位置 */
                // The remark area is split into three equal slots. For example, (120 + 384 − 136 −
                // 40 − 60) / 3 ≈ 89.3 px.
                float notePointX = (m_intDescWidth + intGridRowSize * intGridCols - sWidth - m_intLeftDescWidth - sizeWidth) / 3f;
                // Dry run of the remark layout to count rows before drawing, using the same slot
                // rules as the drawing pass.
                m_intDescRow = 0;
                foreach (ArrayList arlTag in new ArrayList[] { arlContinueDesc, arlSingleDrug, arlSupplyLiquid, arlCVPCharting })
                {
                    for (int i = 0; i < arlTag.Count; i++)
                    {
                        string aloneString = (string)arlTag[i];
                        sizeText = g.MeasureString(aloneString, fntKeyParamDesc);
                        // Ceiling of width over slot width, via −floor(−x). For example, 150 /
                        // 89.3 ≈ 1.68 gives 2 slots.
                        int intOccupyNum = (int)(-Math.Floor((decimal)(-sizeText.Width / notePointX)));
                        // One-slot entries fill a row three at a time: the first two take slots 0
                        // and 1, and the third ends the row.
                        if (intOccupyNum <= 1)
                        {
                            if (lengthOfLine == 2)
                            {
                                m_intDescRow = m_intDescRow + 1;
                                lengthOfLine = 0;
                            }
                            else
                            {
                                lengthOfLine = lengthOfLine + 1;
                            }
                        }
                        else if (intOccupyNum == 2)
                        {
                            if (lengthOfLine == 2)
                            {
                                m_intDescRow = m_intDescRow + 1;
                                lengthOfLine = 0;
                            }
                            else if (lengthOfLine == 0)
                            {
                                lengthOfLine = 2;
                            }
                            else
                            {
                                m_intDescRow = m_intDescRow + 1;
                                lengthOfLine = 0; //重新起始位置
                            }
                        }
                        else if (intOccupyNum >= 3)
                        {
                            if (lengthOfLine == 0)
                            {
                                m_intDescRow++;
                            }
                            else
                            {
                                m_intDescRow = m_intDescRow + 1;
                                lengthOfLine = 0;
                            }
                        }
                    }
                    // Each list closes its last partial row, so the next list starts on a new row.
                    if (lengthOfLine > 0) //换行
                    {
                        m_intDescRow++;
                        lengthOfLine = 0;
                    }
                }

                lengthOfLine = 0;
                Font tmpFont = fntKeyParamDesc;//中断信息的字体
                // More than six rows switches to a 7.5 pt font with a shorter line. Slot counts
                // are still measured with the regular font.
                if (m_intDescRow > 6)
                {
                    tmpFont = new Font("Sim Sun", 7.5f);//中断信息的字体
                    sizeText = g.MeasureString("单", tmpFont);
                    fntHeight = sizeText.Height - 2;//中断信息的每一行高度
                }
                else
                {
                    tmpFont = fntKeyParamDesc;//中断信息的字体
                }

                #endregion
                // Remarks start right below the last drug band, the cursor left by the recovery
                // section.
                tmpHeight = intTitleHeight;

                //底部说明文本
                float areaBottom = ptOrigin.Y + p_intContentAreaHeight;   /* 备注绘制区域的 下边界 （进入了静态区） */
                // Both bottom columns share this height, from the band bottom down to
                // p_intContentAreaHeight.
                float totalAreaHeight = areaBottom - tmpHeight - ptOrigin.Y;
                // The event column starts sWidth from the grid's right edge. For example, 504 −
                // 136 = 368.
                float areaRight = m_intDescWidth + intGridRowSize * intGridCols - sWidth;
                float areaPointY = tmpHeight;

                // 术中事件部分
                g.DrawLine(penBlue, ptOrigin.X + areaRight, (float)(ptOrigin.Y + areaPointY), ptOrigin.X + areaRight, areaBottom);
                // Second divider after the event column's label strip, with the vertical label
                // drawn between the two.
                g.DrawLine(penBlue, ptOrigin.X + areaRight + m_intLeftDescWidth, (float)(ptOrigin.Y + areaPointY), ptOrigin.X + areaRight + m_intLeftDescWidth, areaBottom);
                g.DrawString("术 中 事 件", fntKeyParamDesc, Brushes.Black, new RectangleF(ptOrigin.X + areaRight, (float)(ptOrigin.Y + areaPointY),
                                    (float)m_intLeftDescWidth, totalAreaHeight), m_sfmGetDVStringFormat(StringAlignment.Center));


                #region 术中事件及备注
                // Each in-window event takes a 15 px line, numbered i + 1 to match its chart
                // marker. The list is not stopped at areaBottom.
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    clsAnaEventInfo objAnaEvent = (clsAnaEventInfo)m_arlEvents[i];
                    if (InTimeArea(objAnaEvent, dtmStart, dtmEnd))
                    {
                        string moreTitle = "";
                        if (objAnaEvent.m_strID == null || objAnaEvent.m_strID == "")
                        {
                            // Events without an ID are listed under a placeholder title.
                            moreTitle = "待定事件";
                        }
                        else
                        {
                            moreTitle = objAnaEvent.m_strName;
                        }

                        if (!m_blnIsEventUseImage)
                        {
                            string str = m_strGetTagNO(i + 1, 6) + " " + objAnaEvent.m_DtmOperateTime.ToString("HH:mm") + " " + moreTitle;
                            g.DrawString(str, fntKeyParamDesc, Brushes.Black,
                                                        ptOrigin.X + areaRight + m_intLeftDescWidth, ptOrigin.Y + areaPointY + 5);
                        }
                        else
                        {
                            // Extra spaces leave room for the 15 px icon drawn 60 px into the
                            // line.
                            string str = m_strGetTagNO(i + 1, 5) + " " + objAnaEvent.m_DtmOperateTime.ToString("HH:mm") +
                                                        /* 在原有基础上 加 5个空格 */
                                                        "     " + moreTitle;
                            g.DrawString(str, fntKeyParamDesc,
                            Brushes.Black, ptOrigin.X + areaRight + m_intLeftDescWidth, ptOrigin.Y + areaPointY + 5);
                            if (objAnaEvent.m_strID == null || objAnaEvent.m_strID == "")
                            {
                                g.DrawString("?", m_fntBig, m_bruUnMarkedBrush,
                                    ptOrigin.X + areaRight + m_intLeftDescWidth + 60, ptOrigin.Y + areaPointY + 5);
                                /* 55 + 5 */
                            }
                            else
                            {
                                g.DrawImage(objAnaEvent.m_imgEventSymbolSmall,
                                    ptOrigin.X + areaRight + m_intLeftDescWidth + 60, ptOrigin.Y + areaPointY + 5,
                                    15, 15);
                            }
                        }
                        areaPointY = areaPointY + 15;
                    }
                }


                //绘制备注
                areaPointY = tmpHeight;
                areaBottom = ptOrigin.Y + p_intContentAreaHeight;   /* 备注绘制区域的 下边界 （进入了静态区） */
                totalAreaHeight = areaBottom - tmpHeight - ptOrigin.Y;

                // Remark box: outer borders, inner label divider, bottom line, and the vertical
                // label.
                g.DrawLine(penBlack, ptOrigin.X, (float)(ptOrigin.Y + areaPointY), ptOrigin.X, areaBottom);
                g.DrawLine(penBlue, ptOrigin.X + m_intLeftDescWidth, (float)(ptOrigin.Y + areaPointY), ptOrigin.X + m_intLeftDescWidth,
                    areaBottom);      /* 上层调用者画的网格线 */
                g.DrawLine(penBlack, ptOrigin.X + intWidth, (float)(ptOrigin.Y + areaPointY), ptOrigin.X + intWidth, areaBottom);
                g.DrawLine(penBlack, ptOrigin.X, areaBottom, ptOrigin.X + intWidth, areaBottom);

                g.DrawString("备  注", fntKeyParamDesc, Brushes.Black,
                    new RectangleF(ptOrigin.X, (float)(ptOrigin.Y + areaPointY), (float)m_intLeftDescWidth, totalAreaHeight),
                    m_sfmGetDVStringFormat(StringAlignment.Center));

                // Drawing pass. It reuses rowRemarkCount and lengthOfLine (reset above), so rows
                // continue from one list to the next.
                foreach (ArrayList arlTag in new ArrayList[] { arlContinueDesc, arlSingleDrug, arlSupplyLiquid, arlCVPCharting })
                {
                    // Each list gets its own heading and colour, picked by reference comparison.
                    Brush bruColor = Brushes.Black;
                    if (arlTag.Count > 0)
                    {
                        // A 3 px gap before each non-empty list adds up down the area.
                        areaPointY += 3; //换行空格
                        string strDescForTag = "";
                        if (arlTag == arlContinueDesc)
                        {
                            strDescForTag = "连续用药:";
                            bruColor = Brushes.Green;
                        }
                        else if (arlTag == arlSingleDrug)
                        {
                            strDescForTag = "单次用药:";
                            bruColor = Brushes.Blue;
                        }
                        else if (arlTag == arlSupplyLiquid)
                        {
                            strDescForTag = "补液输血:";
                            bruColor = Brushes.Red;
                        }
                        else if (arlTag == arlCVPCharting)
                        {
                            strDescForTag = "     CVP:";
                        }
                        else
                        {
                            strDescForTag = "其它:";
                        }
                        g.DrawString(strDescForTag, tmpFont, bruColor, ptOrigin.X + m_intLeftDescWidth + 1, ptOrigin.Y + areaPointY + rowRemarkCount * fntHeight);
                        // i advances only when an entry is drawn. An entry that does not fit
                        // closes the row and is retried. After a reset, slot 0 always accepts it,
                        // so each entry is tried at most twice.
                        for (int i = 0; i < arlTag.Count; )
                        {
                            string aloneString = (string)arlTag[i];
                            sizeText = g.MeasureString(aloneString, fntKeyParamDesc);
                            int intOccupyNum = (int)(-Math.Floor((decimal)(-sizeText.Width / notePointX)));

                            float pointX = 0;
                            float pointY = (float)areaPointY + rowRemarkCount * fntHeight;

                            if (intOccupyNum <= 1)
                            {
                                // Slot x is the inner label column plus the heading width plus
                                // slot × slot width. For example, slot 1 is 40 + 60 + 89.3.
                                pointX = m_intLeftDescWidth + sizeWidth + lengthOfLine * notePointX;
                                if (lengthOfLine == 2)
                                {
                                    rowRemarkCount = rowRemarkCount + 1;
                                    lengthOfLine = 0;
                                }
                                else
                                {
                                    lengthOfLine = lengthOfLine + 1;
                                }
                            }
                            else if (intOccupyNum == 2)
                            {
                                // A two-slot entry arriving at slot 2 forces a new row without
                                // drawing.
                                if (lengthOfLine == 2)
                                {
                                    rowRemarkCount = rowRemarkCount + 1;
                                    lengthOfLine = 0;
                                }
                                else
                                {
                                    // Drawn from slot 0 it occupies slots 0–1. From slot 1 it is
                                    // drawn too, and then the row ends.
                                    pointX = m_intLeftDescWidth + sizeWidth + lengthOfLine * notePointX;

                                    if (lengthOfLine == 0)
                                    {
                                        lengthOfLine = 2;
                                    }
                                    else
                                    {
                                        rowRemarkCount = rowRemarkCount + 1;
                                        lengthOfLine = 0; //重新起始位置
                                    }
                                }
                            }
                            else if (intOccupyNum >= 3)
                            {
                                // A wide entry is drawn only from slot 0. Otherwise the row ends
                                // first.
                                if (lengthOfLine == 0)
                                {
                                    pointX = m_intLeftDescWidth + sizeWidth + lengthOfLine * notePointX;
                                    rowRemarkCount++;
                                }
                                else
                                {
                                    rowRemarkCount = rowRemarkCount + 1;
                                    lengthOfLine = 0;
                                }
                            }
                            if (pointX > 0)
                            {
                                g.DrawString(aloneString, tmpFont, bruColor, ptOrigin.X + pointX, ptOrigin.Y + pointY);
                                i = i + 1;
                            }
                        }
                    }
                    // A list's last partial row is closed before the next heading.
                    if (lengthOfLine > 0)//换行
                    {
                        rowRemarkCount++;
                        lengthOfLine = 0;
                    }
                }
                #endregion
                // The stored height always comes out as p_intContentAreaHeight, since areaBottom
                // is ptOrigin.Y plus that value.
                m_intCurrentPageHeight = Convert.ToInt32(areaBottom - ptOrigin.Y);
            #endregion
            }
            catch
            {
                // Rethrows with the original stack, so the caller sees the same exception;
                // whatever was drawn before it stays on the surface.
                throw;
            }
        }
    }
}
