using System.Collections.Generic;
using System.Drawing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 报告打印的公共绘制方法: 在一页的 Graphics 上量取、折行和绘制文本、线条、图像(黑色)
    /// </summary>
    public class clsCommonPrintMethod
    {
        /// <summary>
        /// 当前页的绘图对象
        /// </summary>
        public Graphics m_graphicsArg;

        public clsCommonPrintMethod(Graphics p_graphicsArg)
        {
            m_graphicsArg = p_graphicsArg;
        }

        #region 量取
        /// <summary>
        /// 字符串的打印高度
        /// </summary>
        public float m_fltGetStringHeight(string p_strText, Font p_fnt)
        {
            return m_graphicsArg.MeasureString(p_strText ?? "", p_fnt).Height;
        }

        /// <summary>
        /// 字符串的打印宽度
        /// </summary>
        public float m_fltGetStringWidth(string p_strText, Font p_fnt)
        {
            return m_graphicsArg.MeasureString(p_strText ?? "", p_fnt).Width;
        }

        /// <summary>
        /// 在宽度 p_fltWidth 内折行打印时所需的高度, 并给出所用的格式
        /// </summary>
        public float m_fltCountStringsMutiHeight(string p_strText, Font p_fnt, float p_fltX, float p_fltY, float p_fltWidth, out StringFormat p_objStringFormat)
        {
            p_objStringFormat = new StringFormat();
            return m_graphicsArg.MeasureString(p_strText ?? "", p_fnt, new SizeF(p_fltWidth, float.MaxValue), p_objStringFormat).Height;
        }

        /// <summary>
        /// 按打印宽度把字符串折成多行(逐字折行, 回车换行处另起一行)
        /// </summary>
        public void getLineString(int p_intWidth, string p_strText, Font p_fnt, out List<string> p_lstLine)
        {
            p_lstLine = new List<string>();
            string[] strParaArr = (p_strText ?? "").Replace("\r\n", "\n").Split('\n');
            foreach (string strPara in strParaArr)
            {
                string strLine = "";
                foreach (char chr in strPara)
                {
                    if (strLine.Length > 0 && m_fltGetStringWidth(strLine + chr, p_fnt) > p_intWidth)
                    {
                        p_lstLine.Add(strLine);
                        strLine = "";
                    }
                    strLine += chr;
                }
                p_lstLine.Add(strLine);
            }
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 打印字符串
        /// </summary>
        public void m_mthDrawString(string p_strText, Font p_fnt, float p_fltX, float p_fltY)
        {
            m_graphicsArg.DrawString(p_strText ?? "", p_fnt, Brushes.Black, p_fltX, p_fltY);
        }

        /// <summary>
        /// 在高度 p_intHeight 以内打印字符串(右至页面可见区域)
        /// </summary>
        public void m_mthDrawString(string p_strText, Font p_fnt, float p_fltX, float p_fltY, int p_intHeight)
        {
            float fltWidth = m_graphicsArg.VisibleClipBounds.Right - p_fltX;
            m_graphicsArg.DrawString(p_strText ?? "", p_fnt, Brushes.Black, new RectangleF(p_fltX, p_fltY, fltWidth, p_intHeight));
        }

        /// <summary>
        /// 在宽度 p_fltWidth 内折行打印字符串
        /// </summary>
        public void m_mthDrawStringsMuti(string p_strText, Font p_fnt, float p_fltX, float p_fltY, float p_fltWidth)
        {
            StringFormat objFormat;
            float fltHeight = m_fltCountStringsMutiHeight(p_strText, p_fnt, p_fltX, p_fltY, p_fltWidth, out objFormat);
            m_graphicsArg.DrawString(p_strText ?? "", p_fnt, Brushes.Black, new RectangleF(p_fltX, p_fltY, p_fltWidth, fltHeight), objFormat);
        }

        /// <summary>
        /// 逐行打印(行高 p_fltLineHeight)
        /// </summary>
        public void DrawStrings(List<string> p_lstLine, Font p_fnt, float p_fltX, float p_fltY, float p_fltLineHeight)
        {
            if (p_lstLine == null) return;
            for (int i = 0; i < p_lstLine.Count; i++)
            {
                m_mthDrawString(p_lstLine[i], p_fnt, p_fltX, p_fltY + p_fltLineHeight * i);
            }
        }

        /// <summary>
        /// 打印 "标题+内容", 内容紧接标题之后
        /// </summary>
        public void m_mthDrawTextAndContent(Font p_fntTitle, Font p_fntContent, string p_strTitle, string p_strContent, float p_fltX, float p_fltY)
        {
            m_mthDrawString(p_strTitle, p_fntTitle, p_fltX, p_fltY);
            float fltTitleWidth = m_fltGetStringWidth(p_strTitle, p_fntTitle);
            m_mthDrawString(p_strContent, p_fntContent, p_fltX + fltTitleWidth, p_fltY);
        }

        /// <summary>
        /// 打印 "标题+图像"(如签名), 图像紧接标题之后, 按标题行高等比缩放
        /// </summary>
        public void m_mthDrawTextAndImage(Font p_fntTitle, Font p_fntContent, string p_strTitle, Image p_img, float p_fltX, float p_fltY)
        {
            m_mthDrawString(p_strTitle, p_fntTitle, p_fltX, p_fltY);
            if (p_img == null || p_img.Height == 0) return;
            float fltTitleWidth = m_fltGetStringWidth(p_strTitle, p_fntTitle);
            float fltHeight = m_fltGetStringHeight(p_strTitle, p_fntTitle);
            float fltWidth = fltHeight * p_img.Width / p_img.Height;
            m_graphicsArg.DrawImage(p_img, p_fltX + fltTitleWidth, p_fltY, fltWidth, fltHeight);
        }

        /// <summary>
        /// 在打印宽度内居中打印标题
        /// </summary>
        /// <returns>标题下沿的Y坐标</returns>
        public int m_mthPrintTitle(string p_strTitle, Font p_fnt, int p_intY, int p_intPrintWidth)
        {
            SizeF sfTitle = m_graphicsArg.MeasureString(p_strTitle ?? "", p_fnt);
            float fltX = (p_intPrintWidth - sfTitle.Width) / 2;
            m_mthDrawString(p_strTitle, p_fnt, fltX, p_intY);
            return p_intY + (int)sfTitle.Height;
        }

        /// <summary>
        /// 画线
        /// </summary>
        public void m_mthDrawLine(float p_fltX1, float p_fltY1, float p_fltX2, float p_fltY2)
        {
            m_graphicsArg.DrawLine(Pens.Black, p_fltX1, p_fltY1, p_fltX2, p_fltY2);
        }

        /// <summary>
        /// 以指定颜色填充矩形
        /// </summary>
        public void m_mthDrawFillRectange(Color p_clr, Rectangle p_rect)
        {
            using (SolidBrush objBrush = new SolidBrush(p_clr))
            {
                m_graphicsArg.FillRectangle(objBrush, p_rect);
            }
        }
        #endregion
    }
}
