using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤/商保医保中间层查询接口(Ins.RENNERO.Svc.dll): 只声明 clsDcl_Common 调用的成员; 中间层本身不在本部件.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.RENNERO.Svc.dll", "jalmeDor.Ins.RENNERO.Svc.clsInsRENNEROQuery")]
    public interface Inf_InsRENNERO_Query
    {
        long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig, string p_strHjalririaID);
        long m_lngGetArea(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable p_dtDept);
        long m_lngGetBednoInfo(string p_strHjalririaID, out DataTable p_dtBedno);
        long m_lngGetZYYBRegister(string p_strRegisterId, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetRecipeInfo(string p_strRecipeID, out DataTable p_dtbRecipe, out DataTable p_dtbICD, string p_strHjalririaID);
        long m_lngGetPJ3ICDInfo(string p_strICDCode, out DataTable p_dtbICDInfo, string p_strHjalririaID);
        long m_lngGetGSBizTypeInfo(string p_strHjalririaID, out DataTable p_dtbBizType);
        long m_lngGetGSTreatmentTypeInfo(string p_strBizTypeCode, out DataTable p_dtbTreatmentType, string p_strHjalririaID);
        long m_lngGetGSMZChargeInfo(string p_strRecipeID, out DataTable p_dtbCharge, string p_strHjalririaID);
        long m_lngGetGSApiRegisterRecord(string p_strRegisterId, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string p_strID, int p_intType, int p_intSearchType, string p_strHjalririaID, out DataTable p_dtResult);
    }

    /// <summary>
    /// 工伤/商保医保中间层更新接口(Ins.RENNERO.Svc.dll)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.RENNERO.Svc.dll", "jalmeDor.Ins.RENNERO.Svc.clsInsRENNEROUpdate")]
    public interface Inf_InsRENNERO_Update
    {
        long m_lngSaveYBSessionId(string p_strValue, string p_strHjalririaID);
        long m_lngUpdateRecipeInsSerialNO(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strSerialNO, string p_strIndiID, string p_strHjalririaID);
        long m_lngSaveGDSGSApiChargeInfo(string p_strRegisterId, int p_intTypeFrom, DataTable p_dtPayInfo, string p_strBizTypeCode, string p_strTreatMentCode, string p_strIndiid, string p_strHjalririaID);
        long m_mthUpdateCancelCharge(string p_strRegisterId, string p_strHjalririaID);
        long m_lngSaveYBRegisterInfo(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID);
        long m_lngUpdateRecipeYBSum(string p_strRecipeID, decimal p_decYBSum, string p_strYBType, string p_strHjalririaID);
        long m_lngModifyZYYBRegisterStatus(string p_strRegisterId, string p_strJYDJH, string p_strStatus, string p_strHjalririaID);
        long m_lngModifyYBRegisterInfo(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID);
        long m_lngModifyYBCydj(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID);
        long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag, string p_strHjalririaID);
        long m_lngUpdateInjuriesflag(string p_strRegisterId, List<string> p_lstPChargeId, string p_strSendFlag, string p_strHjalririaID);
    }
}
