/*
 * Carries one basic-information record as public fields with no behaviour, serializable and
 * derived from clsJALMEDOR_BaseVO. Every field is initialised: strings to string.Empty, ints to 0
 * and each DateTime to DateTime.Now at construction. A freshly built instance therefore already
 * looks like a complete record dated now, and callers must overwrite each value they mean to
 * store.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 精神疾患基本信息
	/// </summary> 
	[Serializable]
	public class clsMentalIllnessInfoLJ_VO : clsJALMEDOR_BaseVO
	{
        #region 构造函数
        public clsMentalIllnessInfoLJ_VO()
        {
        }
        #endregion
        #region Model
		/// <summary>
		/// This starts as string.Empty rather than null, so string methods can be called on an
		/// unset instance.
		/// </summary>
		public string m_strInhabitantCode_chr=string.Empty;
		public string m_strOrderliesName_vchr=string.Empty;
		public string m_strOrderliesPhone_vchr=string.Empty;
		public string m_strOrderliesAddr_vchr=string.Empty;
		public string m_strOrderliesPC_vchr=string.Empty;
		public string m_strRelation_vchr=string.Empty;
		public int m_intEconomicPosition_int=0;
		/// <summary>
		/// This DateTime takes DateTime.Now at construction, so an unset date cannot be told from a
		/// real one set at that moment. Any need for "no date" has to be tracked outside this
		/// field.
		/// </summary>
		public DateTime m_dtmFristFBdate_dat=DateTime.Now;
		public int m_intjwqbxs_int=0;
		public int m_intlxbc_int=0;
		public string m_strjwzyzz_vchr=string.Empty;
		public string m_strjwzyzzcc_vchr=string.Empty;
		public string m_strjwzyjszzqt_vchr=string.Empty;
		/// <summary>
		/// This field is an int here, while the visit record stores a field with the same stem as a
		/// string, so copying between the two classes needs a conversion.
		/// </summary>
		public int m_intfbdshjtyx_int=0;
		public string m_strblcs_vchr=string.Empty;
		public string m_strzscs_vchr=string.Empty;
		public string m_strzhcs_vchr=string.Empty;
		public string m_strzshacs_vchr=string.Empty;
		public string m_strzshangcs_vchr=string.Empty;
		public string m_strqtyx_vchr=string.Empty;
		public int m_intgjcdxws_int=0;
		public int m_intyfzs_int=0;
		public int m_intyzzszsxws_int=0;
		public int m_intywjjlys_int=0;
		public int m_intcddxgtz_int=0;
		public int m_intfshxcdxrgtz_int=0;
		public int m_intznbljthj_int=0;
		public int m_intjzs_int=0;
		public string m_strjbmc_vchr=string.Empty;
		public string m_stryhzgx_vchr=string.Empty;
		public int m_intywzlqkbz_int=0;
		public int m_intywzlqk_int=0;
		public string m_strygywmc_vchr=string.Empty;
		public string m_strjwzlxg_vchr=string.Empty;
		public int m_intqtjb_int=0;
		public string m_strch_vchr=string.Empty;
		public string m_strxh_vchr=string.Empty;
		/// <summary>
		/// Both of these dates default to the construction time, and each can be set independently
		/// of the other.
		/// </summary>
		public DateTime m_dtmfdiagnosedate_dat=DateTime.Now;
		public DateTime m_dtmdiagnosedate_dat=DateTime.Now;
		public string m_strjwdiagnosehjalriria_vchr=string.Empty;
		public string m_strjwqzyyblh_vchr=string.Empty;
		public string m_strjwzycs_vchr=string.Empty;
		public DateTime m_dtmmccyrq_dat=DateTime.Now;
		public string m_strzdfl_vchr=string.Empty;
		public string m_strzdflqt_vchr=string.Empty;
		public string m_strjwqdzd_vchr=string.Empty;
		public string m_strjwdiagnosecode_vchr=string.Empty;
		public int m_intsyzdbz_int=0;
		public int m_intjwsfjd_int=0;
		public string m_strjwsfjdjl_vchr=string.Empty;
		public int m_intjwldnl_int=0;
		public string m_strjwldnljl_vchr=string.Empty;
		public int m_intjwscjd_int=0;
		public string m_strjwscjdjl_vchr=string.Empty;
		public int m_intgsqk_int=0;
		/// <summary>
		/// The fields with the bcdj stem from here down form one run of ints and strings, each
		/// defaulting to 0, empty or the construction time.
		/// </summary>
		public DateTime m_dtmbcregisterdate_dat=DateTime.Now;
		public int m_intbcdjbq_int=0;
		public int m_intbcdjblxw_int=0;
		public string m_strbcdjdiagnosehjalriria_vchr=string.Empty;
		public string m_strbcdjjzyyblh_vchr=string.Empty;
		public int m_intbcdjjzdd_int=0;
		public int m_intbcdjfyqk_int=0;
		public int m_intbcdjfyfs_int=0;
		public int m_intbcdjycx_int=0;
		public int m_intbcdjblfy_int=0;
		public string m_strbcdjblfyy_vchr=string.Empty;
		public int m_intbcdjwzyy_int=0;
		public int m_intbcdjzlxg_int=0;
		public int m_intybhyghjd_int=0;
		public int m_intygjwxyyxw_int=0;
		public int m_intymxshxlcj_int=0;
		public int m_intywjjly_int=0;
		public int m_intqfshzcxt_int=0;
		public int m_intmqgjxwxgqt_int=0;
		public string m_strmqgjxwxgqt_vchr=string.Empty;
		public string m_strmqbqbhzlqk_vchr=string.Empty;
		/// <summary>
		/// This defaults to the construction time like the other dates, so a fresh instance already
		/// looks created now.
		/// </summary>
		public DateTime m_dtmcreatedate_dat=DateTime.Now;
		public string m_strcreater_vchr=string.Empty;
		public string m_stroperatorid_chr=string.Empty;
		#endregion
	}
}
