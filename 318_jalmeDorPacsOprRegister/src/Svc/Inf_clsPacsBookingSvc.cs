/*
 * Declares the booking operations of the register service as an interface, and the attribute ties
 * it to a named implementation type. The members cover looking up and maintaining check parts,
 * adding, updating, deleting and cancelling bookings, editing work items and their status,
 * updating check numbers and finishing images. Most calls return a long, and the only other way
 * data comes back is a string return or a ref parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// Both attribute arguments are plain string literals, an assembly file name and a fully
    /// qualified type name, so renaming or moving that type means editing this line by hand.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Pacs.Opr.Register.Svc.dll", "jalmeDor.Pacs.Opr.Register.Svc.clsPacsBookingSvc")]
    public interface Inf_clsPacsBookingSvc
    {
        string m_strGetCheckPartID(string strCategoryID, string strCheckPartName, string p_strHjalririaID);
        long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT, string p_strHjalririaID);
        /// <summary>
        /// This differs from the by-value m_lngUpdateCheckNo below only by ref, so a caller selects
        /// it by writing ref and then sees any check number the implementation writes back.
        /// </summary>
        long m_lngUpdateCheckNo(string p_strCategoryID, ref string p_strCheckNo, string p_strHjalririaID);
        /// <summary>
        /// This is paired with the next overload, which drops the Boolean work-list flag;
        /// m_lngImageFinish and m_lngAddNewBooking repeat the same with-or-without-flag pattern.
        /// </summary>
        long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, Pacs.ValueObject.clsPacsBookingOrder p_objBookingOrderVO, Pacs.ValueObject.clsWorkItem p_objItem, string p_strPart, Boolean m_bolWorkList, string p_strHjalririaID);
        long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, Pacs.ValueObject.clsPacsBookingOrder p_objBookingOrderVO, Pacs.ValueObject.clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID);      
        long m_lngModifyWorkItem(Pacs.ValueObject.clsWorkItem p_objWorkItem, string p_strHjalririaID);
        long m_lngModifycheckPart(IPrincipal p_objPrincipal, string strPartID, string strPartName, string p_strHjalririaID);
        long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, Boolean m_bolDicom, string p_strHjalririaID);
        long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, string p_strHjalririaID);
        long m_lngDelPart(IPrincipal p_objPrincipal, string strPartID, string p_strHjalririaID);
        long m_lngDeleteWorkItem(string p_strScheprostepId, string p_strHjalririaID);
        long m_lngDelBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, string strModify, string p_strScheprostepId, string p_strEmpID, string p_strHjalririaID);
        long m_lngAddNewPart(IPrincipal p_objPrincipal, string strCATEGORY_ID_CHR, string strPART_NAME_VCHR, string p_strHjalririaID);
        /// <summary>
        /// The booking order is passed by ref, so after the call the caller's variable may point to
        /// an object the implementation assigned.
        /// </summary>
        long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref Pacs.ValueObject.clsPacsBookingOrder p_objBookingOrderVO, Pacs.ValueObject.clsWorkItem p_objItem, string p_strPart, System.Boolean m_bolWorkList, string Parm2002, string p_strHjalririaID);
        long m_lngUpdateCheckNo(string p_strCategoryID, string p_strCheckNo, string p_strHjalririaID);
        long m_lngUpdateRegisterDate(string p_strApplyID, string p_strHjalririaID);
        long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref Pacs.ValueObject.clsPacsBookingOrder p_objBookingOrderVO, Pacs.ValueObject.clsWorkItem p_objItem, string p_strPart, string Parm2002, string p_strHjalririaID);
        long m_lngUpdateWorkItemStatue(string p_strID, int p_intStatus, string p_strHjalririaID);
        long m_lngUpdateBookingInfo_SZ(IPrincipal p_objPrincipal, Pacs.ValueObject.clsPacsBookingOrder p_objBookingOrderVO, Pacs.ValueObject.clsWorkItem p_objItem, string p_strPart, bool blnWorklist, string p_strHjalririaID);
        /// <summary>
        /// The only member here that takes no hjalriria ID.
        /// </summary>
        string m_strGetBuSeq();
        long m_lngCancelPacsRegister(List<Pacs.ValueObject.clsPacsBookingOrder> p_lstBooking, string p_strHjalririaID);
    }
}
