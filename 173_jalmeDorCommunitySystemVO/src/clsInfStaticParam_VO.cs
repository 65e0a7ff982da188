/*
 * Holds a type name, a long id and an int level; no code here keeps the level within its listed
 * values.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.CommunitySystemVO
{	
	/// <summary>
	/// 字典表
	/// </summary>
	[Serializable()]
	public class clsInfStaticParam_VO :clsJALMEDOR_BaseVO
	{
		#region 成员变量
		public string m_strTypeName;
		public long m_lngTypeId;
		public int m_intLevel;//0只读1可修改2可添加子
		#endregion
	}
}
