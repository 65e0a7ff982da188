using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Patient details for this interface. Every field starts as an empty string, so an unset value
    /// reads as empty, not null.
    /// </summary>
    [Serializable]
    public class clsGALRIRAPatient_VO
    {
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string GMSFHM = string.Empty;
        /// <summary>
        /// Same name as GRSXH in clsGALRIRAZyjs_VO and clsGALRIRAMzyxmcs_VO.
        /// </summary>
        public string GRSXH = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string XB = string.Empty;
        /// <summary>
        /// 人员类别
        /// </summary>
        public string RYLB = string.Empty;
        public string GWYLB = string.Empty;
        public string ZYYILCBRQ = string.Empty;
        public string YYYYMMDD = string.Empty;
        public string ZYYILCBZT = string.Empty;
        public string ZYYLKBJE = string.Empty;
        public string JISFS = string.Empty;
        public string BCYLCBZT = string.Empty;
        public string BCYLKBJE = string.Empty;
    }
}
