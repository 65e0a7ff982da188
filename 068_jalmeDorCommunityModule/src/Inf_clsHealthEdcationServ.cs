using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_HealthEducationSVCIWcf
{
    /// <summary>
    /// 健康宣教服务接口：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthEducationSVC.dll 中的 clsHealthEdcationServ
    /// </summary>
    [ComImport("CommunityModule_HealthEducationSVC.dll", "jalmeDor.CommunityModule_HealthEducationSVC.clsHealthEdcationServ")]
    public interface Inf_clsHealthEdcationServ
    {
        long m_lngGetHealthEdcationInfo(IPrincipal p_objPrincipal, int intType, ref clsHealthEducation_VO[] p_objHealthEducationVOArr);
        long m_lngGetHealthEdcationInfo(IPrincipal p_objPrincipal, string p_strCheck, DateTime p_dtmStartTime, DateTime p_dtmEndTime, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strTheme, string p_strRecordName, string p_strActivityType, ref clsHealthEducation_VO[] p_objHealthEducationVOArr);
        long m_lngAddHealthEdcation(IPrincipal p_objPrincipal, clsHealthEducation_VO p_objAddHealthEdcation, out long p_lngSeqid);
        long m_lngUpdateHealthEdcation(IPrincipal p_objPrincipal, clsHealthEducation_VO p_objUpdateHealthEdcation);
        long m_lngDeleteHealthEdcation(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngGetEidtTypeNum(IPrincipal p_objPrincipal, string p_strSeqEdit, ref clsHealthEducation_EidttypeVO[] p_objEidtTypeArr);
        long m_lngAddEidtTypeNum(IPrincipal p_objPrincipal, clsHealthEducation_EidttypeVO p_objAddEditType, out long p_lngSeqid);
        long m_lngUpdateEidtTypeNum(IPrincipal p_objPrincipal, clsHealthEducation_EidttypeVO p_objUpdateRecord);
        long m_lngDelEidtTypeNum(IPrincipal p_objPrincipal, long p_lngSeqID, clsHealthEducation_EidttypeVO p_objDeleteRecord);
        long m_lngGetPatient(IPrincipal p_objPrincipal, string p_strPatientName, out DataTable p_dtbResult);
        long m_lngGetEidtSign(IPrincipal p_objPrincipal, string p_strSeqSign, ref clsHealthEducation_SignVO[] p_objEidtSignArr);
        long m_lngAddEidtSign(IPrincipal p_objPrincipal, clsHealthEducation_SignVO p_objAddEditType, out long p_lngSeqid);
        long m_lngUpdateEidtSign(IPrincipal p_objPrincipal, clsHealthEducation_SignVO p_objUpdateRecord);
        long m_lngDelEidtSign(IPrincipal p_objPrincipal, long p_lngSeqID, clsHealthEducation_SignVO p_objDeleteRecord);
        long m_lngIsExistSign(IPrincipal p_objPrincipal, string p_strSeqID, string p_strPatientID, out bool IsExistSign);
        long m_lngGetHealthEdcationRecords(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsHealthEducation_VO[] p_objHealthEducationVOArr);
    }
}
