using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    public partial class clsAneRecordPrintToolBase
    {
        /// <summary>
        /// 打印题头信息：医院名称及标题（居中，位于表格上框 TopY 之上）；病人信息由第一行打印
        /// </summary>
        /// <param name="e">PrintPageEventArgs对象</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            e.Graphics.DrawString(strHjalririaName, m_fotTitleFont, m_slbBrush, new PointF((e.PageBounds.Width - e.Graphics.MeasureString(strHjalririaName, m_fotTitleFont).Width) / 2.0f, 10.0f));
            e.Graphics.DrawString("麻  醉  记  录  单", m_fotHeaderFont, m_slbBrush, new PointF((e.PageBounds.Width - e.Graphics.MeasureString("麻  醉  记  录  单", m_fotHeaderFont).Width) / 2.0f, 32.0f));
        }
    }
}
