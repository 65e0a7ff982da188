using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBDefPayTypeVO:医保险类别
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsYBDefPayTypeVO:clsJALMEDOR_BaseVO
	{
		public clsYBDefPayTypeVO()
		{
		}
		/// <summary>
		/// 险类别ID
		/// </summary>
		public string m_strPayTypeId;
		/// <summary>
		/// 险类别名称
		/// </summary>
		public string m_strPayTypeName;
		/// <summary>
		/// 结算类型
		/// </summary>
		public string m_strYBJslx;
		/// <summary>
		/// 人员类别代码
		/// </summary>
		public string m_strYBRylb;
		/// <summary>
		/// 结算类型名称
		/// </summary>
		/// <returns></returns>
		public string m_strYBJslxName()
		{
			// Codes not listed, and a null code, fall through the switch and return an empty
			// string.
			string s=string.Empty;
			switch(m_strYBJslx)
			{
				case "001":
					s="普通住院";
					break;
				case "010":
					s="离休普通住院";
					break;
				case "012":
					s="离休住院8折";
					break;
				case "014":
					s="离休住院危急抢救";
					break;
				case "015":
					s="离休住院危急非抢救";
					break;
			}
			return s;
		}
		/// <summary>
		/// 人员类别名称
		/// </summary>
		/// <returns></returns>
		public string m_strYBRylbName()
		{
			// Only 001 to 003 map to names; any other value, including null, yields an empty
			// string.
			string s=string.Empty;
			switch(m_strYBRylb)
			{
				case "001":
					s="在职";
					break;
				case "002":
					s="退休";
					break;
				case "003":
					s="离休";
					break;
			}
			return s;
		}
	}
}
