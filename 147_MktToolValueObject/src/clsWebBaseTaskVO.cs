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
        /// <summary>
        /// Sets nothing itself, so a new instance holds only what base() gives.
        /// </summary>
        public clsWebBaseTaskVO()
            : base()
        {


        }

        #region Attrs
        #endregion
    }
}
