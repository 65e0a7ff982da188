/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历诊断信息中的病历诊断信息vo
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One diagnosis recorded for a registration. m_intStatus takes s_intStatusEffective or
    /// s_intStatusInvalid. m_intDiagnosisZxType takes s_intChineseMedicion or s_intWesternMedicine.
    /// </summary>
    [Serializable]
    public class clsDiagnosisInfoVO
    {
        /// <summary>
        /// 主键。
        /// </summary>
        public string m_strRid;
        /// <summary>
        /// The effective and invalid status values. A new object has status 0, which matches
        /// neither, until one is set. Being static readonly, these are read at run time and are not
        /// copied into other assemblies.
        /// </summary>
        public static readonly int s_intStatusEffective = 1;
        public static readonly int s_intStatusInvalid = 10;
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strRegisterId;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDiagnosisDeptId;
        /// <summary>
        /// 诊断类型0-中医诊断;1西医诊断
        /// </summary>
        public int m_intDiagnosisZxType;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId;
        /// <summary>
        /// 是否是主要诊断
        /// </summary>
        public int m_intMainDiagnosis;
        /// <summary>
        /// 诊断ID
        /// </summary>
        public string m_strdiagnosisId;
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string m_strDiagnosisName;
        /// <summary>
        /// 管理科将诊断分类：1-住院诊断，2-确定诊断
        /// </summary>
        public int m_intDiagnosisType;
        /// <summary>
        /// 是否是传染病
        /// </summary>
        public int m_intIsContagious;
        /// <summary>
        /// 诊断日期
        /// </summary>
        public DateTime m_datDiagnosisDate;
        /// <summary>
        /// 诊断分期
        /// </summary>
        public string m_strT;
        /// <summary>
        /// 诊断分期
        /// </summary>
        public string m_strN;
        /// <summary>
        /// 诊断分期
        /// </summary>
        public string m_strM;
        /// <summary>
        /// 流水号
        /// </summary>
        public int m_intSerialNumber;
        /// <summary>
        /// 记录状态:1-有效。10-无效。
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// Values for m_intDiagnosisZxType. Its default of 0 equals s_intChineseMedicion, so an
        /// unset type reads as Chinese medicine.
        /// </summary>
        public static readonly int s_intChineseMedicion = 0;
        public static readonly int s_intWesternMedicine = 1;
    }
}
