/*
 * Declares the lookup calls for beds, bed attachments, charge items, bed charges and areas or
 * departments. Every call takes the caller's IPrincipal first, returns a long, and passes a
 * hjalriria ID string. Data comes back through out parameters as DataTables, single value objects
 * or value-object arrays.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Bed.Dict.Svc
{
    /// <summary>
    /// The attribute pairs a DLL file name with the full name of a class, both given as plain
    /// strings.
    /// </summary>
    [ComImport("Ipd.Bed.Dict.Svc.dll", "jalmeDor.Ipd.Bed.Dict.Svc.clsHisNurseUnitBedSearchSvc")]
    public interface Inf_clsHisNurseUnitBedSearchSvc 
    {
        long m_lngGetAllBeds(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Gives the same DataTable output as m_lngGetAllBeds, narrowed by an area ID string.
        /// </summary>
        long m_lngGetBedsByAreaId(IPrincipal p_objPrincipal, string p_strAreaId, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetChargeItemById(IPrincipal p_objPrincipal, string p_strItemId, out clsChargeItem_VO p_objchargeItemVO, string p_strHjalririaID);
        long m_lngGetBedInfoById(IPrincipal p_objPrincipal, string p_strBedId, out clsT_Bse_Bed_VO p_objBedInfoVo, string p_strHjalririaID);
        long m_lngGetAttachByBedId(IPrincipal p_objPrincipal, string p_strBedId, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Returns an array of charge items, where m_lngGetChargeItemById yields a single value
        /// object for one ID.
        /// </summary>
        long m_lngGetChargeItemByCondition(IPrincipal p_objPrincipal, string p_strCondition, out clsChargeItem_VO[] p_objChargeItemVoArr, string p_strHjalririaID);
        /// <summary>
        /// Has no out parameter, so the long return value is the only result the caller gets from
        /// this check on the nurse unit, bed ID and bed code.
        /// </summary>
        long m_lngCheckBedCode(IPrincipal p_objPrincipal, string p_strNurseunitID, string p_strBedID, string p_strBedCode, string p_strHjalririaID);
        long m_lngGetAreaInfo(IPrincipal p_objPrincipal, string p_strFilter, out clsT_BSE_DEPTDESC_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetDeptArrByNurseUnitID(IPrincipal p_objPrincipal, string p_strNurseUnitID, out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr, string p_strHjalririaID);
        long m_lngGetAllBedCharge(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetAirCondistionMoney(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other members, the hjalriria ID comes before the out parameter here, and the
        /// total arrives as a string to parse.
        /// </summary>
        long m_lngGetBedTotalNum(IPrincipal p_objPrincipal, string p_strHjalririaID, out string strBedTotalNum);   
        
    }
}
