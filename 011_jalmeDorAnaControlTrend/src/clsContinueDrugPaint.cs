/*
 * Holds one plotted point for a continuous drug: an X/Y position fixed at construction and exposed
 * read-only, an integer flag callers may read and overwrite, and a quantity text that starts empty
 * rather than null.
 */
namespace jalmeDor.Ana.Control.Trend
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 持续药物画图方式对象定义
    /// </summary>
    public class clsContinueDrugPaint
    {
        #region 变量

        private PointF m_pntPoint;
        private Int32 m_intPointFlag;
        public String strQuantity = "";

        #endregion

        #region 方法

        /// <summary>
        /// No setter exists for the point, so moving it means building a new object.
        /// </summary>
        public clsContinueDrugPaint(float p_fltX, float p_fltY)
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
