/*
 * Static drawing helpers for printed forms: a 15×15 box drawn with or without a tick, text
 * measurement, and label-plus-value output placed either on one line or wrapped inside a
 * rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Print.Tool
{
    class clsPubMethod
    {
        #region
        /// <summary>
        /// 打钩
        /// </summary>
        public static void m_mthDrawTick(Pen pen, Font p_f, Graphics p_gDraw, Point p)
        {
            // The tick runs from the box's left middle (15/2 = 7) down to (x+7, y+15), then up to
            // (x+17, y−5), ending 2 px right of and 5 px above the box corner.
            int width = 15; int height = 15;

            Rectangle rec = new Rectangle(p, new Size(width, height));

            p_gDraw.DrawRectangle(pen, rec);
            p_gDraw.DrawLine(pen,
                new Point(p.X, p.Y + Convert.ToInt32(height / 2)),
                new Point(p.X + Convert.ToInt32(width / 2), p.Y + height));
            p_gDraw.DrawLine(pen,
                new Point(p.X + Convert.ToInt32(width / 2), p.Y + height),
                new Point(p.X + width + 2, p.Y-5));
        }

        /// <summary>
        /// 打叉
        /// </summary>
        public static void m_mthDrawNOTick(Pen pen, Font p_f, Graphics p_gDraw, Point p)
        {
            int width = 15; int height = 15;

            Rectangle rec = new Rectangle(p, new Size(width, height));

            // Only the empty box is drawn.
            p_gDraw.DrawRectangle(pen, rec);
        }
        #endregion
        //输出内容所需大小
        public static SizeF m_mthMeasuringSize(Graphics g, string p_strContent, Font p_fnt)
        {
            return g.MeasureString(p_strContent, p_fnt);
        }

        /// <summary>
        /// 输出字体，字符换行
        /// </summary>
        public static void m_mthDrawString(Graphics g, string p_strName, string p_strContent, Font p_fnt, Brush brus, int x, int y)
        {
            g.DrawString(p_strName, p_fnt, brus, x, y);
            SizeF sf = m_mthMeasuringSize(g, p_strName, p_fnt);
            // The value starts where the measured label ends. The label is always drawn, while a
            // null or empty value is skipped.
            x += Convert.ToInt32(sf.Width);
            if (!string.IsNullOrEmpty(p_strContent))
                g.DrawString(p_strContent, p_fnt, brus, x, y);
        }

        /// <summary>
        /// 输出字体，单词换行
        /// </summary>
        public static void m_mthDrawWrapString(Graphics g, string p_strName, string p_strContent, Font p_fnt, Brush brus, RectangleF rect)
        {
            float x = rect.X;
            float y = rect.Y;
            g.DrawString(p_strName, p_fnt, brus, x, y);
            SizeF sf = m_mthMeasuringSize(g, p_strName, p_fnt);            
            // Moves the rectangle right by the label width and narrows it by the same amount, so
            // the value wraps within the space left beside the label.
            rect.X += sf.Width;
            rect.Width -= sf.Width;
            if (!string.IsNullOrEmpty(p_strContent))
            {
                StringFormat format= new StringFormat();
                // If the text is too tall for the rectangle, it is cut at a word boundary.
                format.Trimming = StringTrimming.Word;
                format.Alignment = StringAlignment.Near;
                g.DrawString(p_strContent, p_fnt, brus, rect, format);
            }
        }

    }
}
