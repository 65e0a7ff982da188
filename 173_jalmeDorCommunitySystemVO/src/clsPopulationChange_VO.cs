/*
 * Carries one yearly population-change row as public fields with no behaviour, serializable and
 * derived from clsJALMEDOR_BaseVO. No field is initialised, so counts start at 0, strings at null
 * and the report date at DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 辖区内人口数据变化统计表
	/// </summary> 
	[Serializable]
	public class clsPopulationChange_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsPopulationChange_VO()
        {
        }
        #endregion
        #region Model
		public long m_lngSeqId;
		public int m_intYear;
		public string m_strReportUnit;
		public string m_strReportNo;
		public string m_strCommunity;
		public int m_intFamilyCount;
		public int m_intInhabitantCount;
		public int m_intNoFermerCount;
		public int m_intResidentCount;
		/// <summary>
		/// The male and female counts are stored, not derived; nothing here computes or checks a
		/// total from them.
		/// </summary>
		public int m_intMaleCount;
		public int m_intFemaleCount;
		public int m_intAgeCount01;
		public int m_intAgeCount02;
		public int m_intAgeCount03;
		public int m_intAgeCount04;
		public int m_intBirthCount;
		public int m_intBirthMaleCount;
		public int m_intBirthFemaleCount;
		public int m_intDeathCount;
		public int m_intDeathMaleCount;
		public int m_intDeathFemaleCount;
		public int m_intFromInsideCount;
		public int m_intFromOutsideCount;
		public int m_intToInsideCount;
		public int m_intToOutsideCount;
		public string m_strAuditor;
		public string m_strReportor;
		/// <summary>
		/// This has no initializer, so an unset report date reads as DateTime.MinValue.
		/// </summary>
		public DateTime m_dtReportDate;
		public int m_intStatus;
		#endregion
	}
}
