using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 费用参数
    /// </summary>
    [Serializable]
    public class clsGALRIRAZyjs_VO
    {
        #region 费用参数
        /// <summary>
        /// 就诊记录号 
        /// </summary>
        public string JZJLH = string.Empty;
        /// <summary>
        ///结算标志
        /// </summary>
        public string JSBZ = string.Empty;
        /// <summary>
        /// 个人自负累计[进入账户的持卡人取药属于自负累计]
        /// </summary>
        public string GRZFLJ = string.Empty;
        /// <summary>
        /// 允许使用的前转外定点医疗机构统筹限额(仅限前转外统筹限额和退休或军转干使用,其他险种传入空值)
        /// </summary>
        public string GWYTCXE = string.Empty;
        /// <summary>
        /// 个人账户余额,记录结算籍记得原始值
        /// </summary>
        public string YBZHYE = string.Empty;
        /// <summary>
        ///结算年度
        /// </summary>
        public string ND = string.Empty;
        /// <summary>
        ///人员类别 
        /// </summary>
        public string RYLB = string.Empty;
        /// <summary>
        /// 个人手续号  返回为空值
        /// </summary>
        public string GRSXH = string.Empty;//  <!-- 不可空  -->
        /// <summary>
        /// 卡号
        /// </summary>
        public string KH = string.Empty;
        /// <summary>
        ///校验码 
        /// </summary>
        public string JYM = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        public string PSAM = string.Empty;
        /// <summary>
        /// 住院分割标志
        /// </summary>
        public string ZLFF = string.Empty;
        #endregion
    }
}
