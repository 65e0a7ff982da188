/*
 * Holds one patient record as public string fields. Each field starts as string.Empty, so a field
 * that is never assigned reads as empty, not null. The class derives from clsJALMEDOR_BaseVO and
 * is marked Serializable.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 山东济南市医保VO
    /// </summary>
	[Serializable]
	public class JinanInsuranceRecord:clsJALMEDOR_BaseVO
	{
        public string p_blh = string.Empty;
        public string p_shbzhm = string.Empty;
        public string p_ylzbh = string.Empty;
        public string PatientName = string.Empty;
        public string Gender = string.Empty;
        public string p_yltclb = string.Empty;
        public string p_sbjbm = string.Empty;
        public string p_syzhlx = string.Empty;
        public string DepartmentCode = string.Empty;
        /// <summary>
        /// AdmissionDate is kept as text rather than DateTime, so no format is checked when it is
        /// set, and callers parse it themselves.
        /// </summary>
        public string AdmissionDate = string.Empty;
        public string SigningDoctor = string.Empty;
        public string OutpatientDepartment = string.Empty;
        public string p_zyfs = string.Empty;
        public string P_xzbz = string.Empty;
        public string P_sbjglx = string.Empty;
        public string P_bcxm = string.Empty;
    }
}
