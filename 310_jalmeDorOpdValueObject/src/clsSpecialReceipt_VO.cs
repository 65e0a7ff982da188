using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// A receipt holding separate fee amounts plus m_decTotal. Nothing here computes m_decTotal
    /// from the fees; it holds whatever is assigned. A caller that wants a balanced receipt must
    /// set it, for example 10 registration plus 20 consultation gives 30. m_dtService stays
    /// DateTime.MinValue until set, and every string starts null.
    /// </summary>
    [Serializable]
    public class clsSpecialReceipt_VO : clsJALMEDOR_BaseVO
    {
        #region fields
        /// <summary>
        /// 手机号码
        /// </summary>
        public string m_strPhone;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName;

        /// <summary>
        /// 服务时间
        /// </summary>
        public DateTime m_dtService;

        /// <summary>
        /// 服务医生
        /// </summary>
        public string m_strServiceDoctor;

        /// <summary>
        /// 挂号费金额
        /// </summary>
        public decimal m_decGuaHaof;

        /// <summary>
        /// 咨询费金额
        /// </summary>
        public decimal m_decZiXunf;

        /// <summary>
        /// 检验费金额
        /// </summary>
        public decimal m_decJianYanf;

        /// <summary>
        /// 皮肤测试费金额
        /// </summary>
        public decimal m_decPifucsf;

        /// <summary>
        /// 护理费金额
        /// </summary>
        public decimal m_decHulif;

        /// <summary>
        /// 医弃费金额
        /// </summary>
        public decimal m_decYiQifwf;

        /// <summary>
        /// 其他加具金额
        /// </summary>
        public decimal m_decJiaju1;

        /// <summary>
        /// 其他加具金额
        /// </summary>
        public decimal m_decJiaju2;

        /// <summary>
        /// 其他加具金额
        /// </summary>
        public decimal m_decJiaju3;

        /// <summary>
        /// 其他加具金额
        /// </summary>
        public decimal m_decJiaju4;

        /// <summary>
        /// 其他加具金额
        /// </summary>
        public decimal m_decJiaju5;

        /// <summary>
        /// 合计总额
        /// </summary>
        public decimal m_decTotal;

        /// <summary>
        /// 医生id
        /// </summary>
        public string m_strDocID;

        /// <summary>
        /// 医生name
        /// </summary>
        public string m_strDocName;

        /// <summary>
        /// 单据号
        /// </summary>
        public string m_strReceipID;

        #endregion
    }
}
