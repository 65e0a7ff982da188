/*
 * Draws the lower block of a record page. On the right, a 180-pixel column lists the anesthesia
 * events that fall in the page's time window. Across the grid, a remarks box lays out four
 * description lists from m_objDetail in rows of fixed-width columns. m_mthSetPrintData fills
 * m_lstEvent before m_mthPrint runs for a page. m_mthPrint moves the shared grid cursor
 * m_objGrid.intYPos, sets m_intBottom to the block's lower edge and turns the shared border pen
 * red.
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
    public class clsExcursusPrinter : clsSubContentPrinter
    {
        #region 成员变量

        /// <summary>
        /// Vertical text direction, used for the title strips "术 中 事 件" and "附 记".
        /// </summary>
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        /// <summary>
        /// Width in pixels of the narrow title strip at the left of each box. The divider lines and
        /// text x positions are offset by it.
        /// </summary>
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
        public clsExcursusPrinter()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        /// <summary>
        /// Appends without clearing m_lstEvent, so a second call keeps the events already held.
        /// Elements that are not clsAnaEventInfo are stored as null, and a null collection adds
        /// nothing.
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
        /// Rebuilds m_lstEvent from m_objDetail.m_lstEvent and leaves it empty when that list is
        /// null. m_objDetail must be set before this call.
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
        /// 打印术中记录中的麻醉事件部分
        /// </summary>
        /// <param name="g"></param>
        /// <param name="intPageIndex"></param>
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            //设置时间段            
            DateTime dtmStart = m_objGrid.m_dtmGridStart.AddHours(intPageIndex * m_objPrintParam.IntShowHours);
            // Pages cover consecutive blocks of IntShowHours. With IntShowHours 4, page 0 runs
            // from the grid start to +4h and page 2 from +8h to +12h.
            DateTime dtmEnd = dtmStart.AddHours(m_objPrintParam.IntShowHours);

            Font fntPrintSmall = m_fntSmall;
            Font fntPrintDescription = new Font("楷体_GB2312", 9);

            // penRedLine is the same Pen object as m_penControlBorder, so the red color stays on
            // that pen for any later drawing by this printer.
            System.Drawing.Pen penRedLine = m_penControlBorder;
            penRedLine.Color = Color.Red;
            System.Drawing.Pen penBlackLine = m_penMainLine;

            //1. 打印界面
            int currentHeight = m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight;
            // The block runs from the end of the grid's drug area down to y 742 from the origin.
            // For example, IntHeight 600 with a 100-pixel drug area gives a top of 500 and a
            // height of 242.
            int intHeight = 742 - currentHeight;
            int intWidth = 180;

            m_objGrid.intYPos = m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight;
            // Left edge of the event column is the right end of the grid columns minus 180. For
            // example, 60 + 20 * 30 - 180 = 480.
            float fltX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth * m_objGrid.IntGridColumnCount - intWidth;

            g.DrawLine(penBlackLine, m_objGrid.ptOrigin.X + fltX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X + fltX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intHeight);
            g.DrawLine(penBlackLine, m_objGrid.ptOrigin.X + fltX + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X + fltX + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intHeight);
            g.DrawString("术 中 事 件", fntPrintSmall, Brushes.Black, m_objGrid.ptOrigin.X + fltX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intHeight * 0.25f, m_sfmDV);

            #region 打印麻醉事件内容
            //2.1. 打印麻醉事件
            for (int i = 0; i < m_lstEvent.Count; i++)
            {
                clsAnaEventInfo objAnaEvent = m_lstEvent[i] as clsAnaEventInfo;
                if (InTimeArea(objAnaEvent, dtmStart, dtmEnd))
                {
                    string strContent = "";
                    // An event without an ID is listed as a pending event and gets a "?" instead
                    // of its symbol image.
                    if (objAnaEvent.m_strID == null || objAnaEvent.m_strID == "")
                    {
                        strContent = "待定事件";
                    }
                    else
                    {
                        strContent = objAnaEvent.m_strName;
                    }

                    // The tag number is the event's position in the whole list, so an event keeps
                    // the same number on every page, whichever earlier events fall on other pages.
                    string s = m_strGetTagNumber(i + 1, 5) + " " + objAnaEvent.m_DtmOperateTime.ToString("HH:mm") + "     " + strContent;

                    g.DrawString(s, fntPrintSmall, Brushes.Black, m_objGrid.ptOrigin.X + fltX + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 5);

                    if (objAnaEvent.m_strID == null || objAnaEvent.m_strID == "")
                    {
                        g.DrawString("?", m_fntBig, m_bruUnMarkedBrush, m_objGrid.ptOrigin.X + fltX + m_intLeftDescWidth + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 5);
                    }
                    else
                    {
                        g.DrawImage(objAnaEvent.m_imgEventSymbolSmall, m_objGrid.ptOrigin.X + fltX + m_intLeftDescWidth + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 5, 15, 15);
                    }

                    // Each shown event takes a 15-pixel row below the previous one.
                    m_objGrid.intYPos += 15;
                }
            }

            //2.2. 打印附记栏                                    
            m_objGrid.intYPos = m_objGrid.IntHeight - m_objGrid.m_intTotalDrugsAreaHeight;
            float m_fltEventOffsetX = m_objGrid.m_intDescWidth + m_objGrid.FltCellWidth * m_objGrid.IntGridColumnCount - intWidth;
            // Because intYPos equals the block top here, m_intBottom always comes to ptOrigin.Y +
            // 742.
            m_intBottom = m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intHeight;

            // Red lines draw the outer left, right and bottom borders; the black line separates
            // the 15-pixel title strip.
            g.DrawLine(penRedLine, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X, m_intBottom);
            g.DrawLine(penBlackLine, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X + m_intLeftDescWidth, m_intBottom);
            g.DrawLine(penRedLine, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_objGrid.ptOrigin.Y + m_objGrid.intYPos, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom);
            g.DrawLine(penRedLine, m_objGrid.ptOrigin.X, m_intBottom, m_objGrid.ptOrigin.X + m_objGrid.IntWidth, m_intBottom);

            //2.2.1. 打印附记右栏
            g.DrawString("附       记", fntPrintSmall, Brushes.Black, m_objGrid.ptOrigin.X + 1, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intHeight * 0.25f, m_sfmDV);

            // The label column is the width of the label text less 4 pixels, and fltDescHeight is
            // one text line less 2. fltDescWidth splits the space left of the event column into
            // m_intColumnNumber equal columns.
            float fltFieldLengh = g.MeasureString("单次用药:", fntPrintSmall).Width - 4;
            float fltDescHeight = g.MeasureString("单", fntPrintSmall).Height - 2;
            float fltDescWidth = (m_fltEventOffsetX - m_intLeftDescWidth - fltFieldLengh) / m_intColumnNumber;

            int intRowIndex = 0;
            int intColumnIndex = 0;

            // Four categories are printed in fixed order, and each list must be non-null because
            // Count is read directly. Row and column counters carry across categories, so each
            // category continues below the previous one.
            for (int j = 0; j < 4; j++)
            {
                List<string> lstDescriptions = null;
                if (j == 0) lstDescriptions = m_objDetail.m_lstContinueDesc;
                if (j == 1) lstDescriptions = m_objDetail.m_lstSingleDesc;
                if (j == 2) lstDescriptions = m_objDetail.m_lstLiquidDesc;
                if (j == 3) lstDescriptions = m_objDetail.m_lstCVPDesc;
                if (lstDescriptions.Count > 0)
                {
                    // Each non-empty category pushes its rows, and all later ones, 3 pixels
                    // further down.
                    m_objGrid.intYPos += 3;

                    //1. 打印描述字段
                    string strField = "";

                    // The label is picked by reference comparison with the list chosen above.
                    if (lstDescriptions == m_objDetail.m_lstContinueDesc)
                    {
                        strField = "连续用药:";
                    }
                    else if (lstDescriptions == m_objDetail.m_lstSingleDesc)
                    {
                        strField = "单次用药:";
                    }
                    else if (lstDescriptions == m_objDetail.m_lstLiquidDesc)
                    {
                        strField = "补液输血:";
                    }
                    else if (lstDescriptions == m_objDetail.m_lstCVPDesc)
                    {
                        strField = "     CVP:";
                    }
                    else
                    {
                        strField = "其它:";
                    }

                    g.DrawString(strField, fntPrintDescription, Brushes.Black, m_objGrid.ptOrigin.X + m_intLeftDescWidth + 1, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + intRowIndex * fltDescHeight);

                    // ind advances only when an item is drawn. An item that does not fit at the
                    // current column leaves fltTextX at 0, moves the position to the next row and
                    // is tried again there.
                    for (int ind = 0; ind < lstDescriptions.Count; )
                    {
                        string strDesc = lstDescriptions[ind];

                        // Ceiling of text width over column width, computed as -floor(-x), gives
                        // the number of columns the text spans. For example, 130 pixels over
                        // 60-pixel columns is 2.17, so 3.
                        Int32 iLen = (Int32)(-Math.Floor(-g.MeasureString(strDesc, fntPrintSmall).Width / fltDescWidth));

                        float fltTextX = 0;
                        float fltY = m_objGrid.intYPos + intRowIndex * fltDescHeight;
                        // Fits one column: it is drawn here, then the column advances or wraps
                        // after the last one.
                        if (iLen <= 1)
                        {
                            fltTextX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;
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
                            // Two columns: at the last column it only wraps. At column 0 it is
                            // drawn and two columns are skipped; at any other column it is drawn
                            // and the next item starts a new row.
                            if (intColumnIndex == m_intColumnNumber - 1)
                            {
                                intRowIndex++;
                                intColumnIndex = 0;
                            }
                            else
                            {
                                fltTextX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;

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
                            // Three or more columns: drawn only from column 0, where it takes the
                            // rest of the row. Otherwise the position wraps and the item is
                            // retried at column 0.
                            if (intColumnIndex == 0)
                            {
                                fltTextX = m_intLeftDescWidth + fltFieldLengh + intColumnIndex * fltDescWidth;
                                intRowIndex++;
                            }
                            else
                            {
                                intRowIndex++;
                                intColumnIndex = 0;
                            }
                        }

                        // An assigned x includes the 15-pixel strip and the label width, so 0
                        // marks an item that was not placed on this pass.
                        if (fltTextX > 0)
                        {
                            g.DrawString(strDesc, fntPrintSmall, System.Drawing.Brushes.Black, m_objGrid.ptOrigin.X + fltTextX, m_objGrid.ptOrigin.Y + fltY);
                            ind++;
                        }
                    }
                }

                // Starts the next category on a fresh row when the last row is only partly filled.
                if (intColumnIndex > 0)
                {
                    intRowIndex++;
                    intColumnIndex = 0;
                }
            }
            #endregion
        }
        #endregion
    }
}
