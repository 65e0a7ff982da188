using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace Pe.Rpt.Svc
{
    #region Inf_clsPeTransSupported_Svc
    /// <summary>
    /// 体检报表的公共查询: 单位、工种、疾病统计、招工体检人数等。最后一个参数为医院ID。
    /// </summary>
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsPeTransSupported_Svc")]
    public interface Inf_clsPeTransSupported_Svc
    {
        long m_lngGetEnterprise(out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 体检单位列表: entcode_chr, entname_vchr, pycode_vchr
        /// </summary>
        long m_lngGetEnterpriseList2(out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetMedicalDisease(out DataTable m_dtResult, string p_strHjalririaID);
        long m_lngGetWorktypeTable(out DataTable m_dtWork, string p_strHjalririaID);
        long m_lngGetWorktypeDeaTable(string p_strEntCode, string p_strWtCode, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetEntPyexamCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID);
        long m_lngGetDatatablePetypeCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID);
        long m_lngGetDiseaseByRegNo(string p_strRegNo, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetResult(string p_strRegNo, string p_strUnGroupCode, out clsPEItemResult_VO[] objResultArr, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsReportSvc
    /// <summary>
    /// 体检统计报表: 年龄分布、异常检出、疾病名单、疾病统计、个人记录、单位结果等。
    /// </summary>
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsReportSvc")]
    public interface Inf_clsReportSvc
    {
        long m_lngGetPatientAgeDistribution(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPatientAbnormity(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPatientDiseaseList(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetDiseaseStatistics(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPyExamEntCount(string p_strEntCode, string p_strRegBegDate, string p_strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID);
        long m_lngGetSingleDeaSta(string p_strEntCode, string p_strDisease, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetDisease(out DataTable dtbDisease, string p_strBeginTime, string p_strEndTime, string p_strEntName, string p_strHjalririaID);
        long m_lngGetEmpInfo(out DataTable dtbEmpInfo, string p_strHjalririaID);
        long m_lngGetEntInfo(out DataTable dtbEntInfo, string p_strBeginTime, string p_strEndTime, string p_strEntName, string p_strHjalririaID);
        long m_lngGetPersonalRecord(out DataTable dtbRecord, string strBegingTime, string strEndTime, string strEntName, string strEmpID, string p_strHjalririaID);
        long m_lngGetResultByEnt(out DataTable dtValues, DateTime BeginTime, DateTime EndTime, string strEntCode, string strGroupCode, string p_strHjalririaID);
        long m_lngGetWorkType(out DataTable dt, string p_strHjalririaID);
        long m_lngRecordAudition(out DataTable dtResult, string p_strEntname, string p_strDataTime1, string p_strDataTime2, string p_strHjalririaID);
        /// <summary>
        /// 医院全部单位
        /// </summary>
        long m_mthRptHives(out DataTable dtbHives, string p_strHjalririaID);
        /// <summary>
        /// 按单位编码
        /// </summary>
        long m_lngRptHivesByEntcode(string p_strEntCode, out DataTable dtbHives, string p_strHjalririaID);
        /// <summary>
        /// 医院ID在前
        /// </summary>
        long m_dtbEntName(string p_strHjalririaID, out DataTable dtbRes);
    }
    #endregion

    #region Inf_clsPE_PatientAbnormity_Svc
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsPE_PatientAbnormity_Svc")]
    public interface Inf_clsPE_PatientAbnormity_Svc
    {
        long m_lngGetPatientAbnormity(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsPE_GetPatientReport_Svc
    /// <summary>
    /// 个人体检报告数据
    /// </summary>
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsPE_GetPatientReport_Svc")]
    public interface Inf_clsPE_GetPatientReport_Svc
    {
        /// <summary>
        /// p_intFlag 为系统设置 1411 (是否打印科室/医生备注)
        /// </summary>
        long m_lngGetReportByRegNo(string p_strRegNo, ref DataTable dt1, ref DataTable dtsummary, ref DataTable dtPatient, string strCommName, int p_intFlag, string p_strHjalririaID);
        long m_mthGetProperRecord(int intType, string p_strCondition, out DataTable objDtResult, string p_strHjalririaID);
        long m_lngGetAudition(string strRegno, out DataTable dtAudition, string p_strHjalririaID);
        long m_lngGetPatientPicture(string strRegNo, out DataTable dtbResult, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsPE_UpdatePrintInfo_Svc
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsPE_UpdatePrintInfo_Svc")]
    public interface Inf_clsPE_UpdatePrintInfo_Svc
    {
        long m_lngUpdateReporter(clsPEAudition p_objVO, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsResultInput
    /// <summary>
    /// 体检结果录入与报告: 体检人、结果、总检、疾病、公式、LIS 结果等的读取。
    /// </summary>
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsResultInput")]
    public interface Inf_clsResultInput
    {
        long lngFullReportFlag(string RegNo, string p_strHjalririaID);
        long m_lngConfirmInfo(clsPEConfirm_VO PEConfirm_VO, string p_strHjalririaID);
        long m_lngGetAudition(string strRegNo, ref string Audition, ref string Suggestion, string p_strHjalririaID);
        long m_lngGetCheckItem(string strSeries, out DataTable dtbCheckItem, string p_strHjalririaID);
        long m_lngGetConfirmInfo(string No, out DataTable dtConfirm, string p_strHjalririaID);
        long m_lngGetDeaByCode(string strDeacode, out clsPEDisease_VO m_objVO, string p_strHjalririaID);
        long m_lngGetDeaReport(string p_strText, out clsPEDisease_VO[] p_objVOArr, string p_strHjalririaID);
        long m_lngGetDeaSuggestion(string regno, out DataTable dtSuggestion, string p_strHjalririaID);
        long m_lngGetDefData(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, string strReportID, string p_strHjalririaID);
        long m_lngGetDefReport(out DataTable dt, string p_strHjalririaID);
        long m_lngGetDiseaseByFormula(List<string> ForList, out clsPEDisease_VO[] p_objVOArr, string p_strHjalririaID);
        long m_lngGetEnterprise(out DataTable dt, out DataTable dt1, string p_strHjalririaID);
        long m_lngGetForcontentByCode(string p_strForlist, out DataTable dt, string p_strHjalririaID);
        long m_lngGetForinfor(ref DataTable p_dtForItem, ref ArrayList lstFormula, string p_strHjalririaID);
        long m_lngGetFormula(string p_strGroupcode, ref DataTable p_dtItemFor, string p_strHjalririaID);
        /// <summary>
        /// 0 表示体检人无身份证号
        /// </summary>
        long m_lngGetIDcard(string p_strRegNO, int Flag, string p_strHjalririaID);
        long m_lngGetItemByRegNo(string strGroupCode, string RegNo, out DataTable dt, ref DataTable dtDisease, out clsPESummary_VO[] m_objVOArr, string strCommName, string p_strHjalririaID);
        long m_lngGetItemGroup(string p_strRegNo, out clsPESection_VO[] p_objVOArr, string p_strHjalririaID);
        long m_lngGetLisGroupByRegno(string Regno, ref Hashtable hasGroupItem, string p_strHjalririaID);
        long m_lngGetLisResult(string RegNo, out DataTable dt, string p_strHjalririaID);
        long m_lngGetLisResultByCard(string cardid, out DataTable dtResult, DateTime BeginTime, DateTime EndTime, string p_strHjalririaID);
        long m_lngGetOuterLisResult(string strRegNo, out DataTable dtbResutl, string p_strHjalririaID);
        long m_lngGetPELisItem(string RegNo, out DataTable dt, int intSendAllFlag, string p_strHjalririaID);
        long m_lngGetPatientHaveLisItem(string RegDate, out DataTable dt, int AllFlag, string p_strHjalririaID);
        long m_lngGetPatientInfo(string BegRegDate, string EndRegDate, out DataTable dt, string p_strHjalririaID);
        long m_lngGetPatientInfo(string BeginDate, string EndDate, out DataTable dtReceived, out DataTable dtNotReceive, string p_strHjalririaID);
        long m_lngGetPatientInfoByNo(string strNo, int intFlag, out DataTable dt, string p_strHjalririaID);
        long m_lngGetReportData(string RegNo, out DataTable dtPatient, out DataTable dtResult, string strCommName, string p_strHjalririaID);
        long m_lngGetResultTemplate(ref DataTable dtResult, string p_strHjalririaID);
        long m_lngGetSeriesNo(string strRegNo, out DataTable dtbSerise, string p_strHjalririaID);
        long m_lngGetTodayInfo(out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetinforByRegno(string p_regno, ref DataTable dt, string p_strHjalririaID);
        long m_lngPersonalResult(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, out DataTable dtLisResult, string p_strHjalririaID);
        long m_lngResultByNo(string No, int Flag, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 项目的取值; 第二个参数在一处调用中为医院ID, 在另一处为界面上的值
        /// </summary>
        string m_mthGetProperValueByItemID(string p_strItemID, string p_strValue);
    }
    #endregion

    #region Inf_clsResultRequired_Svc
    /// <summary>
    /// 体检结果、总检、疾病记录的保存
    /// </summary>
    [ComImport("Pe.Rpt.Svc.dll", "jalmeDor.Pe.Rpt.Svc.clsResultRequired_Svc")]
    public interface Inf_clsResultRequired_Svc
    {
        long m_lngAutoSave(string RegNo, string DoctorID, string p_strHjalririaID);
        long m_lngAutoUpdateAudition(clsPEAudition p_objVO, string p_strHjalririaID);
        long m_lngAutoUpdateSummaryAndDiseas(clsPESummary_VO objSumm, clsPEDeaRecord_VO[] objDeaArr, string p_strHjalririaID);
        long m_lngSave(string RegNo, List<clsPEItemResult_VO> ItemResult_VO, clsPESummary_VO objSummary, string strEmpid, out int Status, string p_strHjalririaID);
        long m_lngSaveDiseaseAndAutoSummary(string strRegNo, Dictionary<string, string[]> dicGroupWithDisease, List<string> lstDisease, int p_intSrcFlag, string p_strHjalririaID);
        long m_lngSetDiseaseRecord(string strRegNo, List<clsPEDeaRecord_VO> p_CheckList, List<clsPEDeaRecord_VO> p_UnChecklist, string p_strHjalririaID);
        long m_lngUpdateAudition(clsPEAudition p_objVO, string p_strHjalririaID);
        long m_lngUpdateLisGroup(string RegNo, ArrayList GroupArr, string p_strHjalririaID);
        long m_lngUpdateLisResult(string RegNo, ArrayList ItemResultArr, string p_strHjalririaID);
        long m_lngUpdatePEChargeFlag(string RegNo, ArrayList objAttach, ArrayList objGroupArr, string p_strHjalririaID);
    }
    #endregion
}
