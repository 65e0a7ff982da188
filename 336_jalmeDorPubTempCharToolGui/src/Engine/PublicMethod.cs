using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor
{
    /// <summary>
    /// 三测表公用方法：排序、颜色/RTF 转换等取自 PublicDrawMethod（同一组方法的另一个名字），
    /// 此处补上调用方用到而树中没有的成员：数据库时间、RTF 转文本、标记图形与曲线绘制。
    /// </summary>
    public class PublicMethod : jalmeDor.Pub.TempCharTool.Gui.PublicDrawMethod
    {
        /// <summary>
        /// 数据库服务器的当前时间
        /// </summary>
        public static DateTime TimeFormDB
        {
            get { return new clsGetCurrentTime().m_dtmDateTimeNowFromDB(); }
        }

        /// <summary>
        /// RTF 转为纯文本；不是 RTF 的文字原样返回
        /// </summary>
        public static string TrunRtfToText(string strRtf)
        {
            if (string.IsNullOrEmpty(strRtf) || !strRtf.TrimStart().StartsWith("{\\rtf"))
                return strRtf == null ? "" : strRtf;
            using (RichTextBox richBox = new RichTextBox())
            {
                richBox.Rtf = strRtf;
                return richBox.Text;
            }
        }

        /// <summary>
        /// 去掉 RTF 文字末尾的空行，返回新的 RTF
        /// </summary>
        public static string TurnToRichTextTrimNullLine(string strRtf)
        {
            using (RichTextBox richBox = new RichTextBox())
            {
                richBox.Rtf = strRtf;
                string strText = richBox.Text;
                int intEnd = strText.Length;
                while (intEnd > 0 && (strText[intEnd - 1] == '\n' || strText[intEnd - 1] == '\r'))
                    intEnd--;
                if (intEnd < strText.Length)
                {
                    richBox.Select(intEnd, strText.Length - intEnd);
                    richBox.SelectedText = "";
                }
                return richBox.Rtf;
            }
        }

        #region 标记图形（以矩形中心为圆心）
        private static RectangleF m_rectCenter(RectangleF rec, float size)
        {
            return new RectangleF(rec.X + rec.Width / 2 - size / 2, rec.Y + rec.Height / 2 - size / 2, size, size);
        }

        public static void DrawCircle(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            using (Pen pen = new Pen(color, penWidth)) g.DrawEllipse(pen, m_rectCenter(rec, size));
        }

        /// <summary>
        /// 空心圆内加一横
        /// </summary>
        public static void DrawCircleH(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            RectangleF r = m_rectCenter(rec, size);
            using (Pen pen = new Pen(color, penWidth))
            {
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
            }
        }

        public static void DrawSolidCircle(RectangleF rec, Graphics g, Color color, float size)
        {
            using (Brush brush = new SolidBrush(color)) g.FillEllipse(brush, m_rectCenter(rec, size));
        }

        public static void DrawX(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            RectangleF r = m_rectCenter(rec, size);
            using (Pen pen = new Pen(color, penWidth))
            {
                g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(pen, r.Right, r.Top, r.Left, r.Bottom);
            }
        }

        public static void DrawRectangle(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            RectangleF r = m_rectCenter(rec, size);
            using (Pen pen = new Pen(color, penWidth)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }

        public static void FillRectangle(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            using (Brush brush = new SolidBrush(color)) g.FillRectangle(brush, m_rectCenter(rec, size));
        }

        private static PointF[] m_arrTriangle(RectangleF rec, float size)
        {
            RectangleF r = m_rectCenter(rec, size);
            return new PointF[] { new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
        }

        public static void DrawTriangle(RectangleF rec, Graphics g, Color color, float size, float penWidth)
        {
            using (Pen pen = new Pen(color, penWidth)) g.DrawPolygon(pen, m_arrTriangle(rec, size));
        }

        public static void DrawSolidTriangle(RectangleF rec, Graphics g, Color color, float size)
        {
            using (Brush brush = new SolidBrush(color)) g.FillPolygon(brush, m_arrTriangle(rec, size));
        }

        /// <summary>
        /// 按标记类型在点上画标记（与灯笼配置中的 drawMark 相同：0圆 1叉 2方 3实心圆 4实心方 5圆加横 6三角 7实心三角）
        /// </summary>
        private static void DrawMark(PointF p, Graphics g, Color color, int markType)
        {
            RectangleF rec = new RectangleF(p.X - 8, p.Y - 8, 16, 16);
            switch (markType)
            {
                case 0: DrawCircle(rec, g, color, 8, 1.5f); break;
                case 1: DrawX(rec, g, color, 8, 1.5f); break;
                case 2: DrawRectangle(rec, g, color, 8, 1.5f); break;
                case 3: DrawSolidCircle(rec, g, color, 8); break;
                case 4: FillRectangle(rec, g, color, 8, 1.5f); break;
                case 5: DrawCircleH(rec, g, color, 10, 1.5f); break;
                case 6: DrawTriangle(rec, g, color, 10, 1.5f); break;
                case 7: DrawSolidTriangle(rec, g, color, 10); break;
            }
        }
        #endregion

        /// <summary>
        /// 画一条曲线：相邻点连线，每个点画标记；快捷录入的下降点(fast)与原点不同时，用虚线连到下降点并画红圈。
        /// 点坐标相对于 (left, top)。多条曲线重合的点（samePoints）画成较大的圈以便分辨。
        /// </summary>
        public static void DrawLine(List<PointF> points, List<PointF> fast, Graphics g, Color color, int markType,
            float left, float top, List<PointF> samePoints, int lampDrawMark)
        {
            if (points == null || points.Count == 0) return;
            List<PointF> lstPoint = new List<PointF>();
            foreach (PointF p in points) lstPoint.Add(new PointF(p.X + left, p.Y + top));
            using (Pen pen = new Pen(color, 1.5f))
            {
                if (lstPoint.Count > 1) g.DrawLines(pen, lstPoint.ToArray());
                using (Pen dash = new Pen(Color.Red, 1.5f))
                {
                    dash.DashStyle = DashStyle.Dash;
                    for (int i = 0; i < lstPoint.Count; i++)
                    {
                        if (fast != null && i < fast.Count && fast[i] != points[i] && fast[i].X != 10000 && fast[i] != PointF.Empty)
                        {
                            PointF f = new PointF(fast[i].X + left, fast[i].Y + top);
                            g.DrawLine(dash, lstPoint[i], f);
                            DrawCircle(new RectangleF(f.X - 8, f.Y - 8, 16, 16), g, Color.Red, 8, 1.5f);
                        }
                    }
                }
            }
            for (int i = 0; i < lstPoint.Count; i++)
            {
                if (samePoints != null && samePoints.Contains(points[i]))
                    DrawCircle(new RectangleF(lstPoint[i].X - 8, lstPoint[i].Y - 8, 16, 16), g, color, 12, 1f);
                DrawMark(lstPoint[i], g, color, markType);
            }
        }
    }
}
