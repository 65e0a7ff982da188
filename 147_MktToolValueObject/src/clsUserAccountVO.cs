/*
 * Carries one user's account totals as public fields: four decimals for account amounts and
 * points, plus two string identifiers.
 */
using System;

using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    #region 用户账户
    /// <summary>
    /// 用户账户
    /// </summary>
    [Serializable]
    public class clsUserAccountVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public decimal m_decTotalAccount;
        public decimal m_decTotalPoints;
        public decimal m_decUseAccount;
        public decimal m_decUsePoints;
        public string m_strHjalririaID;
        public string m_strUserID;
        #endregion

        /// <summary>
        /// Sets nothing, so the four decimals start at zero and both strings start as null.
        /// </summary>
        public clsUserAccountVO()
            : base()
        {

        }
    }
    #endregion
}
