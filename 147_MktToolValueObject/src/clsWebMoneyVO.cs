using System;

using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    #region 积分商城商品

    ///'******************************************************************
    ///' 类名：clsWebMoney
    ///'   
    ///'   clsJALMEDOR_BaseVO 文件,定义了所有VO对象基类
    [Serializable]
    public class clsWebMoneyVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All six text fields start as empty strings, so a new goods record never holds null in
        /// them.
        /// </summary>
        public clsWebMoneyVO()
            : base()
        {
            m_strID = "";
            m_strType = "";
            m_strOnwerid_vchr = "";
            m_strHjalririaID = "";
            m_strTitle = "";
            m_strDdescpt_vchr = "";
        }
    }
    #endregion

}
