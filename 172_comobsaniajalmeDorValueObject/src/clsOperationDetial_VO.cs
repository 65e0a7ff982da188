/*
 * Serializable operation detail record, derived from clsJALMEDOR_BaseVO, that ties one operation's
 * number, name and scale to a patient, visit and schedule ID.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOperationDetial_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOperationDetial_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		public string	m_strPATIENT_ID;           	// 病人ID		
		public string	m_strVISIT_ID;           	// 住院号
		public string	m_strSCHEDULE_ID;           //手术申请ID
		public string	m_strOPERATION_NO;			//手术号
		public string	m_strOPERATION;				//手术名称
		public string	m_strOPERATION_SCALE;		//手术规模
		#endregion
		#region 构造函数
		/// <summary>
		/// Nothing is set here, so all six strings start null.
		/// </summary>
		public clsOperationDetial_VO()
		{
		}
		#endregion
	}
}
