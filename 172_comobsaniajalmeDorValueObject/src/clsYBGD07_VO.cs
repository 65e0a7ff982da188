using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD07_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD07_VO
	{
		public clsYBGD07_VO()
		{
		}
		/// <summary>
		/// Dates, rates and limits are unparsed strings. Suffixes 1 and 2 pair with the two
		/// hjalriria levels, and suffix 3 pairs with the cap.
		/// </summary>
		public string m_strKSRQ;//开始日期
		public string m_strJSRQ;//结束日期
		public string m_strNRX1;//一级医院乙类内容
		public string m_strYBL1;//医保报销比例
		public string m_strGBL1;//公补比例
		public string m_strNRX2;//二级医院乙类内容
		public string m_strYBL2;//医保报销比例
		public string m_strGBL2;//公补比例
		public string m_strZGXE;//医保最高限额
		public string m_strYBL3;//最高限额报销比例
		public string m_strGBL3;//最高限额公补比例
		public string m_strZGZF;//最高自付金额
	}
}
