using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊病人基本信息查询
    /// 调用者: Opd.Charge.Gui (clsCtl_OPCharge 按卡号找病人), Opd.Base.Gui (Inf_clsSvc_PatientBasicInfo_Query), Opd.Register.Gui (病人登记的来源科室、介绍医生)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_PatientBasicInfo_Query : clsMiddleTierBase
    {
        public clsSvc_PatientBasicInfo_Query()
            : base()
        {
            this.strObjectName = "clsSvc_PatientBasicInfo_Query";
        }

        /// <summary>
        /// 按就诊卡号取病人 (卡有效: status_int > 0): 病人ID、姓名、性别、费别、身份证
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCardID(string strCardID, string p_strHjalririaID, out DataTable dtbResult, bool flag)
        {
            string strSQL = @"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.paytypeid_chr, a.idcard_chr, a.birth_dat, b.patientcardid_chr
                                from t_bse_patient a, t_bse_patientcard b
                               where a.patientid_chr = b.patientid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and b.status_int > 0
                                 and b.patientcardid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strHjalririaID, p_strHjalririaID, strCardID);
        }

        /// <summary>
        /// 科室列表 (在用, 门诊或门诊住院共用)；strPerio 不为空时为科室代码、拼音码或名称的匹配式 (病人登记的来源科室输入 "代码%")。
        /// 调用者传入的 strDate 不是日期 (病人登记传 "1", 报表传空)，不按日期筛选
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDeptListByDate(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, out clsDepartmentVO[] objDep, string strHosID)
        {
            objDep = new clsDepartmentVO[0];
            string strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr
                                from t_bse_deptdesc a
                               where a.hjalririaid_chr = ? and a.status_int = 1
                                 and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1){0}
                               order by a.code_vchr";
            DataTable dtbDept;
            long lngRes = string.IsNullOrEmpty(strPerio)
                ? clsParameterSqlTool.s_lngQuery(string.Format(strSQL, ""), out dtbDept, strHosID)
                : clsParameterSqlTool.s_lngQuery(string.Format(strSQL, " and (a.code_vchr like ? or upper(a.pycode_chr) like upper(?) or a.deptname_vchr like ?)"), out dtbDept,
                    strHosID, strPerio, strPerio, strPerio);
            if (lngRes <= 0)
                return lngRes;
            objDep = new clsDepartmentVO[dtbDept.Rows.Count];
            for (int i = 0; i < objDep.Length; i++)
            {
                DataRow dr = dtbDept.Rows[i];
                objDep[i] = new clsDepartmentVO();
                objDep[i].strDeptID = dr["deptid_chr"].ToString().Trim();
                objDep[i].strDeptName = dr["deptname_vchr"].ToString().Trim();
                objDep[i].strShortNo = dr["code_vchr"].ToString().Trim();
                objDep[i].strPYCode = dr["pycode_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 医生列表 (有处方权的在用员工, strDepID 不为空时为该科室的)；strPerio 不为空时为工号、拼音码或姓名的开头 (病人登记的介绍医生输入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDoctorList(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, string strDepID, string strRegType,
            out clsEmployeeVO[] objDoctor, string strHosID)
        {
            objDoctor = new clsEmployeeVO[0];
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object> { strHosID };
            string strWhere = "";
            if (!string.IsNullOrEmpty(strDepID))
            {
                strWhere += " and exists (select 1 from t_bse_deptemp d where d.empid_chr = a.empid_chr and d.hjalririaid_chr = a.hjalririaid_chr and d.deptid_chr = ?)";
                lstValue.Add(strDepID);
            }
            if (!string.IsNullOrEmpty(strPerio))
            {
                strWhere += " and (a.empno_chr like ? or upper(a.pycode_chr) like upper(?) or a.lastname_vchr like ?)";
                lstValue.AddRange(new object[] { strPerio + "%", strPerio + "%", strPerio + "%" });
            }
            DataTable dtbEmp;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.isexpert_chr, a.isexternalexpert_chr, a.officephone_vchr
                                                             from t_bse_employee a
                                                            where a.hjalririaid_chr = ? and a.status_int = 1 and a.hasprescriptionright_chr = '1'" + strWhere + @"
                                                            order by a.empno_chr", out dtbEmp, lstValue.ToArray());
            if (lngRes <= 0)
                return lngRes;
            objDoctor = new clsEmployeeVO[dtbEmp.Rows.Count];
            for (int i = 0; i < objDoctor.Length; i++)
            {
                DataRow dr = dtbEmp.Rows[i];
                objDoctor[i] = new clsEmployeeVO();
                objDoctor[i].strEmpID = dr["empid_chr"].ToString().Trim();
                objDoctor[i].strEmpNO = dr["empno_chr"].ToString().Trim();
                objDoctor[i].strName = objDoctor[i].strLastName = dr["lastname_vchr"].ToString().Trim();
                objDoctor[i].strPYCode = dr["pycode_chr"].ToString().Trim();
                objDoctor[i].strIsExpert = dr["isexpert_chr"].ToString().Trim() == "" ? "0" : dr["isexpert_chr"].ToString().Trim();
                objDoctor[i].strIsExternalExpert = dr["isexternalexpert_chr"].ToString().Trim() == "" ? "0" : dr["isexternalexpert_chr"].ToString().Trim();
                objDoctor[i].strOfficePhone = dr["officephone_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的门诊挂号 (卡号或病人ID): 挂号号、日期、科室、医生、身份; p_blnIsRegisterOnly 时只取未退的挂号
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterInfoByCard(bool p_blnIsRegisterOnly, string strCardID, out DataTable dtbResult, string strType, string strHosID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.registerno_chr, a.registerdate_dat, a.patientid_chr, a.diagdept_chr, d.deptname_vchr,
                                                           a.diagdoctor_chr, e.lastname_vchr as doctorname_vchr, a.paytypeid_chr, a.flag_int
                                                      from t_opr_patientregister a
                                                      left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_bse_employee e on e.empid_chr = a.diagdoctor_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.hjalririaid_chr = ?
                                                       and (a.patientid_chr = ? or a.patientid_chr in (select c.patientid_chr from t_bse_patientcard c where c.patientcardid_chr = ?))" +
                                                  (p_blnIsRegisterOnly ? " and a.returndate_dat is null" : "") + @"
                                                     order by a.registerdate_dat desc", out dtbResult, strHosID, strCardID, strCardID);
        }

        /// <summary>
        /// 门诊就诊记录 (挂号) 按调用方的条件 (如 "WHERE patientcardid_chr='...'"): 卡号、姓名、性别、生日、身份名、挂号号、挂号日期
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByAny(string strSQL, out DataTable dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select * from (select c.patientcardid_chr, p.lastname_vchr as name_vchr, p.sex_chr, p.birth_dat, t.paytypename_vchr,
                                                                          r.registerno_chr, r.registerdate_dat, r.registerid_chr, r.patientid_chr
                                                                     from t_opr_patientregister r
                                                                     join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                                                     join t_bse_patientcard c on c.patientid_chr = r.patientid_chr
                                                                     left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr) v " +
                                                  strSQL + " order by registerdate_dat desc", out dtbResult);
        }
    }
}
