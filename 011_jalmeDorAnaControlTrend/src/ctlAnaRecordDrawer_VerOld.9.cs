/*
 * Draws one page of a time-based record chart onto a Graphics surface: a time header, an SpO2
 * strip, a vital-sign grid with scale labels and a parameter legend, an intake/output box, an
 * events row, drug bands, extracorporeal bars, parameter curves, urine, ventilation and CVP rows,
 * and a bottom notes area. First it works out the page's time window. By default this is
 * m_dtmGridStart shifted by whole pages. When emergency records exist it comes instead from
 * m_objPrintIndex, which m_mthInitPrintIndex must fill before any index lookup. X positions use
 * one of two schemes: minutes times pixels-per-minute, or grid columns from m_intGetPrintIndex.
 * ptOffset then shifts every position back onto the current page. The method changes shared state
 * as it goes: it sets colors on shared brushes and pens, replaces empty drug stop dates, caches
 * parsed drug items, stores positions on urine and ventilation items, and sets m_intDescRow,
 * intPrintGridSize and finally m_intCurrentPageHeight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using jalmeDor.Ana.ValueObject;
using System.Collections;


namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        #region IAnaRecordDrawer 成员

        /// <summary>
        /// 绘图函数入口
        /// </summary>
        /// <param name="g">绘图Graphics对象</param>
        /// <param name="ptOrigin">绘图起始点</param>
        /// <param name="intShowHours">显示小时数</param>
        /// <param name="intInterval">时间间隔(分钟)</param>
        /// <param name="intGridSize">网格大小</param>
        /// <param name="intPageIndex">页码</param>
        /// <param name="p_intContentAreaHeight">页面高度</param>
        public override void m_mthToPaint(
            Graphics g,
            Point ptOrigin,
            int intShowHours,
            int intInterval,
            float intGridSize,
            int intPageIndex,
            int p_intContentAreaHeight)
        {
            // The cast truncates toward zero, so a grid size of 5.7 is stored as 5. All drawing
            // below keeps using the unrounded float value.
            this.intPrintGridSize = (int)intGridSize;

            // The column width stays a float, so a fractional grid size does not build up rounding
            // error across many columns.
            float intGridWidth = intGridSize;
            // Fixed vertical pitch of 10 px per grid row. It also spaces the 100/90/80 SpO2 labels
            // and scales the m_IntHeightCellCount stacking in the drug bands.
            float intRate = 10;

            // The choice between the two x-position schemes rests only on whether any emergency
            // record exists. When the list is non-empty, every position below comes from
            // m_intGetPrintIndex times the grid size, and the emergency bars are drawn.
            bool blnIsPrint = m_objEmergencyRecord.Count > 0;

            // 像素
            int intCharWidthShift = C_INT_WIDTH_OFFSET; // 记录名字移位

            // 变量
            int intShowRecordAreaHeight = 22 + intCharWidthShift;				// 记录部分显示高度
            // Stacks every fixed section height from the top of the page. Example with 12 grid
            // rows: 22 + offset + 120 + SpO2 + continuous + single + supply + recycle +
            // total-drugs. Subtracting m_intTotalDrugsAreaHeight later gives the bottom edge of
            // the drug bands, which is also the top of the notes area.
            int intShowDrugsAreaHeight = (int)(intShowRecordAreaHeight + this.m_intGridRowsCount * intRate + m_intSpO2Height + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + m_intSupplyLiquidHeight + m_intRecycleOutBodyHeight + m_intTotalDrugsAreaHeight);		// 用药显示部分高度
            // 横向个数
            int intGridColumns = (int)intShowHours * 60 / intInterval;
            // 显示部分宽度,只做横向扩展，不要纵向扩展
            int intWidth = (int)(m_intDescWidth + intGridColumns * intGridWidth);

            // Pixels per minute. With a 6 px column and a 5-minute interval this is 1.2, so a
            // value 17 minutes into the grid lands 20.4 px right of the description column.
            float intEachPointDis = intGridWidth / intInterval;
            // Page windows are consecutive. Page 2 with 4 hours per page covers grid start +8 h to
            // +12 h.
            DateTime dtmShowStart = this.m_dtmGridStart.AddHours(intPageIndex * intShowHours);
            DateTime dtmShowEnd = dtmShowStart.AddHours(intShowHours);

            // In print-index mode the window is taken from the index table, so it need not be
            // exactly intShowHours long.
            if (blnIsPrint)
            {
                // This must run before any read of m_objPrintIndex or call to m_intGetPrintIndex
                // in this method.
                this.m_mthInitPrintIndex(intInterval, intGridColumns);
                // The window starts at this page's first column entry. It ends at the entry that
                // opens the next page, so the table must hold at least (page+1)*columns+1 entries.
                dtmShowStart = this.m_objPrintIndex[intPageIndex * intGridColumns];
                dtmShowEnd = this.m_objPrintIndex[(intPageIndex + 1) * intGridColumns];
            }

            // fontTmp is the same font as m_fntSmall. Text widths measured with either one
            // therefore agree.
            Font fontTmp = this.m_fntSmall;
            Font fontForParas = new Font("楷体_GB2312", 9);

            Point ptOffset = new Point(0, 0);
            // This offset is negative and grows with the page number, so positions measured from
            // the grid start slide left onto the page. Example: page 1, 4 hours, 1.2 px/min gives
            // -288, so minute 250 lands at 300-288 = 12 px past the description column.
            ptOffset.X = (int)((-intEachPointDis) * intPageIndex * intShowHours * 60);
            ptOffset.Y = 0;

            Pen penGridColume = new Pen(Color.Red);
            Pen penNormalBorder = new Pen(Color.Red);
            Pen penDotBorder = new Pen(Color.Red);
            // Only this pen is dotted. It draws the minor time lines, the odd grid rows and the
            // SpO2 midline. The solid pens are all red.
            penDotBorder.DashStyle = DashStyle.Dot;
            Pen penDiagnoseDisplayPen = new Pen(Color.Red);
            Pen penDiagnoseColumn = new Pen(Color.Red);

            // Any exception thrown inside this block is passed on to the caller. The page is
            // left partly drawn and m_intCurrentPageHeight is not updated.
            try
            {

                //横线
                //表头
                int intTop = 0;

                // Top border of the whole chart, spanning the description column plus all time
                // columns.
                g.DrawLine(penNormalBorder, ptOrigin.X, ptOrigin.Y, ptOrigin.X + intWidth, ptOrigin.Y);
                // Bottom edge of the events band. The grid ends at record height + rows*10, and
                // the events band adds m_intSpO2Height below it. This line is also the top of the
                // continuous-drug band.
                g.DrawLine(penNormalBorder, ptOrigin.X, ptOrigin.Y +
                    intShowRecordAreaHeight + intRate * this.m_IntGridRowsCount + m_intSpO2Height, ptOrigin.X + intWidth, ptOrigin.Y +
                    intShowRecordAreaHeight + intRate * this.m_IntGridRowsCount + m_intSpO2Height);

                // 竖线
                g.DrawLine(penNormalBorder,
                     ptOrigin.X, ptOrigin.Y,
                     ptOrigin.X, ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                // Both outer vertical borders stop at the bottom of the drug bands. The notes area
                // below draws its own borders near the end of the method.
                g.DrawLine(penNormalBorder,
                            ptOrigin.X + intWidth, ptOrigin.Y,
                            ptOrigin.X + intWidth, ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);

                // The flag starts false, so columns at least 6 px wide get a dotted line at every
                // column.
                bool blnShowDetailTimeGrid = false;

                // When columns are narrower than 6 px, dotted minor lines are kept only on every
                // third column. For example, with a 5 px width and a 5-minute interval, a dotted
                // line appears every 15 minutes.
                if (intGridSize < 6)
                {
                    blnShowDetailTimeGrid = true;
                }

                // 竖线
                for (int i = 1; i <= intGridColumns; i++)
                {
                    // 逢整点出主线
                    if (i * intInterval % 60 == 0)
                    {
                        // A solid line runs down through the grid and all drug bands on every
                        // column that falls on a whole hour. With a 5-minute interval that is
                        // every 12th column.
                        g.DrawLine(penGridColume,
                            ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                            ptOrigin.Y + intShowRecordAreaHeight,
                            ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                            ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                    }
                    else if ((!blnShowDetailTimeGrid) || i % 3 == 0)
                    {
                        // Minor dotted lines cover only the vital-sign grid. Their height is
                        // m_IntGridRowsCount times m_IntGridSize, measured from below the record
                        // header.
                        g.DrawLine(penDotBorder,
                            ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                            ptOrigin.Y + intShowRecordAreaHeight,
                            ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                            ptOrigin.Y + intShowRecordAreaHeight + this.m_IntGridRowsCount * this.m_IntGridSize);
                    }

                    // The interval decides how often a time label is written and whether extra
                    // solid half-hour or quarter-hour lines appear. Intervals not listed get no
                    // labels apart from the start time drawn after the loop.
                    switch (intInterval)
                    {
                        // 15 分钟
                        case 1:
                            // One-minute columns get a solid line and a label every 15 columns,
                            // e.g. i = 15, 30, 45.
                            if (i * intInterval % 15 == 0)
                            {
                                g.DrawLine(penGridColume,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowRecordAreaHeight,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                                if (blnIsPrint)
                                {
                                    // In print-index mode the label is the table entry for this
                                    // column's global index (column plus page times columns).
                                    // Uneven gaps in the table therefore show up in the labels.
                                    // Each label is shifted 18 px left of its line.
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    // In display mode the label is plain arithmetic from the
                                    // window start. Example: interval 5, i = 6 gives start + 30
                                    // minutes.
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }

                            break;
                        // 30 分钟
                        case 3:
                            // Three-minute columns get a solid line and a label every 30 minutes,
                            // i.e. every 10 columns.
                            if (i * intInterval % 30 == 0)
                            {
                                g.DrawLine(penGridColume,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowRecordAreaHeight,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                                if (blnIsPrint)
                                {
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        // 5 分钟
                        case 5:
                            // Five-minute columns also use a 30-minute step: solid line and label
                            // at i = 6, 12, 18.
                            if (i * intInterval % 30 == 0)
                            {
                                g.DrawLine(penGridColume,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowRecordAreaHeight,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                                if (blnIsPrint)
                                {
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }

                            break;
                        // 10 分钟
                        case 10:
                            // Ten-minute columns get a solid line and a label every third column
                            // (30, 60, 90 minutes).
                            if (i * intInterval % 30 == 0)
                            {
                                g.DrawLine(penGridColume,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowRecordAreaHeight,
                                    ptOrigin.X + this.m_intDescWidth + i * intGridWidth,
                                    ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                                if (blnIsPrint)
                                {
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }

                            break;
                        case 15:
                            // Fifteen-minute columns get only hour labels and no extra lines. Hour
                            // lines already come from the whole-hour test above.
                            if (i * intInterval % 60 == 0)
                            {
                                if (blnIsPrint)
                                {
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;

                        case 20:
                        case 30:
                            // Twenty- and thirty-minute columns are labelled only every two hours.
                            // With a 20-minute interval that is every 6th column.
                            if (i * intInterval % 120 == 0)
                            {
                                if (blnIsPrint)
                                {
                                    g.DrawString(this.m_objPrintIndex[i + intPageIndex * intGridColumns].ToString("HH:mm"), fontTmp,
                                    Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                                else
                                {
                                    g.DrawString(dtmShowStart.AddMinutes(i * intInterval).ToString("HH:mm"), fontTmp,
                                      Brushes.Black, ptOrigin.X + this.m_intDescWidth + i * intGridWidth - 18, ptOrigin.Y + 4);
                                }
                            }
                            break;
                        default: break;
                    }
                }

                // 绘制时间
                g.DrawLine(penGridColume, ptOrigin.X + this.m_intDescWidth, ptOrigin.Y,
                    ptOrigin.X + this.m_intDescWidth, ptOrigin.Y + intShowDrugsAreaHeight - this.m_intTotalDrugsAreaHeight);
                // The column-0 label always comes from dtmShowStart, which in print-index mode
                // already holds the table entry. It is shifted left by the name offset instead of
                // the usual 18 px.
                g.DrawString(dtmShowStart.ToString("HH:mm"), fontTmp,
                          Brushes.Black, ptOrigin.X + this.m_intDescWidth - intCharWidthShift, ptOrigin.Y + 4);

                // Closes the time header at y = 22, the same constant used in
                // intShowRecordAreaHeight. The emergency bars at y = 11 sit above this line.
                g.DrawLine(penGridColume, ptOrigin.X, ptOrigin.Y + 22, ptOrigin.X + intWidth, ptOrigin.Y + 22);

                // 绘制记录
                g.DrawString(
                    c_strTimeDesc,
                    fontTmp, this.m_bruStringBlack, ptOrigin.X, ptOrigin.Y + 4);

                // The SpO2 strip runs from y = 22 to 22 + intCharWidthShift, with a dotted midline
                // at half that height.
                intTop = 22;

                // 血氧饱和度
                #region 血氧饱和度
                g.DrawLine(penDotBorder,
                    ptOrigin.X + this.m_intDescWidth, ptOrigin.Y + intTop + (int)(intCharWidthShift / 2),
                    ptOrigin.X + intWidth, ptOrigin.Y + intTop + (int)(intCharWidthShift / 2));
                // Solid bottom line of the SpO2 strip, which is also the top of the vital-sign
                // grid.
                g.DrawLine(penGridColume,
                    ptOrigin.X + this.m_intDescWidth, ptOrigin.Y + intTop + intCharWidthShift,
                    ptOrigin.X + intWidth, ptOrigin.Y + intTop + intCharWidthShift);

                // The 100/90/80 labels are stepped by intRate and shifted 5 px up, at the chart's
                // right edge.
                g.DrawString("100", this.m_fntSmall, Brushes.Black,
                    ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 - 5);
                g.DrawString(" 90", this.m_fntSmall, Brushes.Black,
                    ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 + intRate - 5);
                g.DrawString(" 80", this.m_fntSmall, Brushes.Black,
                    ptOrigin.X + intWidth - 8, ptOrigin.Y + 22 + intRate * 2 - 5);

                // "SpO" plus a smaller "2" drawn 20 px right and 5 px lower, which renders as a
                // subscript.
                g.DrawString("SpO", this.m_fntSmall, Brushes.Black, ptOrigin.X + 80, ptOrigin.Y + intTop + 8);
                g.DrawString("2", m_fntMini, Brushes.Black, ptOrigin.X + 100, ptOrigin.Y + intTop + 13);
                #region 绘制值
                // Parameter types come from the values of _m_hasParams. This same visibility
                // filter is repeated in each later parameter loop.
                foreach (clsParamTypeInfo objTmpParamType in this._m_hasParams.Values)
                {
                    // An empty m_lstDisplayedParamID means no filter, so every parameter type is
                    // shown.
                    if (this.m_lstDisplayedParamID.Count > 0)
                    {
                        if (!this.m_lstDisplayedParamID.Contains(objTmpParamType.m_strParamID))
                        {
                            continue;
                        }
                    }

                    // SpO2 is matched by its trimmed English name compared without case against
                    // c_strSpO2. Only matching types are plotted in this strip.
                    if (objTmpParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                    {
                        PointF ptPre = new PointF(0, 0);

                        // A thin dotted black pen joins consecutive SpO2 points.
                        Pen penTmp = new Pen(Color.Black, 0.5f);
                        penTmp.DashStyle = DashStyle.Dot;

                        for (int i = 0; i < objTmpParamType.m_arlValueInfo.Count; i++)
                        {
                            clsParamValueInfo objParam =
                    objTmpParamType.m_arlValueInfo[i];

                            // Values outside the page window are skipped and do not reset ptPre. A
                            // line can therefore bridge two in-window points that had
                            // out-of-window values between them.
                            if (this.InTimeArea(objParam.m_dtmParamTime,
                                dtmShowStart, dtmShowEnd))
                            {

                                // Clamping keeps every point inside the strip. Values above 100
                                // plot at 100, and values at or below 80 plot at 81. For example,
                                // 75 plots as 81.
                                float intTmpValue = objParam.m_fltValue;
                                if (intTmpValue > 100) intTmpValue = 100;
                                else if (intTmpValue <= 80) intTmpValue = 81;

                                // y = strip top + height*(100-v)/20. With a 20 px strip, 100 is at
                                // the top, 90 is 10 px down and 81 is 19 px down.
                                float intTmpOffsetY =
                                    ptOrigin.Y + ptOffset.Y + intTop + intCharWidthShift * (100 - intTmpValue) / 20.0f;

                                float intTmpOffsetX;
                                // This same two-way x calculation recurs for every item type
                                // below. Only the date or minute field it reads changes.
                                if (blnIsPrint)
                                {
                                    intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                    intGridSize * this.m_intGetPrintIndex(objParam.m_dtmParamTime);
                                }
                                else
                                {
                                    // Adds m_IntSpaceBetweenStartHour to the value's minutes
                                    // before scaling. Example: 30 + 15 = 45 minutes × 1.2 = 54 px
                                    // past the description column, before the page offset.
                                    intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                    intEachPointDis * (objParam.m_intMinutes + m_IntSpaceBetweenStartHour);
                                }

                                // A 3×3 dot centred on the computed point.
                                g.FillEllipse(Brushes.Black,
                                    intTmpOffsetX - 1, intTmpOffsetY - 1, 3, 3);

                                // X = 0 marks that no point has been drawn yet, so the first
                                // in-window point is not joined to anything.
                                if (ptPre.X != 0)
                                {
                                    g.DrawLine(penTmp,
                                        ptPre,
                                        new PointF(intTmpOffsetX, intTmpOffsetY));
                                }

                                // Remembers this point so the next in-window value can be joined
                                // to it.
                                ptPre = new PointF(intTmpOffsetX, intTmpOffsetY);
                            }
                        }
                    }
                }
                #endregion
                #endregion

                #region 抢救时段
                // Only in print-index mode. By the flag's definition, this mode always has at
                // least one emergency record.
                if (blnIsPrint)
                {
                    // Emergency bars lie 11 px below the page top, inside the time header and
                    // above the y = 22 line.
                    float fltEmergencyTop = ptOrigin.Y + ptOffset.Y + 11f;
                    float fltStartX;
                    float fltEndX;
                    Pen penEmergency = new Pen(Color.Red, 0.5f);
                    foreach (clsEmergencyRecord objRecord in m_objEmergencyRecord)
                    {
                        // Start x comes from the print index of the start date plus the page
                        // offset.
                        fltStartX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                    intGridSize * this.m_intGetPrintIndex(objRecord.StartDate);
                        // A period whose start lies left of the page origin is clamped at the page edge.
                        if (fltStartX < ptOrigin.X)
                        {
                            fltStartX = ptOrigin.X;
                        }

                        // A period that contains the current time ends at the current time and
                        // gets no end dot. Any other period ends at its EndDate and gets a red end
                        // dot.
                        if (DateTime.Now >= objRecord.StartDate && DateTime.Now < objRecord.EndDate)
                        {
                            // If even the current time is left of the page origin, the period lies
                            // wholly on earlier pages and is skipped.
                            fltEndX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                      intGridSize * this.m_intGetPrintIndex(DateTime.Now);
                            if (fltEndX < ptOrigin.X)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // If a finished period ends left of the page origin, it belongs to
                            // earlier pages and is skipped before anything is drawn.
                            fltEndX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                      intGridSize * this.m_intGetPrintIndex(objRecord.EndDate);
                            if (fltEndX < ptOrigin.X)
                            {
                                continue;
                            }
                            // The end dot is drawn at the unclamped end position, before the
                            // right-edge clamp below.
                            g.FillEllipse(Brushes.Red, fltEndX - 2, fltEmergencyTop - 2, 4, 4);
                        }

                        // The end is clamped into the time area: no further right than the chart
                        // edge and no further left than the description column.
                        if (fltEndX > ptOrigin.X + intWidth)
                        {
                            fltEndX = ptOrigin.X + intWidth;
                        }
                        if (fltEndX < ptOrigin.X + m_intDescWidth)
                        {
                            fltEndX = ptOrigin.X + m_intDescWidth;
                        }
                        // A start left of the time area is pulled to the description edge without
                        // a dot here. A start inside the time area gets a dot.
                        if (fltStartX < ptOrigin.X + m_intDescWidth)
                        {
                            fltStartX = ptOrigin.X + m_intDescWidth;
                        }
                        else
                        {
                            g.FillEllipse(Brushes.Red, fltStartX - 2, fltEmergencyTop - 2, 4, 4);
                        }
                        // A start past the right edge is clamped there with no dot. Otherwise a
                        // dot is drawn at the start, including a start that was just pulled to the
                        // description edge. An in-area start thus gets both dots at the same spot.
                        if (fltStartX > ptOrigin.X + intWidth)
                        {
                            fltStartX = ptOrigin.X + intWidth;
                        }
                        else
                        {
                            g.FillEllipse(Brushes.Red, fltStartX - 2, fltEmergencyTop - 2, 4, 4);
                        }
                        // The bar joins the clamped start and end at the fixed bar height.
                        g.DrawLine(penEmergency, fltStartX, fltEmergencyTop, fltEndX, fltEmergencyTop);
                    }
                }
                #endregion

                // 添加所有列出的记录项目
                int intForMoreDay = m_intDescWidth - 60;
                // The blood-pressure and heart-rate label columns sit 50 px and 26 px left of the
                // time area. The temperature column sits 60 px left.
                int intDescOffset = m_intDescWidth - 50;
                int intDescOffsetK = m_intDescWidth - 26;
                // Scale counters. Both are drawn only on even rows from row 4 up to the row before
                // the last, and both step down after every even row.
                int intValueK = 41;
                // Trace: row 2 draws nothing and moves to 40/180. Row 4 shows 40 and 180, row 6
                // shows 39 and 170, and so on. The same value is written in both the
                // blood-pressure and heart-rate columns.
                int intValuePulse = 190;

                g.DrawString("体温", m_fntSmall, m_bruStringBlack,
                        ptOrigin.X + intForMoreDay - 15, ptOrigin.Y + intShowRecordAreaHeight + 15);
                g.DrawString("血压", m_fntSmall, m_bruStringBlack,
                       ptOrigin.X + intDescOffset, ptOrigin.Y + intShowRecordAreaHeight + 15);
                g.DrawString("心率", m_fntSmall, m_bruStringBlack,
                        ptOrigin.X + intDescOffsetK, ptOrigin.Y + intShowRecordAreaHeight + 15);

                // Row lines start at row 1. Row 0 is the SpO2 strip's bottom line drawn earlier.
                for (int i = 1; i <= this.m_intGridRowsCount; i++)
                {
                    // Each row lies intRate (10 px) below the previous one, measured from the
                    // bottom of the record header.
                    intTop = (int)(intShowRecordAreaHeight + intRate * i);
                    // Even rows get solid lines and scale labels. Odd rows get dotted lines. The
                    // scale therefore steps once every two rows.
                    if (i % 2 == 0)
                    {
                        if (i >= 4 && i < this.m_intGridRowsCount)
                        {
                            g.DrawString(intValueK.ToString(), m_fntSmall, this.m_bruStringBlack,			//kPa
                                ptOrigin.X + intForMoreDay - 8, ptOrigin.Y + intTop - 4);
                            g.DrawString(intValuePulse.ToString().PadLeft(3, ' '), m_fntSmall, this.m_bruStringBlack,	//mmHg
                                ptOrigin.X + intDescOffset, ptOrigin.Y + intTop - 4);
                            g.DrawString(intValuePulse.ToString().PadLeft(3, ' '), m_fntSmall, this.m_bruStringBlack,	//bpm
                                 ptOrigin.X + intDescOffsetK, ptOrigin.Y + intTop - 4);
                        }
                        // The counters step down on every even row, including rows 2 and the last
                        // row where no label is drawn. This keeps the numbers aligned with the row
                        // positions.
                        intValueK--; intValuePulse -= 10;

                        g.DrawLine(penGridColume,
                       ptOrigin.X + this.m_intDescWidth,
                       ptOrigin.Y + intTop,
                       ptOrigin.X + intWidth,
                       ptOrigin.Y + intTop);
                    }
                    else
                    {
                        g.DrawLine(penDotBorder,
                       ptOrigin.X + this.m_intDescWidth,
                       ptOrigin.Y + intTop,
                       ptOrigin.X + intWidth,
                       ptOrigin.Y + intTop);
                    }
                }
                #region 绘制参数
                // The legend starts at a fixed y = 72 and moves down 15 px per shown parameter
                // (72, 87, 102…).
                intTop = 72;
                foreach (clsParamTypeInfo objTmpParamType in this._m_hasParams.Values)
                {
                    if (this.m_lstDisplayedParamID.Count > 0)
                    {
                        if (!this.m_lstDisplayedParamID.Contains(objTmpParamType.m_strParamID))
                        {
                            continue;
                        }
                    }

                    // SpO2 and CVP are left out of the legend and the main curves because they
                    // have their own strips further down.
                    if (objTmpParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower()
                        || objTmpParamType.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                    {
                        continue;
                    }

                    // These two shared members keep the last shown parameter's color after the
                    // loop ends.
                    this.m_penSample.Color = objTmpParamType.m_clrSymbol;
                    this.m_bruParam.Color = objTmpParamType.m_clrSymbol;
                    // A blank short description gets a small black dot as its symbol. Otherwise
                    // the short description is drawn in the parameter's color.
                    if (objTmpParamType.m_strShortDesc.Trim() == string.Empty)
                        g.FillEllipse(Brushes.Black,
                            ptOrigin.X + 5, ptOrigin.Y + intTop + 5, 3, 3);
                    else
                        g.DrawString(objTmpParamType.m_strShortDesc, this.m_fntTiny, this.m_bruParam,
                            ptOrigin.X + 1, ptOrigin.Y + intTop);

                    // The Chinese name goes 13 px from the left edge, after the symbol.
                    g.DrawString(objTmpParamType.m_strName_chs, this.m_fntTiny, this.m_bruParam,
                        ptOrigin.X + 13, ptOrigin.Y + intTop);

                    // 15 px per entry. The legend is not limited in length, so many parameters
                    // keep extending it downward.
                    intTop += 15;
                }

                #endregion
                #region 绘制出入量统计表
                // The intake/output box sits at a fixed y = 260, is 60 px wide and about 122 px
                // tall. Its rows are at 260, 275, 290 (output) and 320, 335, 350, 365 (input).
                intTop = 260;
                int intIO2TableWidth = 8;
                // The output amounts come straight from fields. The input amounts are computed by
                // m_dmlGetBloodAmount and m_dmlGetLiquidAmount.
                decimal dmlBloodOut = this.m_dmlBloodOut;
                decimal dmlUrineOut = this._dmlUrineOut;

                decimal dmlTotalOut = dmlBloodOut + dmlUrineOut;
                decimal dmlReceiveWaterInput = this.m_dmlGetBloodAmount();
                decimal dmlNonElectrolyteInput = this.m_dmlGetLiquidAmount();
                // The input total is the sum of the transfusion and infusion amounts.
                decimal dmlTotalInput = dmlReceiveWaterInput + dmlNonElectrolyteInput;
                // Only the top, bottom and right lines of the box are drawn here.
                g.DrawLine(Pens.Black, ptOrigin.X, ptOrigin.Y + intTop - 2, ptOrigin.X + 60, ptOrigin.Y + intTop - 2);
                g.DrawLine(Pens.Black, ptOrigin.X, ptOrigin.Y + intTop + 120, ptOrigin.X + 60, ptOrigin.Y + intTop + 120);
                g.DrawLine(Pens.Black, ptOrigin.X+60, ptOrigin.Y + intTop - 2, ptOrigin.X + 60, ptOrigin.Y + intTop + 120);
                // Each heading sits flush left. Value lines are indented by intIO2TableWidth (8
                // px).
                g.DrawString("出量 (ml)", this.m_fntTiny, Brushes.Black,
                       ptOrigin.X, ptOrigin.Y + intTop);
                // A value is shown only when its whole-number part is not zero. ToInt64 truncates,
                // so 0.6 ml shows the bare label while 1.25 shows "出血:1.25". The "#" format drops
                // trailing zeros and uses no grouping.
                g.DrawString((decimal.ToInt64(dmlBloodOut).ToString() == "0" ? "出血:" : "出血:" + dmlBloodOut.ToString("#########.####")), this.m_fntTiny, Brushes.Black,
                    ptOrigin.X + intIO2TableWidth, ptOrigin.Y + intTop + 15);
                g.DrawString((decimal.ToInt64(dmlUrineOut).ToString() == "0" ? "尿量:" : "尿量:" + dmlUrineOut.ToString("#########.####")), this.m_fntTiny, Brushes.Black,
                    ptOrigin.X + intIO2TableWidth, ptOrigin.Y + intTop + 30);
                g.DrawString("入量 (ml)", this.m_fntTiny, Brushes.Black,
                      ptOrigin.X, ptOrigin.Y + intTop + 60);
                g.DrawString((decimal.ToInt64(dmlReceiveWaterInput).ToString() == "0" ? "输血:" : "输血:" + dmlReceiveWaterInput.ToString("#########.####")), this.m_fntTiny, Brushes.Black,
                    ptOrigin.X + intIO2TableWidth, ptOrigin.Y + intTop + 75);
                g.DrawString((decimal.ToInt64(dmlNonElectrolyteInput).ToString() == "0" ? "输液:" : "输液:" + dmlNonElectrolyteInput.ToString("#########.####")), this.m_fntTiny, Brushes.Black,
                    ptOrigin.X + intIO2TableWidth, ptOrigin.Y + intTop + 90);
                g.DrawString((decimal.ToInt64(dmlTotalInput).ToString() == "0" ? "合计:" : "合计:" + dmlTotalInput.ToString("#########.####")), this.m_fntTiny, Brushes.Black,
                    ptOrigin.X + intIO2TableWidth, ptOrigin.Y + intTop + 105);
                #endregion

                #region 绘制事件
                // Top of the events band, directly under the last grid row.
                intTop = (int)(intShowRecordAreaHeight + intRate * this.m_IntGridRowsCount);
                g.DrawLine(penGridColume, ptOrigin.X, ptOrigin.Y + intTop,
                    ptOrigin.X + intWidth, ptOrigin.Y + intTop);

                // The band label is indented by the same name offset used for the SpO2 strip.
                g.DrawString("术中事件(F9)", this.m_fntSmall, Brushes.Black, ptOrigin.X + C_INT_WIDTH_OFFSET, ptOrigin.Y + intTop + 1);

                #region 绘制已经保存的事件

                // This counter serves as the event loop index here. It is reused later as a y
                // position in the continuous-drug band.
                int intEventTop = 0;
                for (; intEventTop < this.m_arlEvents.Count; intEventTop++)
                {
                    clsAnaEventInfo objTmpEvent =
                        (clsAnaEventInfo)this.m_arlEvents[intEventTop];

                    if (this.InTimeArea(
                        objTmpEvent,
                        dtmShowStart, dtmShowEnd))
                    {
                        this.m_bruSymbol.Color = objTmpEvent.m_clrPrintColor;

                        float intTmpOffsetX;
                        if (blnIsPrint)
                        {
                            // The x here is relative. ptOrigin and ptOffset are added only when
                            // the symbol is drawn.
                            intTmpOffsetX = m_intDescWidth +
                                            intGridSize * this.m_intGetPrintIndex(objTmpEvent.m_DtmOperateTime);
                        }
                        else
                        {
                            intTmpOffsetX = m_intDescWidth +
                                            intEachPointDis * (objTmpEvent.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }

                        // Each unit of m_IntHeightCellCount moves the symbol 3 px right, so events
                        // with different counts do not sit exactly on top of each other.
                        intTmpOffsetX += objTmpEvent.m_IntHeightCellCount * 3;

                        // Events without an ID are drawn as "?" with the shared unmarked brush.
                        // That brush still has the color left from earlier code, which this method
                        // itself finally sets to black. Events with an ID show their 15×15 small
                        // image.
                        if (objTmpEvent.m_strID == null || objTmpEvent.m_strID == string.Empty)
                        {
                            g.DrawString("?", m_fntMax, this.m_bruUnMarkedBrush, ptOrigin.X + ptOffset.X + intTmpOffsetX, ptOrigin.Y + ptOffset.Y + intTop);
                        }
                        else
                        {
                            g.DrawImage(objTmpEvent.m_imgEventSymbolSmall, ptOrigin.X + ptOffset.X + intTmpOffsetX, ptOrigin.Y + ptOffset.Y + intTop + 2, 15, 15);
                        }
                    }

                }
                #endregion
                #endregion
                #region 绘制用药
                // These four lists gather the text lines for the bottom notes area. Their order in
                // arrList later fixes the order of the sections there.
                ArrayList arlContinueListTags = new ArrayList();
                ArrayList arlSingleListTags = new ArrayList();
                ArrayList arlSupplyListTags = new ArrayList();
                ArrayList arlCVP = new ArrayList();

                #region -------------------------连续用药基础框

                // The drug bands start under the grid and the events band.
                intTop = intShowRecordAreaHeight + (int)(intRate * this.m_intGridRowsCount + m_intSpO2Height);

                // intEventTop now walks down the continuous-drug band one row at a time.
                intEventTop = intTop;
                // Integer division. A zero m_intEachContinueDrugHeight throws
                // DivideByZeroException, which is passed on to the caller.
                for (int i = 0; i < m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight; i++)
                {
                    // The row count uses integer division. A 100 px band with 20 px rows gives 5
                    // lines, the last one on the band bottom. A remainder does not get its own
                    // line.
                    intEventTop += m_intEachContinueDrugHeight;

                    g.DrawLine(penGridColume,
                   ptOrigin.X + this.m_intLeftDescWidth,
                   ptOrigin.Y + intEventTop,
                   ptOrigin.X + intWidth,
                   ptOrigin.Y + intEventTop);
                }

                // Separates the narrow left label column from the drug-name column.
                g.DrawLine(penGridColume,
                 ptOrigin.X + m_intLeftDescWidth,
                 ptOrigin.Y + intTop,
                 ptOrigin.X + m_intLeftDescWidth,
                 ptOrigin.Y + intTop + m_IntAllContinueDrugsHeight);

                // Band bottom across the full chart width, including the left label column.
                g.DrawLine(penGridColume,
                    ptOrigin.X, ptOrigin.Y + intTop + m_IntAllContinueDrugsHeight,
                    ptOrigin.X + intWidth, ptOrigin.Y + intTop + m_IntAllContinueDrugsHeight);

                Font fontSignDesc;
                // Bands with at least four rows get the normal font, placed two rows above the
                // band centre. Example with 5 × 20 px: top + 50 − 40 = top + 10. Smaller bands use
                // the tiny font at the band top. Both use the vertical format m_sfmDV.
                if (m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight >= 4)
                {
                    fontSignDesc = fontTmp;
                    g.DrawString(c_strContinueDrugSignDesc,
                        fontSignDesc, this.m_bruStringBlack,
                        ptOrigin.X, ptOrigin.Y + intTop + m_IntAllContinueDrugsHeight / 2 - m_intEachContinueDrugHeight * 2,
                        this.m_sfmDV);
                }
                else
                {
                    fontSignDesc = m_fntTiny;
                    g.DrawString(c_strContinueDrugSignDesc,
                        fontSignDesc, this.m_bruStringBlack,
                        ptOrigin.X, ptOrigin.Y + intTop,
                        this.m_sfmDV);
                }

                int intDrugsTagCount = 0;
                // Width available for a drug name, between the left label column and the time
                // area.
                int intDescWidth = m_intDescWidth - m_intLeftDescWidth;
                intEventTop = intTop;
                // Each element of m_arlContinueDrugs is an ArrayList of dose entries. The first
                // entry's tag provides the name shown on this row.
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    clsAnaDrugsItemXML objDrugsItem = (clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((
                        ArrayList)m_arlContinueDrugs[i])[0]).m_objTag;
                    string strShowDesc = objDrugsItem.strItemName;
                    SizeF sizeTmp = g.MeasureString(strShowDesc, fontTmp);
                    if (sizeTmp.Width > intDescWidth)
                    {
                        intDrugsTagCount++;
                        // A name wider than the column is replaced by a numbered tag. The loop at
                        // 677 measures with the same font and width, so the nth replaced name also
                        // gets counter n in the notes list.
                        string strTag = this.m_strGetTagNO(intDrugsTagCount, 2);
                        strShowDesc = strTag;
                    }
                    g.DrawString(strShowDesc, fontTmp, this.m_bruStringBlack,
                                ptOrigin.X + m_intLeftDescWidth, ptOrigin.Y + intEventTop + 2);

                    intEventTop += m_intEachContinueDrugHeight;
                }
                // intSectionTop then steps through the single, supply and recycle bands in that
                // order.
                int intSectionTop = intTop + m_IntAllContinueDrugsHeight;
                #endregion
                #region -------------------------单次用药基础框
                // The label carries the F11 hint. The band bottom is drawn at its full height.
                g.DrawString(c_strSingleDrugSignDesc + "(F11)", fontTmp, this.m_bruStringBlack,
                    ptOrigin.X, ptOrigin.Y + intSectionTop + 4);
                g.DrawLine(penGridColume,
                    ptOrigin.X, ptOrigin.Y + intSectionTop + m_intSingleDrugHeight,
                    ptOrigin.X + intWidth, ptOrigin.Y + intSectionTop + m_intSingleDrugHeight);
                // The single-drug band's height is added here. The continuous band's height was
                // already included above.
                intSectionTop += m_intSingleDrugHeight;
                #endregion

                #region -------------------------补液输血基础框
                // The supply band's bottom line is drawn 1 px above its nominal edge.
                g.DrawString(c_strSupplyLiquidSignDesc + "(F12)", fontTmp, this.m_bruStringBlack,
                    ptOrigin.X, ptOrigin.Y + intSectionTop + 4);
                g.DrawLine(penGridColume,
                    ptOrigin.X, ptOrigin.Y + intSectionTop + m_intSupplyLiquidHeight - 1,
                    ptOrigin.X + intWidth, ptOrigin.Y + intSectionTop + m_intSupplyLiquidHeight - 1);
                intSectionTop += m_intSupplyLiquidHeight;
                #endregion

                #region --------------------------体外循环基础框
                // Label and bottom line appear only when recycle entries exist. Their height is
                // still reserved, both here and in the layout total at the top.
                if (this.m_arlRecycleOutBody.Count > 0)
                {
                    g.DrawString(c_strRecycleOutBody, fontTmp, this.m_bruStringBlack,
                     ptOrigin.X, ptOrigin.Y + intSectionTop + 4);
                    g.DrawLine(penGridColume,
                        ptOrigin.X, ptOrigin.Y + intSectionTop + m_intRecycleOutBodyHeight - 1,
                        ptOrigin.X + intWidth, ptOrigin.Y + intSectionTop + m_intRecycleOutBodyHeight - 1);
                }
                intSectionTop += m_intRecycleOutBodyHeight;
                #endregion

                #region 绘制连续用药信息
                // The counter restarts so that tag numbers match the ones shown in the name
                // column.
                intDrugsTagCount = 0;
                // Blue is left on the shared unmarked brush for the continuous-drug painting calls
                // in this loop. It is set to black again before single drugs.
                this.m_bruUnMarkedBrush.Color = Color.Blue;
                for (int i = 0; i < m_arlContinueDrugs.Count; i++)
                {
                    clsAnaDrugsItemXML objDrugsItem = (clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0]).m_objTag;
                    string strItemName = objDrugsItem.strItemName;
                    SizeF sizeTmp = g.MeasureString(strItemName, this.m_fntSmall);
                    string strRoute = objDrugsItem.strRoute;
                    int intPointY = strRoute.IndexOf("静");
                    string strContinueTotal = "";
                    for (int k = 0; k < ((ArrayList)m_arlContinueDrugs[i]).Count; k++)
                    {
                        if (strContinueTotal.Trim().Length == 0)
                            strContinueTotal = strContinueTotal + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[k]).m_objTag).dmlDosage + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[k]).m_objTag).strDosageUnitName;
                        else
                            strContinueTotal = strContinueTotal + "→" + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[k]).m_objTag).dmlDosage + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[k]).m_objTag).strDosageUnitName;
                    }
                    // The notes entry is "name route". Names too wide for the column get the tag
                    // prefix from m_strGetTagNO with style 1.
                    if (sizeTmp.Width > intDescWidth)
                    {
                        intDrugsTagCount++;
                        arlContinueListTags.Add(this.m_strGetTagNO(intDrugsTagCount, 1) + objDrugsItem.strItemName + " " + objDrugsItem.strRoute);
                    }
                    else
                    {
                        arlContinueListTags.Add(objDrugsItem.strItemName + " " + objDrugsItem.strRoute);
                    }

                    //绘制出用药点
                    ArrayList arlTemp = (ArrayList)m_arlContinueDrugs[i];
                    // Collects the dose entries that touch this page. The two flags record whether
                    // any skipped entry began before or after the window.
                    ArrayList arlDisplayDrugs = new ArrayList();
                    bool blnIsStartEarlier = false;
                    bool blnIsStopLater = false;

                    // 筛选出时间范围里的点
                    for (int j = 0; j < arlTemp.Count; j++)
                    {
                        clsAnaContinueDrugInfo objTmpContinueMedication = (clsAnaContinueDrugInfo)arlTemp[j];

                        //未停用时,停用时间取最大结束时间
                        if (objTmpContinueMedication.m_dtStopDate == Convert.ToDateTime("0001-1-1 0:00:00"))
                        {
                            objTmpContinueMedication.m_dtStopDate = m_dtmGetMaxEndDate();
                        }

                        DateTime dtmTmpValue = objTmpContinueMedication.m_dtStopDate;
                        //连续用药状态为有效
                        if (j < arlTemp.Count - 1 && objTmpContinueMedication.m_intDrugstatus_int == 1)
                        {
                            dtmTmpValue = ((clsAnaContinueDrugInfo)arlTemp[j + 1]).m_DtmOperateTime;
                        }

                        // An entry is kept when InTimeAreaContinue accepts its effective end for
                        // this window.
                        if (this.InTimeAreaContinue(dtmTmpValue, dtmShowStart, dtmShowEnd))
                        {
                            arlDisplayDrugs.Add(objTmpContinueMedication);
                        }

                        else
                        {
                            // A rejected entry that started before the window sets the earlier
                            // flag, even if it also ended before the window. One that started
                            // after the window end sets the later flag.
                            if (objTmpContinueMedication.m_DtmOperateTime < dtmShowStart)
                            {
                                blnIsStartEarlier = true;
                            }
                            else if (objTmpContinueMedication.m_DtmOperateTime > dtmShowEnd)
                            {
                                blnIsStopLater = true;
                            }
                        }
                    }
                    // The kept entries are copied into a typed array.
                    // m_ptGetContinueDrugPointArrOnReport turns them into paint points using the
                    // row index, page offset, window and flags, and the paint call draws them.
                    clsAnaContinueDrugInfo[] objContinueArr = (clsAnaContinueDrugInfo[])arlDisplayDrugs.ToArray(typeof(clsAnaContinueDrugInfo));
                    clsContinueDrugPaint[] ptArr = this.m_ptGetContinueDrugPointArrOnReport(
                                                                        i, objContinueArr,
                                                                        intShowRecordAreaHeight,
                                                                        intEachPointDis,
                                                                        intRate,
                                                                        ptOrigin, ptOffset,
                                                                        dtmShowStart, dtmShowEnd,
                                                                        blnIsStartEarlier, blnIsStopLater);
                    // The row index i is passed to both calls so that each drug is drawn on its
                    // own row of the band.
                    m_mthPaintContinueDrugOnReport(i, ptArr, objContinueArr, g);

                }

                #endregion
                #region -------------------------------绘制单次用药
                // Two counters number the single drugs: one for entries without an ID and one for
                // entries with an ID. Each sequence is numbered on its own.
                intDrugsTagCount = 0;
                int intDrugsTagCount2 = 0;
                this.m_bruUnMarkedBrush.Color = Color.Black;
                if (m_arlSingleDrug.Count > 0)
                {
                    for (int i = 0; i < m_arlSingleDrug.Count; i++)
                    {
                        clsAnaSingleDrugInfo objTmpEvent =
                            (clsAnaSingleDrugInfo)this.m_arlSingleDrug[i];
                        if (this.InTimeArea(
                            objTmpEvent,
                            dtmShowStart, dtmShowEnd))
                        {
                            clsAnaDrugsItemXML objDrugsItem = (clsAnaDrugsItemXML)objTmpEvent.m_objTag;

                            float intTmpOffsetX;
                            if (blnIsPrint)
                            {
                                intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                intGridSize * this.m_intGetPrintIndex(objTmpEvent.m_DtmOperateTime);
                            }
                            else
                            {
                                intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                intEachPointDis * (objTmpEvent.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            }


                            // An entry without an ID gets style-0 tag numbers and a "待定用药"
                            // (pending drug) note. An entry with an ID gets style-1 numbers in the
                            // marked brush plus its name and route.
                            if (objTmpEvent.m_strID == null || objTmpEvent.m_strID == string.Empty)
                            {
                                intDrugsTagCount++;
                                // y = band top + continuous height + cell count × 10 + 1. With a
                                // cell count of 2 the tag sits 21 px into the single-drug band.
                                g.DrawString(m_strGetTagNO(intDrugsTagCount, 0), fontTmp, this.m_bruUnMarkedBrush,
                                    intTmpOffsetX,
                                    ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + objTmpEvent.m_IntHeightCellCount * intRate + 1);
                                // m_strGetTagNO is called again with the same arguments, so the
                                // note's tag is the drawn tag.
                                arlSingleListTags.Add(m_strGetTagNO(intDrugsTagCount, 0) + " 待定用药");
                            }
                            else
                            {
                                intDrugsTagCount2++;
                                g.DrawString(m_strGetTagNO(intDrugsTagCount2, 1), fontTmp, this.m_bruMarkedBrush,
                                    intTmpOffsetX,
                                    ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + objTmpEvent.m_IntHeightCellCount * intRate + 1);
                                arlSingleListTags.Add(m_strGetTagNO(intDrugsTagCount2, 1) + objDrugsItem.strItemName + " " + objDrugsItem.strRoute);
                            }

                        }

                    }
                }
                #endregion

                #region -----------------------绘制补充输血点
                intDrugsTagCount = 0;
                intDrugsTagCount2 = 0;
                // Pending supply items are red. Their y also skips the single-drug band. Items
                // with an ID use tag style 3.
                this.m_bruUnMarkedBrush.Color = Color.Red;
                if (m_arlSupplyLiquid.Count > 0)
                {
                    for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                    {
                        clsAnaSupplyLiquidInfo objTmpEvent =
                            (clsAnaSupplyLiquidInfo)this.m_arlSupplyLiquid[i];
                        if (this.InTimeArea(
                            objTmpEvent,
                            dtmShowStart, dtmShowEnd))
                        {
                            float intTmpOffsetX;
                            if (blnIsPrint)
                            {
                                intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                intGridSize * this.m_intGetPrintIndex(objTmpEvent.m_DtmOperateTime);
                            }
                            else
                            {
                                intTmpOffsetX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                                intEachPointDis * (objTmpEvent.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            }

                            if (objTmpEvent.m_strID == null || objTmpEvent.m_strID == string.Empty)
                            {
                                intDrugsTagCount++;
                                g.DrawString(m_strGetTagNO(intDrugsTagCount, 0), fontTmp, this.m_bruUnMarkedBrush,
                                    intTmpOffsetX,
                                    ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + objTmpEvent.m_IntHeightCellCount * intRate + 1);
                                arlSupplyListTags.Add(m_strGetTagNO(intDrugsTagCount, 0) + " 待定补液输血");
                            }
                            else
                            {
                                intDrugsTagCount2++;
                                g.DrawString(m_strGetTagNO(intDrugsTagCount2, 3), fontTmp, this.m_bruMarkedBrush,
                                    intTmpOffsetX,
                                    ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + objTmpEvent.m_IntHeightCellCount * intRate + 1);
                                clsAnaDrugsItemXML objDrugsItem = null;
                                // A missing tag is parsed once from the entry's XML and cached on
                                // the entry. Later pages reuse it.
                                if (objTmpEvent.m_objTag == null)
                                {
                                    objDrugsItem = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)objTmpEvent).strDescXML);
                                    objTmpEvent.m_objTag = objDrugsItem;
                                }
                                else
                                {
                                    objDrugsItem = (clsAnaDrugsItemXML)objTmpEvent.m_objTag;
                                }
                                arlSupplyListTags.Add(m_strGetTagNO(intDrugsTagCount2, 3) + " " + objDrugsItem.strItemName + " " + objDrugsItem.strRoute);
                            }
                        }

                    }
                }
                #endregion

                // The shared unmarked brush is left black for the event "?" marks in the notes
                // area and for later calls.
                this.m_bruUnMarkedBrush.Color = Color.Black;
                #region ------------------------------添加体外循环基础记录---------------------
                // Recycle entries are read in time order as alternating start/stop pairs. Entries
                // inside the window are kept. Those outside are counted as before or after the
                // window.
                if (m_arlRecycleOutBody.Count > 0)
                {
                    ArrayList arlRecycle = new ArrayList();
                    int intValueOut = 0;
                    int intValueIn = 0;
                    // intValueOut and intValueIn count only skipped entries, not entries inside
                    // the window.
                    for (int j = 0; j < m_arlRecycleOutBody.Count; j++)
                    {
                        clsRecycleOutBodyInfo objInfo =
                            (clsRecycleOutBodyInfo)m_arlRecycleOutBody[j];

                        if (this.InTimeArea(
                            objInfo.m_DtmOperateTime,
                            dtmShowStart, dtmShowEnd))
                        {
                            arlRecycle.Add(objInfo);
                        }
                        else
                        {
                            if (objInfo.m_DtmOperateTime < dtmShowStart)
                            {
                                intValueOut++;
                            }
                            else
                            {
                                intValueIn++;
                            }
                        }
                    }
                    // An odd number of entries before the window means a period was still open
                    // when the page begins. A synthetic start at the window start is inserted.
                    // Example: entries at 8:00, 9:00 and 9:30 with the page starting at 10:00
                    // gives three, so one is inserted at 10:00.
                    if (intValueOut % 2 == 1)
                    {
                        clsRecycleOutBodyInfo objFirstInfo = new clsRecycleOutBodyInfo();
                        objFirstInfo.m_DtmOperateTime = dtmShowStart;
                        objFirstInfo.m_IntMinutes = this.m_intGetMinutes(dtmShowStart);
                        arlRecycle.Insert(0, objFirstInfo);
                    }

                    // An odd list means the last period is still open on this page.
                    if (arlRecycle.Count % 2 == 1)
                    {
                        // If later entries exist beyond the window, the open period is closed at
                        // the window end.
                        if (intValueIn > 0)
                        {
                            clsRecycleOutBodyInfo objLastInfo = new clsRecycleOutBodyInfo();
                            objLastInfo.m_DtmOperateTime = dtmShowEnd;
                            objLastInfo.m_IntMinutes = this.m_intGetMinutes(dtmShowEnd);
                            arlRecycle.Add(objLastInfo);
                        }
                        else
                        {
                            // With no later entries, the open period is closed at
                            // m_dtmGetMaxEndDate, but only if that date is after the last entry.
                            // Otherwise the list stays odd and the loop at 959 draws a marker.
                            if (((clsRecycleOutBodyInfo)arlRecycle[arlRecycle.Count - 1]).m_DtmOperateTime < m_dtmGetMaxEndDate())
                            {
                                clsRecycleOutBodyInfo objEndInfo = new clsRecycleOutBodyInfo();
                                objEndInfo.m_DtmOperateTime = m_dtmGetMaxEndDate();
                                objEndInfo.m_IntMinutes = this.m_intGetMinutes(objEndInfo.m_DtmOperateTime);
                                arlRecycle.Add(objEndInfo);
                            }
                        }
                    }
                    // Translucent yellow fill with a 2 px black border, 10 px tall. It runs from 5
                    // to 15 px into the recycle band.
                    Brush brsFillArea = new SolidBrush(Color.FromArgb(200, 255, 255, 150));
                    Pen penFillArea = new Pen(Color.Black, 2);
                    // The band top is found by adding the continuous, single and supply heights to
                    // the drug-band top.
                    float intTopFill = ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 5;
                    float intHeightFill = ptOrigin.Y + ptOffset.Y + intTop + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 15;
                    // Pairs are (0,1), (2,3)…. Both edges use the same two-way x calculation, and
                    // intFillWidth holds the right edge, not a width.
                    for (int i = 0; i < arlRecycle.Count / 2; i++)
                    {
                        clsRecycleOutBodyInfo objBeginInfo = (clsRecycleOutBodyInfo)arlRecycle[i * 2];
                        clsRecycleOutBodyInfo objEndInfo = (clsRecycleOutBodyInfo)arlRecycle[i * 2 + 1];
                        float intFillX;
                        float intFillWidth;
                        if (blnIsPrint)
                        {
                            intFillX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                               intGridSize * m_intGetPrintIndex(objBeginInfo.m_DtmOperateTime);
                            intFillWidth = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                           intGridSize * m_intGetPrintIndex(objEndInfo.m_DtmOperateTime);
                        }
                        else
                        {
                            intFillX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                              intEachPointDis * (objBeginInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            intFillWidth = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                              intEachPointDis * (objEndInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        // A bar narrower than 3 px is widened to 3 px so that very short periods
                        // stay visible.
                        if ((intFillWidth - intFillX) < 3)
                        {
                            intFillWidth = intFillX + 3;
                        }
                        g.FillRectangle(brsFillArea, intFillX, intTopFill, intFillWidth - intFillX, intHeightFill - intTopFill);
                        g.DrawRectangle(penFillArea, intFillX, intTopFill, intFillWidth - intFillX, intHeightFill - intTopFill);

                    }
                    // Any unpaired last entry is drawn as a 3 px sliver at its own time.
                    if (arlRecycle.Count % 2 == 1)
                    {
                        clsRecycleOutBodyInfo objInfo = (clsRecycleOutBodyInfo)arlRecycle[arlRecycle.Count - 1];
                        float intFillX;
                        if (blnIsPrint)
                        {
                            intFillX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                               intGridSize * m_intGetPrintIndex(objInfo.m_DtmOperateTime);
                        }
                        else
                        {
                            intFillX = ptOrigin.X + ptOffset.X + m_intDescWidth +
                                              intEachPointDis * (objInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        g.FillRectangle(brsFillArea, intFillX, intTopFill, 3, intHeightFill - intTopFill);
                        g.DrawRectangle(penFillArea, intFillX, intTopFill, 3, intHeightFill - intTopFill);

                    }
                }
                #endregion
                #endregion

                #region 绘制参数
                // Main curve loop. intNumTag counts the parameters drawn, but it is reset to 1 for
                // the CVP notes below.
                int intNumTag = 0;
                foreach (clsParamTypeInfo objTmpParamType in this._m_hasParams.Values)
                {
                    if (this.m_lstDisplayedParamID.Count > 0)
                    {
                        if (!this.m_lstDisplayedParamID.Contains(objTmpParamType.m_strParamID))
                        {
                            continue;
                        }
                    }
                    this.m_penValueLine.Color = objTmpParamType.m_clrSymbol;
                    if (objTmpParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower()
                        || objTmpParamType.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                    {
                        continue;
                    }

                    // m_bruCoordinate takes the parameter color only when the big or small symbol
                    // image is missing.
                    if (objTmpParamType.m_imgBigSymbol == null || objTmpParamType.m_imgSmallSymbol == null)
                    {
                        this.m_bruCoordinate.Color = objTmpParamType.m_clrSymbol;
                    }

                    // ptPre is reset for each parameter, so lines never join points from different
                    // parameters.
                    PointF ptPre = new PointF(0, 0);

                    for (int i = 0; i < objTmpParamType.m_arlValueInfo.Count; i++)
                    {
                        clsParamValueInfo objParam = objTmpParamType.m_arlValueInfo[i];

                        if (this.InTimeArea(objParam.m_dtmParamTime,
                            dtmShowStart, dtmShowEnd))
                        {
                            // A respiration value that m_blnRRVisible rejects is skipped and also
                            // breaks the line, because ptPre is reset and the next shown point
                            // starts a new segment.
                            if (objTmpParamType.m_strName_eng.Trim().ToLower() == "resp" && !m_blnRRVisible(objParam))
                            {
                                ptPre = new PointF(0, 0);
                                continue;
                            }
                            SizeF sizeReleaseX;
                            SizeF sizeReleaseY;
                            // The offsets depend on the symbol text. The Y offset moves the
                            // previous point's line end and the X offset moves the current point's
                            // line end, so lines meet the glyphs instead of their top-left
                            // corners.
                            this.m_mthGetParamOffset(objTmpParamType.m_strShortDesc.Trim(),
                                out sizeReleaseX, out sizeReleaseY);

                            this.m_penValueLine.Color = objTmpParamType.m_clrSymbol;
                            this.m_bruParam.Color = objTmpParamType.m_clrSymbol;

                            // In any other display mode no points, lines or symbols are drawn for
                            // these parameters.
                            if (this.m_EnmDisplayMode == enmDisplayMode.Line
                                || this.m_EnmDisplayMode == enmDisplayMode.Mix)
                            {
                                float intTmpOffsetX;
                                if (blnIsPrint)
                                {
                                    // x is relative here. ptOrigin and ptOffset are added at each
                                    // draw call.
                                    intTmpOffsetX = this.m_intDescWidth +
                                                    intGridSize * this.m_intGetPrintIndex(objParam.m_dtmParamTime);
                                }
                                else
                                {
                                    intTmpOffsetX = this.m_intDescWidth +
                                                    intEachPointDis * (objParam.m_intMinutes + m_IntSpaceBetweenStartHour);
                                }
                                // y comes from m_fltGetParamHeight, added below the record header.
                                float intTmpValue = intShowRecordAreaHeight + this.m_fltGetParamHeight(objTmpParamType,
                                   objParam.m_fltValue, intRate);
                                Font font = m_fntBig;
                                // The parameter type moves the anchor and picks a font. Example
                                // with symbol size 8: type 4 moves 8 px left and 24 px up in bold;
                                // types 3 and 6 move 8 left and 4 up; types 0 and 7 move 8 left
                                // and 8 up; type 5 only moves left. Unlisted types keep m_fntBig
                                // and no shift.
                                switch (objParam.m_intParamType)
                                {
                                    // Type 4 is the only case raised by three symbol heights.
                                    case 4:
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        intTmpValue -= this.m_intParamValueSymbolSize * 3;
                                        font = m_fntSmall_Bold;
                                        break;
                                    case 5:
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        font = this.m_fntSmall_Bold;
                                        break;
                                    case 6:
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        intTmpValue -= this.m_intParamValueSymbolSize / 2;
                                        font = this.m_fntSmall_Bold;
                                        break;
                                    case 3:
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        intTmpValue -= this.m_intParamValueSymbolSize / 2;
                                        font = this.m_fntMini;
                                        break;
                                    // For type 0 the font depends on the trimmed short symbol: the
                                    // filled circle and triangle use m_fntMini, the two chevrons
                                    // use bold tiny, and anything else uses tiny.
                                    case 0:
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        intTmpValue -= this.m_intParamValueSymbolSize;
                                        string strdesc = objTmpParamType.m_strShortDesc.Trim();
                                        if (strdesc == "●" || strdesc == "▲")
                                        {
                                            font = m_fntMini;
                                        }
                                        else if (strdesc == "∧" || strdesc == "∨")
                                        {
                                            font = m_fntTiny_Blod;
                                        }
                                        else
                                        {
                                            font = m_fntTiny;
                                        }
                                        break;
                                    case 7://红十字
                                        intTmpOffsetX -= this.m_intParamValueSymbolSize;
                                        intTmpValue -= this.m_intParamValueSymbolSize;
                                        font = m_fntTiny;
                                        break;
                                }
                                PointF ptTmp = new PointF(intTmpOffsetX, intTmpValue);
                                // Respiration values after the first are passed with their index
                                // to m_blnCheckAerate.
                                if (objTmpParamType.m_strName_eng.Trim().ToLower() == "resp" && i > 0)
                                {
                                    m_blnCheckAerate(objTmpParamType, i, objParam);
                                }
                                // Connecting lines use the red penDiagnoseColumn, whatever the
                                // parameter's own color.
                                if (ptPre.X > 0)
                                {
                                    g.DrawLine(penDiagnoseColumn,
                                        ptOrigin.X + ptOffset.X + ptPre.X + sizeReleaseY.Width,
                                        ptOrigin.Y + ptOffset.Y + ptPre.Y + sizeReleaseY.Height,
                                        ptOrigin.X + ptOffset.X + ptTmp.X + sizeReleaseX.Width,
                                        ptOrigin.Y + ptOffset.Y + ptTmp.Y + sizeReleaseX.Height);
                                }

                                // The shifted point is stored, so the next line starts from where
                                // this symbol was drawn.
                                ptPre = ptTmp;

                                // Without a small image, a text symbol is drawn at the shifted
                                // point. With one, the image is drawn instead.
                                if (objTmpParamType.m_imgSmallSymbol == null)
                                {
                                    if (!string.IsNullOrEmpty(objParam.m_strShortDesc))
                                    {
                                        // Per-value descriptions "vt" and "p" are followed by the
                                        // value, e.g. "vt450". Other per-value descriptions are
                                        // drawn as they are. An empty one falls back to the type's
                                        // short description.
                                        if (objParam.m_strShortDesc.ToLower().Trim() == "vt")
                                        {
                                            g.DrawString("vt" + objParam.m_fltValue.ToString(), font, this.m_bruParam,
                                                ptOrigin.X + ptOffset.X + ptTmp.X,
                                                ptOrigin.Y + ptOffset.Y + ptTmp.Y);
                                        }
                                        else if (objParam.m_strShortDesc.ToLower().Trim() == "p")
                                        {
                                            g.DrawString("p" + objParam.m_fltValue.ToString(), font, this.m_bruParam,
                                                ptOrigin.X + ptOffset.X + ptTmp.X,
                                                ptOrigin.Y + ptOffset.Y + ptTmp.Y);
                                        }
                                        else
                                        {
                                            g.DrawString(objParam.m_strShortDesc, font,
                                                this.m_bruParam,
                                                ptOrigin.X + ptOffset.X + ptTmp.X,
                                                ptOrigin.Y + ptOffset.Y + ptTmp.Y);
                                        }

                                    }
                                    else
                                    {
                                        g.DrawString(objTmpParamType.m_strShortDesc, font, this.m_bruParam,
                                            ptOrigin.X + ptOffset.X + ptTmp.X,
                                            ptOrigin.Y + ptOffset.Y + ptTmp.Y);
                                    }
                                }
                                else
                                {
                                    // The image's y is recomputed from the raw parameter height,
                                    // so the type-based y shifts do not apply. The image is
                                    // centred on that height and on the shifted x.
                                    g.DrawImage(objTmpParamType.m_imgSmallSymbol,
                                         ptOrigin.X + ptOffset.X + ptTmp.X - m_intParamValueSymbolSize / 2,
                                         ptOrigin.Y + ptOffset.Y + intShowRecordAreaHeight + this.m_fltGetParamHeight(objTmpParamType,
                                                                objParam.m_fltValue, intRate)
                                                                - m_intParamValueSymbolSize / 2,
                                         m_intParamValueSymbolSize, m_intParamValueSymbolSize);
                                }
                            }
                        }
                    }
                    intNumTag++;
                }
                #endregion

                #region --------------------------------绘制尿量--------------------------------
                // The urine row sits 2.8 rows above the grid bottom. With 20 rows that is record
                // height + 172 px.
                float intAttachmentRecordTop = intShowRecordAreaHeight + (this.m_IntGridRowsCount - 2.8f) * intRate;
                if (m_arrUrine.Count > 0)
                {
                    g.DrawString("尿量(ml)", m_fntSmall, Brushes.Black, new PointF(ptOrigin.X + 5, ptOrigin.Y + intAttachmentRecordTop));
                }
                for (int i = 0; i < m_arrUrine.Count; i++)
                {
                    clsCollectionUrineItem objUrineInfo = (clsCollectionUrineItem)m_arrUrine[i];
                    // Minutes are set on the item through ref before it is placed. In display mode
                    // the item's minutes are used on their own, without
                    // m_IntSpaceBetweenStartHour.
                    this.m_mthSetUrineMinutes(ref objUrineInfo);
                    if (this.InTimeArea(objUrineInfo.m_dtmOperateDate,
                            dtmShowStart, dtmShowEnd))
                    {
                        float intTmpOffsetX = 0f;
                        if (blnIsPrint)
                        {
                            intTmpOffsetX = m_intDescWidth +
                                           intGridSize * this.m_intGetPrintIndex(objUrineInfo.m_dtmOperateDate);
                        }
                        else
                        {
                            // Unlike the parameter points, this x does not add
                            // m_IntSpaceBetweenStartHour.
                            intTmpOffsetX = m_intDescWidth +
                                           intEachPointDis * objUrineInfo.m_IntMinutes;
                        }
                        // The position stored on the item leaves out ptOrigin and ptOffset.
                        objUrineInfo.m_ptPostion = new PointF(intTmpOffsetX, intAttachmentRecordTop);
                        g.DrawString(objUrineInfo.m_dmlUrineAmount.ToString("#########.####") + "",
                                m_fntSmall, Brushes.Blue,
                                ptOrigin.X + ptOffset.X + intTmpOffsetX,
                                ptOrigin.Y + ptOffset.Y + intAttachmentRecordTop);
                    }
                }
                #endregion

                #region ------------------绘制通气参数-------------------------------
                // The label is drawn at m_rectAerate offset by the page origin, and the entries
                // share that rectangle's y.
                if (m_arrAerate.Count > 0)
                {
                    g.DrawString("通气参数", m_fntSmall, Brushes.Black, m_rectAerate.X + ptOrigin.X,
                           m_rectAerate.Y + ptOrigin.Y);
                    // Ventilation entries are placed at m_rectAerate's y rather than at a grid
                    // row.
                    intTop = (int)m_rectAerate.Y;
                    for (int i = 0; i < m_arrAerate.Count; i++)
                    {
                        clsAnaCollectionAerateParam objInfo = (clsAnaCollectionAerateParam)m_arrAerate[i];
                        this.m_mthSetAerateMinutes(ref objInfo);
                        if (this.InTimeArea(objInfo.m_dtOperateDate,
                            dtmShowStart, dtmShowEnd))
                        {
                            float intTmpOffsetX;
                            if (blnIsPrint)
                            {
                                intTmpOffsetX = m_intDescWidth +
                                               intGridSize * this.m_intGetPrintIndex(objInfo.m_dtOperateDate);
                            }
                            else
                            {
                                intTmpOffsetX = m_intDescWidth +
                                               intEachPointDis * objInfo.m_IntMinutes;
                            }
                            objInfo.m_ptPostion = new PointF(intTmpOffsetX, intTop);
                            string strMode = "";
                            // Only one mode is shown, with precedence Spont, IPPV, SIMV, PCV. If
                            // no flag is set, the mode is empty.
                            if (objInfo.m_blnSport)
                            {
                                strMode = "Spont";
                            }
                            else if (objInfo.m_blnIPPV)
                            {
                                strMode = "IPPV";
                            }
                            else if (objInfo.m_blnSIMV)
                            {
                                strMode = "SIMV";
                            }
                            else if (objInfo.m_blnPCV)
                            {
                                strMode = "PCV";
                            }
                            // DrawAerate receives the absolute anchor, tidal volume, frequency and
                            // mode text.
                            this.DrawAerate(
               new PointF(ptOrigin.X + ptOffset.X + intTmpOffsetX, ptOrigin.Y + ptOffset.Y + intTop),
               m_fntSmall,
               g,
               objInfo.m_dmlVT,
               objInfo.m_dmlF,
               strMode);
                        }

                    }

                }
                #endregion
                #region ---------------绘制CVP参数----------------
                // The CVP row sits 1.4 rows above the grid bottom, below the urine row.
                float intCVPTop = intShowRecordAreaHeight + (this.m_IntGridRowsCount - 1.4f) * intRate;
                foreach (clsParamTypeInfo objTmpParamType in this._m_hasParams.Values)
                {
                    if (this.m_lstDisplayedParamID.Count > 0)
                    {
                        if (!this.m_lstDisplayedParamID.Contains(objTmpParamType.m_strParamID))
                        {
                            continue;
                        }
                    }

                    // Only the CVP parameter type is handled in this loop.
                    if (objTmpParamType.m_strName_eng.ToLower().Trim() != "CVP".ToLower())
                        continue;
                    // The label is built in three parts so that the "2" of cmH2O is drawn smaller
                    // and lower, as a subscript.
                    g.DrawString("CVP(cmH", m_fntSmall, Brushes.Black, ptOrigin.X + 5,
                        ptOrigin.Y + intCVPTop);
                    g.DrawString("2", m_fntMini, Brushes.Black, ptOrigin.X + 51,
                        ptOrigin.Y + intCVPTop + 5);
                    g.DrawString("O)", m_fntSmall, Brushes.Black, ptOrigin.X + 55,
                        ptOrigin.Y + intCVPTop);
                    // CVP note numbering starts at 1 and runs through all CVP values drawn on this
                    // page.
                    intNumTag = 1;
                    for (int i = 0; i < objTmpParamType.m_arlValueInfo.Count; i++)
                    {
                        clsParamValueInfo objParam =
                           objTmpParamType.m_arlValueInfo[i];

                        if (this.InTimeArea(objParam.m_dtmParamTime,
                            dtmShowStart, dtmShowEnd))
                        {
                            float intTmpOffsetX;
                            if (blnIsPrint)
                            {
                                // The value text is moved one symbol size left of the time
                                // position.
                                intTmpOffsetX = m_intDescWidth +
                                                intGridSize * this.m_intGetPrintIndex(objParam.m_dtmParamTime)
                                                - m_intParamValueSymbolSize;
                            }
                            else
                            {
                                intTmpOffsetX = m_intDescWidth +
                                                intEachPointDis * (objParam.m_intMinutes +
                                                m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                            }


                            g.DrawString(objParam.m_fltValue.ToString().Trim(), this.m_fntSmall, Brushes.Black,
                                ptOrigin.X + ptOffset.X + intTmpOffsetX,
                                ptOrigin.Y + ptOffset.Y + intCVPTop);
                            // The note uses the value's m_dtmOperateTime for its time, while
                            // placement used m_dtmParamTime. Example: "tag[09:15]8cmH2O".
                            string strInfo = m_strGetTagNO(intNumTag, 1) + "[" + objParam.m_dtmOperateTime.ToString("HH:mm") + "]" + objParam.m_fltValue.ToString() + "cmH2O";
                            arlCVP.Add(strInfo);
                            intNumTag++;
                        }

                    }
                }

                #endregion

                #region 绘制底部
                // intRow1 counts finished note rows. intRow2 is the next free slot (0–2) in the
                // current three-slot row.
                int intRow1 = 0, intRow2 = 0;
                // The sections appear in this order: continuous drugs, single drugs, supply, CVP.
                IList[] arrList = new IList[] { arlContinueListTags, arlSingleListTags, arlSupplyListTags, arlCVP };
                //单次用药部分宽度
                SizeF size = g.MeasureString("单次用药:", m_fntSmall);
                // Entries are indented by the width of a section heading, minus 4 px.
                float sigTagWidth = size.Width - 4;
                size = g.MeasureString("单", m_fntSmall);
                // Row pitch is the height of one character minus 2 px.
                float intRowHeight = size.Height - 2;
                float intOneTabWidth = 180;
                // Three equal slots share the chart width minus the 180 px event column, the left
                // label column and the heading indent. Example: 150 + 240×6 = 1590, minus 180, 40
                // and 60 gives 1310/3 ≈ 436.7 px per slot.
                float intOneTabWidthSave = (m_intDescWidth + intGridWidth * intGridColumns - intOneTabWidth - this.m_intLeftDescWidth - sigTagWidth) / 3.0f;
                // This first pass only counts rows into m_intDescRow to choose a font. It does not
                // draw anything.
                m_intDescRow = 0;
                foreach (ArrayList arlListTags in arrList)
                {
                    for (int i = 0; i < arlListTags.Count; i++)
                    {
                        string strTagInfo = (string)arlListTags[i];

                        size = g.MeasureString(strTagInfo, m_fntSmall);

                        // -floor(-x) is ceil(x), so k is the number of slots the text needs. A 500
                        // px line with 436.7 px slots needs 2.
                        int k = (int)-Math.Floor(-size.Width / intOneTabWidthSave);
                        // One-slot entries fill slots 0, 1 and 2, then the row is counted.
                        if (k <= 1)
                        {
                            if (intRow2 == 2)
                            {
                                m_intDescRow++;
                                intRow2 = 0;
                            }
                            else
                            {
                                intRow2++;
                            }
                        }
                        else if (k == 2)
                        {
                            // A two-slot entry at slot 0 takes slots 0–1. At slot 1 or 2 it ends
                            // the row. This pass does not retry it on a new row.
                            if (intRow2 == 2)
                            {
                                m_intDescRow++;
                                intRow2 = 0;
                            }
                            else if (intRow2 == 0)
                            {
                                intRow2 += 2;
                            }
                            else
                            {
                                m_intDescRow++;
                                intRow2 = 0;
                            }
                        }
                        else if (k >= 3)
                        {
                            // Entries of three or more slots always count one row, and any partial
                            // row is dropped.
                            if (intRow2 == 0)
                            {
                                m_intDescRow++;
                            }
                            else
                            {
                                m_intDescRow++;
                                intRow2 = 0;
                            }
                        }
                    }
                    // A partly filled row is counted at the end of each section, so every section
                    // starts on a fresh row.
                    if (intRow2 > 0)
                    {
                        m_intDescRow++;
                        intRow2 = 0;
                    }
                }
                intRow2 = 0;
                Font fontTmp2 = m_fntSmall;//描述栏中字体

                // More than six counted rows switch the notes to a 7.5 pt font with a matching row
                // height. Slot widths are still measured with m_fntSmall.
                if (m_intDescRow > 6)
                {
                    fontTmp2 = new Font("Sim Sun", 7.5f);
                    size = g.MeasureString("单", fontTmp2);
                    intRowHeight = size.Height - 2;
                }
                else
                {
                    fontTmp2 = m_fntSmall;
                }
                // The notes area runs from the bottom of the drug bands to p_intContentAreaHeight
                // below the origin.
                intTop = (int)(intShowDrugsAreaHeight - m_IntTotalDrugsAreaHeight);
                float intBottom = ptOrigin.Y + p_intContentAreaHeight;
                float intHeightDrug = intBottom - intTop - ptOrigin.Y;
                // The event list column is the rightmost 180 px of the chart.
                float intDrugsTagWidth = m_intDescWidth + intGridWidth * intGridColumns - intOneTabWidth;
                g.DrawLine(penGridColume, ptOrigin.X + intDrugsTagWidth, ptOrigin.Y + intTop, ptOrigin.X + intDrugsTagWidth, intBottom);
                g.DrawLine(penGridColume, ptOrigin.X + intDrugsTagWidth + m_intLeftDescWidth, ptOrigin.Y + intTop, ptOrigin.X + intDrugsTagWidth + m_intLeftDescWidth, intBottom);
                g.DrawString("术 中 事 件", m_fntSmall, Brushes.Black, ptOrigin.X + intDrugsTagWidth, ptOrigin.Y + intTop + intHeightDrug / 4f, this.m_sfmDV);
                // Events in the window are listed 15 px apart. Each is numbered by its position in
                // m_arlEvents plus one, so numbers skip over events on other pages.
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    clsAnaEventInfo objTmpEvent =
                                (clsAnaEventInfo)this.m_arlEvents[i];

                    if (this.InTimeArea(
                        objTmpEvent,
                        dtmShowStart, dtmShowEnd))
                    {
                        string strEventName = "";
                        if (objTmpEvent.m_strID == null || objTmpEvent.m_strID == string.Empty)
                        {
                            strEventName = "待定事件";
                        }
                        else
                        {
                            strEventName = objTmpEvent.m_strName;
                        }

                        // Events without an ID are listed as "待定事件" (pending event) and get a "?"
                        // mark. The others show their name and small image, 60 px right of the
                        // text start.
                        g.DrawString(m_strGetTagNO(i + 1, 5) + " " + objTmpEvent.m_DtmOperateTime.ToString("HH:mm") + "     " + strEventName,
                                m_fntSmall,
                                Brushes.Black,
                                ptOrigin.X + intDrugsTagWidth + m_intLeftDescWidth,
                                ptOrigin.Y + intTop + 5);
                        if (objTmpEvent.m_strID == null || objTmpEvent.m_strID == string.Empty)
                        {
                            g.DrawString("?", m_fntBig, this.m_bruUnMarkedBrush,
                                ptOrigin.X + intDrugsTagWidth + m_intLeftDescWidth + 60,
                                ptOrigin.Y + intTop + 5);
                        }
                        else
                        {
                            g.DrawImage(objTmpEvent.m_imgEventSymbolSmall,
                              ptOrigin.X + intDrugsTagWidth + m_intLeftDescWidth + 60,
                               ptOrigin.Y + intTop + 5,
                                15, 15);
                        }
                        // Nothing limits the list to the area's height, so many events run below
                        // the bottom border.
                        intTop += 15;
                    }

                }

                // intTop is reset because the event list moved it down.
                intTop = (int)(intShowDrugsAreaHeight - m_IntTotalDrugsAreaHeight);
                intBottom = ptOrigin.Y + p_intContentAreaHeight;
                intHeightDrug = intBottom - intTop - ptOrigin.Y;
                //页面底部边框
                g.DrawLine(penNormalBorder, ptOrigin.X, ptOrigin.Y + intTop, ptOrigin.X, intBottom);
                g.DrawLine(penGridColume, ptOrigin.X + m_intLeftDescWidth, ptOrigin.Y + intTop, ptOrigin.X + m_intLeftDescWidth, intBottom);
                g.DrawLine(penNormalBorder, ptOrigin.X + intWidth, ptOrigin.Y + intTop, ptOrigin.X + intWidth, intBottom);
                g.DrawLine(penNormalBorder, ptOrigin.X, intBottom, ptOrigin.X + intWidth, intBottom);

                g.DrawString("附  记", m_fntSmall, Brushes.Black, ptOrigin.X + 1, ptOrigin.Y + intTop + intHeightDrug / 4f, this.m_sfmDV);
                foreach (ArrayList arlListTags in arrList)
                {
                    Brush brsTag = Brushes.Black;
                    if (arlListTags.Count > 0)
                    {
                        // Each non-empty section starts 3 px lower than the last, and its heading
                        // gets the section color.
                        intTop += 3;
                        string strRowInfo = "";
                        // The list is identified by reference, so the four lists above map to
                        // fixed headings and colors.
                        if (arlListTags == arlContinueListTags)
                        {
                            strRowInfo = "连续用药:";
                            brsTag = Brushes.Green;
                        }
                        else if (arlListTags == arlSingleListTags)
                        {
                            strRowInfo = "单次用药:";
                            brsTag = Brushes.Blue;
                        }
                        else if (arlListTags == arlSupplyListTags)
                        {
                            strRowInfo = "补液输血:";
                            brsTag = Brushes.Red;
                        }
                        else if (arlListTags == arlCVP)
                        {
                            strRowInfo = "     CVP:";
                        }
                        else
                        {
                            strRowInfo = "其它:";
                        }
                        // Headings go in the left label column, at the current row.
                        g.DrawString(strRowInfo, fontTmp2, brsTag, ptOrigin.X + this.m_intLeftDescWidth + 1, ptOrigin.Y + intTop + intRow1 * intRowHeight);
                        // i advances only when an entry is drawn. An entry that does not fit the
                        // remaining slots moves to a new row and is tried again there.
                        for (int i = 0; i < arlListTags.Count; )
                        {
                            string strTagInfo = (string)arlListTags[i];
                            size = g.MeasureString(strTagInfo, m_fntSmall);

                            // Widths are measured with m_fntSmall even when the smaller notes font
                            // is used for drawing.
                            int k = (int)-Math.Floor(-size.Width / intOneTabWidthSave);
                            float fltTabOffsetX = 0;
                            // The row's y is captured before the row counters change, so the entry
                            // is drawn on the row it was placed in.
                            float fltRowInfo = intTop + intRow1 * intRowHeight;
                            // Trace with slot needs 1, 1, 2: the first goes to slot 0, the second
                            // to slot 1, and the third (two slots) at slot 2 first opens a new row
                            // and is then drawn at slot 0.
                            if (k <= 1)
                            {
                                fltTabOffsetX = this.m_intLeftDescWidth + sigTagWidth + intRow2 * intOneTabWidthSave;
                                if (intRow2 == 2)
                                {
                                    intRow1++;
                                    intRow2 = 0;
                                }
                                else
                                {
                                    intRow2++;
                                }
                            }
                            else if (k == 2)
                            {
                                // A two-slot entry at slot 2 only opens a new row and is redrawn
                                // on the next pass. At slot 0 it takes slots 0–1. At slot 1 it is
                                // drawn and ends the row.
                                if (intRow2 == 2)
                                {
                                    intRow1++;
                                    intRow2 = 0;
                                }
                                else
                                {
                                    fltTabOffsetX = this.m_intLeftDescWidth + sigTagWidth + intRow2 * intOneTabWidthSave;
                                    if (intRow2 == 0)
                                    {
                                        intRow2 += 2;
                                    }
                                    else
                                    {
                                        intRow1++;
                                        intRow2 = 0;
                                    }
                                }
                            }
                            else if (k >= 3)
                            {
                                // A wide entry is drawn only from slot 0 and then ends its row. At
                                // any other slot it first opens a new row.
                                if (intRow2 == 0)
                                {
                                    fltTabOffsetX = this.m_intLeftDescWidth + sigTagWidth + intRow2 * intOneTabWidthSave;
                                    intRow1++;
                                }
                                else
                                {
                                    intRow1++;
                                    intRow2 = 0;
                                }
                            }
                            // A zero offset means "not placed yet". This relies on the left column
                            // plus the heading indent being wider than zero.
                            if (fltTabOffsetX > 0)
                            {
                                g.DrawString(strTagInfo, fontTmp2, brsTag,
                                    ptOrigin.X + fltTabOffsetX,
                                    ptOrigin.Y + fltRowInfo);
                                i++;
                            }
                        }

                    }
                    // Section end: a partly filled row is closed so that the next section starts
                    // on a new row.
                    if (intRow2 > 0)
                    {
                        intRow1++;
                        intRow2 = 0;
                    }
                }
                // The page height in pixels, from the origin to the notes area bottom, is stored
                // for the caller.
                this.m_intCurrentPageHeight = Convert.ToInt32(intBottom - ptOrigin.Y);//把记录画图的实际高度赋给页面
                #endregion
            }
            catch
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        #endregion
    }
}
