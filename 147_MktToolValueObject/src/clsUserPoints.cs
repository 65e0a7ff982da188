/*
 * Carries one user-points record made of three public string IDs.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 用户积分
    /// </summary>
    [Serializable]
    public class clsUserPoints : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID;
        public string m_strUserTaskID;
        public string m_strUserid;
        #endregion

        /// <summary>
        /// 用户积分
        /// </summary>
        public clsUserPoints()
            : base()
        {
            // All three IDs start empty rather than null, so a new record holds no null reference.
            m_strID = "";
            m_strUserTaskID = "";
            m_strUserid = "";
        
        }
    }
}
