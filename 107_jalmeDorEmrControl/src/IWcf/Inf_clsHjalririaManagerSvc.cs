namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 医院/病区/床位/病人管理 (中间层类 clsHjalririaManagerSvc 尚无部件持有).
    /// Members: those the Emr.Control and Emr.PatientManage.Gui domains call.
    /// </summary>
    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsHjalririaManagerSvc")]
    public interface Inf_clsHjalririaManagerSvc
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
        long m_lngGetDocGroupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbGroup);
        bool m_blnCheckIfCanSetBedDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptOrAreaID);
        long m_lngGetInBedInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAreaID, bool p_blnJustInBed, out DataTable p_dtbBeds);
        long m_lngGetInBedInfoByDeptID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbBeds);
        long m_lngGetInBedInfoByGroupID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupID, out DataTable p_dtbBeds);
        long m_lngGetPatientInfoDetailByPatientID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strPatientID, out clsEmrPatient_VO p_objPatient);
        long m_lngModifyPatientBaseInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrPatient_VO p_objPatient);
        bool m_blnDoctorIsOnDuty(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID);
        long m_lngGetBedCodeByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strBedCode);
    }
}
