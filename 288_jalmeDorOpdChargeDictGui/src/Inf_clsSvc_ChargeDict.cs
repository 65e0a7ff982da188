using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// 门诊收费字典查询中间件(clsSvc_ChargeDict_Query)接口: 用法、收费项目用法组、用法费用计算、科室
    /// </summary>
    [ComImport("Opd.Charge.Dict.Svc.dll", "jalmeDor.Opd.Charge.Dict.Svc.clsSvc_ChargeDict_Query")]
    public interface Inf_clsSvc_ChargeDict_Query
    {
        long m_mthFindMedicineByID(string ID, string p_strHjalririaID, out DataTable dt);
        long m_GetItemByUsageID(string strUsageID, out clsChargeItem_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetUsageByItemID(string p_strItemID, string p_strHjalririaID, out List<string> p_glstUsageID);
        long m_lngFindAllUsage(out clsUsageType_VO[] objResult, string strEx, string p_strHjalririaID);
        long m_lngGetChargeClinicUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney);
        long m_lngGetChargeBIHUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney);
        long m_lngGetChargeUsageTotailMoney(string strITEMID_CHR, int intType, double dblQTY, int intNuit, string p_strHjalririaID, out double dblTotailMoney);
        long m_lngGetAllDepartment(string p_strHjalririaID, out clsBSEUsageType[] p_objResultArr);
        long m_lngGetAllDepartment(string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetDepartment(string strFindCode, string p_strHjalririaID, out DataTable dtResult);
    }

    /// <summary>
    /// 门诊收费字典更新中间件(clsSvc_ChargeDict_Update)接口: 收费项目用法组(西药/中药)的增删改
    /// </summary>
    [ComImport("Opd.Charge.Dict.Svc.dll", "jalmeDor.Opd.Charge.Dict.Svc.clsSvc_ChargeDict_Update")]
    public interface Inf_clsSvc_ChargeDict_Update
    {
        long m_lngDelUsageGroupByID(IPrincipal p_objPrincipal, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
        long m_lngDoAddNewChargeItemUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
        long m_lngDoModifyChargeItemUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
        long m_lngDelCMUsageGroupByID(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
        long m_lngDoModifyChargeItemCMUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
        long m_lngDoAddNewChargeItemCMUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID);
    }
}
