using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 麻醉方式表。
	/// </summary>
	[Serializable]
	public class clsAnaModeValue
	{
		/// <summary>
		/// No base VO. Strings start null and the date starts at DateTime.MinValue.
		/// </summary>
		public string strModeID;           // 麻醉方式ID
		public string strModeName;         // 麻醉方式Name
		public DateTime dtmModifyDate;        // 修改时间
		public string strOperatorID;       // 操作员ID
	}
}
