/*
 * Draws the time header of the trend grid. It puts m_IntY at the grid origin, then draws a red
 * vertical border at the edge of the description column and the page's start time beside it. It
 * also draws a main line under the header and the row label at the left. Finally it records the
 * header's bottom in m_intBottom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace jalmeDor.Ana.Control.Trend
{
    public class clsTimeLinePrinter : clsSubContentPrinter
    {
        public clsTimeLinePrinter():base()
        {            
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        #region IRecordSubContentPrinter 成员

        private const string c_strTimeDesc = "时 间";
        public override void m_mthSetPrintData(System.Collections.ICollection p_lstContent)
        {
        }

        public override void  m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            // The local name refers to the base pen itself, so setting Color changes that pen for
            // this printer.
            Pen m_penControlBorder=base.m_penControlBorder;
            m_penControlBorder.Color = Color.Red;
            Pen m_penMainLine = base.m_penMainLine;
            Pen m_penSubLine = base.m_penSubLine;
            Font fntPrintDescs = m_fntSmall;
            // Page start: grid start plus page index × IntShowHours, e.g. page 1 with 6 shown
            // hours begins 6 h after grid start.
            DateTime dtmGridStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * this.m_objPrintParam.IntShowHours);
            dtmGridStart.AddHours(this.m_objPrintParam.IntShowHours);
            m_IntY = m_objGrid.ptOrigin.Y;
            // The border runs from the grid top down to the grid height minus the total-drugs area
            // height.
            g.DrawLine(m_penControlBorder,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth,
                this.m_IntY,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth,
                m_IntY + m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight);

            // The start time is written 20 units left of the border, just inside the header row.
            g.DrawString(dtmGridStart.ToString("HH:mm"), fntPrintDescs, Brushes.Black,
                m_objGrid.ptOrigin.X + m_objGrid.m_intDescWidth - 20
                , m_IntY + 4);


            g.DrawLine(m_penMainLine,
                m_objGrid.ptOrigin.X,
                m_IntY + m_objGrid.m_intTimeHeight,
                m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_IntY + m_objGrid.m_intTimeHeight);


            g.DrawString(string.Intern(c_strTimeDesc), fntPrintDescs, m_bruStringBlack,
                m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + 4);

            // The bottom is the header's lower edge: grid origin y plus m_intTimeHeight.
            m_intBottom = this.m_IntY + m_objGrid.m_intTimeHeight;
        }
        #endregion
    }
}
