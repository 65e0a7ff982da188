using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCrOrderClinicMap 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOrderClinicMap_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public int			m_intID               ;		//编码
		/// <summary>
		/// Maps one order class to one content class; both sides carry a code and a name.
		/// </summary>
		public string		m_strORDER_CLASS_CODE ;		//医嘱类别代码
		public string		m_strORDER_CLASS_NAME ;		//医嘱类别名称
		public string		m_strITEM_CLASS_CODE  ;		//内容类别代码
		public string		m_strCLASS_NAME       ;		//内容类别名称
        #endregion
    }
}
