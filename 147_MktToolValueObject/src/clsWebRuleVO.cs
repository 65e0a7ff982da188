/*
 * Carries one points rule made of a single name string, which the constructor sets to empty rather
 * than null.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 积分规则类
    /// </summary>
    [Serializable]
    public class clsWebRuleVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strRulename;
        #endregion

        public clsWebRuleVO()
            : base()
        {
            m_strRulename = "";



        }
    }
}
