/*
 * Holds one plotted point for a supply-liquid drug: an X/Y position fixed by the constructor and
 * exposed read-only, plus an integer flag that callers may read and overwrite.
 */
namespace jalmeDor.Ana.Control.Trend
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 补液药物画图方式对象定义
    /// </summary>
    public class clsSupplyLiquidPaint
    {
        #region 变量

        private PointF m_pntPoint;
        private Int32 m_intPointFlag;

        #endregion

        #region 方法

        /// <summary>
        /// The position cannot change after this, since m_PntPoint has only a getter.
        /// </summary>
        public clsSupplyLiquidPaint(float p_fltX, float p_fltY)
        {
            m_pntPoint = new PointF(p_fltX, p_fltY);
        }

        #endregion

        #region 属性

        public PointF m_PntPoint
        {
            get
            {
                return m_pntPoint;
            }
        }

        public Int32 m_IntPointFlag
        {
            get
            {
                return m_intPointFlag;
            }
            set
            {
                m_intPointFlag = value;
            }
        }

        #endregion
    }
}
