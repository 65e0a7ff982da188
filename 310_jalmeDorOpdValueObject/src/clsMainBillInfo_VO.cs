using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 计价主记录描述
    /// </summary>
    [Serializable]
    public class clsMainBillInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>序列号</summary>
        public string m_strSeqID = string.Empty;
        /// <summary>计价单号</summary>
        public string m_strBillNo = string.Empty;
        /// <summary>状态</summary>
        public int m_intStatus=1;
        /// <summary>记录日期时间</summary>
        public DateTime m_datRecDate;
        /// <summary>病人标识号</summary>
        public string m_strPayer = string.Empty;
        /// <summary>病人医嘱单号</summary>
        public string m_strAdviceNoteno = string.Empty;
        /// <summary>合计金额</summary>
        public decimal m_decTotalMny;
        /// <summary>付款方式ID</summary>
        public string m_strPaymentID = string.Empty;
        /// <summary>备注</summary>
        public string m_strNotes = string.Empty;
        /// <summary>操作人</summary>
        public string m_strOperEmp = string.Empty;
        /// <summary>收款员</summary>
        public string m_strPayee = string.Empty;
        /// <summary>结算日期</summary>
        public DateTime m_datBalanceDate;
        /// <summary>结算类型ID</summary>
        public string m_strBillTypeID = string.Empty;
        /// <summary>计价单日期</summary>
        public string m_strBillDate = string.Empty;
        /// <summary>是否已核销</summary>
        public int m_intBalanceFlag;
        /// <summary>增补金额</summary>
        public decimal m_decSbSumMny;
        /// <summary>扩展日期</summary>
        public string m_strExtendDate = string.Empty;
        /// <summary>状态描述</summary>
        public string m_strStatusDescription = string.Empty;
    }
}
