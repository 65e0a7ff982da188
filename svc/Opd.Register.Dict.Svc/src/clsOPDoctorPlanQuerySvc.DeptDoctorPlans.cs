using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Svc
{
    /// <summary>
    /// 排班查询的其余部分：某天某科室的排班、有排班的科室与医生、按挂号类型的医生、病人身份（费用属性）
    /// </summary>
    public partial class clsOPDoctorPlanQuerySvc
    {
        /// <summary>
        /// 某天（及时段）有排班的门诊科室
        /// </summary>
        public long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal, string strDate, string strPerio, out clsDepartmentVO[] objDep, string strHosID)
        {
            return m_lngGetOPDeptList(p_objPrincipal, strDate, strPerio, strHosID, out objDep);
        }

        /// <summary>
        /// 某天（时段、科室、挂号类型为空时不限）排了班的医生；不给日期时为可挂号的全部门诊医生
        /// </summary>
        public long m_lngGetOPDoctorList(IPrincipal p_objPrincipal, string strDate, string strPerio, string strDepID, string strRegType, out clsEmployeeVO[] objDoctor, string strHosID,
            string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(strDate))
                return m_lngGetOPDoctorListForReg(p_objPrincipal, strDepID, strHosID, p_strHjalririaID, out objDoctor);
            objDoctor = new clsEmployeeVO[0];
            clsOPDoctorPlan_VO[] arrPlan;
            long lngRes = m_lngGetPlanByday(p_objPrincipal, strDate, strHosID, p_strHjalririaID, enmHjalriria.jalmevan, out arrPlan);
            List<clsEmployeeVO> lstDoctor = new List<clsEmployeeVO>();
            List<string> lstID = new List<string>();
            foreach (clsOPDoctorPlan_VO objPlan in arrPlan)
            {
                if ((!string.IsNullOrEmpty(strPerio) && objPlan.m_strPlanPeriod != strPerio) || (!string.IsNullOrEmpty(strDepID) && objPlan.m_objOPDept.strDeptID != strDepID)
                    || (!string.IsNullOrEmpty(strRegType) && objPlan.m_objRegisterType.m_strRegisterTypeID != strRegType) || lstID.Contains(objPlan.m_objOPDoctor.strEmpID))
                    continue;
                lstID.Add(objPlan.m_objOPDoctor.strEmpID);
                objPlan.m_objOPDoctor.strName = objPlan.m_objOPDoctor.strLastName;
                objPlan.m_objOPDoctor.strDEPTID_CHR = objPlan.m_objOPDept.strDeptID;
                lstDoctor.Add(objPlan.m_objOPDoctor);
            }
            objDoctor = lstDoctor.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 今天在科室排了该挂号类型班的医生
        /// </summary>
        public long m_lngGetDoctorListByRegNOType(string DeptID, string RegisterTypeID, string strHjalririaId, string p_strHjalririaID, out clsEmployeeVO[] objDoctor)
        {
            return m_lngGetOPDoctorList(null, DateTime.Today.ToString("yyyy-MM-dd"), null, DeptID, RegisterTypeID, out objDoctor, strHjalririaId, p_strHjalririaID);
        }

        /// <summary>
        /// 科室可挂号的医生（医保挂号）
        /// </summary>
        public long m_lngGetDoctorListSZYB(string DeptID, string p_strHjalririaID, out clsEmployeeVO[] objDoctor)
        {
            return m_lngGetOPDoctorListForReg(null, DeptID, p_strHjalririaID, p_strHjalririaID, out objDoctor);
        }

        /// <summary>
        /// 某天某科室的排班
        /// </summary>
        public long m_lngGetPlanByDateAndDep(IPrincipal p_objPrincipal, string strDate, string strDepID, string p_strHjalririaID, out clsOPDoctorPlan_VO[] objPlan)
        {
            clsOPDoctorPlan_VO[] arrPlan;
            long lngRes = m_lngGetPlanByday(p_objPrincipal, strDate, p_strHjalririaID, p_strHjalririaID, enmHjalriria.jalmevan, out arrPlan);
            objPlan = Array.FindAll(arrPlan, p => string.IsNullOrEmpty(strDepID) || strDepID == "%" || p.m_objOPDept.strDeptID == strDepID);
            return lngRes;
        }

        /// <summary>
        /// 某天某科室（% 为全部）的排班：排班、时段、医生、科室、挂号类型与已挂号数
        /// </summary>
        public long m_lngGetPlanByDateAndDep(IPrincipal p_objPrincipal, string p_strDate, string strDepID, string strHjalririaId, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out DataTable dtbResult)
        {
            return m_lngQuery(@"select t.opdrplanid_chr, to_char(t.plandate_dat, 'yyyy-mm-dd') as plandate, t.planperiod_chr, t.starttime_chr, t.endtime_chr, t.maxdiagtimes_int,
                                       t.optimes_int, t.opaddress_vchr, t.status_int, t.opdcotor_chr, e.empno_chr, e.lastname_vchr, t.opdept_chr, d.deptname_vchr,
                                       t.registertypeid_chr, r.registertypename_vchr, r.isdoctor_num, t.recordemp_chr, t.recorddate_dat,
                                       e.lastname_vchr as doctorname, t.optimes_int as maxptimes
                                  from t_opr_opdoctorplan t
                                  left join t_bse_employee e on e.empid_chr = t.opdcotor_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                  left join t_bse_registertype r on r.registertypeid_chr = t.registertypeid_chr and r.hjalririaid_chr = t.hjalririaid_chr
                                 where t.plandate_dat = to_date(?, 'yyyy-mm-dd') and t.hjalririaid_chr = ? and t.opdept_chr like ?
                                 order by t.planperiod_chr, t.opdept_chr, t.opdcotor_chr", out dtbResult,
                Convert.ToDateTime(p_strDate).ToString("yyyy-MM-dd"), p_strHjalririaID, string.IsNullOrEmpty(strDepID) ? "%" : strDepID);
        }

        /// <summary>
        /// 在用的病人身份（费用属性）
        /// </summary>
        public long m_lngGetPatType(IPrincipal objPri, string p_strHjalririaID, out clsPatientType_VO[] clsResult)
        {
            clsResult = new clsPatientType_VO[0];
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select t.paytypeid_chr, t.paytypename_vchr, t.paytypeno_vchr, t.memo_vchr, t.paylimit_mny, t.chargepercent_dec
                                         from t_bse_patientpaytype t
                                        where t.hjalririaid_chr = ? and nvl(t.isusing_num, 1) = 1
                                        order by t.paytypeno_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsPatientType_VO> lstType = new List<clsPatientType_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsPatientType_VO objType = new clsPatientType_VO();
                objType.m_strPayTypeID = m_strText(dr, "paytypeid_chr");
                objType.m_strPayTypeName = m_strText(dr, "paytypename_vchr");
                objType.m_strPayTypeNo = m_strText(dr, "paytypeno_vchr");
                objType.m_strMemo = m_strText(dr, "memo_vchr");
                decimal.TryParse(m_strText(dr, "paylimit_mny"), out objType.m_decRecipeLimit);
                decimal decPercent;
                if (decimal.TryParse(m_strText(dr, "chargepercent_dec"), out decPercent) && decPercent > 0)
                    objType.m_decDiscount = decPercent / 100;
                lstType.Add(objType);
            }
            clsResult = lstType.ToArray();
            return lngRes;
        }
    }
}
