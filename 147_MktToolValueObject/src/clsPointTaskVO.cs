/*
 * Carries one points-task record as public fields: text identifiers, decimal amounts and limits, a
 * validity window held as two DateTime values, and int flags and counts. It has no methods beyond
 * its constructor.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 积分任务
    /// </summary>
    [Serializable]
    public class clsPointTaskVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID;
        public string m_strName;
        public string m_strHjalririaID;
        public string m_strUrl;
        public decimal m_decCashexchangeNum;
        public decimal m_decExBaePoint;
        public decimal m_decMoney;
        public decimal m_decPointCount;
        public decimal m_decUpperLimit;
        /// <summary>
        /// Neither date is set by the constructor, so both start as DateTime.MinValue. Nothing
        /// checks that m_dtValidityStart comes before m_dtValidityEndtime.
        /// </summary>
        public DateTime m_dtValidityEndtime;
        public DateTime m_dtValidityStart;
        public int m_intBseTaskType;
        public int m_intCountlimit;
        public int m_intIsDeleted;
        public int m_intPointmultiples;
        public int m_intSpeActivity;
        public int m_intType;
        /// <summary>
        /// m_strBaseTaskId is not set in the constructor, so unlike the strings above it starts as
        /// null.
        /// </summary>
        public string m_strBaseTaskId;
        #endregion

        public clsPointTaskVO()
            : base()
        {
            // Name, hjalriria and URL start empty, so a new task holds no null text.
            m_strID = "";
            m_strName = "";
            m_strHjalririaID = "";
            m_strUrl = "";
        }

        #region Attrs
        #endregion

       

    }

   

}
