/*
 * Carries one visit record as initialised public fields, serializable and derived from
 * clsJALMEDOR_BaseVO. Three read-only properties wrap them: the id, the record date as short text
 * and the instance itself. Strings start as string.Empty, ints as 0 and both dates as the moment
 * of construction.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 精神疾患随访记录
	/// </summary> 
    
	[Serializable]
	public class clsMentalIllVisitRecord_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsMentalIllVisitRecord_VO()
        {
        }
        #endregion
        #region Model

        public int  M_intseqid
        {
            get { return m_intseqid_int; }
        }
        /// <summary>
        /// Uses the current culture's short date pattern. With the DateTime.Now default, it shows
        /// the construction day until m_dtrecorddate_dat is set.
        /// </summary>
        public string M_strRecordDate 
        {
            get { return m_dtrecorddate_dat.ToShortDateString (); }
        }
        /// <summary>
        /// Returns this instance itself, so reading it gives no copy and edits through it affect
        /// this record.
        /// </summary>
        public clsMentalIllVisitRecord_VO M_VisitRecordVO
        {
            get { return this; }
        }

		public int m_intseqid_int=0;
		public string m_strInhabitantCode_chr=string.Empty;
		public int m_intstatus_int=0;
		public string m_strjszzdm_chr=string.Empty;
		public string m_strjszzdmqt_vchr=string.Empty;
		public int m_intzzlpjjg_int=0;
		public int m_intsmqk_int=0;
		public int m_intysqk_int=0;
		public string m_strsygnqkfl_chr=string.Empty;
		public int m_intgrshll_int=0;
		public int m_intjwld_int=0;
		public int m_intscldjgz_int=0;
		public int m_intxxnl_int=0;
		public int m_intshrjjw_int=0;
		public string m_strfbdshjtyx_chr=string.Empty;
		public string m_strqdzscs_vchr=string.Empty;
		public string m_strzscs_vchr=string.Empty;
		public string m_strzhcs_vhcr=string.Empty;
		public string m_strzshcs_vchr=string.Empty;
		public string m_strzswscs_vchr=string.Empty;
		public string m_strsysjc_vchr=string.Empty;
		public int m_inthzfyycx_int=0;
		public int m_intywblfy_int=0;
		public string m_strywblfyy_cvhr=string.Empty;
		public int m_intzlxg_int=0;
		public int m_intccsffl_int=0;
		public int m_intzzbz_int=0;
		public string m_strzzyy_vchr=string.Empty;
		public string m_strzzjgjks_vchr=string.Empty;
		public string m_strjskfcs_chr=string.Empty;
		public string m_strjskfcsqt_vchr=string.Empty;
		/// <summary>
		/// Both dates take DateTime.Now when the object is built, so the next date equals the
		/// record date until a caller sets it.
		/// </summary>
		public DateTime m_dtrecorddate_dat=DateTime.Now;
		public DateTime m_dtnextdate_dat=DateTime.Now;
        public string m_strdoctorname = string.Empty;
		public string m_strqtjbmc_cvhr=string.Empty;
		public string m_strEntryPersonID_chr=string.Empty;
		public string m_strEntryPersonName_vchr=string.Empty;
		#endregion
	}
}
