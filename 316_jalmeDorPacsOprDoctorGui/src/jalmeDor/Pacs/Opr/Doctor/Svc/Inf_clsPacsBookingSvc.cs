/*
 * Declares the operations on bookings, work items, check parts, window widths, check numbers and
 * image data. Every method returns a long except m_strGetCheckPartID, which returns a string.
 * Several operations come in overload pairs that differ only by a bool (m_bolWorkList or
 * m_bolDicom), so a caller picks the variant by whether it passes that flag. Most methods end with
 * a Hjalriria id string, and some also take an IPrincipal first.
 */
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
	[ComImport("Pacs.Opr.Doctor.Svc.dll", "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc")]
	public interface Inf_clsPacsBookingSvc 
	{
        string m_strGetCheckPartID(string strCategoryID, string strCheckPartName, string p_strHjalririaID);
        long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT, string p_strHjalririaID);
        /// <summary>
        /// p_strCheckNo is passed by ref. Its value goes in with the call, and the caller's
        /// variable may hold a different string afterwards.
        /// </summary>
        long m_lngUpdateCheckNo(string p_strCategoryID, ref string p_strCheckNo, string p_strHjalririaID);
        long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID);
        long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID);
        long m_lngModifyWorkItem(clsWorkItem p_objWorkItem, string p_strHjalririaID);
        long m_lngModifycheckPart(IPrincipal p_objPrincipal, string strPartID, string strPartName, string p_strHjalririaID);
        long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, bool m_bolDicom, string p_strHjalririaID);
        long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, string p_strHjalririaID);
        long m_lngDelPart(IPrincipal p_objPrincipal, string strPartID, string p_strHjalririaID);
        long m_lngDeleteWorkItem(string p_strScheprostepId, string p_strHjalririaID);
        long m_lngDelBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, string strModify, string p_strScheprostepId, string p_strHjalririaID);
        long m_lngAddNewPart(IPrincipal p_objPrincipal, string strCATEGORY_ID_CHR, string strPART_NAME_VCHR, string p_strHjalririaID);  
        /// <summary>
        /// The booking order is passed by ref, so an implementation can replace the caller's
        /// clsPacsBookingOrder reference, not only change its fields. The overload below takes the
        /// same arguments without m_bolWorkList.
        /// </summary>
        long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID);
        long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID);
        long m_lngUpdatePSTATUS_INTbyORDER_ID(IPrincipal p_objPrincipal, string p_strORDER_ID, int p_intPSTATUS_INT, string p_strHjalririaID);
        /// <summary>
        /// This add, modify and delete trio has the same signatures as the window width trio in
        /// Inf_clsSvc_PacsRequired. Entries are addressed by p_strName.
        /// </summary>
        long m_lngAddNewWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID);
        long m_lngModifyWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID);
        long m_lngDeleteWinWidth(string p_strName, string p_strHjalririaID);
        /// <summary>
        /// Unlike the methods around it, this one takes a whole SQL text and no p_strHjalririaID.
        /// </summary>
        long m_lngUpdateTable(string strSQL);
        long m_lngUpdateOrderImagePrintStatus(string p_strBookIDs, int p_intStatus, string p_strHjalririaID);
        /// <summary>
        /// The parameter names here lack the p_ prefix, and the Hjalriria id comes last as
        /// hjalririaid.
        /// </summary>
        long m_lngAddNewImageData(string strImageUID, string reportid, string modality, string filepath,string hjalririaid);
	}
}
