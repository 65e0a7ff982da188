namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The string resultcode hides the inherited Int32 one, so read it through this type. gzxfmx_ds
    /// stays null if the key is absent.
    /// </summary>
    [Serializable]
    public class query_gzxfmx_res : IYBApiDataResponse
    {
        /// <summary>
        /// 调用结果 0：成功、非0：失败
        /// </summary>
        public string resultcode { get; set; }

        /// <summary>
        /// gzxfmx_ds
        /// </summary>
        public List<query_gzxfmx_data> gzxfmx_ds { get; set; }
    }

    /// <summary>
    /// jye is a string amount; parse it before summing.
    /// </summary>
    public class query_gzxfmx_data
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public string torvavia { get; set; }
        /// <summary>
        /// 交易类别
        /// </summary>
        public string jylb { get; set; }
        /// <summary>
        /// 交易额
        /// </summary>
        public string jye { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string jysj { get; set; }
        /// <summary>
        /// 交易地点
        /// </summary>
        public string jydd { get; set; }
    }
}
