using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药房库存停用记录--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsDS_StorageSuspension : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 库存序列号
        /// </summary>
        public string m_strSeriesId = string.Empty;

        /// <summary>
        /// 住院停用存量
        /// </summary>
        public double m_dblIPPausegross = 0;

        /// <summary>
        /// 门诊停用存量
        /// </summary>
        public double m_dblOPPausegross = 0;

        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime m_dtmSuspension_dat = DateTime.MinValue;

        /// <summary>
        /// 停用操作人
        /// </summary>
        public string m_strSuspension_vchr = string.Empty;

        /// <summary>
        /// 取消停用时间
        /// </summary>
        public DateTime m_dtmCancel_dat = DateTime.MinValue;

        /// <summary>
        /// 取消停用操作人
        /// </summary>
        public string m_strCancel_vchr = string.Empty;
    }
}
