using System;
namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 病案首页费用统计VO
    /// </summary>
    [Serializable]
    public class clsCaseHisChargeStatVO
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public int m_intSeq = 0;
        /// <summary>
        /// 病人id
        /// </summary>
        public string m_strPatientId = null;
        /// <summary>
        /// 当次病人挂号id
        /// </summary>
        public string m_strRegisterId = null;
        /// <summary>
        /// 病案首页项目大类编码
        /// </summary>
        public string m_strCasehisccateId = null;
        /// <summary>
        ///大类下的总金额
        /// </summary>
        public float m_fltCateMoney = 0;
    }
}
