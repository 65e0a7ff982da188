/*
 * Draws vital-sign curves, ventilator settings and CVP readings for one page of the anaesthesia
 * trend grid. Either m_mthSetPrintData overload sorts incoming objects by type into m_lstParam and
 * m_lstAerate and fixes the ventilation row from m_objGrid, so the grid must be set beforehand.
 * m_mthPrint then takes a page index, derives that page's time window, plots every parameter
 * except SpO2 and CVP as symbols joined by lines, writes ventilator labels along one row, and
 * prints CVP numbers near the grid bottom while rebuilding m_objDetail.m_lstCVPDesc.
 * clsAerateSorter orders ventilator records by operate time.
 */
namespace jalmeDor.Ana.Control.Trend
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using jalmeDor.Ana.ValueObject;

    /// <summary>
    /// 生命体征打印器
    /// </summary>
    public class clsVitalSignsPrinter : clsSubContentPrinter
    {
        #region 常量

        /// <summary>
        /// Compared after Trim and ToLower on both sides, so any casing of this name matches and
        /// the parameter is left out of the curve loop.
        /// </summary>
        private const string c_strSpO2 = "SpO2";
        
        #endregion

        #region 变量

        // 通气参数区域的位置
        private RectangleF m_rectAerate;

        // 体征数据
        private List<clsParamTypeInfo> m_lstParam = new List<clsParamTypeInfo>();

        // 通气参数
        private List<clsAnaCollectionAerateParam> m_lstAerate = new List<clsAnaCollectionAerateParam>();

        /// <summary>
        /// Size in pixels used both to shift text symbols up and left from their plotted point and
        /// as the width and height of symbol images; halving uses integer division, so 4 / 2 gives
        /// 2.
        /// </summary>
        private int m_intParamValueSymbolSize = 4;

        /// <summary>
        /// m_mthPrint plots parameter points only when this is Line or Mix.
        /// </summary>
        private enmDisplayMode m_enmDisplayMode = enmDisplayMode.Mix;

        #endregion

        #region 构造

        /// <summary>
        /// 重载构造
        /// </summary>
        public clsVitalSignsPrinter()
        {
            m_penSubLine.DashStyle = DashStyle.Dot;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 设置打印数据
        /// </summary>
        /// <param name="p_lstContent"></param>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            m_rectAerate = new Rectangle(
                5,
                m_objGrid.m_intTimeHeight + m_objGrid.intFirstLineHeight + (int)(m_objGrid.m_intGridSize * (m_objGrid.m_IntGridRowsCount - 4.5f)), 
                m_objGrid.m_intDescWidth / 2, 
                15);

            // A null collection keeps the current lists; nothing is cleared here, so each call
            // appends to whatever earlier calls loaded.
            if (p_lstContent != null)
            {
                // 把枚举拿出来保存
                foreach (object obj in p_lstContent)
                {
                    // Objects of any other type are skipped.
                    if (obj is clsParamTypeInfo)
                    {
                        m_lstParam.Add(obj as clsParamTypeInfo);
                    }
                    else if (obj is clsAnaCollectionAerateParam)
                    {
                        m_lstAerate.Add(obj as clsAnaCollectionAerateParam);
                    }
                }
            }
        }

        /// <summary>
        /// 设置打印数据
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // Unlike the other overload, this one empties both lists before refilling them from
            // m_objDetail, so repeated calls do not duplicate entries.
            m_lstParam.Clear();
            m_rectAerate = new Rectangle(5, m_objGrid.m_intTimeHeight + m_objGrid.intFirstLineHeight + (int)(m_objGrid.m_intGridSize * (m_objGrid.m_IntGridRowsCount - 4.5f)), m_objGrid.m_intDescWidth / 2, 15);
            foreach (object obj in m_objDetail.m_lstParam)
            {
                if (obj is clsParamTypeInfo)
                {
                    m_lstParam.Add(obj as clsParamTypeInfo);
                }
            }
            m_lstAerate.Clear();
            foreach (object obj in m_objDetail.m_lstAerate)
            {
                if (obj is clsAnaCollectionAerateParam)
                {
                    m_lstAerate.Add(obj as clsAnaCollectionAerateParam);
                }
            }
        }

        /// <summary>
        /// Every draw position is grid-local and shifted by ptOrigin plus ptOffset, except the
        /// ventilation title and the CVP unit label, which use ptOrigin alone.
        /// </summary>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            //清空
            m_objDetail.m_lstCVPDesc.Clear();
            // 获取时间区域、
            Pen pen = m_penValueLine;
            Font font = m_fntSmall;
            // The page window starts IntShowHours per page after the grid start; e.g. 4 hours per
            // page and page index 2 give the span from hour 8 to hour 12.
            DateTime dtm = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime end = dtm.AddHours(m_objPrintParam.IntShowHours);

            // pen refers to the same Pen object as m_penValueLine, so setting its Color for each
            // parameter also colours that parameter's connecting lines.
            foreach (clsParamTypeInfo objTypeInfo in m_lstParam)
            {
                // 设置 线和坐标轴的颜色
                this.m_penValueLine.Color = objTypeInfo.m_clrSymbol;

                // SpO2和CVP不在此处画
                if (objTypeInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower()
                              || objTypeInfo.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                {
                    continue;
                }

                if (objTypeInfo.m_imgBigSymbol == null || objTypeInfo.m_imgSmallSymbol == null)
                {
                    this.m_bruCoordinate.Color = objTypeInfo.m_clrSymbol; //点的颜色
                }
                // (0,0) marks that there is no previous point; it is reset for each parameter so
                // one curve never joins the next.
                PointF ptOldPointF = new PointF(0f, 0f);
                for (int j = 0; j < objTypeInfo.m_arlValueInfo.Count; j++)
                {
                    clsParamValueInfo objValue = objTypeInfo.m_arlValueInfo[j];
                    // Out-of-window values are skipped without resetting the previous point, so
                    // lines join consecutive in-window values.
                    if (!InTimeArea(objValue.m_dtmParamTime, dtm, end))
                        continue;
                    // Respiration values hidden because of ventilator data also reset the previous
                    // point, so the curve breaks across the gap instead of bridging it.
                    if (objTypeInfo.m_strName_eng.Trim().ToLower() == "resp"
                        && (this.m_blnRRVisible(objValue) == false))
                    {
                        ptOldPointF = new PointF(0f, 0f);
                        continue;
                    }
                    SizeF szLeft;
                    SizeF szRight;
                    // Offsets depend on the trimmed short description: szRight shifts the start of
                    // the connecting line at the previous point, and szLeft shifts its end at the
                    // new point.
                    m_mthGetParamOffset(objTypeInfo.m_strShortDesc.Trim(), out szLeft, out szRight);
                    // 设置 线和坐标轴的颜色
                    this.m_penValueLine.Color = objTypeInfo.m_clrSymbol;
                    this.m_bruParam.Color = objTypeInfo.m_clrSymbol;
                    if (m_enmDisplayMode == enmDisplayMode.Line || m_enmDisplayMode == enmDisplayMode.Mix)
                    {
                        float fltX;

                        // Each IntInterval minutes span one cell width, so X = descWidth +
                        // cellWidth / interval * (minutes + start-hour gap); e.g. desc width 100,
                        // cell width 30, interval 15, 45 minutes and no gap give 100 + 2 * 45 =
                        // 190.
                        fltX = m_objGrid.m_intDescWidth +
                            m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objValue.m_intMinutes + m_IntSpaceBetweenStartHour);
                        // Y grows downward from the time header by the value's distance below the
                        // parameter maximum, as computed in m_fltGetParamHeight.
                        float fltY = m_objGrid.IntTimeHeight +
                            m_fltGetParamHeight(objTypeInfo, objValue.m_fltValue, m_objGrid.FltCellHeight);
                        #region 修改参数打印时的偏移
                        Font fntDraw= m_fntBig;
                        // Each symbol kind moves the text up and left by fractions of the symbol
                        // size and picks its own font; e.g. Bazier moves 4 left and 12 up.
                        // Triangle, Curve and unknown kinds keep the point unshifted and use the
                        // big font.
                        switch (objValue.m_intParamType)
                        {
                            case (int)enDepict.Bazier:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize * 3;
                                // 符号三角和NIBP和小方框显示的字体一样
                                fntDraw = m_fntSmall_Bold;
                                break;
                            case (int)enDepict.Square:
                                fltX = fltX - m_intParamValueSymbolSize;
                                // 符号三角和NIBP和小方框显示的字体一样
                                fntDraw = m_fntSmall_Bold;
                                break;
                            case (int)enDepict.Ring:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize / 2;
                                // 符号三角和NIBP和小方框显示的字体一样
                                fntDraw = m_fntSmall_Bold;
                                break;
                            case (int)enDepict.ReverseBazier:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize / 2;
                                // 仿体外循环曲线标记打印的字体和DepictItemCategory一样要小
                                fntDraw = m_fntMini;
                                break;
                            case (int)enDepict.DepictItemCategory:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize;
                                string strDepictContent = objTypeInfo.m_strShortDesc.Trim();
                                if (strDepictContent == "●" || strDepictContent == "▲")
                                {
                                    //箭头,心脏停跳,气管插管拔出
                                    fntDraw = m_fntMini;
                                }
                                else if (strDepictContent == "∧" || strDepictContent == "∨")
                                {
                                    //上升下降点
                                    fntDraw = m_fntTiny_Blod;
                                }
                                else
                                {
                                    //液体出入量 CVP ×符号
                                    fntDraw = m_fntTiny;
                                }                                
                                break;
                            case (int)enDepict.DepictItemChat:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize / 2;
                                fntDraw = m_fntMini;
                                break;
                            case (int)enDepict.ReverseTriangle:
                                fltX = fltX - m_intParamValueSymbolSize;
                                fltY = fltY - m_intParamValueSymbolSize;
                                fntDraw = m_fntTiny;
                                break;
                            case (int)enDepict.Triangle:
                                break;
                            case (int)enDepict.Curve:
                                break;
                            default:
                                break;
                        }
                        #endregion

                        PointF ptF = new PointF(fltX, fltY);

                        // A previous X above 0 means a point was already drawn for this parameter,
                        // so a line links it to the new one.
                        if (ptOldPointF.X > 0)
                        {
                            // Absolute coordinates are ptOrigin plus ptOffset plus the grid-local
                            // point, with the symbol offsets added at each end.
                            g.DrawLine(pen,
                                m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + ptOldPointF.X + szRight.Width,
                                m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + ptOldPointF.Y + szRight.Height,
                                m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + ptF.X + szLeft.Width,
                                m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + ptF.Y + szLeft.Height);
                        }

                        ptOldPointF = ptF;

                        // Text symbols are drawn at the shifted point; images skip the shift and
                        // are centred on the unshifted point.
                        if (objTypeInfo.m_imgSmallSymbol == null)
                        {
                            g.DrawString(objTypeInfo.m_strShortDesc,
                                fntDraw,
                                m_bruParam,
                                m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + ptF.X,
                                m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + ptF.Y);

                        }
                        else
                        {
                            // X and Y are recomputed from the raw minutes and value, then reduced
                            // by half the symbol size so that the 4 by 4 image is centred there.
                            g.DrawImage(objTypeInfo.m_imgSmallSymbol, 
                                (float)(m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X) + m_objGrid.m_intDescWidth + 
                                m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize / 2,
                                m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y +
                                m_objGrid.IntTimeHeight +
                                m_fltGetParamHeight(objTypeInfo, objValue.m_fltValue, m_objGrid.FltCellHeight) - m_intParamValueSymbolSize / 2,
                                m_intParamValueSymbolSize, m_intParamValueSymbolSize);
                        }                        
                    }
                }
            }

            // 画通气参数
            if (m_lstAerate.Count > 0)
            {
                // The title uses ptOrigin alone, and intYPos on the shared grid is set to this row
                // so that every ventilator entry below is written at the same Y.
                g.DrawString("通气参数", m_fntSmall, Brushes.Black, m_rectAerate.X + m_objGrid.ptOrigin.X, m_rectAerate.Y + m_objGrid.ptOrigin.Y);
                m_objGrid.intYPos = (int)m_rectAerate.Y;
                for (int i = 0; i < m_lstAerate.Count; i++)
                {
                    clsAnaCollectionAerateParam objAerate = m_lstAerate[i];
                    //判断填入的时间格式是否标准，如果不标准则重新设置时间
                    m_mthSetAerateMinutes(ref objAerate);
                    if (InTimeArea(objAerate.m_dtOperateDate, dtm, end))
                    {
                        // Unlike the curve points, no start-hour gap is added to the minutes here.
                        float fltX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * objAerate.m_IntMinutes;
                        objAerate.m_ptPostion = new PointF(fltX, m_objGrid.intYPos);

                        string strModel = "";
                        // Flags are tested in the order Spont, IPPV, SIMV, PCV, and the first true
                        // one names the mode; with none set, the mode text is empty.
                        if (objAerate.m_blnSport)
                        {
                            strModel = "Spont";
                        }
                        else if (objAerate.m_blnIPPV)
                        {
                            strModel = "IPPV";
                        }
                        else if (objAerate.m_blnSIMV)
                        {
                            strModel = "SIMV";
                        }
                        else if (objAerate.m_blnPCV)
                        {
                            strModel = "PCV";
                        }

                        DrawAerate(g, new PointF(m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + fltX, m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.intYPos),
                            font, objAerate.m_dmlVT, objAerate.m_dmlF, strModel);
                    }
                }
            }

            // The CVP row lies 1.4 cells above the grid bottom; e.g. time height 22, 30 rows and
            // cell height 10 give 22 + 28.6 * 10 = 308.
            float top = m_objGrid.IntTimeHeight + (m_objGrid.m_IntGridRowsCount - 1.4f) * m_objGrid.FltCellHeight;
            foreach (clsParamTypeInfo objTypeInfo in m_lstParam)
            {
                if (objTypeInfo.m_strName_eng.ToLower().Trim() == "cvp")
                {
                    // The unit label is built from three strings so that the 2 in cmH2O is printed
                    // smaller and 5 pixels lower, at fixed X offsets from ptOrigin.
                    g.DrawString("CVP(cmH", font, Brushes.Black,
                        m_objGrid.ptOrigin.X + 5, m_objGrid.ptOrigin.Y + top);
                    g.DrawString("2", m_fntMini, Brushes.Black,
                        m_objGrid.ptOrigin.X + 51, m_objGrid.ptOrigin.Y + top + 5);
                    g.DrawString("O)", font, Brushes.Black,
                        m_objGrid.ptOrigin.X + 55, m_objGrid.ptOrigin.Y + top);

                    // Numbering restarts at 1 for each CVP parameter and advances only for values
                    // inside the page window.
                    int i = 1;
                    for (int j = 0; j < objTypeInfo.m_arlValueInfo.Count; j++)
                    {
                        clsParamValueInfo objValue = objTypeInfo.m_arlValueInfo[j];
                        if (!InTimeArea(objValue.m_dtmParamTime, dtm, end))
                            continue;

                        // The value text sits left of its time position by the symbol size, using
                        // the same X formula as the curve points.
                        float fltX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize; ;

                        g.DrawString(objValue.m_fltValue.ToString().Trim(), font, Brushes.Black, m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + fltX,
                            m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + top);

                        // The description reads tag, then the operate time as [HH:mm], then value
                        // and unit; the window test above uses the parameter time instead.
                        string strDesc = m_strGetTagNumber(i, 1) + "[" + objValue.m_dtmOperateTime.ToString("HH:mm") + "]" + objValue.m_fltValue.ToString() + "cmH2O";
                        // The list was cleared at the start of m_mthPrint, so after printing it
                        // holds only this page's CVP entries.
                        m_objDetail.m_lstCVPDesc.Add(strDesc);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// 绘通气参数
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptPosition"></param>
        /// <param name="fntDraw"></param>
        /// <param name="dmlVT"></param>
        /// <param name="dmlf"></param>
        /// <param name="p_strParamt"></param>
        private void DrawAerate(Graphics g, PointF ptPosition, Font fntDraw, decimal dmlVT, decimal dmlf, string p_strParamt)
        {
            // Lays out one ventilator entry around ptPosition: the mode 12 pixels up and left,
            // then V with a T 4 pixels lower as a subscript, the tidal volume after them, and the
            // rate one line down. The "##" format rounds to whole numbers and prints nothing for
            // zero, so a zero VT appears as ":ml".
            Brush br = Brushes.Black;
            var x = ptPosition.X;
            var y = ptPosition.Y;
            g.DrawString(string.Format("  {0}\n", p_strParamt), fntDraw, br, x - 12, y - 12);

            g.DrawString("V", fntDraw, br, x, y);
            x += 6;
            g.DrawString("T", fntDraw, br, x, y + 4);
            x += 6;
            g.DrawString(string.Format(":{0}ml", dmlVT.ToString("##")), fntDraw, br, x, y);
            g.DrawString(string.Format("f:{0}bpm", dmlf.ToString("##")), fntDraw, br, x - 12, y + 12);
        }

        /// <summary>
        /// 判断是否显示RR
        /// </summary>
        /// <param name="objRR"></param>
        /// <returns></returns>
        private bool m_blnRRVisible(clsParamValueInfo objRR)
        {
            if (m_lstAerate == null || m_lstAerate.Count <= 0)
            {
                return true;
            }
            // Sorting reorders m_lstAerate in place, ascending by operate date, on every call; the
            // scan then runs from the latest record backwards.
            m_lstAerate.Sort(clsAerateSorter.Sorter);
            for (int i = m_lstAerate.Count - 1; i >= 0; i--)
            {
                clsAnaCollectionAerateParam objValue = m_lstAerate[i];
                if (objValue == null)
                {
                    continue;
                }

                // An end date that prints as 1900-1-1 or equals MinValue counts as open-ended; the
                // first such record met that started before the value decides, hiding the value
                // when the set rate F is above 0.
                if (objValue.m_dtpEndDate.ToString("yyyy-M-d") == "1900-1-1" || objValue.m_dtpEndDate == DateTime.MinValue)
                {
                    if (objValue.m_dtOperateDate < objRR.m_dtmOperateTime)
                    {
                        if (objValue.m_dmlF > 0)
                        {
                            return false;
                        }
                        return true;
                    }
                }
                else
                {
                    // A closed record that contains the value time decides the same way; e.g. a
                    // 10:00 to 11:00 record with F 12 hides a value at 10:30.
                    if (objValue.m_dtOperateDate < objRR.m_dtmOperateTime
                        && objValue.m_dtpEndDate > objRR.m_dtmOperateTime)
                    {
                        if (objValue.m_dmlF > 0)
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (i != 0 && m_lstAerate[i - 1].m_dtpEndDate < objRR.m_dtmOperateTime && objValue.m_dtOperateDate < objRR.m_dtmOperateTime)
                    {
                        // 如果有开始时间和结束时间，则要检查是否在中间
                        return true;
                    }
                    else
                    {
                        // When the earlier neighbour ended before the value and this record
                        // started before it, the value falls between records and is shown;
                        // otherwise the scan moves on to the earlier record, and if none decides,
                        // the value is shown.
                        continue;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 设置Aerate分钟数
        /// </summary>
        /// <param name="objAerate"></param>
        private void m_mthSetAerateMinutes(ref clsAnaCollectionAerateParam objAerate)
        {
            // Both dates are formatted to the minute and parsed back, which drops seconds before
            // subtraction; e.g. 08:30:45 against a grid start of 08:00:10 gives 30 minutes, and a
            // record before the grid start gives a negative count.
            TimeSpan objTemp = DateTime.Parse(objAerate.m_dtOperateDate.ToString("yyyy-MM-dd HH:mm"))
                - DateTime.Parse(m_objGrid.m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objAerate.m_IntMinutes = (Int32)objTemp.TotalMinutes;
        }

        /// <summary>
        /// 获取参数高度
        /// </summary>
        /// <param name="objTypeInfo"></param>
        /// <param name="fltValue"></param>
        /// <param name="fltCellHeight"></param>
        /// <returns></returns>
        private float m_fltGetParamHeight(clsParamTypeInfo objTypeInfo, float fltValue, float fltCellHeight)
        {
            float FltParamHeight = 0;
            // Height is measured down from the top: values at or above the maximum sit at 0, and
            // values at or below the minimum sit at the full grid height.
            if (fltValue >= objTypeInfo.m_fltMaxValue)
            {// 比最大值还大
                FltParamHeight = 0;
            }
            else if (fltValue <= objTypeInfo.m_fltMinValue)
            {
                FltParamHeight = m_objGrid.m_IntGridRowsCount * fltCellHeight;
            }
            else
            {
                // Values in range count grids below the maximum, plus the top-grid offset; e.g.
                // max 200, value 120, 20 per grid, top grid 1 and cell height 10 give (4 + 1 - 1)
                // * 10 = 40.
                FltParamHeight = (objTypeInfo.m_fltMaxValue - fltValue) / objTypeInfo.m_fltValuePerGrid + objTypeInfo.m_intTopGrid - 1;
                FltParamHeight *= fltCellHeight;
            }

            return FltParamHeight;
        }

        /// <summary>
        /// Returns pixel nudges for the connecting-line ends of known symbol texts, matched
        /// exactly; the full-width and ASCII X differ, and any other text gets zero offsets.
        /// </summary>
        private void m_mthGetParamOffset(String strSymbol, out SizeF szLeft, out SizeF szRight)
        {
            if (strSymbol == "●")
            {
                szLeft = new SizeF(2, 3);
                szRight = new SizeF(6, 3);
            }
            else if (strSymbol == "∨")
            {
                szLeft = new SizeF(7, 8);
                szRight = new SizeF(7, 8);
            }
            else if (strSymbol == "∧")
            {
                szLeft = new SizeF(7, 2);
                szRight = new SizeF(7, 2);
            }
            else if (strSymbol == "Ｘ")
            {
                szLeft = new SizeF(6, 5);
                szRight = new SizeF(6, 5);
            }
            else if (strSymbol == "〇")
            {
                szLeft = new SizeF(3, 5);
                szRight = new SizeF(10, 5);
            }
            else if (strSymbol == "X")
            {
                szLeft = new SizeF(4, 5);
                szRight = new SizeF(4, 5);
            }
            else if (strSymbol == "CVP")
            {
                szLeft = new SizeF(9, 5);
                szRight = new SizeF(9, 5);
            }
            else if (strSymbol == "★")
            {
                szLeft = new SizeF(2, 3);
                szRight = new SizeF(6, 3);
            }
            else
            {
                szLeft = new SizeF(0, 0);
                szRight = new SizeF(0, 0);
            }
        }
        #endregion
    }

    /// <summary>
    /// 呼吸机参数排序类
    /// </summary>
    public class clsAerateSorter : IComparer<clsAnaCollectionAerateParam>
    {
        static clsAerateSorter s_objSorter;

        public static clsAerateSorter Sorter
        {
            get
            {
                if (s_objSorter == null)
                {
                    s_objSorter = new clsAerateSorter();
                }

                return s_objSorter;
            }
        }

        #region IComparer<clsAnaCollectionAerateParam> Members

        /// <summary>
        /// Null records sort first and the rest ascend by operate date; equal dates compare as 0,
        /// and List.Sort does not keep their original order.
        /// </summary>
        public int Compare(clsAnaCollectionAerateParam x, clsAnaCollectionAerateParam y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }

            if (x.m_dtOperateDate < y.m_dtOperateDate)
            {
                return -1;
            }
            if (x.m_dtOperateDate == y.m_dtOperateDate)
            {
                return 0;
            }
            return (1);
        }

        #endregion
    }
}
