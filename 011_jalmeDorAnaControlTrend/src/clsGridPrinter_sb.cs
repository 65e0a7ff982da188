/*
 * Prints the vital-signs grid at an absolute top, m_IntY, instead of relative to
 * m_objGrid.ptOrigin.Y, and adds one labelled row per additional parameter item below it.
 * m_mthPrint first fixes the bottom of the vital-signs rows and records the top on the shared
 * grid. It then draws the extra rows, the column grid through the base m_mthDrawGridLine, the
 * frame, the scale and the legend. There is no SpO2 plot here. The parameter list filled from
 * m_objDetail only drives the legend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Ana.ValueObject;


namespace jalmeDor.Ana.Control.Trend
{
    public class clsGridPrinter_sb : clsSubContentPrinter //生命体征打印类
    {
        /// <summary>
        /// Filled from m_objDetail by m_mthSetPrintData(); used here only to build the legend.
        /// </summary>
        private List<clsParamTypeInfo> m_lstParam = new List<clsParamTypeInfo>();

        private const string c_strSpO2 = "SpO2";

        //构造
        public clsGridPrinter_sb()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }
        /// <summary>
        /// Clears first so repeated calls do not pile up entries; items that are not
        /// clsParamTypeInfo are dropped.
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
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            
        }

        //打印表格
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            // Bottom of the vital-signs rows. For example, m_IntY 100, FltCellHeight 10 and 20
            // rows give 300; the additional rows below push it further.
            m_intBottom = (int)(m_IntY + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount);

            // Stores this grid's top on the shared grid object.
            m_objGrid.m_intVitalSignsTop = m_IntY;

            Pen penControlBorder = m_penControlBorder;
            penControlBorder.Color = Color.Red;
            Pen penMainLine = m_penMainLine;
            Pen penSubLine = m_penSubLine;
            Font fntSmall = m_fntSmall;

            DateTime dtmPageStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            DateTime dtmPageEnd = dtmPageStart.AddHours(m_objPrintParam.IntShowHours);

            //打印器材及輸注
            float fltX = 0f;
            // Each key adds one row of m_intEachContinueDrugHeight under the grid. The text goes 2
            // px below the current bottom, followed by a main line under the description column
            // and a dotted line across the plot. Two keys with a row height of 20 take the bottom
            // from 300 to 340.
            foreach (string _key in m_objDetail.m_lstAdditionalParamItem.Keys)
            {
                fltX = m_objGrid.ptOrigin.X + clsSubContentPrinter.m_fltGetStartPosition(g, fntSmall, _key, m_objGrid.m_intDescWidth);
                g.DrawString(_key, fntSmall, m_bruStringBlack, fltX, m_intBottom + 2);

                m_intBottom += m_objGrid.m_intEachContinueDrugHeight;
                g.DrawLine(penMainLine, m_objGrid.ptOrigin.X, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom);
                g.DrawLine(penSubLine, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom);
            }

            // Runs after the loop so the column grid spans from m_IntY to the final bottom, extra
            // rows included.
            m_mthDrawGridLine(g, penMainLine, penSubLine, fntSmall, dtmPageStart, m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_IntY, m_intBottom, true);

            // The frame also needs the final m_intBottom, which ends its side lines.
            m_mthPrintBorder(penControlBorder, g); //表格外框

            const int c_intTempPos = 68;
            const int c_intStartPos = 82;
            const int c_IntYPos = 100;

            g.DrawString("体温", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_intTempPos - 14), (m_IntY + 15));
            g.DrawString("血压", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_intStartPos - 5), (m_IntY + 15));
            g.DrawString("心率", m_fntTiny, m_bruStringBlack, (m_objGrid.ptOrigin.X + c_IntYPos - 3), (m_IntY + 15));

            int intTemperature = 41;
            int intParam = 190;
            int intSoundAlarm = 0;

            for (int i = 1; i <= m_objGrid.m_IntGridRowsCount; i++) //纵向表格线
            {
                // The shared intYPos is still updated relative to the header, but drawing here
                // uses the absolute row position intSoundAlarm.
                m_objGrid.intYPos = (int)(m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * i);

                intSoundAlarm = (int)(m_IntY + m_objGrid.FltCellHeight * i);

                // Same scale scheme as the origin-based printer: labels run from row 4 to the row
                // before last, starting at 40 and 180 and dropping one step per main line.
                if (i % 2 == 0)
                {
                    if (i >= 4 && i < m_objGrid.m_IntGridRowsCount)
                    {
                        g.DrawString(intTemperature.ToString(), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_intTempPos, (float)intSoundAlarm - 4);
                        g.DrawString(intParam.ToString().PadLeft(3, ' '), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_intStartPos, (float)intSoundAlarm - 4);
                        g.DrawString(intParam.ToString().PadLeft(3, ' '), m_fntTiny, m_bruStringBlack, (float)m_objGrid.ptOrigin.X + c_IntYPos, (float)intSoundAlarm - 4);
                    }
                    intTemperature--;
                    intParam -= 10;

                    g.DrawLine(penMainLine,
                        m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, intSoundAlarm,
                        m_objGrid.ptOrigin.X + m_objGrid.IntWidth, intSoundAlarm);
                }
                else
                {
                    g.DrawLine(penSubLine,
                       m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, intSoundAlarm,
                       m_objGrid.ptOrigin.X + m_objGrid.IntWidth, intSoundAlarm);
                }
            }

            //以下打印除SpO2之外的点列图
            intSoundAlarm = m_IntY + m_objGrid.m_intTimeHeight + 50;

            // The legend starts m_intTimeHeight + 50 below m_IntY and steps 15 px per parameter,
            // skipping SpO2 and CVP.
            foreach (clsParamTypeInfo objParamTypeInfo in m_lstParam)
            {
                if (objParamTypeInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower()) //sao2非點狀圖
                    continue;
                else if (objParamTypeInfo.m_strName_eng.Trim().ToLower() == "CVP".ToLower())  //CVP非點狀圖,略過
                    continue;

                m_penSample.Color = objParamTypeInfo.m_clrSymbol;
                m_bruParam.Color = objParamTypeInfo.m_clrSymbol;

                if (objParamTypeInfo.m_strShortDesc.Trim() == "")
                {
                    g.FillEllipse(Brushes.Black, m_objGrid.ptOrigin.X + 5, intSoundAlarm + 5, 3, 3);
                }
                else
                {
                    g.DrawString(objParamTypeInfo.m_strShortDesc,
                             m_fntTiny,
                             m_bruParam,
                             m_objGrid.ptOrigin.X + 1, intSoundAlarm);
                }

                g.DrawString(objParamTypeInfo.m_strName_chs,
                            m_fntTiny,
                            m_bruParam,
                            m_objGrid.ptOrigin.X + 13, intSoundAlarm);
                intSoundAlarm += 15;
            }

        }

        /// <summary>
        /// The top and bottom edges enclose only the vital-signs rows. The sides run from m_IntY to
        /// m_intBottom, so they also enclose the additional rows. The left side sits at the plot
        /// edge, not at the outer left.
        /// </summary>
        private void m_mthPrintBorder(Pen penControlBorder, Graphics g)
        {
            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X, m_IntY,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_IntY); //画顶部横线          

            g.DrawLine(penControlBorder,
                (float)m_objGrid.ptOrigin.X, m_IntY + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount,
                (float)m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_IntY + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount); //点图下方横线            

            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_IntY,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth, m_intBottom); //画左侧竖线 

            g.DrawLine(penControlBorder,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_IntY,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom); //画右侧竖线 
        }
    }
}
