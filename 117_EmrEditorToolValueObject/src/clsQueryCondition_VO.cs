/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示查询条件VO对象
 ****************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A filter for finding patients. The string filters start empty, not null. The two discharge
    /// dates bound a range, and m_blnContainTime says whether time is taken into account. Both
    /// dates default to DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsQueryCondition_VO
    {
        /// <summary>
        /// 病区Id
        /// </summary>
        public string m_strAreaId_chr = string.Empty;             
        /// <summary>
        /// 住院号。
        /// </summary>
        public string m_strInPatientId_chr = string.Empty;        
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strLastName_vchr = string.Empty;          
        /// <summary>
        /// 过滤方式
        /// </summary>
        public int m_intQueryFilter;                        //过滤方式
        /// <summary>
        /// 是否考虑时间
        /// </summary>
        public bool m_blnContainTime;                          //是否考虑时间
        /// <summary>
        /// 出院开始日期
        /// </summary>
        public DateTime m_dtOutHjalririaDate1_dat;               //出院开始日期
        /// <summary>
        /// 出院结束日期
        /// </summary>
        public DateTime m_dtOutHjalririaDate2_dat;               //出院结束日期
    }
}
