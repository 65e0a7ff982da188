using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// An issued block of invoice numbers, with who applied for it, who issued it and who cancelled
    /// it. Both ends of the range are strings, and as text "999" sorts after "1000", so parse them
    /// before comparing. Every string field here starts null.
    /// </summary>
    [Serializable]
    public class clsT_opr_opinvoiceman_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申领单据标识号
        /// </summary>
        public string m_strAPPID_CHR;
        /// <summary>
        /// 发票号开始
        /// </summary>
        public string m_strINVOICENOFROM_VCHR;
        /// <summary>
        /// 发票号结束
        /// </summary>
        public string m_strINVOICENOTO_VCHR;
        /// <summary>
        /// 申领日期
        /// </summary>
        public string m_strAPPLY_DAT;
        /// <summary>
        /// 申领人ID
        /// </summary>
        public string m_strAPPUSERID_CHR;
        /// <summary>
        /// 申领人
        /// </summary>
        public string m_strAPPUSERNAME_CHR;
        /// <summary>
        /// 发领人ID
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 发领人
        /// </summary>
        public string m_strOPERATORNAME_CHR;
        /// <summary>
        /// 作废人ID
        /// </summary>
        public string m_strCANCELUSERID_CHR;
        /// <summary>
        /// 作废人
        /// </summary>
        public string m_strCANCELUSERNAME_CHR;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 作废时间
        /// </summary>
        public string m_strCANCEL_DAT;
        /// <summary>
        /// 发票单据种类
        /// </summary>
        public int m_intType;
    }
}
