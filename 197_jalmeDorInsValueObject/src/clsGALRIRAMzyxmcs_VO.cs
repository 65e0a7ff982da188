using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// listItems has no initializer, so it stays null until a caller assigns a list. Check it
    /// before iterating.
    /// </summary>
    [Serializable]
    public class clsGALRIRAMzyxmcs_VO
    {
        /// <summary>
        /// 项目列表
        /// </summary>
        public List<clsZSTHyxmcs_VO> listItems;
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string GMSFHM = string.Empty;
        /// <summary>
        /// JSBZ, YBZHYE, GRZFLJ, ND, RYLB, KH, JYM and PSAM share names with the fields of
        /// clsGALRIRAZyjs_VO.
        /// </summary>
        public string JSBZ = string.Empty;
        public string GRSXH = string.Empty;
        public string JZLB = string.Empty;
        public string ZYH = string.Empty;
        public string JZRQ = string.Empty;
        public string BZLB = string.Empty;
        public string JZZD = string.Empty;
        public string JZZDGJDM = string.Empty;
        public string ZZYSXM = string.Empty;
        public string YBZHYE = string.Empty;
        public string GRZFLJ = string.Empty;
        public string ND = string.Empty;
        public string RYLB = string.Empty;
        public string KH = string.Empty;
        public string JYM = string.Empty;
        public string PSAM = string.Empty;
    }
}
