using System;

namespace jalmeDor.Ehr.GZInfectionDiseases.ValueObject
{
    /// <summary>
    /// 传染病报告卡(广州)病人信息: Ehr.ValueObject 的 clsInfectPatientInfo_VO 加上本报卡用到的挂号/就诊/诊断字段
    /// </summary>
    [Serializable]
    public class clsInfectPatientInfo_VO : jalmeDor.Ehr.ValueObject.clsInfectPatientInfo_VO
    {
        /// <summary>
        /// 挂号/入院登记ID
        /// </summary>
        public string m_str_RegisterID;
        /// <summary>
        /// 就诊(发病)日期
        /// </summary>
        public string m_strvisit_Dat;
        /// <summary>
        /// 诊断医生ID
        /// </summary>
        public string m_strdiagdr;
        /// <summary>
        /// 诊断时间
        /// </summary>
        public string m_strdiag_Dat;
    }
}
