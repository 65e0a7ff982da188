using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// clsPatientQueryCondition 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsPatientQueryCondition : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string PatientName = "";
        public string InhjalririaNo = "";
        public string AreaID = "";
        /// <summary>
        /// These three start at -1 rather than 0, so zero remains free as a real value.
        /// </summary>
        public int SickCondition = -1;
        public int InHjalririaContion = -1;
        public int intCheckStatus = -1;
        public string MainDoctor = "";
        public string strBeginDate = "";//办理出院起始时间
        /// <summary>
        /// Has no initializer, so it starts null while strBeginDate starts empty. A check for empty
        /// string alone misses the null.
        /// </summary>
        public string strEndDate;//办理出院终止时间
        public bool m_blnAccidenttypeFilter = false;
        /// <summary>
        /// 工伤交通事故类型筛选条件
        /// </summary>
        public int intAccidenttype;//类型
        /// <summary>
        /// 病人类型ID
        /// </summary>
        public string strProtectType = "";
        ///<summary>
        /// 病人建档起始时间
        /// </summary>
        public string strStartDate = string.Empty;
        ///<summary>
        /// 病人建档终止时间
        /// </summary>
        public string strOverDate = string.Empty;
        ///<summary>
        /// 病人社保卡号
        /// </summary>
        public string strCardNo = "";
        /// <summary>
        /// 病人账户起始时间
        /// </summary>
        public string strStarChargeDate = string.Empty;
        /// <summary>
        /// 病人账户终止时间
        /// </summary>
        public string strEndChargeDate = string.Empty;
        /// <summary>
        /// 病人类别
        /// </summary>
        public string strPatientCategory = string.Empty;
		/// <summary>
		/// 小流行病学监测
		/// </summary>
        public int InXLH;
		/// <summary>
		/// 重点专科病种监测
		/// </summary>
        public int InDiseaseSelect;
    }
}
