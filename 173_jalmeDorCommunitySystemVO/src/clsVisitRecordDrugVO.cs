/*
 * Holds one drug line of a visit record, linked by a sequence id, a drug sequence id and a code
 * string. Most string fields start as string.Empty and numbers start at 0, so a new instance
 * carries no null text except the operator id.
 */
using System;

using jalmeDor;
namespace jalmeDor.CommunitySystemVO{
	/// <summary>
	/// 随访记录中的药品信息(此表共用)
	/// </summary>
	[Serializable]
	public class clsVisitRecordDrugVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public long m_lngseqid_int = 0;
		
		public long m_lngseqdrugid_int  = 0;

		public string  m_strInhabitantCode_chr = string.Empty;

		public int m_intstatus_int = 0;

		public string  m_strdrugname_vchr = string.Empty;

		public string m_strdrupfrequency_vchr = string.Empty;

		public string m_strdrupdoseunit_vchr = string.Empty;

		public string m_strdrugdoseones_vchr = string.Empty;

		public string m_strdrugdosetotal_vhcr = string.Empty;
		
		public string m_strdruguseage_vchr = string.Empty;

		public int m_intdrugreactions_int = 0;
		
		public string  m_strdrugreactions_vchr = string.Empty;

		public string  m_strdate_vchr = string.Empty;

		public string m_strOPERATORID_CHR;

		/// <summary>
		/// This field is not initialized, so it starts at DateTime.MinValue.
		/// </summary>
		public DateTime m_dtOPERATEDATE_DAT;

        /// <summary>
        /// 药品是否为慢病（1为是）
        /// </summary>
        public int m_intIsMZDrug = 0;
		#endregion
		
	}
}
