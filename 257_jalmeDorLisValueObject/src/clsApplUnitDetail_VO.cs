using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 医嘱项目明细
    /// </summary>
    [Serializable]
    public class clsApplUnitDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string strApplUnitID;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string strCheckItemID;
        /// <summary>
        /// 打印顺序
        /// </summary>
        public int intPrintSeq = -1;
    }
}
