using System;

namespace com.obsania.jalmeDor.ValueObject
{

	/// <summary>
	/// Description of clsSingleWorkLoad_VO.
	/// </summary>
	[Serializable]
    public class clsSingleWorkLoad_VO : clsJALMEDOR_BaseVO
	{
		#region Public Fields
        /// <summary>
        /// 标题
        /// </summary>
		public string m_strTitle;
        /// <summary>
        /// 医院名称
        /// </summary>
		public string m_strHjalririaName;
        /// <summary>
        /// 开始日期
        /// </summary>
		public string m_strBeginDate;
        /// <summary>
        /// 结束日期
        /// </summary>
		public string m_strEndDate;
		/// <summary>
        /// 医生姓名
		/// </summary>
		public string m_strOwnerName;		
		/// <summary>
		/// 项目总值
		/// </summary>
		public string strSumMoney;
		/// <summary>
		/// 续表
		/// </summary>
        public clsSingleWorkLoadSubItem_VO[] objSubItmeArr;
		#endregion
	}
}
