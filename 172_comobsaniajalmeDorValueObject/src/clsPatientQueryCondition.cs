using System;
namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsPatientQueryCondition 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsPatientQueryCondition : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
       public string PatientName = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string InhjalririaNo = "";
        /// <summary>
        /// 区域ID
        /// </summary>
        public string AreaID = "";
        /// <summary>
        /// 病情
        /// </summary>
        public int SickCondition = -1;
        /// <summary>
        /// 住院类型
        /// </summary>
        public int InHjalririaContion = -1;
        /// <summary>
        /// 主治医生
        /// </summary>
        public string MainDoctor = "";

        /// <summary>
        /// 开始日期
        /// </summary>
        public string strBeginDate = "";
        /// <summary>
        /// 结束日期
        /// </summary>
        public string strEndDate;		
   		/// <summary>
   		/// This field and the other string criteria start empty, while strEndDate starts null.
   		/// SickCondition and InHjalririaContion start at -1, not 0, so an unset value differs from a
   		/// stored 0.
   		/// </summary>
   		public string strProtectType="";// 保险类型
		public string strCardNo="";// 医疗证号
		public clsPatientQueryCondition()
		{
		}	
	}
}
