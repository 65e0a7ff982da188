/*
 * Declares the middleware contract that the report form's domain controller reaches through a
 * service proxy; the attribute names the service assembly and class behind it. Each method returns
 * a long status and hands its data back through an out parameter.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using System.Data;


namespace jalmeDor.Ipd.Piws.Rpt.Gui
{
    /// <summary>
    /// 中间件的接口
    /// </summary>
    [ComImportAttribute("Ipd.Piws.Rpt.Svc.dll ", "jalmeDor.Ipd.Piws.Rpt.Svc.clsPutMedicineReport_SVC")]
    public interface Inf_clsPutMedicineReport_SVC
    {
        /// <summary>
        /// Every member takes the caller's principal first and the hjalriria ID last.
        /// </summary>
        long m_lngGetDeptIDForStore(System.Security.Principal.IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);

        long m_lngGetDrugStoreRoomName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);

        /// <summary>
        /// str9003 to str9006 carry the values of system parameters 9003 to 9006 as read by the
        /// controller.
        /// </summary>
        long m_lngGetTransfusionByLotnoReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDrugStoreDeptID, System.DateTime p_dtmBegin, System.DateTime p_dtmEnd, string p_strNurseUnit, string str9003, string str9004, string str9005, string str9006, out System.Data.DataTable p_dtbReport, string p_strHjalririaID);
    }

}
