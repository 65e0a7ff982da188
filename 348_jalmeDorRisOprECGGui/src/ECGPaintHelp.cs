/*
 * Draws annotation marks on a caller's Graphics: a stepped pulse outline labelled at its upper
 * right, and a dashed vertical line labelled beside it, both scaled from the given margin or
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// ECGPaintHelp 的摘要说明
    /// </summary>
    public partial class ECGPaintHelp
    {
        private void PaintHeader(float x, float y, float MarginLeft, string DrawString, Graphics g, Font drawFont)
        {
            PointF p1 = new PointF(x, y);
            // Steps are three fifths of MarginLeft wide and the raise is 1.7 times it, going
            // upward since y grows downward; MarginLeft 10 at (0,100) gives
            // (0,100),(6,100),(6,83),(12,83),(12,100),(18,100), with the label at (20,86).
            PointF p2 = new PointF(x + MarginLeft / 5.0f * 3.0f, y);
            PointF p3 = new PointF(p2.X, y - 1.7f * MarginLeft);
            PointF p4 = new PointF(p3.X + MarginLeft / 5.0f * 3.0f, p3.Y);
            PointF p5 = new PointF(p4.X, y);
            PointF p6 = new PointF(p4.X + MarginLeft / 5.0f * 3.0f, y);
            PointF[] points = { p1, p2, p3, p4, p5, p6 };
            g.DrawLines(Pens.Black, points);
            //为了显示Header
            PointF pp = new PointF(p6.X + MarginLeft / 5.0f * 1.0f, p6.Y - MarginLeft * 1.4f);
            g.DrawString(DrawString, drawFont, Brushes.Black, pp);

        }

        private void PaintMid(float x, float y, float height, string DrawString, Graphics g, Font drawFont)
        {
            Pen pen = new Pen(Color.Black, 1.0f);
            pen.DashStyle = DashStyle.Custom;
            pen.DashPattern = new Single[] { 5.0F, 5.0F };
            // The dashed line (5 on, 5 off) covers the middle three fifths of height: height 50 at
            // y 0 spans 10 to 40, with the label at (x+5, 15).
            PointF p1 = new PointF(x, y + (float)height / 5.0f * 1.0f);
            PointF p2 = new PointF(x, y + height - (float)height / 5.0f * 1.0f);
            g.DrawLine(pen, p1, p2);
            //添加显示的是字符串

            PointF p = new PointF(x + 5.0f, y + (float)height / 5.0f * 1.0f + 5.0f);
            g.DrawString(DrawString, drawFont, Brushes.Black, p);
        }
    }
}
