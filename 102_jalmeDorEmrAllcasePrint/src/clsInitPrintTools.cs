/*
 * Holds a print tool reference and an initialiser for it. In the code shown, m_objPrintTool is
 * never assigned and m_mthInitPrintToolForGLS has an empty body, so calling it with any inpatient
 * ID, record ID or date changes nothing.
 */
using jalmeDor;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 初始化打印工具
    /// </summary>
    public class clsInitPrintTools
    {

        #region   属性定义

        #region 字段定义
        /// <summary>
        /// 打印工具
        /// </summary>
        private object m_objPrintTool;
        #endregion
        #endregion

        #region   函数定义

        #region   构造函数定义
        /// <summary>
        /// Leaves m_objPrintTool null.
        /// </summary>
        public clsInitPrintTools() { }
        #endregion

        #region   初始化打印工具
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="strRecordID">记录ID</param>
        /// <param name="p_strOpendate">日期</param>
        public void m_mthInitPrintToolForGLS(string p_strInPatientID, string strRecordID, string p_strOpendate)
        {

        }
        #endregion

        #endregion 函数定义
    }
}
