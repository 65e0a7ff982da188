using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 诊疗项目费用参数 (按费用明细ID查费用及其退费)
    /// </summary>
    [Serializable]
    public class clsParmDiagItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 费用明细ID
        /// </summary>
        public string PchargeID = "";
    }
}
