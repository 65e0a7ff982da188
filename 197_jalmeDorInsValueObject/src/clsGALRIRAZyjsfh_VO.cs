using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 返回结构 
    /// </summary>
    [Serializable]
    public class clsGALRIRAZyjsfh_VO
    {
        #region 返回结构 
        /// <summary>
        /// 返回的收费列表
        /// </summary>
        public List<clsGALRIRAZjs_VO> listCharge = null;
        /// <summary>
        /// 医保结算业务号，全局唯一
        /// </summary>
        public string JSYWH = string.Empty;
        /// <summary>
        /// 医疗总额
        /// </summary>
        public string YLFYZE = string.Empty;
        /// <summary>
        /// 院内-统筹支付金额
        /// </summary>
        public string GZZFUJE = string.Empty;
        /// <summary>
        /// 院外-统筹支付金额
        /// </summary>
        public string GZZFEJE = string.Empty;
        /// <summary>
        /// 统筹-支付金额
        /// </summary>
        public string TCZFJE = string.Empty;
        /// <summary>
        /// 跨省就医-统筹支付
        /// </summary>
        public string GWYTCZF = string.Empty;

        /// <summary>
        /// 院内-公务员补助支付金额
        /// </summary>
        public string XJZFUJE = string.Empty;
        /// <summary>
        /// 院外-公务员补助支付金额
        /// </summary>
        public string XJZFEJE = string.Empty;
        /// <summary>
        /// 大额结算标志 0否  1是
        /// </summary>
        public string DEJSBZ = string.Empty;
        /// <summary>
        /// 跨省就能结算前转诊统筹限额
        /// </summary>
        public string JSQZYTCED = string.Empty;
        /// <summary>
        /// 结算日期
        /// </summary>
        public string JSRQ = string.Empty;
        /// <summary>
        /// 险种类型
        /// </summary>
        public string XZLX = string.Empty; //  <!-- 不可空  -->
        /// <summary>
        /// 人员类别
        /// </summary>
        public string RYLB = string.Empty; //  <!-- 不可空  -->
        /// <summary>
        /// 补充医疗支付
        /// </summary>
        public string BCYLTCZF = string.Empty;
        /// <summary>
        /// join包医疗保险标志
        /// </summary>
        public string JBYLBZ = string.Empty;
        /// <summary>
        /// 年龄（超龄）标志 1：超龄标志
        /// </summary>
        public string BCXSBZ = string.Empty; //  <!-- 不可空  -->
        /// <summary>
        /// 补充公务员（超龄）标志 1：超龄标志 
        /// </summary>
        public string GWYXSBZ = string.Empty; //  <!-- 不可空  -->
        /// <summary>
        /// 大病定点统筹支付
        /// </summary>
        public string DBTCZF = string.Empty;
        /// <summary>
        /// 大病定点统筹报销类型  如：11504  慢性病报销必须为4类
        /// </summary>
        public string DBDXLB = string.Empty;
        /// <summary>
        /// 门诊大病定点统筹支付
        /// </summary>
        public string MZDBTCZF = string.Empty;
        /// <summary>
        /// 门诊大病-定点累计金额
        /// </summary>
        public string MZDBLJJE = string.Empty;
        /// <summary>
        /// 药费定点统筹报销类型
        /// </summary>
        public string YFDXLB = string.Empty;
        /// <summary>
        /// 门诊药费统筹支付
        /// </summary>
        public string MZYFTCZF = string.Empty;
        /// <summary>
        /// 门诊药费-定点累计金额
        /// </summary>
        public string MZYFLJJE = string.Empty;
        /// <summary>
        /// 就诊类别
        /// </summary>
        public string JZLB = string.Empty;
        #endregion


    }
}
