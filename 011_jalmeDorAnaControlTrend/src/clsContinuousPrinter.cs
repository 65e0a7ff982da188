/*
 * Draws the continuous-medication band of a printed trend chart: a ruled strip below the grid rows
 * and SpO2 area, with one row per continuously given drug. m_mthSetPrintData must run first,
 * because it copies the drug groups from m_objDetail and sizes the band on the shared m_objGrid.
 * m_mthPrint then draws the rules, the vertical caption and the drug names. For each drug it keeps
 * only that page's entries, turns them into positioned points with
 * m_ptGetContinueDrugPointArrOnReport, and draws the lines and dose labels with
 * m_mthPaintContinueDrugOnReport. The print pass also fills m_objDetail.m_lstContinueDesc with
 * footnote texts and leaves m_objGrid.m_intCurrentYHeight at the bottom of the band.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;
using System.Drawing.Drawing2D;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsContinuousPrinter : clsSubContentPrinter
    {
        #region 字段

        private const string c_strContinueDrugSignDesc = "连续用药";

        public DateTime m_dtmStart;
        /// <summary>
        /// Width of the left strip that holds the vertical caption; drug names and row rules start
        /// this many pixels right of the grid origin.
        /// </summary>
        private int m_intLeftDescWidth = 15;
        /// <summary>
        /// One ArrayList per drug, holding that drug's clsAnaContinueDrugInfo entries; the first
        /// entry's tag supplies the name and unit shown in the description column.
        /// </summary>
        private List<ArrayList> m_lstContinuous = new List<ArrayList>();
        /// <summary>
        /// Vertical text layout used for the band caption.
        /// </summary>
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsContinuousPrinter()
        {
            // Set once per instance, so any use of m_penSubLine by this printer draws dotted.
            this.m_penSubLine.DashStyle = DashStyle.Dot;
        }

        #endregion

        #region 方法

        /// <summary>
        /// This printer reads its data from m_objDetail through the parameterless overload, so the
        /// passed collection plays no part here.
        /// </summary>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
        }

        public override void m_mthSetPrintData()
        {
            if (this.m_objDetail.m_lstContinue != null)
            {
                // Cleared first so that calling this again rebuilds the list rather than appending
                // duplicates.
                this.m_lstContinuous.Clear();

                foreach (object objCurrentCon in this.m_objDetail.m_lstContinue)
                {
                    ArrayList lstContinueDrugs = objCurrentCon as ArrayList;
                    this.m_lstContinuous.Add(lstContinueDrugs);
                }

                // The band is never shorter than three rows. For example, with a row height of 20,
                // two drugs give 60 and five drugs give 100.
                if (this.m_lstContinuous.Count <= 3)
                {
                    this.m_objGrid.m_intAllContinueDrugsHeight = this.m_objGrid.m_intEachContinueDrugHeight * 3;
                }
                else
                {
                    this.m_objGrid.m_intAllContinueDrugsHeight = this.m_lstContinuous.Count * this.m_objGrid.m_intEachContinueDrugHeight;
                }
            }
        }

        /// <summary>
        /// Resets the tag counter and the footnote list, so each page's numbering starts again at
        /// one.
        /// </summary>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            this.m_objGrid.m_intContinueDrug = 0;
            this.m_objDetail.m_lstContinueDesc.Clear();

            Pen penLine = this.m_penMainLine;
            Font fontCurrent = this.m_fntSmall;
            //实际打印的Y坐标
            this.m_IntY = (int)(this.m_objGrid.ptOrigin.Y + this.m_objGrid.ptOffset.Y + this.m_objGrid.IntTimeHeight + this.m_objGrid.m_IntGridRowsCount * this.m_objGrid.FltCellHeight + this.m_objGrid.m_intSpO2Height);

            // Pages split the chart into equal spans of IntShowHours. With 8 hours per page, page
            // index 2 covers grid start +16h to +24h.
            DateTime dtmPageStart = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            DateTime dtmPageEnd = dtmPageStart.AddHours(this.m_objPrintParam.IntShowHours);

            //记录连续用药起始Y值
            int intStartY = (int)(this.m_objGrid.IntTimeHeight + this.m_objGrid.FltCellHeight * this.m_objGrid.m_IntGridRowsCount + this.m_objGrid.m_intSpO2Height);
            // intStartY is relative to the grid origin, while m_IntY above already includes the
            // origin and offset; the point calculation later builds on m_IntY.
            this.m_objGrid.intYPos = intStartY;

            // One rule is drawn under each row, including padding rows when there are fewer than
            // three drugs; the row count is the band height divided by the row height.
            for (int i = 0; i < (this.m_objGrid.m_intAllContinueDrugsHeight / this.m_objGrid.m_intEachContinueDrugHeight); i++)
            {
                this.m_objGrid.intYPos = this.m_objGrid.intYPos + this.m_objGrid.m_intEachContinueDrugHeight;

                g.DrawLine(penLine, this.m_objGrid.ptOrigin.X + this.m_intLeftDescWidth, this.m_objGrid.ptOrigin.Y + this.m_objGrid.intYPos,
                    this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth, this.m_objGrid.ptOrigin.Y + this.m_objGrid.intYPos);
            }

            //写连续用药区域左边框
            g.DrawLine(penLine, this.m_objGrid.ptOrigin.X + this.m_intLeftDescWidth, this.m_objGrid.ptOrigin.Y + intStartY, this.m_objGrid.ptOrigin.X + this.m_intLeftDescWidth, this.m_objGrid.ptOrigin.Y + intStartY + this.m_objGrid.m_intAllContinueDrugsHeight);

            //连续用药区域下边框
            g.DrawLine(penLine, this.m_objGrid.ptOrigin.X, this.m_objGrid.ptOrigin.Y + intStartY + this.m_objGrid.m_intAllContinueDrugsHeight, this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth, this.m_objGrid.ptOrigin.Y + intStartY + this.m_objGrid.m_intAllContinueDrugsHeight);

            //写"连续用药"字符
            if ((this.m_objGrid.m_intAllContinueDrugsHeight / this.m_objGrid.m_intEachContinueDrugHeight) < 4)
            {
                // Short bands (under four rows) get the tiny font placed at the band top so the
                // vertical caption fits.
                g.DrawString(c_strContinueDrugSignDesc, this.m_fntTiny, this.m_bruStringBlack, this.m_objGrid.ptOrigin.X, (this.m_objGrid.ptOrigin.Y + intStartY), this.m_sfmDV);
            }
            else
            {
                // Taller bands centre the caption roughly. For example, with 6 rows of 20 the text
                // starts at 120/2 - 40 = 20 pixels below the band top.
                g.DrawString(c_strContinueDrugSignDesc, fontCurrent, this.m_bruStringBlack, this.m_objGrid.ptOrigin.X, (this.m_objGrid.ptOrigin.Y + intStartY + this.m_objGrid.m_intAllContinueDrugsHeight / 2 - this.m_objGrid.m_intEachContinueDrugHeight * 2), this.m_sfmDV);
            }

            int intCount = 0;
            // Room left for a drug name once the caption strip is taken off the description width.
            int intDescWidth = this.m_objGrid.m_intDescWidth - m_intLeftDescWidth;
            this.m_objGrid.m_intCurrentYHeight = intStartY;
            //在描述区域写药品品名
            for (int i = 0; i < this.m_lstContinuous.Count; i++)
            {// 连续用药
                // Each drug row is labelled from its first entry, and rows are laid out in list
                // order, one row height apart.
                clsAnaContinueDrugInfo objContinueInfo = this.m_lstContinuous[i][0] as clsAnaContinueDrugInfo;
                clsAnaDrugsItemXML objConItem = objContinueInfo.m_objTag as clsAnaDrugsItemXML;
                string strDesc = objConItem.strItemName + " " + objConItem.strDosageUnitName;
                // A name too wide for the column is replaced by a tag built from intCount. The
                // second loop counts the same way, so tag n here pairs with footnote n below.
                if (g.MeasureString(strDesc, fontCurrent).Width > intDescWidth)
                {
                    intCount++;
                    string strCountDesc = this.m_strGetTagNumber(intCount, 2);
                    strDesc = strCountDesc;
                }
                g.DrawString(strDesc, fontCurrent, this.m_bruStringBlack, this.m_objGrid.ptOrigin.X + m_intLeftDescWidth, this.m_objGrid.ptOrigin.Y + this.m_objGrid.m_intCurrentYHeight + 2);

                this.m_objGrid.m_intCurrentYHeight = this.m_objGrid.m_intCurrentYHeight + this.m_objGrid.m_intEachContinueDrugHeight;
            }

            // Leaves the shared Y cursor at the band's bottom edge, including any padding rows.
            this.m_objGrid.m_intCurrentYHeight = this.m_objGrid.m_intCurrentYHeight = intStartY + this.m_objGrid.m_intAllContinueDrugsHeight;
            for (int i = 0; i < this.m_lstContinuous.Count; i++)
            {
                clsAnaContinueDrugInfo objContinueInfo = this.m_lstContinuous[i][0] as clsAnaContinueDrugInfo;
                clsAnaDrugsItemXML objConItem = objContinueInfo.m_objTag as clsAnaDrugsItemXML;

                string strDesc = objConItem.strItemName + " " + objConItem.strDosageUnitName;
                SizeF szDesc = g.MeasureString(strDesc, this.m_fntSmall);

                // Records whether the route contains the character 静. Together with the width
                // test, this decides whether the drug gets a footnote entry.
                int index = objConItem.strRoute.IndexOf("静");

                string allDosage = "";
                // Joins every entry's dose and unit in order with arrows, for example
                // "5mg→10mg→0mg", for use in the footnote text.
                for (int k = 0; k < this.m_lstContinuous[i].Count; k++)
                {
                    if (allDosage.Trim().Length == 0)
                    {
                        allDosage = allDosage + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][k]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][k]).m_objTag).strDosageUnitName;
                    }
                    else
                    {
                        allDosage = allDosage + "→" + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][k]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][k]).m_objTag).strDosageUnitName;
                    }
                }

                // Drugs whose name was tagged always get a numbered footnote. Others get a plain
                // footnote only when their route lacks 静; the rest get none.
                if (szDesc.Width > intDescWidth)
                {
                    this.m_objGrid.m_intContinueDrug++;
                    this.m_objDetail.m_lstContinueDesc.Add(m_strGetTagNumber(this.m_objGrid.m_intContinueDrug, 1) + objConItem.strItemName + " " + allDosage + objConItem.strRoute);
                }
                else if (index == -1)
                {
                    this.m_objDetail.m_lstContinueDesc.Add(objConItem.strItemName + " " + allDosage + objConItem.strRoute);
                }

                ArrayList lstContinue = this.m_lstContinuous[i];
                ArrayList lstTempContinue = new ArrayList();
                bool blnHavePre = false;
                bool blnHaveNext = false;

                // Splits the drug's entries around the page window. In-page entries are drawn,
                // while any earlier or later entry only sets a flag so the line can run in from
                // the left edge or out to the right edge.
                for (int j = 0; j < lstContinue.Count; j++)
                {
                    clsAnaContinueDrugInfo objInfo = lstContinue[j] as clsAnaContinueDrugInfo;

                    if (this.InTimeArea(objInfo, dtmPageStart, dtmPageEnd))
                    {
                        //在该页输出的直接加入
                        lstTempContinue.Add(objInfo);
                    }
                    else if (objInfo.m_DtmOperateTime < dtmPageStart)
                    {
                        //是之前是否有值，有值即要画上一页结尾的线
                        blnHavePre = true;
                    }
                    else if (objInfo.m_DtmOperateTime > dtmPageEnd)
                    {
                        //是之后是否有值，有值即要画下一页后来的线
                        blnHaveNext = true;
                    }
                }

                //变成数组
                clsAnaContinueDrugInfo[] p_objInfoArr = (clsAnaContinueDrugInfo[])lstTempContinue.ToArray(typeof(clsAnaContinueDrugInfo));

                // The per-minute scale is the cell width divided by the print interval. The drug's
                // row index i selects the vertical row inside the band.
                clsContinueDrugPaint[] drugPointArray = m_ptGetContinueDrugPointArrOnReport(i, p_objInfoArr,
                    this.m_objGrid.IntTimeHeight, this.m_objGrid.FltCellWidth / this.m_objPrintParam.IntInterval, this.m_objGrid.FltCellHeight,
                    this.m_objGrid.ptOrigin, this.m_objGrid.ptOffset, dtmPageStart, dtmPageEnd, blnHavePre, blnHaveNext);

                this.m_mthPaintContinueDrugOnReport(drugPointArray, p_objInfoArr, g);
            }

        }

        /// <summary>
        /// Draws one drug's line and dose labels. objDrugArr comes from
        /// m_ptGetContinueDrugPointArrOnReport: flag 1 is a running dose, -1 a stop or line end,
        /// and -2 the carry-in point from an earlier page. p_objInfoArr holds the page's entries in
        /// the same order, without the synthetic points.
        /// </summary>
        private void m_mthPaintContinueDrugOnReport(clsContinueDrugPaint[] objDrugArr, clsAnaContinueDrugInfo[] p_objInfoArr, Graphics g)
        {
            Pen colorPen = Pens.Blue;

            ArrayList lstTempPoint = new ArrayList();
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                // Builds a drawing list. When two running points follow each other, the second is
                // replaced by a flag 0 point at its own X and the previous Y. This makes the
                // segment between them drawn as a plain line.
                if (i == 0)
                {
                    lstTempPoint.Add(objDrugArr[i]);
                }
                else if (objDrugArr[i - 1].m_IntPointFlag == 1 && objDrugArr[i].m_IntPointFlag == 1)
                {
                    //两点间的中线
                    clsContinueDrugPaint objTempPoint = new clsContinueDrugPaint(objDrugArr[i].m_PntPoint.X, objDrugArr[i - 1].m_PntPoint.Y);

                    // Flag 0 marks a point that only ends a segment. Its copy in objDrugArr keeps
                    // flag 1, and that copy is what the label loop below reads.
                    objTempPoint.m_IntPointFlag = 0;
                    lstTempPoint.Add(objTempPoint);
                }
                else
                {
                    lstTempPoint.Add(objDrugArr[i]);
                }
            }

            // A single point has no segment to draw; only its label is drawn.
            if (objDrugArr.Length > 1)
            {
                clsContinueDrugPaint[] drugPointArr2 = (clsContinueDrugPaint[])lstTempPoint.ToArray(typeof(clsContinueDrugPaint));

                for (int i = 1; i < drugPointArr2.Length; i++)
                {
                    // A running point connects straight to a flag 0 point. Before a stop point, it
                    // draws a horizontal line at its own height up to the stop's X.
                    if (drugPointArr2[i - 1].m_IntPointFlag == 1)
                    {
                        if (drugPointArr2[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(colorPen, drugPointArr2[i - 1].m_PntPoint, drugPointArr2[i].m_PntPoint);
                            continue;
                        }
                        if (drugPointArr2[i].m_IntPointFlag == -1)
                        {
                            g.DrawLine(colorPen, drugPointArr2[i - 1].m_PntPoint, new PointF(drugPointArr2[i].m_PntPoint.X, drugPointArr2[i - 1].m_PntPoint.Y));
                            continue;
                        }
                    }
                    else
                    {
                        // Carry-in (-2) and flag 0 points also start a segment. After a -1 point
                        // nothing is drawn, so the line stays broken after a stop.
                        if ((drugPointArr2[i - 1].m_IntPointFlag == 0) || (drugPointArr2[i - 1].m_IntPointFlag == -2))
                        {
                            g.DrawLine(colorPen, drugPointArr2[i - 1].m_PntPoint, drugPointArr2[i].m_PntPoint);
                            continue;
                        }
                    }
                }
            }

            // Labels consume info entries in order while walking the points. The -2 carry-in point
            // has no entry of its own, and the loop breaks once entries run out, so a trailing
            // synthetic end point gets no label.
            int intCurrentIndex = 0;
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (intCurrentIndex >= p_objInfoArr.Length)
                {
                    break;
                }
                if (objDrugArr[i].m_IntPointFlag != -2)
                {
                    // The shared m_bruSymbol field is replaced with a new blue brush for each
                    // label.
                    this.m_bruSymbol = new SolidBrush(Color.Blue);

                    clsAnaDrugsItemXML objItem = p_objInfoArr[intCurrentIndex].m_objTag as clsAnaDrugsItemXML;
                    intCurrentIndex++;
                    String strDosage = "";
                    // Entries flagged "3" show the value from m_dmlGetChroma(0) instead of the
                    // dose. A zero value of either kind is shown as a bar glyph.
                    if (objItem.strFlag.Trim() == "3")
                    {
                        strDosage = objItem.m_dmlGetChroma(0) == 0 ? "▍" : objItem.m_dmlGetChroma(0).ToString().Trim();
                    }
                    else
                    {
                        strDosage = objItem.dmlDosage == 0 ? "▍" : objItem.dmlDosage.ToString();
                    }

                    // Stop and end points take the small font just right of the point; other
                    // points use the tiny font just left of it.
                    if (objDrugArr[i].m_IntPointFlag == -1)
                    {
                        g.DrawString(strDosage, this.m_fntSmall, this.m_bruSymbol, objDrugArr[i].m_PntPoint.X + 1, objDrugArr[i].m_PntPoint.Y - 6);
                    }
                    else
                    {
                        g.DrawString(strDosage, this.m_fntTiny, this.m_bruSymbol, objDrugArr[i].m_PntPoint.X - 2, objDrugArr[i].m_PntPoint.Y - 6);
                    }
                }
            }
        }

        /// <summary>
        /// 得到某药品连续用药各点坐标(打印用)
        /// </summary>
        /// <param name="dtStartTime">打印起始时间，此段时间范围内的移位药品值不再刷新</param>
        /// <param name="dtEndTime">打印结束时间，此段时间范围内的移位药品值不再刷新</param>
        /// <param name="blnHavePre">该页是否有之前的值，有则补上线</param>
        /// <param name="blnHaveNext">该页描述后是否有该药品的值，有则补下线</param>
        private clsContinueDrugPaint[] m_ptGetContinueDrugPointArrOnReport(int p_intDrugIndex, clsAnaContinueDrugInfo[] p_objInfoArr,
            int intTimeHeight, float fltGridSizePerMinute, float fltCellHeight, Point ptOrigin, Point ptOffset,
            DateTime dtStartTime, DateTime dtEndTime, bool blnHavePre, bool blnHaveNext)
        {
            // Vertical offset of this drug's row inside the band: row index times row height.
            int intFixY = p_intDrugIndex * this.m_objGrid.m_intEachContinueDrugHeight;

            float fltCircleCenterX = 0f;
            float fltCircleCenterY = 0f;

            if (p_objInfoArr == null)
            {
                return null;
            }

            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                // Entries with zero quantity may be flagged "3" and carry their value in
                // m_dmlGetChroma(0). The parsed tag and quantity are written back to the shared
                // entry objects, so later pages and the label loop see them.
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML objItem = null;

                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        // The tag is built from strDescXML only when missing, and is then cached
                        // on the entry.
                        objItem = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = objItem;
                    }
                    else
                    {
                        objItem = p_objInfoArr[i].m_objTag as clsAnaDrugsItemXML;
                    }

                    if (objItem != null)
                    {
                        if (objItem.strFlag == "3")
                        {
                            p_objInfoArr[i].fltQuantity = (float)objItem.m_dmlGetChroma(0);
                        }
                    }
                }
            }

            bool blnHaveEnd = false;
            // If the last shown entry is still running (non-zero quantity), an extra end point is
            // added so the line can be carried to the last operation time.
            if (p_objInfoArr.Length != 0 && p_objInfoArr[p_objInfoArr.Length - 1].fltQuantity != 0)
            {
                blnHaveEnd = true;
            }

            clsContinueDrugPaint[] drugPointArr = null;

            int intPointCount = 0;
            if (blnHavePre)
                intPointCount++;
            if (blnHaveNext)
            {
                // A later entry outside the page takes priority: the line runs to the page's right
                // edge instead of stopping at the last operation time.
                blnHaveEnd = false;
                intPointCount++;
            }
            if (blnHaveEnd)
                intPointCount++;

            // Total points = page entries + carry-in + one trailing point. For example, 3 entries
            // with an earlier entry and a running last entry give 3 + 1 + 1 = 5.
            intPointCount += p_objInfoArr.Length;
            drugPointArr = new clsContinueDrugPaint[intPointCount];
            int drugIndex = 0;
            int infoIndex = 0;

            while (drugIndex < intPointCount)
            {
                if (drugIndex == 0 && blnHavePre)//第一个值为起始位置，上一页的连续点
                {
                    //起始时间和该页打印起始时间为连续用药开始的时间
                    TimeSpan tsPagePoint = dtStartTime - DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    // The span above is measured from the detail start, cut to whole minutes by
                    // formatting and re-parsing; the cast to int then drops any remaining
                    // fraction.
                    int p_intMinutes = (int)tsPagePoint.TotalMinutes;

                    // X = origin X + offset X + description width + minutes-per-pixel scale ×
                    // (minutes + m_IntSpaceBetweenStartHour). For example, 10 + 100 + 0.5 × (90 +
                    // 0) gives 155.
                    fltCircleCenterX = (float)(ptOrigin.X + ptOffset.X) + (float)this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_intMinutes + this.m_IntSpaceBetweenStartHour);//转换成像素的坐标x　
                    fltCircleCenterY = (float)this.m_IntY + (float)intFixY + this.m_objGrid.m_intEachContinueDrugHeight / 2;//转换成像素的坐标y　

                    drugPointArr[drugIndex] = new clsContinueDrugPaint(fltCircleCenterX, fltCircleCenterY);
                    drugPointArr[drugIndex].m_IntPointFlag = -2;//上一页续接的连续点
                    drugIndex += 1;
                    continue;
                }

                // The last slot holds a synthetic point only when there is a later entry or an end
                // point. Otherwise it falls through and holds the last real entry.
                if (drugIndex == intPointCount - 1)//最后一个
                {
                    if (blnHaveNext)//该页描述后有该药品的值
                    {
                        TimeSpan tsPagePoint = dtEndTime - DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int p_intMinutes = (int)tsPagePoint.TotalMinutes;

                        fltCircleCenterX = (float)(ptOrigin.X + ptOffset.X) + (float)this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_intMinutes + this.m_IntSpaceBetweenStartHour);
                        fltCircleCenterY = (float)this.m_IntY + (float)intFixY + this.m_objGrid.m_intEachContinueDrugHeight / 2;

                        drugPointArr[drugIndex] = new clsContinueDrugPaint(fltCircleCenterX, fltCircleCenterY);
                        // The right-edge point counts as a stop (-1), so the running line before
                        // it is drawn horizontally up to the page end.
                        drugPointArr[drugIndex].m_IntPointFlag = -1;

                        drugIndex += 1;
                        continue;
                    }

                    if (blnHaveEnd)//最后一个值不为连续打印停止
                    {
                        // The clamped time is kept local, so later drugs and pages see the
                        // original value.
                        DateTime dtmLastOperate = this.m_objDetail.m_DtmLastOperate;
                        // A last operation time after the page end is clamped to the page end.
                        if (dtmLastOperate > dtEndTime)//(第一个以后）在该页之后刷新的值，移到该页最后一个值的下方
                        {
                            dtmLastOperate = dtEndTime;
                        }

                        // A last operation time before the page start falls back to the previous
                        // entry's time. With no previous entry, it falls back to the page start,
                        // so the end point never lies left of the page.
                        if (dtmLastOperate < dtStartTime)
                        {
                            if (infoIndex - 1 >= 0 && infoIndex - 1 < p_objInfoArr.Length)
                            {
                                dtmLastOperate = p_objInfoArr[infoIndex - 1].m_DtmOperateTime;
                            }
                            else
                            {
                                dtmLastOperate = dtStartTime;
                            }
                        }

                        //1.在该页开始之前刷新的值，移到该页的第一位
                        //2.在该页之后刷新的值，移到该页最最后一个值上一位

                        TimeSpan tsPagePoint = dtmLastOperate - DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int p_intMinutes = (int)tsPagePoint.TotalMinutes;

                        fltCircleCenterX = (float)(ptOrigin.X + ptOffset.X) + (float)this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_intMinutes + this.m_IntSpaceBetweenStartHour);
                        fltCircleCenterY = (float)this.m_IntY + (float)intFixY + this.m_objGrid.m_intEachContinueDrugHeight / 2;

                        drugPointArr[drugIndex] = new clsContinueDrugPaint(fltCircleCenterX, fltCircleCenterY);
                        drugPointArr[drugIndex].m_IntPointFlag = -1;

                        drugIndex += 1;
                        continue;
                    }
                }

                // Real entries are placed by their own m_IntMinutes rather than by the truncated
                // time difference used for the synthetic points.
                fltCircleCenterX = (float)(ptOrigin.X + ptOffset.X) + (float)this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (p_objInfoArr[infoIndex].m_IntMinutes + this.m_IntSpaceBetweenStartHour);
                fltCircleCenterY = (float)this.m_IntY + (float)intFixY + this.m_objGrid.m_intEachContinueDrugHeight / 2;
                drugPointArr[drugIndex] = new clsContinueDrugPaint(fltCircleCenterX, fltCircleCenterY);
                // A zero quantity marks a stop (-1); any other quantity is a running dose (1).
                if (p_objInfoArr[infoIndex].fltQuantity == 0)//连续用药停时剂量为０
                {
                    drugPointArr[drugIndex].m_IntPointFlag = -1;
                }
                else
                {
                    drugPointArr[drugIndex].m_IntPointFlag = 1;
                }

                infoIndex++;
                drugIndex++;
            }

            // An empty array comes back when the page has no entries and neither the carry-in nor
            // the end flag applies.
            return drugPointArr;
        }

        #endregion
    }
}
