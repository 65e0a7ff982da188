/*
 * Lays out and paints a time-based trend chart: it maps vital-sign values to heights, turns
 * continuous-drug records into line-and-label points, and draws the blood-gas and extended-monitor
 * rows. It also keeps the blood-gas, extended-monitor and ventilation item lists up to date
 * through add, modify and delete calls, which can trigger a repaint via Invalidate. Time becomes
 * an X position in one of two ways: as a grid column index times the column width when emergency
 * records exist, or as minutes times a per-minute width otherwise. Shared state links the parts:
 * m_dtMaxDateTime only moves forward and feeds the page and hour counts, and m_lstEMAParamId sets
 * the extended-monitor height, which shifts the continuous-drug area downward. The point array
 * built by m_ptGetContinueDrugPointArrOnReport carries the flags (-2, -1 and others) that
 * m_mthPaintContinueDrugOnReport reads when it draws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// 给出景像图上描述的行数
        /// </summary>
        public override int m_IntDescRow
        {
            // Read-only override that returns the stored row count m_intDescRow without computing
            // anything.
            get
            {
                return m_intDescRow;
            }
        }
        /// <summary>
        /// 给出标签和类型得到标签字符
        /// </summary>
        /// <param name="intNo">标签号</param>
        /// <param name="intType">类型</param>
        /// <returns>标签字符</returns>
        private string m_strGetTagNO(int intNo, int intType)
        {
            // Every type other than 6 or 7 is folded into type 3, so only those two values change
            // the result; for example (4, 2) is handled as (4, 3).
            if (intType != 6 && intType != 7)
            {
                intType = 3;
            }
            if (intType == 1)
            {
                string strMacth = "⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";
                // The table lookup uses intNo as a 1-based index and applies only within
                // 1..C_INT_WIDTH_OFFSET, so 1 picks the first character; 0, negatives and larger
                // numbers fall back to the bracketed decimal form.
                if (intNo > 0 && intNo <= C_INT_WIDTH_OFFSET)
                {
                    return strMacth[intNo - 1].ToString().Trim();
                }
                else
                {
                    return "(" + intNo.ToString().Trim() + ")";
                }
            }
            else if (intType == 2)
            {
                return "<" + intNo.ToString().Trim() + ">";
            }
            else if (intType == 3)
            {
                // Type 3 is the form used by every type except 6 and 7: a 1-based table lookup
                // inside the range, and otherwise a bracketed number, so 25 becomes "(25)".
                string strMacth = "①②③④⑤⑥⑦⑧⑨⑩⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";
                if (intNo > 0 && intNo <= C_INT_WIDTH_OFFSET)
                {
                    return strMacth[intNo - 1].ToString().Trim();
                }
                else
                {
                    return "(" + intNo.ToString().Trim() + ")";
                }
            }
            else if (intType == 4)
            {
                string strMacth = "⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛";
                if (intNo > 0 && intNo <= C_INT_WIDTH_OFFSET)
                {
                    return strMacth[intNo - 1].ToString().Trim();
                }
                else
                {
                    return intNo.ToString().Trim() + ".";
                }
            }
            else if (intType == 5)
            {
                return intNo.ToString().Trim() + ")";
            }
            else if (intType == 6)
            {
                // Type 6 appends a period, so 3 gives "3."; type 7 reaches the final else and
                // returns the bare number.
                return intNo.ToString().Trim() + ".";
            }
            else
            {
                return intNo.ToString().Trim();
            }
        }
        /// <summary>
        /// 返回生命体征值在图形中的高度
        /// </summary>
        /// <param name="objTypeInfo">参数类型信息</param>
        /// <param name="fltValue">参数值</param>
        /// <param name="fltCellHeight">单元格高度</param>
        /// <returns>生命体征值在图形中的高度</returns>
        private float m_fltGetParamHeight(clsParamTypeInfo objTypeInfo, float fltValue, float fltCellHeight)
        {
            // The result is a downward offset from the top of the vital-sign grid, so larger
            // values give smaller offsets.
            float fltRet = 0;

            // Values at or above the type's maximum clamp to the top edge (0), and values at or
            // below the minimum clamp to the bottom edge, which is the full grid height
            // m_IntGridRowsCount * fltCellHeight.
            if (fltValue >= objTypeInfo.m_fltMaxValue)
            {
                fltRet = 0;
            }
            else if (fltValue <= objTypeInfo.m_fltMinValue)
            {
                fltRet = m_IntGridRowsCount * fltCellHeight;
            }
            else
            {
                // Between the limits the offset counts grid steps down from the maximum, shifted
                // by m_intTopGrid - 1 rows; for example max 200, value 150, 10 per grid, top grid
                // 1 and cell height 12 give ((200 - 150) / 10 + 0) * 12 = 60.
                fltRet = ((objTypeInfo.m_fltMaxValue - fltValue) / objTypeInfo.m_fltValuePerGrid + objTypeInfo.m_intTopGrid - 1F) * fltCellHeight;
            }
            return fltRet;
        }
     
        /// <summary>
        /// 在当前的Graphics(也就是Report上)上画图
        /// </summary>
        /// <param name="p_intDrugIndex">药品索引</param>
        /// <param name="objDrugArr">药物数组</param>
        /// <param name="p_objInfoArr">药物信息</param>
        /// <param name="g">gg</param>
        private void m_mthPaintContinueDrugOnReport(int p_intDrugIndex, clsContinueDrugPaint[] objDrugArr, clsAnaContinueDrugInfo[] p_objInfoArr, Graphics g)
        {
            Pen penLine = Pens.Blue;
            // Builds an adjusted list the same length as objDrugArr. The line pass below works on
            // these adjusted points, while the label pass still uses the original array.
            List<clsContinueDrugPaint> lstOnePointDrugPaint = new List<clsContinueDrugPaint>();
            clsContinueDrugPaint objDrugTmp;
            //两点之间画一条分段的线
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (i == 0)
                {
                    lstOnePointDrugPaint.Add(objDrugArr[i]);
                }
                else
                {
                    // When two consecutive points both have flag 1, the second is replaced by a
                    // copy at its own X but the previous point's Y, with flag 0, so the line pass
                    // joins them with a plain segment. The check reads the original flags, so a
                    // run 1,1,1 becomes 1,0,0.
                    if (objDrugArr[i - 1].m_IntPointFlag == 1 && objDrugArr[i].m_IntPointFlag == 1)
                    {
                        objDrugTmp = new clsContinueDrugPaint(objDrugArr[i].m_PntPoint.X, objDrugArr[i - 1].m_PntPoint.Y);
                        objDrugTmp.m_IntPointFlag = 0;
                        lstOnePointDrugPaint.Add(objDrugTmp);
                    }
                    else
                    {
                        lstOnePointDrugPaint.Add(objDrugArr[i]);
                    }
                }
            }
            //首先绘制线条
            if (objDrugArr.Length > 1)
            {
                // Lines need at least two points; a single point gets only its label.
                clsContinueDrugPaint[] objDrugArrTmp = lstOnePointDrugPaint.ToArray();
                for (int i = 1; i < objDrugArrTmp.Length; i++)
                {
                    // Segments depend on the earlier point's flag. After a 1, a flag-0 point is
                    // joined directly, a flag -1 point gets a horizontal line at the earlier Y up
                    // to its X, and another 1 draws nothing. After a 0 the next point is always
                    // joined. After a -1 or a -2 no segment starts.
                    if (objDrugArrTmp[i - 1].m_IntPointFlag == 1)
                    {
                        if (objDrugArrTmp[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(m_penContinueDrugLine, objDrugArrTmp[i - 1].m_PntPoint, objDrugArrTmp[i].m_PntPoint);
                        }
                        else if (objDrugArrTmp[i].m_IntPointFlag == -1)
                        {
                            g.DrawLine(m_penContinueDrugLine, objDrugArrTmp[i - 1].m_PntPoint, new PointF(objDrugArrTmp[i].m_PntPoint.X, objDrugArrTmp[i - 1].m_PntPoint.Y));
                        }
                        else if (objDrugArrTmp[i].m_IntPointFlag == 1)
                        {
                            //什么都不做
                        }
                    }
                    else if (objDrugArrTmp[i - 1].m_IntPointFlag == 0)
                    {
                        g.DrawLine(m_penContinueDrugLine, objDrugArrTmp[i - 1].m_PntPoint, objDrugArrTmp[i].m_PntPoint);
                    }
                    else if (objDrugArrTmp[i - 1].m_IntPointFlag == -1)
                    {
                        //向前的不用给出线条，因为这只有两个点
                    }
                }
            }
            // After the loop, objInfoTmp holds the m_objTag of the last info item cast to
            // clsAnaDrugsItemXML, and its dosage unit name is used for every label below.
            clsAnaDrugsItemXML objInfoTmp = null;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                objInfoTmp = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
            }
            for (int i = 0; i < objDrugArr.Length;  i++)
            {
                m_bruSymbol = new SolidBrush(Color.Blue);
                // Labels depend on the point flag. Flag -2 (stop marker) draws only its quantity
                // text in the small font, flag -1 (closing point) draws nothing, and any other
                // flag draws quantity plus unit in the tiny font, 6 pixels above the line.
                if (objDrugArr[i].m_IntPointFlag == -2)
                {
                    string strTmp = objDrugArr[i].strQuantity;
                    g.DrawString(strTmp, m_fntSmall, m_bruSymbol, objDrugArr[i].m_PntPoint.X + 1, objDrugArr[i].m_PntPoint.Y - 6);
                }
                else if (objDrugArr[i].m_IntPointFlag != -1)
                {
                    string strTmp = objDrugArr[i].strQuantity + " " + objInfoTmp.strDosageUnitName;
                    g.DrawString(strTmp, m_fntTiny, m_bruSymbol, objDrugArr[i].m_PntPoint.X - 2, objDrugArr[i].m_PntPoint.Y - 6);
                }
                //else m_IntPointFlag == -1不输出文本
            }
        }
        /// <summary>
        /// 返回持续药物在报表上的点坐标
        /// </summary>
        /// <param name="p_intDrugIndex">药物索引</param>
        /// <param name="p_objInfoArr">药物信息</param>
        /// <param name="intTimeHeight">时间高度</param>
        /// <param name="fltGridSizePerMinute">每分钟的网格宽度</param>
        /// <param name="fltCellHeight">单元格高度</param>
        /// <param name="ptOrigin">原点</param>
        /// <param name="ptOffset">偏移量</param>
        /// <param name="dtStartTime">开始时间</param>
        /// <param name="dtEndTime">结尾时间</param>
        /// <param name="blnHavePre">主要是为了滚屏之用</param>
        /// <param name="blnHaveNext">主要是为了滚屏之用</param>
        /// <param name="p_intEventHeight">事件的高度</param>
        /// <returns>药物的点坐标</returns>
        private clsContinueDrugPaint[] m_ptGetContinueDrugPointArrOnReport(int p_intDrugIndex, clsAnaContinueDrugInfo[] p_objInfoArr,
            int intTimeHeight, float fltGridSizePerMinute, float fltCellHeight, Point ptOrigin, Point ptOffset, DateTime dtStartTime,
            DateTime dtEndTime, bool blnHavePre, bool blnHaveNext, int p_intEventHeight, float p_intGridSize_X, float p_intGridSize_Y)
        {
            // Each drug gets its own horizontal band of height m_intEachContinueDrugHeight; the
            // band for index 2 starts two bands below the first.
            int intTop = p_intDrugIndex * m_intEachContinueDrugHeight;
            float fltX = 0;
            float fltY = 0;
            // A null info array returns null rather than an empty array, so callers must check for
            // it.
            if (p_objInfoArr == null)
            {
                return null;
            }
            // Fills in missing quantities first. For each item with quantity 0, the XML
            // description is parsed once and cached in m_objTag, and when its strFlag is "3" the
            // quantity is taken from m_dmlGetChroma(0). These values are written back into the
            // caller's p_objInfoArr items.
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML objDrugItem = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        objDrugItem = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);                       
                        p_objInfoArr[i].m_objTag = objDrugItem;
                    }
                    else
                    {
                        objDrugItem = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }
                    if (objDrugItem != null)
                    {
                        if (objDrugItem.strFlag == "3")
                        {
                            p_objInfoArr[i].fltQuantity = (float)objDrugItem.m_dmlGetChroma(0);
                        }
                    }
                }
            }
            // The drug area starts below the sum of a fixed 22 pixels, the first line height, the
            // vital-sign grid rows, the event height and the extended-monitor band, which is 0
            // when that band is closed.
            float fltOffsetY = 22 + m_intFirstLineHeight + m_IntGridRowsCount * p_intGridSize_Y + p_intEventHeight + m_IntExtendMonitorHeight;
            List<clsContinueDrugPaint> lstDrug = new List<clsContinueDrugPaint>();
            clsContinueDrugPaint objDrugTmp = null;
            // blnAddOnePoint records whether any stop marker was added. intRemoveIndex keeps the
            // index of the last item with status 0, whether or not its marker fell inside the
            // range.
            bool blnAddOnePoint = false;
            int intRemoveIndex = -1;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                TimeSpan tmpRet = p_objInfoArr[i].m_DtmOperateTime.Subtract(dtStartTime);
                // Minutes are truncated toward zero, and negative differences clamp to 0, so items
                // before dtStartTime sit at the left edge of the grid.
                int intMinutesDiff = (int)tmpRet.TotalMinutes;
                if (intMinutesDiff <= 0)
                {
                    intMinutesDiff = 0;
                }
                // With emergency records present, X is a grid column index from m_intGetGridIndex
                // (taken at m_dtmStart plus the item's m_IntMinutes) times the column width.
                // Otherwise X is linear in minutes: 30 minutes after start at 2 pixels per minute
                // lands 60 pixels right of the description column.
                if (m_objEmergencyRecord.Count > 0)
                {
                    fltX = ptOrigin.X + m_intDescWidth + p_intGridSize_X * m_intGetGridIndex(m_dtmStart.AddMinutes(p_objInfoArr[i].m_IntMinutes));
                }
                else
                {
                    fltX = ptOrigin.X + m_intDescWidth + fltGridSizePerMinute * intMinutesDiff;
                }
                // Every point of one drug shares the same Y, the vertical middle of its band.
                fltY = ptOrigin.Y + ptOffset.Y + fltOffsetY + intTop + m_intEachContinueDrugHeight / 2;
                //向前后有数据的标志                
                objDrugTmp = new clsContinueDrugPaint(fltX, fltY);
                // A quantity that is still zero after the XML fill-in is shown as the bar marker
                // instead of a number.
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    objDrugTmp.strQuantity = "▍"; //标记后面还有增加药物的
                }
                else
                {
                    objDrugTmp.strQuantity = p_objInfoArr[i].fltQuantity.ToString();
                }                
                lstDrug.Add(objDrugTmp);

                //增加药物停止的情况
                if (p_objInfoArr[i].m_intDrugstatus_int == 0) //状态为停止时
                {
                    // Status 0 marks a stopped item. A stop marker with flag -2 is added at its
                    // stop time, using the same X rules as above, but only when that time is not
                    // after dtEndTime.
                    intRemoveIndex = i;
                    DateTime dtStopDate = p_objInfoArr[i].m_dtStopDate;
                    if (dtStopDate <= dtEndTime)
                    {
                        TimeSpan tsRet = dtStopDate - dtStartTime;
                        int intStopMinutesDiff = (int)tsRet.TotalMinutes;
                        if (intStopMinutesDiff <= 0)
                        {
                            intStopMinutesDiff = 0;
                        }
                        if (m_objEmergencyRecord.Count > 0)
                        {
                            fltX = ptOrigin.X + m_intDescWidth + p_intGridSize_X * m_intGetGridIndex(dtStartTime.AddMinutes(intStopMinutesDiff));
                        }
                        else
                        {
                            fltX = ptOrigin.X + m_intDescWidth + fltGridSizePerMinute * intStopMinutesDiff; //得出药物点的坐标
                        }
                        fltY = ptOrigin.Y + ptOffset.Y + fltOffsetY + intTop + m_intEachContinueDrugHeight / 2;
                        objDrugTmp = new clsContinueDrugPaint(fltX, fltY);
                        objDrugTmp.strQuantity = "▍";
                        objDrugTmp.m_IntPointFlag = -2;//标志画时特殊化处理
                        lstDrug.Add(objDrugTmp);
                        blnAddOnePoint = true;
                    }
                }
            }
            //查找药物中大时间点
            if (!(blnAddOnePoint && intRemoveIndex == p_objInfoArr.Length - 1))
            {
                // Unless the last item is stopped and at least one stop marker was added, a
                // closing point with flag -1 is appended. It sits at the latest end date from
                // m_dtmGetMaxEndDate, capped at dtEndTime, so the paint step can extend the line
                // up to it.
                DateTime dtMaxTime = m_dtmGetMaxEndDate();
                if (dtMaxTime > dtEndTime)
                {
                    dtMaxTime = dtEndTime;
                }

                TimeSpan tsRet = dtMaxTime - dtStartTime;
                int intStopMinutesDiff = (int)tsRet.TotalMinutes;
                if (intStopMinutesDiff <= 0)
                {
                    intStopMinutesDiff = 0;
                }
                if (m_objEmergencyRecord.Count > 0)
                {
                    fltX = ptOrigin.X + m_intDescWidth + p_intGridSize_X * m_intGetGridIndex(dtStartTime.AddMinutes(intStopMinutesDiff));
                }
                else
                {
                    fltX = ptOrigin.X + m_intDescWidth + fltGridSizePerMinute * intStopMinutesDiff;
                }
                fltY = ptOrigin.Y + ptOffset.Y + fltOffsetY + intTop + m_intEachContinueDrugHeight / 2;
                objDrugTmp = new clsContinueDrugPaint(fltX, fltY);
                objDrugTmp.m_IntPointFlag = -1;
                lstDrug.Add(objDrugTmp);
            }
            return lstDrug.ToArray();
        }
        /// <summary>
        /// 获取或设置最大DateTime
        /// </summary>
        public override DateTime M_dtMaxDateTime
        {
            get { return m_dtMaxDateTime; }
            set { m_dtMaxDateTime = value; }
        }
        /// <summary>
        /// 更新最大时间值
        /// </summary>
        /// <param name="dtValue">时间值</param>
        private void m_mthCheckDateTime(DateTime dtValue)
        {
            // Only moves the maximum forward; an earlier or equal time leaves m_dtMaxDateTime
            // unchanged, so repeated calls keep the latest time seen.
            if (dtValue > m_dtMaxDateTime)
            {
                new clsLogText();
                m_dtMaxDateTime = dtValue;
            }
        }

        /// <summary>
        /// 返回当前页数
        /// </summary>
        /// <param name="intInterval">页码深间隔</param>
        /// <param name="intShowHours">显示小时</param>
        /// <returns>页数</returns>
        public override int m_intGetPageNum(int intShowHours, int intInterval)
        {
            // Emergency mode counts pages from the print index. Rows per page are intShowHours *
            // 60 / intInterval: 4 hours at 15 minutes gives 16 rows, and 40 indexed rows give 40 /
            // 16 = 2 pages because integer division discards the remainder. intInterval must not
            // be 0.
            if (m_objEmergencyRecord.Count > 0)//急救;
            {
                int intRowCount = intShowHours * 60 / intInterval;
                this.m_mthInitPrintIndex(intInterval, intRowCount);
                return m_objPrintIndex.Count / intRowCount;
            }
            else
            {
                // Otherwise the page count is the hours from m_DtmStart to the latest end date
                // divided by intShowHours and rounded up; 10 hours at 4 per page gives 2, plus 1
                // for the remainder, so 3.
                int intHours = this.m_intCalcDiffHours(this.m_DtmStart, this.m_dtmGetMaxEndDate());
                int intPageNum = intHours / intShowHours;
                if (intHours % intShowHours != 0)
                {
                    intPageNum++;
                }
                return intPageNum;
            }

        }
        public override int m_intGetTotalHours()
        {
            // An unset maximum (DateTime.MinValue) counts as one hour instead of measuring a span
            // from the start.
            if (m_dtMaxDateTime == DateTime.MinValue)
            {
                return 1;
            }
            else
            {
                return this.m_intCalcDiffHours(this.m_DtmStart, m_dtMaxDateTime);
            }
        }

        /// <summary>
        /// 判断时间点是否在两个时间范围内
        /// </summary>
        /// <param name="dtValue">目标时间点</param>
        /// <param name="dtBegin">起始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <returns>返回真则为是在时间范围内;否返回假</returns>
        private bool InTimeArea(DateTime dtValue, DateTime dtBegin, DateTime dtEnd)
        {
            // Both bounds are inclusive, so a time equal to dtBegin or dtEnd is inside.
            if (dtValue >= dtBegin && dtValue <= dtEnd)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断时间点是否在两个时间范围内
        /// </summary>
        /// <param name="objItem">目标对象</param>
        /// <param name="dtBegin">起始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <returns>返回真则为是在时间范围内;否返回假</returns>
        private bool InTimeArea(clsAnaPublicInfo objItem, DateTime dtBegin, DateTime dtEnd)
        {
            // A null item counts as outside the range; otherwise its m_DtmOperateTime is tested
            // with inclusive bounds.
            if (objItem == null)
            {
                return false;
            }
            if (objItem.m_DtmOperateTime >= dtBegin && objItem.m_DtmOperateTime <= dtEnd)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断时间点是否在两个时间范围内(主要是为了持续性药物信息)
        /// </summary>
        /// <param name="p_dtmItemStopDate">停止时间</param>
        /// <param name="p_dtBegin">起始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <returns>返回真则为是在时间范围内;否返回假</returns>
        private bool InTimeAreaContinue(DateTime p_dtmItemStopDate, DateTime p_dtBegin, DateTime p_dtEnd)
        {
            // DateTime.MinValue means no stop date and returns false. Otherwise the result is true
            // only when the stop date is strictly after p_dtBegin; p_dtEnd does not affect the
            // result.
            if (p_dtmItemStopDate == DateTime.MinValue)
            {
                return false;
            }
            if (p_dtmItemStopDate > p_dtBegin)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取当前时间到起始点时间的时间
        /// </summary>
        /// <param name="dtEnd">终止时间</param>
        private int m_intGetMinutes(DateTime dtEnd)
        {
            // Both times are cut to whole minutes by formatting and parsing, so seconds are
            // ignored: a start of 08:00:40 and dtEnd of 08:05:10 give 5. Times before m_DtmStart
            // give negative results.
            DateTime dtmStart = DateTime.Parse(dtEnd.ToString("yyyy-MM-dd HH:mm"));
            dtEnd = DateTime.Parse(m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
            TimeSpan tmpRet = dtmStart - dtEnd;
            return (int)tmpRet.TotalMinutes;
        }

        /// <summary>
        /// 设置血气分析
        /// </summary>
        /// <param name="p_objAddBGAArr">新增的血气项目</param>
        /// <param name="p_objModifyBGAArr">修改的血气项目</param>
        /// <param name="p_strDeleteBGASeqIdArr">删除血气项目的seq_id</param>
        /// <param name="p_blnIsRefresh">是否刷新</param>
        public override void m_mthSetBloodGasAnalysis(clsVO_BloodGasAnalysis[] p_objAddBGAArr, clsVO_BloodGasAnalysis[] p_objModifyBGAArr, string[] p_strDeleteBGASeqIdArr, bool p_blnIsRefresh)
        {
            // Changes apply in a fixed order: deletions, then modifications, then additions, all
            // matched by m_strSeqId. A modification for an unknown seq id is dropped, while an
            // addition whose seq id already exists replaces that entry, so additions behave as
            // upserts.
            if (p_strDeleteBGASeqIdArr != null)
            {
                foreach (string strSeqId in p_strDeleteBGASeqIdArr)
                {
                    int intRemove = m_lstBGA.FindIndex(x => x.m_strSeqId == strSeqId);
                    if (intRemove > -1)
                    {
                        m_lstBGA.RemoveAt(intRemove);

                    }
                }
            }
            if (p_objModifyBGAArr != null)
            {
                foreach (clsVO_BloodGasAnalysis objVO in p_objModifyBGAArr)
                {
                    int intModify = m_lstBGA.FindIndex(x => x.m_strSeqId == objVO.m_strSeqId);
                    if (intModify > -1)
                    {
                        m_lstBGA[intModify] = objVO;
                    }
                }
            }
            if (p_objAddBGAArr != null)
            {
                foreach (clsVO_BloodGasAnalysis objVO in p_objAddBGAArr)
                {
                    int intAdd = m_lstBGA.FindIndex(x => x.m_strSeqId == objVO.m_strSeqId);
                    if (intAdd > -1)
                    {
                        m_lstBGA[intAdd] = objVO;
                    }
                    else
                    {
                        m_lstBGA.Add(objVO);
                    }
                }
            }

            if (p_blnIsRefresh)
            {
                // Invalidate only schedules a repaint; when p_blnIsRefresh is false the changes
                // appear at the next paint.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置血气分析项目分钟数
        /// </summary>
        /// <param name="p_objBGA">血气分析项目</param>
        /// <param name="p_dtmStart">起始时间</param>
        private void m_mthSetBloodGasAnalysisMinutes(ref clsVO_BloodGasAnalysis p_objBGA, DateTime p_dtmStart)
        {
            // Passes the time to m_mthChangeTotalContainHours, then cuts both times to whole
            // minutes, so m_IntMinutes becomes the minute distance from p_dtmStart, negative if
            // the item is earlier.
            DateTime dtmParamTime = p_objBGA.m_dtmParamTime;
            this.m_mthChangeTotalContainHours(dtmParamTime);
            DateTime dtmStart = DateTime.Parse(dtmParamTime.ToString("yyyy-MM-dd HH:mm"));
            dtmParamTime = DateTime.Parse(p_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            TimeSpan tmpRet = dtmStart - dtmParamTime;
            p_objBGA.m_IntMinutes = (int)tmpRet.TotalMinutes;
        }
        /// <summary>
        /// 绘制血气分析项目
        /// </summary>
        private void m_mthDrawBloodGas(Graphics g, float p_fltLeft, float fltTop, float p_fltGridSize_x, float p_fltGridSize_y, float p_fltGridSizePerMinute_x, bool p_blnIsPrint, DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            if (m_lstBGA == null || m_lstBGA.Count == 0)
            {
                return;
            }
            // Sorting fixes the order in which parameter rows are assigned below, using the item
            // type's own comparison.
            this.m_lstBGA.Sort();
            float fltY = 0;
            // Row spacing is the height of one small-font character, so label rows stack one text
            // line apart.
            float fltTextHeight = g.MeasureString("高", m_fntSmall).Height;
            SolidBrush bruPrintText = new SolidBrush(Color.Black);
            // Maps each parameter id to its row Y; it is rebuilt on every draw, so rows follow the
            // current sorted list.
            this.dictDrawBloodGasYPos.Clear();
            for (int i = 0; i < m_lstBGA.Count; i++)
            {
                clsVO_BloodGasAnalysis objBGA = m_lstBGA[i];
                try
                {
                    // A color string that cannot be parsed falls back to black instead of aborting
                    // the draw.
                    bruPrintText.Color = ColorTranslator.FromHtml(objBGA.m_strHexRGBValue);
                }
                catch
                {
                    bruPrintText.Color = Color.Black;
                }
                float fltX = 0;
                bool blnCanDraw = false;
                // Printing measures minutes from the page start and draws only values inside
                // [p_dtmStart, p_dtmEnd], both ends inclusive. On screen, minutes count from
                // m_dtmGridStart and every value is drawn. The label column sits 60 or 55 pixels
                // left of p_fltLeft.
                if (p_blnIsPrint)
                {
                    fltX = p_fltLeft - 60;
                    this.m_mthSetBloodGasAnalysisMinutes(ref objBGA, p_dtmStart);
                    if (objBGA.m_dtmParamTime >= p_dtmStart && objBGA.m_dtmParamTime <= p_dtmEnd)
                    {
                        blnCanDraw = true;
                    }
                }
                else
                {
                    fltX = p_fltLeft - 55;
                    this.m_mthSetBloodGasAnalysisMinutes(ref objBGA, m_dtmGridStart);
                    blnCanDraw = true;
                }

                // The first item seen for each parameter id draws its label and claims a row. The
                // first row is half a grid cell below fltTop and each new row one text height
                // lower. A row is assigned even when that item's value falls outside the print
                // range.
                if (!this.dictDrawBloodGasYPos.ContainsKey(objBGA.m_strParamId))
                {
                    if (fltY == 0)
                    {
                        fltY = fltTop + p_fltGridSize_y / 2;
                    }
                    else
                    {
                        fltY = fltY + fltTextHeight;
                    }
                    float fltxTemp = fltX;
                    if (!string.IsNullOrEmpty(objBGA.m_strParamSymbol))
                    {
                        g.DrawString(objBGA.m_strParamSymbol, m_fntSmall, bruPrintText, fltxTemp, fltY);
                        // Subtracting 3 from the measured width pulls the next fragment closer,
                        // since MeasureString includes some padding around the text.
                        fltxTemp = fltxTemp + g.MeasureString(objBGA.m_strParamSymbol, m_fntSmall).Width - 3;
                    }
                    if (!string.IsNullOrEmpty(objBGA.m_strParamSymbolUpper))
                    {
                        g.DrawString(objBGA.m_strParamSymbolUpper, m_fntMini, bruPrintText, fltxTemp, fltY);
                        fltxTemp = fltxTemp + g.MeasureString(objBGA.m_strParamSymbolUpper, m_fntMini).Width - 3;
                    }
                    if (!string.IsNullOrEmpty(objBGA.m_strParamSymbolLower))
                    {
                        // The lower fragment moves down by the height difference between the main
                        // symbol and the mini font, so their bottom edges line up.
                        float fltlowYOffset = g.MeasureString(objBGA.m_strParamSymbol, m_fntSmall).Height - g.MeasureString(objBGA.m_strParamSymbolLower, m_fntMini).Height;
                        g.DrawString(objBGA.m_strParamSymbolLower, m_fntMini, bruPrintText, fltxTemp, fltY + fltlowYOffset);
                    }
                    this.dictDrawBloodGasYPos.Add(objBGA.m_strParamId, fltY);
                }
                if (blnCanDraw)
                {
                    float fltDrawX = 0;
                    // blnIsEmergency selects grid-column placement; otherwise X is minutes times
                    // the per-minute width. The X is then shifted left by half the text width so
                    // the value is centered on its time.
                    if (blnIsEmergency)
                    {
                        fltDrawX = p_fltLeft + p_fltGridSize_x * m_intGetGridIndex(objBGA.m_dtmParamTime);
                    }
                    else
                    {
                        fltDrawX = p_fltLeft + p_fltGridSizePerMinute_x * objBGA.m_IntMinutes;
                    }
                    string strValue = objBGA.m_fltParamValue.ToString();
                    fltDrawX = fltDrawX - g.MeasureString(strValue, m_fntSmall).Width / 2;
                    g.DrawString(strValue, m_fntSmall, bruPrintText, fltDrawX, this.dictDrawBloodGasYPos[objBGA.m_strParamId]);

                }
            }
        }
        /// <summary>
        /// 扩展监测高度
        /// </summary>
        private int m_IntExtendMonitorHeight
        {
            get
            {
                // Returns 0 when the band is closed. Otherwise at least three rows are reserved: 5
                // parameter ids at 20 pixels per row give 100, while 1 id still gives 60. This
                // height also pushes the continuous-drug area down.
                if (!m_blnIsOpenExtendMonitor)
                {
                    return 0;
                }
                int intCount = 0;
                if (m_lstEMAParamId != null)
                {
                    intCount = m_lstEMAParamId.Count;
                }
                if (intCount < 3)
                {
                    intCount = 3;
                }
                return intCount * m_intARowExtendMonitorHeight;
            }
        }
        /// <summary>
        /// 设置扩展监测项目
        /// </summary>
        /// <param name="p_objAddEMAArr">新增扩展监测项目</param>
        /// <param name="p_objModifyEMAArr">修改扩展监测项目</param>
        /// <param name="p_strDeleteEMASeqIdArr">删除扩展监测项目seq_id</param>
        /// <param name="p_blnIsRefresh">是否刷新</param>
        public override void m_mthSetExtendMonitorAnalysis(clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr, clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr, string[] p_strDeleteEMASeqIdArr, bool p_blnIsRefresh)
        {
            // With the band closed nothing is changed, not even the stored lists, and no repaint
            // happens.
            if (!m_blnIsOpenExtendMonitor)
            {
                return;
            }
            // Collects the parameter ids touched by deletions so their rows can be dropped
            // afterwards if no entry with that id remains.
            List<string> lstEMAParamId = null;
            if (p_strDeleteEMASeqIdArr != null)
            {
                lstEMAParamId = new List<string>();
                foreach (string strSeqId in p_strDeleteEMASeqIdArr)
                {
                    int intRemove = m_lstEMA.FindIndex(x => x.m_strSeqId == strSeqId);
                    if (intRemove > -1)
                    {
                        string strParamId = m_lstEMA[intRemove].m_strParamId;
                        if (!lstEMAParamId.Contains(strParamId))
                        {
                            lstEMAParamId.Add(strParamId);
                        }
                        m_lstEMA.RemoveAt(intRemove);
                    }
                }
            }
            if (p_objModifyEMAArr != null)
            {
                foreach (clsVO_ExtendMonitorAnalysis objVO in p_objModifyEMAArr)
                {
                    int intModify = m_lstEMA.FindIndex(x => x.m_strSeqId == objVO.m_strSeqId);
                    if (intModify > -1)
                    {
                        m_lstEMA[intModify] = objVO;
                    }
                }
            }
            if (p_objAddEMAArr != null)
            {
                foreach (clsVO_ExtendMonitorAnalysis objVO in p_objAddEMAArr)
                {
                    int intAdd = m_lstEMA.FindIndex(x => x.m_strSeqId == objVO.m_strSeqId);
                    if (intAdd > -1)
                    {
                        m_lstEMA[intAdd] = objVO;
                    }
                    else
                    {
                        // A newly added entry registers its parameter id in m_lstEMAParamId, which
                        // drives the band height, so that list must be non-null here.
                        // Modifications and replacing additions leave the id list as it is.
                        m_lstEMA.Add(objVO);
                        if (!m_lstEMAParamId.Contains(objVO.m_strParamId))
                        {
                            m_lstEMAParamId.Add(objVO.m_strParamId);
                        }
                    }
                }
            }
            if (lstEMAParamId != null)
            {
                // A deleted parameter id is dropped from m_lstEMAParamId only when no remaining
                // entry uses it, so the row count shrinks only when a parameter is completely
                // gone.
                foreach (string strParamId in lstEMAParamId)
                {
                    if (m_lstEMA.FindIndex(x => x.m_strParamId == strParamId) == -1 &&
                        m_lstEMAParamId.Contains(strParamId))
                    {
                        m_lstEMAParamId.Remove(strParamId);
                    }
                }
            }
            if (p_blnIsRefresh)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置扩展监测项目分钟数
        /// </summary>
        /// <param name="p_objEMA">扩展监测项目</param>
        /// <param name="p_dtmStart">起始时间</param>
        private void m_mthSetExtendMonitorAnalysisMinutes(ref clsVO_ExtendMonitorAnalysis p_objEMA, DateTime p_dtmStart)
        {
            // Same minute calculation as for blood gas: the time is passed to
            // m_mthChangeTotalContainHours, then both times are cut to whole minutes before
            // subtracting.
            DateTime dtmParamTime = p_objEMA.m_dtmParamTime;
            this.m_mthChangeTotalContainHours(dtmParamTime);
            DateTime dtmStart = DateTime.Parse(dtmParamTime.ToString("yyyy-MM-dd HH:mm"));
            dtmParamTime = DateTime.Parse(p_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            TimeSpan tmpRet = dtmStart - dtmParamTime;
            p_objEMA.m_IntMinutes = (int)tmpRet.TotalMinutes;
        }
        /// <summary>
        /// 绘制扩展监测行
        /// </summary>
        private void m_mthDrawExtendMonitor(Graphics g, float p_fltLeft, float p_fltTop, float p_fltAllWidth, float p_fltDescWidth, float p_fltTitleWidth, float p_fltGridSizePerMinute_x, Font p_fntFont, Pen p_penMainLine, bool p_blnIsPrint, DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            if (!m_blnIsOpenExtendMonitor)
            {
                return;
            }
            // Columns are 15 minutes wide, so at 2 pixels per minute each column is 30 pixels.
            float fltGridSizePerMinute_local = 15F;
            float fltGridSize_x = p_fltGridSizePerMinute_x * fltGridSizePerMinute_local;
            int intExtendMonitorHeight = this.m_IntExtendMonitorHeight;
            //画竖线；
            g.DrawLine(p_penMainLine, p_fltLeft + m_intLeftDescWidth, p_fltTop, p_fltLeft + m_intLeftDescWidth, p_fltTop + intExtendMonitorHeight);
            //画文字           
            g.DrawString("监 测", p_fntFont, m_bruStringBlack, new RectangleF(p_fltLeft, p_fltTop, m_intLeftDescWidth, intExtendMonitorHeight), m_sfmGetDVStringFormat(StringAlignment.Center));
            //绘制顶线
            g.DrawLine(p_penMainLine, p_fltLeft, p_fltTop, p_fltAllWidth, p_fltTop);
            //绘制横线
            int intNum = intExtendMonitorHeight / m_intARowExtendMonitorHeight;
            float fltYTemp = p_fltTop;
            // Only the lines between rows are drawn here (intNum - 1 of them), starting to the
            // right of the left description column; the top line is drawn above.
            for (int i = 1; i < intNum; i++)
            {
                fltYTemp = fltYTemp + m_intARowExtendMonitorHeight;
                g.DrawLine(p_penMainLine, p_fltLeft + m_intLeftDescWidth, fltYTemp, p_fltAllWidth, fltYTemp);
            }
            //绘制竖线
            float fltXTemp = p_fltLeft + p_fltDescWidth;
            // Vertical lines are drawn every column width from the description edge until they
            // reach p_fltAllWidth.
            while (fltXTemp < p_fltAllWidth)
            {
                g.DrawLine(p_penMainLine, fltXTemp, p_fltTop, fltXTemp, p_fltTop + intExtendMonitorHeight);
                fltXTemp = fltXTemp + fltGridSize_x;
            }
            //绘制内容
            if (m_lstEMA == null || m_lstEMA.Count == 0)
            {
                // The empty grid is drawn even when there are no entries; only the content is
                // skipped.
                return;
            }
            this.m_lstEMA.Sort();
            float fltTemp = 0;
            SolidBrush bruPrintText = new SolidBrush(Color.Black);
            this.dictDrawExtendMonitorYPos.Clear();
            RectangleF rtfDraw = new RectangleF(0, 0, fltGridSize_x, m_intARowExtendMonitorHeight);
            for (int i = 0; i < m_lstEMA.Count; i++)
            {
                clsVO_ExtendMonitorAnalysis objEMA = m_lstEMA[i];
                try
                {
                    bruPrintText.Color = ColorTranslator.FromHtml(objEMA.m_strHexRGBValue);
                }
                catch
                {
                    bruPrintText.Color = Color.Black;
                }
                float fltX = p_fltLeft + m_intLeftDescWidth;
                bool blnCanDraw = false;
                // Printing draws only values in [p_dtmStart, p_dtmEnd), excluding the end time,
                // unlike the inclusive end used for blood gas.
                if (p_blnIsPrint)
                {
                    this.m_mthSetExtendMonitorAnalysisMinutes(ref objEMA, p_dtmStart);
                    if (objEMA.m_dtmParamTime >= p_dtmStart && objEMA.m_dtmParamTime < p_dtmEnd)
                    {
                        blnCanDraw = true;
                    }
                }
                else
                {
                    this.m_mthSetExtendMonitorAnalysisMinutes(ref objEMA, m_dtmGridStart);
                    blnCanDraw = true;
                }

                // The first entry of each parameter id claims the next row, starting at p_fltTop
                // and stepping by one row height, and draws its symbol fragments in that row.
                if (!this.dictDrawExtendMonitorYPos.ContainsKey(objEMA.m_strParamId))
                {
                    if (fltTemp == 0)
                    {
                        fltTemp = p_fltTop;
                    }
                    else
                    {
                        fltTemp = fltTemp + m_intARowExtendMonitorHeight;
                    }
                    SizeF szeSymbol;
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbol))
                    {
                        szeSymbol = g.MeasureString(objEMA.m_strParamSymbol, p_fntFont);
                    }
                    else
                    {
                        szeSymbol = new SizeF(0, 0);
                    }
                    SizeF szeBeforeSymbol;
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbolLower))
                    {
                        szeBeforeSymbol = g.MeasureString(objEMA.m_strParamSymbolUpper, m_fntMini);
                    }
                    else
                    {
                        szeBeforeSymbol = new SizeF(0, 0);
                    }
                    SizeF szeAfterSymbol;
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbolLower))
                    {
                        szeAfterSymbol = g.MeasureString(objEMA.m_strParamSymbolLower, m_fntMini);
                    }
                    else
                    {
                        szeAfterSymbol = new SizeF(0, 0);
                    }
                    float fltXOffset = 2;
                    // Centers the main symbol vertically in the row; the superscript shares its
                    // top and the subscript is aligned with its bottom edge.
                    float fltYOffset = (this.m_intARowExtendMonitorHeight - szeSymbol.Height) / 2;
                    float fltxTemp = fltX;
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbol))
                    {
                        g.DrawString(objEMA.m_strParamSymbol, p_fntFont, bruPrintText, fltxTemp + fltXOffset, fltTemp + fltYOffset);
                        fltxTemp = fltxTemp + szeSymbol.Width;
                    }
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbolUpper))
                    {
                        g.DrawString(objEMA.m_strParamSymbolUpper, m_fntMini, bruPrintText, fltxTemp + fltXOffset, fltTemp + fltYOffset);
                        fltxTemp = fltxTemp + szeBeforeSymbol.Width;
                    }
                    if (!string.IsNullOrEmpty(objEMA.m_strParamSymbolLower))
                    {
                        g.DrawString(objEMA.m_strParamSymbolLower, m_fntMini, bruPrintText, fltxTemp + fltXOffset, fltTemp + fltYOffset + szeSymbol.Height - szeAfterSymbol.Height);
                    }
                    this.dictDrawExtendMonitorYPos.Add(objEMA.m_strParamId, fltTemp);
                }
                if (blnCanDraw)
                {
                    // The column index truncates minutes / 15, so 50 minutes gives column 3. Every
                    // value of one parameter within the same 15 minutes lands in the same cell,
                    // centered by the horizontal string format, and later ones are drawn on top of
                    // earlier ones.
                    int intIndex = (int)(objEMA.m_IntMinutes / fltGridSizePerMinute_local);
                    string strValue = objEMA.m_fltParamValue.ToString();
                    rtfDraw.X = p_fltLeft + p_fltDescWidth + intIndex * fltGridSize_x;
                    rtfDraw.Y = dictDrawExtendMonitorYPos[objEMA.m_strParamId];
                    g.DrawString(strValue, p_fntFont, bruPrintText, rtfDraw, this.m_sfmGetDHStringFormat(StringAlignment.Center));

                }
            }
        }

        /// <summary>
        /// 判断前后两个时间点之间是否没有通气记录
        /// </summary>
        private bool m_blnCheckAerate(clsParamTypeInfo objTypeInfo, int i, clsParamValueInfo objValueInfo)
        {
            // Needs i of at least 1, since it reads the previous value of objTypeInfo. Returns
            // false as soon as any ventilation record starts or ends inside [previous time,
            // current time], both ends inclusive. A record that starts before and ends after the
            // whole interval does not block.
            bool blnCanAdd = true;
            DateTime dtmPre1 = objTypeInfo.m_arlValueInfo[i - 1].m_dtmParamTime;
            DateTime now = objValueInfo.m_dtmParamTime;
            for (int j = 0; j < m_arrAerate.Count; j++)
            {
                clsAnaCollectionAerateParam objAreate = (clsAnaCollectionAerateParam)m_arrAerate[j];
                if ((objAreate.m_dtOperateDate <= now && objAreate.m_dtOperateDate >= dtmPre1) || (objAreate.m_dtpEndDate <= now && objAreate.m_dtpEndDate >= dtmPre1))
                {
                    blnCanAdd = false;
                    break;
                }
            }
            return blnCanAdd;
        }

        /// <summary>
        /// 添加通气项目
        /// </summary>
        /// <param name="objAerate">通气项目</param>
        /// <param name="blnRefresh">是否刷新</param>
        /// <returns>成功返回1,否则返回0</returns>
        public override long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate, bool blnRefresh)
        {
            // A null item is ignored and returns 0. Otherwise the item's minutes are set before it
            // is stored, the maximum time is raised to its operate date, and 1 is returned. There
            // is no duplicate check, so adding the same item twice stores it twice.
            if (objAerate != null)
            {
                this.m_mthSetAerateMinutes(ref objAerate);
                m_arrAerate.Add(objAerate);
                this.m_mthCheckDateTime(objAerate.m_dtOperateDate);
                if (blnRefresh)
                {
                    this.Invalidate();
                }
                return 1;
            }
            return 0;
        }
    }
}
