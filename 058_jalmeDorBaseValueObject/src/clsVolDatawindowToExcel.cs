/*
 * Groups five parallel arrays, all sized by the constructor argument, so index i in each array
 * describes the same entry. A size of zero gives empty arrays, and a negative size throws
 * OverflowException.
 */
using System;
  
   namespace jalmeDor.Base.ValueObject
{

    [Serializable]
  public  class clsVolDatawindowToExcel
    {
        public clsVolDatawindowToExcel(int m_arr)
        {
        this.m_HorizontalAlignment=new string[m_arr];
        this.m_title_text = new string[m_arr];
        this.m_firstcommn = new string[m_arr];
        this.m_endcommn = new string[m_arr];
        this.m_rowheight = new int[m_arr];
        }
        /// <summary>
        /// String entries start null and heights start at 0. The codes 0 to 3 are plain text and
        /// are not checked.
        /// </summary>
        public string[] m_HorizontalAlignment; //横对齐方式 0.常规, 1.靠左, 2.居中, 3.靠右
        public string[] m_title_text;
        public string[] m_firstcommn;
        public string[] m_endcommn;
        public int[]   m_rowheight;
    }
}
