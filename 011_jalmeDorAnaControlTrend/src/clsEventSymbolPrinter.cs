/*
 * Draws the intra-operative events row of a trend print below the vital-sign grid.
 * m_mthSetPrintData copies the clsAnaEventInfo items from m_objDetail.m_lstEvent, and m_mthPrint
 * draws the row's top line and title, then each event that falls in the page's time window as its
 * small symbol image, or as a "?" when it has no ID. m_mthPrint also writes the row position into
 * the shared m_objGrid.intYPos.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 数据控制
    /// </summary>
    public class clsEventSymbolPrinter : clsSubContentPrinter
    {
        /// <summary>
        /// 符号偏移量
        /// </summary>
        private const int c_intEventOffsetCellSize = 3;

        private List<clsAnaEventInfo> m_lstEvent = new List<clsAnaEventInfo>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEventSymbolPrinter()
        {
            this.m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        /// <param name="p_lstContent">数据集合</param>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        public override void m_mthSetPrintData()
        {
            // Cleared first, so repeated calls do not duplicate events; items that are not
            // clsAnaEventInfo are skipped.
            m_lstEvent.Clear();
            if (this.m_objDetail.m_lstEvent != null)
            {
                foreach (object o in this.m_objDetail.m_lstEvent)
                {
                    clsAnaEventInfo objEvent = o as clsAnaEventInfo;
                    if (objEvent != null)
                    {
                        this.m_lstEvent.Add(objEvent);
                    }
                }
            }
        }

        /// <summary>
        /// 打印对象 
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="intPageIndex">页码</param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            System.DateTime dtStart = this.m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            System.DateTime dtEnd = dtStart.AddHours(m_objPrintParam.IntShowHours);

            Pen penDrawing = this.m_penMainLine;
            Pen penSatnio = this.m_penSubLine;
            Pen penControlBorder = this.m_penControlBorder;
            System.Drawing.Font fntTitle = this.m_fntSmall;

            #region 手术大事记
            // The row starts below the time header plus all grid rows; with a time height of 30,
            // 10 rows and a cell height of 15 it sits 180 below the origin.
            m_objGrid.intYPos = (int)(m_objGrid.IntTimeHeight + m_objGrid.FltCellHeight * m_objGrid.m_IntGridRowsCount);
            g.DrawLine(this.m_penMainLine, m_objGrid.ptOrigin.X,
                 m_objGrid.ptOrigin.Y + m_objGrid.intYPos,
                    m_objGrid.ptOrigin.X + m_objGrid.IntWidth,
                    m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
            g.DrawString("术中事件", this.m_fntSmall, System.Drawing.Brushes.Black,
                (float)(m_objGrid.ptOrigin.X + 20),
                (float)(m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 1));
            for (int i = 0; i < m_lstEvent.Count; i++)
            {
                clsAnaEventInfo objEventInfo = m_lstEvent[i];
                if (this.InTimeArea(objEventInfo, dtStart, dtEnd))
                {
                    this.m_bruSymbol.Color = objEventInfo.m_clrPrintColor;
                    // X is the minute offset plus m_IntSpaceBetweenStartHour scaled by cell width
                    // over IntInterval; an event with m_IntHeightCellCount 2 is then moved 6
                    // pixels right.
                    float fltX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth / m_objPrintParam.IntInterval * (objEventInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    fltX = fltX + objEventInfo.m_IntHeightCellCount * c_intEventOffsetCellSize;
                    // Events without an ID are drawn as a "?" with the unmarked brush; the rest as
                    // a 15 by 15 image two pixels below the row line.
                    if (objEventInfo.m_strID == null || objEventInfo.m_strID == "")
                    {
                        g.DrawString("?", m_fntMax, m_bruUnMarkedBrush, m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + fltX, m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.intYPos);
                    }
                    else
                    {
                        g.DrawImage(objEventInfo.m_imgEventSymbolSmall,
                            m_objGrid.ptOrigin.X + m_objGrid.ptOffset.X + fltX,
                            m_objGrid.ptOrigin.Y + m_objGrid.ptOffset.Y + m_objGrid.intYPos + 2, 15, 15);
                    }

                }

            }
            #endregion
        }
    }
}
