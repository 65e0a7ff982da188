/*
 * Holds five parallel arrays of equal length, sized by the constructor, for alignment, titles,
 * m_firstcommn, m_endcommn and row heights.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsVolDatawindowToExcel : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public string[] m_firstcommn;
    
        public string[] m_HorizontalAlignment;
        public string[] m_title_text;
        public string[] m_endcommn;
        public int[] m_rowheight;
    
        /// <summary>
        /// Each array gets m_arr slots, strings null and heights 0; a negative m_arr throws
        /// OverflowException.
        /// </summary>
        public clsVolDatawindowToExcel(int m_arr) {
            this.m_HorizontalAlignment = new string[m_arr];
            this.m_title_text = new string[m_arr];
            this.m_firstcommn = new string[m_arr];
            this.m_endcommn = new string[m_arr];
            this.m_rowheight = new int[m_arr];
        }

        #pragma warning restore 1591
    }
}
