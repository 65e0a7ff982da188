using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// 质控报告的处理(250 Inf_clsTransactonQC_Serv): 失控规则、原因、处理及总结写回 t_opr_lis_qc_report
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTransactonQC_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngUpdateQCReport(string p_strHjalririaID, clsLisQCReportVO p_objRecord)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_qc_report set qcstatus_int = ?, unmatchedrule_vchr = ?, reason_vchr = ?, process_vchr = ?, summary_vchr = ?,
       report_dat = ?, reportor_id_chr = ?, status_int = ?, report_stats_int = ?, modify_dat = localtimestamp
 where qcreport_seq_int = ? and hjalririaid_chr = ?", (int)p_objRecord.m_enmQCControlStatus, p_objRecord.m_strUnmatchedRule, p_objRecord.m_strReason, p_objRecord.m_strProcess,
                p_objRecord.m_strSummary, p_objRecord.m_dtReport.Date, p_objRecord.m_strReportorId, (int)p_objRecord.m_enmStatus, p_objRecord.m_intReportStats,
                p_objRecord.m_intSeq, p_strHjalririaID);
        }
    }
}
