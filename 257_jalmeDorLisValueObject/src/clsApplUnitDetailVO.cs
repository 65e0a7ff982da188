using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 医嘱项目明细VO
    /// </summary>
    [Serializable]
    public class clsApplUnitDetailVO : clsJALMEDOR_BaseVO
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
        /// <summary>
        /// 是否打印的条码
        /// </summary>
        public string m_strIsPrint_chr="1";
    }
}
