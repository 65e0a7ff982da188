using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 单位ID和条码功能类
    /// </summary>
    [Serializable()]
    public class clsAppUnit_Barcode : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位ID
        /// </summary>
        public string m_strAppUnitID;
        /// <summary>
        /// 条码号
        /// </summary>
        public string m_strBarCode;
    }
}
