/*
 * Fills a rectangle with a linear gradient of several colour stops on a GDI+ Graphics surface.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace jalmeDor.Pub.Utility
{
    public class clsColorHandler
    {
        /// <summary>
        ///  渐变色填充
        /// </summary>
        /// <param name="g">绘图画面</param>
        /// <param name="rectangle">矩形大小</param>
        /// <param name="backColors">颜色数组</param>
        /// <param name="positions">颜色顺序数组</param>
        /// <param name="angle">混合角度</param>
        public static void m_mthFillGradual(Graphics g,
            Rectangle rectangle, Color[] backColors, float[] positions,
            float angle)
        {
            // Returns without drawing when the rectangle is empty, when there are fewer than two
            // colours, or when the colour and position counts differ.
            if (rectangle.Width <= 0 ||
                rectangle.Height <= 0 || backColors.Length < 2 ||
                backColors.Length != positions.Length)
                return;
            // The two start colours and the angle only set up the brush; InterpolationColors below
            // replaces those colours with the full blend.
            using (var backBrush = new
                LinearGradientBrush(rectangle, backColors[0], backColors[1], angle))
            {
                var blend = new ColorBlend(backColors.Length);
                for (var i = 0; i < backColors.Length; i++)
                {
                    blend.Colors[i] = backColors[i];
                    // Positions are fractions of the gradient length, and GDI+ expects the first
                    // to be 0 and the last to be 1.
                    blend.Positions[i] = positions[i];
                }
                backBrush.InterpolationColors = blend;
                g.FillRectangle(backBrush, rectangle);
            }
        }
    }
}
