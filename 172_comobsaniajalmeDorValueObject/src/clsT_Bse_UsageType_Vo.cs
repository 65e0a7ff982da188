/*
 * Holds one drug usage type: its ID, name and order code, all starting as null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用药途径表VO。
	/// </summary>
	[System.Serializable]
    public class clsT_Bse_UsageType_Vo : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strUSAGEID_CHR ;		//用法编码
		public string m_strUSAGENAME_VCHR ;			//用法名称
		public string m_strUSERCODE_CHR ;		//用法顺序码
	}
}
