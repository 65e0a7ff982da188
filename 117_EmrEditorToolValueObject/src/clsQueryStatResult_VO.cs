/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示查询统计结果VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    [Serializable]
    public class clsQueryStatResult_VO
    {
        public string m_strInPatientId_vchr = string.Empty;         //住院号
        public string m_strPatientName_vchr = string.Empty;         //姓名
        public string m_strDeptName_vchr = string.Empty;            //科室
        public string m_strChangeDocName_vchr = string.Empty;       //医师
        public string m_strGrade_int = string.Empty;                //级别
        public float m_floatRealScored;                             //分数

        /// <summary>
        /// Values are in header order: department, name, inpatient number, grade, score, doctor.
        /// The score is the only non-string field and is converted with float.ToString, which
        /// follows the current culture's number format.
        /// </summary>
        public string[] ToStringArr()
        {
            return new string[] { m_strDeptName_vchr, m_strPatientName_vchr, m_strInPatientId_vchr, m_strGrade_int, m_floatRealScored.ToString(), m_strChangeDocName_vchr };
        }
        /// <summary>
        /// Six headers that match ToStringArr by position, so the two arrays must be changed
        /// together.
        /// </summary>
        public string[] GetColHeadName()
        {
            return new string[] { "科室", "姓名", "住院号", "级别", "分数", "住院医师" };
        }
    
    }
}
