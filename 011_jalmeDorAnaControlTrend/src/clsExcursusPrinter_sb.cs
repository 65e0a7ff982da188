/*
 * Draws only the remarks box of a record page. It lists the single-dose drug descriptions from
 * m_objDetail.m_lstSingleDesc in rows of fixed-width columns across the grid's full column width.
 * The box runs from m_IntY, used as an absolute page coordinate, down to y 742 from the origin,
 * and m_intBottom is set to that lower edge. m_objDetail must be set before m_mthPrint, which also
 * turns the shared border pen red.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 术中事件打印类。
    /// </summary>
    public class clsExcursusPrinter_sb : clsSubContentPrinter
    {
        #region 成员变量

        /// <summary>
        /// Vertical text direction for the "附 记" title strip.
        /// </summary>
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        private int m_intLeftDescWidth = 15;

        /// <summary>
        /// 麻醉事件列表。
        /// </summary>
        private List<clsAnaEventInfo> m_lstEvent
            = new List<clsAnaEventInfo>();

        #endregion

        #region 构造和初始化函数

        /// <summary>
        /// 建立一个麻醉事件打印类对象
        /// </summary>
        public clsExcursusPrinter_sb()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// Appends without clearing m_lstEvent, storing null for elements that are not
        /// clsAnaEventInfo. A null collection adds nothing.
        /// </summary>
        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            if (p_lstContent != null)
            {
                foreach (object var in p_lstContent)
                {
                    m_lstEvent.Add(var as clsAnaEventInfo);
                }
            }
        }

        /// <summary>
        /// Rebuilds m_lstEvent from m_objDetail.m_lstEvent, leaving it empty when that list is
        /// null.
        /// </summary>
        public override void m_mthSetPrintData()
        {
            m_lstEvent.Clear();

            if (m_objDetail.m_lstEvent != null)
            {
                foreach (object var in m_objDetail.m_lstEvent)
                {
                    m_lstEvent.Add(var as clsAnaEventInfo);
                }
            }
        }
        #endregion

        #region 打印函数
        /// <summary>
        /// 打印术中记录中的附记部分
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intPageIndex"></param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            Font fntPrintSmall = m_fntSmall;

            // penRedLine is the same object as m_penControlBorder, so the color change stays on
            // that pen.
            System.Drawing.Pen penRedLine = m_penControlBorder;
            penRedLine.Color = Color.Red;
            System.Drawing.Pen penBlackLine = m_penMainLine;

            //1. 打印界面
            int intHeight = m_objGrid.ptOrigin.Y + 742 - m_IntY;
            // The box spans m_IntY to ptOrigin.Y + 742. For example, origin 40 and m_IntY 600 give
            // a bottom of 782 and a height of 182.
            m_intBottom = m_objGrid.ptOrigin.Y + 742;

            #region 打印麻醉事件内容
            //2.2. 打印附记栏                                    
            m_objGrid.intYPos = m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight;
            // No event column is subtracted here, so the description columns span the whole grid
            // width.
            float m_fltEventOffsetX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth * m_objGrid.IntGridColumnCount;

            g.DrawLine(penBlackLine, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_IntY, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_intBottom);
            g.DrawLine(penRedLine, m_objGrid.ptOrigin.X, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom);

            //2.2.1. 打印附记右栏
            g.DrawString("附       记", fntPrintSmall, Brushes.Black, m_objGrid.ptOrigin.X + 1, m_IntY + intHeight * 0.25f, m_sfmDV);

            // The width of the label "单次用药:" is kept as a left indent, though no label text is
            // drawn in this box.
            float fltFieldLengh =  g.MeasureString("单次用药:", fntPrintSmall).Width - 4 ;
            float fltDescHeight = g.MeasureString("单", fntPrintSmall).Height - 2;
            float fltDescWidth = (m_fltEventOffsetX - m_intLeftDescWidth - fltFieldLengh) / m_intColumnNumber;

            int intRowIndex = 0;
            int intColumnIndex = 0;

            // Text starts 2 pixels below m_IntY. Positions here are absolute, so fltY is drawn
            // without adding ptOrigin.Y.
            int m_intDescriptionHeight = m_IntY+2;
            List<string> lstDescriptions = null;
            // Only the single-dose list is printed, and it must be non-null.
            lstDescriptions = m_objDetail.m_lstSingleDesc;
            if (lstDescriptions.Count > 0)
            {
                // ind advances only when an item is drawn; an item that does not fit wraps to a
                // new row and is retried there.
                for (int ind = 0; ind < lstDescriptions.Count; )
                {
                    string strDesc = lstDescriptions[ind];

                    // Columns spanned, as the ceiling of text width over column width. For
                    // example, 130 over 60 gives 3.
                    Int32 iLen = (Int32)(-Math.Floor(-g.MeasureString(strDesc, fntPrintSmall).Width / fltDescWidth));

                    float fltX = 0;
                    float fltY = m_intDescriptionHeight + intRowIndex * fltDescHeight;
                    // One column is drawn in place and advances or wraps. Two columns wrap at the
                    // last column, else are drawn and skip two from column 0 or end the row. Three
                    // or more are drawn only from column 0 and take the row.
                    if (iLen <= 1)
                    {
                        fltX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;
                        if (intColumnIndex == m_intColumnNumber - 1)
                        {
                            intRowIndex++;
                            intColumnIndex = 0;
                        }
                        else
                        {
                            intColumnIndex++;
                        }
                    }
                    else if (iLen == 2)
                    {
                        if (intColumnIndex == m_intColumnNumber - 1)
                        {
                            intRowIndex++;
                            intColumnIndex = 0;
                        }
                        else
                        {
                            fltX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;

                            if (intColumnIndex == 0)
                            {
                                intColumnIndex += 2;
                            }
                            else
                            {
                                intRowIndex++;
                                intColumnIndex = 0;
                            }
                        }
                    }
                    else if (iLen >= 3)
                    {
                        if (intColumnIndex == 0)
                        {
                            fltX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;
                            intRowIndex++;
                        }
                        else
                        {
                            intRowIndex++;
                            intColumnIndex = 0;
                        }
                    }

                    // Every assigned x includes the strip and the indent, so 0 means the item was
                    // not placed on this pass.
                    if (fltX > 0)
                    {
                        g.DrawString(strDesc, fntPrintSmall, System.Drawing.Brushes.Black, m_objGrid.ptOrigin.X + fltX, fltY);
                        ind++;
                    }
                }
            }

            if (intColumnIndex > 0)
            {
                intRowIndex++;
                intColumnIndex = 0;
            }
            #endregion
        }
        #endregion
    }
}
