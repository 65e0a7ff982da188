using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 检验报告录入保存(申请信息修改、报告及结果保存、审核、撤消、删除)
    /// </summary>
    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsHandInputReport_Serv")]
    public interface Inf_clsHandInputReport_Serv
    {
        long m_lngAssociatedPatient(string p_strApplicationID, string p_strEmpID, string p_strHjalririaID, clsPatient_VO p_objPatientVO);
        long m_lngDelApplicationAppCheckItem(string strApplicationID, string strAppliItemId, string p_strHjalririaID);
        long m_lngDelApplicationAppUnit(string p_strApplicationID, string p_strAppUnitID, string p_strAppCheckContent, string p_strOperatorID, string p_strHjalririaID);
        long m_lngModifyLISAppInfo(string p_strAPPLICATION_ID_CHR, string p_strHjalririaID, clsLISAppInfo_VO p_objAppInfo, clsLISSampleInfo_VO p_objSampleInfo, clsLISAppReportInfo_VO p_objReportInof, bool p_blnNeedUpdateDevRelation, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, clsLISAppUnitTRACES_VO p_objAppTraces, LisReportStatus p_enuReportStatus);
        long m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, string p_strHjalririaID, clsLISAppInfo_VO p_objAppInfo, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnCritical);
        long m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, clsLISAppInfo_VO p_objLISAppInfo, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, int p_intAutoMatchAlgorithm, string[] p_strApplyUnitIDArr, string[] p_strCheckItemIDArr, string[] p_strDevItemIDArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnDelete, bool p_blnCritical, string p_strHjalririaID);
        long m_lngToExamineLisReport(string[] p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[][] p_objDevRelationArr);
        long m_lngUndoLisReport(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, clsLISAppReportInfo_VO p_objReportInfo);
        long m_lngUpdataDeviceLisResult(string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objDevRelationArr);
        long m_lngUpdateLoseValidity(string p_strApplicationID, string p_strEmpID, string p_strHjalririaID);
    }
}
