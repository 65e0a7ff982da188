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
        /// <summary>
        /// Adds no defaults beyond those that base() and the language supply.
        /// </summary>
        public clsUserAccountVO()
            : base()
        {

        }
    }
    #endregion
}
