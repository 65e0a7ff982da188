/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, naming one order by patient, visit and
 * order ID, with an integer operation type.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCR_Doctor_Order 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsSingle_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string		m_strPATIENT_ID            ;		//病人ID
		public string		m_strVISIT_ID              ;
		public int			m_intOperateType		   ;		//操作类型
		public string		m_strORDERID               ;

		#endregion
	}
}
