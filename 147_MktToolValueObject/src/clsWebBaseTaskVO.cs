/*
 * Carries one set of web points-task values as public fields: eleven decimal amounts, four int
 * counts and one string identifier. Callers fill and read the fields directly, and nothing here
 * computes or checks them.
 */
using System;

using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 积分任务Web
    /// </summary>
    [Serializable]
    public class clsWebBaseTaskVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public decimal m_decCanusepoint;
        public decimal m_decChargepoint;
        public decimal m_decDeduction;
        public decimal m_decGetPointsByCharge;
        public decimal m_decOnlineqa;
        public decimal m_decRecommender;
        public decimal m_decRecommendreg;
        public decimal m_decRegistered;
        public decimal m_decUseUpLimit;
        public decimal m_decViewofficeWeb;
        public decimal m_decWeixinreg;
        public int m_intOnlinecount;
        public int m_intValidityCount;
        public int m_intViewofficeWebCount;
        public int m_intWeixinregCount;
        public string m_strHjalririaid;
        #endregion

        /// <summary>
        /// The constructor sets nothing, so every number starts at zero and m_strHjalririaid starts
        /// as null. Note that here it is spelled with a lower-case d, unlike the m_strHjalririaID
        /// of the other records.
        /// </summary>
        public clsWebBaseTaskVO()
            : base()
        {


        }

        #region Attrs
        #endregion
    }
}
