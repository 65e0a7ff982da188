/*
 * Serializable container of parallel layout arrays for an Excel export: alignment, header text,
 * first and end cells, and row heights.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 中间容器值对象
    /// </summary>
    [Serializable]
    public class clsVolDatawindowToExcel :clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Field initializers run first and set each array to null, and this body then replaces all
        /// five with arrays of length m_arr. For example, 3 gives five arrays of length 3, with
        /// null strings and zero heights. A negative value makes the allocation throw
        /// OverflowException.
        /// </summary>
        public clsVolDatawindowToExcel(int m_arr)
        {
            m_HorizontalAlignment = new string[m_arr];
            m_title_text = new string[m_arr];
            m_firstcommn = new string[m_arr];
            m_endcommn = new string[m_arr];
            m_rowheight = new int[m_arr];
        }
        /// <summary>
        /// 对齐方式
        /// </summary>
        public string[] m_HorizontalAlignment = null;

        /// <summary>
        /// 表头信息文件,通常为两栏列名，后台格式：column.header.title
        /// </summary>
        public string[] m_title_text = null;

        /// <summary>
        /// 表头名字 如表名
        /// </summary>
        public string[] m_firstcommn = null;

        /// <summary>
        /// 是否合并列 如：(A1:A3)
        /// </summary>
        public string[] m_endcommn = null;


        /// <summary>
        /// 每行的高度
        /// </summary>
        public int[] m_rowheight = null;

    }
}
