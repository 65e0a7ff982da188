using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 门诊预约查询 (续): 专家与号源、病人与字典、预约统计、网络预约的订单 (284 clsDcl_Appointment)
    /// </summary>
    public partial class clsAppointPlatSvc
    {
        /// <summary>
        /// 专家 (在用, 专家标志): empid_chr, empno_chr, lastname_vchr, pycode_chr, deptid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetExpert(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngGetDoctors(" and a.isexpert_chr = '1'", p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 全部出诊医生 (有处方权的在用员工)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllExpert(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngGetDoctors(" and a.hasprescriptionright_chr = '1'", p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 医生 (回访的医生选择): empid_chr, lastname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctor(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngGetDoctors(" and a.hasprescriptionright_chr = '1'", p_strHjalririaID, out p_dtResult);
        }

        private static long s_lngGetDoctors(string p_strWhere, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.technicalrank_chr,
                                                           (select min(d.deptid_chr) from t_bse_deptemp d where d.empid_chr = a.empid_chr and d.hjalririaid_chr = a.hjalririaid_chr) as deptid_chr
                                                      from t_bse_employee a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1" + p_strWhere + " order by a.empno_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在用门诊科室: deptid_chr, deptname_vchr, code_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptMent(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr from t_bse_deptdesc a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1 and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1)
                                                     order by a.code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的病人身份 (费别)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatType(string p_strHjalririaID, out DataTable p_dtbPatType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.paytypeid_chr, a.paytypename_vchr, a.chargepercent_dec from t_bse_patientpaytype a
                                                     where a.hjalririaid_chr = ? and a.isusing_num = 1 order by a.paytypeid_chr", out p_dtbPatType, p_strHjalririaID);
        }

        /// <summary>
        /// 医生当天该时段的号: 每号分钟数 (出诊计划 timeinterval_vchr) 与限号
        /// </summary>
        [AutoComplete]
        public long m_lngSetYYNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, out string p_strYYNoInterval, out int p_intMaxYYNo)
        {
            p_strYYNoInterval = string.Empty;
            p_intMaxYYNo = 0;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(a.timeinterval_vchr) as timeinterval, max(a.maxdiagtimes_int) as maxno from t_opr_opdoctorplan a
                                                            where a.hjalririaid_chr = ? and a.opdcotor_chr = ? and a.status_int = 1
                                                              and a.plandate_dat = to_date(?, 'yyyy-mm-dd') and a.planperiod_chr = ?",
                out dt, p_strHjalririaID, p_strEmpId, p_dtmYYDate.ToString("yyyy-MM-dd"), p_strPeriod);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strYYNoInterval = dt.Rows[0]["timeinterval"].ToString().Trim();
                p_intMaxYYNo = dt.Rows[0]["maxno"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["maxno"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 医生当天该时段的号: 全部 (1 至限号)、已约 (未取消的预约)、未约; 医生不出诊时都为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocReserveNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, bool p_blnIsDoctorWork,
            out List<string> p_lstNoReserveNo, out List<string> p_lstReserveNo, out List<string> p_lstAllNo)
        {
            p_lstNoReserveNo = new List<string>();
            p_lstReserveNo = new List<string>();
            p_lstAllNo = new List<string>();
            if (!p_blnIsDoctorWork)
                return 1;
            string strInterval;
            int intMax;
            long lngRes = m_lngSetYYNo(p_dtmYYDate, p_strPeriod, p_strEmpId, p_strHjalririaID, out strInterval, out intMax);
            if (lngRes <= 0)
                return lngRes;
            DataTable dtUsed;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select t.reserveno_chr from t_opr_appointmentregister t
                                                       where t.hjalririaid_chr = ? and t.expertid_chr = ? and t.reserveperiod = ?
                                                         and t.reservedate = to_date(?, 'yyyy-mm-dd') and t.status <> '2'",
                out dtUsed, p_strHjalririaID, p_strEmpId, p_strPeriod, p_dtmYYDate.ToString("yyyy-MM-dd"));
            HashSet<string> setUsed = new HashSet<string>();
            foreach (DataRow dr in dtUsed.Rows)
                setUsed.Add(dr["reserveno_chr"].ToString().Trim());
            for (int i = 1; i <= intMax; i++)
            {
                p_lstAllNo.Add(i.ToString());
                (setUsed.Contains(i.ToString()) ? p_lstReserveNo : p_lstNoReserveNo).Add(i.ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// 诊疗卡的病人, 作预约信息 (ID、卡号、姓名、性别、生日、身份证、电话、住址); 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatInfo(string p_strCardNo, string p_strHjalririaID, out clsAppointment_VO p_objOrderVO)
        {
            p_objOrderVO = null;
            DataTable dt;
            long lngRes = m_lngGetPatientFromBase(p_strCardNo, p_strHjalririaID, out dt);
            if (lngRes <= 0 || dt.Rows.Count == 0)
                return lngRes;
            DataRow dr = dt.Rows[0];
            p_objOrderVO = new clsAppointment_VO();
            p_objOrderVO.m_strPatientId = dr["patientid_chr"].ToString().Trim();
            p_objOrderVO.m_strPatientCard = dr["patientcardid_chr"].ToString().Trim();
            p_objOrderVO.m_strPatientName = dr["name_vchr"].ToString().Trim();
            p_objOrderVO.m_strSex = dr["sex_chr"].ToString().Trim();
            p_objOrderVO.m_dtBirth = dr["birth_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["birth_dat"]);
            p_objOrderVO.m_strIdCardNo = dr["idcard_chr"].ToString().Trim();
            p_objOrderVO.m_strPhone = dr["homephone_vchr"].ToString().Trim();
            p_objOrderVO.m_strAddress = dr["homeaddress_vchr"].ToString().Trim();
            p_objOrderVO.m_blnIsZlk = true;
            return lngRes;
        }

        private const string c_strPatientSelect = @"select b.patientcardid_chr, a.patientid_chr, a.lastname_vchr as name_vchr, a.sex_chr, a.birth_dat, a.idcard_chr,
                                                           a.homephone_vchr, a.homeaddress_vchr
                                                      from t_bse_patient a, t_bse_patientcard b
                                                     where a.patientid_chr = b.patientid_chr and a.hjalririaid_chr = ? and b.status_int > 0";

        /// <summary>
        /// 诊疗卡的病人: patientcardid_chr, patientid_chr, name_vchr, sex_chr, ...
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientFromBase(string p_strCard, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + " and b.patientcardid_chr = ?", out p_dtResult, p_strHjalririaID, p_strCard);
        }

        /// <summary>
        /// 姓名的病人 (同上)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientFromBaseByName(string p_strName, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientSelect + " and a.lastname_vchr = ? order by b.patientcardid_chr", out p_dtResult, p_strHjalririaID, p_strName);
        }

        private const string c_strCaseSelect = @"select b.patientcardid_chr, a.patientid_chr, a.lastname_vchr as name_vchr, a.sex_chr, h.casehisid_chr, h.recorddate_dat,
                                                        h.diag_vchr as DIAG_VCHR, h.diagdept_chr as deptid_chr, d.deptname_vchr, h.diagdr_chr as empid_chr, e.lastname_vchr
                                                   from t_opr_outpatientcasehis h
                                                   join t_bse_patient a on a.patientid_chr = h.patientid_chr
                                                   join t_bse_patientcard b on b.patientid_chr = a.patientid_chr and b.status_int > 0
                                                   left join t_bse_deptdesc d on d.deptid_chr = h.diagdept_chr and d.hjalririaid_chr = h.hjalririaid_chr
                                                   left join t_bse_employee e on e.empid_chr = h.diagdr_chr and e.hjalririaid_chr = h.hjalririaid_chr
                                                  where h.hjalririaid_chr = ?";

        /// <summary>
        /// 诊疗卡病人的门诊病历 (新登记回访时选一次就诊): name_vchr, recorddate_dat, DIAG_VCHR, deptname_vchr, lastname_vchr (医生), casehisid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoCardID(string p_strCarID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strCaseSelect + " and b.patientcardid_chr = ? order by h.recorddate_dat desc", out p_dtResult, p_strHjalririaID, p_strCarID);
        }

        /// <summary>
        /// 姓名病人的门诊病历 (同上)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByName(string p_strName, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strCaseSelect + " and a.lastname_vchr = ? order by h.recorddate_dat desc", out p_dtResult, p_strHjalririaID, p_strName);
        }

        /// <summary>
        /// 预约统计: 预约日期段内, 按预约单位、时段、专家、登记人、状态、方式 (reservetype) 过滤 (空或 "全部" 为不限), 每个专家、日期、时段的预约数与各状态数
        /// </summary>
        [AutoComplete]
        public long m_lngRptTable(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCompanyId, string p_strPeriod, string p_strExpertNo, string p_strYYEmployNo,
            string p_strStatus, string p_strWay, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, p_dtmBegin.ToString("yyyy-MM-dd"), p_dtmEnd.ToString("yyyy-MM-dd") };
            string strWhere = string.Empty;
            string[,] arrFilter = { { "t.companyid_chr", p_strCompanyId }, { "t.reserveperiod", p_strPeriod }, { "t.expertid_chr", p_strExpertNo },
                                    { "t.djuser_chr", p_strYYEmployNo }, { "t.status", p_strStatus }, { "t.reservetype", p_strWay } };
            for (int i = 0; i < arrFilter.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(arrFilter[i, 1]) && arrFilter[i, 1].Trim() != string.Empty && arrFilter[i, 1].Trim() != "全部")
                {
                    strWhere += " and " + arrFilter[i, 0] + " = ?";
                    lstParam.Add(arrFilter[i, 1].Trim());
                }
            }
            return clsParameterSqlTool.s_lngQuery(@"select to_char(t.reservedate, 'yyyy-mm-dd') as reservedate, t.reserveperiod, t.expertid_chr, max(t.reserveexpert) as reserveexpert,
                                                           max(d.deptname_vchr) as deptname_vchr, count(1) as total,
                                                           sum(decode(t.status, '0', 1, 0)) as reserved, sum(decode(t.status, '1', 1, '5', 1, 0)) as registered,
                                                           sum(decode(t.status, '2', 1, 0)) as cancelled, sum(decode(t.status, '3', 1, 0)) as returned,
                                                           sum(nvl(t.ghfee_dec, 0) + nvl(t.zlfee_dec, 0)) as fee
                                                      from t_opr_appointmentregister t
                                                      left join t_bse_deptdesc d on d.deptid_chr = t.docindept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                                     where t.hjalririaid_chr = ? and t.reservedate between to_date(?, 'yyyy-mm-dd') and to_date(?, 'yyyy-mm-dd')" + strWhere + @"
                                                     group by to_char(t.reservedate, 'yyyy-mm-dd'), t.reserveperiod, t.expertid_chr
                                                     order by 1, 2, 3", out p_dtResult, lstParam.ToArray());
        }

        [AutoComplete]
        public long m_lngRptTable_Sollavio(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCompanyId, string p_strPeriod, string p_strExpertNo, string p_strYYEmployNo,
            string p_strStatus, string p_strWay, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngRptTable(p_dtmBegin, p_dtmEnd, p_strCompanyId, p_strPeriod, p_strExpertNo, p_strYYEmployNo, p_strStatus, p_strWay, p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 网络预约的卡号、订单号 (extendid_vchr) 与应收 (挂号费 + 诊疗费)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNetReserveOrderNo(string p_strReserveId, string p_strHjalririaID, out string p_strCardNo, out string p_strReserveOrderNo, out decimal p_decExpectFee)
        {
            p_strCardNo = p_strReserveOrderNo = string.Empty;
            p_decExpectFee = 0;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.patientcardid_chr, t.extendid_vchr, nvl(t.ghfee_dec, 0) + nvl(t.zlfee_dec, 0) as fee
                                                             from t_opr_appointmentregister t where t.reserveid = ? and t.hjalririaid_chr = ?", out dt, p_strReserveId, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strCardNo = dt.Rows[0]["patientcardid_chr"].ToString().Trim();
                p_strReserveOrderNo = dt.Rows[0]["extendid_vchr"].ToString().Trim();
                p_decExpectFee = Convert.ToDecimal(dt.Rows[0]["fee"]);
            }
            return lngRes;
        }
    }

    public partial class clsAppointPlatUpdateSvc
    {
        /// <summary>
        /// 预约挂号收费: 状态 1 (已收费), 记下挂号费与诊疗费
        /// </summary>
        [AutoComplete]
        public long m_lngRegReserve(string p_strReserveId, decimal p_decGhFee, decimal p_decZlFee, decimal p_decGbFee, int p_intIsTranException, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_appointmentregister set status = '1', ghfee_dec = ?, zlfee_dec = ? where reserveid = ? and hjalririaid_chr = ?",
                p_decGhFee, p_decZlFee, p_strReserveId, p_strHjalririaID);
        }

        /// <summary>
        /// 预约挂号退号: 状态 3, 记下退号时间与退号人
        /// </summary>
        [AutoComplete]
        public long m_lngRegBackReserve(string p_strReserveId, DateTime p_dtmCancelDate, string p_strCancelUser, int p_intIsTranException, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_appointmentregister set status = '3', canceldate = ?, canceluser = ? where reserveid = ? and hjalririaid_chr = ?",
                p_dtmCancelDate, p_strCancelUser, p_strReserveId, p_strHjalririaID);
        }
    }
}
