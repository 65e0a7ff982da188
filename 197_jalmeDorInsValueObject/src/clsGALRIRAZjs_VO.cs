using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 结算返回
    /// </summary>
    [Serializable]
    public class clsGALRIRAZjs_VO
    {
        #region 结算返回
        /// <summary>
        /// 结算项目
        /// </summary>
        public string JSXM = string.Empty;
        /// <summary>
        /// 费用小计
        /// </summary>
        public string FYXJ = string.Empty;
        /// <summary>
        /// 医保费用
        /// </summary>
        public string YBFY = string.Empty;
        /// <summary>
        /// 自费金额
        /// </summary>
        public string ZFJE = string.Empty;
        #endregion
    }
}
