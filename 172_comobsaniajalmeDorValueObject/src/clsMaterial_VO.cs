/*
 * Serializable record of a material: string id, name, unit and unit id, a double price, a memo,
 * two code strings, and a type id and name. There are no defaults, so every string starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterial_VO 耗材基本属性
	/// </summary>
	[Serializable]
	public class clsMaterial_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALID_CHR;	//耗材ID
		public string m_strMATERIALNAME_VCHR;	//耗材名称
		public string m_strUNIT_CHR;	//单位
		public string m_strUNITID_CHR;
		public double m_dblUNITPRICE_MNY;		//零售价
		public string m_strMEMO_VCHR;	//备注
		public string m_strPYCODE_CHR;
		public string m_strWBCODE_CHR;
		public string m_strMATERIALTYPEID_CHR;
		public string m_strMATERIALTYPENAME_VCHR;

		public clsMaterial_VO()
		{
		}
	}
}
