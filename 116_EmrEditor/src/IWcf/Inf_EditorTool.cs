// 病历编辑工具 (Emr.EditorTool.dll) 调用的中间层接口：只写本部件所调用的成员。
// internal：130 WpfControlLib、114 等部件也声明了同名接口（各自只含所调用的成员），本部件用自己的一份。
namespace Emr.EditorTool.Svc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;
    using Emr.EditorToolValueObject;
    using EVO = Emr.EditorValueObject;

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.PatientDtailViewServ")]
    internal interface Inf_PatientDtailViewServ
    {
        long m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string p_registerid, out DataTable p_dtbPatientInfo, string p_strHjalririaID);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseArchivingSvc")]
    internal interface Inf_clsCaseArchivingSvc
    {
        long m_lngGeBihHistroyByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGeBihHistroyDetailByRID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetCaseStatus(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseSeqId, out string p_strResult);
        long m_lngGetHistory(string p_strHjalririaID, string p_registerid_chr, string p_caseseqid_chr, out DataTable p_dtbResult);
        long m_lngGetMyCaseList(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDeptID, string p_strCaseType, out DataTable p_dtbResult);
        long m_lngGetOrderDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetSepcifyDeptArchivingOutPatient(string p_strHjalririaID, string p_strRegisterID);
        long m_lngGetSepcifyDeptArchivingOutPatient(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_CaseType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseArchivingSvc_Modify")]
    internal interface Inf_clsCaseArchivingSvc_Modify
    {
        long m_lngArchiving(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, long[] p_lngArchivedIDArr, string[] p_strRegisterIDArr, DateTime[] p_dtmOutDateArr, out DateTime? p_dtmArcheTime, out long[] p_strArchiveIds);
        long m_lngCancelArchiving(string p_strHjalririaID, IPrincipal p_objPrincipal, long[] p_lngArchivedIDArr, string p_strEMPID, string[] p_strRegisterIDArr);
        long m_lngCancelPostCase(string p_strRegisterid, string p_strCaseSeqId, string p_strHjalririaID);
        long m_lngModifyCreateDateOfElectronicMedicalRecord(DateTime[] p_newCreateDates, string p_strHjalririaID, string[] p_ArrayRegisterID, string[] p_ArrayCaseID);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseHistoryTabSVC")]
    internal interface Inf_clsCaseHistoryTabSVC
    {
        long m_lngGetHistoryTab(string p_strHjalririaID, out DataTable p_dtbHistory);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseNodeSvc")]
    internal interface Inf_clsCaseNodeSvc
    {
        long m_lngCheckExistCaseNameInNode(string p_strHjalririaID, string p_strCaseNode, string p_strCaseName, ref bool p_blnIsExist);
        long m_lngGetAllCaseNode(string p_strHjalririaID, ref clsCaseNodeVO[] p_ArrCaseNodes);
        long m_lngGetCaseNodeByEmpID(string p_strHjalririaID, string p_strEmpID, ref clsCaseNodeVO[] p_ArrCaseNodes);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCasePermissionSvc")]
    internal interface Inf_clsCasePermissionSvc
    {
        bool m_blnCheckAddPermissionOfParent(string p_strHjalririaID, string p_strNodeId, string p_strEmpId);
        bool m_blnCheckDeletePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID);
        bool m_blnCheckPrivacyPermission(string p_strHjalririaID, string p_strNodeId, string p_strEmpId, string p_strCaseTemplateID);
        bool m_blnCheckReadPermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID);
        bool m_blnCheckWritePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID);
        bool m_blnIsHaveDeletePermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID);
        bool m_blnIsHaveReadPermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID);
        bool m_blnIsHaveWritePermission(string p_strEmpId, string p_strCaseId, string p_strHjalririaID);
        long m_lngGetAllDept(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsDeptMini_VO[] p_objDeptArr);
        long m_lngGetAllEmpInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmpMini_V0[] p_objEmpArr);
        long m_lngGetAllRole(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsRole_VO[] p_objRoleArr);
        long m_lngGetCaseListByEmpIdALL(string p_strHjalririaID, string p_strEmpId, ref clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetCaseListByEmpIdAndParentNodeId(string p_strHjalririaID, string p_strEmpId, string p_strParentNodeId, ref clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptName, out clsDeptMini_VO[] p_objDeptArr);
        long m_lngGetDeptByCaseId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_strParaOrBlockId, int p_intNodeType, out List<clsCasePermissionVO> p_objCasePerArr);
        long m_lngGetEmpInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpNoOrName, out clsEmpMini_V0[] p_objEmpArr);
        long m_lngGetParagNBlockPermissionByCaseId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_strEmpId, out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr);
        long m_lngGetRole(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRoleName, out clsRole_VO[] p_objRoleArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCasePermissionSvc_Modify")]
    internal interface Inf_clsCasePermissionSvc_Modify
    {
        long m_lngAddCaseRel(string p_strHjalririaID, IPrincipal p_objPrincipal, ref List<clsCasePermissionVO> p_objCasePerArr);
        long m_lngDelCaseRel(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strRelIdsArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseStructSvc")]
    internal interface Inf_clsCaseStructSvc
    {
        long m_lngGetBlockStruct(string p_strHjalririaID, out clsBlockStructVO[] p_objBlockStructArr);
        long m_lngGetParStruct(string p_strHjalririaID, out clsCaseParStructVO[] p_objParStructArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseTempVerifySvc")]
    internal interface Inf_clsCaseTempVerifySvc
    {
        long m_lngGetCaseVerifyByCaseTemplateID(string p_strHjalririaID, string p_strCaseIdID, out clsCaseTempVerify_VO p_objVerifyVO);
        long m_lngGetCaseVerifyByID(string p_strHjalririaID, string p_strVerifyID, out clsCaseTempVerify_VO p_objVerifyVO);
        long m_lngGetVerify(string p_strHjalririaID, DateTime p_dtStart, DateTime p_dtEnd, int[] p_intStatusArr, out DataTable p_dtbResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseTempVerifySvc_Motify")]
    internal interface Inf_clsCaseTempVerifySvc_Motify
    {
        long m_lngBackToVerify(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO);
        long m_lngCommitToVerify(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO);
        long m_lngStopUse(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO);
        long m_lngVerifyCase(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO, clsParagraphVO[] p_objParagraphVoArr, clsBlockVO[] p_objBlockVoArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsConsultationSvc")]
    internal interface Inf_clsConsultationSvc
    {
        bool m_blnIsCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId);
        long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfo);
        long m_lngGetDeptByEmp(string p_strHjalririaID, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue);
        long m_lngGetNoReplyData(string p_strHjalririaID, List<string> p_lstDeptID, out List<clsConsultationVO> p_listCon);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsConsultationSvc_Modify")]
    internal interface Inf_clsConsultationSvc_Modify
    {
        long m_lngInsertConsultation(string p_strHjalririaID, clsConsultationVO p_objConsultation);
        long m_lngUpd(string p_strHjalririaID, string p_replydoctor, string p_replycontent, DateTime p_replydate, string p_richText, string p_strRegisterId, string p_strCaseID);
        long m_lngUpdRealConsultation(string p_strHjalririaID, clsConsultationVO p_objConsultation);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDeptSignDeploy_srv")]
    internal interface Inf_clsDeptSignDeploy_srv
    {
        long m_lngGetSignDept(string p_strHjalririaID, out DataTable p_dtRecord);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDesignModeEditorSvc")]
    internal interface Inf_clsDesignModeEditorSvc
    {
        long m_lngFilterConfirmTemp(string p_strHjalririaID, clsCaseTemplateVO[] p_ArrCase, out clsCaseTemplateVO[] p_arrFilterCase);
        long m_lngGetCaseTBSetupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, out clsTBSetupInfoVO[] p_objResultArr);
        long m_lngGetCaseTemplateListByType(string p_strHjalririaID, int p_intCaseType, out clsCaseTemplateVO[] p_ArrCase);
        long m_lngGetNormalParagraphId(string p_strHjalririaID, out string p_strNormalParaId);
        long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTemplateVo);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDesignModeEditorSvc_Modify")]
    internal interface Inf_clsDesignModeEditorSvc_Modify
    {
        long m_lngAddCaseTBSetupInfo(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, clsTBSetupInfoVO[] p_tBSetupInfo_Arr);
        long m_lngAddCaseTemplate(string p_strHjalririaID, ref clsCaseTemplateVO p_objCaseTemplate, out long p_lngSeq);
        long m_lngAddNormalParagraph(string p_strHjalririaID, out string p_strNormalParaId);
        long m_lngDelCaseTBSetupInfo(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, string p_strCaseID, int p_setupType, clsTBSetupInfoVO[] p_tBSetupInfo_Arr);
        long m_lngUpdateCaseTemplateProperty(string p_strHjalririaID, clsCaseTemplateVO p_objCaseTemplate);
        long m_lngUpdateCaseTemplateXaml(string p_strHjalririaID, clsCaseTemplateVO p_objCaseTemplate);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDiagnosisCheckSvc")]
    internal interface Inf_clsDiagnosisCheckSvc
    {
        long m_lngGetDiagnosisCheck(string p_strHjalririaID, string p_strRegsterID, string p_strICD10Code, out clsDiagnosisGroupVO[] p_objDiagnosisGroupArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsEmrCaseSvc")]
    internal interface Inf_clsEmrCaseSvc
    {
        long m_lngGetALLCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpId, ref List<clsEmrCaseVO> p_lstAllCases, ref clsEmrCaseNodeVO[] p_lstAllContentNodes, ref clsEmrCaseNodeVO[] p_objBseNodesArr);
        long m_lngGetAllCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_SqlMainSearch, ref DataTable p_dtbCases);
        long m_lngGetAllCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_SqlWhereBy, string p_strSqlConnetSreach, string p_sqlSrearch_byParagraph, string p_sqlSrearch_byBlock, ref DataTable p_dtbCases);
        long m_lngGetBlock(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_paragraphid, ref clsEmrCaseVO[] p_arrCase);
        long m_lngGetDept(string p_strHjalririaID, string p_empid, ref DataTable p_dtbdept);
        long m_lngGetEmrCases(string p_strHjalririaID, string p_registerid, ref DataTable p_dtbMainContents);
        long m_lngGetParagraph(string p_strHjalririaID, string p_strParaId, ref EVO.clsParagraphVo p_objParagraph);
        long m_lngGetParagraph(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, ref clsEmrCaseVO[] p_arrCase);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsEmrLockSvc")]
    internal interface Inf_clsEmrLockSvc
    {
        long m_lngGetAllEmrLock(string p_strHjalririaID, string p_strDeptID, out clsEmrLock_VO[] p_objLockArr);
        long m_lngGetAllEmrUnLockApply(string p_strHjalririaID, string p_strDeptID, out clsEmrLockApplyVO[] p_objLockApplyArr);
        long m_lngGetAllUnEmrLock(string p_strHjalririaID, string p_strRegsterid, DateTime p_dtmHISInpatientDate, out clsEmrLock_VO[] p_objLockArr);
        long m_lngGetLockByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsEmrLock_VO p_objLock);
        long m_lngGetLockByID(string p_strHjalririaID, List<string> p_lstCaseSeqID, out List<string> p_strResult);
        long m_lngGetLockCaseLogRemark(string p_strHjalririaID, string p_strLockId, out string p_strRemark);
        long m_lngGetUnEmrLockByID(string p_strHjalririaID, string p_strCaseID, string p_strRegsterID, DateTime p_dtmRecordDate, out clsEmrLock_VO p_objLock);
        long m_lngGetUnLockApplyByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsEmrLockApplyVO p_objEmrLockApply);
        long m_lngGetUnLockTempByID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegsterID, out clsCaseUnlockTempVO p_objUnlockTemp);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsEmrLockSvc_Modify")]
    internal interface Inf_clsEmrLockSvc_Modify
    {
        long m_lngAddEmrUnLockApply(string p_strHjalririaID, clsEmrLockApplyVO[] p_objLockApplyArr);
        long m_lngAddEmrUnLockCaseApply(string p_strHjalririaID, clsEmrLockApplyVO p_objUnLockApply);
        long m_lngDelLockTemp(string p_strHjalririaID, string p_strCaseSeqId, string p_strRegisterId);
        long m_lngGetLockTempAndLockByID(string p_strHjalririaID, string p_strEmpID, List<clsCaseApplyVO> p_lstCaseApply, out List<string> p_lstCaseName);
        long m_lngLockCase(string p_strHjalririaID, clsEmrLock_VO[] p_objUnLockInfo);
        long m_lngRefuseUnLock(string p_strHjalririaID, clsEmrLockApplyVO[] p_objLockApplyArr);
        long m_lngUnLockCase(string p_strHjalririaID, clsCaseUnlockTempVO[] p_objUnLockInfo);
        long m_lngUnLockForever(string p_strHjalririaID, string[] p_strLockIdArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeItemServ")]
    internal interface Inf_clsGradeItemServ
    {
        long m_lngGetGradeItemByGradeID(string p_strHjalririaID, string p_strGradeID, out clsGradeItem_VO[] p_arrGItemVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradeSvc")]
    internal interface Inf_clsGradeSvc
    {
        long m_lngGetGrade(string p_strHjalririaID, out clsGrade_VO[] p_arrGItemVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradedServ")]
    internal interface Inf_clsGradedServ
    {
        long m_lngGetGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGradedid, out clsGradeResultDetail_VO[] p_objResultDetailArr);
        long m_lngGetGradeResultByInPatientId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_InPatientId, DateTime p_dtInareaDate_dat, out clsGradeResult_VO p_objResultVO);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsGradedServ_Modify")]
    internal interface Inf_clsGradedServ_Modify
    {
        long m_lngDelGradedDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string[] p_strIDArr);
        long m_lngSaveCaseGraded(string p_strHjalririaID, IPrincipal p_objPrincipal, ref clsGradeResult_VO p_objResultVO);
        long m_lngSaveGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGradeResultDetail_VO[] p_objDetailArr);
        long m_lngUpdateGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGradeResultDetail_VO[] p_objDetailArr);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    internal interface Inf_clsRunModeEditorSvc
    {
        bool m_blnCheckCaseModifyApply(string p_strCaseseqId);
        bool m_blnCheckGroup(string p_strHjalririaID, string p_strCreatDoctorID, string p_strEmpID);
        long m_lngGetAllConfigFieldInfo(string p_strHjalririaID, int p_intUsage, out DataTable p_dtbResult);
        long m_lngGetAllDeptInfoByAttributeid(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAttributeID, out DataTable p_dtData);
        long m_lngGetBlockContratGroup(string p_strHjalririaID, out EVO.clsTextBlockRelVO[] p_objTextBlockRelArr);
        long m_lngGetBlockContratGroupFix(string p_strHjalririaID, out EVO.clsTextBlockRelVO[] p_objTextBlockRelArr, List<string> p_lstBlockIDs);
        long m_lngGetBlockPrapContratGroup(string p_strHjalririaID, out EVO.clsBlockPrapRelVO[] p_objBlockPrapRelArr);
        long m_lngGetBlockPrapContratGroupFix(string p_strHjalririaID, out EVO.clsBlockPrapRelVO[] p_objBlockPrapRelArr, List<string> p_lstParIDs, List<string> p_lstBlockIDs);
        long m_lngGetCaseAutoSaveTime(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr);
        long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, DateTime p_dtmCreatDate, out clsCaseInfoVO p_objCaseInfoData);
        long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, DateTime? p_dtCreateTime, out clsCaseInfoVO p_objCaseInfoVo);
        long m_lngGetCaseInfoByCaseSeqID(string p_strHjalririaID, string p_strCaseSeqId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfoVo);
        long m_lngGetCaseInfoListWithoutXaml(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO[] p_objCaseInfoArr);
        long m_lngGetCaseName(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetCaseStatusByCaseSeqId(string p_strHjalririaID, string p_strRegisterId, string p_strCaseSeqId, out DataTable p_dtbResult);
        long m_lngGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTempVO);
        long m_lngGetCaseTemplateWithoutXamlById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTemplateVo);
        long m_lngGetConfigFieldByAllCaseId(string p_strHjalririaID, List<string> p_strCaseId, out DataTable p_dtbResult);
        long m_lngGetConfigFieldByAllSql(string p_strRegsterId, string p_strHjalririaID, List<string> p_strSql, out DataTable p_strResult);
        long m_lngGetConfigFieldByCaseId(string p_strHjalririaID, string p_strCaseId, out DataTable p_dtbResult);
        long m_lngGetConfigFieldBySql(string p_strRegsterId, string p_strHjalririaID, string p_strSql, out string p_strResult);
        long m_lngGetDeptNameInfo(string p_strHosptalId, string p_strDept, out DataTable p_dtbValue);
        long m_lngGetDeptTagInfo(string p_strHosptalId, string p_strDeptName, out DataTable p_dtbValue);
        long m_lngGetEmployeeSignWithoutDept(string p_strHjalririaID, IPrincipal p_objPrincipal, int p_intFlag, out DataTable p_objdt);
        long m_lngGetIsExistCaseByPatient(string p_strRegisterID, string p_strCaseId, string p_strHjalririaID, out int p_intResult);
        long m_lngGetIsExistConsistent(string p_strHjalririaID, List<string> p_objPa, out DataTable p_dtbResult);
        long m_lngGetIsExistPaFirst(string p_strRegsterId, string p_strHjalririaID, List<clsParagraphFirstCreateVO> p_objPa, out List<string> p_objResult);
        long m_lngGetIsOnlyByCase(string p_strCaseID, string p_strHjalririaID, out int p_intResult);
        long m_lngGetOrderByRegsterID(string p_strHjalririaID, string p_strRegisterId, out clsOrder_VO[] p_objOrderArr);
        long m_lngGetOrderByRegsterIDAll(string p_strHjalririaID, string p_strRegisterId, out clsCaseVsOrder[] p_objCaseOrderRelArr);
        long m_lngGetOrderNameBeforeCase(string p_strCaseID, string p_strHjalririaID, string p_strRelation, out List<clsCaseVsOrder> p_lstOrderVO);
        long m_lngGetOrderNameByPatient(string p_strRegisterID, string p_strHjalririaID, out List<clsCaseVsOrder> p_lstOrderVO);
        long m_lngGetParagraphIDByName(string p_strHjalririaID, string p_strPraName, out string p_strParaId);
        long m_lngGetPatientInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtParagraphInfo);
        long m_lngGetPaXamlFirstCreate(string p_strRegsterId, string p_strHjalririaID, List<string> p_objPa, out clsParagraphFirstCreateVO[] p_objResultArr);
        long m_lngGetSubProduceCaseInfoList(string p_strHjalririaID, string p_strRegisterId, out clsCaseInfoVO[] p_objCaseInfoArr);
        long m_lngGetTimeLimitStartDate(string p_strHjalririaID, string p_strRegisterId, EVO.clsTimeLimitVO p_objTimeLimit, out DateTime p_dtmStartDate);
        long m_lnggGetDiagnosisInfo(string p_strHjalririaID, string p_strRegisterID, string p_strDept, out DataTable p_dtbValue);
        Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strHjalririaID, string p_strCaseTemplateId);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc_Motify")]
    internal interface Inf_clsRunModeEditorSvc_Motify
    {
        long m_lngAddCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo);
        long m_lngAddCaseInfoByMode(string p_strHjalririaID, string p_strRegisterID, string p_strDoctorID, string p_strDeptID, string p_strCaseModeID, out string p_strCaseSeqID);
        long m_lngAddCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId);
        long m_lngAddPageTempl(string p_strHjalririaID, clsPageTempl p_objPageTempl);
        long m_lngAddParagraphIsFistCreate(string p_strHjalririaID, string p_strEmpID, clsParagraphFirstCreateVO[] p_objPaFirstArr);
        long m_lngAlterParagraphIsFistCreate(string p_strHjalririaID, string p_strEmpID, clsParagraphFirstCreateVO[] p_objPaFirstArr);
        long m_lngCancelCase(string p_strHjalririaID, string p_strCaseSeqID);
        long m_lngCancelDiagnosisInfo(string p_strRID, string p_strHjalririaID);
        long m_lngCancelSign(string p_strHjalririaID, string p_strCaseId, string p_strRegisterid, string p_strEmpId);
        long m_lngDelCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo);
        long m_lngGetCaseInfoListWithoutXaml(string p_strHjalririaID, string p_strCaseID, string p_strRegsterID, ref clsCaseInfoVO[] p_objArrVO);
        long m_lngGetLockDoctor(string p_str_empID_chr, out DataTable p_objGivenDoctor);
        long m_lngGetLockToEditTool(string p_strHjalririaID, string p_strRegisterID, string p_strCaseSeqID, out DataTable p_obj_emrCaseData);
        long m_lngGetQCCaseBlockInfoByBlockId(string p_strHjalririaID, string p_strBlockId, string p_strRegisterId, out DataTable p_dt_Result);
        long m_lnggGetCaseEMRModifyicationAppApply(string p_strHjalririaID, string p_strEmpID, out DataTable p_dtbResult);
        long m_lngInsertDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo);
        long m_lngInsertEMRModificationAppcaseModifyApply(string p_strHjalririaID, clsCaseEMRModifyicationAppApplyInfoVO p_objEMRModificationAppInfoCaseModifyApplyInfo);
        long m_lngInsertEventLog(string p_strHjalririaID, clsEventInfoVO p_objEventInfo);
        long m_lngModifyDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo);
        long m_lngMoveDiagnosisInfo(string p_strRID, string p_strHjalririaID, int p_diagnosisZXType, string p_strREGISTERID_CHR, int p_intOldSerialNumber, int p_intMoveRow);
        long m_lngRewriteCaseInfo(string p_strHjalririaID, ref clsCaseInfoVO p_objCaseInfo);
        long m_lngSaveOrderInfo(string p_strRegisterId, string p_strMainDescpt, string p_strXinBingHis, string p_strHjalririaID);
        long m_lngSaveParagraphInfo(string p_strRegisterId, clsParagraphVO[] p_objArrParagraph, Dictionary<string, string> p_dicParagraph, string p_strHjalririaID);
        long m_lngSetMainDiagnosisInfo(string p_strRID, string p_strHjalririaID, string p_strREGISTERID_CHR);
        long m_lngSign(string p_strHjalririaID, string p_strCaseId, string p_strRegisterid, string p_strEmpId, DateTime p_datCreateTime, int p_intSignType, string p_strTechnicalLevel);
        long m_lngUpdateCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo);
        long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId, string p_strDeptId);
        long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, out int p_intStatus, bool p_blnAppend, string p_strEmpId, string p_deptId);
        long m_lngUpdateParagraphFirstInfoByCaseId(string p_strHjalririaID, clsTBSetupInfoVO[] p_clstbArr, string p_strEmpID);
        long m_lngUpdateParagraphFirstInfoByCaseSeqId(string p_strHjalririaID, string p_strCaseSeqId, string p_strEmpID);
        long m_updateLockCase(string p_strHjalririaID, string p_strRegisterID, string p_strCaseSeqID, int p_lock_status, string p_lock_doctor);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTimeLineSvc")]
    internal interface Inf_clsTimeLineSvc
    {
        long m_lngGetTimeLineInfo(string p_strDept, string p_strHjalririaID, string[] p_strRegisterIDArr, out DataTable p_dtbCaseList);
    }

}