/*
 * Carries one points-mall category as four public string fields. Only the first of these follows
 * the m_str naming used by the other records.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    #region 积分商城分类
    ///'******************************************************************
    ///' 类名：clsWebType
    ///'   
    ///'   clsJALMEDOR_BaseVO 文件,定义了所有VO对象基类
    /// <summary>
    /// 分类
    /// </summary>
    [Serializable]
    public class clsWebTypeVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID;
        public string typename_vchr;
        public string descpt_vchr;
        public string hjalririaid_vchr;
        #endregion

        /// <summary>
        /// 积分商城分类
        /// </summary>
        public clsWebTypeVO()
            : base()
        {
            // All four fields start empty rather than null, so a new category holds no null text
            // until a caller assigns one.
            m_strID = "";
            typename_vchr = "";
            descpt_vchr = "";
            hjalririaid_vchr = "";
        }
    }

    #endregion
}
