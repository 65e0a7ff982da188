using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血反馈外部关联VO
    /// </summary>
    [Serializable()]
    public  class clsFeedBackExtVO
    {
        /// <summary>
        /// 反馈主信息
        /// </summary>
        public clsTransfusionFeedbackVO m_objTransfusionFeedBackVO;
        /// <summary>
        /// 申请单
        /// </summary>
        public clsBloodApplyVO m_objApplyInfo;


    }
}
