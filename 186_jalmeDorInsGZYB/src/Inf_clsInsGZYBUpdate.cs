/*
 * Declares the update operations of a service contract that its ComImportAttribute ties to the
 * class jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate in Ins.GZYB.Svc.dll. Every method returns an Int64
 * result and takes the hjalriria ID as its last argument, and most also take an IPrincipal first.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 更新业务服务类
    /// </summary>
    [ComImportAttribute("Ins.GZYB.Svc.dll", "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate")]
    public interface Inf_clsInsGZYBUpdate
    {
        Int64 m_lngUpdateRecipeYBSum(IPrincipal p_objPrincipal, string RecipeID, decimal YBSum, string p_strYBType, string p_strHjalririaID);

        Int64 m_lngSaveGTChargeInfo(IPrincipal p_objPrincipal, clsGTCharge_VO p_objChargeVo, string p_strHjalririaID);

        Int64 m_lngSaveGTChargeInfoRe(IPrincipal p_objPrincipal, string p_strSerialNo, string p_strHjalririaID);

        /// <summary>
        /// Identifies the operator by an employee ID string rather than an IPrincipal, and saves a
        /// whole list of patient value objects in one call.
        /// </summary>
        Int64 m_lngSaveYbCharge(string p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr, string p_strHjalririaID);

        Int64 m_lngUpdateSendFlag(List<string> p_lstPChargeIdArr, string p_strFlag, string p_strHjalririaID);

        Int64 m_lngSavePJ3MZChargeInfo(IPrincipal p_objPrincipal, clsGZPJ3MZCharge_VO p_objChargeVo, List<clsGZPJ3MZChargeDetail_VO> p_lstChargeItemVoArr, string p_strHjalririaID);

        Int64 m_lngSaveGZRailwayMZChargeInfo(IPrincipal p_objPrincipal, clsGZRailwayMZCharge_VO p_objChargeVo, string p_strHjalririaID);

        Int64 m_lngSaveGZRailwayMZReCharge(IPrincipal p_objPrincipal, string p_strSerialno, string p_strEmpNo, string p_strHjalririaID);
    }
}
