/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示扣分原因VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable row for the deduction-cause report, shaped for a grid: ToStringArr supplies the
    /// cell values and GetColHeadName supplies the headers.
    /// </summary>
    [Serializable]
    public class clsQueryDeduceCause_VO
    {
        public string m_strInPatientId_vchr = string.Empty;     //住院号
        public string m_strPatientName_vchr = string.Empty;     //姓名
        public string m_strDeptName_vchr = string.Empty;        //科室名称
        public string m_strDeductCause_vchr = string.Empty;     //扣分原因
        public string m_strChangeDocName_vchr = string.Empty;   //医师姓名
        public string m_strGrade_int = string.Empty;

        public string[] ToStringArr()
        {
            // The order is department, name, inpatient number, cause, doctor, grade, matching
            // GetColHeadName position by position. Reordering one array without the other
            // mislabels the columns.
            return new string[] { m_strDeptName_vchr, m_strPatientName_vchr, m_strInPatientId_vchr, m_strDeductCause_vchr, m_strChangeDocName_vchr, m_strGrade_int };
        }
        public string[] GetColHeadName()
        {
            return new string[] { "科室", "姓名", "住院号", "扣分原因", "住院医师", "级别" };
        }
    }
}
