/*
 * Holds the score record that the apply unit matcher builds for each candidate unit, plus a helper
 * that reads the current time from clsGetCurrentTime.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// 关于匹配申请结果页项目的匹配度对象
    /// </summary>
    public class clsMatchApplyUnitRace
    {
        public String m_strApplyUnitID = "";

        public String m_strApplyUnitName;

        public String m_strIsDefault;

        public Int32 m_intApplyItemCount;

        public Int32 m_intMatchItemCount;

        /// <summary>
        /// Percentage of the unit's items that matched; the matcher computes it with integer
        /// division, so it holds a whole number.
        /// </summary>
        public Double m_dblMatchRace;

        public List<String> m_lstMatchApplyItem;

        public String m_strSampleTypeID;

    }

    /// <summary>
    /// 公共方法
    /// </summary>
    public class clsLisCommon
    {
        /// <summary>
        /// 获得系统日期时间
        /// </summary>
        /// <param name="p_dtDateTime">系统日期时间返回值</param>
        /// <returns>函数返回值-1成功</returns>
        public long m_mthGetDateTime(out DateTime p_dtDateTime)
        {
            p_dtDateTime = DateTime.Now;
            jalmeDor.Base.Global.Info.clsGetCurrentTime objGetCurrentTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            p_dtDateTime = objGetCurrentTime.m_dtmDateTimeNow();
            // Always returns 1; the time comes from clsGetCurrentTime and replaces the
            // DateTime.Now value assigned first.
            return 1;
        }
    }
}
