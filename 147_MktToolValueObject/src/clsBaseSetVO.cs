/*
 * Holds one set of base settings as public fields that callers fill and read directly. It adds
 * nothing to its clsJALMEDOR_BaseVO base but these fields and an empty constructor, and it is
 * marked Serializable.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    ///'******************************************************************
    ///' 类名：clsBaseSetVO
    ///'   
    /// <summary>
    /// 基础设置
    /// </summary>
    [Serializable]
    public class clsBaseSetVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public decimal m_decDepositLimit;
        public decimal m_decRecLimit;
        public string m_strDepRoleID;
        public string m_strDepRoleName;
        public string m_strHjalririaID;
        public string m_strIsDeposit;
        public string m_strRecCardRoleID;
        public string m_strRecCardRoleName;
        #endregion

        /// <summary>
        /// Sets nothing, so both decimal limits start at zero and all six string fields start as
        /// null.
        /// </summary>
        public clsBaseSetVO()
            : base()
        {

        }
    }
}
