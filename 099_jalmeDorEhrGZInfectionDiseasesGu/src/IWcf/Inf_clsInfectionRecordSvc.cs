using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 传染病报告卡(广州)查询中间件接口: 省市区街道、传染病分类字典、ICD、就诊/住院登记信息、报告卡 (clsDcl_InfectionRecord, clsDcl_InfectICD10)
    /// </summary>
    [ComImport("Ehr.GZInfectionDiseases.Svc.dll", "jalmeDor.Ehr.GZInfectionDiseases.Svc.clsInfectionRecordSvc")]
    public interface Inf_clsInfectionRecordSvc
    {
        long m_lngGetAllProvince(out DataTable p_dtbProvince);
        long m_lngGetAllCity(string p_strProvinceID, out DataTable p_dtbCity);
        long m_lngGetAllArea(string p_strCityID, out DataTable p_dtbArea);
        long m_lngGetAllTown(string p_strCode, out DataTable p_dtbTown);
        long m_lngGetInfectDict(string p_strHjalririaID, out DataTable p_dtbInfectDict);
        long m_lngGetInfDictType(string p_strHjalririaID, out DataTable p_dtbInfDictType);
        long m_lngGetInfDictType_1(string p_strTypeCode, string p_strHjalririaID, out DataTable p_dtbInfDictType);
        long m_lngGetRecipeInfo(string p_strOutPatRecipeID, string p_strHjalririaID, string p_strPatientID, out DataTable p_dtbRecipeInfo);
        long m_lngGetIpdRegisterInfo(string p_strRegisterID, string p_strHjalririaID, string p_strPatientID, out DataTable p_dtbRegister);
        long m_lngGetInfectionShowList(string p_strPatientName, string p_strBeginTime, string p_strEndTime, string p_strHjalririaID, out DataTable p_dtbInfShowList);
        long m_lngGetInfectionByReportId(string p_strReportId, string p_strHjalririaID, out DataTable p_dtbInfReport);
        long m_lngGetInfICDList(string p_strHjalririaID, out DataTable p_dtbICD10List);
    }

    /// <summary>
    /// 传染病报告卡(广州)保存中间件接口 (clsDcl_InfectionRecord)
    /// </summary>
    [ComImport("Ehr.GZInfectionDiseases.Svc.dll", "jalmeDor.Ehr.GZInfectionDiseases.Svc.clsGZinfectionRecord_Update_Svc")]
    public interface clsGZinfectionRecord_Update_Svc
    {
        long m_mthSaveInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId, out long p_lngSeqId);
        long m_mthUpdateInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId);
    }

    /// <summary>
    /// 传染病自动上传查询中间件接口 (clsDcl_InfectionAutoUpload)
    /// </summary>
    [ComImport("Ehr.GZInfectionDiseases.Svc.dll", "jalmeDor.Ehr.GZInfectionDiseases.Svc.clsGZinfection_AutoUpload_Query_Svc")]
    public interface InfGZinfection_AutoUpload_Query_Svc
    {
        long m_lngGetEmrActivityInfo(string p_strBeginTime, string p_strEndTime, string p_strHjalririaId, out DataTable p_dtbResult);
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtbConfig);
        long m_lngFilterUploadedID(List<string> p_lstIDs, string p_strInfName, string p_strHjalririaId, out List<string> p_lstNewIDs);
        long m_lngGetUploadHis(string p_strBeginTime, string p_strEndTime, int p_intUploadState, string p_strInfName, string p_strIDValue, out DataTable p_dtbResult, string p_strHospID);
        long m_lngGetDataBySQL(string p_strSQL, out DataTable p_dtbResult);
        long m_lngGetInfTypeMap(string p_strTypeName, string p_strHjalririaId, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 传染病自动上传记录中间件接口 (clsDcl_InfectionAutoUpload)
    /// </summary>
    [ComImport("Ehr.GZInfectionDiseases.Svc.dll", "jalmeDor.Ehr.GZInfectionDiseases.Svc.clsGZinfection_AutoUpload_Update_Svc")]
    public interface InfGZinfection_AutoUpload_Update_Svc
    {
        long m_lngAddUploadHis(string p_strIDValue, int p_intSuccess, string p_strUploadMsg, string p_strHjalririaID, clsTaskVO p_objTaskVo, DateTime p_datDataRangeStart, DateTime p_datDataRangeEnd);
    }
}
