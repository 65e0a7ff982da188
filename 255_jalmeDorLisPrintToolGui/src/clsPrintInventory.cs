using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 打印标本清单: 每行打印 检验号(checknum)、姓名(patientname)、检验内容(checkcontent), 分页打印
    /// </summary>
    public class clsPrintInventory
    {
        private DataTable m_dtbPrint;
        private int m_intRowIdx;
        private readonly Font m_fntTitle = new Font("SimSun", 12, FontStyle.Bold);
        private readonly Font m_fntItem = new Font("SimSun", 10);

        /// <summary>
        /// 打印清单
        /// </summary>
        /// <param name="p_dtbPrint">清单数据</param>
        public void m_mthPrint(DataTable p_dtbPrint)
        {
            if (p_dtbPrint == null || p_dtbPrint.Rows.Count == 0)
            {
                return;
            }
            m_dtbPrint = p_dtbPrint;
            m_intRowIdx = 0;
            using (PrintDocument docPrint = new PrintDocument())
            {
                docPrint.DocumentName = "标本清单";
                docPrint.PrintPage += new PrintPageEventHandler(m_mthPrintPage);
                docPrint.Print();
            }
        }

        private void m_mthPrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.MarginBounds;
            float fltY = rect.Top;
            float[] fltColX = new float[] { rect.Left, rect.Left + rect.Width * 0.2f, rect.Left + rect.Width * 0.4f };

            g.DrawString("标本清单", m_fntTitle, Brushes.Black, rect.Left, fltY);
            fltY += m_fntTitle.GetHeight(g) + 6;
            g.DrawString("检验号", m_fntItem, Brushes.Black, fltColX[0], fltY);
            g.DrawString("姓名", m_fntItem, Brushes.Black, fltColX[1], fltY);
            g.DrawString("检验内容", m_fntItem, Brushes.Black, fltColX[2], fltY);
            float fltLineHeight = m_fntItem.GetHeight(g) + 2;
            fltY += fltLineHeight;
            g.DrawLine(Pens.Black, rect.Left, fltY, rect.Right, fltY);
            fltY += 2;

            while (m_intRowIdx < m_dtbPrint.Rows.Count && fltY + fltLineHeight <= rect.Bottom)
            {
                DataRow dr = m_dtbPrint.Rows[m_intRowIdx];
                g.DrawString(dr["checknum"].ToString(), m_fntItem, Brushes.Black, fltColX[0], fltY);
                g.DrawString(dr["patientname"].ToString(), m_fntItem, Brushes.Black, fltColX[1], fltY);
                g.DrawString(dr["checkcontent"].ToString(), m_fntItem, Brushes.Black, new RectangleF(fltColX[2], fltY, rect.Right - fltColX[2], fltLineHeight));
                fltY += fltLineHeight;
                m_intRowIdx++;
            }
            e.HasMorePages = m_intRowIdx < m_dtbPrint.Rows.Count;
        }
    }
}
