using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 病历患者管理: 科室与病区, 病区 (科室) 的床位及床上病人, 按住院流水号或住院号取病人 (含其各次住院)
    /// </summary>
    public partial class clsHjalririaManagerSvc
    {
        private const string c_strBedSql = @"select b.bedid_chr, nvl(b.nurseunitid_vchr, b.areaid_chr) areaid_chr, a.deptname_vchr areaname_vchr, b.code_chr, b.status_int bedstatus_int, b.rate_mny, b.sex_int,
       b.category_int, b.airrate_mny, b.chargeitemid_chr, r.patientid_chr, r.registerid_chr, r.inpatientid_chr emrinpatientid,
       r.inpatientid_chr hisinpatientid_chr, r.inpatient_dat emrinpatientdate, r.inpatient_dat hisinpatientdate, r.state_int, r.nursing_class,
       r.deptid_chr, rd.deptname_vchr, r.inpatientcount_int, r.pstatus_int, r.casedoctor_chr, e.lastname_vchr casedoctorname, r.diagnose_vchr,
       p.lastname_vchr, p.sex_chr, p.birth_dat, null hisoutpatientdate, pt.paytypename_vchr, r.paytypeid_chr,
       (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = r.patientid_chr and pc.hjalririaid_chr = r.hjalririaid_chr) patientcardid_chr
  from t_bse_bed b
  left join t_bse_deptdesc a on a.deptid_chr = nvl(b.nurseunitid_vchr, b.areaid_chr) and a.hjalririaid_chr = b.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc rd on rd.deptid_chr = r.deptid_chr and rd.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where b.hjalririaid_chr = ? ";

        private const string c_strPatientSql = @"select r.registerid_chr, r.patientid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, d.deptname_vchr,
       r.areaid_chr, a.deptname_vchr areaname_vchr, r.bedid_chr, b.code_chr, r.inpatientcount_int, r.state_int, r.pstatus_int, r.nursing_class,
       r.casedoctor_chr, e.lastname_vchr casedoctorname, r.diagnose_vchr, r.paytypeid_chr,
       p.lastname_vchr, p.firstname_vchr, p.name_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.married_chr, p.birthplace_vchr, p.homeaddress_vchr,
       p.nationality_vchr, p.race_vchr, p.nativeplace_vchr, p.occupation_vchr, p.homephone_vchr, p.officephone_vchr, p.insuranceid_vchr, p.mobile_chr,
       p.employer_vchr, p.contactpersonlastname_vchr, p.contactpersonfirstname_vchr, p.contactpersonaddress_vchr, p.contactpersonphone_vchr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? ";

        /// <summary>
        /// 病区(床位的护理单元, 无时其病区)的床位及床上病人 (p_blnJustInBed: 只取有病人的床)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInBedInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAreaID, bool p_blnJustInBed, out DataTable p_dtbBeds)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + "and nvl(b.nurseunitid_vchr, b.areaid_chr) = ?" + (p_blnJustInBed ? " and r.registerid_chr is not null" : "")
                + " order by b.bed_no, b.code_chr", out p_dtbBeds, p_strHjalririaID, p_strAreaID);
        }

        /// <summary>
        /// 科室病人所在的床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetInBedInfoByDeptID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbBeds)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + "and r.deptid_chr = ? order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBeds, p_strHjalririaID, p_strDeptID);
        }

        [AutoComplete]
        public long m_lngGetPatinetByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrInBedPatient_VO p_objPatient)
        {
            clsEmrPatient_VO objPatient;
            long lngRes = s_lngGetPatient(p_strHjalririaID, "and r.registerid_chr = ?", p_strRegisterID, out objPatient);
            p_objPatient = objPatient;
            return lngRes;
        }

        /// <summary>
        /// 按住院号取病人 (其最近一次住院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatinetByInPatientID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strInPatientID, out clsEmrInBedPatient_VO p_objPatient)
        {
            clsEmrPatient_VO objPatient;
            long lngRes = s_lngGetPatient(p_strHjalririaID, "and r.inpatientid_chr = ? order by r.inpatient_dat desc", p_strInPatientID, out objPatient);
            p_objPatient = objPatient;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPatientInfoDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient)
        {
            return s_lngGetPatient(p_strHjalririaID, "and r.registerid_chr = ?", p_strRegisterID, out p_objPatient);
        }

        /// <summary>
        /// 同上; 医保资料不另取 (p_blnFromInsurance)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient, bool p_blnFromInsurance)
        {
            return s_lngGetPatient(p_strHjalririaID, "and r.registerid_chr = ?", p_strRegisterID, out p_objPatient);
        }

        /// <summary>
        /// 录入器打开病历时带出的病人资料 (与 m_lngGetPatientInfoDetail 相同)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoDetailBl(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient)
        {
            return s_lngGetPatient(p_strHjalririaID, "and r.registerid_chr = ?", p_strRegisterID, out p_objPatient);
        }

        [AutoComplete]
        public long m_lngGetPatientInfoDetailByPatientID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strPatientID, out clsEmrPatient_VO p_objPatient)
        {
            return s_lngGetPatient(p_strHjalririaID, "and r.patientid_chr = ? order by r.inpatient_dat desc", p_strPatientID, out p_objPatient);
        }

        [AutoComplete]
        public long m_lngGetBedCodeByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strBedCode)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.code_chr from t_opr_bih_register r
  join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_strBedCode = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : null;
            return lngRes;
        }

        /// <summary>
        /// 病人 (首行的那次住院) 及其各次住院 (按入院时间, 当前这次为选中的一次)
        /// </summary>
        private static long s_lngGetPatient(string p_strHjalririaID, string p_strWhere, string p_strKey, out clsEmrPatient_VO p_objPatient)
        {
            p_objPatient = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientSql + p_strWhere, out dtbValue, p_strHjalririaID, p_strKey);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            DataRow dr = dtbValue.Rows[0];
            clsEmrPatient_VO objPatient = new clsEmrPatient_VO();
            objPatient.m_strREGISTERID_CHR = dr["registerid_chr"].ToString();
            objPatient.m_strPATIENTID_CHR = dr["patientid_chr"].ToString();
            objPatient.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString();
            objPatient.m_strEMRInPatientID = objPatient.m_strINPATIENTID_CHR;
            objPatient.m_strHISInPatientID = objPatient.m_strINPATIENTID_CHR;
            objPatient.m_strEXTENDID_VCHR = objPatient.m_strINPATIENTID_CHR;
            if (dr["inpatient_dat"] != DBNull.Value)
            {
                objPatient.m_dtmEMRInDate = Convert.ToDateTime(dr["inpatient_dat"]);
                objPatient.m_dtmHISInDate = objPatient.m_dtmEMRInDate;
                objPatient.m_strINPATIENT_DAT = objPatient.m_dtmEMRInDate.ToString("yyyy-MM-dd HH:mm:ss");
            }
            objPatient.m_strDEPTID_CHR = dr["deptid_chr"].ToString();
            objPatient.m_strDEPTNAME_CHR = dr["deptname_vchr"].ToString();
            objPatient.m_strAREAID_CHR = dr["areaid_chr"].ToString();
            objPatient.m_strBEDID_CHR = dr["bedid_chr"].ToString();
            objPatient.m_strCODE_CHR = dr["code_chr"].ToString();
            objPatient.m_intINPATIENTCOUNT_INT = s_intValue(dr["inpatientcount_int"], 1);
            objPatient.m_intSTATE_INT = s_intValue(dr["state_int"], 3);
            objPatient.m_intPSTATUS_INT = s_intValue(dr["pstatus_int"], 1);
            objPatient.m_intNurseClass = s_intValue(dr["nursing_class"], -1);
            objPatient.m_strCaseDoctorId = dr["casedoctor_chr"].ToString();
            objPatient.m_strCaseDoctorName = dr["casedoctorname"].ToString();
            objPatient.m_strDiagnos = dr["diagnose_vchr"].ToString();
            objPatient.m_strPayTypeID = dr["paytypeid_chr"].ToString();
            objPatient.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString();
            objPatient.m_strFIRSTNAME_VCHR = dr["firstname_vchr"].ToString();
            objPatient.m_strNAME_VCHR = dr["name_vchr"].ToString();
            objPatient.m_strSEX_CHR = dr["sex_chr"].ToString();
            objPatient.m_strBIRTH_DAT = dr["birth_dat"] == DBNull.Value ? null : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
            objPatient.m_strIDCARD_CHR = dr["idcard_chr"].ToString();
            objPatient.m_strMARRIED_CHR = dr["married_chr"].ToString();
            objPatient.m_strBIRTHPLACE_VCHR = dr["birthplace_vchr"].ToString();
            objPatient.m_strHOMEADDRESS_VCHR = dr["homeaddress_vchr"].ToString();
            objPatient.m_strNATIONALITY_VCHR = dr["nationality_vchr"].ToString();
            objPatient.m_strRACE_VCHR = dr["race_vchr"].ToString();
            objPatient.m_strNATIVEPLACE_VCHR = dr["nativeplace_vchr"].ToString();
            objPatient.m_strOCCUPATION_VCHR = dr["occupation_vchr"].ToString();
            objPatient.m_strHOMEPHONE_VCHR = dr["homephone_vchr"].ToString();
            objPatient.m_strOFFICEPHONE_VCHR = dr["officephone_vchr"].ToString();
            objPatient.m_strINSURANCEID_VCHR = dr["insuranceid_vchr"].ToString();
            objPatient.m_strMOBILE_CHR = dr["mobile_chr"].ToString();
            objPatient.m_strEMPLOYER_VCHR = dr["employer_vchr"].ToString();
            objPatient.m_strCONTACTPERSONLASTNAME_VCHR = dr["contactpersonlastname_vchr"].ToString();
            objPatient.m_strCONTACTPERSONFIRSTNAME_VCHR = dr["contactpersonfirstname_vchr"].ToString();
            objPatient.m_strCONTACTPERSONADDRESS_VCHR = dr["contactpersonaddress_vchr"].ToString();
            objPatient.m_strCONTACTPERSONPHONE_VCHR = dr["contactpersonphone_vchr"].ToString();
            objPatient.m_strNowAddress = objPatient.m_strHOMEADDRESS_VCHR;
            objPatient.m_strTelNow = objPatient.m_strHOMEPHONE_VCHR;

            DataTable dtbSession;
            lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientSql + "and r.patientid_chr = ? order by r.inpatient_dat", out dtbSession, p_strHjalririaID, objPatient.m_strPATIENTID_CHR);
            foreach (DataRow drSession in dtbSession.Rows)
            {
                clsEmrPatientSessionInfo_VO objSession = new clsEmrPatientSessionInfo_VO();
                objSession.m_strRegisterId = drSession["registerid_chr"].ToString();
                objSession.m_strPatientID = drSession["patientid_chr"].ToString();
                objSession.m_strEMRInpatientId = drSession["inpatientid_chr"].ToString();
                objSession.m_strHISInpatientId = objSession.m_strEMRInpatientId;
                objSession.m_dtmEMRInpatientDate = drSession["inpatient_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drSession["inpatient_dat"]);
                objSession.m_dtmHISInpatientDate = objSession.m_dtmEMRInpatientDate;
                objSession.m_strDeptId = drSession["deptid_chr"].ToString();
                objSession.m_strDeptName = drSession["deptname_vchr"].ToString();
                objSession.m_strAreaId = drSession["areaid_chr"].ToString();
                objSession.m_strAreaName = drSession["areaname_vchr"].ToString();
                objSession.m_strBedID = drSession["bedid_chr"].ToString();
                objSession.m_strCaseDoctorId = drSession["casedoctor_chr"].ToString();
                objSession.m_strCaseDoctorName = drSession["casedoctorname"].ToString();
                objSession.m_strDiagnos = drSession["diagnose_vchr"].ToString();
                objSession.m_strInTimes = drSession["inpatientcount_int"].ToString();
                if (objSession.m_strRegisterId == objPatient.m_strREGISTERID_CHR)
                    objPatient.m_intSelectedSessionIndex = objPatient.m_arlSessionInfo.Count;
                objPatient.m_arlSessionInfo.Add(objSession);
            }
            p_objPatient = objPatient;
            return lngRes;
        }

        /// <summary>
        /// 医生主管的病人所在的床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetMyBedInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbBedInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + "and r.casedoctor_chr = ? order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBedInfo, p_strHjalririaID, p_strEmpID);
        }

        /// <summary>
        /// 医生是否值班 (已认领床位): 有以他为主管医生的在床病人
        /// </summary>
        [AutoComplete]
        public bool m_blnDoctorIsOnDuty(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID)
        {
            DataTable dtbBeds;
            return m_lngGetMyBedInfo(p_objPrincipal, p_strEmpID, out dtbBeds, p_strHjalririaID) > 0 && dtbBeds.Rows.Count > 0;
        }

        /// <summary>
        /// 选床时可否换到这个科室或病区: 它发起的会诊 (t_emr_consultationcp) 尚在进行 (在用而未答复)
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckIfCanSetBedDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptOrAreaID)
        {
            DataTable dtbValue;
            return clsParameterSqlTool.s_lngQuery("select 1 from t_emr_consultationcp where hjalririaid_chr = ? and applydeptid_chr = ? and hasreplied_int = 0 and status_int = 0",
                out dtbValue, p_strHjalririaID, p_strDeptOrAreaID) > 0 && dtbValue.Rows.Count > 0;
        }

        /// <summary>
        /// 科室病人所在的床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbBedInfo, string p_strHjalririaID)
        {
            return m_lngGetInBedInfoByDeptID(p_strHjalririaID, p_objPrincipal, p_strDeptID, out p_dtbBedInfo);
        }

        /// <summary>
        /// 跨科病人: 医生所在科室的病人住在他所属病区之外的床位, 及同意了向医生所在科室的跨科协作申请 (t_emr_crossdeptapply 状态 2) 的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetCrossBedInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbBedInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + @"and ((r.deptid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = b.hjalririaid_chr)
   and b.areaid_chr not in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = b.hjalririaid_chr))
   or r.registerid_chr in (select x.registerid_chr from t_emr_crossdeptapply x where x.hjalririaid_chr = b.hjalririaid_chr and x.status_int = 2
        and x.cooperationdeptid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = b.hjalririaid_chr)))
 order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBedInfo, p_strHjalririaID, p_strEmpID, p_strEmpID, p_strEmpID);
        }

        private const string c_strOutSql = @"select null bedid_chr, r.areaid_chr, null code_chr, r.patientid_chr, r.registerid_chr, r.inpatientid_chr emrinpatientid,
       r.inpatientid_chr hisinpatientid_chr, r.inpatient_dat emrinpatientdate, r.inpatient_dat hisinpatientdate, l.outhjalriria_dat hisoutpatientdate, r.state_int,
       r.nursing_class, l.outdeptid_chr deptid_chr, d.deptname_vchr, r.inpatientcount_int, r.pstatus_int, p.lastname_vchr, p.sex_chr, p.birth_dat,
       null bedstatus_int, null rate_mny, null sex_int, null category_int, null airrate_mny, null chargeitemid_chr, r.casedoctor_chr, e.lastname_vchr casedoctorname,
       coalesce(l.diagnose_vchr, r.diagnose_vchr) diagnose_vchr, pt.paytypename_vchr, r.paytypeid_chr,
       (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = r.patientid_chr and pc.hjalririaid_chr = r.hjalririaid_chr) patientcardid_chr
  from t_opr_bih_leave l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? and l.status_int = 1 and l.outhjalriria_dat between ? and ? ";

        /// <summary>
        /// 科室在出院时间段内出院的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOutSql + "and l.outdeptid_chr = ? order by l.outhjalriria_dat", out p_dtbInBedInfo, p_strHjalririaID,
                DateTime.Parse(p_strDateStart), DateTime.Parse(p_strDateEnd), p_strDeptID);
        }

        /// <summary>
        /// 医生主管的、在出院时间段内出院的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetMyOutPatientInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDoctorID, string p_strDateStart, string p_strDateEnd, out DataTable p_dtbInBedInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOutSql + "and r.casedoctor_chr = ? order by l.outhjalriria_dat", out p_dtbInBedInfo, p_strHjalririaID,
                DateTime.Parse(p_strDateStart), DateTime.Parse(p_strDateEnd), p_strDoctorID);
        }

        private static int s_intValue(object p_objValue, int p_intDefault)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? p_intDefault : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 员工所属的科室 (部门属性 0000002), p_blnJustInPatient 时仅住院
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t2.deptid_chr, t2.deptname_vchr, t2.code_vchr, t2.shortno_chr, t2.pycode_chr, t2.attributeid,
       t1.default_inpatient_dept_int, t2.address_vchr
  from t_bse_deptemp t1, t_bse_deptdesc t2
 where t1.deptid_chr = t2.deptid_chr
   and t1.hjalririaid_chr = t2.hjalririaid_chr
   and t2.status_int = 1
   and t2.attributeid = '0000002'
   and t1.empid_chr = ? and t1.hjalririaid_chr = ?" + (p_blnJustInPatient ? " and t2.inpatientoroutpatient_int = 1" : "") + " order by t2.code_vchr",
                out p_dtbDept, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 全部住院科室 (病案室用, p_blnBA)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(string p_strHjalririaID, bool p_blnBA, IPrincipal p_objPrincipal, out DataTable p_dtbDept)
        {
            return m_lngGetAllDeptInfo(p_strHjalririaID, p_objPrincipal, "0000002", 1, out p_dtbDept);
        }

        /// <summary>
        /// 医生所在的病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaByDocID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbDept)
        {
            return m_lngGetAreaByEmp(p_strHjalririaID, p_objPrincipal, p_strEmpID, true, out p_dtbDept);
        }

        /// <summary>
        /// 某属性 (科室 0000002、病区 0000003 ...) 某状态的全部部门
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAttributeID, int p_intStatus, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, shortno_chr, pycode_chr, attributeid, parentid, category_int, inpatientoroutpatient_int
  from t_bse_deptdesc
 where hjalririaid_chr = ? and attributeid = ? and status_int = ?
 order by code_vchr", out p_dtbDept, p_strHjalririaID, p_strAttributeID, p_intStatus);
        }

        /// <summary>
        /// 全部在用的科室与病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAttributeDeptInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, shortno_chr, pycode_chr, attributeid, parentid
  from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1 and attributeid in ('0000002', '0000003')
 order by code_vchr", out p_dtbDept, p_strHjalririaID);
        }
    }
}
