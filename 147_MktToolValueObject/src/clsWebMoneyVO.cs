/*
 * Carries one points-mall item as public fields: text identifiers, title and description, a
 * denomination and price, a validity window, and int kind, multiple, reimbursable and status
 * values.
 */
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
        #region 数据成员
        public string m_strID;
        public string m_strType;
        public string m_strOnwerid_vchr;
        public string m_strHjalririaID;
        public string m_strTitle;
        public string m_strDdescpt_vchr;
        public decimal m_decDenomination;
        public decimal m_decPrice;
        /// <summary>
        /// The constructor leaves both dates unset, so they start as DateTime.MinValue. Nothing
        /// here checks that the start comes before the end.
        /// </summary>
        public DateTime m_dtValidityEndtime;
        public DateTime m_dtValidityStart;
        public int m_intKind;
        public int m_intMultiple;
        public int m_intReimbursable;
        public int m_intStatus;
        /// <summary>
        /// m_strRule_int is not among the strings the constructor sets, so it starts as null while
        /// the six strings above start empty.
        /// </summary>
        public string m_strRule_int;
        #endregion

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
