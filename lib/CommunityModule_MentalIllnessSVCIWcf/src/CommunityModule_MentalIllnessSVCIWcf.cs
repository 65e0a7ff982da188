// 精神疾病管理服务契约 (服务端: CommunityModule_MentalIllnessSVC.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_MentalIllnessSVCIWcf
{
    /// <summary>
    /// clsMentalIllnessInfoComplementServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MentalIllnessSVC.dll 中的 jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplementServ
    /// </summary>
    [ComImport("CommunityModule_MentalIllnessSVC.dll", "jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplementServ")]
    public interface Inf_clsMentalIllnessInfoComplementServ
    {
        long m_lngAddEditDrugUsage(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_Drug_VO p_objAddEditDrug, out long p_lngSeqid);
        long m_lngAddNewRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfo_VO p_objAddNewRecord);
        long m_lngAddVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_VO p_objAddVisitRecord, out long p_lngSeqid);
        long m_lngDelEidtUsage(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDeleteRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode);
        long m_lngDeleteVisitRecord(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngGetJSBVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strVisitDateArr);
        long m_lngGetMentalIllnessInfoComplementRecorde(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsMentalIllnessInfo_VO p_objMentalIllnessInfoVO);
        long m_lngGetMentalIllnessInfoComplementRecorde(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref DataTable p_dtbMentalIllnessInfo);
        long m_lngGetMentalIllnessVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisitRecord_VO[] p_dtbMentalIllVisitRecord);
        long m_lngGetMentalIllnessVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, out clsMentalIllVisitRecord_VO p_objVisitRecord);
        long m_lngGetVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strSEQID, string p_strInhabitantCode, ref clsMentalIllVisitRecord_Drug_VO[] p_objVisitRecordEidtDrugArr);
        long m_lngUpdateEditDrug(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_Drug_VO p_objUpdateRecord);
        long m_lngUpdateRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfo_VO p_objUpdateRecord);
        long m_lngUpdateVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecord_VO p_objUpdateVisitRecord, long p_lngSqeID);
    }

    /// <summary>
    /// clsMentalIllnessInfoComplement_ljModifyServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MentalIllnessSVC.dll 中的 jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplement_ljModifyServ
    /// </summary>
    [ComImport("CommunityModule_MentalIllnessSVC.dll", "jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplement_ljModifyServ")]
    public interface Inf_clsMentalIllnessInfoComplement_ljModifyServ
    {
        long m_lngAddCureDrug(IPrincipal p_objPrincipal, clsMentalIllEmeTreRecordLJ_Drug_VO p_objEmeTreDrug, out long p_lngSeqId);
        long m_lngAddEmergencyTreatmentRecord(IPrincipal p_objPrincipal, clsMentalIllEmergencyTreatmentRecordLJ_VO p_objAddEmergencyTreatmentRecord, out long p_lngSeqid);
        long m_lngAddNewRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfoLJ_VO p_objAddNewRecord);
        long m_lngAddVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecordLJ_VO p_objAddVisitRecord, out long p_lngSeqid);
        long m_lngAddVisSocFunRecord(IPrincipal p_objPrincipal, clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO, out long p_lngSeqID);
        long m_lngDelDrugCure(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDeleteEmergencyTreatmentRecord(IPrincipal p_objPrincipal, long p_lngSeqid);
        long m_lngDeleteRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode);
        long m_lngDeleteVisitRecord(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDeleteVisSocFunRecord(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngUpdateCureDrug(IPrincipal p_objPrincipal, clsMentalIllEmeTreRecordLJ_Drug_VO p_objEmeTreDrug);
        long m_lngUpdateEmergencyTreatmentRecord(IPrincipal p_objPrincipal, clsMentalIllEmergencyTreatmentRecordLJ_VO p_objReatmentRecordVO, long p_lngSeqid);
        long m_lngUpdateRecord(IPrincipal p_objPrincipal, clsMentalIllnessInfoLJ_VO p_objUpdateRecord);
        long m_lngUpdateVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecordLJ_VO p_objUpdateVisitRecord, long p_lngSqeID);
        long m_lngUpdateVisSocFunRecord(IPrincipal p_objPrincipal, clsMentalIllVisSocFunLJ_VO p_VisSocFunVO, long p_lngSeqId);
    }

    /// <summary>
    /// clsMentalIllnessInfoComplement_ljSelectServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MentalIllnessSVC.dll 中的 jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplement_ljSelectServ
    /// </summary>
    [ComImport("CommunityModule_MentalIllnessSVC.dll", "jalmeDor.CommunityModule_MentalIllnessSVC.clsMentalIllnessInfoComplement_ljSelectServ")]
    public interface Inf_clsMentalIllnessInfoComplement_ljSelectServ
    {
        long m_lngGetEmeTreRecordDrug(IPrincipal p_objPrincipal, string p_strSeqID, string p_strInhabitantCode, ref clsMentalIllEmeTreRecordLJ_Drug_VO[] p_objEmeTreRecordDrugArr);
        long m_lngGetMentalIllnessEmeTreRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllEmergencyTreatmentRecordLJ_VO[] p_dtbMentalIllEmeTreRecord);
        long m_lngGetMentalIllnessInfoComplementRecorde_lj(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref DataTable p_dtbMentalIllnessInfo);
        long m_lngGetMentalIllnessVisitRecord_lj(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisitRecordLJ_VO[] p_dtbMentalIllVisitRecord);
        long m_lngGetMentalIllnessVisSocFunRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsMentalIllVisSocFunLJ_VO[] p_dtbVisSocFunRecord);
        long m_lngGetMentalRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult);
    }
}
