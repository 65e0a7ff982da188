/*
 * Paints a time-based record chart into an off-screen bitmap and copies the finished image to the
 * control in one DrawImage call. m_mthPaintRecord drives the pass. It first sets blnIsEmergency,
 * which every painter reads to place items either by grid column through m_intGetGridIndex or by
 * minutes times m_fltGridSizePerMinute. It then calls the grid, event, monitor, drug, fluid,
 * recycle, parameter, urine and CVP painters in a fixed order. The drug, fluid and CVP painters
 * append tag-numbered description strings to lists that are laid out afterwards in the remarks
 * block below the grid, so they must run before that block. The shared pen m_penValueLine and the
 * brushes m_bruParam and m_bruCoordinate are recolored in place as painters run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// Parameter type codes compared against clsParamValueInfo.m_intParamType in
        /// m_mthPaintParam; each code selects how far the marker moves from its plotted point and
        /// which font draws it.
        /// </summary>
        private const int c_intTempParamType = 4;
        private const int c_intBPParamType = 5;
        private const int c_intBISParamType = 6;
        private const int c_intGXParamType = 3;
        private const int c_intPCParamType = 0;
        private const int c_intMParamType = 7;

        #region 绘图函数

        /// <summary>
        /// Everything is drawn onto imgRecord first, so the visible surface receives a single
        /// finished image; the Graphics and Bitmap are disposed in finally whether or not painting
        /// succeeded.
        /// </summary>
        private void m_mthPaintRecord(PaintEventArgs e)
        {
            // The extended-monitor title cell sits in the left column directly below the first
            // line, the grid rows and the SpO2 band; e.g. with m_intFirstLineHeight 30, 10 rows of
            // 20 px and m_intSpO2Height 40, Y = 22 + 30 + 200 + 40 = 292.
            m_rectExtendMonitorTitle.X = 0;
            m_rectExtendMonitorTitle.Width = m_intLeftDescWidth;
            m_rectExtendMonitorTitle.Y = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_intGridSize_Y + m_intSpO2Height;
            m_rectExtendMonitorTitle.Height = m_IntExtendMonitorHeight;
            Image imgRecord = null;
            Graphics gChuanru = null;
            try
            {
                imgRecord = new Bitmap(this.Width, this.Height);
                gChuanru = Graphics.FromImage(imgRecord);
                // Any emergency record switches all later painters from minute-based x positions
                // to grid-column positions, so this flag has to be set before any of them runs.
                if (m_objEmergencyRecord.Count > 0)
                {
                    blnIsEmergency = true;
                }
                else
                {
                    blnIsEmergency = false;
                }
                //绘制表格
                int intLeftTitleHeight;
                // m_mthPaintGrid reports where the grid ends; intGridBottomLine becomes the top
                // edge of the remarks and events block drawn below it.
                int intGridBottomLine;
                m_mthPaintGrid(gChuanru, out intLeftTitleHeight, out intGridBottomLine);
                //绘制急救
                m_mthPaintEmergency(gChuanru);
                m_mthPaintEvent(gChuanru);
                //绘制扩展监测
                m_mthDrawExtendMonitor(gChuanru, m_rectExtendMonitorTitle.X, m_rectExtendMonitorTitle.Y, m_intWidth, m_intDescWidth, m_rectExtendMonitorTitle.Width, m_fltGridSizePerMinute, m_fntSmall, m_penMainLine, false, DateTime.MinValue, DateTime.MinValue);
                // One description list per remark group; the painters below fill them, and they
                // are read only after all painters have run.
                ArrayList arlContinueDesc = new ArrayList();
                ArrayList arlSingleDesc = new ArrayList();
                ArrayList arlLiquidDesc = new ArrayList();
                ArrayList arlCVPDesc = new ArrayList();
                //Continue Drug Value
                m_mthPaintContinuous(gChuanru, arlContinueDesc);
                //Single Drug Value
                m_mthPaintSingle(gChuanru, intGridButtom, arlSingleDesc);
                //Supply
                m_mthPaintSupportLiquid(gChuanru, intGridButtom, arlLiquidDesc);
                //回收
                m_mthPaintRecycle(gChuanru, intGridButtom);
                // Parameters are drawn after the drug and fluid rows, so their markers and lines
                // lie on top; urine and CVP follow and take their rows from m_rectUrine.
                m_mthPaintParam(gChuanru);
                m_mthPaintUrine(gChuanru);
                //中心静脉压
                m_mthPaintCVP(gChuanru, arlCVPDesc);

                #region 绘制底部的备注行
                // x is the width of one hour on the time axis plus the left title column, and is
                // reused below as the width kept free for the events column at the right edge;
                // e.g. 2 px per minute and a 60 px title column give x = 180.
                float x = m_fltGridSizePerMinute * 60 + m_intLeftDescWidth;
                // The remarks block fills the space left below the grid but is never shorter than
                // m_intTotalDrugsAreaHeight.
                float endY = m_intHeight - intGridBottomLine;
                if (endY < m_intTotalDrugsAreaHeight)
                {
                    endY = m_intTotalDrugsAreaHeight;
                }
                int startY = intGridBottomLine;
                // intLength1 is the room left for a group heading, measured on the single-dose
                // heading and trimmed by 4 px; intHeight1 is the line height used for every
                // remarks row.
                float intLength1 = gChuanru.MeasureString("单次用药:", m_fntSmall).Width - 4;//For the left string area width
                float intHeight1 = gChuanru.MeasureString("单次用药:", m_fntSmall).Height - 2;//For the left string area width
                // Each description takes whole slots of intLength (200 px); intMaxRight is how
                // many slots fit between the headings and the events column, capped at 6. E.g.
                // width 1200, title column 60, heading 40 and x 180 give floor(920 / 200) = 4.
                int intMaxRight = 3; float intLength = 200;// 一行最多可以有几个
                intMaxRight = (int)Decimal.Floor((decimal)(((float)m_intWidth - m_intLeftDescWidth - intLength1 - x) / intLength));
                if (intMaxRight > 6) intMaxRight = 6;

                // Border lines of the remarks block: outer left, the title column divider, outer
                // right and the bottom.
                gChuanru.DrawLine(m_penControlBorder, 0, startY, 0, startY + endY);//最左
                gChuanru.DrawLine(m_penMainLine, m_intLeftDescWidth, startY, m_intLeftDescWidth, startY + endY);
                gChuanru.DrawLine(m_penControlBorder, m_intWidth, startY, m_intWidth, startY + endY);
                gChuanru.DrawLine(m_penControlBorder, 0, startY + endY, m_intWidth, startY + endY);

                // The left title cell reads "remarks" and is drawn with the centered format over
                // the full block height.
                gChuanru.DrawString("备  注", m_fntSmall, Brushes.Black,
                    new RectangleF(0, startY, m_intLeftDescWidth, endY), m_sfmGetDVStringFormat(StringAlignment.Center));

                // Groups are written in this order and are told apart below by reference, so
                // arlCVPDesc falls under the "other" heading, and both it and m_arlInducement keep
                // the black brush.
                ArrayList[] arrValue = {arlContinueDesc, arlSingleDesc, arlLiquidDesc, arlCVPDesc,m_arlInducement};
                // Row and column counters carry across groups, so rows are counted from the top of
                // the block for all groups together.
                int intCurrRow = 0;// 已经画出的行数
                int intCurrColumn = 0;// 已经画出的当前行列数
                foreach (ArrayList arr in arrValue)
                {
                    Brush bru = Brushes.Black;
                    if (arr.Count > 0)
                    {
                        // Each non-empty group adds 3 px of spacing that also shifts every later
                        // row down.
                        startY = startY + 3;
                        string strArrStartDesc = "";
                        // Heading and text color follow the group: continuous drugs blue,
                        // single-dose drugs green, fluids and transfusion hot pink, induction
                        // drugs and the remaining list black.
                        if (arr == arlContinueDesc)
                        {
                            strArrStartDesc = "连续用药:";//数组开头小标题
                            bru = Brushes.Blue;
                        }
                        else if (arr == arlSingleDesc)
                        {
                            strArrStartDesc = "单次用药:";//数组开头小标题
                            bru = Brushes.Green;
                        }
                        else if (arr == arlLiquidDesc)
                        {
                            strArrStartDesc = "补液输血:";//数组开头小标题
                            bru = Brushes.HotPink;
                        }
                        else if (arr == m_arlInducement)
                        {
                            strArrStartDesc = "诱导用药:";//数组开头小标题
                        }
                        else
                        {
                            strArrStartDesc = "其它:";//数组开头小标题
                        }
                        // The heading goes at the start of the group's current row; items start to
                        // its right at m_intLeftDescWidth + intLength1.
                        gChuanru.DrawString(strArrStartDesc, m_fntSmall, bru, m_intLeftDescWidth + 1, startY + intCurrRow * intHeight1);
                        // i advances only when an item is drawn, so an item that does not fit in
                        // the rest of a row is tried again on the next row.
                        for (int i = 0; i < arr.Count; )
                        {
                            string strValueAtCurr = (string)arr[i];
                            // Slot count is the measured width divided by intLength and rounded up
                            // by negating around Floor; e.g. a 250 px string needs 2 slots, a 180
                            // px string 1.
                            int currWidth1 = (int)(-Decimal.Floor((decimal)(-gChuanru.MeasureString(strValueAtCurr, m_fntSmall).Width / intLength)));
                            float left = m_intLeftDescWidth + intLength1 + intCurrColumn * intLength;
                            float top = startY + intCurrRow * intHeight1;
                            int intAddonNewLineFlag = -1;
                            if (intAddonNewLineFlag < 0) intAddonNewLineFlag = strValueAtCurr.IndexOf("硬外腔", 0);
                            if (intAddonNewLineFlag < 0) intAddonNewLineFlag = strValueAtCurr.IndexOf("鞘内", 0);
                            // The item fits if its slots plus those already used in the row stay
                            // within intMaxRight; after drawing, a row that is full wraps to
                            // column 0 of the next row.
                            if (currWidth1 + intCurrColumn <= intMaxRight)
                            {
                                gChuanru.DrawString(strValueAtCurr, m_fntSmall, bru, left, top);
                                i++;
                                intCurrColumn += currWidth1;//统计当前行所耗的空间
                                if (intCurrColumn >= intMaxRight)
                                {
                                    intCurrColumn = 0;
                                    intCurrRow++;//行数要加一啦
                                }
                            }
                            else
                            {
                                // An item wider than a whole row is drawn only when it starts a
                                // row, clipped to a box intMaxRight slots wide and one line high;
                                // otherwise the row is closed. At column 0 one of the two branches
                                // always draws, so every item is placed on the next row at the
                                // latest.
                                if (currWidth1 > intMaxRight && intCurrColumn == 0)
                                {
                                    gChuanru.DrawString(strValueAtCurr, m_fntSmall, bru, new RectangleF(left, top, intMaxRight * intLength, intHeight1 - 2));
                                    i++;
                                }
                                intCurrColumn = 0;
                                intCurrRow++;
                            }
                        }
                    }
                    // A partly filled row is closed after each group, so the next heading starts
                    // on a fresh row.
                    if (intCurrColumn > 0)
                    {
                        intCurrRow++;
                        intCurrColumn = 0;
                    }
                }
                // startY becomes the bottom of the last remarks row, and m_mthIncreaseHeight is
                // asked for that plus 10 px of margin.
                startY += (int)(intCurrRow * intHeight1);
                if (intCurrColumn > 0)
                {
                    startY += (int)(startY + intHeight1);
                }
                m_mthIncreaseHeight(startY + 10);

                // The events column overlays the right part of the same block, starting again at
                // the grid bottom: a title cell of width m_intLeftDescWidth at m_intWidth - x,
                // with event lines to its right.
                startY = intGridBottomLine;
                float intStartPointOfEvent = m_intWidth - x;
                gChuanru.DrawLine(m_penMainLine, intStartPointOfEvent, startY, intStartPointOfEvent, startY + endY);
                gChuanru.DrawLine(m_penMainLine, intStartPointOfEvent + m_intLeftDescWidth, startY, intStartPointOfEvent + m_intLeftDescWidth, startY + endY);
                gChuanru.DrawString("术中事件", m_fntSmall, Brushes.Black,
                    new RectangleF(intStartPointOfEvent, startY, m_intLeftDescWidth, endY), m_sfmGetDVStringFormat(StringAlignment.Center));

                // Each event takes one 15 px line, starting 5 px below the grid bottom; the final
                // offset again feeds m_mthIncreaseHeight.
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    clsAnaEventInfo objEvent = (clsAnaEventInfo)m_arlEvents[i];
                    string tmpDesc = "";
                    // An event without an ID is listed as "pending event".
                    if (objEvent.m_strID == null || objEvent.m_strID == "")
                    {
                        tmpDesc = "待定事件";
                    }
                    else
                    {
                        tmpDesc = objEvent.m_strName;
                    }

                    //只显示文本
                    if (m_blnIsEventUseImage == false)
                    {
                        // Text mode puts tag, time as HH:mm and description on a single line.
                        string tmpString = m_strGetTagNO(i + 1, 6) + " " + objEvent.m_DtmOperateTime.ToString("HH:mm") + " " + tmpDesc;
                        gChuanru.DrawString(tmpString, m_fntSmall, Brushes.Black, intStartPointOfEvent + m_intLeftDescWidth, startY + 5);
                    }
                    else
                    {
                        //显示文本和图片
                        string tmpString = m_strGetTagNO(i + 1, 5) + " " + objEvent.m_DtmOperateTime.ToString("HH:mm") + "     " + tmpDesc;
                        // Image mode widens the gap after the time so that a 15 x 15 symbol fits
                        // 60 px from the line start; events without an ID get a "?" in the
                        // unmarked brush there instead of a symbol.
                        gChuanru.DrawString(tmpString, m_fntSmall, Brushes.Black, intStartPointOfEvent + m_intLeftDescWidth, startY + 5);
                        if (objEvent.m_strID == null || objEvent.m_strID == "")
                        {
                            gChuanru.DrawString("?", m_fntBig, m_bruUnMarkedBrush, intStartPointOfEvent + m_intLeftDescWidth + 60, startY + 5);
                        }
                        else
                        {
                            gChuanru.DrawImage(objEvent.m_imgEventSymbolSmall, intStartPointOfEvent + m_intLeftDescWidth + 60, startY + 5, 15, 15);
                        }

                    }

                    //还是增加行高
                    startY += 15;
                }
                m_mthIncreaseHeight(startY + 10);

                #endregion

                // Reached only if every step above succeeded; the finished bitmap is copied to the
                // control's surface at the origin.
                e.Graphics.DrawImage(imgRecord, 0, 0);
            }
            catch (Exception exc)
            {
                // Errors are logged through clsLogText and not rethrown, so a failed paint leaves
                // this frame undrawn on the control.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(exc, false);
            }
            finally
            {
                if (gChuanru != null) gChuanru.Dispose();
                if (imgRecord != null) imgRecord.Dispose();
            }

        }

        /// <summary>
        /// Draws the CVP row just below the urine row for each parameter whose English name is
        /// "cvp" ignoring case and outer spaces, and adds one remark per value. The label is built
        /// from three strings so the 2 of cmH2O appears in the mini font, lowered 5 px. Values are
        /// numbered from 1 for each matching parameter, and each remark reads tag, [HH:mm], value
        /// and cmH2O.
        /// </summary>
        private void m_mthPaintCVP(Graphics g, ArrayList arlCVPDesc)
        {
            float intUpArea = (float)((this.m_rectUrine.Bottom) + 1);
            foreach (clsParamTypeInfo objPTI in this._m_hasParams.Values)
            {
                if (objPTI.m_strName_eng.ToLower().Trim() == "cvp")
                {
                    g.DrawString(@"CVP(cmH", m_fntSmall, Brushes.Black, (float)(5), intUpArea);
                    g.DrawString(@"2", m_fntMini, Brushes.Black, (float)(5 + 46), intUpArea + 5);
                    g.DrawString(@"O)", m_fntSmall, Brushes.Black, (float)(5 + 50), intUpArea);
                    int intIndex = 1;
                    for (int i = 0; i < objPTI.m_arlValueInfo.Count; i++)
                    {
                        clsParamValueInfo objPVIBuffer = (clsParamValueInfo)objPTI.m_arlValueInfo[i];
                        float xIndex;
                        if (blnIsEmergency)
                        {
                            // x comes from the grid column in emergency mode or from minutes plus
                            // m_IntSpaceBetweenStartHour otherwise, then moves left by one symbol
                            // size; placement uses m_dtmParamTime while the remark shows
                            // m_dtmOperateTime.
                            xIndex = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objPVIBuffer.m_dtmParamTime) - m_intParamValueSymbolSize;
                        }
                        else
                        {
                            xIndex = m_intDescWidth + m_fltGridSizePerMinute * (objPVIBuffer.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                        }
                        g.DrawString(objPVIBuffer.m_fltValue.ToString().Trim(), m_fntSmall, Brushes.Black, xIndex, intUpArea);
                        string tmpDesc = m_strGetTagNO(intIndex, 1) + "[" + objPVIBuffer.m_dtmOperateTime.ToString("HH:mm") + "]" + objPVIBuffer.m_fltValue + "cmH2O";
                        arlCVPDesc.Add(tmpDesc);
                        intIndex++;
                    }

                }
            }
        }



        /// <summary>
        /// Writes each urine amount in blue along the top of m_rectUrine. m_mthSetUrineMinutes runs
        /// before the x calculation, because the minute-based position reads m_IntMinutes; the
        /// drawn point is stored in m_ptPostion. In minute mode x is m_IntMinutes times
        /// m_fltGridSizePerMinute, with no m_IntSpaceBetweenStartHour term.
        /// </summary>
        private void m_mthPaintUrine(Graphics g)
        {
            float intUpArea = m_rectUrine.Y;

            //显示每一个尿量的具体尿量
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                clsCollectionUrineItem objBuffer = (clsCollectionUrineItem)m_arrUrine[i];
                m_mthSetUrineMinutes(ref objBuffer);
                float x;
                if (blnIsEmergency)
                {
                    x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objBuffer.m_dtmOperateDate);
                }
                else
                {
                    x = m_intDescWidth + m_fltGridSizePerMinute * objBuffer.m_IntMinutes;
                }
                objBuffer.m_ptPostion = new PointF(x, intUpArea);
                // The format drops trailing zeros and keeps at most four decimals: 150.50 prints
                // as 150.5, and an amount of 0 prints as an empty string.
                g.DrawString(objBuffer.m_dmlUrineAmount.ToString("#########.####"), m_fntSmall, Brushes.Blue, x, intUpArea);
            }
        }

        /// <summary>
        /// 绘制回收
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intGridButtom"></param>
        private void m_mthPaintRecycle(Graphics g, int intGridButtom)
        {
            // Paints recycle periods as boxes 10 px high, y1 to y2, below the continuous, single
            // and fluid rows. Entries are read in consecutive pairs, the even index as start and
            // the odd one as end; e.g. 5 entries give boxes for 0-1 and 2-3 and leave entry 4 to
            // the odd-count branch.
            if (m_arlRecycleOutBody.Count > 0)
            {
                // m_penValueLine is shared and penRecycle refers to the same pen, so it stays
                // black after this method; m_mthPaintParam sets its own color for each parameter.
                m_penValueLine.Color = Color.Black;
                float y1 = intGridButtom + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 5;
                float y2 = intGridButtom + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 15;
                // Semi-transparent light yellow fill with alpha 200.
                Brush bruRecycleOut = new SolidBrush(Color.FromArgb(200, 255, 255, 150));
                Pen penRecycle = m_penValueLine;
                //从回收开始到结束，为一块区域，显示区域
                for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                {
                    clsRecycleOutBodyInfo objRecycleStart = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[i * 2];
                    clsRecycleOutBodyInfo objRecycleEnd = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[i * 2 + 1];
                    float x1;
                    float x2;
                    if (blnIsEmergency)
                    {
                        x1 = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objRecycleStart.m_DtmOperateTime);
                        x2 = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objRecycleEnd.m_DtmOperateTime);
                    }
                    else
                    {
                        x1 = m_intDescWidth + m_fltGridSizePerMinute * (objRecycleStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        x2 = m_intDescWidth + m_fltGridSizePerMinute * (objRecycleEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }
                    // Boxes are at least 3 px wide, so a start and end at the same time stay
                    // visible.
                    if (x2 - x1 < 3)
                    {
                        x2 = x1 + 3;
                    }
                    g.FillRectangle(bruRecycleOut, x1, y1, x2 - x1, y2 - y1);
                    g.DrawRectangle(penRecycle, x1, y1, x2 - x1, y2 - y1);
                }
                //如果记录数是基数，则将最后一个结束点改为开始，宽度为3显示
                if (m_arlRecycleOutBody.Count % 2 == 1)
                {
                    // With an odd count the last entry has no partner. If it is flagged as a start
                    // and is not later than m_dtmGetMaxEndDate, its box runs to that date and the
                    // method returns; otherwise only a 3 px marker is drawn at its time.
                    clsRecycleOutBodyInfo objRecycleEnd = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1];

                    if (objRecycleEnd.m_blnIsStartTime && objRecycleEnd.m_DtmOperateTime <= m_dtmGetMaxEndDate())
                    {
                        DateTime MaxMonitorTime = m_dtmGetMaxEndDate();
                        // Both times are cut to whole minutes by formatting and parsing before
                        // subtracting, so seconds do not shift the end; e.g. start 08:00:40 and
                        // max end 09:15:10 give 75 minutes.
                        TimeSpan tmsMonitorScope = DateTime.Parse(MaxMonitorTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMonitorScope = (int)tmsMonitorScope.TotalMinutes;
                        float x1;
                        float x2;
                        if (blnIsEmergency)
                        {
                            x1 = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objRecycleEnd.m_DtmOperateTime);
                            x2 = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(m_dtmGetMaxEndDate());
                        }
                        else
                        {
                            x1 = m_intDescWidth + m_fltGridSizePerMinute * (objRecycleEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            x2 = m_intDescWidth + m_fltGridSizePerMinute * (intMonitorScope + m_IntSpaceBetweenStartHour);
                        }
                        if ((x2 - x1) < 3)
                        {
                            x2 = x1 + 3;
                        }
                        g.FillRectangle(bruRecycleOut, x1, y1, x2 - x1, y2 - y1);
                        g.DrawRectangle(penRecycle, x1, y1, x2 - x1, y2 - y1);
                        return;
                    }
                    float x;
                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objRecycleEnd.m_DtmOperateTime);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * (objRecycleEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }
                    g.FillRectangle(bruRecycleOut, x, y1, 3, y2 - y1);
                    g.DrawRectangle(penRecycle, x, y1, 3, y2 - y1);
                }
            }

        }

        /// <summary>
        /// 绘制补液输血，
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intGridButtom"></param>
        /// <param name="arlLiquidDesc"></param>
        private void m_mthPaintSupportLiquid(Graphics g, int intGridButtom, ArrayList arlLiquidDesc)
        {
            // Draws one tag per fluid or transfusion entry in the fluid row, which lies below the
            // continuous and single-dose rows; m_IntHeightCellCount picks the sub-row in grid
            // cells, plus 1 px. Entries with and without an ID are numbered by separate counters
            // and drawn with different brushes and tag styles. Each adds one remark; entries
            // without an ID are listed as pending fluid/transfusion.
            int tmpLiquidSecondlineStartIndex = 0;
            int intUnMarkedLiquidIndex = 0;
            int intMarkedLiquidIndex = 0;
            tmpLiquidSecondlineStartIndex = intGridButtom + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight;
            //补液输血
            if (m_arlSupplyLiquid.Count > 0)
            {
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    clsAnaSupplyLiquidInfo objAnaSupplyLiquidInfo = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                    float x;
                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objAnaSupplyLiquidInfo.m_DtmOperateTime);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * (objAnaSupplyLiquidInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }
                    if (objAnaSupplyLiquidInfo.m_strID == null || objAnaSupplyLiquidInfo.m_strID == "")
                    {
                        intUnMarkedLiquidIndex++;
                        g.DrawString(m_strGetTagNO(intUnMarkedLiquidIndex, 0), m_fntSmall, m_bruUnMarkedBrush,
                            x, tmpLiquidSecondlineStartIndex + objAnaSupplyLiquidInfo.m_IntHeightCellCount * m_intGridSize_Y + 1);
                        arlLiquidDesc.Add(m_strGetTagNO(intUnMarkedLiquidIndex, 0) + " " + "待定补液输血");
                    }
                    else
                    {
                        intMarkedLiquidIndex++;
                        g.DrawString(m_strGetTagNO(intMarkedLiquidIndex, 3), m_fntSmall, m_bruMarkedBrush,
                            x, tmpLiquidSecondlineStartIndex + objAnaSupplyLiquidInfo.m_IntHeightCellCount * m_intGridSize_Y + 1);
                        clsAnaDrugsItemXML objDrugsItem = null;
                        // The parsed clsAnaDrugsItemXML is cached in m_objTag on first use, so
                        // later paints skip parsing strDescXML.
                        if (objAnaSupplyLiquidInfo.m_objTag == null)
                        {
                            objDrugsItem = new clsAnaDrugsItemXML(objAnaSupplyLiquidInfo.strDescXML);
                            ((clsAnaSupplyLiquidInfo)objAnaSupplyLiquidInfo).m_objTag = objDrugsItem;
                        }
                        else
                        {
                            objDrugsItem = (clsAnaDrugsItemXML)(objAnaSupplyLiquidInfo.m_objTag as object);
                        }
                        arlLiquidDesc.Add(m_strGetTagNO(intMarkedLiquidIndex, 3) + " " + objDrugsItem.strItemName + " " + objDrugsItem.strRoute);
                    }
                }
            }

        }

        /// <summary>
        /// 绘制单次用药
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intGridButtom"></param>
        /// <param name="arlSingleDesc"></param>
        private void m_mthPaintSingle(Graphics g, int intGridButtom, ArrayList arlSingleDesc)
        {
            // Same layout as the fluid row, one band higher: directly below the continuous drugs.
            // Unlike the fluid painter it expects m_objTag to hold a clsAnaDrugsItemXML already;
            // the cast runs for every entry, but name and route are read only for entries with an
            // ID.
            int tmpSingleDrugsSecondlineStartIndex = 0;
            int intUnMarkedSingleDrugIndex = 0;
            int intMarkedSingleDrugIndex = 0;
            tmpSingleDrugsSecondlineStartIndex = intGridButtom + m_IntAllContinueDrugsHeight;
            //单次用药
            if (m_arlSingleDrug.Count > 0)
            {
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    clsAnaSingleDrugInfo objAnaSingleDrugInfo = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];
                    clsAnaDrugsItemXML objAnaDrugsItemXML = (clsAnaDrugsItemXML)(objAnaSingleDrugInfo.m_objTag as object);
                    float x;
                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objAnaSingleDrugInfo.m_DtmOperateTime);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * (objAnaSingleDrugInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }
                    if (objAnaSingleDrugInfo.m_strID == null || objAnaSingleDrugInfo.m_strID == "")
                    {
                        intUnMarkedSingleDrugIndex++;
                        g.DrawString(m_strGetTagNO(intUnMarkedSingleDrugIndex, 0), m_fntSmall, m_bruUnMarkedBrush,
                            x, tmpSingleDrugsSecondlineStartIndex + objAnaSingleDrugInfo.m_IntHeightCellCount * m_intGridSize_Y + 1);
                        arlSingleDesc.Add(m_strGetTagNO(intUnMarkedSingleDrugIndex, 0) + " " + "待定用药");
                    }
                    else
                    {
                        intMarkedSingleDrugIndex++;
                        g.DrawString(m_strGetTagNO(intMarkedSingleDrugIndex, 1), m_fntSmall, m_bruMarkedBrush,
                            x, tmpSingleDrugsSecondlineStartIndex + objAnaSingleDrugInfo.m_IntHeightCellCount * m_intGridSize_Y + 1);
                        // This remark has no space between tag and drug name, unlike the fluid
                        // remarks.
                        arlSingleDesc.Add(m_strGetTagNO(intMarkedSingleDrugIndex, 1) + objAnaDrugsItemXML.strItemName + " " + objAnaDrugsItemXML.strRoute);
                    }
                }
            }
        }

        /// <summary>
        /// 绘制连续用药 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="arlContinueDesc"></param>
        private void m_mthPaintContinuous(Graphics g, ArrayList arlContinueDesc)
        {
            // m_arlContinueDrugs holds one ArrayList of clsAnaContinueDrugInfo segments per drug;
            // m_mthPaintContinueDrug draws the whole group, and the first segment's m_objTag
            // supplies name and route, so every group must be non-empty.
            int tmpDrugsIndex = 0;
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                m_mthPaintContinueDrug(i, (clsAnaContinueDrugInfo[])((ArrayList)m_arlContinueDrugs[i]).ToArray(typeof(clsAnaContinueDrugInfo)), g);
                clsAnaDrugsItemXML objAnaDrugsItemXML = (clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0]).m_objTag as object);
                string strDname = objAnaDrugsItemXML.strItemName;
                SizeF sizeDname = g.MeasureString(strDname, m_fntSmall);

                string strRoute = objAnaDrugsItemXML.strRoute;
                {
                    int intIndex = -1;
                    string strDosage = "";
                    for (int j = 0; j < ((ArrayList)m_arlContinueDrugs[i]).Count; j++)
                    {
                        if (strDosage.Trim().Length == 0)
                        {
                            strDosage = strDosage +
                                ((clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag as object)).dmlDosage.ToString() +
                                ((clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag as object)).strDosageUnitName;
                        }
                        else
                        {
                            strDosage = strDosage + "→" +
                                ((clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag as object)).dmlDosage.ToString() +
                                ((clsAnaDrugsItemXML)(((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag as object)).strDosageUnitName;
                        }
                    }

                    // Every drug adds one remark; names wider than intContinueDrugNameMaxWidth get
                    // a numbered tag, counted only among such names, while shorter names are
                    // listed without a tag.
                    if (sizeDname.Width > intContinueDrugNameMaxWidth)
                    {
                        tmpDrugsIndex++;
                        arlContinueDesc.Add(m_strGetTagNO(tmpDrugsIndex, 1) + objAnaDrugsItemXML.strItemName + " " + objAnaDrugsItemXML.strRoute);
                    }
                    else if (intIndex == -1)
                    {
                        arlContinueDesc.Add(objAnaDrugsItemXML.strItemName + " " + objAnaDrugsItemXML.strRoute);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 绘制参数排列图，图示
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintParam(Graphics g)
        {
            // Plots each displayed trend parameter as markers joined by lines, then draws the
            // ventilation and blood-gas sections. Parameters missing from DisplayedParamID are
            // skipped, as are SpO2 and CVP; CVP is drawn by m_mthPaintCVP.
            int intCurrBufferIndex = 0;
            foreach (clsParamTypeInfo objPTI in this._m_hasParams.Values)
            {
                //先排查需要绘制的参数
                if (!DisplayedParamID.Contains(objPTI.m_strParamID))
                {
                    continue;
                }

                m_penValueLine.Color = objPTI.m_clrSymbol;

                if (objPTI.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower() || objPTI.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                {
                    continue;
                }
                //打印SPO2等数值【略过】

                if (objPTI.m_imgBigSymbol == null || objPTI.m_imgSmallSymbol == null)
                {
                    // Without both symbol images the coordinate brush takes the parameter's color.
                    m_bruCoordinate.Color = objPTI.m_clrSymbol;
                }

                PointF ptOldPoint = new PointF(0, 0);
                float xStart = 0;

                for (int i = 0; i < objPTI.m_arlValueInfo.Count; i++)
                {
                    clsParamValueInfo objPVIBuffer = (clsParamValueInfo)objPTI.m_arlValueInfo[i];
                    // Respiration values rejected by m_blnRRVisible are skipped and reset the
                    // previous point, so no line bridges the gap.
                    if (objPTI.m_strName_eng.Trim().ToLower() == "resp" && !m_blnRRVisible(objPVIBuffer))
                    {
                        ptOldPoint = new PointF(0, 0);
                        continue;
                    }

                    //将坐标设置在中间
                    SizeF sizeSymbol_to_normal;
                    SizeF sizeNormal_to_symbol;
                    // The offsets for this short description are added to the previous and current
                    // points when the joining line is drawn.
                    m_mthGetParamOffset(objPTI.m_strShortDesc.Trim(), out sizeSymbol_to_normal, out sizeNormal_to_symbol);

                    m_penValueLine.Color = objPTI.m_clrSymbol;
                    m_bruParam.Color = objPTI.m_clrSymbol;

                    float x;
                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objPVIBuffer.m_dtmParamTime);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * (objPVIBuffer.m_intMinutes + m_IntSpaceBetweenStartHour);
                    }
                    // A previous X of 0 means there is no previous point; xStart is then the
                    // current x.
                    if (ptOldPoint.X == 0)
                    {
                        xStart = x;
                    }
                    else
                    {
                        xStart = ptOldPoint.X;
                    }
                    //只有连续的记录之间可以连线

                    float tmp_y_base_line = 22 + m_intFirstLineHeight + m_fltGetParamHeight(objPTI, objPVIBuffer.m_fltValue, m_intGridSize_Y);

                    // A value more than one grid column to the left of the previous point is
                    // skipped, and the previous point is kept.
                    if (xStart - x > m_intGridSize_X)
                    {
                        continue;
                    }
                    // The y from m_fltGetParamHeight is shifted by type while x moves left one
                    // symbol size for every type: up three sizes for c_intTempParamType, none for
                    // c_intBPParamType, half a size for the BIS and GX codes, one size for the
                    // rest. With size 8, temperature rises 24 px; with size 9 the half is 4 by
                    // integer division.
                    Font drawFont = m_fntBig;
                    switch (objPVIBuffer.m_intParamType)
                    {
                        case c_intTempParamType:
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize * 3;
                            drawFont = m_fntSmall_Bold;
                            break;
                        case c_intBPParamType:
                            x = x - m_intParamValueSymbolSize;
                            drawFont = m_fntSmall_Bold;
                            break;
                        case c_intBISParamType://显示字母
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize/2;
                            drawFont = m_fntSmall_Bold;
                            break;
                        case c_intGXParamType://显示字母
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize/2;
                            drawFont = m_fntMini;
                            break;
                        case c_intPCParamType:
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize;
                            {
                                string current_short_desc = objPTI.m_strShortDesc.Trim();
                                // Type 0 picks the font from the parameter's symbol text: mini for
                                // ● and ▲, bold tiny for ∧ and ∨, tiny for any other.
                                if (current_short_desc == "●" || current_short_desc == "▲")
                                {
                                    drawFont = m_fntMini;
                                }
                                else if (current_short_desc == "∧" || current_short_desc == "∨")
                                {
                                    drawFont = m_fntTiny_Blod;
                                }
                                else
                                {
                                    drawFont = m_fntTiny;
                                }
                            }
                            break;
                        case c_intMParamType:
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize;
                            drawFont = m_fntTiny;
                            break;
                        default:
                            x = x - m_intParamValueSymbolSize;
                            tmp_y_base_line = tmp_y_base_line - m_intParamValueSymbolSize;
                            drawFont = m_fntTiny;
                            break;
                    }

                    PointF ptCurrBuffer = new PointF(x, tmp_y_base_line);

                    // A line joins the previous point to this one only when a previous point
                    // exists; the current point is stored either way.
                    if (ptOldPoint.X > 0)
                    {
                        g.DrawLine(m_penValueLine, ptOldPoint.X + sizeNormal_to_symbol.Width, ptOldPoint.Y + sizeNormal_to_symbol.Height, ptCurrBuffer.X + sizeSymbol_to_normal.Width, ptCurrBuffer.Y + sizeSymbol_to_normal.Height);
                    }
                    ptOldPoint = ptCurrBuffer;

                    // Without a small symbol image the marker is text: the value descriptions "vt"
                    // and "p" are drawn with the value appended, other non-empty value
                    // descriptions as they are, and the parameter's short description when the
                    // value has none.
                    if (objPTI.m_imgSmallSymbol == null)
                    {
                        if (objPVIBuffer.m_strShortDesc != null && objPVIBuffer.m_strShortDesc.ToLower().Trim() == "vt")//NICO vt
                        {
                            g.DrawString("vt" + objPVIBuffer.m_fltValue.ToString(), drawFont, m_bruParam, ptCurrBuffer.X, ptCurrBuffer.Y);
                        }
                        if (objPVIBuffer.m_strShortDesc != null && objPVIBuffer.m_strShortDesc.ToLower().Trim() == "p")
                        {
                            g.DrawString("p" + objPVIBuffer.m_fltValue.ToString(), drawFont, m_bruParam, ptCurrBuffer.X, ptCurrBuffer.Y);
                        }
                        else if (!string.IsNullOrEmpty(objPVIBuffer.m_strShortDesc))
                        {
                            g.DrawString(objPVIBuffer.m_strShortDesc, drawFont, m_bruParam, ptCurrBuffer.X, ptCurrBuffer.Y);
                        }
                        else
                        { 
                            g.DrawString(objPTI.m_strShortDesc, drawFont, m_bruParam, ptCurrBuffer);
                        }
                    }
                    else
                    {
                        // The image is a square of m_intParamValueSymbolSize whose y is recomputed
                        // from the parameter height rather than the type-shifted y, and whose x is
                        // the shifted x minus half a size.
                        g.DrawImage(objPTI.m_imgSmallSymbol, (float)x - m_intParamValueSymbolSize / 2, 22 + m_intFirstLineHeight + m_fltGetParamHeight(objPTI, objPVIBuffer.m_fltValue, m_intGridSize_Y) - m_intParamValueSymbolSize / 2, (float)m_intParamValueSymbolSize, (float)m_intParamValueSymbolSize);
                    }
                }

            }
            //显示通气参数
            if (m_blnIsUseAerate)
            {
                // The ventilation title turns blue while the mouse is over it.
                if (m_blnMouseOnAerate)
                {
                    g.DrawString("通气参数", m_fntBig, Brushes.Blue, m_rectAerate);
                }
                else
                {
                    g.DrawString("通气参数", m_fntBig, Brushes.Black, m_rectAerate);
                }
                intCurrBufferIndex = (int)m_rectAerate.Y;
                for (int i = 0; i < m_arrAerate.Count; i++)
                {
                    clsAnaCollectionAerateParam objBuffer = (clsAnaCollectionAerateParam)m_arrAerate[i];
                    // Minutes are set before use, as in the urine painter, and each entry's drawn
                    // position is stored in m_ptPostion.
                    m_mthSetAerateMinutes(ref objBuffer);
                    float x;
                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize_X * m_intGetGridIndex(objBuffer.m_dtOperateDate);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * (objBuffer.m_IntMinutes);
                    }
                    objBuffer.m_ptPostion = new PointF(x, intCurrBufferIndex);
                    //判断通气模式
                    string strModel = "";
                    // The mode label is the first set flag in the order Spont, IPPV, SIMV, PCV,
                    // and empty if none is set.
                    if (objBuffer.m_blnSport)
                    {
                        strModel = "Spont";
                    }
                    else if (objBuffer.m_blnIPPV)
                    {
                        strModel = "IPPV";
                    }
                    else if (objBuffer.m_blnSIMV)
                    {
                        strModel = "SIMV";
                    }
                    else if (objBuffer.m_blnPCV)
                    {
                        strModel = "PCV";
                    }
                    DrawAerate(new PointF(x, intCurrBufferIndex), m_fntSmall, g, objBuffer.m_dmlVT, objBuffer.m_dmlF, strModel);
                }
            }

            // The blood-gas title is drawn whether or not ventilation is used, blue under the
            // mouse, and m_mthDrawBloodGas then draws its values on the grid coordinates.
            if (m_blnMouseOnBloodGas)
            {
                g.DrawString("血气分析", m_fntBig, Brushes.Blue, m_rectBloodGas);
            }
            else
            {
                g.DrawString("血气分析", m_fntBig, Brushes.Black, m_rectBloodGas);
            }
            m_mthDrawBloodGas(g, m_intDescWidth, 22 + m_intFirstLineHeight, m_intGridSize_X, m_intGridSize_Y, m_fltGridSizePerMinute, false, DateTime.MinValue, DateTime.MinValue);
        }
    }
}
