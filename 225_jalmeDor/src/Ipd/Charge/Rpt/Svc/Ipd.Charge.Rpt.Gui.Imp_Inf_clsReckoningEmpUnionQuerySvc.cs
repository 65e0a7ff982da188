/*
 * Declares per-employee reckoning report queries, one per section: charge categories, bank card
 * payments, payment classification, prepay, sorting, invoices and prepay use. The single-report
 * methods take a bool IsRec and one RecTime string. Each _Collect variant drops IsRec and takes a
 * List<string> of RecTime values instead, while returning the same outputs. The _Collect variants
 * also drop m_strchargetime where their single-report forms take it.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningEmpUnionQuerySvc")]
    public interface Inf_clsReckoningEmpUnionQuerySvc
    {
        /// <summary>
        /// Here m_strchargetime comes before IsRec. The other methods in this interface put IsRec
        /// right after EmpID.
        /// </summary>
        long m_lngRptReckoningEmpCat(IPrincipal p_objPrincipal, string EmpID, string m_strchargetime, bool IsRec, string RecTime, string p_strRptID, out DataTable p_dtChargeCat, out DataTable p_dt, string p_strHjalririaID);
        /// <summary>
        /// This is the one method here with no _Collect counterpart.
        /// </summary>
        long m_lngRptPayGetYhk(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string RecTime, string p_strRptID, out DataTable p_dtChargeCat, string p_strHjalririaID);
        /// <summary>
        /// p_strXNHPayTypeId is the only extra input, and four DataTables come back.
        /// m_lngRptPayclassification_Collect returns the same four.
        /// </summary>
        long m_lngRptPayclassification(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string RecTime, string p_strRptID, string p_strXNHPayTypeId, out DataTable p_dtChargeCat, out DataTable p_dt, out DataTable p_dtXNHYouHui, out DataTable dtRecVer, string p_strHjalririaID);
        /// <summary>
        /// m_lngRptReckoningEmpPre_Obdatix on Inf_clsReckoningEmpUnionSvc_Obdatix has the same signature.
        /// </summary>
        long m_lngRptReckoningEmpPre(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtPrepay, out DataTable dtPrepayRepNo, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningEmpSort(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string RecTime, out DataTable dtChargeSort, string p_strHjalririaID);
        /// <summary>
        /// This method and the next two share one shape: employee ID, IsRec flag and RecTime in,
        /// and one DataTable plus the remark string out.
        /// </summary>
        long m_lngRptReckoningPrepay(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blIsRec, string p_strRecTime, out DataTable p_dtbPrePay, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningInvoic(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blIsRec, string p_strRecTime, out DataTable p_dtbInvoic, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningUsePre(IPrincipal p_objPrincipal, string p_strEmpID, bool p_blIsRec, string p_strRecTime, out DataTable p_dtbUsePre, out string RemarkInfo, string p_strHjalririaID);
        /// <summary>
        /// Returns the same four tables and remark as m_lngRptReckoningEmp on
        /// Inf_clsReckoningEmpSvc, but takes a RecTime list and no m_strchargetime. Its single-time
        /// form is not declared on this interface.
        /// </summary>
        long m_lngRptReckoningEmp_Collect(IPrincipal p_objPrincipal, string EmpID, System.Collections.Generic.List<string> RecTime, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningEmpCat_Collect(IPrincipal p_objPrincipal, string EmpID, System.Collections.Generic.List<string> RecTime, string p_strRptID, out DataTable p_dtChargeCat, out DataTable p_dt, string p_strHjalririaID);
        long m_lngRptReckoningEmpPre_Collect(IPrincipal p_objPrincipal, string EmpID, System.Collections.Generic.List<string> RecTime, out DataTable dtPrepay, out DataTable dtPrepayRepNo, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptPayclassification_Collect(IPrincipal p_objPrincipal, string EmpID, System.Collections.Generic.List<string> RecTime, string p_strRptID, string p_strXNHPayTypeId, out DataTable p_dtChargeCat, out DataTable p_dt, out DataTable p_dtXNHYouHui, out DataTable dtRecVer, string p_strHjalririaID);
        long m_lngRptReckoningEmpSort_Collect(IPrincipal p_objPrincipal, string EmpID, System.Collections.Generic.List<string> RecTime, out DataTable dtChargeSort, string p_strHjalririaID);
        long m_lngRptReckoningUsePre_Collect(IPrincipal p_objPrincipal, string p_strEmpID, System.Collections.Generic.List<string> RecTime, out DataTable p_dtbUsePre, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningPrepay_Collect(IPrincipal p_objPrincipal, string p_strEmpID, System.Collections.Generic.List<string> RecTime, out DataTable p_dtbPrePay, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningInvoic_Collect(IPrincipal p_objPrincipal, string p_strEmpID, System.Collections.Generic.List<string> RecTime, out DataTable p_dtbInvoic, out string RemarkInfo, string p_strHjalririaID);
    }
}
