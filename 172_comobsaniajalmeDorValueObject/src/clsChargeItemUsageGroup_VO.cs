using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 组合项目
    /// </summary>
    [Serializable]
    public class clsChargeItemUsageGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string m_strUsageID;
        /// <summary>
        /// 从项目编码
        /// </summary>
        public string m_strItemID;
        /// <summary>
        /// 行号
        /// </summary>
        public string m_strRowNo;

        /// <summary>
        /// 门诊价格
        /// </summary>
        public string m_strUNITPRICE;

        /// <summary>
        /// 住院价格
        /// </summary>
        public string m_strTOTALPRICE;

        /// <summary>
        /// 0:自选项目 1:必开项目
        /// </summary>
        public int m_intCLINICTYPE_INT = 1;
        /// <summary>
        /// 医保单词限量
        /// </summary>
        public double m_dblBIHQTY_DEC = 0;
        /// <summary>
        /// 医保统筹类型（1:不统筹2:部分统筹3:统筹）
        /// </summary>
        public int m_intBIHTYPE_INT = 1;
        /// <summary>
        /// 是否含常规用法,用于自动展开医嘱，(1 不适用,更新缓存时间根据数据字典得到1 我院Ywlb.Cache该标志无效,2:非常规用法,3:常规用法)
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT = 0;

        /// <summary>
        /// Defaults to 0, unlike m_intCLINICTYPE_INT and m_intBIHTYPE_INT, which default to 1. The
        /// prices above are strings, so parsing them and handling failures is up to the caller.
        /// </summary>
        public int m_intFlag = 0;
    }
}
