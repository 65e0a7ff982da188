/*
 * Draws one page of a vital-signs chart onto a Graphics surface: a red outer frame, time columns
 * with header labels, an SpO2 band plotted as joined dots, a row grid with temperature and value
 * scale labels, and a colour legend for the other parameters. One of the two m_mthSetPrintData
 * overloads must run before m_mthPrint, because printing reads only the filtered m_lstParam list.
 * All geometry comes from the base class's shared m_objGrid and m_objPrintParam objects.
 * m_mthPrint uses m_objGrid.intYPos as a running cursor and overwrites it several times, so
 * afterwards it holds the position one step below the last legend row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Ana.ValueObject;


namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 生命体征参数的打印类
    /// </summary>
    public class clsGridPrinter : clsSubContentPrinter //生命体征打印类
    {
        /// <summary>
        /// Parameters to print. Each m_mthSetPrintData call rebuilds it, keeping only
        /// clsParamTypeInfo entries.
        /// </summary>
        private List<clsParamTypeInfo> m_lstParam = new List<clsParamTypeInfo>();

        /// <summary>
        /// Matched against the trimmed English name in lower case, so ' spo2 ' also matches. That
        /// series is plotted in the top band and left out of the legend.
        /// </summary>
        private const string c_strSpO2 = "SpO2";
        /// <summary>
        /// Pixels a time label is moved left of its column line, so the HH:mm text straddles the
        /// line instead of starting on it.
        /// </summary>
        private const int c_intQuarter = 18;
        private const string c_strTimeDesc = "时 间"; //表格标题

        //构造
        public clsGridPrinter()
        {
            // Minor lines drawn with m_penSubLine are dotted; main lines use a separate pen.
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// Replaces the list with the clsParamTypeInfo items of the given collection. Items of any
        /// other type, and nulls, are skipped silently, so a collection of other objects leaves the
        /// list empty.
        /// </summary>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            m_lstParam.Clear();

            foreach (object _ParamTypeInfo in p_lstContent)
            {
                clsParamTypeInfo _ParamTypeInfoData = _ParamTypeInfo as clsParamTypeInfo;

                if (_ParamTypeInfoData != null)
                {
                    m_lstParam.Add(_ParamTypeInfoData);
                }
            }
        }

        /// <summary>
        /// Same filtering, but reads the parameter list held by m_objDetail; foreach throws if that
        /// list is null.
        /// </summary>
        public override void m_mthSetPrintData()
        {
            m_lstParam.Clear();

            foreach (object _ParamTypeInfo in m_objDetail.m_lstParam)
            {
                clsParamTypeInfo _ParamTypeInfoData = _ParamTypeInfo as clsParamTypeInfo;

                if (_ParamTypeInfoData != null)
                {
                    m_lstParam.Add(_ParamTypeInfoData);
                }
            }

        }

        //打印表格
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            // These locals alias the base-class pens, so setting Color to red here changes
            // m_penControlBorder itself for every later use.
            Pen penControlBorder = m_penControlBorder;
            penControlBorder.Color = Color.Red;
            Pen penMainLine = m_penMainLine;
            Pen penSubLine = m_penSubLine;
            Font fntSmall = m_fntSmall;

            // Each page covers IntShowHours hours. For example, with 4 hours per page, page 2
            // spans grid start + 8 h to grid start + 12 h.
            DateTime dtmPageStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmPageEnd = dtmPageStart.AddHours(m_objPrintParam.IntShowHours);
            
            m_mthPrintBorder(penControlBorder, g); //表格外框

            bool blnSmallGrid = false;
            // Cells narrower than 6 pixels get only hour lines plus a dotted line on every third
            // column, which keeps minor lines apart.
            if (m_objGrid.FltCellWidth < 6)
            {
                blnSmallGrid = true;
            }

            // Column i ends i × IntInterval minutes after the page start. Its x is the plot's left
            // edge (origin + m_intDescWidth) plus i cell widths. Hour columns get a main line down
            // to the top of the drugs area. Other columns get a dotted line that covers only the
            // row grid (m_IntGridRowsCount × m_intGridSize).
            for (int i = 1; i <= m_objGrid.IntGridColumnCount; i++) //横向表格线
            {
                if ((i * m_objPrintParam.IntInterval) % 60 == 0) //整点线
                {
                    g.DrawLine(penMainLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);
                }
                else if (!blnSmallGrid && (i * m_objPrintParam.IntInterval) % 15 == 0)
                {
                    // When the grid is not small, the 15-, 10- and 5-minute branches and the final
                    // fallback all draw the same dotted line, so every non-hour column gets one.
                    g.DrawLine(penSubLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.m_intGridSize);
                }
                else if (!blnSmallGrid && (i * m_objPrintParam.IntInterval) % 10 == 0)
                {
                    g.DrawLine(penSubLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.m_intGridSize);
                }
                else if (!blnSmallGrid && (i * m_objPrintParam.IntInterval) % 5 == 0)
                {
                    g.DrawLine(penSubLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.m_intGridSize);
                }
                else if (blnSmallGrid && i % 3 == 0)
                {
                    // Small grid: the dotted line goes on every third column counted by index, not
                    // by minutes.
                    g.DrawLine(penSubLine,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.m_intGridSize);
                }
                else if (!blnSmallGrid)
                {
                    g.DrawLine(penSubLine,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.m_IntGridRowsCount * m_objGrid.m_intGridSize);
                }

                // A second pass over the same column adds main lines and labels depending on the
                // interval. Interval 1 gets them every 15 minutes, and 3 or 5 every 30 minutes. 10
                // or 15 get only a label on the hour, and 20 or 30 a label every 2 hours. Any
                // other interval gets no column labels.
                switch (m_objPrintParam.IntInterval)
                {
                    case 1:
                        // For example, i = 30 at interval 1 gives 30 minutes, so a main line and
                        // the label for page start + 0:30 are drawn.
                        if ((i * m_objPrintParam.IntInterval) % 15 == 0)
                        {
                            g.DrawLine(penMainLine,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);

                            //显示时间
                            g.DrawString((dtmPageStart.AddMinutes(i * m_objPrintParam.IntInterval)).ToString("HH:mm"),
                                fntSmall, Brushes.Black,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth) - c_intQuarter,
                                m_objGrid.ptOrigin.Y + 4);
                        }
                        break;
                    case 3:
                        // Interval 3: i = 10 is the first column that qualifies (30 minutes).
                        if ((i * m_objPrintParam.IntInterval) % 30 == 0)
                        {
                            g.DrawLine(penMainLine,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);

                            //显示时间
                            g.DrawString((dtmPageStart.AddMinutes(i * m_objPrintParam.IntInterval)).ToString("HH:mm"),
                                fntSmall, Brushes.Black,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth) - c_intQuarter,
                                m_objGrid.ptOrigin.Y + 4);
                        }
                        break;
                    case 5:
                        // Interval 5: every sixth column (i = 6, 12, ...) falls on a half hour.
                        if ((i * m_objPrintParam.IntInterval) % 30 == 0)
                        {
                            g.DrawLine(penMainLine,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth), m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);

                            //显示时间
                            g.DrawString((dtmPageStart.AddMinutes(i * m_objPrintParam.IntInterval)).ToString("HH:mm"),
                                fntSmall, Brushes.Black,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth) - c_intQuarter,
                                m_objGrid.ptOrigin.Y + 4);
                        }
                        break;

                    case 10:
                    case 15:
                        // No line here, because hour columns already got a main line in the first
                        // pass; only the label is added.
                        if ((i * m_objPrintParam.IntInterval) % 60 == 0)
                        {
                            //显示时间
                            g.DrawString((dtmPageStart.AddMinutes(i * m_objPrintParam.IntInterval)).ToString("HH:mm"),
                                fntSmall, Brushes.Black,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth) - c_intQuarter,
                                m_objGrid.ptOrigin.Y + 4);
                        }
                        break;
                    case 20:
                    case 30:
                        // For example, interval 20 labels i = 6, 12, ... and interval 30 labels i
                        // = 4, 8, ...
                        if ((i * m_objPrintParam.IntInterval) % 120 == 0)
                        {
                            //显示时间
                            g.DrawString((dtmPageStart.AddMinutes(i * m_objPrintParam.IntInterval)).ToString("HH:mm"),
                                fntSmall, Brushes.Black,
                                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth + i * (m_objGrid.FltCellWidth) - c_intQuarter,
                                m_objGrid.ptOrigin.Y + 4);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The loop starts at i = 1, so the column-0 line at the plot's left edge is drawn
            // here, followed by the page start time 20 px left of it.
            g.DrawLine(penMainLine, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);

            // 显示开始时间
            g.DrawString(dtmPageStart.ToString("HH:mm"),
                fntSmall, Brushes.Black,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth - 20,
                m_objGrid.ptOrigin.Y + 4);

            // Separator under the time header across the full width, including the description
            // column.
            g.DrawLine(penMainLine,
                m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.m_intTimeHeight,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.m_intTimeHeight);

            g.DrawString(c_strTimeDesc,
                            fntSmall,
                            m_bruStringBlack,
                            m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + 4);


            // The cursor is reset to the header bottom; the SpO2 band lines and title are measured
            // from here.
            m_objGrid.intYPos = m_objGrid.m_intTimeHeight; //第一条横线的位置


            // The SpO2 band is intFirstLineHeight tall, with a dotted midline at half height and a
            // main line at its bottom. This matches the 100-to-80 range used when plotting.
            g.DrawLine(penSubLine,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + m_objGrid.intFirstLineHeight / 2,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + m_objGrid.intFirstLineHeight / 2);
            g.DrawLine(penMainLine,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + m_objGrid.intFirstLineHeight, //SpO2第一条线                           
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + m_objGrid.intFirstLineHeight); //SpO2第一条线
            // Scale labels sit just right of the frame (IntWidth + 1), 5 px up so the text
            // straddles the line, and step down by FltCellHeight.
            g.DrawString("100", m_fntTiny, Brushes.Black, //SpO2第一条数值
                (float)m_objGrid.ptOrigin.X + m_objGrid.IntWidth + 1,
                m_objGrid.ptOrigin.Y + m_objGrid.m_intTimeHeight - 5);
            g.DrawString(" 90", m_fntTiny, Brushes.Black, //SpO2第二条数值
                (float)m_objGrid.ptOrigin.X + m_objGrid.IntWidth + 1,
                (float)m_objGrid.ptOrigin.Y + m_objGrid.m_intTimeHeight + m_objGrid.FltCellHeight - 5);
            g.DrawString(" 80", m_fntTiny, Brushes.Black, //SpO2第三条数值
                (float)m_objGrid.ptOrigin.X + m_objGrid.IntWidth + 1,
                    (float)m_objGrid.ptOrigin.Y + m_objGrid.m_intTimeHeight + m_objGrid.FltCellHeight * 2 - 5); //第三条

            // Row title with a smaller subscript 2, drawn as separate strings; the 2 is shifted 20
            // px right and 5 px down.
            g.DrawString("SpO", fntSmall, Brushes.Black,
                (m_objGrid.ptOrigin.X + 80),
                (m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 8));
            g.DrawString("2", m_fntMini, Brushes.Black,
                (m_objGrid.ptOrigin.X + 100),
                (m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 13));

            //画出SpO2的参数图标
            foreach (clsParamTypeInfo objParamTypeInfo in m_lstParam)
            {
                // Only the SpO2 series is plotted in this method; the others appear only in the
                // legend.
                if (objParamTypeInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                {
                    PointF fltOriginPoint = new PointF(0.0f, 0.0f);
                    // 0.5 px dotted pen that joins successive points of this series.
                    Pen penDash = new Pen(Color.Black, 0.5f);
                    penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    for (int i = 0; i < objParamTypeInfo.m_arlValueInfo.Count; i++)
                    {
                        clsParamValueInfo objInfo = objParamTypeInfo.m_arlValueInfo[i];

                        // Points outside this page's time span are skipped without breaking the
                        // line: the next shown point still joins the last one drawn.
                        if (!(this.InTimeArea(objInfo.m_dtmParamTime, dtmPageStart, dtmPageEnd)))
                        {
                            continue;
                        }

                        float fltValue = objInfo.m_fltValue;
                        
                        // Values above 100 plot at the top. Values at or below 80 are drawn as 81,
                        // one twentieth above the band bottom, so they stay inside it.
                        if (fltValue > 100)
                        {
                            fltValue = 100;
                        }
                        else if (fltValue <= 80)
                        {
                            fltValue = 81;
                        }

                        // Y spreads 20 units over intFirstLineHeight. For example, 95 gives (100 −
                        // 95) / 20 = 0.25 of the band height below its top. Both point coordinates
                        // add ptOffset, which the grid lines here do not.
                        float fltYPos = m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.intYPos + m_objGrid.intFirstLineHeight * ((100 - fltValue) / 20);
                        // X converts minutes to pixels: FltCellWidth / IntInterval pixels per
                        // minute times (m_intMinutes + m_IntSpaceBetweenStartHour). For example,
                        // cell width 10 at interval 5 gives 2 px per minute, so minute 30 with no
                        // offset lands 60 px right of the plot edge.
                        float fltXPos = (float)m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + m_objGrid.m_intDescWidth + (float)m_objGrid.FltCellWidth / (float)m_objPrintParam.IntInterval * (objInfo.m_intMinutes + m_IntSpaceBetweenStartHour);

                        // 3×3 dot centred on the point.
                        g.FillEllipse(Brushes.Black, fltXPos - 1, fltYPos - 1, 3, 3);

                        // An X of 0 marks that no point has been drawn yet, so the first point
                        // gets no joining line.
                        if (fltOriginPoint.X != 0)
                        {
                            g.DrawLine(penDash, fltOriginPoint, new PointF(fltXPos, fltYPos));
                        }
                        fltOriginPoint = new PointF(fltXPos, fltYPos);
                    }
                }
            }

            // X offsets of the three scale-label columns inside the description area.
            const int c_IntYPos = 100;
            const int c_intStartPos = 82;
            const int c_intTempPos = 68;

            // Column headings 15 px below the time header, nudged left of their value columns.
            g.DrawString("体温", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_intTempPos - 14), (m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + 15));
            g.DrawString("血压", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_intStartPos - 5), (m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + 15));
            g.DrawString("心率", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_IntYPos - 3), (m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + 15));

            // Scale start values. Each drops one step on every even row, so they count every main
            // line, even where no label is printed.
            int intTemperature = 41;
            int intParam = 190;

            // Rows sit at FltCellHeight spacing below the header, with a main line on even rows
            // and a dotted one on odd rows. Labels start at row 4 and skip the last row. The
            // counters already dropped at row 2, so row 4 shows 40 and 180 and row 6 shows 39 and
            // 170.
            for (int i = 1; i <= m_objGrid.m_IntGridRowsCount; i++) //纵向表格线
            {
                m_objGrid.intYPos = (int)(m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * i);
                if (i % 2 == 0)
                {
                    if (i >= 4 && i < m_objGrid.m_IntGridRowsCount)
                    {
                        g.DrawString(intTemperature.ToString(), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_intTempPos, (float)m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 4);
                        // The same value goes into both the blood-pressure and heart-rate columns,
                        // padded with spaces to three characters.
                        g.DrawString(intParam.ToString().PadLeft(3, ' '), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_intStartPos, (float)m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 4);
                        g.DrawString(intParam.ToString().PadLeft(3, ' '), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_IntYPos, (float)m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 4);
                    }
                    intTemperature--;
                    intParam -= 10;

                    g.DrawLine(penMainLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos,
                        m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
                }
                else
                {
                    g.DrawLine(penSubLine,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos,
                       m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
                }
            }

            //以下打印除SpO2之外的点列图
            m_objGrid.intYPos = m_objGrid.m_intTimeHeight + 50;

            
            // Legend of the other parameters, starting 50 px below the header with one 15 px row
            // each. SpO2 and CVP are left out by the same trimmed, lower-case name test.
            foreach (clsParamTypeInfo objParamTypeInfo in m_lstParam)
            {
                if (objParamTypeInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower()) //sao2非點狀圖
                    continue;
                else if (objParamTypeInfo.m_strName_eng.Trim().ToLower() == "CVP".ToLower())  //CVP非點狀圖,略過
                    continue;

                // Sets the shared base pen and brush to the series colour; the brush carries it
                // into the text below.
                m_penSample.Color = objParamTypeInfo.m_clrSymbol;
                m_bruParam.Color = objParamTypeInfo.m_clrSymbol;

                // With no short code, a black dot is drawn in place of the symbol.
                if (objParamTypeInfo.m_strShortDesc.Trim() == "")
                {
                    g.FillEllipse(Brushes.Black, m_objGrid.ptOrigin.X + 5, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 5, 3, 3);
                }
                else
                {
                    g.DrawString(objParamTypeInfo.m_strShortDesc,
                             m_fntTiny,
                             m_bruParam,
                             m_objGrid.ptOrigin.X + 1, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
                }

                // The Chinese name sits at a fixed 13 px indent, whichever marker was drawn.
                g.DrawString(objParamTypeInfo.m_strName_chs,
                            m_fntTiny,
                            m_bruParam,
                            m_objGrid.ptOrigin.X + 13, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
                m_objGrid.intYPos += 15;
            }
        }

        /// <summary>
        /// Draws the frame with the pen the caller passes, which is red from m_mthPrint. The bottom
        /// edge sits below the rows plus m_intSpO2Height. The sides run down to IntHeight minus the
        /// drugs area, so the edges need not meet.
        /// </summary>
        private void m_mthPrintBorder(Pen penControlBorder, Graphics g)
        {
            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y); //画顶部横线          

            g.DrawLine(penControlBorder,
                (float)m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount + m_objGrid.m_intSpO2Height,
                (float)m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount + m_objGrid.m_intSpO2Height); //画下方横线            

            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y,
                m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight); //画左侧竖线 


            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight); //画右侧竖线 
        }


    }
}
