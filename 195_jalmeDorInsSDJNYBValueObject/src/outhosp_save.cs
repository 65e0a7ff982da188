using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    ///<summary>
    /// 出院接口保存的初始信息
    ///</summary>
    [Serializable]
    public class outhosp_save
    {
        /// <summary>
        /// 病人唯一编号（住院号）
        /// </summary>
        public string blh { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string kh { get; set; }
        /// <summary>
        /// 认证方式
        /// </summary>
        public string trt_type { get; set; }
        /// <summary>
        /// 定点医院名称
        /// </summary>
        public string ACP_MEDINS_NAME { get; set; }
        /// <summary>
        /// Property casing is mixed here (blh, ACP_MEDINS_NAME, p_YLTCLB). Each name is its own
        /// key, so keep the exact casing when this object is stored or read back.
        /// </summary>
        public string ACP_OPTINS_CODE { get; set; }
        /// <summary>
        /// 疾病诊断编号
        /// </summary>
        public string p_cyzd { get; set; }
        /// <summary>
        /// 待遇类型
        /// </summary>
        public string p_YLTCLB { get; set; }
        /// <summary>
        /// Same name as sbjgbh in query_basic_info_res, where it is documented as the social
        /// insurance agency number.
        /// </summary>
        public string sbjgbh { get; set; }
    }
}
