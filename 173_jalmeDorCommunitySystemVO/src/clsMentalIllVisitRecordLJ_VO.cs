/*
 * Serializable follow-up visit record whose public fields start as empty strings, zeros and the
 * construction time. Three read-only properties expose the sequence number, a formatted date and
 * the object itself for tree-view binding.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    #region "精神类疾病随访记录"
    /// <summary>
    /// 精神类疾病随访记录 
    /// </summary>
    [Serializable]
    public class clsMentalIllVisitRecordLJ_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		/// <summary>
		/// 与treeview绑定的随访序号
		/// </summary>
		public int M_intseqid
		{
			get{ return this.m_intseqid_int; }
		}
		/// <summary>
		/// 给treeview使用的格式化后的随访日期
		/// </summary>
		public string M_strRecordDate
		{
			get
			{
				// ToShortDateString follows the current thread culture, so the displayed text
				// varies with regional settings.
				return this.m_dtrecorddate_dat.ToShortDateString();
			}
		}
		/// <summary>
		///随访记录VO
		/// </summary>
		public clsMentalIllVisitRecordLJ_VO M_VisitRecordVO
		{
			// Returns the same instance, letting a bound control reach the whole record through a
			// property.
			get{ return this; }
		}

		public int m_intseqid_int = 0;
        public string m_strinhabitantcode_chr = string.Empty;
        public int m_intstatus_int = 0;
        /// <summary>
        /// Set from the local clock when the object is built, so an unloaded record shows that
        /// moment rather than DateTime.MinValue.
        /// </summary>
        public DateTime m_dtrecorddate_dat = DateTime.Now;
        public int m_intwithdrawreason_int = 0;
        public string m_strblcs_vchr = string.Empty;
        public string m_strzscs_vchr = string.Empty;
        public string m_strzhcs_vchr = string.Empty;
        public string m_strzshacs_vchr = string.Empty;
        public string m_strzshangcs_vchr = string.Empty;
        public int m_intjszlfs_int = 0;
        public int m_intwzyy_int = 0;
        public int m_intcompliance_int = 0;
        public int m_intfyfs_int = 0;
        public int m_intfy_int = 0;
        public int m_intywblfy_int = 0;
        public string m_strywblfyy_vchr = string.Empty;
        public int m_intbqbh_int = 0;
        public string m_strdoctorname_vchr = string.Empty;
        public string m_strtreatdrug_vchr = string.Empty;
        public string m_stroperatorid_chr = string.Empty;
	}
    #endregion
}
