/*
 * Draws the controls of a form container onto printed pages and keeps the position between
 * PrintPage events in m_intCurrentIndex. Each overload walks the container's Controls from the
 * stored index down to 0, and -1 means start again from the last index. Grids (ctlSourceGrid) draw
 * themselves and report through a ref flag when rows remain. Other controls are drawn through
 * infPublicFuntion.Draw, and non-label controls end the page when they set p_blnNeedTurnPage. When
 * a page stops early the index stays on the control that did not fit, so the next call resumes
 * there; once everything fits it returns to -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsGUIPrintTool
    {
        /// <summary>
        /// Position shared by all three overloads and kept across calls; -1 means start from the
        /// last control, otherwise printing resumes from the stored index.
        /// </summary>
        private int m_intCurrentIndex = -1;
        public clsGUIPrintTool()
        {
        }

        #region 2013-9-11 新增绝对坐标打印方式

        public void m_mthPrintPage(int PageIndex, Control p_ctlContainer,
            System.Drawing.Printing.PrintPageEventArgs e, bool needPrintGrid, ref bool p_blnNeedTurnPage, ref string GridName)
        {
            // Running vertical offset for resumed pages: it starts at 60, and each positioned Draw
            // returns the next offset through lTop.
            float Top = 60;
            float lTop = 0;
            bool p_blnNeedReprint = false;
            p_blnNeedTurnPage = false;
            // Stays true only when the call starts with a stored index, that is, on a resumed
            // page; a fresh start sets it to false.
            bool blnFistPrint = true;
            // Cleared when any grid still has rows to reprint (PrintRowStart greater than
            // m_NextRowToPrint); that page then carries only grid output and no page number.
            bool blnPrintLabel = true;

            // 非表格控件的索引
            System.Collections.Generic.List<int> lstLabel = new List<int>();

            // When needPrintGrid is true nothing is drawn and p_blnNeedTurnPage stays false.
            if (!needPrintGrid)
            {
                if (m_intCurrentIndex == -1)
                {
                    m_intCurrentIndex = p_ctlContainer.Controls.Count - 1;
                    blnFistPrint = false;
                }
                for (int i = m_intCurrentIndex; i >= 0; i--)
                {
                    // Grids are drawn in this pass; every other index is inserted at the front of
                    // lstLabel, so the list ends up in ascending container order.
                    if (p_ctlContainer.Controls[i] is ctlSourceGrid)
                    {
                        ctlSourceGrid objTempGrid = p_ctlContainer.Controls[i] as ctlSourceGrid;
                        if(objTempGrid.PrintRowStart>objTempGrid.m_NextRowToPrint)
                            blnPrintLabel=false;  

                        // Exceptions from a grid's Draw are swallowed here, so a failing grid does
                        // not stop the rest of the page.
                        try
                        {
                            objTempGrid.Draw(e, ref p_blnNeedReprint, ref GridName);
                        }
                        catch (Exception)
                        {

                        }
                        if (p_blnNeedReprint)
                        {
                            p_blnNeedTurnPage = p_blnNeedReprint;
                            m_intCurrentIndex--;
                        }
                        else
                        {
                            m_intCurrentIndex--;
                        }
                    }
                    else
                        lstLabel.Insert(0, i);
                }

                if (p_blnNeedReprint)
                {
                    p_blnNeedTurnPage = true;
                }
                else
                {
                    if (m_intCurrentIndex < 0)
                    {
                        if (p_blnNeedReprint)
                        {
                            p_blnNeedTurnPage = true;
                        }
                        else
                        {
                            m_intCurrentIndex = -1;
                        }
                    }
                }
            }

            if (blnPrintLabel)
            {
                if (!needPrintGrid)
                {
                    // After the grid pass the index has dropped once per grid, so it equals
                    // lstLabel.Count - 1, the last position in lstLabel. For example, starting at
                    // 4 with grids at 4 and 2 leaves 2, with lstLabel [0, 1, 3]. From here on the
                    // index counts list positions, not container indices.
                    if (m_intCurrentIndex == -1)
                    {
                        m_intCurrentIndex = lstLabel.Count - 1;
                        blnFistPrint = false;
                    }

                    for (int i = m_intCurrentIndex; i >= 0; i--)
                    {
                        // The loop does not break after a label; the index simply moves on to the
                        // next entry.
                        if (p_ctlContainer.Controls[lstLabel[i]] is ctlLabel)
                        {
                            (p_ctlContainer.Controls[lstLabel[i]] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage);

                            if (p_blnNeedReprint)
                            {
                                p_blnNeedTurnPage = p_blnNeedReprint;
                                m_intCurrentIndex--;
                            }
                            else
                            {
                                m_intCurrentIndex--;
                            }
                        }
                        else
                        {
                            if (!blnFistPrint)
                                (p_ctlContainer.Controls[lstLabel[i]] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage);
                            else
                            {
                                // On a resumed page the first control's predecessor is not in
                                // lstLabel (it holds only indices up to the resumed one), so the
                                // container's next control stands in, as in the overload below.
                                int intPrev = i + 1 < lstLabel.Count ? lstLabel[i + 1] : Math.Min(lstLabel[i] + 1, p_ctlContainer.Controls.Count - 1);
                                (p_ctlContainer.Controls[lstLabel[i]] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage, Top, out lTop, p_ctlContainer.Controls[intPrev]);
                                // Each positioned control starts where the previous one ended.
                                Top = lTop;
                            }
                            if (p_blnNeedTurnPage)
                            {
                                // Leaving without decrementing keeps m_intCurrentIndex on the
                                // control that did not fit, stored as its container index.
                                m_intCurrentIndex = lstLabel[i];
                                break;
                            }
                            else
                            {
                                m_intCurrentIndex--;
                            }
                        }
                    }

                    if (p_blnNeedReprint)
                    {
                        p_blnNeedTurnPage = true;
                    }
                    else
                    {
                        if (m_intCurrentIndex < 0)
                        {
                            if (p_blnNeedReprint)
                            {
                                p_blnNeedTurnPage = true;
                            }
                            else
                            {
                                m_intCurrentIndex = -1;
                            }
                        }
                    }

                    // 打印页码
                    Rectangle rectSegmentationLine = new Rectangle(0, e.PageBounds.Height - 80, e.PageBounds.Width, 50);
                    // The page number is centered in a 50-unit band that starts 80 units above the
                    // bottom of the page bounds and shows PageIndex - 1, e.g. PageIndex 3 prints
                    // 2.
                    StringFormat sfSeg = new StringFormat();
                    sfSeg.Alignment = StringAlignment.Center;
                    sfSeg.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString("第 " + (PageIndex-1).ToString() + " 页",
                        new Font("宋体", 11), Brushes.Black, rectSegmentationLine, sfSeg);
                }
            }
        }
        #endregion

       

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_ctlContainer">界面容器</param>
        /// <param name="e">PrintPage打印事件</param>
        public void m_mthPrintPage(Control p_ctlContainer, System.Drawing.Printing.PrintPageEventArgs e, bool needPrintGrid, ref bool p_blnNeedTurnPage, ref string GridName)
        {
            float Top = 60;
            float lTop = 0;
            bool p_blnNeedReprint = false;
            p_blnNeedTurnPage = false;
            bool blnFistPrint = true;
            bool blnPrintLabel = true;
            
            if (!needPrintGrid)
            {
                if (m_intCurrentIndex == -1)
                {
                    m_intCurrentIndex = p_ctlContainer.Controls.Count - 1;
                    blnFistPrint = false;
                }
                // Remembered so that the label pass walks the same container range after the grid
                // pass.
                int intStartIndex = m_intCurrentIndex;
                for (int i = m_intCurrentIndex; i >= 0; i--)
                {
                    if (p_ctlContainer.Controls[i] is ctlSourceGrid)
                    {
                        ctlSourceGrid objTempGrid = p_ctlContainer.Controls[i] as ctlSourceGrid;
                        if (objTempGrid.PrintRowStart > objTempGrid.m_NextRowToPrint)
                            blnPrintLabel = false;
                        // Unlike the overload that takes a page index, grid exceptions are not
                        // caught here.
                        objTempGrid.Draw(e, ref p_blnNeedReprint, ref GridName);
                        if (p_blnNeedReprint)
                        {
                            p_blnNeedTurnPage = p_blnNeedReprint;
                            m_intCurrentIndex--;
                        }
                        else
                        {
                            m_intCurrentIndex--;
                        }
                    }
                }
                // Restoring the start keeps the index a container index, so the label pass and any
                // stored resume point both refer to Controls directly.
                m_intCurrentIndex = intStartIndex;

                if (p_blnNeedReprint)
                {
                    p_blnNeedTurnPage = true;
                }
                else
                {
                    if (m_intCurrentIndex < 0)
                    {
                        if (p_blnNeedReprint)
                        {
                            p_blnNeedTurnPage = true;
                        }
                        else
                        {
                            m_intCurrentIndex = -1;
                        }
                    }
                }
            }

            if (blnPrintLabel)
            {
                if (!needPrintGrid)
                {
                    if (m_intCurrentIndex == -1)
                    {
                        m_intCurrentIndex = p_ctlContainer.Controls.Count - 1;
                        blnFistPrint = false;
                    }

                    for (int i = m_intCurrentIndex; i >= 0; i--)
                    {
                        // Grids were drawn in the first pass; skipping them still lowers the index
                        // so that it stays equal to i.
                        if (p_ctlContainer.Controls[i] is ctlSourceGrid)
                        {
                            m_intCurrentIndex--;
                            continue;
                        }
                        if (p_ctlContainer.Controls[i] is ctlLabel)
                        {
                            (p_ctlContainer.Controls[i] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage);

                            if (p_blnNeedReprint)
                            {
                                p_blnNeedTurnPage = p_blnNeedReprint;
                                m_intCurrentIndex--;
                            }
                            else
                            {
                                m_intCurrentIndex--;
                            }
                        }
                        else
                        {
                            if (!blnFistPrint)
                                (p_ctlContainer.Controls[i] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage);
                            else
                            {
                                (p_ctlContainer.Controls[i] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage, Top, out lTop, p_ctlContainer.Controls[Math.Min(i + 1, p_ctlContainer.Controls.Count - 1)]);
                                Top = lTop;
                            }
                            if (p_blnNeedTurnPage)
                            {
                                // Breaking before the decrement leaves m_intCurrentIndex equal to
                                // i, the control that did not fit, which the next page starts
                                // from.
                                break;
                            }
                            else
                            {
                                m_intCurrentIndex--;
                            }
                        }
                    }

                    if (p_blnNeedReprint)
                    {
                        p_blnNeedTurnPage = true;
                    }
                    else
                    {
                        if (m_intCurrentIndex < 0)
                        {
                            if (p_blnNeedReprint)
                            {
                                p_blnNeedTurnPage = true;
                            }
                            else
                            {
                                m_intCurrentIndex = -1;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_ctlContainer">界面容器</param>
        /// <param name="e">PrintPage打印事件</param>
        public void m_mthPrintPage(Control p_ctlContainer, System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            // Simplest form, with no grid handling and no page number; every child must implement
            // infPublicFuntion, because the result of the as-cast is called directly.
            if (m_intCurrentIndex == -1)
            {
                m_intCurrentIndex = p_ctlContainer.Controls.Count - 1;
            }
            for (int i = m_intCurrentIndex; i >= 0; i--)
            {
                (p_ctlContainer.Controls[i] as infPublicFuntion).Draw(e, ref p_blnNeedTurnPage);
                if (p_blnNeedTurnPage)
                {
                    // Leaving here keeps the index on the control that asked for a new page, e.g.
                    // with controls 2, 1, 0 and control 1 not fitting, the next page starts again
                    // at 1.
                    break;
                }
                else
                {
                    m_intCurrentIndex--;
                }
            }
            // After the last control the flag is cleared and the index reset, so the next print
            // starts from the end of the collection.
            if (m_intCurrentIndex < 0)
            {
                p_blnNeedTurnPage = false;
                m_intCurrentIndex = -1;
            }
        }
    }
}
