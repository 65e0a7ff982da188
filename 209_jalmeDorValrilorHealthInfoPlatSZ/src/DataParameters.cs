using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject
{
    /// <summary>
    /// 数据获取参数实体
    /// </summary>
    [Serializable]
    public class DataParameters
    {
        /// <summary>
        ///  住院标志
        /// </summary>
        public bool IsInPat
        {
            // Defaults to true, so a new instance selects inpatient records until a caller sets it
            // to false.
            get;
            set;
        } = true;

        /// <summary>
        /// 病历号
        /// </summary>
        public string InPatNo
        {
            get;
            set;
        }
        /// <summary>
        /// 科室ID
        /// </summary>
        public string DeptId
        {
            get;
            set;
        }

        /// <summary>
        /// 入院开始时间
        /// </summary>
        public string InPatBeginTime
        {
            // All period bounds are plain strings; nothing here checks their format or that the
            // begin time comes before the end time.
            get;
            set;
        }
        /// <summary>
        /// 入院结束时间
        /// </summary>
        public string InPatEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// 门诊开始时间
        /// </summary>
        public string OutPatBeginTime
        {
            get;
            set;
        }

        /// <summary>
        /// 门诊结束时间
        /// </summary>
        public string OutPatEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// 姓
        /// </summary>
        public string LastName
        {
            get;
            set;
        }
    }
}
