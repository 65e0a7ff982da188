/*
 * Carries one drug line of a visit as public fields with no behaviour, serializable and derived
 * from clsJALMEDOR_BaseVO. Every field is initialised, so no string starts as null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 精神疾患随访记录用药
	/// </summary> 
	[Serializable]
	public class clsMentalIllVisitRecord_Drug_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsMentalIllVisitRecord_Drug_VO()
        {
        }
        #endregion
        #region Model
		public long m_lngseqid_int=0;
		public long m_lngseqdrugid_int=0;
		public string m_strInhabitantCode_chr=string.Empty;
		public int m_intstatus_int=0;
		public string m_strdrugname_vchr=string.Empty;
		public string m_strdrupfrequency_vchr=string.Empty;
		public string m_strdrupdoseunit_vchr=string.Empty;
		public string m_strdrugdoseones_vchr=string.Empty;
		public string m_strdrugdosetotal_vhcr=string.Empty;
		public string m_strdruguseage_vchr=string.Empty;
		/// <summary>
		/// This int is paired by name with the string below it; the class does not link the two.
		/// </summary>
		public int m_intdrugreactions_int=0;
		public string m_strdrugreactions_vchr=string.Empty;
		#endregion
	}
}
