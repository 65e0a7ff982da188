using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 人民人信息
    /// </summary>
    [Serializable]
    public class clsInsZJSYPerson_VO
    {
        #region  人民人信息
        /// <summary>
        /// 是否本院职工（1否 0是）
        /// </summary>
        public int IsBY = 0; //   是本院职工标识（1否 0是）
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IDCARD_CHR = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string NAME_VCHR = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string SEX_CHR = string.Empty;
        // 参保单位                 DWMC_VCHR            可空，MAX(150)        使用 UTF-8 编码
        /// <summary>
        /// 参保单位
        /// </summary>
        public string DWMC_VCHR = string.Empty;
        /// <summary>
        /// 医保类别（详细见《浙江省医疗保障信息数据标准》附表7-2-1）
        /// </summary>
        public int YBCB = -1;
        /// <summary>
        /// 大病类别（详细见《浙江省医疗保障信息数据标准》附表7-2-4）
        /// </summary>
        public int DBCB = -1;
        /// <summary>
        /// 离休证类别（详细见《浙江省医疗保障信息数据标准》附表7-2-1）
        /// </summary>
        public int LXCB = -1;
        /// <summary>
        /// 在岗类别（详细见《浙江省医疗保障信息数据标准》附表7-2-3）
        /// </summary>
        public int ZGLB = -1;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string DH_VCHR = string.Empty;
        #endregion
    }
}
