namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The string resultcode hides the inherited Int32 one, so read it through this type. baxx_ds
    /// stays null when the key is absent.
    /// </summary>
    [Serializable]
    public class query_mmty_baxx_res : IYBApiDataResponse
    {
        /// <summary>
        /// 调用结果 0：成功、非0：失败
        /// </summary>
        public string resultcode { get; set; }

        /// <summary>
        /// baxx_ds
        /// </summary>
        public List<query_mmty_baxx_data> baxx_ds { get; set; }
    }

    /// <summary>
    /// Each registration carries its own qsrq to zzrq range as strings, so parse them before
    /// comparing dates.
    /// </summary>
    public class query_mmty_baxx_data
    {
        /// <summary>
        /// 疾病编码
        /// </summary>
        public string jbbm { get; set; }
        /// <summary>
        /// 疾病名称
        /// </summary>
        public string jbmc { get; set; }
        /// <summary>
        /// 医生编码
        /// </summary>
        public string ysbh { get; set; }
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string ysxm { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public string qsrq { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public string zzrq { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }
    }
}
