using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 接收质采样批量接收表VO
    /// </summary>
    [Serializable()]
    public class clsAcceptSampleBatch_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 接收日期
        /// </summary>
        public string strAcceptDat;

        /// <summary>
        /// 接收人编号
        /// </summary>
        public string strReceiveEmp;

        /// <summary>
        /// 质控样本编号
        /// </summary>
        public string strSampleID;

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime datModifyDat = DateTime.Now;
    }
}
