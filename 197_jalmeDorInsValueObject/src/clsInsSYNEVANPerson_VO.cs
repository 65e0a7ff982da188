using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    ///机关局 最小数据单元
    /// </summary>
    [Serializable]
    public class clsInsSYNEVANPerson_VO
    {
        #region 人员信息
        /// <summary>
        /// 单笔人员的金额
        /// </summary>
        public decimal JE;
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string GMSFHM = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string XB = string.Empty;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string DWMC = string.Empty;
        /// <summary>
        /// 医保类别（详细见《浙江省医疗保障信息数据标准》附表7-2-1）
        /// </summary>
        public int ybcb = -1;
        /// <summary>
        /// 大病类别（详细见《浙江省医疗保障信息数据标准》附表7-2-4）
        /// </summary>
        public int dbcb = -1;
        /// <summary>
        /// 离休证类别（详细见《浙江省医疗保障信息数据标准》附表7-2-1）
        /// </summary>
        public int lxcb = -1;
        /// <summary>
        /// 在岗类别（详细见《浙江省医疗保障信息数据标准》附表7-2-3）
        /// </summary>
        public int zglb = -1;
        /// <summary>
        /// 电话
        /// </summary>
        public string DH = string.Empty;
        //紧急联系人               家长姓名              字符型，2 位
        //联系人身份证             家长身份证            字符型，18 位
        //联系人电话               家长电话              字符型，11 位
        /// <summary>
        /// 紧急联系人
        /// </summary>
        public string DLXM = string.Empty;
        /// <summary>
        /// 联系人身份证
        /// </summary>
        public string DLSFHM = string.Empty;
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string DLDH = string.Empty;
       
        /// <summary>
        /// 是本院职工标识（1否 0是）
        /// </summary>
        public int IsBY = -1;
        #endregion
    }
}
