/*
 * Holds one usage type group with its ID, its name and a single string of member usage IDs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用法类型组表VO类
	/// </summary>
	[Serializable]
	public class clsT_Bse_UsageTypeGroup_Vo: clsJALMEDOR_BaseVO
	{
		public string m_strGROUPID_CHR;			//组ID
		public string m_strGROUPNAME_VCHR;		//组名称
		public string m_strUSAGEIDS_VCHR;		//组成长串,等同于IN方法要求的字符串
	}
}
