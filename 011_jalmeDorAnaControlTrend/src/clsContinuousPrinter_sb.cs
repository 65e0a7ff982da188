/*
 * Draws the continuous-medication block of a trend print: one row per drug, with its name on the
 * left and a line of dose points across the page's part of the time grid. m_mthSetPrintData copies
 * the drug groups from m_objDetail.m_lstContinue and sizes the block on the shared m_objGrid, so
 * it must run before m_mthPrint. m_mthPrint draws the rows and appends description lines to
 * m_objDetail.m_lstContinueDesc. It then filters each drug's records to the page window, turns
 * them into flagged points with m_ptGetContinueDrugPointArrOnReport and draws them with
 * m_mthPaintContinueDrugOnReport.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using System.Windows.Forms;
namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 数据控制
    /// </summary>
    public class clsContinuousPrinter_sb : clsSubContentPrinter
    {
        /// <summary>
        /// 连续用药
        /// </summary>
        private const string c_strContinueDrugSignDesc = "连续用药";

        StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        /// <summary>
        /// One entry per continuously given drug, in the order of m_objDetail.m_lstContinue; each
        /// ArrayList holds that drug's clsAnaContinueDrugInfo records, and element 0's tag supplies
        /// the row's name, unit and route.
        /// </summary>
        private List<System.Collections.ArrayList> m_lstContinuous = new List<System.Collections.ArrayList>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsContinuousPrinter_sb()
        {
            // Makes the sub pen dotted, so the row separators drawn across the time area in
            // m_mthPrint come out as dotted lines.
            this.m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // With no continuous list on the detail, the previously copied list and the grid
            // heights are left as they were.
            if (this.m_objDetail.m_lstContinue != null)
            {
                this.m_lstContinuous.Clear();
                foreach (object o in this.m_objDetail.m_lstContinue)
                {
                    // An entry that is not an ArrayList is added as null by the as cast.
                    System.Collections.ArrayList lst = o as System.Collections.ArrayList;
                    this.m_lstContinuous.Add(lst);
                }
                this.m_objGrid.m_intContinueDrug = this.m_objDetail.m_lstContinue.Count;
                // The block is never shorter than three rows: with a row height of 20, two drugs
                // give 60 and five drugs give 100.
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
        /// 获取打印数据
        /// </summary>
        /// <param name="p_lstContent">数据集合</param>
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
        }

        /// <summary>
        /// 打印对象 
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="intPageIndex">页码</param>
        public override void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            Pen pnlMain = this.m_penMainLine;
            Pen pnlSub = this.m_penSubLine;
            Pen pnlControlBorder = this.m_penControlBorder;
            // The border lines of this block are drawn in red.
            pnlControlBorder.Color = System.Drawing.Color.Red;
            System.Drawing.Font fntSmall = this.m_fntSmall;
            // Each page covers IntShowHours hours from the grid start; with 4 hours per page, page
            // 2 runs from 8 to 12 hours after m_dtmGridStart.
            System.DateTime dtStart = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            System.DateTime dtEnd = dtStart.AddHours(this.m_objPrintParam.IntShowHours);
            this.m_intBottom = this.m_IntY;
            // Row count comes back out of the height set in m_mthSetPrintData, so it includes the
            // padding rows when there are fewer than three drugs.
            int intCount = this.m_objGrid.m_intAllContinueDrugsHeight / this.m_objGrid.m_intEachContinueDrugHeight;
            for (int i = 0; i < intCount; i++)
            {
                // Each pass moves m_intBottom down one row, so after the loop it marks the bottom
                // of the block; each separator is solid across the description column and dotted
                // across the time area.
                this.m_intBottom += this.m_objGrid.m_intEachContinueDrugHeight;
                g.DrawLine(pnlMain, this.m_objGrid.ptOrigin.X, this.m_intBottom,
                    this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                    this.m_intBottom);
                g.DrawLine(pnlSub, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth, this.m_intBottom,
                    this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth, this.m_intBottom);
            }
            // The red bottom edge uses m_IntY plus the full block height, and the red vertical
            // line splits the description column from the time area over the drawn rows.
            g.DrawLine(pnlControlBorder, this.m_objGrid.ptOrigin.X, this.m_IntY + this.m_objGrid.m_intAllContinueDrugsHeight,
                this.m_objGrid.ptOrigin.X + this.m_objGrid.IntWidth,
                this.m_IntY + this.m_objGrid.m_intAllContinueDrugsHeight);
            g.DrawLine(pnlControlBorder, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                this.m_IntY, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth, this.m_intBottom);
            // The time grid is drawn only to the right of the description column, from the block's
            // top to m_intBottom, for the page starting at dtStart.
            this.m_mthDrawGridLine(g, pnlMain, pnlSub, fntSmall,
                dtStart, this.m_objGrid.ptOrigin.X + this.m_objGrid.m_intDescWidth,
                this.m_IntY, this.m_intBottom, false);
            int i1 = 0;
            // x is the description column width, used below as the width a drug name may take
            // before it counts as too long.
            int x = this.m_objGrid.m_intDescWidth;
            int y = this.m_IntY;
            float xOffset = 0;
            for (int j = 0; j < this.m_lstContinuous.Count; j++)
            {
                System.Collections.ArrayList lst = this.m_lstContinuous[j];
                clsAnaDrugsItemXML objTag = (clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)lst[0]).m_objTag;
                string desc = objTag.strItemName + " " + objTag.strDosageUnitName;
                if (g.MeasureString(desc, fntSmall).Width > x)
                {
                    i1++;
                    string strShowTitle = m_strGetTagNumber(i1, 2) + " " + desc;
                }

                // Each drug name is placed in the description column at the offset
                // m_fltGetStartPosition returns for that width, one row per drug starting 2 pixels
                // below the row top.
                xOffset = this.m_objGrid.ptOrigin.X + m_fltGetStartPosition(g, fntSmall, desc, this.m_objGrid.m_intDescWidth);
                g.DrawString(desc, fntSmall, this.m_bruStringBlack, xOffset, y + 2);
                y = y + this.m_objGrid.m_intEachContinueDrugHeight;


            }

            for (int i = 0; i < this.m_lstContinuous.Count; i++)
            {
                // Name, unit and route come from the first record's tag, which is cast directly,
                // so every group needs at least one record carrying a clsAnaDrugsItemXML tag.
                clsAnaDrugsItemXML Taginfo = (clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][0]).m_objTag;
                string strItemName = Taginfo.strItemName + " " + Taginfo.strDosageUnitName;
                SizeF TheSize = g.MeasureString(strItemName, this.m_fntSmall);
                // iPos is -1 when the route does not contain the character 静, which decides below
                // whether a plain description line is added.
                int iPos = Taginfo.strRoute.IndexOf("静");
                string strDosage = "";
                // Builds the dose history as amounts and units joined by arrows, e.g. records of
                // 10 mg and 20 mg give "10mg→20mg".
                for (int j = 0; j < this.m_lstContinuous[i].Count; j++)
                {
                    if (strDosage.Trim().Length == 0)
                        strDosage = strDosage + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][j]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][j]).m_objTag).strDosageUnitName;
                    else
                        strDosage = strDosage + "→" + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][j]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)this.m_lstContinuous[i][j]).m_objTag).strDosageUnitName;
                }
                // A name wider than the description column gets a running number from
                // m_intContinueDrug ahead of its description line; a name that fits only gets an
                // unnumbered line when its route lacks 静.
                if (TheSize.Width > x)
                {
                    this.m_objGrid.m_intContinueDrug++;
                    string strShowTitle = m_strGetTagNumber(this.m_objGrid.m_intContinueDrug, 1) + Taginfo.strItemName + " " + strDosage + Taginfo.strRoute;
                    this.m_objDetail.m_lstContinueDesc.Add(strShowTitle);
                }
                else if (iPos == -1)
                {
                    string strShowTitle = Taginfo.strItemName + " " + strDosage + Taginfo.strRoute;
                    this.m_objDetail.m_lstContinueDesc.Add(strShowTitle);
                }

                ArrayList tableData = this.m_lstContinuous[i];
                ArrayList inTimeTableData = new ArrayList();
                bool havePreData = false;  //该页是否有上页数据
                bool haveNextData = false;  //该页是否有下页数据
                // Records inside the page window are kept for drawing; records before or after it
                // only set flags, so the line can start at the left page edge or run to the right
                // one.
                for (int iData = 0; iData < tableData.Count; iData++)
                {
                    clsAnaContinueDrugInfo info = (clsAnaContinueDrugInfo)tableData[iData];
                    if (this.InTimeArea(info, dtStart, dtEnd))
                    {
                        inTimeTableData.Add(info);
                    }
                    else
                    {
                        if (info.m_DtmOperateTime < dtStart)
                        {
                            havePreData = true;
                        }
                        else if (info.m_DtmOperateTime > dtEnd)
                        {
                            haveNextData = true;
                        }
                    }
                }

                clsAnaContinueDrugInfo[] objInfoArr = (clsAnaContinueDrugInfo[])inTimeTableData.ToArray(typeof(clsAnaContinueDrugInfo));
                // The per-minute scale is the cell width divided by IntInterval, and the drug
                // index i picks the row the points are drawn in.
                clsContinueDrugPaint[] objDrugArr = this.m_ptGetContinueDrugPointArrOnReport(i, objInfoArr,
                   this.m_objGrid.IntTimeHeight, this.m_objGrid.FltCellWidth / this.m_objPrintParam.IntInterval, this.m_objGrid.FltCellHeight,
                    this.m_objGrid.ptOrigin, this.m_objGrid.ptOffset, dtStart, dtEnd, havePreData, haveNextData);
                this.m_mthPaintContinueDrugOnReport(objDrugArr, objInfoArr, g);
            }
        }

        /// <summary>
        /// 连续用药_新
        /// </summary>
        /// <param name="objDrugArr"></param>
        /// <param name="p_objInfoArr"></param>
        /// <param name="g">画图对象</param>
        private void m_mthPaintContinueDrugOnReport(clsContinueDrugPaint[] objDrugArr,
            clsAnaContinueDrugInfo[] p_objInfoArr, Graphics g)
        {
            // Draws one drug row in two passes: first the connecting lines between the flagged
            // points, then a dose label beside each point that stands for a record.
            Pen penSymbol = Pens.Blue;
            ArrayList lstPoints = new ArrayList();
            // Builds the line list; when two dose points (flag 1) follow each other, the second is
            // replaced by a flag 0 joint at its X and the previous point's Y, which is the same
            // spot here because all points of a row share one Y.
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (i == 0)
                {
                    lstPoints.Add(objDrugArr[i]);
                }
                else
                {
                    if (objDrugArr[i - 1].m_IntPointFlag == 1 && objDrugArr[i].m_IntPointFlag == 1)
                    {
                        clsContinueDrugPaint objMiddle = new clsContinueDrugPaint(objDrugArr[i].m_PntPoint.X,
                            objDrugArr[i - 1].m_PntPoint.Y);
                        objMiddle.m_IntPointFlag = 0;
                        lstPoints.Add(objMiddle);
                    }
                    else
                    {
                        lstPoints.Add(objDrugArr[i]);
                    }
                }
            }

            //绘制连线
            if (objDrugArr.Length > 1)
            {
                clsContinueDrugPaint[] objNewDrugArr = (clsContinueDrugPaint[])lstPoints.ToArray(typeof(clsContinueDrugPaint));
                // Lines are drawn only from flags 1, 0 and -2: from a dose point to a joint, or
                // straight across to the X of a -1 point; from a joint or a carry-over start to
                // the next point. A -1 point ends a run, so nothing leaves it.
                for (int i = 1; i < objNewDrugArr.Length; i++)
                {
                    if (objNewDrugArr[i - 1].m_IntPointFlag == 1)
                    {
                        if (objNewDrugArr[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(penSymbol, objNewDrugArr[i - 1].m_PntPoint,
                                objNewDrugArr[i].m_PntPoint);
                        }
                        else if (objNewDrugArr[i].m_IntPointFlag == -1)
                        {
                            g.DrawLine(penSymbol, objNewDrugArr[i - 1].m_PntPoint,
                                new PointF(objNewDrugArr[i].m_PntPoint.X, objNewDrugArr[i - 1].m_PntPoint.Y));
                        }
                        else if (objNewDrugArr[i].m_IntPointFlag == 1)
                        {//理论上不该出现的情况
                        }
                    }
                    else if (objNewDrugArr[i - 1].m_IntPointFlag == 0 || objNewDrugArr[i - 1].m_IntPointFlag == -2)
                    {
                        g.DrawLine(penSymbol, objNewDrugArr[i - 1].m_PntPoint,
                               objNewDrugArr[i].m_PntPoint);

                    }
                    else if (objNewDrugArr[i - 1].m_IntPointFlag == -1)
                    {//理论上不该出现的情况
                    }
                }
            }

            //绘制点和标签
            int iInfoCount = 0; //药品信息游标
            // Labels pair each non -2 point with the next record in order and stop when the
            // records run out, so a trailing end point gets no label. With a carry-over start, two
            // records and an end point, points 1 and 2 get records 0 and 1, and point 3 stops the
            // loop.
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (iInfoCount >= p_objInfoArr.Length)
                {
                    break;
                }
                if (objDrugArr[i].m_IntPointFlag == -2)
                {
                    continue;
                }
                this.m_bruSymbol = new SolidBrush(Color.Blue); //设置笔刷
                clsAnaDrugsItemXML drugsItem1 = (clsAnaDrugsItemXML)p_objInfoArr[iInfoCount].m_objTag;
                string strTemp1 = "";

                //麻药不显示剂量
                if (drugsItem1.strFlag.Trim() == "3")
                {
                    // For items flagged "3", the value from m_dmlGetChroma(0) is shown in place of
                    // the dose; a zero value in either case is drawn as the bar "▍".
                    strTemp1 = drugsItem1.m_dmlGetChroma(0) == 0 ? "▍" : drugsItem1.m_dmlGetChroma(0).ToString().Trim();  //如在药品剂量单位为"无"则显示
                }
                else
                {
                    strTemp1 = drugsItem1.dmlDosage == 0 ? "▍" : drugsItem1.dmlDosage.ToString();
                }
                if (objDrugArr[i].m_IntPointFlag == -1)
                {
                    g.DrawString(strTemp1, this.m_fntSmall, this.m_bruSymbol,
                        objDrugArr[i].m_PntPoint.X + 1,
                        objDrugArr[i].m_PntPoint.Y - 6);  //默认Y坐标-6，用药缺口标签右移1
                }
                else
                {
                    g.DrawString(strTemp1, this.m_fntTiny, this.m_bruSymbol,
                        objDrugArr[i].m_PntPoint.X - 2,
                        objDrugArr[i].m_PntPoint.Y - 6);  //默认Y坐标-6，其余标签左移2
                }
                iInfoCount++;
            }
        }

        /// <summary>
        /// 获取药品点集合
        /// </summary>
        /// <param name="p_intDrugIndex">药品的下标</param>
        /// <param name="p_objInfoArr">药品数据</param>
        /// <param name="intTimeHeight">时间高度</param>
        /// <param name="fltGridSizePerMinute">每分钟的格子数</param>
        /// <param name="fltCellHeight">高度格子数</param>
        /// <param name="ptOrigin">坐标</param>
        /// <param name="ptOffset">偏移</param>
        /// <param name="dtStartTime">开始时间</param>
        /// <param name="dtEndTime">结束时间</param>
        /// <returns>药品信息坐标集合</returns>
        private clsContinueDrugPaint[] m_ptGetContinueDrugPointArrOnReport(int p_intDrugIndex,
            clsAnaContinueDrugInfo[] p_objInfoArr, int intTimeHeight, float fltGridSizePerMinute,
            float fltCellHeight, Point ptOrigin, Point ptOffset,
            DateTime dtStartTime,
            DateTime dtEndTime, bool blnHavePre, bool blnHaveNext)
        {
            // y is the row offset inside the block; every point of this drug sits at half a row
            // below it. Flags given here: 1 dose, -1 zero dose or end point, -2 carry-over start.
            int y = p_intDrugIndex * this.m_objGrid.m_intEachContinueDrugHeight;
            float fltX = 0;
            float fltY = 0;
            if (p_objInfoArr == null)
            {
                return null;
            }
            //将麻醉药剂量为0的项改为换算值
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                // Records with zero quantity get their tag built from strDescXML when missing, and
                // items flagged "3" take m_dmlGetChroma(0) as their quantity, so only a still-zero
                // quantity is drawn as a gap.
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML objItem = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        objItem = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = objItem;
                    }
                    else
                    {
                        objItem = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }
                    if (objItem != null && objItem.strFlag == "3") //麻醉药剂量加剂量换算值不问0
                    {
                        p_objInfoArr[i].fltQuantity = (float)objItem.m_dmlGetChroma(0);
                    }
                }
            }

            // A non-zero last record means the drug is still running, so one extra end point is
            // added after it.
            bool blnNext = false;
            if (p_objInfoArr.Length != 0 &&
                p_objInfoArr[p_objInfoArr.Length - 1].fltQuantity != 0)
            {
                blnNext = true;
            }

            clsContinueDrugPaint[] objDrugArr = null;
            int intDrugAddSize = 0;
            if (blnHavePre)
            {
                intDrugAddSize++;
            }
            if (blnHaveNext)
            {
                // Records beyond the page end win over that: the extra point goes to the page end
                // instead, so at most one trailing point is added.
                blnNext = false;
                intDrugAddSize++;
            }
            if (blnNext)
            {
                intDrugAddSize++;
            }
            // Size is the records plus the extra points; three records with earlier data and a
            // running last dose give 5 points.
            intDrugAddSize += p_objInfoArr.Length;
            objDrugArr = new clsContinueDrugPaint[intDrugAddSize];
            for (int i = 0, iDal = 0; i < intDrugAddSize; i++)
            {
                if (i == 0 & blnHavePre)
                {
                    // Formatting to minutes and parsing back drops the seconds of m_DtmStart, so
                    // whole minutes from the anaesthesia start are counted.
                    System.TimeSpan tsInterval = dtStartTime - System.DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    int iInTheMinute = (int)tsInterval.TotalMinutes;
                    fltX = ptOrigin.X + ptOffset.X + this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (iInTheMinute + this.m_IntSpaceBetweenStartHour);
                    fltY = this.m_IntY + y + this.m_objGrid.m_intEachContinueDrugHeight / 2;
                    objDrugArr[i] = new clsContinueDrugPaint(fltX, fltY);
                    // The carry-over start sits at the left page edge and is flagged -2, so it
                    // gets a line but no label.
                    objDrugArr[i].m_IntPointFlag = -2;
                }
                else if (i == intDrugAddSize - 1 && blnHaveNext)
                {
                    System.TimeSpan tsInterval = dtEndTime - System.DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    int iInTheMinute = (int)tsInterval.TotalMinutes;
                    fltX = ptOrigin.X + ptOffset.X +
                        this.m_objGrid.m_intDescWidth + fltGridSizePerMinute * (iInTheMinute + this.m_IntSpaceBetweenStartHour);
                    fltY = this.m_IntY + y + this.m_objGrid.m_intEachContinueDrugHeight / 2;
                    objDrugArr[i] = new clsContinueDrugPaint(fltX, fltY);
                    // Flagged -1 so the previous dose line runs flat to the page end.
                    objDrugArr[i].m_IntPointFlag = -1;
                }
                else if (i == intDrugAddSize - 1 && blnNext)
                {
                    //这里要检查该点是否超出本页范围，如果本页范围则修改为本页范围
                    DateTime dtmLastOperate = this.m_objDetail.m_DtmLastOperate;
                    // Keeps the running end point inside the page: a time after the page end is
                    // moved to it.
                    if (dtmLastOperate > dtEndTime)
                    {
                        // The clamped time is kept local, so later drugs and pages see the
                        // original value.
                        dtmLastOperate = dtEndTime;
                    }
                    if (dtmLastOperate < dtStartTime)
                    {
                        // All records are consumed by this point, so iDal - 1 is the last record
                        // and a time before the page start falls back to that record's time, or to
                        // the page start when there are no records.
                        if ((iDal - 1) >= 0 && (iDal - 1) < p_objInfoArr.Length)
                        {
                            dtmLastOperate = (DateTime)p_objInfoArr[iDal - 1].m_DtmOperateTime;
                        }
                        else
                        {
                            dtmLastOperate = dtStartTime;
                        }
                    }
                    System.TimeSpan tsInterval = dtmLastOperate -
                        System.DateTime.Parse(this.m_objDetail.m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
                    int iInTheMinute = (int)tsInterval.TotalMinutes;
                    fltX = ptOrigin.X + ptOffset.X + this.m_objGrid.m_intDescWidth + fltGridSizePerMinute *
                        (iInTheMinute + this.m_IntSpaceBetweenStartHour);
                    fltY = this.m_IntY + y + this.m_objGrid.m_intEachContinueDrugHeight / 2;
                    objDrugArr[i] = new clsContinueDrugPaint(fltX, fltY);
                    objDrugArr[i].m_IntPointFlag = -1;
                }
                else
                {
                    // Regular points use the record's minute offset plus
                    // m_IntSpaceBetweenStartHour, scaled by the per-minute width and shifted past
                    // the description column.
                    fltX = ptOrigin.X + ptOffset.X + this.m_objGrid.m_intDescWidth + fltGridSizePerMinute
                        * (p_objInfoArr[iDal].m_IntMinutes + this.m_IntSpaceBetweenStartHour);
                    fltY = this.m_IntY + y + this.m_objGrid.m_intEachContinueDrugHeight / 2;
                    objDrugArr[i] = new clsContinueDrugPaint(fltX, fltY);

                    // 麻药剂量为0时将点与点中间连接换成一条横线
                    if (p_objInfoArr[iDal].fltQuantity == 0)
                    {
                        objDrugArr[i].m_IntPointFlag = -1;
                    }
                    else
                    {
                        objDrugArr[i].m_IntPointFlag = 1;
                    }
                    // iDal advances only here, so the extra start and end points never consume a
                    // record.
                    iDal = iDal + 1;
                }

            }

            return objDrugArr;

        }
    }

}
