/*
 * Draws the vital-sign curve section of a printed trend page onto a Graphics surface.
 * m_mthSetPrintData must run before m_mthPrint, because it copies the typed parameter and
 * ventilation lists out of m_objDetail and fixes the ventilation label rectangle. m_mthPrint plots
 * each parameter except SpO2 and CVP as symbols joined by lines. It places points with
 * m_fltGetParamHeight and attaches line ends to glyphs with m_mthGetParamOffset. It then draws
 * ventilation settings through DrawAerate and finally prints CVP and SpO2 values as numbers in two
 * rows below the grid, hiding respiration points whenever m_blnRRVisible reports an active
 * ventilation setting with a rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using jalmeDor.Ana.ValueObject;


namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>打印生命体征曲线--生理纵坐标部分
    /// </summary>
    public class clsVitalSignsPrinter_sb : clsSubContentPrinter
    {
        /// <summary>
        /// Minimum horizontal gap in pixels between two printed CVP or SpO2 numbers; a value whose
        /// X lies closer than this to the last printed one of the same kind is skipped.
        /// </summary>
        private const int c_intMinOffsetSize = 9;
        /// <summary>SPO2的编码
        /// </summary>
        private const string c_strSpO2 = "SpO2";
        /// <summary>通气参数的矩形区域
        /// </summary>
        private RectangleF m_rectAerate;
        /// <summary>打印参数列表
        /// </summary>
        private List<clsParamTypeInfo> m_lstParam = new List<clsParamTypeInfo>();
        /// <summary>打印通气参数列表
        /// </summary>
        private List<clsAnaCollectionAerateParam> m_lstAerate = new List<clsAnaCollectionAerateParam>();

        /// <summary>参数符号大小
        /// </summary>
        private int m_intParamValueSymbolSize = 4;

        /// <summary>曲线显示模式
        /// </summary>
        private enmDisplayMode m_enmDisplayMode = enmDisplayMode.Mix;

        #region 构造方法
        /// <summary>重载构造方法
        /// </summary>
        public clsVitalSignsPrinter_sb()
        {
            // Only the dash style of the inherited sub-line pen is changed here; its other
            // settings stay as the base class set them.
            m_penSubLine.DashStyle = DashStyle.Dot;
        }
        #endregion 构造方法
        #region 实现基类方法

        /// <summary>重写基类方法
        /// </summary>
        /// <param name="p_lstContent">Content对象，对于生命体征该参数为null</param>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            //do nothing
        }

        /// <summary>打印准备，由主打印类调用，在特定打印类中实现
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // Cleared first so that repeated preparation calls do not append duplicates.
            m_lstParam.Clear();
            // The Y of the label sits 4.5 grid rows above the bottom of the grid; for example,
            // with 20 rows of size 10 it is time height + first line height + 155. Only X and Y of
            // this rectangle are read later in this class.
            m_rectAerate = new Rectangle(5, m_objGrid.m_intTimeHeight + m_objGrid.intFirstLineHeight +
                (int)(m_objGrid.m_intGridSize * (m_objGrid.m_IntGridRowsCount - 4.5f)), m_objGrid.m_intDescWidth / 2, 15);

            // Only entries that really are clsParamTypeInfo are kept; other object types in the
            // detail list are dropped without notice.
            foreach (object item in m_objDetail.m_lstParam)
            {
                if (item is clsParamTypeInfo)
                {
                    m_lstParam.Add(item as clsParamTypeInfo);
                }
            }
            // The ventilation list is rebuilt the same way, keeping only
            // clsAnaCollectionAerateParam entries.
            m_lstAerate.Clear();
            foreach (object item in m_objDetail.m_lstAerate)
            {
                if (item is clsAnaCollectionAerateParam)
                {
                    m_lstAerate.Add(item as clsAnaCollectionAerateParam);
                }
            }
        }

        /// <summary>实际打印方法用来打印生命体征的打印内容
        /// </summary>
        /// <param name="g">获得当前绘图的环境</param>
        /// <param name="intPageIndex">页ID默认是0,一页上有多个floowplan时，通过设置不同的intPageIndex值打印不同的floowplan</param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            #region  打印floorplan
            //纵坐标的起始坐标
            m_IntY = m_objGrid.m_intVitalSignsTop;
            //横坐标的起始坐标
            m_IntX = m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth;

            // Bottom edge of the curve grid, which is the grid height added to its top; the CVP
            // and SpO2 rows are placed relative to it.
            m_intBottom = (int)(m_IntY + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount);
            // The CVP description list on the shared detail object is emptied each time a page is
            // printed.
            m_objDetail.m_lstCVPDesc.Clear();

            // penDraw refers to the same Pen object as m_penValueLine, so recolouring one
            // recolours the other.
            Pen penDraw = m_penValueLine;
            Font fntDraw = m_fntSmall;
            // Each page covers IntShowHours starting at the grid start; for example, with 4 hours,
            // page index 2 spans hours 8 to 12 after the grid start.
            DateTime dtmPageStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmPageEnd = dtmPageStart.AddHours(m_objPrintParam.IntShowHours);

            // Integer minutes per grid column; for example, 4 hours over 24 columns gives 240 / 24
            // = 10, so at most one point is drawn per 10 minutes.
            int intGridInterval = m_objPrintParam.IntShowHours * 60 / m_objGrid.IntGridColumnCount;
            float fltYPos;
            float fltXPos;

            //打印参数
            foreach (clsParamTypeInfo objParam in m_lstParam)
            {
                m_penValueLine.Color = objParam.m_clrSymbol;
                #region 输氧和SPO2，CVP参数不从这里打印
                // The comparison is trimmed and case-insensitive, so "spo2 " and "CVP" are both
                // excluded here and drawn as numbers further below.
                if (objParam.m_strName_eng.Trim().ToLower() != c_strSpO2.ToLower()
                    && objParam.m_strName_eng.Trim().ToLower() != "CVP".ToLower())
                {
                    // The coordinate brush takes the parameter colour when either symbol image is
                    // missing.
                    if (objParam.m_imgBigSymbol == null  || objParam.m_imgSmallSymbol == null)
                    {
                        m_bruCoordinate.Color = objParam.m_clrSymbol;
                    }

                    //前一状态的点坐标
                    PointF pntPrePos = new PointF(0, 0);
                    // Starting at -50 lets a value at minute 0 pass the spacing test below
                    // whenever the grid interval is at most 50 minutes.
                    int intLastTime = -50;
                    //然后打印该参数下的每个值
                    for (int intValueIndex = 0; intValueIndex < objParam.m_arlValueInfo.Count; intValueIndex++)
                    {
                        clsParamValueInfo objValue = objParam.m_arlValueInfo[intValueIndex];

                        if (InTimeArea(objValue.m_dtmParamTime, dtmPageStart, dtmPageEnd))
                        {
                            // Thinning step: a value whose minute offset is less than one grid
                            // interval after the last accepted value is skipped.
                            if (objValue.m_intMinutes - intLastTime < intGridInterval)
                            {
                                continue;
                            }

                            // The spacing marker is updated before the respiration check, so a
                            // hidden respiration value still blocks values that follow within one
                            // interval.
                            intLastTime = (int)objValue.m_intMinutes;
                            if (objParam.m_strName_eng.Trim().ToLower() == "resp" && !m_blnRRVisible(objValue))
                            {
                                // Resetting the previous point stops a connecting line from being
                                // drawn across a hidden respiration value.
                                pntPrePos = new PointF(0, 0);
                                continue;
                            }


                            SizeF szLeft;
                            SizeF szRight;
                            // Per-symbol offsets that move line ends from the text origin onto the
                            // visible glyph; unknown symbols get zero offsets.
                            m_mthGetParamOffset(objParam.m_strShortDesc.Trim(), out szLeft, out szRight);

                            penDraw.Color = objParam.m_clrSymbol;
                            m_bruParam.Color = objParam.m_clrSymbol;
                            //如果绘制模式是线或mix,绘制参数点
                            if (m_enmDisplayMode == enmDisplayMode.Line || m_enmDisplayMode == enmDisplayMode.Mix)
                            {
                                #region 如果绘制模式是线或mix模式时,绘制参数点和线
                                // Y grows downward from the grid top according to how far the
                                // value lies below the parameter maximum.
                                fltYPos = m_IntY + m_fltGetParamHeight(objParam, objValue.m_fltValue, m_objGrid.FltCellHeight);
                                // X is the minute offset, shifted by the start-hour spacing,
                                // scaled by cell width per IntInterval minutes, and added to the
                                // grid's left edge and offset.
                                fltXPos = m_IntX + m_objGrid.ptOffset.X +
                                    m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objValue.m_intMinutes + m_IntSpaceBetweenStartHour);
                                Font fntLater = m_fntBig;

                                // Moves the text origin up and left so that the drawn symbol sits
                                // on the computed point and picks a font per value type. For
                                // example, type 4 with symbol size 4 shifts X by -4 and Y by -12,
                                // while types 3 and 13 shift Y by 4 / 2 = 2 because of integer
                                // division.
                                switch (objValue.m_intParamType)
                                {
                                    case 4:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize * 3;
                                        fntLater = m_fntSmall_Bold;
                                        break;
                                    case 5:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fntLater = m_fntSmall_Bold;
                                        break;
                                    case 6:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize / 2;
                                        fntLater = m_fntSmall_Bold;
                                        break;
                                    case 3:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize / 2;
                                        fntLater = m_fntMini;
                                        break;
                                    case 0:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize;
                                        string strShortDesc = objParam.m_strShortDesc.Trim();
                                        // Filled circle and triangle get the mini font, the caret
                                        // symbols get the bold tiny font, and everything else gets
                                        // the tiny font.
                                        if (strShortDesc == "●" || strShortDesc == "▲")
                                        {
                                            fntLater = m_fntMini;
                                        }
                                        else if (strShortDesc == "∧" || strShortDesc == "∨")
                                        {
                                            fntLater = m_fntTiny_Blod;
                                        }
                                        else
                                        {
                                            fntLater = m_fntTiny;
                                        }
                                        break;
                                    case 13:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize/2;
                                        fntLater = m_fntMini;
                                        break;
                                    case 7:
                                        fltXPos -= m_intParamValueSymbolSize;
                                        fltYPos -= m_intParamValueSymbolSize;
                                        fntLater = m_fntTiny;
                                        break;
                                    default:
                                        break;
                                }
                                PointF pntPrintPoint = new PointF(fltXPos, fltYPos);

                                //绘制每条参数的折线的条件是前一状态的点存在
                                if (pntPrePos.X > 0)
                                {
                                    // A line is drawn only once a previous point exists, meaning X
                                    // > 0, so the first visible value of each parameter starts a
                                    // new segment.
                                    g.DrawLine(penDraw, pntPrePos.X + szRight.Width, pntPrePos.Y + szRight.Height,
                                        pntPrintPoint.X + szLeft.Width, pntPrintPoint.Y + szLeft.Height);
                                }
                                // The shifted print point is stored, which is why the offsets from
                                // m_mthGetParamOffset are measured from the text origin.
                                pntPrePos = pntPrintPoint;
                                // Text symbols are drawn at the shifted point. The image branch
                                // computes its own position from the description width and time
                                // height, leaving out the grid origin, the offsets and the type
                                // shifts.
                                if (objParam.m_imgSmallSymbol == null)
                                {
                                    g.DrawString(objParam.m_strShortDesc, fntLater, m_bruParam, pntPrintPoint.X, pntPrintPoint.Y);
                                }
                                else
                                {
                                    g.DrawImage(objParam.m_imgSmallSymbol,
                                    m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize / 2,
                                    m_objGrid.IntTimeHeight + m_fltGetParamHeight(objParam, objValue.m_fltValue, m_objGrid.FltCellHeight) - m_intParamValueSymbolSize / 2,
                                    m_intParamValueSymbolSize, m_intParamValueSymbolSize);
                                }


                                #endregion 如果绘制模式是线或mix模式时,绘制参数点和线
                            }

                        }

                    }
                }
                #endregion 输氧和SPO2，CVP参数不从这里打印

            }

            //打印通气参数
            if (m_lstAerate.Count > 0)
            {
                // The heading text is positioned relative to the grid origin, whereas the
                // rectangle itself is stored without the origin.
                g.DrawString("通气参数", m_fntSmall, Brushes.Black, m_rectAerate.X + m_objGrid.ptOrigin.X, m_rectAerate.Y + m_objGrid.ptOrigin.Y);
                // The shared grid's intYPos is overwritten with the ventilation row Y, and each
                // ventilation entry below is placed on that row.
                m_objGrid.intYPos = (int)m_rectAerate.Y;
                for (int intValueIndex = 0; intValueIndex < m_lstAerate.Count; intValueIndex++)
                {
                    clsAnaCollectionAerateParam aerateInfo = m_lstAerate[intValueIndex];

                    // Fills in the entry's minute offset from the grid start; because the class
                    // instance is passed, the change is visible through the list as well.
                    m_mthSetAerateMinutes(ref aerateInfo);
                    if (InTimeArea(aerateInfo.m_dtOperateDate, dtmPageStart, dtmPageEnd))
                    {
                        // Unlike the curve points, this X leaves out the start-hour spacing and
                        // the grid offset; the offset is added only when drawing.
                        float fltPosX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (aerateInfo.m_IntMinutes);
                        // The computed position is written back onto the ventilation entry.
                        aerateInfo.m_ptPostion = new PointF(fltPosX, m_objGrid.intYPos);
                        string strParamt = "";
                        // The first flag that is set chooses the mode label, checked in the order
                        // Spont, IPPV, SIMV, PCV; if none is set, the label is empty.
                        if (aerateInfo.m_blnSport)
                        {
                            strParamt = "Spont";
                        }
                        else if (aerateInfo.m_blnIPPV)
                        {
                            strParamt = "IPPV";
                        }
                        else if (aerateInfo.m_blnSIMV)
                        {
                            strParamt = "SIMV";
                        }
                        else if (aerateInfo.m_blnPCV)
                        {
                            strParamt = "PCV";
                        }

                        DrawAerate(g,
                            new PointF(m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + fltPosX,
                                m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.intYPos),
                            fntDraw,
                            aerateInfo.m_dmlVT,
                            aerateInfo.m_dmlF,
                            strParamt);

                    }

                }
            }
            #endregion 打印floorplan
            #region 打印输氧,spo2,CVP

            // The CVP row starts 2 pixels below the first continuous-drug row under the grid, and
            // the SpO2 row is one drug row height lower.
            fltYPos = m_intBottom + m_objGrid.m_intEachContinueDrugHeight + 2;
            // These markers are declared outside the loop, so spacing carries across every
            // parameter sharing the same name.
            int intLastSPO2Pos = -50;
            int intLastCVPPos = -50;
            foreach (clsParamTypeInfo obj in m_lstParam)
            {
                clsParamValueInfo objPreValue = null;
                float fltCurXPos = 0;

                if (obj.m_strName_eng.ToLower().Trim() == "cvp")
                {
                    int intNum = 1;
                    for (int i = 0; i < obj.m_arlValueInfo.Count; i++)
                    {
                        objPreValue = obj.m_arlValueInfo[i];
                        if (!InTimeArea(objPreValue.m_dtmParamTime, dtmPageStart, dtmPageEnd))
                            continue;
                        // This matches the curve X formula, minus one symbol size so the number
                        // starts slightly left of the time point.
                        fltCurXPos = m_IntX + m_objGrid.ptOffset.X +
                                   m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objPreValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                        // Example: with the last CVP printed at X 100, a value at 105 is skipped,
                        // while one at 109 or more is printed.
                        if (fltCurXPos - intLastCVPPos < c_intMinOffsetSize)
                        {
                            continue;
                        }
                        intLastCVPPos = (int)fltCurXPos;


                        // The value is printed with the default float formatting and no unit.
                        g.DrawString(objPreValue.m_fltValue.ToString().Trim(), m_fntTiny, Brushes.Black, fltCurXPos, fltYPos);
                        intNum++;
                    }
                }
                else if (obj.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                {
                    for (int i = 0; i < obj.m_arlValueInfo.Count; i++)
                    {
                        objPreValue = obj.m_arlValueInfo[i];
                        if (!InTimeArea(objPreValue.m_dtmParamTime, dtmPageStart, dtmPageEnd))
                            continue;
                        fltCurXPos =
                               m_IntX + m_objGrid.ptOffset.X +
                                   m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objPreValue.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                        // SpO2 uses the same 9-pixel spacing rule, with its own marker.
                        if (fltCurXPos - intLastSPO2Pos < c_intMinOffsetSize)
                        {
                            continue;
                        }
                        intLastSPO2Pos = (int)fltCurXPos;
                        g.DrawString(objPreValue.m_fltValue.ToString().Trim(), m_fntTiny, Brushes.Black, fltCurXPos, fltYPos + m_objGrid.m_intEachContinueDrugHeight);
                    }
                }
            }




            #endregion 打印输氧,spo2,CVP
        }

        /// <summary>绘制呼吸机参数
        /// </summary>
        /// <param name="g">打印设备</param>
        /// <param name="ptPosition">绘制位置</param>
        /// <param name="fntDraw">绘制字体</param>
        /// <param name="dmlVT">参数VT</param>
        /// <param name="dmlf">参数f</param>
        private void DrawAerate(Graphics g, PointF ptPosition, Font fntDraw, decimal dmlVT, decimal dmlf, string p_strParamt)
        {
            // The text block is laid out around ptPosition: the mode label 12 up and 12 left, then
            // "V" with a lowered "T" as a subscript, the tidal volume in ml, and the rate in bpm
            // on the line below.
            Brush brushDraw = Brushes.Black;
            float fltX = ptPosition.X;
            float fltY = ptPosition.Y;
            g.DrawString("  " + p_strParamt + "\n", fntDraw, brushDraw, fltX - 12, fltY - 12);
            g.DrawString("V", fntDraw, brushDraw, fltX, fltY);
            // Each glyph step is 6 pixels; "T" is drawn 4 pixels lower to look like a subscript.
            fltX = fltX + 6;
            g.DrawString("T", fntDraw, brushDraw, fltX, fltY + 4);
            fltX = fltX + 6;
            g.DrawString(":" + dmlVT.ToString() + "ml", fntDraw, brushDraw, fltX, fltY);
            // fltX has advanced by 12, so subtracting 12 aligns the rate line with the starting X.
            g.DrawString("f:" + dmlf.ToString() + "bpm", fntDraw, brushDraw, fltX - 12, fltY + 12);
        }

        /// <summary>判断RR是否可见
        ///当ppv or mv不为0时，该处呼吸参数不可见
        /// </summary>
        /// <param name="objRR">RR</param> 
        /// <returns>true,可见;false不可见</returns>
        private bool m_blnRRVisible(clsParamValueInfo objRR)
        {
            // With no ventilation entries, respiration values are always shown.
            if (m_lstAerate == null || m_lstAerate.Count <= 0)
            {
                return true;
            }

            // The shared list is sorted in place, so later ventilation drawing in m_mthPrint also
            // sees this order.
            m_lstAerate.Sort(clsAerateSorter.Sorter);
            // The scan runs from the last sorted entry backwards, and the first entry that matches
            // a rule below decides the result.
            for (int i = m_lstAerate.Count - 1; i >= 0; i--)
            {
                clsAnaCollectionAerateParam objCurrent = m_lstAerate[i];
                if (objCurrent == null)
                {
                    continue;
                }

                #region
                //如果无校对时间,则检查当前时间的ppv与前一个呼吸参数的ppv，若当前时间呼吸参数< 当前时间且当前时间实测模式下的ppv与当     前时间的时间相同，则代表当前时间在实测模式下，需要打印SettingRR
                //同时可能存在的情况是，两个不同的实测模式之间，相差的时间超过2分钟，此时，后一实测模式的呼吸参数时间> 当前时间，所以也打     印spontRR
                if (objCurrent.m_dtpEndDate.ToString("yyyy-M-d") == "1900-1-1" || objCurrent.m_dtpEndDate == DateTime.MinValue)
                {
                    // An entry with no end date (year 1900 or MinValue) counts as open-ended. If
                    // it started before the respiration time, a rate F above 0 hides the value and
                    // F of 0 shows it.
                    if (objCurrent.m_dtOperateDate < objRR.m_dtmOperateTime)
                    {
                        if (objCurrent.m_dmlF > 0)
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
                {//如果存在校对时间情况
                    // An entry with an end date decides only if the respiration time lies strictly
                    // between its start and end, again hiding the value when F > 0.
                    if (objCurrent.m_dtOperateDate < objRR.m_dtmOperateTime && objCurrent.m_dtpEndDate > objRR.m_dtmOperateTime)
                    {
                        if (objCurrent.m_dmlF > 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else  //处理两个不同的实测模式之间，相差的时间超过2分钟，此时，后一实测模式的呼吸参数时间> 当前时间，所以也打印     spontRR
                    {
                        // Otherwise the value is shown when the previous entry in sorted order
                        // ended before the respiration time and this entry started before it.
                        if (i != 0)
                        {
                            ////前一个实测模式的校对时间小于RR的时间
                            if (m_lstAerate[i - 1].m_dtpEndDate < objRR.m_dtmOperateTime && objCurrent.m_dtOperateDate < objRR.m_dtmOperateTime)
                            {
                                return true;
                            }
                        }
                    }
                }
                #endregion


            }
            // If no entry matched, the respiration value is shown.
            return true;

        }

        /// <summary>计出分钟，与时间GRID左边相差的分钟
        /// </summary>
        /// <param name="objAerate">呼吸参数对象</param>
        private void m_mthSetAerateMinutes(ref clsAnaCollectionAerateParam objAerate)
        {
            // Both times are cut to whole minutes by formatting and re-parsing, so seconds are
            // dropped. For example, grid start 08:00:45 and operation 08:15:10 give 15 minutes,
            // and a time before the grid start gives a negative count.
            System.TimeSpan objSpan = DateTime.Parse((objAerate.m_dtOperateDate).ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_objGrid.m_dtmGridStart.ToString("yyyy-MM-dd HH:mm"));
            objAerate.m_IntMinutes = (int)(objSpan.TotalMinutes);
        }

        /// <summary>获取曲线点的高度
        /// </summary>
        /// <param name="objTypeInfo">参数类型信息对象</param>
        /// <param name="fltValue">参数值</param>
        /// <param name="fltCellHeight">单格高度</param>
        /// <returns>参数高度</returns>
        private float m_fltGetParamHeight(clsParamTypeInfo objTypeInfo, float fltValue, float fltCellHeight)
        {
            // Result is the distance down from the grid top, so larger values produce smaller
            // heights.
            float fltHeight = 0.0f;

            //过滤大于等于最大值的值
            if (fltValue >= objTypeInfo.m_fltMaxValue)
            {
                // A value at or above the maximum is pinned to the top of the grid.
                fltHeight = 0;
            }
            //过滤小于等于最小值的值
            else if (fltValue <= objTypeInfo.m_fltMinValue)
            {
                // A value at or below the minimum is pinned to the bottom of the grid, which is
                // the full row count times the cell height.
                fltHeight = m_objGrid.m_IntGridRowsCount * fltCellHeight;
            }
            else
            {
                // Example: with max 200, value 120, 20 per grid row, top grid 1 and cell height
                // 10, the result is (80 / 20 + 0) * 10 = 40.
                fltHeight = ((objTypeInfo.m_fltMaxValue - fltValue) / objTypeInfo.m_fltValuePerGrid + objTypeInfo.m_intTopGrid - 1) * fltCellHeight;
            }

            return fltHeight;
        }

        /// <summary>获取参数符号的偏移量
        /// </summary>
        /// <param name="strSymbol">符号</param>
        /// <param name="szLeft">左侧偏移量</param>
        /// <param name="szRight">右侧偏移量</param>
        private void m_mthGetParamOffset(string strSymbol, out SizeF szLeft, out SizeF szRight)
        {
            // Left and right sizes are added to the current and previous point, so one symbol can
            // start and end lines at different spots; for example, "●" and "★" take lines in at
            // (2,3) and out at (6,3).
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
                // The full-width "Ｘ" and the ASCII "X" are different strings and get different
                // offsets.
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
                // Any other symbol joins lines at its text origin, with no offset.
                szLeft = new SizeF(0, 0);
                szRight = new SizeF(0, 0);
            }
        }
        #endregion 实现基类方法
    }
}
