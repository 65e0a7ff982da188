/*
 * Produces 15×15 rectangles at a given position, sized for a checkbox-like control on printed
 * forms. Each call also overwrites the last result kept in a field.
 */
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Print.Tool
{
    public class clsPublicControlPaint
    {        
        /// <summary>
        /// 控件的宽度
        /// </summary>
        private int m_intControlWidth = 15;

        /// <summary>
        /// 控件的高度
        /// </summary>
        private int m_intControlHeight = 15;

        private Rectangle m_rtgReturnRectangle;

        public clsPublicControlPaint()
        { }

        /// <summary>
        /// [功能描述]:给指定的x，y的位置赋予一个控件，并返回一个Rectangle对象。
        /// [参数说明]:int p_intX x位置，int p_intY y地址。
        /// </summary>
        public Rectangle m_rtgGetControlPaint(int p_intX, int p_intY)
        {
            // Example: (100, 40) gives a rectangle spanning (100, 40) to (115, 55).
            m_rtgReturnRectangle = new System.Drawing.Rectangle(p_intX, p_intY, m_intControlWidth, m_intControlHeight);
            return m_rtgReturnRectangle;
        }       
    }
}
