using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 业务层：门诊预约查询 (预约记录 t_opr_appointmentregister, 医生出诊计划 t_opr_opdoctorplan)
    /// 调用者: Opd.Appointment.Gui (clsDcl_Appointment: 预约查询、预约登记)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsAppointPlatSvc : clsMiddleTierBase
    {
        public clsAppointPlatSvc()
            : base()
        {
            this.strObjectName = "clsAppointPlatSvc";
        }

        /// <summary>
        /// 某日某时段 (空为全部) 出诊的专家: 员工ID、姓名、科室、限号
        /// </summary>
        [AutoComplete]
        public long m_lngGetExpertDayPlan(DateTime p_date, string p_strPerioad, string p_strHjalririaID, out DataTable p_dtResult)
        {
            string strSQL = @"select b.empid_chr, b.lastname_vchr, max(a.opdept_chr) as opdept_chr, max(a.maxdiagtimes_int) as maxdiagtimes_int
                                from t_opr_opdoctorplan a, t_bse_employee b
                               where a.opdcotor_chr = b.empid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.status_int = 1
                                 and a.plandate_dat = to_date(?, 'yyyy-mm-dd')
                                 {0}
                               group by b.empid_chr, b.lastname_vchr
                               order by b.empid_chr";
            // An empty string is NULL to the database (Oracle's rule), so an empty filter leaves its condition out.
            string strPeriod = p_strPerioad == null || p_strPerioad == "全部" ? "" : p_strPerioad.Trim();
            if (strPeriod == string.Empty)
            {
                return clsParameterSqlTool.s_lngQuery(strSQL.Replace("{0}", ""), out p_dtResult, p_strHjalririaID, p_strHjalririaID, p_date.ToString("yyyy-MM-dd"));
            }
            return clsParameterSqlTool.s_lngQuery(strSQL.Replace("{0}", "and a.planperiod_chr = ?"), out p_dtResult, p_strHjalririaID, p_strHjalririaID, p_date.ToString("yyyy-MM-dd"), strPeriod);
        }

        /// <summary>
        /// 专家当天该时段最小的空闲预约号 (1 至出诊限号, 除去未取消的预约所占的号); 没有空号时为 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetFreeYYNo(DateTime p_dtmYYDate, string p_strPeriod, string p_strEmpId, string p_strHjalririaID, out int p_intFreeMinNo)
        {
            p_intFreeMinNo = 0;
            DataTable dtPlan;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(a.maxdiagtimes_int) as maxno from t_opr_opdoctorplan a
                                                            where a.hjalririaid_chr = ? and a.opdcotor_chr = ? and a.status_int = 1
                                                              and a.plandate_dat = to_date(?, 'yyyy-mm-dd') and a.planperiod_chr = ?",
                out dtPlan, p_strHjalririaID, p_strEmpId, p_dtmYYDate.ToString("yyyy-MM-dd"), p_strPeriod);
            if (lngRes <= 0 || dtPlan.Rows.Count == 0 || dtPlan.Rows[0]["maxno"] == DBNull.Value)
            {
                return lngRes;
            }
            int intMax = Convert.ToInt32(dtPlan.Rows[0]["maxno"]);
            DataTable dtUsed;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select t.reserveno_chr from t_opr_appointmentregister t
                                                       where t.hjalririaid_chr = ? and t.expertid_chr = ? and t.reserveperiod = ?
                                                         and t.reservedate = to_date(?, 'yyyy-mm-dd') and t.status <> '2'",
                out dtUsed, p_strHjalririaID, p_strEmpId, p_strPeriod, p_dtmYYDate.ToString("yyyy-MM-dd"));
            HashSet<string> setUsed = new HashSet<string>();
            foreach (DataRow dr in dtUsed.Rows)
            {
                setUsed.Add(dr["reserveno_chr"].ToString().Trim());
            }
            for (int i = 1; i <= intMax && p_intFreeMinNo == 0; i++)
            {
                if (!setUsed.Contains(i.ToString()))
                {
                    p_intFreeMinNo = i;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 预约记录: 预约日期段、卡号、身份证、时段、专家、状态 (空为不限; 0 预约 1 已就诊 2 取消 5 已取号)
        /// </summary>
        [AutoComplete]
        public long m_lngQryReserve(DateTime p_dtmDate, DateTime p_dtmDateEnd, string p_strPatCard, string p_strIDCard, string p_strPeriod, string p_strDocId,
            string p_strHjalririaID, string p_strStatus, out DataTable p_dtbReserve, bool p_blnIsQueryReserveTime, out DataTable p_dtbReserveTime)
        {
            p_dtbReserveTime = new DataTable();
            string strSQL = @"select t.reserveid, t.patientcardid_chr, t.patientname, t.patientsex, t.patientidentity, t.connectphone, t.email,
                                     t.reservedate, t.reserveperiod, t.reserveexpert, t.expertid_chr, t.reserveno_chr, t.reservetype, t.status,
                                     t.status as pstatus_int, t.canceldate, t.canceluser, e.lastname_vchr as djuser, e.lastname_vchr,
                                     t.remark_vchr, t.ghfee_dec, t.extendid_vchr, t.reservetime_dat as begin_dat, t.reservetime_dat as end_dat,
                                     '' as ykyhorder_chr, '' as ykyhusername_chr, t.djdate_dat as djdate, t.reservetime_dat as reservetime,
                                     t.companyid_chr, t.docindept_chr, d.deptname_vchr, t.address_vchr as patientaddress, t.patientbirth_dat as patientbirth,
                                     0 as gbfee_dec, '' as registertype, '' as registertypename_vchr
                                from t_opr_appointmentregister t
                                left join t_bse_employee e on t.djuser_chr = e.empid_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                left join t_bse_deptdesc d on t.docindept_chr = d.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr
                               where t.hjalririaid_chr = ?
                                 and t.reservedate between to_date(?, 'yyyy-mm-dd') and to_date(?, 'yyyy-mm-dd')
                                 {0}
                               order by t.reservedate, t.reserveperiod, t.expertid_chr, to_number(t.reserveno_chr)";
            // An empty string is NULL to the database (Oracle's rule), so an empty filter leaves its condition out.
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object> { p_strHjalririaID, p_dtmDate.ToString("yyyy-MM-dd"), p_dtmDateEnd.ToString("yyyy-MM-dd") };
            System.Text.StringBuilder sbWhere = new System.Text.StringBuilder();
            string[,] arrFilter = { { "t.patientcardid_chr", p_strPatCard }, { "t.patientidentity", p_strIDCard }, { "t.reserveperiod", p_strPeriod == "全部" ? "" : p_strPeriod },
                                    { "t.expertid_chr", p_strDocId }, { "t.status", p_strStatus } };
            for (int i = 0; i < arrFilter.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(arrFilter[i, 1]) && arrFilter[i, 1].Trim() != string.Empty)
                {
                    sbWhere.Append(" and " + arrFilter[i, 0] + " = ?");
                    lstParam.Add(arrFilter[i, 1].Trim());
                }
            }
            return clsParameterSqlTool.s_lngQuery(strSQL.Replace("{0}", sbWhere.ToString()), out p_dtbReserve, lstParam.ToArray());
        }

        /// <summary>
        /// 导出预约: 所列预约号的记录, 列名与导入 (frmAppointmentQuery.DataTableToVO_ForImport) 所读的一致
        /// </summary>
        [AutoComplete]
        public long m_lngQryExportReserve(System.Collections.Generic.List<string> p_lstReserveId, string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            if (p_lstReserveId == null || p_lstReserveId.Count == 0)
                return 0;
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object> { p_strHjalririaID };
            System.Text.StringBuilder sbIn = new System.Text.StringBuilder();
            foreach (string strReserveId in p_lstReserveId)
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstParam.Add(strReserveId);
            }
            return clsParameterSqlTool.s_lngQuery(@"select t.reserveid, t.companyid_chr, t.extendid_vchr, t.patientcardid_chr, t.patientname, t.patientsex,
                                                           t.patientbirth_dat as patientbirth, t.patientidentity, t.connectphone, t.email, t.address_vchr as patientaddress,
                                                           t.reservedate, t.reserveperiod, t.reservetype as registertype, t.reserveno_chr, t.expertid_chr, t.reserveexpert,
                                                           t.docindept_chr, t.djdate_dat as djdate, t.status
                                                      from t_opr_appointmentregister t
                                                     where t.hjalririaid_chr = ? and t.reserveid in (" + sbIn.ToString() + @")
                                                     order by t.reservedate, t.reserveperiod, t.expertid_chr, to_number(t.reserveno_chr)", out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 按诊疗卡取病人: ID、姓名、性别、出生日期、住址; 有卡为诊疗卡病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatByCardID(string p_strPatientCard, string p_strHjalririaID, out string p_strPatientId, out string p_strPatientName, out string p_strPatientSex,
            out string p_strPatientBirth, out string p_strPaientAddress, out bool p_blnIsZlk)
        {
            p_strPatientId = p_strPatientName = p_strPatientSex = p_strPatientBirth = p_strPaientAddress = string.Empty;
            p_blnIsZlk = false;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.birth_dat, a.homeaddress_vchr
                                                            from t_bse_patient a, t_bse_patientcard b
                                                           where a.patientid_chr = b.patientid_chr and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                                                             and b.status_int > 0 and b.patientcardid_chr = ?",
                out dt, p_strHjalririaID, p_strHjalririaID, p_strPatientCard);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                p_strPatientId = dr["patientid_chr"].ToString().Trim();
                p_strPatientName = dr["lastname_vchr"].ToString().Trim();
                p_strPatientSex = dr["sex_chr"].ToString().Trim();
                p_strPatientBirth = dr["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
                p_strPaientAddress = dr["homeaddress_vchr"].ToString().Trim();
                p_blnIsZlk = true;
            }
            return lngRes;
        }
    }
}
