/*
 * Declares print-side queries for orders: finding areas and patients, loading a patient's orders,
 * turning a DataTable into order objects, and reading or changing FH data. The using directives
 * sit inside the namespace. The last three methods take no IPrincipal.
 */
namespace jalmeDor.Ipd.Nurse.Svc
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsOrdersPrintSvc")]
    public interface Inf_clsOrdersPrintSvc
    {
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        /// <summary>
        /// Filters patients by a find string and a start and end DateTime, and returns rows as a
        /// DataTable.
        /// </summary>
        long m_lngFindPatientListPrint(IPrincipal p_objPrincipal, string p_strFind, DateTime m_dtStart, DateTime m_dtEnd, out DataTable p_dtResultArr, string p_strHjalririaID);
        long GetOrderByRegisterId(IPrincipal p_objPrincipal, string strRegisterId, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal and converts an existing DataTable into an order array.
        /// </summary>
        long m_lngGetOrderArrFromDataTableNew2(DataTable objDT, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal. It takes one order ID and a list of order IDs together, plus a mode
        /// string, an operator ID and a MAC string.
        /// </summary>
        long m_lngModifyFHsj(string p_strOrderId, int p_intFh, string p_strXZ, string p_strZX, string p_strHD, string p_strTZ, System.Collections.Generic.List<string> p_lstOrderIds, string p_strMode, string p_strHjalririaId, string p_strOPRId, string p_strMac);
        /// <summary>
        /// The out table comes first here, ahead of the register ID and hjalriria ID.
        /// </summary>
        long m_lngGetOrderFhInfos(out DataTable p_dtdFH, string p_strRegisterId, string p_strHjalririaId);
    }
}
