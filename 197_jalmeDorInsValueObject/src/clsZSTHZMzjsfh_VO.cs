using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Follows the field names of clsGALRIRAZyjsfh_VO, but adds JZJLH and CWYY and drops its flag
    /// fields. listCharge has no initializer, so it starts null.
    /// </summary>
    [Serializable]
    public class clsZSTHZMzjsfh_VO
    {
        /// <summary>
        /// 返回的收费列表
        /// </summary>
        public List<clsGALRIRAZjs_VO> listCharge;
        /// <summary>
        /// Same name as the visit record number in clsZSTHyxmcs_VO.
        /// </summary>
        public string JZJLH = string.Empty;
        public string JSYWH = string.Empty;
        public string YLFYZE = string.Empty;
        public string GZZFUJE = string.Empty;
        public string GZZFEJE = string.Empty;
        public string TCZFJE = string.Empty;
        public string GWYTCZF = string.Empty;
        public string XJZFUJE = string.Empty;
        public string XJZFEJE = string.Empty;
        public string JSRQ = string.Empty;
        public string RYLB = string.Empty;
        public string BCYLTCZF = string.Empty;
        public string JZLB = string.Empty;
        public string CWYY = string.Empty;
        public string YFDXLB = string.Empty;
        public string MZYFTCZF = string.Empty;
        public string MZYFLJJE = string.Empty;
        public string DBDXLB = string.Empty;
        public string MZDBTCZF = string.Empty;
        public string MZDBLJJE = string.Empty;
        public string DBTCZF = string.Empty;
    }
}
