/*
 * One execution entry of an order. It links to the order by ID and records the creator, execution
 * count and date, charge, acceptance and first-time flags, status, operator and deactivation data.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsT_opr_bih_orderexecute_VO : clsJALMEDOR_BaseVO
    {
        public string m_strORDEREXECID_CHR;   // 医嘱执行单ID
        public string m_strORDERID_CHR;       // 医嘱ID
        public string m_strCREATORID_CHR;     // 创建人ID
        public string m_strCREATOR_CHR;       // 创建人
        public string m_strCREATEDATE_DAT;    // 创建日期
        public int    m_intEXECUTETIME_INT;   // 执行时次
        public string m_strEXECUTEDATE_VCHR;  // 执行日期
        public int    m_intISCHARGE_INT	;     // 是否收费
        public int    m_intISINCEPT_INT;      // 是否执行
        public int    m_intISFIRST_INT;       // 是否首次
        public int    m_intISRECRUIT_INT;
        /// <summary>
        /// Ints default to 0, which is none of the listed states, so a new instance holds no listed
        /// state until this is set.
        /// </summary>
        public int    m_intSTATUS_INT;        // 状态 1 未执行 2 已执行 3 作废
        public string m_strOPERATORID_CHR;    // 执行人ID
        public string m_strOPERATOR_CHR;      // 执行人
        public string m_strDEACTIVATORID_CHR; // 终止执行者ID
        public string m_strDEACTIVATOR_CHR;   // 终止执行者
        public string m_strDEACTIVATE_DAT;    // 终止日期

    }
}
