using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 用法频率类
	/// </summary>
    [Serializable]
    public class clsAIDRecipeFreq
	{
		/// <summary>
		/// 频率次数
		/// </summary>
		public int m_intTimes = 0;
		/// <summary>
		/// 频率天数
		/// </summary>
		public int m_intDays = 0;
		/// <summary>
		/// 频率ID
		/// </summary>
		public string m_strFreqID = "";	
		/// <summary>
		/// 频率名称
		/// </summary>
		public string m_strFreqName = "";
		/// <summary>
		/// 频率快捷键
		/// </summary>
		public string m_strUserCode = "";
        /// <summary>
        /// 频率对应执行时间
        /// </summary>
        public string m_strLExecTime = "";

		/// <summary>
		/// 血糖监测执行时间
		/// </summary>
		public string m_strTExecTime = "";
		
		/// <summary>
		/// 一周执行时间（就是周一执行一次，周二执行两次）
		/// </summary>
		public string m_strExecWeekDay = "";

		/// <summary>
		/// 打印描述
		/// </summary>
		public string m_strPrintDesc = "";
	}
}
