using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 申请单及血检项目VO
    /// </summary>
    [Serializable()]
    public class clsBloodApplyUnitVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 诊断信息集合
        /// </summary>
        public clsBloodApplyCheckResultVO[] m_objApplyCheckResultInfo;

        /// <summary>
        /// 申请单信息
        /// </summary>
        public clsBloodApplyVO m_objApplyInfo;
    }
}
