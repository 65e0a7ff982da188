namespace Emr.EditorModule.Svc
{
    using System.Collections.Generic;
    using System.Data;
    using Emr.EditorToolValueObject;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    // 电子病历编辑器模块的中间层接口（Emr.EditorModule.Svc.EditorModuleServ，325 的 PEProject_extern_Svc.cs 声明同一服务）：
    // 这里只写编辑器模块 (114) 所调用的成员。

    /// <summary>病历模板与病人病历内容（通用表单）</summary>
    [ComImport("Emr.EditorModule.Svc.dll", "Emr.EditorModule.Svc.EditorModuleServ")]
    internal interface Inf_clsEditorModuleServ
    {
        long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp);
        long m_objGetCaseById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase);
        long m_lngGetBasePatientInfo(string p_strHjalririaID, string p_strPatientID, out clsEmrPatient_VO cls_PatientVo);
        long m_lngSavePatientXamlContent(string str_xaml, string str_PatientId, string str_SpecialInfoId, string str_CaseId,
            string str_EmpId, string str_hjalririaid, bool isNew, out string str_FormDataId);
        long m_objGetCaseName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseId);
        long m_objGetPaitents(string p_strHjalririaID, out List<string> clsCasePaitent, out List<string> clsPaitentId);
        long m_insertBlockStruct(string p_strHjalririaId, string p_strCaseTemplateId, string str_SpecialInfoId, string str_PatientId,
            string str_formDataId, List<clsBlockVO> vo_BlocksLst, List<clsCalculateBlockVo> vo_CalculateBlockLst);
        long m_objGetCaseChildById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase);
        long m_objGetCaseChildName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);
        long m_objGetCaseChildTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp);
        long m_objGetCaseChildTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);
        long m_objGetCaseCoverName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);
        long m_objGetCaseCoverTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp);
        long m_objGetCaseCoverTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);
        long m_objGetCaseBackName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseIdout, out List<string> clsCaseCreateDate);
        long m_objGetCaseBackTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp);
        long m_objGetCaseBackTemplateCollectionById(string p_strHjalririaID, out List<clsCaseTemplateVO> clsCaseTemp, List<string> p_strCaseTemplateIds);
        long m_mthGetDatableBySqlConfig(string p_strSql, out DataTable p_dtResult);
        /// <summary>删除病历（作废）</summary>
        long m_mthDeleteCaseByCaseId(string m_strCaseId, string m_strSpecialInfoId, string p_strHjalririaID, string p_strRecordId);
    }
}
