using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 医疗组 (t_bse_groupdesc, 组员 t_bse_groupemp): 医生所在的组, 组内医生所管病人的床位
    /// </summary>
    public partial class clsHjalririaManagerSvc
    {
        /// <summary>
        /// 医生 (未到期) 所在的医疗组, 以 107 选择框的科室列名 (DEPTID_CHR 为组号, DEPTNAME_VCHR 为组名, code_vchr, pycode_chr, ATTRIBUTEID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocGroupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbGroup)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.groupid_chr deptid_chr, g.groupname_vchr deptname_vchr, g.usercode_chr code_vchr, '' pycode_chr, '' attributeid
  from t_bse_groupdesc g
  join t_bse_groupemp ge on ge.groupid_chr = g.groupid_chr and ge.hjalririaid_chr = g.hjalririaid_chr
 where ge.empid_chr = ? and g.hjalririaid_chr = ? and (ge.end_dat is null or ge.end_dat > current_timestamp)
 order by g.sort_int, g.groupid_chr", out p_dtbGroup, p_strEmpID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataColumn dc in p_dtbGroup.Columns)
                    if (dc.ColumnName == "deptid_chr" || dc.ColumnName == "deptname_vchr" || dc.ColumnName == "attributeid")
                        dc.ColumnName = dc.ColumnName.ToUpper();
            }
            return lngRes;
        }

        /// <summary>
        /// 医疗组 (未到期的组员) 作为经治医生所管病人所在的床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetInBedInfoByGroupID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupID, out DataTable p_dtbBeds)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + @"and r.casedoctor_chr in (select ge.empid_chr from t_bse_groupemp ge
   where ge.groupid_chr = ? and ge.hjalririaid_chr = r.hjalririaid_chr and (ge.end_dat is null or ge.end_dat > current_timestamp))
 order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBeds, p_strHjalririaID, p_strGroupID);
        }
    }
}

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 修改病人资料 (1510 病人一览 › 修改病人, 128 frmEditPatientBasInfo)
    /// </summary>
    public partial class clsHjalririaManagerSvc
    {
        /// <summary>
        /// 写回病人的基本资料 (t_bse_patient): 姓名、性别、身份证、民族、婚姻、籍贯、出生地、职业、工作单位、住址、电话、联系人及其电话
        /// </summary>
        [AutoComplete]
        public long m_lngModifyPatientBaseInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, global::jalmeDor.Emr.ValueObject.clsEmrPatient_VO p_objPatient)
        {
            if (p_objPatient == null || string.IsNullOrEmpty(p_objPatient.m_strPATIENTID_CHR))
                return -1;
            global::jalmeDor.Emr.ValueObject.clsEmrPatient_VO p = p_objPatient;
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_patient
   set lastname_vchr = ?, sex_chr = ?, idcard_chr = ?, race_vchr = ?, married_chr = ?, nativeplace_vchr = ?, birthplace_vchr = ?, occupation_vchr = ?,
       employer_vchr = ?, homeaddress_vchr = ?, homephone_vchr = ?, contactpersonfirstname_vchr = ?, contactpersonphone_vchr = ?, modifytime_dat = ?
 where patientid_chr = ? and hjalririaid_chr = ?", p.m_strLASTNAME_VCHR, p.m_strSEX_CHR, p.m_strIDCARD_CHR, p.m_strRACE_VCHR, p.m_strMARRIED_CHR,
                p.m_strNATIVEPLACE_VCHR, p.m_strBIRTHPLACE_VCHR, p.m_strOCCUPATION_VCHR, p.m_strEMPLOYER_VCHR, p.m_strHOMEADDRESS_VCHR, p.m_strHOMEPHONE_VCHR,
                p.m_strCONTACTPERSONFIRSTNAME_VCHR, p.m_strCONTACTPERSONPHONE_VCHR, System.DateTime.Now, p.m_strPATIENTID_CHR, p_strHjalririaID);
        }
    }
}
