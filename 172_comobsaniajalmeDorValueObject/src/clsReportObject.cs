using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验报告信息类
    /// </summary>
    [Serializable]
    public class clsReportObject : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请编号
        /// </summary>
        public string strApplicationID;
        /// <summary>
        /// 报告ResultForm字节列表
        /// </summary>
        public Byte[] bytReportObjectArr;
    }
}
