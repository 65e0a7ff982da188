/*
 * Paints a time-based record chart onto a Graphics surface in one pass. The grid method works down
 * the control in fixed bands: a 22-pixel time header, the SpO2 band, the parameter grid rows, an
 * operation band, continuous-drug rows, then single-drug, supply-liquid and recycle bands, and it
 * returns the running heights through its out parameters. Positions come from shared fields of the
 * partial class (grid size, row counts, band heights, grid start time) and from the emergency time
 * list when that mode is on. For each continuous drug, the paint method first builds point objects
 * (dose, stop and end points), then draws the connecting lines and the quantity labels. Building
 * the points can parse and cache each record's XML in m_objTag, and the labels later read that
 * cached tag. The other two methods grow the control's height and forward parameter registration
 * to another overload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Ana.ValueObject;
using System.Collections;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {

        /// <summary>
        /// Draws the whole static background and returns two heights. The code uses both
        /// m_intGridSize/m_IntGridSize and m_intGridRowsCount/m_IntGridRowsCount, so band offsets
        /// agree only when each pair holds the same value. The out value m_intCurrentYHeight ends
        /// at the bottom of the recycle band, and intHeightDataArea is the total data height.
        /// </summary>
        private void m_mthPaintGrid(Graphics g, out int m_intCurrentYHeight, out int intHeightDataArea)
        {
            //as表示Area section
            int as1 = 0;
            // as1 and as2 are reused below as running x/y coordinates for different bands, so each
            // region resets as1 before use.
            int as2 = 0;

            //清除参数显示区域背景
            if (m_intParamsZoneFlag > 0)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    0, 22, m_intDescWidth, m_intFirstLineHeight + (m_intGridRowsCount * m_intGridSize));
            //清除持续给药标题区域背景
            if (m_intContinueDrugTitleAreaFlag > 0)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    0, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height,
                        m_intLeftDescWidth, m_IntAllContinueDrugsHeight);
            //清除操作区域背景
            if (m_intOperationAreaFlag > 0)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    0, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount),
                        m_intWidth, m_intSpO2Height);
            //清除持续给药显示区域背景
            if (m_intContinueDrugContentAreaFlag > -1)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    m_intLeftDescWidth,
                        22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height + (m_intEachContinueDrugHeight * m_intContinueDrugContentAreaFlag),
                        m_intWidth - m_intLeftDescWidth, m_intEachContinueDrugHeight);
            //清除单次给药区域背景
            if (m_intSingleDrugTitleAreaFlag > 0)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    0, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height + m_IntAllContinueDrugsHeight,
                    m_intWidth, m_intSingleDrugHeight);


            //清除补液区域背景
            if (m_intSupplyLiquidAreaFlag > 0)
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    0, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight,
                    m_intWidth, m_intSupplyLiquidHeight);


            // Clears the rubber-band rectangle of a drag. The top-left corner is the smaller
            // coordinate on each axis, so the drag works in any direction: down (100,50) and
            // current (60,80) give corner (60,50) and size 40x30.
            if (m_intDragMoveOverFlag > 0)
            {
                Point point = new Point(m_pntDownPoint.X, m_pntDownPoint.Y);

                if (m_pntCurrentPoint.X < m_pntDownPoint.X)
                {
                    point.X = m_pntCurrentPoint.X;
                }

                if (m_pntCurrentPoint.Y < m_pntDownPoint.Y)
                {
                    point.Y = m_pntCurrentPoint.Y;
                }
                //清除curtrent区域背景
                g.FillRectangle(new SolidBrush(SystemColors.Control),
                    new Rectangle((point), new Size(Math.Abs(m_pntCurrentPoint.X - m_pntDownPoint.X), Math.Abs(m_pntCurrentPoint.Y - m_pntDownPoint.Y))));
            }


            //控制顺序不可打乱




            m_intCurrentYHeight = 0;
            //生理参数 高度是从0开始
            as1 = 0;
            // Sum of every band height plus the 22-pixel header; all full-height vertical lines
            // below run down to this value.
            intHeightDataArea = 22 + m_intFirstLineHeight + (m_IntGridSize * m_intGridRowsCount) + m_intSpO2Height + m_IntAllContinueDrugsHeight +
                    m_intSingleDrugHeight + m_intSupplyLiquidHeight + m_intRecycleOutBodyHeight;

            // The top border, then a horizontal line under the operation band that separates the
            // chart from the drug rows.
            g.DrawLine(m_penControlBorder, 0, 0, m_intWidth, 0);
            g.DrawLine(m_penControlBorder, 0, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height,
                m_intWidth, 22 + m_intFirstLineHeight + (m_intGridSize * m_IntGridRowsCount) + m_intSpO2Height);

            // Left and right borders; the right one sits at m_intWidth - 1 so that it falls inside
            // the drawable area.
            g.DrawLine(m_penControlBorder, 0, 0, 0, intHeightDataArea);
            g.DrawLine(m_penControlBorder, m_intWidth - 1, 0, m_intWidth - 1, intHeightDataArea);


            #region 时间轴 画分割区间



            // Vertical extent of the parameter grid rows; sub lines stop at intGridYBottom while
            // main lines run to the data-area bottom.
            int intGridYTop = 22 + m_intFirstLineHeight;
            int intGridYBottom = 22 + m_intFirstLineHeight + (m_IntGridRowsCount) * m_IntGridSize;

            // The enum value is used as the number of minutes per column, as the AddMinutes calls
            // below show.
            int intInterval = (int)(m_enmInterval);
            for (int i = 1; i <= m_intGridCount; i++)
            {
                int intXPos = m_intDescWidth + (i * m_IntGridSize);

                // A column boundary that falls on a whole hour gets a full-height main line. With
                // a 5-minute interval, i = 12 gives 60 minutes and takes this branch, while i = 5
                // gives 25 and gets a sub line limited to the grid rows.
                if ((i * intInterval) % 60 == 0)
                {
                    g.DrawLine(m_penMainLine, intXPos, intGridYTop, intXPos, intHeightDataArea);
                }
                else
                {
                    g.DrawLine(m_penSubLine, intXPos, intGridYTop, intXPos, intGridYBottom);
                }

                bool isMain = false;
                bool blnIsPaint = false;
                // Chooses how often a time label is printed. For one-minute it is every 15
                // minutes; for three, five and ten minutes every 30; for fifteen every 60; for
                // thirty every 120. Only the first four cases also force a main line. Example:
                // three minutes, i = 10 gives 30, so a label is printed and a main line is drawn.
                switch (m_enmInterval)
                {
                    case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                        if ((i * intInterval) % (15) == 0)
                        {
                            isMain = true;
                            blnIsPaint = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                        if ((i * intInterval) % (30) == 0)
                        {
                            isMain = true;
                            blnIsPaint = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                        if ((i * intInterval) % (30) == 0)
                        {
                            isMain = true;
                            blnIsPaint = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                        if ((i * intInterval) % (30) == 0)
                        {
                            isMain = true;
                            blnIsPaint = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                        if ((i * intInterval) % (60) == 0)
                        {
                            blnIsPaint = true;
                        }
                        break;
                    case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                        if ((i * intInterval) % (120) == 0)
                        {
                            blnIsPaint = true;
                        }
                        break;
                }

                // Redraws the boundary in the main pen even when it is not on a whole hour, so
                // half-hour or quarter-hour labels get a strong line.
                if (isMain)
                {
                    g.DrawLine(m_penMainLine, intXPos, intGridYTop, intXPos, intHeightDataArea);
                }

                // Labels are shifted left by c_intQuarter and sit at y 4 inside the header.
                if (blnIsPaint)
                {
                    // Normal mode computes label times from m_dtmGridStart. Emergency mode reads
                    // m_objGridtimelist by column index, so the list needs an entry for every i
                    // being labelled.
                    if (!blnIsEmergency)
                    {
                        g.DrawString(m_dtmGridStart.AddMinutes(i * intInterval).ToString("HH:mm"), m_fntBig,
                              m_bruStringRed, intXPos - c_intQuarter, 4);
                    }
                    else
                    {
                        g.DrawString(m_objGridtimelist[i].ToString("HH:mm"), m_fntBig,
                            m_bruStringRed, intXPos - c_intQuarter, 4);
                    }
                }
                // In emergency mode the current-time line is drawn only while the clock lies
                // inside the listed times. It goes in column i when list[i] <= now < list[i+1], at
                // the x given by the grid index of the current time. This reads list[i+1], so the
                // list needs one more entry than the column being tested.
                if (blnIsEmergency)
                {
                    if (DateTime.Now > m_objGridtimelist[m_objGridtimelist.Count - 1])
                    {
                        //不存在currenttime
                    }
                    else if (m_objGridtimelist[i] <= DateTime.Now && m_objGridtimelist[i + 1] > DateTime.Now)
                    {
                        float newx = m_intDescWidth + m_intGridSize * m_intGetGridIndex(DateTime.Now);
                        g.DrawLine(m_penCurrTime, newx, intGridYTop, newx, intHeightDataArea);
                    }
                }
                else
                {
              
                    // Normal mode compares times as numbers. A minute-precision time is formatted
                    // as yyyy:MM:dd:HH:mm, the colons are removed, and the result is parsed as a
                    // 12-digit long whose numeric order matches time order. m_lngCurrTime is
                    // compared in that same form.
                    if (long.Parse(m_dtmGridStart.AddMinutes(i * intInterval).ToString("yyyy:MM:dd:HH:mm").Replace(":", "")) <= m_lngCurrTime)
                    {
                        #region 画时间线
                        // The current time lies in the span that starts at column boundary i when
                        // it is at or after start+i*interval and before start+(i+1)*interval. Only
                        // that one boundary draws the current-time line.
                        if (m_lngCurrTime < long.Parse(m_dtmGridStart.AddMinutes((i + 1) * intInterval).ToString("yyyy:MM:dd:HH:mm").Replace(":", "")))
                        {
                            // One-minute draws the line on the boundary itself. The other
                            // intervals shift it right by m_IntGridSize divided by the case's
                            // divisor, using integer division: a grid size of 15 shifts 5 pixels
                            // for three minutes and 0 pixels for thirty minutes.
                            switch (m_enmInterval)
                            {
                                case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                                    g.DrawLine(m_penCurrTime, intXPos, intGridYTop, intXPos, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                                    g.DrawLine(m_penCurrTime, intXPos + m_IntGridSize / 3, intGridYTop, intXPos + m_IntGridSize / 3, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                                    g.DrawLine(m_penCurrTime, intXPos + m_IntGridSize / 5, intGridYTop, intXPos + m_IntGridSize / 5, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                                    g.DrawLine(m_penCurrTime, intXPos + m_IntGridSize / 10, intGridYTop, intXPos + m_IntGridSize / 10, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                                    g.DrawLine(m_penCurrTime, intXPos + m_IntGridSize / 15, intGridYTop, intXPos + m_IntGridSize / 15, intHeightDataArea);
                                    break;
                                case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                                    g.DrawLine(m_penCurrTime, intXPos + m_IntGridSize / 30, intGridYTop, intXPos + m_IntGridSize / 30, intHeightDataArea);
                                    break;
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                        #endregion
                    }
                }
            }
            // Full-height main line at the boundary between the description column and the grid.
            g.DrawLine(m_penMainLine, m_intDescWidth, 0, m_intDescWidth, intHeightDataArea);
            //刻度区域的最后一根纵线

            //小时之间的间距
            if ((int)m_enmInterval < (int)ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes)
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntBig, m_bruStringRed,
                  m_intDescWidth - C_INT_WIDTH_OFFSET, 4);
            }
            else if ((int)m_enmInterval >= (int)ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes &&
                  (int)m_enmInterval < (int)ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes)
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntSmall, m_bruStringRed,
                  m_intDescWidth - C_INT_WIDTH_OFFSET, 4);

            }
            else //刻度为15分钟及以上时
            {
                g.DrawString(m_strGetStarHourString(m_dtmGridStart), m_fntTiny, m_bruStringRed, m_intDescWidth - C_INT_WIDTH_OFFSET, 4);

            }

            #endregion




            #region 生理参数

            #region 参数区域标题
            // Bottom of the 22-pixel time header, plus the header caption at the top-left.
            g.DrawLine(m_penMainLine, 0, 22, m_intWidth, 22);
            g.DrawString(c_strTimeDesc, m_fntBig, m_bruStringBlack, 0, 4);
            #endregion

            #region 参数区域标尺

            // The SpO2 band starts at the header bottom. Its top, middle and bottom lines carry
            // the scale 100, 90 and 80 at the right edge, with each label raised 5 pixels so it is
            // centred on its line.
            as1 = 22;
            //中线
            g.DrawLine(m_penSubLine, m_intDescWidth, as1 + (m_intFirstLineHeight / 2), m_intWidth, as1 + (m_intFirstLineHeight / 2));
            //底线
            g.DrawLine(m_penMainLine, m_intDescWidth, as1 + m_intFirstLineHeight, m_intWidth, as1 + m_intFirstLineHeight);

            //刻度值
            g.DrawString("100", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, as1 - 5);
            g.DrawString(" 90", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, as1 + (m_intFirstLineHeight / 2) - 5);
            g.DrawString(" 80", m_fntSmall, Brushes.Black, m_intWidth - C_INT_WIDTH_OFFSET, as1 + m_intFirstLineHeight - 5);


            // The "2" is drawn 20 pixels right and 5 pixels lower than "SpO" so that it reads as a
            // subscript.
            g.DrawString("SpO", m_fntSmall, Brushes.Black, 80, as1 + 8);
            g.DrawString("2", m_fntSmall, Brushes.Black, 100, as1 + 13);
            #endregion


            #region 生理参数值曲线

            // Only the parameter whose English name, trimmed and lower-cased, equals c_strSpO2 is
            // plotted in this band.
            foreach (jalmeDor.Ana.ValueObject.clsParamTypeInfo ParamType in _m_hasParams.Values)
            {
                //画SpO2曲线
                if (ParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                {
                    PointF SpPrePoint = new PointF(0, 0);
                    // A thin dotted pen joins consecutive SpO2 points; each value also gets a 3x3
                    // dot centred on its position.
                    Pen SpPen = new Pen(Color.Black, 0.5F);
                    SpPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    for (int i = 0; i < ParamType.m_arlValueInfo.Count; i++)
                    {
                        jalmeDor.Ana.ValueObject.clsParamValueInfo ValueParam = (jalmeDor.Ana.ValueObject.clsParamValueInfo)ParamType.m_arlValueInfo[i];
                        float value = ValueParam.m_fltValue;
                        // Values are clamped to just above 80 and at most 100, so every point
                        // stays inside the band. Y maps 100 to the top and 80 to the bottom: with
                        // band top 22 and height 40, a value of 95 gives 22 + 40*5/20 = 32.
                        if (value > 100)
                        {
                            value = 100;
                        }
                        if (value <= 80) value = 81;
                        float YPos = as1 + (m_intFirstLineHeight * (100f - value)) / 20f;


                        //针对参数的时间的修改
                        float XPos;
                        // Emergency mode places a value at the grid index of its timestamp. Normal
                        // mode uses pixels per minute times the value's minute offset plus
                        // m_IntSpaceBetweenStartHour.
                        if (blnIsEmergency)
                        {

                            XPos = m_intDescWidth + m_intGridSize * m_intGetGridIndex(ValueParam.m_dtmParamTime);
                        }
                        else
                        {
                        
                            XPos = m_intDescWidth + m_fltGridSizePerMinute * (ValueParam.m_intMinutes + m_IntSpaceBetweenStartHour);
                        }
                        g.FillEllipse(Brushes.Black, XPos - 1f, YPos - 1f, 3f, 3f);
                       
                        // An x of 0 marks "no previous point", so the first value gets a dot but
                        // no connecting line.
                        if (SpPrePoint.X != 0f)
                        {
                            g.DrawLine(SpPen, SpPrePoint, new PointF(XPos, YPos));
                        }
                        SpPrePoint = new PointF(XPos, YPos);
                    }
                    //画体温 血压 心率标题
                }
            }

            // x positions of the temperature, blood-pressure and heart-rate scale columns,
            // measured back from the grid's left edge; the captions sit 15 pixels under the SpO2
            // band.
            as2 = (m_intDescWidth - 60);
            int as3 = (m_intDescWidth - 50);
            int as4 = (m_intDescWidth - 26);
            g.DrawString("体温", m_fntSmall, m_bruStringBlack, as2 - 15, 22 + m_intFirstLineHeight + 15);
            g.DrawString("血压", m_fntSmall, m_bruStringBlack, as3, 22 + m_intFirstLineHeight + 15);
            g.DrawString("心率", m_fntSmall, m_bruStringBlack, as4, 22 + m_intFirstLineHeight + 15);


            // The scale counters start one step above the first printed label. Each even row
            // decrements them after its optional label, so row 2 prints nothing and leaves 40/180,
            // row 4 prints 40 and 180, and row 6 prints 39 and 170. Labels are skipped on row 2
            // and on the last row, and PadLeft right-aligns values to three characters.
            int as5 = 41;
            int as6 = 190;
            //参数刻度
            for (int i = 1; i <= m_intGridRowsCount; i++)
            {
                as1 = 22 + m_intFirstLineHeight + (m_intGridSize * i);

                // Even rows get a main line and odd rows a sub line, so main lines mark every
                // second grid row.
                if (i % 2 == 0)
                {
                    if (i >= 4 && i < m_intGridRowsCount)
                    {
                        g.DrawString(as5.ToString(), m_fntSmall, m_bruStringBlack,
                           as2 - 8, as1 - 4);
                        g.DrawString(as6.ToString().PadLeft(3, ' '), m_fntSmall, m_bruStringBlack,
                            as3, as1 - 4);
                        g.DrawString(as6.ToString().PadLeft(3, ' '), m_fntSmall, m_bruStringBlack,
                            as4, as1 - 4);
                    }


                    as5--;
                    as6 -= 10;

                    g.DrawLine(m_penMainLine, m_intDescWidth, as1, m_intWidth, as1);
                }
                else
                {
                    g.DrawLine(m_penSubLine, m_intDescWidth, as1, m_intWidth, as1);
                }
            }
            #endregion


            // Parameter legend rows start at y 72 and move down C_INT_WIDTH_OFFSET for each listed
            // parameter.
            as1 = 72;
            //参数列表区域
            foreach (jalmeDor.Ana.ValueObject.clsParamTypeInfo ParamType in _m_hasParams.Values)
            {
                // SpO2 and CVP are left out of the legend, as is any parameter whose ID is not in
                // DisplayedParamID.
                if (ParamType.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower() ||
                    ParamType.m_strName_eng.Trim().ToLower() == "CVP".ToLower() ||
                    !DisplayedParamID.Contains(ParamType.m_strParamID)) //当前不处理SpO2和CVP
                {
                    continue;
                }

                // The shared pen and brush are recoloured with each parameter's symbol colour
                // before its text is drawn; a blank short description is shown as a small black
                // dot instead of text.
                m_penSample.Color = ParamType.m_clrSymbol;
                m_bruParam.Color = ParamType.m_clrSymbol;

                //绘制参数短描述
                if (ParamType.m_strShortDesc.Trim() == "") //短描述为空
                {
                    //添加圆点代替
                    g.FillEllipse(Brushes.Black, 7, as1 + 5, 3, 3);
                }
                else
                {
                    g.DrawString(ParamType.m_strShortDesc, m_fntSmall, m_bruParam,
                        2, as1);
                }


                // The Chinese name is drawn just right of the left description column, on the same
                // row as the short description.
                g.DrawString(ParamType.m_strName_chs, m_fntSmall, m_bruParam,
                  m_intLeftDescWidth + 5, as1);

                as1 += C_INT_WIDTH_OFFSET;
            }
            #endregion

            #region 出入量统计

            // The intake/output summary box starts at y 260, with text rows 15 pixels apart.
            as1 = 260;



            // Output values come from fields, and intake values come from the helper methods. The
            // total adds only the two intake amounts.
            decimal BloodOut = m_dmlBloodOut;
            decimal UrineOut = this._dmlUrineOut;
            decimal BloodInAmount = m_dmlGetBloodAmount();
            decimal SupplyLiquidAmount = m_dmlGetLiquidAmount();
            decimal HeJI = BloodInAmount + SupplyLiquidAmount;

            Color blackgreen = new Color();
            blackgreen = Color.FromArgb(123, 202, 53);
            // Fills a 65-pixel-wide green strip as the box background by drawing one vertical line
            // per pixel column, from as1 - 7 to as1 + 125.
            for (int j = 0; j < 65; j++)
            {
                Pen pen_inout = new Pen(blackgreen);
                g.DrawLine(pen_inout, j, as1 - 7, j, as1 + 125);
            }


            //出入量字体起始x坐标
            int offset = 8;
            g.DrawString("出量 (ml)", this.m_fntSmall, Brushes.White, 0, as1);
            // The blood-output row turns blue while m_blnMouseOnBloodOut is set; otherwise it is
            // white like the other rows.
            if (m_blnMouseOnBloodOut)
            {
                // A value whose integer part is 0 shows only the label, because ToInt64 truncates,
                // so 0.5 also shows no number. Otherwise the format drops trailing zeros: 250.5000
                // is shown as 250.5.
                g.DrawString(System.Decimal.ToInt64(BloodOut) == 0 ? "出血:" : "出血:" + BloodOut.ToString("#########.####"), this.m_fntSmall, Brushes.Blue, offset, as1 + 15);
            }
            else
            {
                g.DrawString(System.Decimal.ToInt64(BloodOut) == 0 ? "出血:" : "出血:" + BloodOut.ToString("#########.####"), this.m_fntSmall, Brushes.White, offset, as1 + 15);
            }
            g.DrawString(System.Decimal.ToInt64(UrineOut) == 0 ? "尿量:" : "尿量:" + UrineOut.ToString("#########.####"), this.m_fntSmall, Brushes.White, offset, as1 + 30);
            // The intake header is drawn 60 pixels below the output header, followed by the
            // transfusion, infusion and total rows.
            g.DrawString("入量 (ml)", this.m_fntSmall, Brushes.White, 0, as1 + 60);
            g.DrawString(System.Decimal.ToInt64(BloodInAmount) == 0 ? "输血:" : "输血:" + BloodInAmount.ToString("#########.####"), this.m_fntSmall, Brushes.White, offset, as1 + 75);
            g.DrawString(System.Decimal.ToInt64(SupplyLiquidAmount) == 0 ? "输液:" : "输液:" + SupplyLiquidAmount.ToString("#########.####"), this.m_fntSmall, Brushes.White, offset, as1 + 90);
            g.DrawString( System.Decimal.ToInt64(HeJI) == 0?"合计:":"合计:" + HeJI.ToString("#########.####"), this.m_fntSmall, Brushes.White, offset, as1 + 105);

            #endregion

            #region 持续给药部分
            // 初始化持续给药区域的顶部坐标: 刻度起始坐标
            this.intGridButtom = 22 + m_intFirstLineHeight + m_intGridSize * m_intGridRowsCount + m_intSpO2Height;
            // intGridButtom is the top of the continuous-drug band, directly under the operation
            // band; it is kept in a field and reused below.
            as1 = this.intGridButtom;

            // The number of drug rows is the total band height divided by the row height, using
            // integer division. Each row gets a bottom line starting at the left description
            // column.
            for (int i = 0; i < m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight; i++)
            {
                as1 = as1 + m_intEachContinueDrugHeight;

                g.DrawLine(m_penMainLine, m_intLeftDescWidth, as1, m_intWidth, as1);
            }

            //标题与内容之间的纵向竖线
            g.DrawLine(m_penMainLine, m_intLeftDescWidth, intGridButtom,
                m_intLeftDescWidth, intGridButtom + m_IntAllContinueDrugsHeight);

            //最后一行药品名称的就横线
            g.DrawLine(m_penMainLine, 0, intGridButtom + m_IntAllContinueDrugsHeight,
                m_intWidth, intGridButtom + m_IntAllContinueDrugsHeight);

            // With fewer than 4 rows the band title is placed at the top. Otherwise it starts two
            // rows above the band's middle: 6 rows of 20 pixels place it at top + 60 - 40 = top +
            // 20.
            if (m_IntAllContinueDrugsHeight / m_intEachContinueDrugHeight < 4)
            {
                g.DrawString(c_strContinueDrugSignDesc, m_fntTiny, m_bruStringBlack,
                    0, intGridButtom, m_sfmDV);
            }
            else
            {
                g.DrawString(c_strContinueDrugSignDesc, m_fntTiny, m_bruStringBlack,
                       0, intGridButtom + m_IntAllContinueDrugsHeight / 2 - (m_intEachContinueDrugHeight * 2), m_sfmDV);
            }

            //按照药品绘制药品名称
            int continueDrugNameSaveCount = 0;


            //药品名称区域最大宽度
            intContinueDrugNameMaxWidth = m_intDescWidth - m_intLeftDescWidth;

            // Drug names are written one per row, in list order, starting at the top of the band.
            as1 = intGridButtom;

            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {

                // Each list entry is itself an ArrayList, and its first element supplies the name.
                // The cast needs m_objTag to hold a clsAnaDrugsItemXML; a null tag throws when the
                // name is read.
                clsAnaContinueDrugInfo drug = (clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0];

               
                clsAnaDrugsItemXML anaDrugxml = (clsAnaDrugsItemXML)drug.m_objTag;

                string strItemName = anaDrugxml.strItemName;
                string strDosageUnitName = anaDrugxml.strDosageUnitName;

                // A name wider than the name column is replaced by a tag from m_strGetTagNO. The
                // counter rises only for overlong names, so those tags are numbered 1, 2, 3 in
                // order.
                if (g.MeasureString(strItemName, m_fntSmall).Width > intContinueDrugNameMaxWidth)
                {
                    //长度过长

                    continueDrugNameSaveCount++;


                    //1. 当前
                    string strTagNo = m_strGetTagNO(continueDrugNameSaveCount, 2);

                    string strTemp = strTagNo + " " + strItemName;

                    strItemName = strTagNo;
                }
                // The text is drawn 2 pixels below the row top, and the row advances by one drug
                // height per list entry.
                g.DrawString(strItemName, m_fntSmall, m_bruStringBlack, m_intLeftDescWidth, as1 + 2);
                as1 = as1 + m_intEachContinueDrugHeight;

            }
            #endregion

            #region 搜集占位置的扩展变量
            // From here m_intCurrentYHeight walks down the remaining bands; it starts at the
            // bottom of the continuous-drug band.
            m_intCurrentYHeight = intGridButtom + m_IntAllContinueDrugsHeight;


            #region 单次给药标题区域
            //绘制单次给药区域标题
            g.DrawString(c_strSingleDrugSignDesc+"(F11)", m_fntSmall, m_bruStringBlack, 0,
             m_intCurrentYHeight + 4);
            //绘制单次给药标题区与单次给药内容区的分界线
            g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intSingleDrugHeight,
                m_intWidth, m_intCurrentYHeight + m_intSingleDrugHeight);
            #endregion

            #region 单次给药内容区域
            // Moves past the single-drug band; its content is not drawn in this method.
            m_intCurrentYHeight = m_intCurrentYHeight + m_intSingleDrugHeight;
            #endregion



            #region 入量区域
            //绘制入量区域标题
            g.DrawString(c_strSupplyLiquidSignDesc + "(F12)", m_fntSmall, m_bruStringBlack, 0,
              m_intCurrentYHeight + 4);
            //绘制入量区域结束线
            g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intSupplyLiquidHeight - 1,
                m_intWidth, m_intCurrentYHeight + m_intSupplyLiquidHeight - 1);
            #endregion


            #region 循环使用体外血区域
            // Moves past the supply-liquid band, whose closing line was drawn 1 pixel inside the
            // band.
            m_intCurrentYHeight = m_intCurrentYHeight + m_intSupplyLiquidHeight;

            // The recycle band's title and closing line appear only when m_arlRecycleOutBody has
            // entries, but its height is still added below.
            if (m_arlRecycleOutBody.Count > 0)
            {
                g.DrawString(c_strRecycleOutBody, m_fntSmall, m_bruStringBlack, 0,
                      m_intCurrentYHeight + 4);

                g.DrawLine(m_penMainLine, 0, m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1,
                    m_intWidth, m_intCurrentYHeight + m_intRecycleOutBodyHeight - 1);
            }
            #endregion

            // The final value matches intHeightDataArea when the two spellings of grid size and
            // row count agree.
            m_intCurrentYHeight = m_intCurrentYHeight + m_intRecycleOutBodyHeight;
            #endregion
        }
      
        /// <summary>
        /// Only ever grows the control. A smaller or equal height is ignored; a larger one updates
        /// both m_intHeight and Height and requests a repaint.
        /// </summary>
        private void m_mthIncreaseHeight(int intNewHeight)
        {
            if (intNewHeight > m_intHeight)
            {
                m_intHeight = intNewHeight;
                this.Height = m_intHeight;
                this.Invalidate();
            }
        }

        #region 持续给药绘制
        /// <summary>
        /// 持续给药的绘制点
        /// </summary>
        /// <param name="p_intDrugIndex">持续给药的药品索引</param>
        /// <param name="p_objInfoArr">药品信息数组</param>
        /// <returns></returns>
        private clsContinueDrugPaint[] m_pntGetContinueDrugPointArr(int p_intDrugIndex,
            jalmeDor.Ana.ValueObject.clsAnaContinueDrugInfo[] p_objInfoArr)
        {
            //当前药品区域开始Y坐标
            int intAreaTopY = p_intDrugIndex * m_intEachContinueDrugHeight;

            // Builds the points for one drug row, in input order. Each record gives a dose point,
            // a status-0 record is followed by a stop point flagged -2, and an end point flagged
            // -1 may be appended. A null array yields null.
            float fltX = 0;
            float fltY = 0;
            if (p_objInfoArr == null)
            {
                return null;
            }

            #region 数量为0时按浓度取值
            // Before placing points, a record with quantity 0 gets its XML parsed and cached in
            // m_objTag if needed. When the parsed flag is "3", its quantity is replaced by
            // m_dmlGetChroma(0).
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                if (p_objInfoArr[i].fltQuantity == 0f)
                {
                    clsAnaDrugsItemXML infoXml = null;
                    if (p_objInfoArr[i].m_objTag == null)
                    {
                        infoXml = new clsAnaDrugsItemXML(p_objInfoArr[i].strDescXML);
                        p_objInfoArr[i].m_objTag = infoXml;
                    }
                    else
                    {
                        infoXml = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
                    }
                    if (infoXml != null && infoXml.strFlag == "3")
                    {
                        p_objInfoArr[i].fltQuantity = (float)infoXml.m_dmlGetChroma(0);
                    }
                }
            }
            #endregion

            // Top of the continuous-drug band, computed the same way as intGridButtom in the grid
            // method.
            int intHistoryContinueDrugHeight = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_IntGridSize + m_intSpO2Height;

            List<clsContinueDrugPaint> pntList = new List<clsContinueDrugPaint>();
            clsContinueDrugPaint pnt = null;


            // blnIsAdded records that some stop point was added; endPointIndex holds the index of
            // the last record that stopped.
            bool blnIsAdded = false;
            int endPointIndex = -1;
            // 绘制持续给药数值和日期
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                // Minutes from the grid start to the operation time. Times before the start are
                // clamped to 0, so they sit at the left edge of the grid.
                double minutes = p_objInfoArr[i].m_DtmOperateTime.Subtract(
                    m_dtmGridStart).TotalMinutes;

                if (minutes <= 0)
                {
                    minutes = 0;
                }
                // A non-empty m_objEmergencyRecord selects grid-index placement from m_dtmStart
                // plus the record's minutes. Otherwise minutes are truncated and scaled: 12.7
                // minutes at 3 pixels per minute gives m_intDescWidth + 36.
                if (m_objEmergencyRecord.Count > 0)
                    fltX = m_intDescWidth + m_intGridSize * m_intGetGridIndex(m_dtmStart.AddMinutes(p_objInfoArr[i].m_IntMinutes));
                else
                    fltX = m_intDescWidth + m_fltGridSizePerMinute * (int)minutes;


                // Every point of the drug sits on the vertical middle of its row: band top + index
                // * row height + half a row.
                fltY = intHistoryContinueDrugHeight + intAreaTopY + m_intEachContinueDrugHeight / 2;

                pnt = new clsContinueDrugPaint(fltX, fltY);
                // A quantity still 0 after the lookup above is shown as a bar marker instead of a
                // number.
                if (p_objInfoArr[i].fltQuantity == 0f)
                {
                    pnt.strQuantity = "▍";
                }
                else
                {
                    pnt.strQuantity = p_objInfoArr[i].fltQuantity.ToString();
                }

                pntList.Add(pnt);

                // Status 0 adds a second point at the stop date, flagged -2, right after the dose
                // point in the list.
                if (p_objInfoArr[i].m_intDrugstatus_int == 0) //停止给药
                {
                    endPointIndex = i;

                    TimeSpan stopTimeSpan = p_objInfoArr[i].m_dtStopDate - m_dtmGridStart;
                    int minutes_stop = (int)stopTimeSpan.TotalMinutes;
                    if (m_objEmergencyRecord.Count > 0)
                        fltX = m_intDescWidth + m_intGridSize * m_intGetGridIndex(m_dtmGridStart.AddMinutes(minutes_stop));
                    else
                        fltX = m_intDescWidth + m_fltGridSizePerMinute * minutes_stop;
                   

                    fltY = intHistoryContinueDrugHeight + intAreaTopY + m_intEachContinueDrugHeight / 2;

                    pnt = new clsContinueDrugPaint(fltX, fltY);
                    pnt.strQuantity = "▍"; //停止给药的标志
                    pnt.m_IntPointFlag = -2;
                    pntList.Add(pnt);

                    blnIsAdded = true;
                }
            }


            // An end point flagged -1 is added at m_dtmGetMaxEndDate when nothing stopped, or when
            // the last record is not the one that stopped, so that the line can run on to that
            // date.
            if (blnIsAdded == false || endPointIndex != p_objInfoArr.Length - 1)
            {


                TimeSpan timeSpan = m_dtmGetMaxEndDate() - m_dtmGridStart;
                int minutes2 = (int)timeSpan.TotalMinutes;
                if (m_objEmergencyRecord.Count > 0)
                    fltX = m_intDescWidth + m_intGridSize * m_intGetGridIndex(m_dtmGridStart.AddMinutes(minutes2));
                else
                    fltX = m_intDescWidth + m_fltGridSizePerMinute * minutes2;
               
                fltY = intHistoryContinueDrugHeight + intAreaTopY + m_intEachContinueDrugHeight / 2;

                pnt = new clsContinueDrugPaint(fltX, fltY);
                pnt.m_IntPointFlag = -1;
                pntList.Add(pnt);
            }

       

            return pntList.ToArray();
        }

        /// <summary>
        /// Draws one drug row. It gets the points from m_pntGetContinueDrugPointArr, converts them
        /// into a line path, draws the path, then labels the points.
        /// </summary>
        private void m_mthPaintContinueDrug(int p_intDrugIndex,
            jalmeDor.Ana.ValueObject.clsAnaContinueDrugInfo[] p_objInfoArr, Graphics g)
        {
            clsContinueDrugPaint[] pntArr = m_pntGetContinueDrugPointArr(p_intDrugIndex, p_objInfoArr);
            ArrayList pntArrForPaintLine = new ArrayList();

            #region 初始化数据
            // Keeps the first point. When a dose point (flag 1) follows another dose point, only a
            // corner at the new x and the previous y is added, flagged 0. Any other point is
            // copied as it is.
            for (int i = 0; i < pntArr.Length; i++)
            {
                if (i == 0)
                {
                    pntArrForPaintLine.Add(pntArr[i]);
                    continue;
                }
                else if (pntArr[i - 1].m_IntPointFlag == 1 && pntArr[i].m_IntPointFlag == 1) //增加节点
                {
                    clsContinueDrugPaint paintPoint = new clsContinueDrugPaint(pntArr[i].m_PntPoint.X,
                        pntArr[i - 1].m_PntPoint.Y);
                    paintPoint.m_IntPointFlag = 0;
                    pntArrForPaintLine.Add(paintPoint);
                }
                else
                {
                    pntArrForPaintLine.Add(pntArr[i]);
                }
            }
            #endregion

            #region 绘制持续给药线
            // A single point draws no line, only its label below.
            if (pntArr.Length > 1) //当只有一个点时不绘制持续给药线
            {
                clsContinueDrugPaint[] pntArrPaintLine = (clsContinueDrugPaint[])pntArrForPaintLine.ToArray(typeof(clsContinueDrugPaint));

                // Line rules: from a dose point, draw to a corner, or draw horizontally to an end
                // point's x at the dose's y. From a corner, draw straight to the next point.
                // Nothing is drawn after an end point or into a stop point. Example: doses at x
                // 100 and 160, end at 300 give a path 100→160 (corner) and 160→300.
                for (int i = 1; i < pntArrPaintLine.Length; i++)
                {
                    if (pntArrPaintLine[i - 1].m_IntPointFlag == 1) //前一个给药点为给药点
                    {
                        if (pntArrPaintLine[i].m_IntPointFlag == 0) //当前为增加节点
                        {
                            g.DrawLine(m_penContinueDrugLine,
                                pntArrPaintLine[i - 1].m_PntPoint, pntArrPaintLine[i].m_PntPoint);
                        }
                        else if (pntArrPaintLine[i].m_IntPointFlag == -1)//当前最后节点 
                        {
                            g.DrawLine(m_penContinueDrugLine,
                                    pntArrPaintLine[i - 1].m_PntPoint,
                                    new PointF(pntArrPaintLine[i].m_PntPoint.X, pntArrPaintLine[i - 1].m_PntPoint.Y));
                        }
                        else if (pntArrPaintLine[i].m_IntPointFlag == 1) //当前为给药点
                        {

                        }
                    }
                    else if (pntArrPaintLine[i - 1].m_IntPointFlag == 0) //前一个为增加节点
                    {
                        g.DrawLine(m_penContinueDrugLine,
                            pntArrPaintLine[i - 1].m_PntPoint, pntArrPaintLine[i].m_PntPoint);
                    }
                    else if (pntArrPaintLine[i - 1].m_IntPointFlag == -1) //前一个为最后节点
                    {

                    }
                }
            }
            #endregion

            #region 当持续给药的信息
            // The tag left after the loop is the last record's, and its dosage unit is used for
            // every label of this row.
            clsAnaDrugsItemXML drugsItemXML = null;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
               drugsItemXML = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;//得到drugsItemXML的消息头
            }
            
            for (int i = 0; i < pntArr.Length; i++)
            {
                // A new blue brush is assigned to the shared m_bruSymbol before each label.
                m_bruSymbol = new SolidBrush(Color.Blue);

                string strQuantity = null;

                strQuantity = pntArr[i].strQuantity + " " + drugsItemXML.strDosageUnitName;
               

                // Stop points show only their marker in the small font. End points get no label.
                // Other points show quantity plus unit in the tiny font, 2 pixels left of and 6
                // pixels above the point.
                if (pntArr[i].m_IntPointFlag == -2) //结束点
                {
                    strQuantity = pntArr[i].strQuantity;
                    g.DrawString(strQuantity, m_fntSmall, m_bruSymbol,
                         pntArr[i].m_PntPoint.X + 1, pntArr[i].m_PntPoint.Y - 6);
                }
                else if (pntArr[i].m_IntPointFlag == -1)
                {

                }
                else
                {
                    strQuantity = pntArr[i].strQuantity + " " + drugsItemXML.strDosageUnitName;
                    g.DrawString(strQuantity, m_fntTiny, m_bruSymbol,
                       pntArr[i].m_PntPoint.X - 2, pntArr[i].m_PntPoint.Y - 6);
                }
            }
            #endregion

        }

        #region 显示参数 增加形参传递问题
        /// <summary>
        /// Forwards to the other m_mthAddParams overload, which takes the short description after
        /// the two names and two extra values: 1 and the current m_intGridRowsCount.
        /// </summary>
        public override void m_mthAddParams(object p_objParamID,
            string p_strShortDesc, float p_fltMaxValue, float p_fltMinValue,
            Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, Image p_imgBigSymbol,
            Image p_imgSmallSymbol, int p_intParamType)
        {
            this.m_mthAddParams(p_objParamID, p_fltMaxValue, p_fltMinValue, p_clrSymbolColor, p_strName_chs, p_strName_eng,
                p_strShortDesc, 1, m_intGridRowsCount,
                p_imgBigSymbol, p_imgSmallSymbol, p_intParamType);
        }
        #endregion
        #endregion
    }


}
