using System;
using System.Drawing;

namespace ControlLibrary
{
    /// <summary>
    /// 统计图标题(图标题、X轴标题、Y轴标题): 文字、字体、颜色
    /// </summary>
    public class clsPlanarTitle
    {
        /// <summary>
        /// 标题文字
        /// </summary>
        public string m_strText;
        /// <summary>
        /// 字体
        /// </summary>
        public Font m_fntFont;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color m_clrColor;

        public clsPlanarTitle(string p_strText, Font p_fntFont, Color p_clrColor)
        {
            m_strText = p_strText;
            m_fntFont = p_fntFont;
            m_clrColor = p_clrColor;
        }
    }
}
