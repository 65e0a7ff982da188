/*
 * Carries one record of values as public fields with no behaviour, serializable and derived from
 * clsJALMEDOR_BaseVO. Neither death date has an initializer, so each reads as DateTime.MinValue
 * until a caller sets it.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 孕产妇死亡记录表
	/// </summary> 
	[Serializable]
	public class clsAnomalyVo : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsAnomalyVo()
        {
        }
        #endregion
        #region Model
		public int m_intseqid_int;
		public string m_strinhabitantcode_chr;
		public int m_intpregnancyno_int;
		public string m_strneonatalcomplication_chr;
		public DateTime m_datneonataldeathdate;
		public string m_strneonataldeathdiagnose_vchr;
		public int m_intlywmcomplication_int;
		/// <summary>
		/// Despite the _int suffix this field is a string, separate from the int field above it.
		/// </summary>
		public string m_strlywmcomplication_int;
		public DateTime m_datlywmdeathdate_dat;
		public int m_intlywmdeathcause_int;
		public string m_strlywmdeathcause_int;
		public string m_strlywmdeathcause_vchr;
		public int m_intlywmdeathplace_int;
		public string m_strlywmdeathplace_int;
		public int m_intstatus_int;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
		#endregion

	}
}
