/*
 * Prints the fluid and blood supply band of a trend report page. m_mthSetPrintData copies
 * m_objDetail.m_lstLiquid into m_lstSupplyLiquid, with one ArrayList of clsAnaSupplyLiquidInfo
 * records per row. It also sets m_objGrid.m_intAllSupplyLiquidHeight, which m_mthPrint reads to
 * decide how many row lines to draw, so it must run before printing. On each call m_mthPrint
 * clears and refills m_objDetail.m_lstLiquidDesc as the legend of numbered tags for labels too
 * wide to fit. For each row it keeps the records in the page's time window,
 * m_ptGetSupplyPointArrOnReport turns them into flagged points, and m_mthPaintSupplyOnReport joins
 * the points with blue lines and writes dosage or concentration text beside them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsFluidBloodPrinter_sb : clsSubContentPrinter
    {
        private const string c_strSupplyLiquidSignDesc = "补液输血";
        private List<ArrayList> m_lstSupplyLiquid = new List<ArrayList>();
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        /// <summary>
        /// Subtracted from m_objGrid.m_intDescWidth to give the widest label that still fits; any
        /// wider label is replaced by a numbered tag plus a legend entry.
        /// </summary>
        private int m_intLeftDescWidth = 15;

        public clsFluidBloodPrinter_sb()
        {
            // The dotted sub pen draws the part of each row separator that crosses the time grid,
            // while the description column uses the main pen.
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        public override void m_mthSetPrintData()
        {
            if (m_objDetail.m_lstLiquid != null)//补液
            {
                m_lstSupplyLiquid.Clear();
                foreach (var item in m_objDetail.m_lstLiquid)
                {
                    ArrayList altmp = item as ArrayList;
                    m_lstSupplyLiquid.Add(altmp);
                }
                // The band always keeps room for at least three rows. With
                // m_intEachSupplyLiquidHeight 20, two rows still give 60, and five rows give 100.
                // When m_lstLiquid is null, the previous list and height are left unchanged.
                if (m_lstSupplyLiquid.Count <= 3)
                {
                    m_objGrid.m_intAllSupplyLiquidHeight = m_objGrid.m_intEachSupplyLiquidHeight * 3;
                }
                else
                {
                    m_objGrid.m_intAllSupplyLiquidHeight = m_lstSupplyLiquid.Count * m_objGrid.m_intEachSupplyLiquidHeight;
                }
            }
        }

        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
        }

        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            // The legend is rebuilt on every page print, so entries from an earlier page do not
            // pile up; every entry added below comes from this call.
            m_objDetail.m_lstLiquidDesc.Clear();

            Pen penTmp = m_penMainLine;
            Pen penTmpAccessory = m_penSubLine;
            Pen penVertical = m_penControlBorder;
            Font fntTmp = m_fntSmall;
            m_intBottom = m_IntY;

            // The page window is IntShowHours long and starts intPageIndex windows after the grid
            // start. With IntShowHours 4, page 2 covers start+8h to start+12h.
            DateTime dtOnePageStartTime = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtOnePageEndTime = dtOnePageStartTime.AddHours(m_objPrintParam.IntShowHours);

            m_objGrid.intYPos = m_intBottom;

            // Row count is recovered by integer division of the height set in m_mthSetPrintData,
            // so it is at least three even when fewer rows have data.
            int intTotalHeight = m_objGrid.m_intAllSupplyLiquidHeight / m_objGrid.m_intEachSupplyLiquidHeight;

            // Each pass moves m_intBottom down one row and draws that row's bottom separator, so
            // after the loop m_intBottom marks the bottom of the whole band.
            for (int i = 0; i < intTotalHeight; i++)
            {
                m_intBottom += m_objGrid.m_intEachSupplyLiquidHeight;
                g.DrawLine(penTmp, m_objGrid.ptOrigin.X, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom);
                g.DrawLine(penTmpAccessory, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom);
            }

            // The vertical border splitting the description column from the time grid runs the
            // full band height, from m_IntY to the final m_intBottom.
            g.DrawLine(penVertical, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_IntY, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom);

            m_mthDrawGridLine(g, penTmp, penTmpAccessory, fntTmp, dtOnePageStartTime, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_IntY, m_intBottom, false);

            int intOtherIndex = 0;

            int intOtherDesc = m_objGrid.m_intDescWidth - m_intLeftDescWidth;
            float fltOtherX = 0f;
            int intOtherY = m_IntY;
            // Row labels are item name plus dosage unit, read from the first record of each row.
            // That record's m_objTag is cast directly and never parsed from strDescXML here, so it
            // must already hold a clsAnaDrugsItemXML. A row with no records would fail on the [0]
            // index.
            for (int i = 0; i < m_lstSupplyLiquid.Count; i++)
            {
                clsAnaDrugsItemXML objSXML = (clsAnaDrugsItemXML)((clsAnaSupplyLiquidInfo)m_lstSupplyLiquid[i][0]).m_objTag;//新增部分单位也要显示
                string strTmp = objSXML.strItemName + " " + objSXML.strDosageUnitName;
                SizeF objSizeTmp = g.MeasureString(strTmp, fntTmp);
                // A label wider than intOtherDesc is replaced on the page by a tag from
                // m_strGetTagNumber(intOtherIndex, 3). The tag followed by the full text goes into
                // the legend. Only overflowing labels advance the counter, so the first too-wide
                // label gets index 1.
                if (objSizeTmp.Width > intOtherDesc)
                {
                    intOtherIndex++;

                    string strTag = m_strGetTagNumber(intOtherIndex, 3);
                    string strTmpOuter = strTag + " " + strTmp;
                    strTmp = strTag;

                    m_objDetail.m_lstLiquidDesc.Add(strTmpOuter);
                }

                // The start position is measured across the full description width, while the
                // row's y is the row top plus 2 pixels, stepping one row height per label.
                fltOtherX = m_objGrid.ptOrigin.X + m_fltGetStartPosition(g, fntTmp, strTmp, m_objGrid.m_intDescWidth);

                g.DrawString(strTmp, fntTmp, m_bruStringBlack, fltOtherX, intOtherY + 2);

                intOtherY = intOtherY + m_objGrid.m_intEachSupplyLiquidHeight;
            }

            // Tag counter for wide item names; it is shared across all rows of the page, not reset
            // per row.
            int intTagIndex = 0;
            for (int j = 0; j < m_lstSupplyLiquid.Count; j++)
            {
                ArrayList altmp = m_lstSupplyLiquid[j];
                ArrayList alTmp = new ArrayList();

                // Per-row counters: records without an ID are numbered 1, 2, … on this row; the
                // blood counter only counts records that have one.
                int intThisPageLiqiuidIndex = 0;
                int intThisPageBloodIndex = 0;
                bool blnShouldConnectForward = false;
                bool blnShouldConnectBackward = false;

                for (int i = 0; i < altmp.Count; i++)
                {
                    clsAnaSupplyLiquidInfo item = (clsAnaSupplyLiquidInfo)altmp[i];

                    // Each record either joins alTmp for drawing, or sets the forward or backward
                    // flag that later adds an edge point at the page boundary. The marker code
                    // after this if/else still runs for every record of the row, whatever its
                    // time.
                    if (InTimeArea(item, dtOnePageStartTime, dtOnePageEndTime))
                    {
                        alTmp.Add(item);
                    }
                    else if (item.m_DtmOperateTime < dtOnePageStartTime)
                    {
                        blnShouldConnectForward = true;
                    }
                    else if (item.m_DtmOperateTime > dtOnePageEndTime)
                    {
                        blnShouldConnectBackward = true;
                    }

                    // Records with a null or empty m_strID get a numbered marker in the unmarked
                    // brush. A legend entry with the fixed pending description is added only when
                    // the record is first in its row.
                    if (item.m_strID == null || item.m_strID == "")
                    {
                        intThisPageLiqiuidIndex++;

                        // FltCellWidth / IntInterval is pixels per minute. With cell width 30 and
                        // interval 15, a record at 45 minutes (space 0) lands 90 pixels right of
                        // the description column. The y stacks the continuous-drug, single-drug
                        // and cell-count offsets.
                        g.DrawString(m_strGetTagNumber(intThisPageLiqiuidIndex, 0), fntTmp, m_bruUnMarkedBrush,
                            m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (item.m_IntMinutes + m_IntSpaceBetweenStartHour),
                            m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + item.m_IntHeightCellCount * m_objGrid.FltCellHeight + 1);

                        if (i == 0)
                        {
                            m_objDetail.m_lstLiquidDesc.Add(m_strGetTagNumber(intThisPageLiqiuidIndex, 0) + " " + "待定补液输血");
                        }
                    }
                    else
                    {
                        intThisPageBloodIndex++;

                        g.DrawString(" ", fntTmp, m_bruMarkedBrush,
                            m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (item.m_IntMinutes + m_IntSpaceBetweenStartHour),
                            m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + item.m_IntHeightCellCount * m_objGrid.FltCellHeight + 1);

                        // The item XML is parsed from strDescXML only once and cached in m_objTag.
                        // m_ptGetSupplyPointArrOnReport and m_mthPaintSupplyOnReport read the same
                        // cached object later.
                        clsAnaDrugsItemXML objDXML = null;
                        if (item.m_objTag == null)
                        {
                            objDXML = new clsAnaDrugsItemXML(item.strDescXML);
                            item.m_objTag = objDXML;
                        }
                        else
                        {
                            objDXML = (clsAnaDrugsItemXML)item.m_objTag;
                        }

                        SizeF objSizeTmp = g.MeasureString(objDXML.strItemName, fntTmp);
                        // Wide names take a tag from intTagIndex. If any existing legend entry
                        // contains the name, the counter is stepped back one and that number is
                        // used instead. blnAllocate limits this to a single step even when several
                        // entries match: for example, the counter goes to 3, a match is found, and
                        // tag 2 is used.
                        if (objSizeTmp.Width > intOtherDesc)
                        {
                            intTagIndex++;

                            bool blnAllocate = true;
                            string strTag = m_strGetTagNumber(intTagIndex, 3);
                            if (m_objDetail.m_lstLiquidDesc.Count > 0)
                            {
                                foreach (var itm in m_objDetail.m_lstLiquidDesc)
                                {
                                    if (itm.IndexOf(objDXML.strItemName) >= 0)
                                    {
                                        if (blnAllocate)
                                        {
                                            strTag = m_strGetTagNumber(--intTagIndex, 3);
                                            blnAllocate = false;
                                        }
                                    }
                                }
                            }

                            // Only the row's first record adds a legend line. Here the tag is
                            // joined to the name with no space, followed by dosage and unit.
                            if (i == 0)
                            {
                                m_objDetail.m_lstLiquidDesc.Add(" " + strTag + objDXML.strItemName + " " + objDXML.dmlDosage.ToString() + objDXML.strDosageUnitName);
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                m_objDetail.m_lstLiquidDesc.Add(" " + objDXML.strItemName + " " + objDXML.dmlDosage.ToString() + objDXML.strDosageUnitName);
                            }
                        }
                    }
                }

                // Only in-window records become points; j selects the row, which fixes the
                // vertical position of that row's trace.
                clsAnaSupplyLiquidInfo[] p_objInfoArr = (clsAnaSupplyLiquidInfo[])alTmp.ToArray(typeof(clsAnaSupplyLiquidInfo));
                clsSupplyLiquidPaint[] objArr = m_ptGetSupplyPointArrOnReport(j, p_objInfoArr, m_objGrid.IntTimeHeight, m_objGrid.FltCellWidth / m_objPrintParam.IntInterval, m_objGrid.FltCellHeight, m_objGrid.ptOrigin, m_objGrid.ptOffset, dtOnePageStartTime, dtOnePageEndTime, blnShouldConnectForward, blnShouldConnectBackward);
                m_mthPaintSupplyOnReport(objArr, p_objInfoArr, g);
            }
        }

        /// <summary>
        /// Builds one row's points, all at the row's vertical middle. The order is an optional
        /// leading point at page start (flag -2), then one point per record (flag 1 for nonzero
        /// quantity, -1 for zero), then an optional trailing point (flag -1) at page end or the
        /// last operate time.
        /// </summary>
        private clsSupplyLiquidPaint[] m_ptGetSupplyPointArrOnReport(int p_intDrugIndex, clsAnaSupplyLiquidInfo[] p_objInfoArr, int intTimeHeight, float fltGridSizePerMinute, float fltCellHeight, Point ptOrigin, Point ptOffset, DateTime dtStartTime, DateTime dtEndTime, bool blnHavePre, bool blnHaveNext)
        {
            // Offset of this row's top inside the band, used to put every point at the row's
            // vertical middle.
            int intCurrentDrugsHeight = p_intDrugIndex * m_objGrid.m_intEachSupplyLiquidHeight;

            float fltX = 0f;
            float fltY = 0f;

            if (p_objInfoArr == null)
            {
                return null;
            }

            // Zero-quantity records whose strFlag is "3" take their quantity from
            // m_dmlGetChroma(0), so they count as running rather than stopped when flags are
            // assigned below.
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML objXML = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        objXML = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = objXML;
                    }
                    else
                    {
                        objXML = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }

                    if (objXML != null)
                    {
                        if (objXML.strFlag == "3")
                        {
                            p_objInfoArr[i].fltQuantity = (float)objXML.m_dmlGetChroma(0);
                        }
                    }
                }
            }

            bool blnConnectNext = false;
            // A trailing point is wanted when the last in-window record still has a nonzero
            // quantity, so its line can run on past that record.
            if (p_objInfoArr.Length != 0 && p_objInfoArr[p_objInfoArr.Length - 1].fltQuantity != 0)
            {
                blnConnectNext = true;
            }

            clsSupplyLiquidPaint[] objRetTmp = null;
            int intCount = 0;

            if (blnHavePre)
            {
                intCount++;
            }

            if (blnHaveNext)
            {
                // When blnHaveNext is set, the trailing point is instead placed at the page end
                // with flag -1.
                blnConnectNext = false;         //下一页如果有，就没必要再添加了
                intCount++;
            }

            if (blnConnectNext)
            {
                intCount++;
            }

            // Array size example: a leading point, a running last record, no later records and 3
            // in-window records give 1 + 1 + 3 = 5 slots.
            intCount += p_objInfoArr.Length;

            objRetTmp = new clsSupplyLiquidPaint[intCount];

            int j = 0;
            int intIndex = 0;
            while (j < intCount)
            {
                if (j == 0 && blnHavePre)
                {
                    // Minutes are counted from m_DtmStart cut to whole minutes by formatting and
                    // reparsing, so 08:10:45 becomes 08:10 before the difference is taken.
                    TimeSpan tmpTimeSpan = dtStartTime - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    int intMinutes = (int)tmpTimeSpan.TotalMinutes;

                    fltX = (float)(ptOrigin.X + ptOffset.X) + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes + m_IntSpaceBetweenStartHour);
                    fltY = m_IntY + intCurrentDrugsHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;

                    objRetTmp[j] = new clsSupplyLiquidPaint(fltX, fltY);

                    objRetTmp[j].m_IntPointFlag = -2;

                    ++j;
                    continue;
                }

                // The last slot becomes a trailing point only when one of the two flags asked for
                // it; otherwise it falls through and holds the last record.
                if (j == intCount - 1)
                {
                    if (blnHaveNext)
                    {
                        TimeSpan tmpTimeSpan = dtEndTime - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMinutes = (int)tmpTimeSpan.TotalMinutes;

                        fltX = (float)(ptOrigin.X + ptOffset.X) + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes + m_IntSpaceBetweenStartHour);
                        fltY = m_IntY + intCurrentDrugsHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;

                        objRetTmp[j] = new clsSupplyLiquidPaint(fltX, fltY);

                        objRetTmp[j].m_IntPointFlag = -1;

                        ++j;
                        continue;
                    }
                    else if (blnConnectNext)
                    {
                        // The trailing time is clamped to the page. A last operate time after the
                        // page end uses the page end. One before the page start uses the
                        // previously placed record's time, or the page start if no record was
                        // placed.
                        DateTime dtLastShow = m_objDetail.m_DtmLastOperate;
                        if (dtLastShow > dtEndTime)
                        {
                            dtLastShow = dtEndTime;
                        }
                        else if (dtLastShow < dtStartTime)
                        {
                            if (((intIndex - 1) >= 0) && (intIndex - 1) < p_objInfoArr.Length)
                            {
                                dtLastShow = p_objInfoArr[intIndex - 1].m_DtmOperateTime;
                            }
                            else
                            {
                                dtLastShow = dtStartTime;
                            }
                        }

                        TimeSpan tmpTimeSpan = dtLastShow - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMinutes = (int)tmpTimeSpan.TotalMinutes;

                        fltX = (float)(ptOrigin.X + ptOffset.X) + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes + m_IntSpaceBetweenStartHour);
                        fltY = m_IntY + intCurrentDrugsHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;

                        objRetTmp[j] = new clsSupplyLiquidPaint(fltX, fltY);

                        objRetTmp[j].m_IntPointFlag = -1;

                        ++j;
                        continue;
                    }
                }

                // Ordinary record point; intIndex advances only here, so records stay in input
                // order regardless of edge points.
                fltX = (float)(ptOrigin.X + ptOffset.X) + (float)m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_objInfoArr[intIndex].m_IntMinutes + m_IntSpaceBetweenStartHour);
                fltY = m_IntY + intCurrentDrugsHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;

                objRetTmp[j] = new clsSupplyLiquidPaint(fltX, fltY);
                if (p_objInfoArr[intIndex].fltQuantity == 0)
                {
                    objRetTmp[j].m_IntPointFlag = -1;
                }
                else
                {
                    objRetTmp[j].m_IntPointFlag = 1;
                }
                ++intIndex;
                ++j;
            }

            return objRetTmp;
        }

        /// <summary>
        /// Draws one row's trace in blue, then writes a dosage or concentration label beside each
        /// record point.
        /// </summary>
        private void m_mthPaintSupplyOnReport(clsSupplyLiquidPaint[] objDrugArr, clsAnaSupplyLiquidInfo[] p_objInfoArr, Graphics g)
        {
            Pen penLine = Pens.Blue;

            ArrayList alArea = new ArrayList();
            // When two consecutive record points are both flag 1, the later one is copied as flag
            // 0 at its own x and the earlier point's y. A run such as 1,1,1 becomes 1,0,0, which
            // the drawing loop joins into one continuous line.
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (i == 0)
                {
                    alArea.Add(objDrugArr[i]);
                }
                else if (objDrugArr[i - 1].m_IntPointFlag == 1 && objDrugArr[i].m_IntPointFlag == 1)
                {
                    clsSupplyLiquidPaint objTmp = new clsSupplyLiquidPaint(objDrugArr[i].m_PntPoint.X, objDrugArr[i - 1].m_PntPoint.Y);
                    objTmp.m_IntPointFlag = 0;
                    alArea.Add(objTmp);
                }
                else
                {
                    alArea.Add(objDrugArr[i]);
                }
            }

            // Segment rules: from flag 1 to 0 a direct line; from 1 to -1 a horizontal line to the
            // -1 point's x; from 0 or -2 a line to the next point. Nothing is drawn out of a -1
            // point, so a zero-quantity record ends the trace until a later point starts it again.
            if (objDrugArr.Length > 1)
            {
                clsSupplyLiquidPaint[] objInfoArr = (clsSupplyLiquidPaint[])alArea.ToArray(typeof(clsSupplyLiquidPaint));
                for (int i = 1; i < objInfoArr.Length; i++)
                {
                    if (objInfoArr[i - 1].m_IntPointFlag == 1)
                    {
                        if (objInfoArr[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(penLine, objInfoArr[i - 1].m_PntPoint, objInfoArr[i].m_PntPoint);
                        }
                        else if (objInfoArr[i].m_IntPointFlag == -1)
                        {
                            g.DrawLine(penLine, objInfoArr[i - 1].m_PntPoint, new PointF(objInfoArr[i].m_PntPoint.X, objInfoArr[i - 1].m_PntPoint.Y));
                        }
                    }
                    else if (objInfoArr[i - 1].m_IntPointFlag == 0 || objInfoArr[i - 1].m_IntPointFlag == -2)
                    {
                        g.DrawLine(penLine, objInfoArr[i - 1].m_PntPoint, objInfoArr[i].m_PntPoint);
                    }
                }
            }

            // Labels pair non-leading points with records in order and stop once the records run
            // out, so the trailing edge point gets no text. Flag "3" items show concentration with
            // "%", others show dosage, and a zero value shows the bar character. Points with flag
            // -1 use the small font to the right; other points use the tiny font shifted left.
            int intRecordIndex = 0;
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (intRecordIndex >= p_objInfoArr.Length)
                {
                    break;
                }

                if (objDrugArr[i].m_IntPointFlag != -2)
                {
                    m_bruSymbol = new SolidBrush(Color.Blue);

                    clsAnaDrugsItemXML objDrugXML = (clsAnaDrugsItemXML)p_objInfoArr[intRecordIndex].m_objTag;
                    intRecordIndex++;

                    string strIndex = "";
                    if (objDrugXML.strFlag.Trim() == "3")
                    {
                        strIndex = objDrugXML.m_dmlGetChroma(0) == 0 ? "▍" : objDrugXML.m_dmlGetChroma(0).ToString().Trim() + "%";
                    }
                    else
                    {
                        strIndex = objDrugXML.dmlDosage == 0 ? "▍" : objDrugXML.dmlDosage.ToString();
                    }

                    if (objDrugArr[i].m_IntPointFlag == -1)
                    {
                        g.DrawString(strIndex, m_fntSmall, m_bruSymbol, objDrugArr[i].m_PntPoint.X + 1, objDrugArr[i].m_PntPoint.Y - 6);
                    }
                    else
                    {
                        g.DrawString(strIndex, m_fntTiny, m_bruSymbol, objDrugArr[i].m_PntPoint.X - 2, objDrugArr[i].m_PntPoint.Y - 6);
                    }
                }
            }
        }
    }
}
