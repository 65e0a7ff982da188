namespace jalmeDor.Emr.IWcf
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Security.Principal;
    using global::Emr.EditorValueObject;
    using jalmeDor.Base.ObjectGenerator;

    // 病历字典配置 (115 Emr.EditorSet.Gui) 调用的中间层接口：没有部件持有这些中间层类 (Emr.EditorTool.Svc.dll)，
    // 这里只写 115 所调用的成员 (参数类型取自调用处)。引用 115 的部件 (116 125) 用这里的声明，不要再声明同名接口。


    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsBlockPrapRelListSvc")]
    public interface Inf_clsBlockPrapRelListSvc
    {
        long m_lngGetBlockPrapRelList(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelVOArr);
        long m_lngGetTextBlockConditionsListByConstraId(string p_strHjalririaID, string p_str1, out clsBlockCondition_VO[] p_objBlockCondition_VOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsBlockPrapRelListSvc_Modify")]
    public interface Inf_clsBlockPrapRelListSvc_Modify
    {
        long m_lngAddBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO);
        long m_lngDeleteBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO);
        long m_lngUpdateBlockPrapRel(string p_strHjalririaID, clsBlockPrapRelVO p_objBlockPrapRelVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseListSvc")]
    public interface Inf_clsCaseListSvc
    {
        long m_lngGetBaseCaseVsBusinessList(string p_strHjalririaID, ref clsBaseCaseVsBusinessVO[] p_objBaseCaseVsBusinessVOArr);
        long m_lngGetBaseCaseVsDSList(string p_strHjalririaID, out clsBaseCaseVsDSVO[] p_objBaseCaseVsDSVOArr);
        long m_lngGetBusinessVsDataElementCodeList(string p_strHjalririaID, string p_str1, out clsBusinessVsDataVo[] p_objBusinessVsDataVoArr);
        long m_lngGetCaseList_1(string p_strHjalririaID, out clsCaseVO[] p_objCaseVOArr, string p_str2);
        long m_lngGetCaseList(string p_strHjalririaID, out clsCaseVO[] p_objCaseVOArr);
        long m_lngGetDataSetVsDataElementCodeList(string p_strHjalririaID, string p_str1, out clsDataSetVsDataElementVo[] p_objDataSetVsDataElementVoArr);
        long m_lngGetGroupVsDataElementCodeList(string p_strHjalririaID, ref clsGroupVsDataElementVO[] p_objGroupVsDataElementVOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseListSvc_Modify")]
    public interface Inf_clsCaseListSvc_Modify
    {
        long m_lngAddBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO);
        long m_lngAddBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO);
        long m_lngAddCase(string p_strHjalririaID, clsCaseVO p_objCaseVO);
        long m_lngAddDataSetVsDataElement(string p_strHjalririaID, ref clsDataSetVsDataElementVo p_objDataSetVsDataElementVo);
        long m_lngAddGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO);
        long m_lngDeleteBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO);
        long m_lngDeleteBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO);
        long m_lngDeleteCase(string p_strHjalririaID, clsCaseVO p_objCaseVO);
        long m_lngDeleteDataSetVsDataElement(string p_strHjalririaID, clsDataSetVsDataElementVo p_objDataSetVsDataElementVo);
        long m_lngDeleteGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO);
        long m_lngSetMutiCaseTimeLimit(string p_strHjalririaID, string[] p_objstringArr, string p_str2);
        long m_lngUpdateBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO);
        long m_lngUpdateBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO);
        long m_lngUpdateCase(string p_strHjalririaID, clsCaseVO p_objCaseVO);
        long m_lngUpdateDataSetVsDataElement(string p_strHjalririaID, ref clsDataSetVsDataElementVo p_objDataSetVsDataElementVo);
        long m_lngUpdateGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseOrderRelSvc")]
    public interface Inf_clsCaseOrderRelSvc
    {
        long m_lngGetCaseOrderRel(string p_strHjalririaID, ref clsCaseOrderRelVO[] p_objCaseOrderRelVOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseOrderRelSvc_Modify")]
    public interface Inf_clsCaseOrderRelSvc_Modify
    {
        long m_lngAddCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO);
        long m_lngDeleteCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO);
        long m_lngUpdateCaseOrderRel(string p_strHjalririaID, clsCaseOrderRelVO p_objCaseOrderRelVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseRelationSvc")]
    public interface Inf_clsCaseRelationSvc
    {
        long m_lngGetCaseRelation(string p_strHjalririaID, out clsCaseRelationVO[] p_objCaseRelationVOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseRelationSvc_Modify")]
    public interface Inf_clsCaseRelationSvc_Modify
    {
        long m_lngAddCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO);
        long m_lngDeleteCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO);
        long m_lngUpdateCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsConfigSetSvc")]
    public interface Inf_clsConfigSetSvc
    {
        long m_lngGetConfigSet(string p_strHjalririaID, out clsConfigSetVo[] p_objConfigSetVoArr);
        long m_lngGetConfigSetByChinDec(string p_strHjalririaID, string p_str1, out string p_str2);
        long m_lngGetConfigSetByFieldName(string p_strHjalririaID, string p_str1, out string p_str2);
        long m_lngGetConfigSetByID(string p_strHjalririaID, string p_str1, string p_str2, out clsConfigSetVo p_objConfigSetVo);
        long m_lngGetConfigSetChinaShowByChinDec(string p_strHjalririaID, string p_str1, out string p_str2);
        long m_lngGetConfigSetFileNameByChinDec(string p_strHjalririaID, string p_str1, out string p_str2);
        long m_lngGetConfigSetModule(string p_strHjalririaID, out clsConfigSetVo[] p_objConfigSetVoArr, int p_int2);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsConfigSet_Modify")]
    public interface Inf_clsConfigSet_Modify
    {
        long m_lngAddConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo);
        long m_lngDeleteConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo);
        long m_lngUpdateConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDiagnosisICD10SetSvc")]
    public interface Inf_clsDiagnosisICD10SetSvc
    {
        long m_lngDiagnoseToEMRRelationCount(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDiagRelationVO p_objDiagRelationVO, out int p_int3);
        long m_lngGetAllDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out DataTable p_dtbResult);
        long m_lngGetAllICD10Info(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsHjalririaDiagnosisToICD10VO[] p_objHjalririaDiagnosisToICD10VOArr);
        long m_lngGetDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetDiagnoseByIdNameCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3, out int p_int4);
        long m_lngGetDiagnoseIDCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3, out int p_int4);
        long m_lngGetDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsDiagRelationVO[] p_objDiagRelationVOArr);
        long m_lngGetDiagnosisICD10(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetDiagnosisSetDetail(string p_strHjalririaID, string p_str1, out clsclsDiagnosisItemVO[] p_objclsDiagnosisItemVOArr);
        long m_lngGetParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out clsDPKWSetupInfoVO[] p_objDPKWSetupInfoVOArr);
        long m_lngGetParagraphKeyWordCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, out int p_int3);
        long m_lngGetRelationDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDiagnosisICD10SetSvc_Modify")]
    public interface Inf_clsDiagnosisICD10SetSvc_Modify
    {
        long m_lngAddDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO p_objHjalririaDiagnosisToICD10VO);
        long m_lngAddDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDiagRelationVO p_objDiagRelationVO);
        long m_lngAddDiagnosisICD10Group(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO);
        long m_lngAddDiagnosisICD10Set(string p_strHjalririaID, clsclsDiagnosisItemVO p_objclsDiagnosisItemVO);
        long m_lngAddParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, clsDPKWSetupInfoVO[] p_objDPKWSetupInfoVOArr);
        long m_lngDelDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2);
        long m_lngDelDiagnoseToEMRRelation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2);
        long m_lngDeleteDiagnosisICD10Group(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO);
        long m_lngDeleteDiagnosisICD10Set(string p_strHjalririaID, string p_str1);
        long m_lngDelParagraphKeyWord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, string p_str3);
        long m_lngEditDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO p_objHjalririaDiagnosisToICD10VO);
        long m_lngImportDeptDiagnoseToICD10(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_str2, clsHjalririaDiagnosisToICD10VO[] p_objHjalririaDiagnosisToICD10VOArr);
        long m_lngUpdateDiagnosisCheckType(string p_strHjalririaID, clsDiagnosisICD10VO p_objDiagnosisICD10VO);
        long m_lngUpdateDiagnosisICD10Set(string p_strHjalririaID, clsclsDiagnosisItemVO p_objclsDiagnosisItemVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeItemServ")]
    public interface Inf_clsGradeItemServ
    {
        long m_lngGetGradeItemByGradeID(string p_strHjalririaID, string p_str1, ref clsGradeItemVO[] p_objGradeItemVOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeItemServ_Modify")]
    public interface Inf_clsGradeItemServ_Modify
    {
        long m_lngAddGradeItem(string p_strHjalririaID, clsGradeItemVO p_objGradeItemVO, ref string p_str2);
        long m_lngDeleteItem(string p_strHjalririaID, string p_str1);
        long m_lngUpdateAnItem(string p_strHjalririaID, clsGradeItemVO p_objGradeItemVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeSvc")]
    public interface Inf_clsGradeSvc
    {
        long m_lngGetGrade(string p_strHjalririaID, ref clsGradeVO[] p_objGradeVOArr);
        long m_lngGetGradeTable(string p_strHjalririaID, ref DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeSvc_Modify")]
    public interface Inf_clsGradeSvc_Modify
    {
        long m_lngAddGrade(string p_strHjalririaID, ref clsGradeVO p_objGradeVO);
        long m_lngDeleteGrade(string p_strHjalririaID, string p_str1);
        long m_lngMyAddGrade(string p_strHjalririaID, ref clsGradeVO p_objGradeVO);
        long m_lngUpdateGrade(string p_strHjalririaID, clsGradeVO p_objGradeVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsParagraphListSvc")]
    public interface Inf_clsParagraphListSvc
    {
        long m_lngGetParagraphList(string p_strHjalririaID, out clsParagraphVo[] p_objParagraphVoArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsParagraphListSvc_Modify")]
    public interface Inf_clsParagraphListSvc_Modify
    {
        long m_lngAddParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo);
        long m_lngDeleteParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo);
        long m_lngUpdateParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockListSvc")]
    public interface Inf_clsTextBlockListSvc
    {
        long m_lngGeDataStandards(int p_intDataType, string p_strHjalririaID, out clsDataStandardsVO[] p_objDataStandardsVOArr);
        long m_lngGeDataStandards(string p_strDataType, string p_strHjalririaID, out clsDataStandardsVO[] p_objDataStandardsVOArr);
        long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_str1, out clsCaseElementItemVO[] p_objCaseElementItemVOArr);
        long m_lngGetDataSetVsGroup(string p_strHjalririaID, out clsDataSetVsGroup[] p_objDataSetVsGroupArr);
        long m_lngGetNumberJudgement(string p_strHjalririaID, out clsJudgementConditionVO[] p_objJudgementConditionVOArr);
        long m_lngGetNumberJudgementByBlockID(string p_strHjalririaID, string p_str1, out clsJudgementConditionVO[] p_objJudgementConditionVOArr);
        long m_lngGetTextBlockByBlockID(string p_strHjalririaID, string p_str1, out clsTextBlockVO p_objTextBlockVO);
        long m_lngGetTextBlockConditionsListByBlockId(string p_strHjalririaID, string p_str1, out clsBlockConditionsVO[] p_objBlockConditionsVOArr);
        long m_lngGetTextBlockList(string p_strHjalririaID, out clsTextBlockVO[] p_objTextBlockVOArr);
        long m_lngGetTextBlockList(string p_strHjalririaID, out DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockListSvc_Modify")]
    public interface Inf_clsTextBlockListSvc_Modify
    {
        long m_lngAddCaseElement(string p_strHjalririaID, clsCaseElementItemVO p_objCaseElementItemVO);
        long m_lngAddCaseElements(string p_strHjalririaID, string p_str1, clsCaseElementItemVO[] p_objCaseElementItemVOArr);
        long m_lngAddNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO);
        long m_lngAddNumberJudgementBatch(string p_strHjalririaID, string p_str1, clsJudgementConditionVO[] p_objJudgementConditionVOArr);
        long m_lngAddTextBlock(string p_strHjalririaID, out clsTextBlockVO p_objTextBlockVO);
        long m_lngDeleteCaseElement(string p_strHjalririaID, string p_str1);
        long m_lngDeleteNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO);
        long m_lngDeleteTextBlock(string p_strHjalririaID, clsTextBlockVO p_objTextBlockVO);
        long m_lngUpdateBlockIsSelect(string p_strHjalririaID, string p_str1, string p_str2);
        long m_lngUpdateCaseElement(string p_strHjalririaID, clsCaseElementItemVO p_objCaseElementItemVO);
        long m_lngUpdateNumberJudgement(string p_strHjalririaID, string p_str1, clsJudgementConditionVO p_objJudgementConditionVO);
        long m_lngUpdateTextBlock(string p_strHjalririaID, clsTextBlockVO p_objTextBlockVO);
        long m_lngUpdateTextBlockJudgement(string p_strHjalririaID, string p_str1, clsTextBlockVO p_objTextBlockVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockRelListSvc")]
    public interface Inf_clsTextBlockRelListSvc
    {
        long m_lngGetTextBlockConditionsList_Search(string p_strHjalririaID, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr, string p_str2);
        long m_lngGetTextBlockConditionsList(string p_strHjalririaID, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr);
        long m_lngGetTextBlockConditionsListByConstraId(string p_strHjalririaID, string p_str1, ref clsBlockConditionsVO[] p_objBlockConditionsVOArr);
        long m_lngGetTextBlockRelList(string p_strHjalririaID, ref clsTextBlockRelVO[] p_objTextBlockRelVOArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockRelListSvc_Modify")]
    public interface Inf_clsTextBlockRelListSvc_Modify
    {
        long m_lngAddTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO);
        long m_lngAddTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO);
        long m_lngDeleteTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO);
        long m_lngDeleteTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO);
        long m_lngUpdateTextBlockRel(string p_strHjalririaID, clsTextBlockRelVO p_objTextBlockRelVO);
        long m_lngUpdateTextBlockRelCondition(string p_strHjalririaID, clsBlockConditionsVO p_objBlockConditionsVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlocksAndCaseQCSvc")]
    public interface Inf_clsTextBlocksAndCaseQCSvc
    {
        long m_lngAddConnection(string p_strHjalririaID, List<string[]> p_lst1, string p_str2);
        long m_lngDelConnection(string p_strHjalririaID, List<string[]> p_lst1, string p_str2);
        long m_lngFindBlocksByCaseId(string p_strHjalririaID, string p_str1, out DataTable p_dtbResult);
        long m_lngFindCasesByBlockId(string p_strHjalririaID, string p_str1, out DataTable p_dtbResult);
        long m_lngGetConnectionTable(string p_strHjalririaID, out DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTimeLimitSvc")]
    public interface Inf_clsTimeLimitSvc
    {
        long m_lngGetTimeLimit(string p_strHjalririaID, out clsTimeLimitVO[] p_objTimeLimitVOArr);
        long m_lngGetTimeLimitByID(string p_strHjalririaID, string p_str1, out clsTimeLimitVO p_objTimeLimitVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTimeLimitSvc_Modify")]
    public interface Inf_clsTimeLimitSvc_Modify
    {
        long m_lngAddTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO);
        long m_lngDeleteTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO);
        long m_lngGetTimeLimitUnit(out Dictionary<string, string> p_dicTimeUnit);
        long m_lngUpdateTimeLimit(string p_strHjalririaID, clsTimeLimitVO p_objTimeLimitVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.cltCaseAdvice_Svc")]
    public interface Inf_cltCaseAdvice_Svc
    {
        long m_lngAddALLCaseOrderRel(string p_strHjalririaID, ObservableCollection<clsOrderDicVO> p_lst1);
        long m_lngAddCaseOrderRel(string p_strHjalririaID, clsOrderDicVO p_objOrderDicVO);
        long m_lngDelALLCaseOrderRelByCaseId(string p_strHjalririaID, string p_str1, string p_str2);
        long m_lngDelALLCaseOrderRelByOrderId(string p_strHjalririaID, string p_str1, string p_str2);
        long m_lngGetAllAdviceType(string p_strHjalririaID, ref DataTable p_dtbResult);
        long m_lngGetAllCasehistory(string p_strHjalririaID, ref DataTable p_dtbResult);
        long m_lngGetCaseOrderRelByCaseId(string p_strHjalririaID, string p_str1, string p_str2, ref List<clsOrderDicVO> p_lst3);
        long m_lngGetCaseOrderRelByOrderId(string p_strHjalririaID, string p_str1, string p_str2, ref List<clsOrderDicVO> p_lst3);
        long m_lngGetOrderdicByName(string p_strHjalririaID, string p_str1, ref DataTable p_dtbResult);
    }
}
