namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 医院/病区/床位/病人管理 (中间层类 clsHjalririaManagerSvc).
    /// Members: those EmrControl's domains (clsPatientSelectedBaseInfoDomain, Domain.clsHjalririaManagerDomain) call.
    /// internal: Emr.Control (107) declares a public interface of the same name; parts that reference both must see only one.
    /// </summary>
    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsHjalririaManagerSvc")]
    internal interface Inf_clsHjalririaManagerSvc
    {
        long m_lngGetPatinetByInPatientID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strInPatientID, out clsEmrInBedPatient_VO p_objPatient);
        long m_lngGetPatinetByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrInBedPatient_VO p_objPatient);
        long m_lngGetPatientInfoDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient);
        long m_lngGetPatientInfoDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient, bool p_blnFromInsurance);
        long m_lngGetAllAttributeDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbDept);
        long m_lngGetAllDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAttributeID, int p_intStatus, out DataTable p_dtbDept);
        long m_lngGetAreaByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbDept);
        long m_lngGetDeptByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbDept);
        long m_lngGetDeptByEmp(string p_strHjalririaID, bool p_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbDept);
        long m_lngGetAreaByDocID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbDept);
        bool m_blnDoctorIsOnDuty(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID);
        long m_lngGetDocGroupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbGroup);
        bool m_blnCheckIfCanSetBedDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptOrAreaID);
        long m_lngGetInBedInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAreaID, bool p_blnJustInBed, out DataTable p_dtbBeds);
        long m_lngGetInBedInfoByDeptID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbBeds);
        long m_lngGetInBedInfoByGroupID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupID, out DataTable p_dtbBeds);

        long m_lngGetMyBedInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbBedInfo, string p_strHjalririaID);
        long m_lngGetCrossBedInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbBedInfo, string p_strHjalririaID);
        long m_lngGetChangeDeptBedInfoByDoctorId(string p_strDoctorID, out DataTable p_dtbBedInfo, string p_strHjalririaID);
        long m_lngGetDeptBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbBedInfo, string p_strHjalririaID);
        long m_lngGetDeptOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo);
        long m_lngGetMyOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDoctorID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo);
        long m_lngGetCrossOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo);
        long m_lngGetChangeDeptOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo);
    }
}
