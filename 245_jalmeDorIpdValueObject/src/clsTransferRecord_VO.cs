/*
 * Value objects for a ward's daily census. clsTransferRecord_VO holds the counts for one row, and
 * three detail types list the patients behind that row's admissions, transfers and discharges,
 * each with its patient number, name, sex, bed and department as strings.
 */
using System; 
namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsTransferRecord_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTransferRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strName = string.Empty;
		/// <summary>
		/// Every count starts at 0, so a row with no data reads as a day with no movement rather
		/// than as null.
		/// </summary>
		public int m_intYesterday = 0;                                   // 昨日留存
		public int m_intInHjalriria = 0;                                  // 今日入院
		public int m_intTransferIn = 0;                                  // 今日转入
		public int m_intTransferOut = 0;                                 // 今日转出
		public int m_intOutHjalriria = 0;                                 // 今日出院
		public int m_intDeath = 0;                                       // 今日死亡
		public int m_intDeath24Hour = 0;                                 // 今日24小时死亡
		/// <summary>
		/// Stored as given, because the class computes nothing from the other counts, so a caller
		/// must fill it in consistently.
		/// </summary>
		public int m_intToday = 0;                                       // 今日留存
		public int m_intAttend = 0;                                      // 需陪人数
		public int m_intOperation = 0;                                   // 今日手术
		public int m_intYB = 0;                                          // 医保病人
	}
    /// <summary>
    /// 当日入院实体
    /// </summary>
    [Serializable]
    public class clsBeInhjalriria_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInpatientNO = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strBedNO = string.Empty;
        public string m_strInDept = string.Empty;
        public string m_strDiagnoss = string.Empty;
    }
    /// <summary>
    /// 转入转出实体
    /// </summary>
    [Serializable]
    public class clsTransfer_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The meaning of each value is not set in this class, and a new instance starts at 0.
        /// </summary>
        public int m_intFlags = 0;
        public string m_strInpatientNO = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strBedNO = string.Empty;
        public string m_strInDept = string.Empty;
        public string m_strSourceBedNO = string.Empty;
        public string m_strSourceDept = string.Empty;
    }

    /// <summary>
    /// 出院实体
    /// </summary>
    [Serializable]
    public class clsOutHjalriria_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInpatientNO = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strSourceBedNO = string.Empty;
        public string m_strSourceDept = string.Empty;
        public string m_strOutStatus = string.Empty;
        public string m_strOutDiagnose = string.Empty;
    }
}
