using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Registration counts and work hours are decimal and start at 0. Text fields start as empty
    /// strings rather than null.
    /// </summary>
    [System.Serializable]
    public class clsOPDoctorLog_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public string deptid_chr = "";
        /// <summary>
        /// 科室名称
        /// </summary>
        public string deptname_vchr = "";
        /// <summary>
        /// 统计日期
        /// </summary>
        public string rptdate_chr = "";
        /// <summary>
        /// 医生ID
        /// </summary>
        public string doctid_chr = "";
        /// <summary>
        /// 工号
        /// </summary>
        public string doctno_vchr = "";
        /// <summary>
        /// 医生名称
        /// </summary>
        public string doctname_vchr = "";
        /// <summary>
        /// 级别
        /// </summary>
        public string expdname_vchr = "";
        /// <summary>
        /// 普通门诊挂号数
        /// </summary>
        public decimal norpersontimes_dec = 0;
        /// <summary>
        /// 普通门诊工时
        /// </summary>
        public decimal norworktime_dec = 0;
        /// <summary>
        /// 专家门诊挂号数
        /// </summary>
        public decimal expdpersontimes_dec = 0;
        /// <summary>
        /// 专家门诊工时
        /// </summary>
        public decimal expdworktime_dec = 0;
        /// <summary>
        /// 专病专科门诊挂号数
        /// </summary>
        public decimal expppersontimes_dec = 0;
        /// <summary>
        /// 专病专科门诊工时
        /// </summary>
        public decimal exppworktime_dec = 0;
        /// <summary>
        /// 会诊点挂号数
        /// </summary>
        public decimal opspersontimes_dec = 0;
        /// <summary>
        /// 急诊点挂号数
        /// </summary>
        public decimal pepersontimes_dec = 0;
        /// <summary>
        /// 抢救点挂数
        /// </summary>
        public decimal emerpersontimes_dec = 0;//抢救点挂数
        /// <summary>
        /// 夜诊点挂数
        /// </summary>
        public decimal nighttimes_dec = 0;//夜诊点挂数

        /// <summary>
        /// Orders records by doctor name. Any argument that is not this type, null included,
        /// compares as equal and returns 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is clsOPDoctorLog_VO)
            {
                // A culture-sensitive comparison under the current thread culture. It throws if
                // this doctname_vchr is null, and returns a positive value if only the other one
                // is null.
                return this.doctname_vchr.CompareTo(((clsOPDoctorLog_VO)obj).doctname_vchr);
            }
            return 0;
        }
    }
}
