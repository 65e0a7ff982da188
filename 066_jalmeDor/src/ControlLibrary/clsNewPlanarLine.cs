using System;
using System.Collections.Generic;
using System.Drawing;

namespace ControlLibrary
{
    /// <summary>
    /// 统计图中的一条线(一组数据): 各点的值、各点的说明(X轴文字)、线的说明(图例)和颜色
    /// </summary>
    public class clsNewPlanarLine
    {
        /// <summary>
        /// 各点的值
        /// </summary>
        public List<double> m_lstValue;
        /// <summary>
        /// 各点的说明, 与 m_lstValue 一一对应
        /// </summary>
        public List<string> m_lstDesValue;
        /// <summary>
        /// 线的说明(图例)
        /// </summary>
        public string m_strLineDesc;
        /// <summary>
        /// 线的颜色
        /// </summary>
        public Color m_clrColor = Color.Black;

        public clsNewPlanarLine(IEnumerable<double> p_dblValues, IEnumerable<string> p_strDesValues, string p_strLineDesc)
        {
            m_lstValue = new List<double>(p_dblValues);
            m_lstDesValue = new List<string>(p_strDesValues);
            m_strLineDesc = p_strLineDesc;
        }
    }
}
