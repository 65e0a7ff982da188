namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// dept_ds stays null when the key is absent.
    /// </summary>
    [Serializable]
    public class query_hosp_dept_res : IYBApiDataResponse
    {
        /// <summary>
        /// dept_ds
        /// </summary>
        public List<query_hosp_dept_data> dept_ds { get; set; }
    }

    /// <summary>
    /// Each department row carries its own qsrq to zzrq range as strings.
    /// </summary>
    public class query_hosp_dept_data
    {
        /// <summary>
        /// 科室编码
        /// </summary>
        public string ksbm { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string ksmc { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public string qsrq { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public string zzrq { get; set; }
    }
}
