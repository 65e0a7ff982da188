/*
 * Declares a report service contract covering nurse units and patients, store room names,
 * transfusion statistics, area messages, medicine order queries, dispensing detail by date, bottle
 * mark changes and staff lists. Every method returns an Int64, hands its data back through out
 * parameters, and takes a trailing string identifier. All but two methods also take the caller's
 * IPrincipal first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Contexts;

using jalmeDor;
using jalmeDor.Med.ValueObject;


namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// The attribute ties this interface to an assembly file name and a full class name given as
    /// plain strings, so renaming either side is not caught at compile time.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Svc.dll", "jalmeDor.Ipd.Pharmacy.Svc.clsPutMedicineReport_SVC")]
    public interface Inf_clsPutMedicineReport_SVC
    {
        // 获取本科室选中护理单元和患者信息
        Int64 m_lngGetNurseUnitAndPatientInfo(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtUnit, out jalmeDor.Med.ValueObject.clsPatientNurseAndPutMedInfoVO[] p_objPatientArr, String p_strHjalririaID);
        Int64 m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, String p_strStoreRoomID, out String p_strStoreRoomName, String p_strHjalririaID);
        Int64 m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, String p_intStorageID, out String p_strDeptID, String p_strHjalririaID);
        // 输液统计
        Int64 m_lngGetTransfusionReport(IPrincipal p_objPrincipal, String p_strDrugStoreDeptID, Boolean p_blnDetail, DateTime p_dtmBegin, DateTime p_dtmEnd, String p_strNurseUnit, out DataTable p_dtbReport, String p_strHjalririaID);

        /// <summary>
        /// Takes a list of store IDs but returns a single DataTable for all of them.
        /// </summary>
        Int64 m_lngGetMedStorageInfoByArea(IPrincipal p_objPrincipal, List<string> p_glstMedStoreID, out DataTable dt, string p_strHjalririaID);        

        /// <summary>
        /// This overload and the next differ only in the out parameter's type, a typed list here
        /// and a DataTable there; the string argument is named as an area ID here and as a store ID
        /// there.
        /// </summary>
        Int64 m_lngGetAreaMessageByArea(IPrincipal p_objPrincipal, string p_strAreaID, DateTime dtmSendDate, out List<clsAreaMessage_VO> p_glstAreaMessage, string p_strHjalririaID);

        //根据药库获取病区消息
        Int64 m_lngGetAreaMessageByArea(IPrincipal p_objPrincipal, string p_strMedStoreID, DateTime dtmSendDate, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// 药嘱查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strBeginDay"></param>
        /// <param name="p_strEndDay"></param>
        /// <param name="p_strUsageType"></param>
        /// <param name="dt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        Int64 m_lngQueryPutmedOrder(IPrincipal p_objPrincipal, string p_strBeginDay, string p_strEndDay, List<string> p_strUsageType, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Result rows come back in one DataTable; the next overload adds a report type first and
        /// an area ID before the out table.
        /// </summary>
        Int64 GetPutMedDetailByDate(IPrincipal p_objPrincipal, String p_strBegin, String p_strEnd, Int32 p_intIsput, string p_strMedStoreId, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);
        
        Int64 GetPutMedDetailByDate(IPrincipal p_objPrincipal, Int32 p_intRptType, String p_strBegin, String p_strEnd, Int32 p_intIsput, string p_strMedStoreId, string p_strMedType, string p_strAreaId, out DataTable p_dtResult, string p_strHjalririaID);

        // 通过用药药剂，得到病区的消息
        Int64 GetAreaByMedStoreId(IPrincipal p_objPrincipal,string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID);

        /// <summary>
        /// Unlike most methods here, this one takes no IPrincipal, and all its filters are
        /// positional strings that are easy to swap.
        /// </summary>
        Int64 m_lngGetModifyBottleMarkInfo(String p_strBeginDate, String p_strEndDate, String p_strModifyBegin, String p_strModifyEnd, String p_strAreaID, String p_strEmpID, String p_strSEQNO, String p_strINPatientID, out DataTable p_dtbResult, String p_strHjalririaID);

        /// <summary>
        /// Only the out table and the trailing identifier, with no principal or filter.
        /// </summary>
        Int64 m_lngGetEmpInfo(out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Same parameter shape as GetAreaByMedStoreId, returning an array of Hashtables.
        /// </summary>
        Int64 GetAreaById(IPrincipal p_objPrincipal,string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID);

        /// <summary>
        /// The surgery department ID sits between the store ID and the medicine type, so all three
        /// adjacent strings must be passed in this order.
        /// </summary>
        Int64 GetMedicineDetailByDate(IPrincipal p_objPrincipal, Int32 p_intRptType, String p_strBegin, String p_strEnd, Int32 p_intIsput, string p_strMedStoreId,String m_strSurgeryDeptid, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);

    }
}
