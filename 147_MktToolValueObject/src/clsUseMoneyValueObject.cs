using System;
using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 消费的时候，用来扣除用户的余额
    /// </summary>
    [Serializable]
    public class clsUseMoneyValueObject : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// Adds no defaults, so a new instance holds only what base() sets.
        /// </summary>
        public clsUseMoneyValueObject()
            : base()
        {
          
        }
        #region Attrs
        #endregion

    }

}
