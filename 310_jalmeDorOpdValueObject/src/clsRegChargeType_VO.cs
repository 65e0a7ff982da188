using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// VO:REGCHARGETYPE 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsRegchargeType_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string			m_strCHARGEID_CHR  ;
		public string			m_strCHARGENAME_CHR;			//收费名称
		public string			m_strMEMO_VCHR     ;			//备注
		public string			m_strCHARGENO_VCHR ;			//收费标准
		/// <summary>
		/// The in-use flag is kept as text, not as a number or bool.
		/// </summary>
		public string			m_strISUSING_NUM   ;

		#endregion
	}
}
