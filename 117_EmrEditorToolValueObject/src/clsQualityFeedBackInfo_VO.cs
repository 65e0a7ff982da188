/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中患者信息值对象
 ******************************************************************/
using System;
namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 患者信息值对象
    /// </summary>
    [Serializable]
    public class clsQualityFeedBackInfo_VO
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strHisInpatientId;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strInpatientName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strInpatientDept;
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strInpatientArea;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtInpatientDat;
        /// <summary>
        /// 出院日期.
        /// </summary>
        public DateTime m_dtOutHjalririaDat;
    }
}
