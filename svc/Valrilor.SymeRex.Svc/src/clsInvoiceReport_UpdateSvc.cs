using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.SymeRex.Svc
{
    /// <summary>
    /// 发票信息上报写入(212 Inf_clsInvoiceReport_UpdateSvc)：每次调用平台的日志(t_opr_invoicereport_log)，
    /// 上报成功的发票进同步消息队列(t_mid_msg，Opd.Base.Svc 的写法)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInvoiceReport_UpdateSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveRecordInvokeInfo(string p_strYbIDs, string p_strRefundCount, string p_strResaveID, string p_strOptype_chr, string p_strOperator_chr, string p_strSeqID_chr, string p_strMethodName_chr, string p_strInputData_chr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_invoicereport_log (seqid_chr, hjalririaid_chr, ybids_vchr, refundcount_vchr, resaveid_vchr,
                                                            optype_chr, operator_chr, methodname_vchr, json, invokedate_dat)
                                                      values (?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                p_strSeqID_chr, p_strHjalririaID, p_strYbIDs, p_strRefundCount, p_strResaveID, p_strOptype_chr, p_strOperator_chr, p_strMethodName_chr, p_strInputData_chr);
        }

        [AutoComplete]
        public long AddMsg_SynchroTransmitter(string p_strMsgType, int p_intMsgFlag, string p_strHjalririaID, string p_strMsgValue)
        {
            return new jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender().AddMsg_SynchroTransmitter(p_strMsgType, p_intMsgFlag, p_strHjalririaID, p_strMsgValue);
        }
    }
}
