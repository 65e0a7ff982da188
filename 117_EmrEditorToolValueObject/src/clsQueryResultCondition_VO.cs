/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示查询结果条件VO对象
 ****************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable filter for result queries. Only m_strDeptId starts as string.Empty; the two
    /// dates start at DateTime.MinValue and the int fields at 0 until a caller sets them.
    /// </summary>
    [Serializable]
    public class clsQueryResultCondition_VO
    {
        public string m_strDeptId = string.Empty;               //科室Id
        public int m_intGraded;                               //是否评分
        public DateTime m_dtOutHjalriria_dat1;                   //开始日期
        public DateTime m_dtOutHjalriria_dat2;                   //结束日期
        public int m_intReportType;                           //分析类型
    }
}
