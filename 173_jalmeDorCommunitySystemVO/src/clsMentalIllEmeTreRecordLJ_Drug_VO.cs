/*
 * Carries one drug line as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO. Every field is initialised, so a new instance has no null strings and its
 * ids are 0.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 精神疾患突发临床心脑血管用药
	/// </summary> 
	[Serializable]
	public class clsMentalIllEmeTreRecordLJ_Drug_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsMentalIllEmeTreRecordLJ_Drug_VO()
        {
        }
        #endregion
        #region Model
		public long m_lngseqid_int=0;
		public long m_lngseqdrugid_int=0;
		public string m_strinhabitantcode_chr=string.Empty;
		public int m_intstatus_int=0;
		public string m_strdrugname_vchr=string.Empty;
		/// <summary>
		/// Dose and unit are separate strings, and no numeric parsing happens here.
		/// </summary>
		public string m_strdrugdose_vchr=string.Empty;
		public string m_strdrupdoseunit_vchr=string.Empty;
		public string m_strdruguseage_vchr=string.Empty;
		public string m_strdrugeffect_vchr=string.Empty;
		public string m_strdrugother_vchr=string.Empty;
		public string m_stroperatorid_chr=string.Empty;
		#endregion
	}
}
