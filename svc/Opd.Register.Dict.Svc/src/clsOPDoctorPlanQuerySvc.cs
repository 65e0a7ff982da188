using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Opd.Register.Dict.Svc
{
    /// <summary>
    /// 门诊医生排班查询（t_opr_opdoctorplan）
    /// </summary>
    public partial class clsOPDoctorPlanQuerySvc : clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 某天的全部医生排班，带医生、科室、挂号类型的名称，按时段、科室、医生排序
        /// </summary>
        /// <param name="p_strDate">日期 yyyy-MM-dd（或可被解析的日期串）</param>
        /// <param name="strHjalririaId">院区</param>
        /// <param name="p_strHjalririaID">医院</param>
        public long m_lngGetPlanByday(IPrincipal p_objPrincipal, string p_strDate, string strHjalririaId, string p_strHjalririaID, enmHjalriria p_enmHjalriria, out clsOPDoctorPlan_VO[] p_objResult)
        {
            p_objResult = new clsOPDoctorPlan_VO[0];
            string strDate = Convert.ToDateTime(p_strDate).ToString("yyyy-MM-dd");
            string strSQL = @"select t.opdrplanid_chr, to_char(t.plandate_dat, 'yyyy-mm-dd') as plandate, t.planperiod_chr,
                                     t.starttime_chr, t.endtime_chr, t.maxdiagtimes_int, t.optimes_int, t.opaddress_vchr,
                                     t.status_int, t.recordemp_chr, to_char(t.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as recorddate,
                                     t.opdcotor_chr, e.empno_chr, e.lastname_vchr,
                                     t.opdept_chr, d.deptname_vchr,
                                     t.registertypeid_chr, r.registertypename_vchr
                                from t_opr_opdoctorplan t
                                left join t_bse_employee e on e.empid_chr = t.opdcotor_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                left join t_bse_deptdesc d on d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                left join t_bse_registertype r on r.registertypeid_chr = t.registertypeid_chr and r.hjalririaid_chr = t.hjalririaid_chr
                               where t.plandate_dat = to_date(?, 'yyyy-mm-dd')
                                 and t.hjalririaid_chr = ?
                               order by t.planperiod_chr, t.opdept_chr, t.opdcotor_chr";
            DataTable dtbResult;
            long lngRes = m_lngQuery(strSQL, out dtbResult, strDate, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsOPDoctorPlan_VO> lstPlan = new List<clsOPDoctorPlan_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsOPDoctorPlan_VO objPlan = new clsOPDoctorPlan_VO();
                objPlan.m_strOPDrPlanID = m_strText(dr, "opdrplanid_chr");
                objPlan.m_strPlanDate = m_strText(dr, "plandate");
                objPlan.m_strPlanPeriod = m_strText(dr, "planperiod_chr");
                objPlan.m_strStartTime = m_strText(dr, "starttime_chr");
                objPlan.m_strEndTime = m_strText(dr, "endtime_chr");
                int intMax;
                int.TryParse(m_strText(dr, "maxdiagtimes_int"), out intMax);
                objPlan.m_intMaxDiagTimes = intMax;
                objPlan.m_strOPTIMES = m_strText(dr, "optimes_int");
                objPlan.m_strOPAddress = m_strText(dr, "opaddress_vchr");
                int intStatus;
                int.TryParse(m_strText(dr, "status_int"), out intStatus);
                objPlan.m_intStatus = intStatus;
                objPlan.m_objRecordDate = m_strText(dr, "recorddate");
                objPlan.m_objRecordEmp = new clsEmployeeVO();
                objPlan.m_objRecordEmp.strEmpID = m_strText(dr, "recordemp_chr");
                objPlan.m_objOPDoctor = new clsEmployeeVO();
                objPlan.m_objOPDoctor.strEmpID = m_strText(dr, "opdcotor_chr");
                objPlan.m_objOPDoctor.strEmpNO = m_strText(dr, "empno_chr");
                objPlan.m_objOPDoctor.strLastName = m_strText(dr, "lastname_vchr");
                objPlan.m_objOPDept = new clsDepartmentVO();
                objPlan.m_objOPDept.strDeptID = m_strText(dr, "opdept_chr");
                objPlan.m_objOPDept.strDeptName = m_strText(dr, "deptname_vchr");
                objPlan.m_objRegisterType = new clsRegisterType_VO();
                objPlan.m_objRegisterType.m_strRegisterTypeID = m_strText(dr, "registertypeid_chr");
                objPlan.m_objRegisterType.m_strRegisterTypeName = m_strText(dr, "registertypename_vchr");
                lstPlan.Add(objPlan);
            }
            p_objResult = lstPlan.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 在用的挂号类型，按编号排序 (挂号界面的挂号类型列表)
        /// </summary>
        public long m_lngGetRegType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegisterType_VO[] objResult)
        {
            objResult = new clsRegisterType_VO[0];
            string strSQL = @"select a.registertypeid_chr, a.registertypename_vchr, a.registertypeno_vchr, a.isdoctor_num, a.urgency_int
                                from t_bse_registertype a
                               where a.isusing_num = 1 and a.hjalririaid_chr = ?
                               order by a.registertypeno_vchr";
            DataTable dtbResult;
            long lngRes = m_lngQuery(strSQL, out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsRegisterType_VO> lstType = new List<clsRegisterType_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsRegisterType_VO objType = new clsRegisterType_VO();
                objType.m_strRegisterTypeID = m_strText(dr, "registertypeid_chr");
                objType.m_strRegisterTypeName = m_strText(dr, "registertypename_vchr");
                objType.m_strRegisterTypeNo = m_strText(dr, "registertypeno_vchr");
                decimal.TryParse(m_strText(dr, "isdoctor_num"), out objType.m_decRegPay);
                int.TryParse(m_strText(dr, "urgency_int"), out objType.m_intUrgency);
                lstType.Add(objType);
            }
            objResult = lstType.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 某天（及时段，空为全天）有医生排班的门诊科室；不给日期时为全部门诊科室
        /// </summary>
        public long m_lngGetOPDeptList(IPrincipal p_objPrincipal, string date, string strPerio, string strHjalririaId, out clsDepartmentVO[] objDep)
        {
            objDep = new clsDepartmentVO[0];
            DataTable dtbResult;
            long lngRes;
            if (string.IsNullOrEmpty(date))
            {
                lngRes = m_lngQuery(@"select d.deptid_chr, d.deptname_vchr, d.shortno_chr, d.pycode_chr, d.address_vchr
                                        from t_bse_deptdesc d
                                       where d.category_int = 0 and d.inpatientoroutpatient_int = 0
                                         and (d.attributeid = '0000002' or d.attributeid = '0000001')
                                         and d.hjalririaid_chr = ?
                                       order by d.shortno_chr", out dtbResult, strHjalririaId);
            }
            else
            {
                string strSQL = @"select distinct d.deptid_chr, d.deptname_vchr, d.shortno_chr, d.pycode_chr, d.address_vchr
                                    from t_opr_opdoctorplan t, t_bse_deptdesc d
                                   where d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                     and t.plandate_dat = to_date(?, 'yyyy-mm-dd')
                                     and t.hjalririaid_chr = ?" + (string.IsNullOrEmpty(strPerio) ? "" : " and t.planperiod_chr = ?") + @"
                                   order by d.shortno_chr";
                string strDate = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
                lngRes = string.IsNullOrEmpty(strPerio) ? m_lngQuery(strSQL, out dtbResult, strDate, strHjalririaId)
                                                        : m_lngQuery(strSQL, out dtbResult, strDate, strHjalririaId, strPerio);
            }
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsDepartmentVO> lstDept = new List<clsDepartmentVO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsDepartmentVO objDept = new clsDepartmentVO();
                objDept.strDeptID = m_strText(dr, "deptid_chr");
                objDept.strDeptName = m_strText(dr, "deptname_vchr");
                objDept.strShortNo = m_strText(dr, "shortno_chr");
                objDept.strPYCode = m_strText(dr, "pycode_chr");
                objDept.strAddress = m_strText(dr, "address_vchr");
                lstDept.Add(objDept);
            }
            objDep = lstDept.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 可挂号的门诊医生（科室 strDepID 为空时全部门诊科室），带所在科室
        /// </summary>
        public long m_lngGetOPDoctorListForReg(IPrincipal p_objPrincipal, string strDepID, string strHjalririaId, string p_strHjalririaID, out clsEmployeeVO[] objDoctor)
        {
            objDoctor = new clsEmployeeVO[0];
            string strSQL = @"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.pycode_chr, de.deptid_chr
                                from t_bse_employee e, t_bse_deptemp de, t_bse_deptdesc d
                               where de.empid_chr = e.empid_chr and de.hjalririaid_chr = e.hjalririaid_chr
                                 and d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
                                 and d.inpatientoroutpatient_int = 0 and e.status_int = 1
                                 and e.hjalririaid_chr = ?" + (string.IsNullOrEmpty(strDepID) ? "" : " and de.deptid_chr = ?") + @"
                               order by e.empno_chr";
            DataTable dtbResult;
            long lngRes = string.IsNullOrEmpty(strDepID) ? m_lngQuery(strSQL, out dtbResult, p_strHjalririaID)
                                                         : m_lngQuery(strSQL, out dtbResult, p_strHjalririaID, strDepID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsEmployeeVO> lstDoctor = new List<clsEmployeeVO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsEmployeeVO objEmp = new clsEmployeeVO();
                objEmp.strEmpID = m_strText(dr, "empid_chr");
                objEmp.strEmpNO = m_strText(dr, "empno_chr");
                objEmp.strLastName = objEmp.strName = m_strText(dr, "lastname_vchr");
                objEmp.strPYCode = m_strText(dr, "pycode_chr");
                objEmp.strDEPTID_CHR = m_strText(dr, "deptid_chr");
                lstDoctor.Add(objEmp);
            }
            objDoctor = lstDoctor.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 专家科室: the expert departments (expertdeptflag_int 1, in use) under the chosen department (parentid), by code
        /// </summary>
        public long m_lngGetExpertDepartment(string ParentDeptID, string p_strHjalririaID, out DataTable dtRecord)
        {
            return m_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.pycode_chr
                                  from t_bse_deptdesc d
                                 where d.parentid = ? and d.hjalririaid_chr = ? and d.expertdeptflag_int = 1 and nvl(d.status_int, 1) = 1
                                 order by d.code_vchr", out dtRecord, ParentDeptID, p_strHjalririaID);
        }

        private static string m_strText(DataRow p_dr, string p_strColumn)
        {
            return m_strValue(p_dr, p_strColumn) ?? string.Empty;
        }
    }
}
