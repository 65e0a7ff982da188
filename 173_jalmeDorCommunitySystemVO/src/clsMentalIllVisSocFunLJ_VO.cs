/*
 * Holds one visit record as public serializable fields, each with an initializer, so a new
 * instance has no null strings. Three read-only properties expose the key, the visit date as text
 * and the instance itself.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	[Serializable]
	public class clsMentalIllVisSocFunLJ_VO : clsJALMEDOR_BaseVO
	{
        public int m_intseqid_int = 0;
        public string m_strinhabitantcode_chr = string.Empty;
        public int m_intstatus_int = 0;
        /// <summary>
        /// Each DateTime here is set from DateTime.Now, in local time, at construction, so an unset
        /// date holds the creation moment rather than DateTime.MinValue.
        /// </summary>
        public DateTime m_dtvisitdate_dat = System.DateTime.Now;
        public int m_intseeadoctor_int = 0;
        public int m_intwork_int = 0;
        public int m_intmarriagefunction_int = 0;
        public int m_intparentfunction_int = 0;
        public int m_intsocialityretreat_int = 0;
        public int m_intjtwshhd_int = 0;
        public int m_intjtnhd_int = 0;
        public int m_intfamilyfunction_int = 0;
        public int m_intpersonalcare_int = 0;
        public int m_intdwjxqhgx_int = 0;
        public int m_intresponsibilityplan_int = 0;
        public int m_intsdsstp = 0;
        public int m_intstudycondition_int = 0;
        public int m_intrecoverymeasure_int = 0;
        public int m_intlockrecord_int = 0;
        public string m_strdoctorname_vchr = string.Empty;
        public string m_strcheckitem_vchr = string.Empty;
        public DateTime m_dtcheckdate_dat = System.DateTime.Now;
        public int m_intcheckresult_int = 0;
        public string m_strabnormalitem_vchr = string.Empty;
        public string m_strclinicalmanage_vchr = string.Empty;
        public int m_intbqztbh_int = 0;
        public int m_inttotalityestimate_int = 0;
        public string m_strjhzlkfyj_vchr = string.Empty;
        public string m_strestimateunit_vchr = string.Empty;
        public string m_strestimateperson = string.Empty;
        public DateTime m_dtestimatedate_dat = System.DateTime.Now;
        public string m_stroperatorid_chr = string.Empty;
        /// <summary>
        /// There is no setter, so the key changes only through the field.
        /// </summary>
        public int M_intseqid
        {
            get { return this.m_intseqid_int; }
        }
        /// <summary>
        /// ToShortDateString drops the time and formats with the current thread culture, so the
        /// same date can give different text under different regional settings.
        /// </summary>
        public string M_strVisitDate
        {
            get { return this.m_dtvisitdate_dat.ToShortDateString(); }
        }
        /// <summary>
        /// Returns the instance itself, not a copy.
        /// </summary>
        public clsMentalIllVisSocFunLJ_VO M_VisSocFunVO
        {
            get { return this; }
        }
	}
}
