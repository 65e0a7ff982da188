/*
 * Prints the fluid and blood-transfusion band of a trend chart, which sits below the time header,
 * the grid rows, the SpO2 area and the continuous and single drug areas. A m_mthSetPrintData
 * overload loads one ArrayList of clsAnaSupplyLiquidInfo per band row and writes the band height
 * into the shared m_objGrid. Call one of them before m_mthPrint. m_mthPrint draws the row lines,
 * the vertical caption and the row names. For each row it then builds points for the entries
 * inside the page's time window, draws the connecting lines, and prints a dosage label beside each
 * entry. While it does so it clears and refills the legend list m_objDetail.m_lstLiquidDesc.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 用于流体的打印类
    /// </summary>
    public class clsFluidBloodPrinter : clsSubContentPrinter
    {
        public DateTime m_dtmStart;
        /// <summary>
        /// Caption drawn vertically, with m_sfmDV, in the narrow left strip of the band.
        /// </summary>
        private const string c_strSupplyLiquidSignDesc = "补液输血";
        /// <summary>
        /// One ArrayList per band row, in print order. The first element's m_objTag supplies the
        /// row name in m_mthPrint, so each row is expected to be non-empty.
        /// </summary>
        private List<ArrayList> m_lstSupplyLiquid = new List<ArrayList>();
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        /// <summary>
        /// Width of the left strip that holds the caption. Row names start to its right, so the
        /// room left for a name is m_objGrid.m_intDescWidth minus this value.
        /// </summary>
        private int m_intLeftDescWidth = 15;

        public clsFluidBloodPrinter()
        {
            // Makes the inherited sub-line pen dotted for this printer.
            m_penSubLine.DashStyle = DashStyle.Dot;
        }

        /// <summary>
        /// 设置补液输血的打印内容
        /// </summary>
        /// <param name="p_lstContent"></param>
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
            // A null collection leaves the previous rows and the band height unchanged.
            if (p_lstContent != null)
            {
                m_lstSupplyLiquid.Clear();
                foreach (Object o in p_lstContent)
                {
                    // The "as" cast turns any element that is not an ArrayList into a null row.
                    ArrayList arrTemp = o as ArrayList;
                    m_lstSupplyLiquid.Add(arrTemp);
                }
                // The band always reserves at least three rows. With m_intEachSupplyLiquidHeight
                // 20, two rows give 60 and five rows give 100.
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

        /// <summary>
        /// 为打印准备数据，主要为计算补液输血栏的占用高度
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // Same steps as the overload above, but the rows come from m_objDetail.m_lstLiquid. A
            // null list leaves the earlier rows and height in place.
            if (this.m_objDetail.m_lstLiquid != null)
            {
                m_lstSupplyLiquid.Clear();
                foreach (Object o in this.m_objDetail.m_lstLiquid)
                {
                    ArrayList arrTemp = o as ArrayList;
                    m_lstSupplyLiquid.Add(arrTemp);
                }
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

        public override void m_mthPrint(Graphics g, int intPageIndex)
        {

            // Absolute top of the band: origin and offset Y plus every area stacked above it.
            // m_ptGetSupplyPointArrOnReport adds row offsets to this value to get each row's line
            // height.
            m_IntY = (int)(m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y +
               m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.FltCellHeight +
               m_objGrid.m_intSpO2Height + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight);
            // The legend is rebuilt on every print, so entries from an earlier page do not pile
            // up.
            m_objDetail.m_lstLiquidDesc.Clear();
            Pen pnLine = m_penMainLine;
            Font fontDesc = m_fntSmall;
            // Each page covers IntShowHours hours. With 4 hours, page index 2 covers grid start +
            // 8h up to grid start + 12h.
            DateTime dtmStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmEnd = dtmStart.AddHours(m_objPrintParam.IntShowHours);

            // The same band top as m_IntY, but without ptOrigin.Y and ptOffset.Y. Drawing calls
            // add ptOrigin.Y back.
            int intStart = (int)(m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount + m_objGrid.m_intSpO2Height + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight);
            m_objGrid.intYPos = intStart;
            //首先打印水平线
            for (int i = 0; i < m_objGrid.m_intAllSupplyLiquidHeight / m_objGrid.m_intEachSupplyLiquidHeight; i++)
            {
                // One line at the bottom of each row slot. The count comes from the band height,
                // so a band with fewer than three rows still gets three lines.
                m_objGrid.intYPos += m_objGrid.m_intEachSupplyLiquidHeight;
                g.DrawLine(pnLine, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
            }
            // Vertical separator between the caption strip and the row names, running the full
            // band height.
            g.DrawLine(pnLine, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + intStart, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + intStart + m_objGrid.m_intAllSupplyLiquidHeight);
            //画下面的横线
            g.DrawLine(pnLine, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + intStart + m_objGrid.m_intAllSupplyLiquidHeight,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + intStart + m_objGrid.m_intAllSupplyLiquidHeight);
            //打印补液输血的栏目描述
            Font fntStringPrint = null;
            // With four or more rows, the caption uses the small font and starts two row heights
            // above the band's middle. Otherwise it uses the tiny font and starts at the band top.
            if (m_objGrid.m_intAllSupplyLiquidHeight / m_objGrid.m_intEachSupplyLiquidHeight >= 4)
            {
                fntStringPrint = fontDesc;
                g.DrawString(c_strSupplyLiquidSignDesc, fntStringPrint, m_bruStringBlack, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + intStart + m_objGrid.m_intAllSupplyLiquidHeight / 2 - m_objGrid.m_intEachSupplyLiquidHeight * 2, m_sfmDV);
            }
            else
            {
                fntStringPrint = m_fntTiny;
                g.DrawString(c_strSupplyLiquidSignDesc, fntStringPrint, m_bruStringBlack, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + intStart, m_sfmDV);
            }

            int intIndexTag = 0;
            int intDescWidth = m_objGrid.m_intDescWidth - m_intLeftDescWidth;
            // Row names are laid out downward from the band top, one row height apart.
            m_objGrid.m_intCurrentYHeight = intStart;
            for (int i = 0; i < m_lstSupplyLiquid.Count; i++)
            {
                clsAnaDrugsItemXML objTemp = (clsAnaDrugsItemXML)((clsAnaSupplyLiquidInfo)m_lstSupplyLiquid[i][0]).m_objTag;
                string strItemName = objTemp.strItemName + " " + objTemp.strDosageUnitName;
                // A name plus unit wider than the available room is replaced in the row by a
                // numbered tag. The full text goes into the legend as "tag name", and the counter
                // advances only for replaced names.
                if (g.MeasureString(strItemName, fontDesc).Width > intDescWidth)
                {
                    intIndexTag++;
                    string strTag = m_strGetTagNumber(intIndexTag, 3);
                    string strAdd = strTag + " " + strItemName;
                    strItemName = strTag;
                    m_objDetail.m_lstLiquidDesc.Add(strAdd);
                }
                g.DrawString(strItemName, fontDesc, m_bruStringBlack, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.m_intCurrentYHeight + 2);
                m_objGrid.m_intCurrentYHeight += m_objGrid.m_intEachSupplyLiquidHeight;
            }

            // Leaves the grid's current height at the band bottom once the names are done.
            m_objGrid.m_intCurrentYHeight = intStart + m_objGrid.m_intAllSupplyLiquidHeight;
            //打印点
            int intPTag = 0;
            for (int i = 0; i < m_lstSupplyLiquid.Count; i++)
            {
                ArrayList arrDrug = m_lstSupplyLiquid[i];
                ArrayList arrInd = new ArrayList();
                int intMarked = 0;
                int intUnMarked = 0;
                bool blnHavePre = false;
                bool blnHaveNext = false;
                // Entries inside the page window are kept for the line. Entries before or after it
                // only set blnHavePre or blnHaveNext, so the line can run in from the left edge or
                // out to the right edge.
                for (int j = 0; j < arrDrug.Count; j++)
                {
                    clsAnaSupplyLiquidInfo objInfo = (clsAnaSupplyLiquidInfo)arrDrug[j];
                    if (InTimeArea(objInfo, dtmStart, dtmEnd) == true)
                    {
                        arrInd.Add(objInfo);
                    }
                    else
                    {
                        if (objInfo.m_DtmOperateTime < dtmStart)
                        {
                            blnHavePre = true;
                        }
                        else if (objInfo.m_DtmOperateTime > dtmEnd)
                        {
                            blnHaveNext = true;
                        }
                    }
                    // Entries without an ID get a per-row running number drawn at their time
                    // position. Their vertical position comes from m_IntHeightCellCount cell
                    // heights below the drug areas. This happens for every entry, not only the
                    // in-window ones.
                    if (objInfo.m_strID == null || objInfo.m_strID == "")
                    {
                        intMarked++;
                        g.DrawString((m_strGetTagNumber(intMarked, 0)), fontDesc, m_bruUnMarkedBrush,
                           m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objInfo.m_IntMinutes + m_IntSpaceBetweenStartHour), m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + objInfo.m_IntHeightCellCount * m_objGrid.FltCellHeight + 1);
                        // Only the row's first entry adds the undetermined-liquid legend line, so
                        // each row contributes at most one.
                        if (j == 0)
                        {
                            m_objDetail.m_lstLiquidDesc.Add(m_strGetTagNumber(intMarked, 0) + " 待定补液输血");
                        }
                    }
                    else
                    {
                        intUnMarked++;
                        g.DrawString((" "), fontDesc, m_bruMarkedBrush,
                           m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objInfo.m_IntMinutes + m_IntSpaceBetweenStartHour), m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.m_intContinueDrug + m_objGrid.m_intAllContinueDrugsHeight + m_objGrid.m_intSingleDrugHeight + objInfo.m_IntHeightCellCount * m_objGrid.FltCellHeight + 1);
                        clsAnaDrugsItemXML xmlTemp = null;
                        // The XML item is parsed once from strDescXML and cached in m_objTag.
                        // Later steps, including the labels in m_mthPaintSupplyOnReport, read it
                        // from there.
                        if (objInfo.m_objTag == null)
                        {
                            xmlTemp = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)objInfo).strDescXML);
                            objInfo.m_objTag = xmlTemp;
                        }
                        else
                        {
                            xmlTemp = (clsAnaDrugsItemXML)objInfo.m_objTag;
                        }
                        SizeF sfTemp = g.MeasureString(xmlTemp.strItemName, fontDesc);
                        string strTemp = "";
                        // A wide name takes the next tag number. If a legend line already contains
                        // the name, the counter steps back once, so the previous number is used
                        // instead of consuming a new one.
                        if (sfTemp.Width > intDescWidth)
                        {
                            intPTag++;
                            bool blnNeedReduce = true;
                            strTemp = m_strGetTagNumber(intPTag, 3);
                            if (m_objDetail.m_lstLiquidDesc.Count > 0)
                            {
                                foreach (string str in m_objDetail.m_lstLiquidDesc)
                                {
                                    if (str.IndexOf(xmlTemp.strItemName) >= 0)
                                    {
                                        if (blnNeedReduce)
                                        {
                                            strTemp = m_strGetTagNumber(--intPTag, 3);
                                            blnNeedReduce = false;
                                        }
                                    }
                                }
                            }
                            // Only the row's first entry writes a legend line, with dosage and
                            // unit appended.
                            if (j == 0)
                            {
                                m_objDetail.m_lstLiquidDesc.Add(" " + strTemp + xmlTemp.strItemName + " " + xmlTemp.dmlDosage.ToString() + xmlTemp.strDosageUnitName);
                            }
                        }
                        else
                        {
                            if (j == 0)
                            {
                                m_objDetail.m_lstLiquidDesc.Add(" " + xmlTemp.strItemName + " " + xmlTemp.dmlDosage.ToString() + xmlTemp.strDosageUnitName);
                            }
                        }
                    }
                }
                // Only the in-window entries are turned into points and labels. Out-of-window ones
                // are reflected only through blnHavePre and blnHaveNext.
                clsAnaSupplyLiquidInfo[] objInfoArr = (clsAnaSupplyLiquidInfo[])arrInd.ToArray(typeof(clsAnaSupplyLiquidInfo));
                clsSupplyLiquidPaint[] objPointArr = m_ptGetSupplyPointArrOnReport(i, objInfoArr, m_objGrid.IntTimeHeight, m_objGrid.FltCellWidth / m_objPrintParam.IntInterval, m_objGrid.FltCellHeight, m_objGrid.ptOrigin, m_objGrid.ptOffset, dtmStart, dtmEnd, blnHavePre, blnHaveNext);
                m_mthPaintSupplyOnReport(objPointArr, objInfoArr, g);
            }
        }

        /// <summary>
        /// 取得这一种药上的给药点
        /// </summary>
        /// <param name="p_intDrugIndex"></param>
        /// <param name="p_objInfoArr"></param>
        /// <param name="fltCellWidth"></param>
        /// <param name="fltCellHeight"></param>
        /// <returns></returns>
        private clsSupplyLiquidPaint[] m_ptGetSupplyPointArrOnReport(int p_intDrugIndex, clsAnaSupplyLiquidInfo[] p_objInfoArr, int intTimeHeight, float fltGridSizePerMinute, float fltCellHeight, Point ptOrigin, Point ptOffset, DateTime dtStartTime, DateTime dtEndTime, bool blnHavePre, bool blnHaveNext)
        {
            // Vertical offset of this row inside the band. Adding half a row height below gives
            // the row's centre line.
            int intCurrentYHeight = p_intDrugIndex * m_objGrid.m_intEachSupplyLiquidHeight;
            float fltX = 0, fltY = 0;
            if (p_objInfoArr == null)
                return null;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                // A zero quantity on a flag-"3" item is replaced by its m_dmlGetChroma(0) value,
                // so that entry counts as running rather than stopped.
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML xmlTemp = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        xmlTemp = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)p_objInfoArr[i]).strDescXML);
                        p_objInfoArr[i].m_objTag = xmlTemp;
                    }
                    else
                    {
                        xmlTemp = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }
                    if (xmlTemp != null && xmlTemp.strFlag == "3")
                    {
                        p_objInfoArr[i].fltQuantity = (float)xmlTemp.m_dmlGetChroma(0);
                    }
                }
            }

            // True when the last in-window entry still has a quantity, meaning the line has not
            // stopped by the end of the kept entries.
            bool blnHaveNext2 = false;
            if (p_objInfoArr.Length != 0 && p_objInfoArr[p_objInfoArr.Length - 1].fltQuantity != 0)
            {
                blnHaveNext2 = true;
            }

            clsSupplyLiquidPaint[] objPointArr = null;
            int intCountPoint = 0;

            if (blnHavePre)
            {
                intCountPoint++;
            }
            if (blnHaveNext)
            {
                // An entry after the window takes precedence. The line then ends at the window
                // end, and no separate end point is added for blnHaveNext2.
                blnHaveNext2 = false;
                intCountPoint++;
            }
            if (blnHaveNext2)
            {
                intCountPoint++;
            }

            // Example: two in-window entries with both blnHavePre and blnHaveNext give four
            // points: window start, entry, entry, window end.
            intCountPoint += p_objInfoArr.Length;

            objPointArr = new clsSupplyLiquidPaint[intCountPoint];
            int j = 0, jj = 0;
            while (j < intCountPoint)
            {
                if (j == 0 & blnHavePre)
                {
                    // The chart start is cut to whole minutes before the difference is taken, so X
                    // lines up with the minute-based m_IntMinutes of the entries.
                    TimeSpan ts1 = dtStartTime - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    int intMinutes1 = (int)ts1.TotalMinutes;
                    fltX = ptOrigin.X + ptOffset.X + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes1 + m_IntSpaceBetweenStartHour);
                    // Flag -2 marks the synthetic start point at the window's left edge. The
                    // painter draws a line from it to the next point but never labels it.
                    fltY = m_IntY + intCurrentYHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;
                    objPointArr[j] = new clsSupplyLiquidPaint(fltX, fltY);
                    objPointArr[j].m_IntPointFlag = -2;
                    j++;
                }
                else if (j == intCountPoint - 1)
                {
                    if (blnHaveNext)//如果后面有点，那么最后画到endtime
                    {
                        TimeSpan ts1 = dtEndTime - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMinutes1 = (int)ts1.TotalMinutes;
                        fltX = ptOrigin.X + ptOffset.X + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes1 + m_IntSpaceBetweenStartHour);
                        fltY = m_IntY + intCurrentYHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;
                        objPointArr[j] = new clsSupplyLiquidPaint(fltX, fltY);
                        objPointArr[j].m_IntPointFlag = -1;
                        j++;
                    }
                    else if (blnHaveNext2)//如果没有后续点,后续的话单独予以绘制
                    {
                        // The running line ends at m_DtmLastOperate, pulled back to the window end
                        // if it is later.
                        DateTime dtmLastOperate = m_objDetail.m_DtmLastOperate;
                        if (dtmLastOperate > dtEndTime)
                        {
                            dtmLastOperate = dtEndTime;
                        }
                        // If the last operation is before the window, the end falls back to the
                        // last in-window entry's time, or to the window start if there are no
                        // entries.
                        if (dtmLastOperate < dtStartTime)
                        {
                            if (jj - 1 >= 0 && jj - 1 < p_objInfoArr.Length)
                                dtmLastOperate = p_objInfoArr[jj - 1].m_DtmOperateTime;
                            else
                                dtmLastOperate = dtStartTime;
                        }
                        TimeSpan ts1 = dtmLastOperate - DateTime.Parse(m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMinutes1 = (int)ts1.TotalMinutes;
                        fltX = ptOrigin.X + ptOffset.X + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (intMinutes1 + m_IntSpaceBetweenStartHour);
                        fltY = m_IntY + intCurrentYHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;
                        objPointArr[j] = new clsSupplyLiquidPaint(fltX, fltY);
                        objPointArr[j].m_IntPointFlag = -1;
                        j++;
                    }
                    else
                    {
                        fltX = ptOrigin.X + ptOffset.X + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_objInfoArr[jj].m_IntMinutes + m_IntSpaceBetweenStartHour);
                        fltY = m_IntY + intCurrentYHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;
                        objPointArr[j] = new clsSupplyLiquidPaint(fltX, fltY);
                        // Flag 1 marks an entry that starts or continues flow (non-zero quantity).
                        // Flag -1 marks a stop.
                        if (p_objInfoArr[jj].fltQuantity == 0)
                        {
                            objPointArr[j].m_IntPointFlag = -1;
                        }
                        else
                        {
                            objPointArr[j].m_IntPointFlag = 1;
                        }
                        jj++;
                        j++;
                    }
                }
                else
                {
                    fltX = ptOrigin.X + ptOffset.X + m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_objInfoArr[jj].m_IntMinutes + m_IntSpaceBetweenStartHour);
                    fltY = m_IntY + intCurrentYHeight + m_objGrid.m_intEachSupplyLiquidHeight / 2;
                    objPointArr[j] = new clsSupplyLiquidPaint(fltX, fltY);
                    if (p_objInfoArr[jj].fltQuantity == 0)
                    {
                        objPointArr[j].m_IntPointFlag = -1;
                    }
                    else
                    {
                        objPointArr[j].m_IntPointFlag = 1;
                    }
                    jj++;
                    j++;
                }
            }

            return objPointArr;
        }

        /// <summary>
        /// 在报告单上将这种药的图绘制出来
        /// </summary>
        /// <param name="objDrugArr"></param>
        /// <param name="p_objInfoArr"></param>
        /// <param name="g"></param>
        private void m_mthPaintSupplyOnReport(clsSupplyLiquidPaint[] objDrugArr, clsAnaSupplyLiquidInfo[] p_objInfoArr, Graphics g)
        {
            Pen pen = Pens.Blue;
            ArrayList arrDrug2 = new ArrayList();
            // Of two consecutive flag-1 points, the second becomes a flag-0 point at its own X and
            // the previous Y. For example, flags 1,1,-1 become 1,0,-1.
            for (int j = 0; j < objDrugArr.Length; j++)
            {
                if (j == 0)
                {
                    arrDrug2.Add(objDrugArr[j]);
                }
                else
                {
                    if (objDrugArr[j - 1].m_IntPointFlag == 1 && objDrugArr[j].m_IntPointFlag == 1)
                    {
                        clsSupplyLiquidPaint objNextAdd = new clsSupplyLiquidPaint(objDrugArr[j].m_PntPoint.X, objDrugArr[j - 1].m_PntPoint.Y);
                        objNextAdd.m_IntPointFlag = 0;
                        arrDrug2.Add(objNextAdd);
                    }
                    else
                    {
                        arrDrug2.Add(objDrugArr[j]);
                    }
                }
            }
            if (objDrugArr.Length > 1)
            {
                clsSupplyLiquidPaint[] objDrugArr2 = (clsSupplyLiquidPaint[])arrDrug2.ToArray(typeof(clsSupplyLiquidPaint));
                // Drawing rules: from flag 1, draw only to a flag 0 or flag -1 point, level with
                // the previous Y. From flag 0 or -2, always draw to the next point. From -1, draw
                // nothing, which leaves a gap. Flags -2,1,-1,1,-1 give three segments with a gap
                // after the first stop.
                for (int j = 1; j < objDrugArr2.Length; j++)
                {
                    if (objDrugArr2[j - 1].m_IntPointFlag == 1)
                    {
                        if (objDrugArr2[j].m_IntPointFlag == 0)
                        {
                            g.DrawLine(pen, objDrugArr2[j - 1].m_PntPoint, objDrugArr2[j].m_PntPoint);//平线
                        }
                        else if (objDrugArr2[j].m_IntPointFlag == -1)
                        {
                            g.DrawLine(pen, objDrugArr2[j - 1].m_PntPoint, new PointF(objDrugArr2[j].m_PntPoint.X, objDrugArr2[j - 1].m_PntPoint.Y));
                        }
                    }
                    else if (objDrugArr2[j - 1].m_IntPointFlag == 0 || objDrugArr2[j - 1].m_IntPointFlag == -2)
                    {
                        g.DrawLine(pen, objDrugArr2[j - 1].m_PntPoint, objDrugArr2[j].m_PntPoint);//正常线
                    }
                }
            }

            //再次打印点的数量
            int intPointTag = 0;
            // Labels pair the unshifted points, skipping the -2 start, with the info entries in
            // order. The loop stops once every entry has a label, so a trailing window-end point
            // gets none.
            for (int j = 0; j < objDrugArr.Length; j++)
            {
                if (intPointTag >= p_objInfoArr.Length)
                {
                    break;
                }
                if (objDrugArr[j].m_IntPointFlag != -2)
                {
                    this.m_bruSymbol = new SolidBrush(Color.Blue);
                    clsAnaDrugsItemXML xmlTemp = (clsAnaDrugsItemXML)p_objInfoArr[intPointTag].m_objTag;
                    intPointTag++;
                    string strTemp = "";
                    // Flag-"3" items show their concentration with a percent sign, and others show
                    // the dosage. A zero value prints a bar character instead of a number.
                    if (xmlTemp.strFlag.Trim() == "3")
                    {
                        strTemp = xmlTemp.m_dmlGetChroma(0) == 0 ? "▍" : xmlTemp.m_dmlGetChroma(0).ToString().Trim() + "%";
                    }
                    else
                    {
                        strTemp = xmlTemp.dmlDosage == 0 ? "▍" : xmlTemp.dmlDosage.ToString();
                    }
                    // Stop points (-1) get the small font, just right of the point. Other points
                    // get the tiny font, slightly left. Both sit 6 units above the line.
                    if (objDrugArr[j].m_IntPointFlag == -1)
                    {
                        g.DrawString(strTemp, m_fntSmall, m_bruSymbol, objDrugArr[j].m_PntPoint.X + 1, objDrugArr[j].m_PntPoint.Y - 6);
                    }
                    else
                    {
                        g.DrawString(strTemp, m_fntTiny, m_bruSymbol, objDrugArr[j].m_PntPoint.X - 2, objDrugArr[j].m_PntPoint.Y - 6);
                    }
                }
            }
        }
    }
}
