/*
 * Prints a small box of output and input volumes in millilitres near the chart's left edge. Either
 * m_mthSetPrintData overload stores four amounts and two sums in fields, and m_mthPrint writes
 * them as whole numbers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Ana.ValueObject;


namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 出入量的打印类
    /// </summary>
    public class clsOuputInputPrinter : clsSubContentPrinter //出入量打印类
    {
        /// <summary>
        /// Output amounts and their sum, then input amounts and their sum. They are kept between
        /// calls, so a failed load leaves earlier values.
        /// </summary>
        private decimal dmlBloodOut;
        private decimal dmlUrine;
        private decimal dmlTotal1;
        private decimal dmlBooldIn;
        private decimal dmlLiquid;
        private decimal dmlTotal2;

        public clsOuputInputPrinter()
        {
            m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        public override void m_mthSetPrintData(ICollection p_lstContent)
        {
            // Only a List<decimal> is read, in the order blood out, urine, blood in, liquid; any
            // other collection changes nothing.
            List<decimal> _List = p_lstContent as List<decimal>;
            if (_List != null)
            {
                // A list shorter than four makes the indexer throw, and the catch swallows it.
                // Fields set before the failure keep their new values and the rest keep old ones.
                // For example, with two items only the output side and its total change.
                try
                {
                    dmlBloodOut = _List[0];
                    dmlUrine = _List[1];
                    dmlTotal1 = dmlBloodOut + dmlUrine;

                    dmlBooldIn = _List[2];
                    dmlLiquid = _List[3];
                    dmlTotal2 = dmlBooldIn + dmlLiquid;
                }
                catch 
                {
                }
            }
        }

        public override void m_mthSetPrintData()
        {
            try
            {
                dmlBloodOut = m_objDetail.m_dmlBloodOut;
                dmlUrine = m_objDetail.m_dmlUrineAmount;
                dmlTotal1 = dmlBloodOut + dmlUrine;

                dmlBooldIn = m_objDetail.m_dmlBloodAmount;
                dmlLiquid = m_objDetail.m_dmlLiquidAmount;
                dmlTotal2 = dmlBooldIn + dmlLiquid;
            }
            catch
            { 
            }
        }

        //打印表格
        public override void m_mthPrint(Graphics g, int intPageIndex)
        {
            // Fixed 260 px below the origin; this also overwrites the shared intYPos cursor.
            m_objGrid.intYPos = 260;
            int intX = 8;

            // Frame 60 px wide: the top line is 2 px above the first text, the bottom is 120 px
            // below, and the right side joins them. No left side is drawn.
            g.DrawLine(Pens.Black, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 2, m_objGrid.ptOrigin.X + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 2);
            g.DrawLine(Pens.Black, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 120, m_objGrid.ptOrigin.X + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 120);
            g.DrawLine(Pens.Black, m_objGrid.ptOrigin.X + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos - 2, m_objGrid.ptOrigin.X + 60, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 120);

            g.DrawString("出量 (ml)", m_fntTiny, Brushes.Black, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.intYPos);
            // Rows step 15 px. Format "##" rounds to a whole number and prints nothing for zero,
            // so 12.6 gives 13 and 0 gives an empty value.
            g.DrawString("出血:" + dmlBloodOut.ToString("##"), m_fntTiny, Brushes.Black,m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 15);
            g.DrawString("尿量:" + dmlUrine.ToString("##"), m_fntTiny, Brushes.Black,m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 30);
            g.DrawString("合计:" + dmlTotal1.ToString("##"), m_fntTiny, Brushes.Black,m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 45);

            g.DrawString("入量 (ml)", m_fntTiny, Brushes.Black, m_objGrid.ptOrigin.X, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 60);
            g.DrawString("输血:" + dmlBooldIn.ToString("##"), m_fntTiny, Brushes.Black,                m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 75);
            g.DrawString("输液:" + dmlLiquid.ToString("##"), m_fntTiny, Brushes.Black,                m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 90);
            g.DrawString("合计:" + dmlTotal2.ToString("##"), m_fntTiny, Brushes.Black,                m_objGrid.ptOrigin.X + intX, m_objGrid.ptOrigin.Y + m_objGrid.intYPos + 105);
        }
    }
}
