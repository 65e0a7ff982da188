using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// clsPatientCard。
	/// （业务对象的功能简述）
	///   病人诊疗卡对象
	/// </summary>
	/// 
	[Serializable]
	public class clsPatientCardVO:clsJALMEDOR_BaseVO
	{
		public string	 m_strPATIENTCARDID_CHR;	/*诊疗卡号*/
		public string    m_strPATIENTID_CHR;		/*病人编号*/
		public string    m_strISSUE_DATE;			/*发卡日期*/
		/// <summary>
		/// Card status is an int with no default, so a new card reads 0.
		/// </summary>
		public int    m_intSTATUS_INT;		/*卡状态*/
		public string    m_strCellNum;			/*手机号*/
		
		public clsPatientCardVO()
		{

		}
	}
}
