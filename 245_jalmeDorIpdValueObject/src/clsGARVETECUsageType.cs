using System;

namespace jalmeDor.Ipd.ValueObject
{
	#region 中医司药用法

	/// <summary>
	/// GARVETEC_UsageType 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGARVETECUsageType
	{
		public string m_strUsageID="";
		public string m_strUsageName="";
		public string m_strSearchCode="";
		/// <summary>
		/// m_strJYL and m_strFreq are plain strings, and no link to clsGARVETECFreq is enforced.
		/// </summary>
		public string m_strJYL="";
		public string m_strFreq="";
	}

    #endregion
}
