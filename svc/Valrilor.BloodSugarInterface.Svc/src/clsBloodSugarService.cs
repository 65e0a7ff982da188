using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.BloodSugarInterface.Svc
{
    /// <summary>
    /// 血糖接口：血糖平台取的科室、病区、工作人员、用户科室、在院病人、转科、出院、医嘱（开始时间起），平台回传的血糖值（t_bih_gluinfo）
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBloodSugarService : clsMiddleTierBase
    {
        /// <summary>
        /// 开始时间（yyyy-MM-dd HH:mm:ss）；空时为很早
        /// </summary>
        private static DateTime m_dtmStart(string p_strStartTime)
        {
            DateTime dtmStart;
            return DateTime.TryParse(p_strStartTime, out dtmStart) ? dtmStart : new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// 在用的科室（inpatientoroutpatient_int 1 为住院的）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.pycode_chr, d.category_int, d.inpatientoroutpatient_int, d.parentid
                                                      from t_bse_deptdesc d where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 order by d.deptid_chr",
                out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 科室与其病区（上级 parentid）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptVsWard(string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.deptname_vchr, d.parentid as wardid_chr, w.deptname_vchr as wardname_vchr
                                                      from t_bse_deptdesc d join t_bse_deptdesc w on w.deptid_chr = d.parentid and w.hjalririaid_chr = d.hjalririaid_chr
                                                     where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 order by d.deptid_chr",
                out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 在职工作人员
        /// </summary>
        [AutoComplete]
        public long m_lngGetStaffInfo(string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.sex_chr, e.technicalrank_chr, e.pycode_chr
                                                      from t_bse_employee e where e.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1 order by e.empno_chr",
                out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 工作人员所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserVsDept(string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.empid_chr, e.empno_chr, m.deptid_chr, m.default_dept_int
                                                      from t_bse_deptemp m join t_bse_employee e on e.empid_chr = m.empid_chr and e.hjalririaid_chr = m.hjalririaid_chr
                                                     where m.hjalririaid_chr = ? order by m.empid_chr, m.deptid_chr",
                out p_dtbResult, p_strHjalririaId);
        }

        /// <summary>
        /// 开始时间起入院、还在院的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, r.inpatient_dat,
                                                           r.deptid_chr, r.areaid_chr, r.bedid_chr, r.diagnose_vchr
                                                      from t_opr_bih_register r left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.hjalririaid_chr = ? and r.inpatient_dat >= ? and nvl(r.pstatus_int, 0) <> 3 and nvl(r.status_int, 1) = 1
                                                     order by r.inpatient_dat",
                out p_dtbResult, p_strHjalririaId, m_dtmStart(p_strStartTime));
        }

        /// <summary>
        /// 开始时间起的转科
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientTransferred(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.transferid_chr, t.registerid_chr, t.sourcedeptid_chr, t.sourceareaid_chr, t.sourcebedid_chr, t.targetdeptid_chr,
                                                           t.targetareaid_chr, t.targetbedid_chr, t.modify_dat
                                                      from t_opr_bih_transfer t where t.hjalririaid_chr = ? and t.modify_dat >= ? order by t.modify_dat",
                out p_dtbResult, p_strHjalririaId, m_dtmStart(p_strStartTime));
        }

        /// <summary>
        /// 开始时间起的出院
        /// </summary>
        [AutoComplete]
        public long m_lngGetLeavePatient(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select l.leaveid_chr, l.registerid_chr, l.outhjalriria_dat, l.outdeptid_chr, l.outareaid_chr, l.outbedid_chr, l.diagnose_vchr
                                                      from t_opr_bih_leave l where l.hjalririaid_chr = ? and l.outhjalriria_dat >= ? and nvl(l.status_int, 1) = 1
                                                     order by l.outhjalriria_dat",
                out p_dtbResult, p_strHjalririaId, m_dtmStart(p_strStartTime));
        }

        /// <summary>
        /// 医嘱的列
        /// </summary>
        private const string c_strOrderSelect = @"select o.orderid_chr, o.registerid_chr, o.name_vchr, o.executetype_int, o.execfreqname_chr, o.dosage_dec, o.dosageunit_chr,
       o.startdate_dat, o.postdate_dat, o.stopdate_dat, o.status_int, o.doctor_vchr, o.curareaid_chr, o.curbedid_chr
  from t_opr_bih_order o
 where o.hjalririaid_chr = ?";

        /// <summary>
        /// 开始时间起提交（执行）的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOrderSelect + " and o.postdate_dat >= ? order by o.postdate_dat", out p_dtbResult, p_strHjalririaId, m_dtmStart(p_strStartTime));
        }

        /// <summary>
        /// 开始时间起停止的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetEndOrderInfo(string p_strHjalririaId, string p_strStartTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strOrderSelect + " and o.stopdate_dat >= ? order by o.stopdate_dat", out p_dtbResult, p_strHjalririaId, m_dtmStart(p_strStartTime));
        }

        /// <summary>
        /// 平台回传的血糖值（每行：registerId 住院登记号、measureTime 测量时间、timeType 时段如 早餐前、value 血糖值）；同一登记、测量时间、时段的覆盖
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateGluInfo(DataTable p_dtbGlu, string p_strHjalririaId)
        {
            long lngRes = 1;
            foreach (DataRow dr in p_dtbGlu.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bih_gluinfo (registerid_chr, hjalririaid_chr, measuretime_vchr, timetype_vchr, value_vchr, receive_dat)
                                                            values (?, ?, ?, ?, ?, sysdate)
                                                            on conflict (registerid_chr, hjalririaid_chr, measuretime_vchr, timetype_vchr)
                                                            do update set value_vchr = excluded.value_vchr, receive_dat = excluded.receive_dat",
                    dr["registerId"].ToString(), p_strHjalririaId, dr["measureTime"].ToString(), dr["timeType"].ToString(), dr["value"].ToString());
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 一次住院的血糖值（measureTime yyyy-MM-dd HH:mm:ss, timeType, value），按测量时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetGluInfo(string p_strHjalririaId, string p_strRegisterId, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.measuretime_vchr as ""measureTime"", g.timetype_vchr as ""timeType"", g.value_vchr as ""value""
                                                      from t_bih_gluinfo g where g.hjalririaid_chr = ? and g.registerid_chr = ? order by g.measuretime_vchr",
                out p_dtbResult, p_strHjalririaId, p_strRegisterId);
        }
    }
}
