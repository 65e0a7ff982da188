/*
 * Draws one page of the consultation record for each print-page event: the title, then section
 * lines from the shared line context until the page fills, then the signature entries and the
 * page-number footer. The y position and page number are kept in fields between events, so a page
 * break returns with HasMorePages set and the next event carries on from there. After the last
 * page the record is reloaded, the context is reset and both counters go back to their first-page
 * values.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsGYManyConsultationRecordPrintTool : infPrintRecord
    {
        /// <summary>
        /// 当前页号
        /// </summary>
        private int m_intCurrentPage = 1;
        #region Fields 25-34
        /// <summary>
        /// y坐标（初始为205）
        /// </summary>
        private int m_intYPos = 205;
        #endregion

        #region Methods 113-134

        /// <summary>
        /// 打印一页的内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The title is drawn at the start of every page, continuation pages included.
            m_mthPrintTitleInfo(e);
            count = 0;
            m_mthPrintMainRectangle(e);

            Font fntNormalText = new Font("宋体", 10);
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntNormalText);
                // A page breaks only when y has passed 1090 and lines remain; a section that ends
                // lower with nothing left goes on to the signatures on this page.
                if (m_intYPos > 1090 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    //换页
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    // Continuation pages resume at 235, below the first page's 205. The return
                    // skips the signatures and the reset, which run only on the last page.
                    m_intYPos = 235;
                    m_intCurrentPage++;
                    return;
                }
            }

            // Here m_intRecBaseX is the outer constant 30, so signatures start 30 below the last
            // line and step 15 apart.
            m_intYPos += m_intRecBaseX;
            Font fntSign = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, fntSign);
                m_intYPos += 15;
            }

            // In database mode this re-reads the record and replaces m_objPrintLineContext, so the
            // reset below acts on the new context.
            m_objGetPrintInfo();
            m_mthPrintFoot(e);

            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 打印页脚（页码）
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float w = 20;//页码右移一些，左右保持基本相等

            Font drawFont2 = new Font("宋体", 12);
            //打印页码
            e.Graphics.DrawString("第      页", drawFont2, Brushes.Black, 385 - w, e.PageBounds.Height - 45);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), drawFont2, Brushes.Black, 425 - w, e.PageBounds.Height - 45);//打印页码
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            SizeF ss = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            SizeF ssTitle = e.Graphics.MeasureString("多 科 会 诊 记 录", m_fotChildFont);
            // This aligns the title's centre with the hjalriria name's centre from x 310. For
            // example, with a name 300 wide and a title 200 wide: 150 + 310 - 100 + 4 = 364, drawn
            // at 354.
            int XX = (int)((ss.Width / 2) + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - ssTitle.Width / 2 + 4);
            e.Graphics.DrawString("多 科 会 诊 记 录", m_fotChildFont, m_slbBrush, XX - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);

        }

        /// <summary>
        /// 设置打印文字
        /// </summary>
        /// <param name="p_objContent">文件内容</param>
        private void m_mthSetPrintContent(clsGYManyConsultationRecord_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {
            m_objPrintLineContext = new clsPrintContext(new clsPrint1(),new clsPrint2(),new clsPrint5(),new clsPrint6(),new clsNurseSign());

            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();

            // The printers' m_ObjPrintLineInfo setter casts element 0 to the record and element 1
            // to the package, so this order must be kept.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }
        #endregion
    }
}
