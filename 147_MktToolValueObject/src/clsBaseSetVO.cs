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
        /// <summary>
        /// The body is empty, so a new settings record gets only what base() assigns.
        /// </summary>
        public clsBaseSetVO()
            : base()
        {

        }
    }
}
