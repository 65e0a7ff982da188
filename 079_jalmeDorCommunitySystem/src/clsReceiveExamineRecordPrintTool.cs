using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 接诊记录打印工具: 标题、居民信息行, 框内依次打印 就诊日期、主观资料、客观资料、评估、处置计划、接诊医生,
    /// 内容超出一页时续打下一页, 每页标页码。(由 070 ctlReceiveExamineRecord 与 095 clsEHR_InhabitantReceiveExamineRecord 调用)
    /// </summary>
    public class clsReceiveExamineRecordPrintTool : infPrintTool
    {
        private const int c_intLeftX = 40;
        private const int c_intRightX = 787;
        private const int c_intTopY = 30;
        private const int c_intBoxTopY = 100;
        private const int c_intBoxBottomY = 1100;

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsReceiveExamineRecord m_objCurrentRecordContent;

        /// <summary>
        /// 待打印的 标题/内容 段落, 及续打状态(当前段落、段内已打印字符数、页码)
        /// </summary>
        private string[,] m_strItemArr;
        private int m_intItemIndex;
        private int m_intCharIndex;
        private int m_intPages;

        #region infPrintTool 成员

        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsReceiveExamineRecord)p_objCurrentRecordContent;
        }

        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null || m_objCurrentRecordContent == null)
            {
                MessageBox.Show("居民或接诊记录尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
            clsReceiveExamineRecord objRec = m_objCurrentRecordContent;
            m_strItemArr = new string[,] {
                { "就诊日期：", objRec.m_dtmRECEIVEDATE_DAT == DateTime.MinValue ? "" : objRec.m_dtmRECEIVEDATE_DAT.ToString("yyyy年MM月dd日") },
                { "主观资料：", objRec.m_strZGZL_VCHR },
                { "客观资料：", objRec.m_strKGZL_VCHR },
                { "评估：", objRec.m_strPG_VCHR },
                { "处置计划：", objRec.m_strCZJH_VCHR },
                { "接诊医生：", objRec.m_strCREATEDOCTORNAME_VCHR } };
            m_intItemIndex = 0;
            m_intCharIndex = 0;
            m_intPages = 1;
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = p_objPrintArg as PrintPageEventArgs;
            if (e == null || m_strItemArr == null)
                return;
            Graphics g = e.Graphics;

            string strTitle = "接诊记录";
            SizeF szTitle = g.MeasureString(strTitle, m_fotTitleFont);
            g.DrawString(strTitle, m_fotTitleFont, m_slbBrush, (c_intLeftX + c_intRightX - szTitle.Width) / 2, c_intTopY);
            g.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR + "    编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                m_fotContentFont, m_slbBrush, c_intLeftX, c_intBoxTopY - 25);
            g.DrawRectangle(m_GridPen, c_intLeftX, c_intBoxTopY, c_intRightX - c_intLeftX, c_intBoxBottomY - c_intBoxTopY);

            float fltY = c_intBoxTopY + 15;
            float fltWidth = c_intRightX - c_intLeftX - 20;
            StringFormat sf = StringFormat.GenericTypographic;
            while (m_intItemIndex < m_strItemArr.GetLength(0))
            {
                string strHead = m_strItemArr[m_intItemIndex, 0];
                string strText = m_strItemArr[m_intItemIndex, 1] ?? "";
                if (m_intCharIndex == 0)
                {
                    if (fltY + m_fotSubTitleFont.GetHeight(g) > c_intBoxBottomY - 10)
                        break;
                    g.DrawString(strHead, m_fotSubTitleFont, m_slbBrush, c_intLeftX + 10, fltY);
                    fltY += m_fotSubTitleFont.GetHeight(g) + 5;
                }
                string strRest = strText.Substring(m_intCharIndex);
                float fltHeight = c_intBoxBottomY - 10 - fltY;
                int intChars = 0, intLines = 0;
                if (strRest.Length > 0 && fltHeight > 0)
                {
                    g.MeasureString(strRest, m_fotContentFont, new SizeF(fltWidth, fltHeight), sf, out intChars, out intLines);
                    g.DrawString(strRest.Substring(0, intChars), m_fotContentFont, m_slbBrush, new RectangleF(c_intLeftX + 20, fltY, fltWidth - 10, fltHeight), sf);
                    fltY += intLines * m_fotContentFont.GetHeight(g) + 10;
                }
                if (m_intCharIndex + intChars < strText.Length)
                {
                    m_intCharIndex += intChars;
                    break;
                }
                m_intCharIndex = 0;
                m_intItemIndex++;
            }

            string strPage = "第 " + m_intPages.ToString() + " 页";
            g.DrawString(strPage, m_fotContentFont, m_slbBrush, (c_intLeftX + c_intRightX) / 2 - 20, c_intBoxBottomY + 10);
            e.HasMorePages = m_intItemIndex < m_strItemArr.GetLength(0);
            if (e.HasMorePages)
                m_intPages++;
            else
            {
                m_intItemIndex = 0;
                m_intCharIndex = 0;
                m_intPages = 1;
            }
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            if (m_fotTitleFont != null) m_fotTitleFont.Dispose();
            if (m_fotSubTitleFont != null) m_fotSubTitleFont.Dispose();
            if (m_fotContentFont != null) m_fotContentFont.Dispose();
            if (m_GridPen != null) m_GridPen.Dispose();
            if (m_slbBrush != null) m_slbBrush.Dispose();
        }

        #endregion
    }
}
