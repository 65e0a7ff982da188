using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 检验报告录入查询(申请单、结果、仪器关联、病人)
    /// </summary>
    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsHandInputReportQuery_Serv")]
    public interface Inf_clsHandInputReportQuery_Serv
    {
        long m_lngAppChargeeMoney(string p_strApplicationID, string p_strHjalririaID, out string p_intChargeMoney);
        long m_lngAttachrelation(string p_strApplicationID, string p_strHjalririaID, out string p_strOutpatrecipeid);
        long m_lngGetAppInfoByBarCode(string p_strCustomGroupID, string p_strBarCode, string p_strHjalririaID, out clsLisApplLight_VO[] p_objAppVOArr, out string p_strOtherCheckContent);
        long m_lngGetAppInfoByCondition(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, out clsLisApplLight_VO[] p_objAppVOArr);
        long m_lngGetAppInfoByCondition_Ext(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, string p_strDeviceid, string p_strBarCode, out clsLisApplLight_VO[] p_objAppVOArr);
        /// <summary>
        /// 申请单元所含的检验项目(apply_unit_id_chr, apply_unit_name_vchr, check_item_id_chr, check_item_name_vchr)
        /// </summary>
        long m_lngGetCheckItemByApplyUnitID(string[] p_strApplyUnitIDArr, string p_strHjalririaID, out DataTable p_dtbCheckItem);
        long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, string p_strHjalririaID, out DataTable p_dtbResultList);
        long m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetLISInfoByApplicationID(string p_strApplicationID, string p_strOringinDate, string p_strHjalririaID, out clsLISOprInof_VO p_objLISOprInfoVO);
        long m_lngGetPatientAppUnitInfo(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetPeInfo(string p_strHjalririaID, string application_id, List<string> listItemId, out DataTable dtResult, out string regNo);
        long m_lngLISSample(string p_strDeviceID, DateTime dtCheckDate, string p_strHjalririaID, out string LISSampleNo);
        long m_lngPatientName(string p_strpatientnum, string p_strIdstype, string p_strHjalririaID, out clsPatient_VO objPatientVO);
        long m_lngQueryAdditionalResult(string p_strDeviceModelID, string[] p_strDeviceCheckItemIDArr, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngQueryApplyUnitId(string p_strAppNum, string p_strHjalririaID, out string[] p_strAppId);
        long m_lngQueryConfimerID(string p_strApplicationID, string p_strHjalririaID, out string p_strEmpID);
        long m_lngQueryCustomApplyResult(string p_strDeviceID, string[] p_strCheckItemIDArr, string[] p_strDevItemArr, string p_strHjalririaID, out DataTable p_dtCheckResult);
        long m_lngQueryDevRelation(string p_strApplicationID, string p_strHjalririaID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr);
        long m_lngQueryDevRelationAndDevResult(string p_strApplicationID, bool p_blnGetDeviceData, string p_strHjalririaID, Dictionary<string, int> m_dictCheckItemID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr, out DataTable p_dtDevResult);
        long m_lngQueryDevResult(Dictionary<string, int> m_dictCheckItemID, long[] p_lngImportSeqArr, bool p_blnRemoveRepeat, string p_strHjalririaID, out DataTable p_dtDevResult);
        long m_lngQueryLisReportStatus(string p_strApplicationID, string p_strHjalririaID, out LisReportStatus p_enuReportStatus);
        long m_lngQueryMatchApplyResult(string p_strApplicationID, string[] p_strApplyUnitIDArr, string p_strHjalririaID, out DataTable p_dtCheckResult);
        long m_lngQueryPatientResult(string p_strPatientID, string[] p_strCheckItemID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
