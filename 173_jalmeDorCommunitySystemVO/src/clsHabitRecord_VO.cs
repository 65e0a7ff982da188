/*
 * Holds one habit record for a resident. Int codes for habit type, habit and quality sit next to
 * string names, the start and end dates are plain strings, and an unset int stays 0.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsHabitRecord_VO:习惯记录值对象
    /// </summary> 

    [Serializable]
    public class clsHabitRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;
        public string m_strInhabitantCode_chr;
        public int m_intHabitType_int;
        public string m_strHabitTpye;
        public int m_intHabit_int;
        public string m_strHabitName;
        public int m_intQuality_int;
        public string m_strStartdate_dat;
        public string m_strEnddate_dat;
        public string m_strRemark_vchr;
        public int m_intStatus_int;
    }
}
