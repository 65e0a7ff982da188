/*
 * Holds patient identity and diagnosis text as public string fields, plus one int that its
 * initializer sets to 0 on every new instance; the class does no checking or formatting.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectPatientInfo_VO实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public  class  clsInfectPatientInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性

		public string m_strPatientId;
		
		public string m_strPatientCardId;
		
		public string m_strInPatientId;

		public string m_strPatientName;

		public string m_strSex;

		public string m_strIDCard;

		public string m_strMarriage;

		public string m_strBirthDay_Dat;

		public string m_strWorkPlace;

		public string m_strPhone;

		public string m_strOccupation;

		public string m_strDeseaseICD;

		public string m_strDeseaseDict;
		public int m_intOPFurtherDiag = 0;
		#endregion
	}
}
