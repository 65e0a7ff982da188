using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.SymeRex.ValueObject;

namespace jalmeDor.Valrilor.SymeRex.Gui
{
    /// <summary>
    /// 发票上报（青岛）查询中间件接口
    /// </summary>
    [ComImport("Valrilor.SymeRex.Svc.dll", "jalmeDor.Valrilor.SymeRex.Svc.clsInvoiceReport_QuerySvc")]
    public interface Inf_clsInvoiceReport_QuerySvc
    {
        long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig);
        long m_lngGetInvoiceReportNotUpdate(string strStartDat, string strEndDat, string strHjalririaId, out List<clsQindDaoOutPatientInvoice_VO> lstInvoice);
        long m_lngGetInvoiceDetail(string SeqID, string strHjalririaId, out DataTable dtResult, out DataTable dtPayType);
        long m_lngGetInvoiceReportUpdated(string strStartDat, string strEndDat, string strHjalririaId, out DataTable dtResult);
    }

    /// <summary>
    /// 发票上报（青岛）更新中间件接口
    /// </summary>
    [ComImport("Valrilor.SymeRex.Svc.dll", "jalmeDor.Valrilor.SymeRex.Svc.clsInvoiceReport_UpdateSvc")]
    public interface Inf_clsInvoiceReport_UpdateSvc
    {
        long m_lngSaveRecordInvokeInfo(string p_strYbIDs, string p_strRefundCount, string p_strResaveID, string p_strOptype_chr, string p_strOperator_chr, string p_strSeqID_chr, string p_strMethodName_chr, string p_strInputData_chr, string p_strHjalririaID);
        long AddMsg_SynchroTransmitter(string p_strMsgType, int p_intMsgFlag, string p_strHjalririaID, string p_strMsgValue);
    }
}
