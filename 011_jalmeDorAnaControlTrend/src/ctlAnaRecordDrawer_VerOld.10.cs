/*
 * Holds part of a Windows Forms trend-record drawer that keeps in-memory lists of aerate entries
 * and urine entries, lays out and paints continuous-drug points, and answers page-count,
 * total-hour and amount queries. The add and set methods turn each entry's time into whole minutes
 * from m_dtmGridStart and push m_dtMaxDateTime forward, and the hour and page calculations read
 * that shared value. m_ptGetContinueDrugPointArrOnReport turns one drug's records into screen
 * points tagged with flags 1, 0, -1 or -2. m_mthPaintContinueDrugOnReport reads those flags to
 * decide which segments and labels to draw. Mouse and tooltip helpers raise custom events or show
 * text for a single aerate or urine entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        #region 公共属性方法

        /// <summary>
        /// 画笔的头部高度
        /// </summary>
        public override int m_IntDescRow
        {
            // Returns the stored header-row height held in m_intDescRow.
            get { return m_intDescRow; }
        }
        #endregion
        #region 辅助方法

        /// <summary>
        /// 尿量是否在通气的状态中输入时间的管理
        /// </summary>
        /// <param name="objTypeInfo"></param>
        /// <param name="i"></param>
        /// <param name="objValueInfo"></param>
        /// <returns></returns>
        private bool m_blnCheckAerate(clsParamTypeInfo objTypeInfo, int i, clsParamValueInfo objValueInfo)
        {
            // Stays true unless some aerate entry's start or end time lies inside the span between
            // the previous value and this one.
            bool blnCanInsert = true;//是否过滤。

            // The caller must pass i >= 1, because the previous value is read at index i - 1.
            DateTime dtmtemp = objTypeInfo.m_arlValueInfo[i - 1].m_dtmParamTime;
            DateTime dtmtemp2 = objValueInfo.m_dtmParamTime;
            for (int dd = 0; dd < m_arrAerate.Count; dd++)
            {
                clsAnaCollectionAerateParam objAerate = (clsAnaCollectionAerateParam)m_arrAerate[dd];
                // Both bounds are inclusive: an aerate entry that starts or ends exactly at either
                // value's time also blocks insertion. For example, with values at 10:00 and 10:15,
                // an entry ending at 10:15 returns false.
                if ((objAerate.m_dtOperateDate <= dtmtemp2 && objAerate.m_dtOperateDate >= dtmtemp) ||
                    (objAerate.m_dtpEndDate <= dtmtemp2 && objAerate.m_dtpEndDate >= dtmtemp))
                {
                    blnCanInsert = false;
                    // The first overlapping entry is enough, so the scan stops there.
                    break;
                }
            }

            return blnCanInsert;
        }

		/// <summary>
		/// 由编号编排样式及编号得到编号字符串
		/// </summary>
		/// <param name="intNo">编号</param>
		/// <param name="intType">编号的编排样式</param>
		/// <returns>编号字符串</returns>
        private string m_strGetTagNO(int intNo, int intType)
        {

            // intType is replaced by 3 before any test, so the argument passed by the caller never
            // reaches the style checks. The branch taken depends on which EnmTagNOStyle member
            // equals 3.
            intType = 3;
            if (intType == (int)EnmTagNOStyle.e_Type1)
            {
                //竖起来的圆
                const string c_strTemp = "⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";

                // Numbers 1 to 20 map to the character at index intNo - 1 of the table. For
                // example, intNo = 3 reads index 2. Zero, negative numbers and numbers above 20
                // fall back to a bracketed decimal.
                if ((intNo > 0) && (intNo <= 20))
                {
                    return (c_strTemp[intNo - 1].ToString().Trim());
                }
                else
                {
                    return "(" + intNo.ToString().Trim() + ")";
                }
            }
            else if (intType == (int)EnmTagNOStyle.e_Type2)
            {
                return ("<" + intNo.ToString().Trim() + ">");
            }
            else if (intType == (int)EnmTagNOStyle.e_Type3)
            {
                // This table follows the same rule as the first style: indexes 0 to 19 serve
                // numbers 1 to 20, and any other number is bracketed.
                const string c_strTemp = "①②③④⑤⑥⑦⑧⑨⑩⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";

                if ((intNo > 0) && (intNo <= 20))
                {
                    return (c_strTemp[intNo - 1].ToString().Trim());
                }
                else
                {
                    return "(" + intNo.ToString().Trim() + ")";
                }

            }
            else if (intType == (int)EnmTagNOStyle.e_Type4)
            {
                // Numbers 1 to 20 come from this table. Any other number is written as digits
                // followed by a period.
                const string c_strTemp = "⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛";

                if ((intNo > 0) && (intNo <= 20))
                {
                    return (c_strTemp[intNo - 1].ToString().Trim());
                }
                else
                {
                    return intNo.ToString().Trim() + ".";
                }
            }
            else if (intType == (int)EnmTagNOStyle.e_Type5)
            {
                return intNo.ToString().Trim() + ")";
            }
            else
            {
                return intNo.ToString().Trim();
            }

        }

        /// <summary>
        /// 根据是否超出范围取得对应高度
        /// </summary>
        /// <param name="objTypeInfo">类型对象</param>
        /// <param name="fltValue">值</param>
        /// <param name="fltCellHeight">单元格高度</param>
        /// <returns>对应高度</returns>
        private float m_fltGetParamHeight(clsParamTypeInfo objTypeInfo, float fltValue , float fltCellHeight)
        {
            // Returns the distance from the top of the grid, so a larger value means a point drawn
            // lower.
            float fltHeight = 0f;

            // Values at or above the maximum are pinned to the top edge.
            if (fltValue >= objTypeInfo.m_fltMaxValue)//过上限
            {
                fltHeight = 0;
            }
            else if (fltValue <= objTypeInfo.m_fltMinValue)//过下限
            {
                // Values at or below the minimum are pinned to the bottom edge, which is rows
                // times cell height.
                fltHeight =  m_IntGridRowsCount * fltCellHeight;
            }
            else //正常
            {
                // The value's distance below the maximum is counted in grid rows and then offset
                // by the parameter's starting row. Example: max 200, value 150, 10 per grid, top
                // grid 2, cell height 5 gives (5 + 2 - 1) * 5 = 30.
                fltHeight = ((objTypeInfo.m_fltMaxValue - fltValue) / objTypeInfo.m_fltValuePerGrid + objTypeInfo.m_intTopGrid - 1)
                    * fltCellHeight;
            }

            return fltHeight;

        }

        /// <summary>
        /// 画连续用药
        /// </summary>
        /// <param name="p_intDrugIndex">药品索引</param>
        /// <param name="objDrugArr">药品数组</param>
        /// <param name="p_objInfoArr">药品信息数组</param>
        /// <param name="g">画图对象</param>
        private void m_mthPaintContinueDrugOnReport(int p_intDrugIndex, clsContinueDrugPaint[] objDrugArr, clsAnaContinueDrugInfo[] p_objInfoArr, Graphics g)
        {
            Pen penBlue = Pens.Blue;

            // Builds a drawing list from objDrugArr. When two neighbouring input points both carry
            // flag 1, the later one is replaced by a flag-0 point at its own X but the earlier
            // point's Y.
            ArrayList contPointList = new ArrayList();

            for (int i = 0; i < objDrugArr.Length; i++)
            {
                if (i == 0)
                {
                    contPointList.Add(objDrugArr[i]);
                }
                else
                {
                    // The check reads the original array, not the rebuilt list. So in a run of
                    // three flag-1 points, the second and third both become flag-0 points.
                    if ((objDrugArr[i - 1].m_IntPointFlag == 1) && (objDrugArr[i].m_IntPointFlag == 1))
                    {
                        clsContinueDrugPaint cdp = new clsContinueDrugPaint(
                            objDrugArr[i].m_PntPoint.X, objDrugArr[i - 1].m_PntPoint.Y);
                        cdp.m_IntPointFlag = 0;
                        contPointList.Add(cdp);
                    }
                    else
                    {
                        contPointList.Add(objDrugArr[i]);
                    }
                }
            }

            // At least two points are needed before any segment can be drawn.
            if (objDrugArr.Length > 1)
            {
                clsContinueDrugPaint[] objNewDrugArr =
                    (clsContinueDrugPaint[])contPointList.ToArray(typeof(clsContinueDrugPaint));

                for (int i = 1; i < objNewDrugArr.Length; i++)
                {
                    // Segment rules, keyed by the flag of the earlier point. From 1, draw to a
                    // following 0, draw a horizontal line at the earlier Y up to a following -1's
                    // X, and draw nothing to another 1 or to a -2. From 0, always draw. From -1,
                    // draw nothing.
                    if (objNewDrugArr[i - 1].m_IntPointFlag == 1)
                    {
                        if (objNewDrugArr[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(m_penContinueDrugLine,
                                objNewDrugArr[i - 1].m_PntPoint, objNewDrugArr[i].m_PntPoint);
                        }
                        else if (objNewDrugArr[i].m_IntPointFlag == -1)
                        {
                            g.DrawLine(m_penContinueDrugLine, objNewDrugArr[i - 1].m_PntPoint,
                                new PointF(objNewDrugArr[i].m_PntPoint.X, objNewDrugArr[i - 1].m_PntPoint.Y));
                        }
                        else if (objNewDrugArr[i].m_IntPointFlag == 1)
                        {
                            //第一个为1连续用药的第一个的情况特殊处理
                            //不画线
                        }
                    }
                    else if (objNewDrugArr[i - 1].m_IntPointFlag == 0)
                    {
                        g.DrawLine(m_penContinueDrugLine, objNewDrugArr[i - 1].m_PntPoint, objNewDrugArr[i].m_PntPoint);
                    }
                    else if (objNewDrugArr[i - 1].m_IntPointFlag == -1)
                    {
                        //如果上一个记录的draw点位为-1，就不继续画了。
                    }
                }
            }

            // After this loop objXmlItem holds the tag of the last record only, and that record's
            // dosage unit is used for every label below.
            clsAnaDrugsItemXML objXmlItem = null;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                objXmlItem = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
            }

            //画字母
            for (int i = 0; i < objDrugArr.Length; i++)
            {
                // A new blue brush is assigned to the shared m_bruSymbol field on every iteration.
                m_bruSymbol = new SolidBrush(Color.Blue);
                // Flag -2 marks a stop point. It shows only its quantity text, in the small font,
                // 1 pixel to the right of the point.
                if (objDrugArr[i].m_IntPointFlag == -2)
                {
                    string strQuantity = objDrugArr[i].strQuantity;
                    g.DrawString(strQuantity, m_fntSmall, m_bruSymbol, objDrugArr[i].m_PntPoint.X + 1, objDrugArr[i].m_PntPoint.Y - 6);
                }
                else if (objDrugArr[i].m_IntPointFlag != -1)
                {
                    string strQuantity = objDrugArr[i].strQuantity + " " + objXmlItem.strDosageUnitName;
                    g.DrawString(strQuantity, m_fntTiny, m_bruSymbol, objDrugArr[i].m_PntPoint.X - 2, objDrugArr[i].m_PntPoint.Y - 6);
                }
            }

        }


        /// <summary>
        /// 得到输注的数据
        /// </summary>
        /// <param name="p_intDrugIndex">药品索引</param>
        /// <param name="p_objInfoArr">药品信息数组</param>
        /// <param name="intTimeHeight">时间高度</param>
        /// <param name="fltGridSizePerMinute">平均单元格大小</param>
        /// <param name="fltCellHeight">单元高度</param>
        /// <param name="ptOrigin">绘图原点</param>
        /// <param name="ptOffset">偏移原点</param>
        /// <param name="dtStartTime">图表起始时间</param>
        /// <param name="dtEndTime">图表终止时间</param>
        /// <param name="blnHavePre">是否有前一页</param>
        /// <param name="blnHaveNext">是否有下一页</param>
        /// <returns>输注数据数组</returns>
        private clsContinueDrugPaint[] m_ptGetContinueDrugPointArrOnReport(int p_intDrugIndex,
            clsAnaContinueDrugInfo[] p_objInfoArr, int intTimeHeight,
            float fltGridSizePerMinute, float fltCellHeight,
            System.Drawing.Point ptOrigin, Point ptOffset,
            DateTime dtStartTime, DateTime dtEndTime, bool blnHavePre, bool blnHaveNext)
        {
            // Each drug gets its own horizontal band. For example, index 2 with a band height of
            // 20 starts 40 pixels into the drug area.
            int intCurrDrugPos = p_intDrugIndex * m_intEachContinueDrugHeight;
            float fltX = 0;
            float fltY = 0;
            // A null record array yields null rather than an empty array, so callers must handle
            // both.
            if (p_objInfoArr == null) return null;


            //设置默认值
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                // Fills in a zero quantity from the record's XML description. The parsed
                // clsAnaDrugsItemXML is cached in m_objTag, so later calls and the painter reuse
                // it instead of parsing again.
                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    clsAnaDrugsItemXML objXmlItem = null;
                    if(p_objInfoArr[i].m_objTag == null)
                    {
                        objXmlItem = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = objXmlItem;
                    }
                    else
                    {
                        objXmlItem = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }

                    if (objXmlItem != null)
                    {
                        // Only items whose XML flag is "3" get a default quantity, which is taken
                        // from m_dmlGetChroma(0). Other zero-quantity records stay at zero.
                        if (objXmlItem.strFlag == "3")
                        {
                            p_objInfoArr[i].fltQuantity = (float)objXmlItem.m_dmlGetChroma(0);
                        }
                    }
                    
                }
            }

            // The vertical offset of the drug area: a fixed 22 pixels, plus the first line, plus
            // the full value grid, plus the SpO2 strip.
            int intTopHeight = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_IntGridSize + m_intSpO2Height;
            //画连接线
            List<clsContinueDrugPaint> lstPoints = new List<clsContinueDrugPaint>();


            clsContinueDrugPaint objCDP = null;
            bool isRunOut = false;

            // Index of the last record with continue status 0. It stays -1 if no record has that
            // status.
            int continuePostion = -1;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                TimeSpan ts = p_objInfoArr[i].m_DtmOperateTime - dtStartTime;
                int intDistMinutes = (int)(ts.TotalMinutes);
                // Records before the chart start are clamped to the left edge instead of getting a
                // negative X.
                if (intDistMinutes <= 0)
                {
                    intDistMinutes = 0;
                }
                // When emergency records exist, X comes from a grid column index instead of a time
                // scale. The index is computed from m_dtmStart plus the record's stored
                // m_IntMinutes, not from intDistMinutes.
                if (m_objEmergencyRecord.Count > 0)
                {
                    fltX = (float)ptOrigin.X + (float)m_intDescWidth +
                                         (m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(p_objInfoArr[i].m_IntMinutes)));
                }
                else
                {
                    // Linear time scale. Example: origin X 10, description width 100, 0.5 pixels
                    // per minute, 90 minutes in gives 10 + 100 + 45 = 155.
                    fltX = (float)ptOrigin.X + (float)m_intDescWidth
                                        + (fltGridSizePerMinute * intDistMinutes);
                }
                // Y is the vertical middle of this drug's band, so every point of one drug lies on
                // one horizontal line.
                fltY = (float)(ptOrigin.Y + ptOffset.Y) + (float)intTopHeight + intCurrDrugPos + m_intEachContinueDrugHeight / 2;

                objCDP = new clsContinueDrugPaint(fltX, fltY);

                if (p_objInfoArr[i].fltQuantity == 0)
                {
                    // A zero quantity is shown as a bar marker instead of the text "0".
                    objCDP.strQuantity = "▍";
                }
                else
                {
                    objCDP.strQuantity = p_objInfoArr[i].fltQuantity.ToString();
                }
                lstPoints.Add(objCDP);

                // Status 0 is continuous use. A stop date inside the chart window adds a flag -2
                // stop point.
                if (p_objInfoArr[i].m_intDrugstatus_int == 0)//CDD_DRUGSTATUS_CONTINUE 连续用药
                {
                    continuePostion = i;
                    DateTime dtmItemStopDate = p_objInfoArr[i].m_dtStopDate;
                    //dtmItemStopDate要限定在show时间类

                    if (dtmItemStopDate > dtEndTime)
                    {
                        //不改变isRunOut
                    }
                    else
                    {
                        TimeSpan tsStopEnd = dtmItemStopDate - dtStartTime;
                        int intStopDistMinutes = (int)(tsStopEnd.TotalMinutes);
                        if (intStopDistMinutes <= 0)
                        {
                            intStopDistMinutes = 0;
                        }
                        if (m_objEmergencyRecord.Count > 0)
                        {
                            fltX = (float)ptOrigin.X + (float)m_intDescWidth +
                                                 (m_intGridSize * m_intGetGridIndex(dtStartTime.AddMinutes(intStopDistMinutes)));
                        }
                        else
                        {
                            fltX = (float)ptOrigin.X + (float)m_intDescWidth
                                        + (fltGridSizePerMinute * intStopDistMinutes);
                        }

                        fltY = (float)(ptOrigin.Y + ptOffset.Y) + (float)intTopHeight + intCurrDrugPos + m_intEachContinueDrugHeight / 2;

                        objCDP = new clsContinueDrugPaint(fltX, fltY);
                        objCDP.strQuantity = "▍";
                        // Flag -2 tells the painter to print only the quantity text and to draw no
                        // segment from this point.
                        objCDP.m_IntPointFlag = -2;
                        lstPoints.Add(objCDP);
                        // Once set, isRunOut is never reset, even if a later continuous record has
                        // no stop inside the window.
                        isRunOut = true;
                    }
                }
            }

            //判断最后一个连续用药是否结束
            //如果不是以停止连续用药结尾，则隐藏保存数据
            if ((!isRunOut) || (continuePostion != p_objInfoArr.Length - 1))
            {
                // The end point sits at the latest end date known to the control, capped at the
                // chart end.
                DateTime dtmEnd = m_dtmGetMaxEndDate();

                //最大不超过设置的开始、结束时间
                if (dtmEnd > dtEndTime)
                {
                    dtmEnd = dtEndTime;
                }


                TimeSpan ts = dtmEnd - dtStartTime;
                int intStopDistMinutes = (int)(ts.TotalMinutes);
                if (intStopDistMinutes <= 0)
                {
                    intStopDistMinutes = 0;
                }
                if (m_objEmergencyRecord.Count > 0)
                {
                    fltX = (float)ptOrigin.X + (float)m_intDescWidth +
                                         (m_intGridSize * m_intGetGridIndex(dtStartTime.AddMinutes(intStopDistMinutes)));
                }
                else
                {
                    fltX = (float)ptOrigin.X + (float)m_intDescWidth
                                + (fltGridSizePerMinute * intStopDistMinutes);
                }

                fltY = (float)(ptOrigin.Y + ptOffset.Y) + (float)intTopHeight + intCurrDrugPos + m_intEachContinueDrugHeight / 2;
                objCDP = new clsContinueDrugPaint(fltX, fltY);
                // Flag -1 marks the open end. The painter draws a flat line to it and gives it no
                // label.
                objCDP.m_IntPointFlag = -1;
                lstPoints.Add(objCDP);
            }

            return lstPoints.ToArray();
        }
        #endregion


        /// <summary>
        /// Latest operate time seen among added or updated entries. DateTime.MinValue means nothing
        /// has been recorded yet, which m_intGetTotalHours checks for.
        /// </summary>
        public override DateTime M_dtMaxDateTime 
        {
            get 
            {
                return m_dtMaxDateTime;
            }
            set
            { 
                m_dtMaxDateTime = value; 
            }
        }

        /// <summary>
        /// 检查时间的最大数
        /// </summary>
        /// <param name="dtValue">输入数据</param>
        private void m_mthCheckDateTime(DateTime dtValue)
        {
            // Only moves the maximum forward. Earlier times leave it unchanged.
            if (dtValue > m_dtMaxDateTime)
            {
                clsLogText objLog = new clsLogText();
                m_dtMaxDateTime = dtValue;
            }
        }

        /// <summary>
        /// 通过当前持续时间、页面显示时间范围得到页面总数
        /// </summary>
        /// <param name="intShowHours">显示时间范围</param>
        /// <param name="intInterval">记录间隔</param>
        /// <returns></returns>
        public override int m_intGetPageNum(int intShowHours, int intInterval)
        {

            // In emergency mode pages are counted in columns. For example, 4 hours at a 5-minute
            // interval gives 240 / 5 = 48 columns per page, and 100 print-index entries give 100 /
            // 48 = 2 pages. The remainder is dropped.
            if (m_objEmergencyRecord.Count > 0)
            {
                int intShowMinutes = intShowHours * 60;

                int intMinuteNum = intShowMinutes / intInterval;
                // m_objPrintIndex must be rebuilt for this interval before it is counted. An
                // intInterval of zero, or one larger than the shown minutes, makes a divisor of
                // zero.
                m_mthInitPrintIndex(intInterval, intMinuteNum);
                
                return (m_objPrintIndex.Count / intMinuteNum);
            }

            int intHours = m_intCalcDiffHours(m_DtmStart, m_dtmGetMaxEndDate());
            // Otherwise the count is the hour span divided by hours per page, rounded up. For
            // example, 10 hours at 4 per page gives 2, and the remainder of 2 raises it to 3.
            int intPageNum = intHours / intShowHours;
            if ((intHours % intShowHours) != 0)
            {
                intPageNum += 1;
            }
            return intPageNum;
        }

        /// <summary>
        /// 取得总得持续小时数
        /// </summary>
        /// <returns></returns>
        public override int m_intGetTotalHours()
        {
            // With no recorded times the span is reported as 1 hour, so callers never get zero.
            if (m_dtMaxDateTime == DateTime.MinValue)
            {
                return 1;
            }

            return m_intCalcDiffHours(m_DtmStart, m_dtMaxDateTime);
        }

        /// <summary>
        /// 比较时间大小
        /// </summary>
        /// <param name="dtValue"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        private bool InTimeArea(DateTime dtValue, DateTime dtBegin, DateTime dtEnd)
        {
            // Both ends of the range count as inside.
            if ((dtValue >= dtBegin) && (dtValue <= dtEnd))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 比较时间大小
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        private bool InTimeArea(clsAnaPublicInfo objItem, DateTime dtBegin, DateTime dtEnd)
        {
            // A null item is treated as outside every range.
            if (objItem == null)
            {
                return false;
            }

            if (objItem.m_DtmOperateTime >= dtBegin
                && objItem.m_DtmOperateTime <= dtEnd)
            {
                return true;
            }
            return false;
        }
		 
		/// <summary>
		/// 判断连续用药是否在显示时间段内
		/// </summary>
		/// <param name="p_dtmItemStopDate">停止时间</param>
		/// <param name="p_dtBegin">开始时间</param>
		/// <param name="p_dtEnd">结束时间</param>
		/// <returns>true在时间段内，false不在时间段内</returns>
        private bool InTimeAreaContinue(DateTime p_dtmItemStopDate, DateTime p_dtBegin, DateTime p_dtEnd)
        {
			//如果没有结束时间则无法绘图
            if (p_dtmItemStopDate == DateTime.MinValue)
            {
                return false;
            }

			//如果结束时间小于开始时间则不绘图
            if (p_dtmItemStopDate > p_dtBegin)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得相对于基准时间的过去的分钟数
        /// </summary>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        private int m_intGetMinutes(DateTime dtEnd)
        {
            // Both times are formatted to the minute and parsed back, which drops seconds before
            // subtracting. Example: 08:05:59 against a start of 08:00:30 gives 08:05 - 08:00 = 5.
            TimeSpan ts = DateTime.Parse(dtEnd.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_DtmStart.ToString("yyyy-MM-dd HH:mm"));
            return (int)(ts.TotalMinutes);
        }

        public override void m_mthSetBloodGasAnalysis(
            clsVO_BloodGasAnalysis[] p_objAddBGAArr,
            clsVO_BloodGasAnalysis[] p_objModifyBGAArr,
            String[] p_strDeleteBGASeqIdArr,
            bool p_blnIsRefresh)
        {

        }


        public override void m_mthSetExtendMonitorAnalysis(
            clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr,
            clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr,
            String[] p_strDeleteEMASeqIdArr,
            bool p_blnIsRefresh)
        {

        }

        #region 通气相关方法

        /// <summary>
        /// 增加Areate项目
        /// </summary>
        /// <param name="objAerate">Areate对象</param>
        /// <returns></returns>
        public override long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate, bool blnRefresh)
        {
            // A null entry is ignored and reported as 0. A stored entry returns 1.
            if (objAerate != null)
            {
                // The minute offset must be set before the entry is stored, because drawing and
                // hit-testing read m_IntMinutes.
                m_mthSetAerateMinutes(ref objAerate);
                m_arrAerate.Add(objAerate);
                m_mthCheckDateTime(objAerate.m_dtOperateDate);

                if (blnRefresh == true)
                {
                    this.Invalidate();
                }

                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 清除该页面上的通气参数
        /// </summary>
        /// <returns></returns>
        public override long m_lngClearAllAerateItem(bool blnRefresh)
        {
            // Clears only the aerate list. It always returns 0.
            m_arrAerate.Clear();

            if (blnRefresh == true)
            {
                this.Invalidate();
            }

            return 0;
        }

        /// <summary>
        /// 增加Aerate项目
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        /// <returns></returns>
        public override long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Convenience overload that always repaints.
            return m_lngAddAerateItem(objAerate, true);
        }

        /// <summary>
        /// 设置Aerate项目
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        /// <returns></returns>
        public override long m_lngSetAreateItem(clsAnaCollectionAerateParam objAerate)
        {
            clsAnaCollectionAerateParam objItem;
            for (int i = 0; i < m_arrAerate.Count; i++)
            {
                try
                {
                    objItem = (clsAnaCollectionAerateParam)m_arrAerate[i];
                    if (objItem == null)
                    {
                        continue;
                    }

                    // Only the first entry that m_blnEquals matches is updated. Its time fields
                    // change, so its minute offset and the shared maximum date are recomputed.
                    if (objItem.m_blnEquals(objAerate))
                    {
                        objItem.m_dmlF = objAerate.m_dmlF;
                        objItem.m_dtOperateDate = objAerate.m_dtOperateDate;
                        objItem.m_dmlVT = objAerate.m_dmlVT;
                        objItem.m_dtpEndDate = objAerate.m_dtpEndDate;
                        m_mthSetAerateMinutes(ref objItem);
                        m_mthCheckDateTime(objItem.m_dtOperateDate);
                        return 1;
                    }
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 删除Aerate项目
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        /// <returns></returns>
        public override long m_lngDelAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            clsAnaCollectionAerateParam objItem;

            for (int i = 0; i < m_arrAerate.Count; i++)
            {
                try
                {
                    objItem = (clsAnaCollectionAerateParam)m_arrAerate[i];
                    if (objItem == null)
                    {
                        continue;
                    }

                    if (objItem.m_blnEquals(objAerate))
                    {
                        // Returning right after RemoveAt means the index shift caused by the
                        // removal never affects the loop.
                        m_arrAerate.RemoveAt(i);
                        return 1;
                    }
                }
                catch (Exception)
                {
                }
            }

            return 0;
        }

        /// <summary>
        /// 设置Aerate与当前时间的分钟数
        /// </summary>
        /// <param name="objAerate"></param>
        private void m_mthSetAerateMinutes(ref clsAnaCollectionAerateParam objAerate)
        {
            DateTime dtmAdd = objAerate.m_dtOperateDate;
            // Widens the total hours the control covers so that it includes this entry's time.
            m_mthChangeTotalContainHours(dtmAdd);
            // Offset from the grid start in whole minutes; seconds are dropped by the
            // format-and-parse round trip.
            TimeSpan ts = DateTime.Parse(objAerate.m_dtOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objAerate.m_IntMinutes = (int)(ts.TotalMinutes);
        }

        /// <summary>
        /// 鼠标MouseMove时间处理
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        private void m_mthMouseMoveOnAerate(clsAnaCollectionAerateParam objAerate)
        {
            if (objAerate == null)
            {
                return;
            }

            // The event is raised only when a handler is registered. Any drag or hover state is
            // cleared before it is raised.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnAerateItem))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsAerateArgs objArgs = new clsAerateArgs();
                objArgs.m_objAerateparam = objAerate;
                m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnAerateItem, this, objArgs);
            }
        }

        /// <summary>
        /// 鼠标Click时间处理
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        private void m_mthMouseClickOnAerate(clsAnaCollectionAerateParam objAerate)
        {
            if (objAerate == null)
            {
                return;
            }

            // Same pattern as the mouse-move handler, but raises the click event for the entry.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnAerateItem))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsAerateArgs objArgs = new clsAerateArgs();
                objArgs.m_objAerateparam = objAerate;
                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnAerateItem, this, objArgs);
            }
        }

        /// <summary>
        /// 显示通气tooltip
        /// </summary>
        /// <param name="objAerate">Aerate对象</param>
        private void m_mthShowAerateItemToolTip(clsAnaCollectionAerateParam objAerate)
        {
            string strEndTime = "";
            // An end date of 1900-1-1 or DateTime.MinValue both mean "no end", and the end-time
            // line is left blank.
            if (objAerate.m_dtpEndDate.ToString("yyyy-M-d") != "1900-1-1" && objAerate.m_dtpEndDate != DateTime.MinValue)
            {
                strEndTime = objAerate.m_dtpEndDate.ToString("HH:mm:ss");
            }
            string tips = "通气参数" + "\r\n" + "VT" + ":" + objAerate.m_dmlVT.ToString() + "ml" + "\r\n" +
                "f " + ":" + objAerate.m_dmlF.ToString() + "bpm" + "\r\n" +
                "开始时间" + ":" + objAerate.m_dtOperateDate.ToString("HH:mm:ss") + "\r\n" + "结束时间" + ":" + strEndTime;

            m_ttpTextInfo.SetToolTip(this, tips);
        }

        /// <summary>
        /// 画通气参数
        /// </summary>
        /// <param name="ptPosition">位置</param>
        /// <param name="fntDraw">字体</param>
        /// <param name="g">画笔</param>
        /// <param name="dmlVT">Vt</param>
        /// <param name="dmlf">f</param>
        /// <param name="p_strParamt">参数名称</param>
        private void DrawAerate(PointF ptPosition, Font fntDraw, Graphics g, decimal dmlVT, decimal dmlf, string p_strParamt)
        {
            Brush bru = Brushes.Black;
            float X = ptPosition.X;
            float Y = ptPosition.Y;
            // The parameter name is printed 12 pixels up and to the left of the anchor point.
            g.DrawString("  " + p_strParamt + "\n", fntDraw, bru, X - 12, Y - 12);
            g.DrawString("V", fntDraw, bru, X, Y);
            X = X + 6;
            // The second letter is shifted 4 pixels down, so it sits like a subscript after the
            // first letter.
            g.DrawString("T", fntDraw, bru, X, Y + 4);
            X = X + 6;
            // The "#" format prints up to four decimals with no trailing zeros. A zero value
            // prints as an empty string before the unit.
            g.DrawString(":" + dmlVT.ToString("#########.####") + "ml", fntDraw, bru, X, Y);

            // The second line starts back at the anchor's X, 12 pixels lower.
            g.DrawString("f:" + dmlf.ToString("#########.####") + "bpm", fntDraw, bru, X - 12, Y + 12);

        }

        /// <summary>
        /// 检查RR能否显示
        /// </summary>
        /// <param name="objRR">要检查RR对象</param>
        /// <returns>false为不可显示；true为可以显示</returns>
        private bool m_blnRRVisible(clsParamValueInfo objRR)
        {
            // With no aerate entries, every RR value is shown.
            if (m_arrAerate == null || m_arrAerate.Count <= 0)
            {
                return true;
            }

            // Sorts the shared m_arrAerate list in place, so index-based code that runs later sees
            // the sorted order.
            m_arrAerate.Sort(clsAerateSorter.Sorter);

            // Walks from the last entry to the first, and the first rule that applies decides the
            // result.
            for (int i = m_arrAerate.Count - 1; i >= 0; i--)
            {
                clsAnaCollectionAerateParam objStart = m_arrAerate[i] as clsAnaCollectionAerateParam;
                if (objStart == null) continue;
                // An entry with no end date (1900-1-1 or MinValue) that started before the RR time
                // hides the RR value if its f is above zero, and shows it otherwise.
                if (objStart.m_dtpEndDate.ToString("yyyy-M-d") == "1900-1-1"
                    || objStart.m_dtpEndDate == DateTime.MinValue)
                {
                    if (objStart.m_dtOperateDate < objRR.m_dtmParamTime)
                    {
                        if (objStart.m_dmlF > 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    //如果在通气做业时间段之间，不画该R
                    if (objStart.m_dtOperateDate < objRR.m_dtmParamTime && objStart.m_dtpEndDate > objRR.m_dtmParamTime)
                    {
                        if (objStart.m_dmlF > 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    //如果是非通气时间段
                    else
                    {
                        // Between two entries: if the earlier entry has ended and this entry began
                        // before the RR time, the value is shown. When this check fails the walk
                        // continues with the next entry.
                        if (i != 0)
                        {
                            clsAnaCollectionAerateParam objEnd = m_arrAerate[i - 1] as clsAnaCollectionAerateParam;
                            if (objEnd.m_dtpEndDate < objRR.m_dtmParamTime && objStart.m_dtOperateDate < objRR.m_dtmParamTime)
                            {
                                return true;
                            }

                        }
                    }
                }

            }
            // If no entry decides the case, the RR value is shown.
            return true;
        }

        #endregion

        #region 尿量相关方法

        /// <summary>
        /// 增加尿量项目
        /// </summary>
        /// <param name="objUrine">尿量对象</param>
        /// <returns></returns>
        public override long m_lngAddUrineItem(clsCollectionUrineItem objUrine, bool blnRefresh)
        {
            // Same contract as adding an aerate entry: null returns 0, and a stored entry returns
            // 1 after its minute offset and the maximum date are updated.
            if (objUrine != null)
            {
                m_mthSetUrineMinutes(ref objUrine);
                m_arrUrine.Add(objUrine);
                m_mthCheckDateTime(objUrine.m_dtmOperateDate);

                if (blnRefresh == true)
                {
                    this.Invalidate();
                }

                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 清除该页面上的通尿量参数
        /// </summary>
        /// <returns></returns>
        public override long m_lngClearAllItem(bool blnRefresh)
        {
            // Clears only the urine list. Aerate entries are kept.
            m_arrUrine.Clear();

            if (blnRefresh == true)
            {
                this.Invalidate();
            }

            return 0;
        }

        /// <summary>
        /// 增加Urine项目
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        /// <returns></returns>
        public override long m_lngAddUrineItem(clsCollectionUrineItem objUrine)
        {
            // Convenience overload that always repaints.
            return m_lngAddUrineItem(objUrine, true);
        }

        /// <summary>
        /// 设置Urine项目
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        /// <returns></returns>
        public override long m_lngSetUrineItem(clsCollectionUrineItem objUrine)
        {
            clsCollectionUrineItem objItem;
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                try
                {
                    objItem = (clsCollectionUrineItem)m_arrUrine[i];
                    if (objItem == null)
                    {
                        continue;
                    }

                    // Copies amount, time, description XML and tag into the first matching entry,
                    // then recomputes its minute offset and the maximum date.
                    if (objItem.m_blnEquals(objUrine))
                    {
                        objItem.m_dmlUrineAmount = objUrine.m_dmlUrineAmount;
                        objItem.m_dtmOperateDate = objUrine.m_dtmOperateDate;
                        objItem.m_strDescXml = objUrine.m_strDescXml;
                        objItem.m_objTag = objUrine.m_objTag;
                        m_mthSetUrineMinutes(ref objItem);
                        m_mthCheckDateTime(objItem.m_dtmOperateDate);
                        return 1;
                    }
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// 删除Urine项目
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        /// <returns></returns>
        public override long m_lngDelUrineItem(clsCollectionUrineItem objUrine)
        {
            clsCollectionUrineItem objItem;

            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                try
                {
                    objItem = (clsCollectionUrineItem)m_arrUrine[i];
                    if (objItem == null)
                    {
                        continue;
                    }

                    if (objItem.m_blnEquals(objUrine))
                    {
                        // Removes only the first matching entry and returns at once.
                        m_arrUrine.RemoveAt(i);
                        return 1;
                    }
                }
                catch (Exception)
                {
                }
            }

            return 0;
        }

        /// <summary>
        /// 取得每种连续用药的最后一条记录
        /// </summary>
        /// <returns></returns>
        public override ArrayList m_arlGetCoutinuesDrug()
        {
            ArrayList arlResult = new ArrayList();
            // Each element of m_arlContinueDrugs is one drug's record list. Its last record is
            // taken, and empty lists add nothing.
            foreach (ArrayList arlDrug in m_arlContinueDrugs)
            {
                if (arlDrug.Count > 0)
                {
                    arlResult.Add(arlDrug[arlDrug.Count - 1]);
                }
            }
            return arlResult;
        }

        /// <summary>
        /// 设置Urine与当前时间的分钟数
        /// </summary>
        /// <param name="objUrine"></param>
        private void m_mthSetUrineMinutes(ref clsCollectionUrineItem objUrine)
        {
            DateTime dtmAdd = objUrine.m_dtmOperateDate;
            // Widens the covered hours, then stores the minute offset from the grid start,
            // truncated to whole minutes.
            m_mthChangeTotalContainHours(dtmAdd);
            TimeSpan ts = DateTime.Parse(objUrine.m_dtmOperateDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objUrine.m_IntMinutes = (int)(ts.TotalMinutes);
        }

        /// <summary>
        /// 鼠标MouseMove时间处理
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        private void m_mthMouseMoveOnUrine(clsCollectionUrineItem objUrine)
        {
            if (objUrine == null)
            {
                return;
            }

            // The event is raised only when a handler is registered. Any drag or hover state is
            // cleared first.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_MoveOnUrine))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsUrineArgs objArgs = new clsUrineArgs();
                objArgs.m_objUrine = objUrine;
                m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnUrine, this, objArgs);
            }
        }

        /// <summary>
        /// 鼠标Click时间处理
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        private void m_mthMouseClickOnUrine(clsCollectionUrineItem objUrine)
        {
            if (objUrine == null)
            {
                return;
            }

            // Same pattern as the mouse-move handler, but raises the urine click event.
            if (m_blnIsHaveEvent(EnmCustomEventType.e_ClickOnUrine))
            {
                m_mthClearBaseDragMoveOverBasePiont();
                clsUrineArgs objArgs = new clsUrineArgs();
                objArgs.m_objUrine = objUrine;
                m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnUrine, this, objArgs);
            }
        }

        /// <summary>
        /// 显示尿量tooltip
        /// </summary>
        /// <param name="objUrine">Urine对象</param>
        private void m_mthShowUrineItemToolTip(clsCollectionUrineItem objUrine)
        {
            // The tooltip shows the amount with no unit, then the time to the second.
            string tips = "尿量" + ":" + objUrine.m_dmlUrineAmount.ToString();
            tips +="\r\n"+"时间"+":" + objUrine.m_dtmOperateDate.ToString("HH:mm:ss");
            m_ttpTextInfo.SetToolTip(this, tips);
        }


        /// <summary>
        /// 计算出尿量总和
        /// </summary>
        /// <returns></returns>
        public override decimal m_dmlGetUrineAmount()
        {
            decimal dmlAmount = 0;
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                // Each entry is cast to clsCollectionUrine to read its amount. An empty list
                // returns 0.
                dmlAmount += ((clsCollectionUrine)((clsCollectionUrineItem)m_arrUrine[i])).m_dmlUrineAmount;
            }
            return dmlAmount;
        }

        /// <summary>
        /// 计算出补液及输血那部分中的输血的总和
        /// </summary>
        /// <returns></returns>
        public override decimal m_dmlGetBloodAmount()
        {
            decimal dmlAmount = 0;
            // Only supply items whose XML item name contains this character count toward the blood
            // total.
            string strFlag = "型";
            try
            {
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    clsAnaSupplyLiquidInfo objItem = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                    // Items with a null or blank ID are skipped.
                    if (objItem.m_strID == null)
                    {
                        continue;
                    }
                    if (objItem.m_strID.Trim() == "")
                    {
                        continue;
                    }

                    clsAnaDrugsItemXML objXmlItem = null;
                    // The parsed XML is cached in m_objTag, so later calls skip parsing.
                    if (objItem.m_objTag != null)
                    {
                        objXmlItem = (clsAnaDrugsItemXML)objItem.m_objTag;
                    }
                    else
                    {
                        objXmlItem = new clsAnaDrugsItemXML(objItem.strDescXML);
                        objItem.m_objTag = objXmlItem;
                    }
                    
                    if (objXmlItem.strItemName.Trim().IndexOf(strFlag) >= 0)
                    {
                        // The unit test is trimmed and case-insensitive. For unit "U", items whose
                        // names contain one of the listed blood-product words add 200 per unit, so
                        // a dosage of 2 adds 400. Other "U" items add nothing.
                        if (objXmlItem.strDosageUnitName.Trim().ToUpper() == "U")
                        {
                            if (objItem.m_strName.Trim().Contains("红细胞") ||
                            objItem.m_strName.Trim().Contains("血浆") ||
                            objItem.m_strName.Trim().Contains("全血") ||
                            objItem.m_strName.Trim().Contains("自体血") ||
                            objItem.m_strName.Trim().Contains("白细胞"))
                            {
                                dmlAmount += objXmlItem.dmlDosage * 200;
                            }
                            else
                            {
                                dmlAmount += objXmlItem.dmlDosage * 0;
                            }
                        }
                        else
                        {
                            // Any other unit adds the dosage unchanged. For example, a dosage of
                            // 150 adds 150.
                            dmlAmount += objXmlItem.dmlDosage;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception throws away the whole running total, and 0 is returned.
                dmlAmount = 0;
            }
            return dmlAmount;
        }
        #endregion
    }
}
