/*
 * Declares the contract for the everyday bill queries. Each method takes an IPrincipal first and
 * p_strHjalririaID last, returns a long, and hands its results back through out parameters, most
 * often a DataTable. Several entry queries take the same ID, BillDate, Type, ItemCodeType,
 * p_strRptID and p_intInpatientCount inputs and differ only by the suffix on their names, so the
 * caller picks a variant by name alone. The other methods are lookups keyed by RegisterId, RegID,
 * RptID, an area ID or p_strInPatientId.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        /// <summary>
        /// The attribute names Ipd.Charge.Svc.dll and the class jalmeDor.Ipd.Charge.Svc.clsReport,
        /// whereas the other interfaces in this namespace name Ipd.Charge.Rpt.Svc.dll.
        /// </summary>
        [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsReport")]
        public interface Inf_clsRptEveryDayBillQuerySvc
        {
			/// <summary>
			/// This and the _cp, _CPNew, plain and _obdatix variants share one signature, so a
			/// parameter change to one is not carried to the others.
			/// </summary>
			long m_lngRptEveryDayBillEntryByRptID_gy(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID);
			long m_lngRptEveryDayBillEntryByRptID_cp(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID);
			long m_lngRptEveryDayBillEntryByRptID_CPNew(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID);
			long m_lngRptEveryDayBillEntryByRptID(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID);
			/// <summary>
			/// This is keyed by RegisterId and BillDate instead of ID, and its single table comes
			/// back as p_dtbVirtualPrepay.
			/// </summary>
			long m_lngGetCanUseVirtualPrepay(IPrincipal p_objPrincipal, string RegisterId, string BillDate, out DataTable p_dtbVirtualPrepay, string p_strHjalririaID);
			/// <summary>
			/// Unlike its neighbours, this fills a clsBihEveryDayBill_VO instead of a DataTable; as
			/// an out parameter it is assigned by the implementation, so the caller may pass an
			/// unassigned variable.
			/// </summary>
			long m_lngRptEveryDayBill(IPrincipal p_objPrincipal, string RegID, string BillDate, out jalmeDor.Ipd.ValueObject.clsBihEveryDayBill_VO objEveryDayBill, string p_strHjalririaID);
			/// <summary>
			/// Takes ID, BillDate and Type like the entry queries, but has no ItemCodeType or
			/// p_strRptID.
			/// </summary>
			long m_lngRptEveryDayBillFee(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int p_intInPatientCount, out DataTable dt, string p_strHjalririaID);
			long m_lngGetCatIDByRptID(IPrincipal p_objPrincipal, string RptID, int Flag, out DataTable dt, string p_strHjalririaID);
			/// <summary>
			/// The inputs match m_lngRptEveryDayBillEntryByRptID; only the name of the out table
			/// differs, p_dtbGroupbyResult.
			/// </summary>
			long m_lngRptEveryDayBillEntryByRptIDByDic(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable p_dtbGroupbyResult, string p_strHjalririaID);
			long m_lngGetBedNoByAreadID(IPrincipal p_objPrincipal, string p_strAreadID, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngRptEveryDayBillPatientInHjalririaCount(IPrincipal p_objPrincipal, string p_strInPatientId, out DataTable p_dtbResult, string p_strHjalririaID);
			/// <summary>
			/// Inf_clsRptPatientSumQuerySvc has a method of the same name without p_strType and
			/// p_strLoginID; the two sit on separate interfaces, so neither signature constrains
			/// the other.
			/// </summary>
			long m_lngGetArea(IPrincipal p_objPrincipal, string p_strType, string p_strLoginID, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngRptEveryDayBillEntryByRptID_obdatix(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID);
			long m_lngRptEveryDayBillEntryByRptIDByDic_obdatix(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable p_dtbGroupbyResult, string p_strHjalririaID);
        }
}
