using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 退款
    /// </summary>
    [Serializable]
    public class clsRefoundVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 退款
        /// </summary>
        public clsRefoundVO()
            : base()
        {

        }
    }
}
