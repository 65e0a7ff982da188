/*
 * Carries one treatment record as initialised public fields, serializable and derived from
 * clsJALMEDOR_BaseVO. Three read-only properties expose the id, the date as text and the instance
 * itself to callers that read properties rather than fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 精神疾患突发临床心脑血管
	/// </summary> 
	[Serializable]
	public class clsMentalIllEmergencyTreatmentRecordLJ_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsMentalIllEmergencyTreatmentRecordLJ_VO()
        {
        }
        #endregion
        #region Model
        public int M_intseqid
        {
            get { return m_intseqid_int; }
        }
        /// <summary>
        /// Formats the date with the current culture's short date pattern, so the text varies by
        /// machine. With the DateTime.Now default, it shows the construction day until the date is
        /// set.
        /// </summary>
        public string M_strEmeTreRecordDate
        {
            get { return m_dtdate_dat.ToShortDateString (); }
        }
        /// <summary>
        /// Returns this same instance, not a copy, so changes made through it alter this record.
        /// </summary>
        public clsMentalIllEmergencyTreatmentRecordLJ_VO M_EmeTreRecord
        {
            get { return this; }
        }
		public int m_intseqid_int=0;
		public string m_strinhabitantcode_chr=string.Empty;
		public int m_intstatus_int=0;
		public string m_strjszazd_vchr=string.Empty;
		public DateTime m_dtdate_dat=DateTime.Now;
		public int m_intzszhqx_int=0;
		public int m_intwxdfj_int=0;
		public int m_intyzywfzy_int=0;
		public int m_intywfzybx_int=0;
		public int m_intyjcztcz_int=0;
		public string m_stryjcztczqt_vchr=string.Empty;
		public int m_intlanguagesupport_int=0;
		public int m_intcomfort_int=0;
		public int m_intbodyrestrain_int=0;
		public string m_strfywgy_vchr=string.Empty;
		public int m_intzyzl_int=0;
		public int m_intlgzl_int=0;
		public int m_intdqlz_int=0;
		public int m_intlsclhfjgc_int=0;
		public string m_strqtclqt_vchr=string.Empty;
		public int m_intzszhfj_int=0;
		public int m_intscldyzywfzy_int=0;
		public string m_strhandledoctor_vchr=string.Empty;
		public string m_strspeconrecord_vchr=string.Empty;
		public string m_stroperatorid_chr=string.Empty;
		#endregion
	}
}
