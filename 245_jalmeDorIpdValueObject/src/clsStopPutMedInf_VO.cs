using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 停药作废信息VO
	/// </summary>
	[Serializable]
	public class clsStopPutMedInf_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 方号
		/// </summary>
		public int m_intRecipe;

		/// <summary>
		/// 药品号
		/// </summary>
		public string m_strPutMedID = "";

		/// <summary>
		/// 药品名称
		/// </summary>
		public string m_strMedname = "";

		/// <summary>
		/// 状态
		/// </summary>
		public int m_intStatus;

		/// <summary>
		/// 输出字符串
		/// </summary>
		/// <returns>输出字符串</returns>
		public override string ToString()
		{
			// A recipe number of 0 drops the prefix. With 3 and "X" this returns "方号: 3  X", with
			// two spaces; with 0 it returns just "X".
			if (m_intRecipe != 0)
			{
				return "方号: " + m_intRecipe.ToString() + "  " + m_strMedname;
			}
			else
			{
				return m_strMedname;
			}
		}
	}
}
