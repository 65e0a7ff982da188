/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中报表的值对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One row of the grading report. The quality date and case class are strings, so they are
    /// shown as given and never parsed. m_dtOutHjalriria_dat is a DateTime and stays MinValue until
    /// set.
    /// </summary>
    [Serializable]
    public class clsGradeReport_VO
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientId_vchr;
        /// <summary>
        /// 序列Id
        /// </summary>
        public int m_intGradeSeqId_int;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName_vchr;
        /// <summary>
        /// 出院日期
        /// </summary>
        public DateTime m_dtOutHjalriria_dat;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName_vchr;
        /// <summary>
        /// 主要诊断
        /// </summary>
        public string m_strMainDiagnose_vchr;
        /// <summary>
        /// 质控医生
        /// </summary>
        public string m_strQualityDoc_vchr;
        /// <summary>
        /// 日期
        /// </summary>
        public string m_strQualityDate_Dat;
        /// <summary>
        /// 级别
        /// </summary>
        public string m_strCaseClass_int;
    }
}
