using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 单位表。
    /// </summary>
    [Serializable]
	public class clsAnaUnitBase
	{
		/// <summary>
		/// No base VO, and both fields start null.
		/// </summary>
		public string strUnitID;			// 单位ID
		public string strUnitName;			// 单位名称
	}
}
