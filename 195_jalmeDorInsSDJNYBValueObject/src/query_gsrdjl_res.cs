namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// gsrdjl_ds stays null if the key is absent.
    /// </summary>
    [Serializable]
    public class query_gsrdjl_res : IYBApiDataResponse
    {
        /// <summary>
        /// gsrdjl_ds
        /// </summary>
        public List<query_gsrdjl_data> gsrdjl_ds { get; set; }
    }

    /// <summary>
    /// gslb and scdj hold codes as strings, so compare them with "1", not 1.
    /// </summary>
    public class query_gsrdjl_data
    {
        /// <summary>
        /// 认定事项号
        /// </summary>
        public string rdsbh { get; set; }
        /// <summary>
        /// 工伤发生时间
        /// </summary>
        public string gsfssj { get; set; }
        /// <summary>
        /// 认定时间
        /// </summary>
        public string rdsj { get; set; }
        /// <summary>
        /// 工伤类别 1 工伤 2 视同工伤
        /// </summary>
        public string gslb { get; set; }
        /// <summary>
        /// 伤残等级 5,6,7,8,9,10
        /// </summary>
        public string scdj { get; set; }
        /// <summary>
        /// 丧残	本次工伤的丧失劳动能力评定（劳残字n-m），此项数据为空时表示可以进行工伤医疗结算
        /// </summary>
        public string scbwjcd { get; set; }
    }
}
