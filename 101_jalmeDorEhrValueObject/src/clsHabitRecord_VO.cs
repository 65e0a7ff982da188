/*
 * Holds one lifestyle habit entry for a resident as serializable public fields, with the start and
 * end dates kept as strings.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsHabitRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                        //编码
        public string m_strInhabitantCode_chr;             //居民编码
        public int m_intHabitType_int;                     //生活习惯种类
        /// <summary>
        /// Habit type and habit each have an int code and a separate display string. These are
        /// independent fields, so the class does not keep them in agreement.
        /// </summary>
        public string m_strHabitTpye;
        public int m_intHabit_int;                         //生活习惯
        public string m_strHabitName;
        public int m_intQuality_int;                       //质量
        public string m_strStartdate_dat;                  //开始日期
        public string m_strEnddate_dat;                    //结束日期
        public string m_strRemark_vchr;                    //备注
        public int m_intStatus_int;                        //状态标识
    }
}
