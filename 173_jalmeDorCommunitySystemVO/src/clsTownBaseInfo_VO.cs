/*
 * Carries one yearly base-statistics row as public counters with no behaviour, serializable and
 * derived from clsJALMEDOR_BaseVO. Every count starts at 0 and every string at null until a caller
 * fills it.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary> 
	/// 辖区内妇幼基本情况统计表
	/// </summary> 
	[Serializable]
	public class clsTownBaseInfo_VO : clsJALMEDOR_BaseVO
	{

        #region 构造函数
        public clsTownBaseInfo_VO()
        {
        }
        #endregion
        #region Model
		public long m_lngSeqId;
		public int m_intYear;
		public string m_strReportUnit;
		public string m_strCommunity;
		public int m_intTownCount;
		public int m_intFemaleCount;
		public int m_intChildCount;
		/// <summary>
		/// The seven per-age counters from 0 to 6 are stored separately, and nothing here sums them
		/// into m_intChildCount.
		/// </summary>
		public int m_intAge0Count;
		public int m_intAge1Count;
		public int m_intAge2Count;
		public int m_intAge3Count;
		public int m_intAge4Count;
		public int m_intAge5Count;
		public int m_intAge6Count;
		public int m_intGartenCount;
		public int m_intKinderCount;
		public int m_intTeacherCount;
		public int m_intBabyFarmCount;
		public int m_intBabyCount;
		public int m_intBabyMinderCount;
		public int m_intDoctorCount;
		public int m_intFemaleDoctorCount;
		public int m_intFemaleMoCount;
		public int m_intSuckleRoomCount;
		public int m_intWashRoomCount;
		public int m_intCheckRoomCount;
		/// <summary>
		/// This plain int status stays 0 until set.
		/// </summary>
		public int m_intStatus;
		#endregion
	}
}
