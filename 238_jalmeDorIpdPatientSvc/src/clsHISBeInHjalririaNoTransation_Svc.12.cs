/*
 * Reads inpatient data for a hospital middle tier: discharged-patient lists, pending medicine
 * dispatch checks, per-doctor admission counts, payment identity numbers, department overdraft
 * settings, admission applications, discharge charge statistics and patient charge totals. Every
 * public method first passes the caller's principal to m_lngCheckCallPrivilege and returns -1 when
 * that check is negative. Each method then builds SQL with positional ? placeholders, and their
 * values must be bound in the same order the conditions were appended. Queries run through a
 * clsHRPTableService created inside each call. The two private helpers turn a comma list into
 * placeholders and choose between the parameterised and the plain query call. Exceptions caught in
 * each method's try block are logged rather than rethrown, so callers see only the long result
 * code and the out values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Lists discharged patients whose discharge date falls in a whole-day range, joined to
        /// their registration, personal details, case doctor and discharge department, and returns
        /// them sorted by department name and then discharge date. AutoComplete lets COM+ mark the
        /// context done when the method returns without throwing.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutHjalririaPatientInfo(IPrincipal p_objPrincipal, string p_strInPatientId, int p_intPstatus, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_dtbResult = null;
            // The start day is padded to midnight and the end day to 23:59:59 so that whole days
            // are covered; passing the same day for both gives a one-day window from 00:00:00 to
            // 23:59:59.
            string p_starTime = p_dtmStarDate.ToString("yyyy-MM-dd") + " 00:00:00";
            string p_endTime = p_dtmEndDate.ToString("yyyy-MM-dd") + " 23:59:59";
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetOutHjalririaPatientInfo");
            if (lngRes < 0)
            {
                return -1;
            }


            StringBuilder strSql = new StringBuilder();
            
            // The base query holds exactly two placeholders, the discharge-date bounds, and reads
            // only leave rows with pstatus_int 1. Optional conditions are appended after it, which
            // is why objParam[0] and objParam[1] are the dates and the extra values start at index
            // 2.
            strSql.Append(@"select t1.outhjalriria_dat,
       t1.diagnose_vchr,
       t1.type_int,
       t2.inpatient_dat,
       t2.inpatientid_chr,
       t3.lastname_vchr as patientlastname,
       t3.sex_chr,
       t3.birth_dat,
       t3.homeaddress_vchr,
       t3.homephone_vchr,
       t4.lastname_vchr as doctorlastname,
       t5.deptname_vchr

  from t_opr_bih_leave          t1,
       t_opr_bih_register       t2,
       t_opr_bih_registerdetail t3,
       t_bse_employee           t4,
       t_bse_deptdesc           t5
 where t1.registerid_chr = t2.registerid_chr
   and t2.registerid_chr = t3.registerid_chr
   and t2.casedoctor_chr = t4.empid_chr
   and t1.pstatus_int = 1
   and t5.deptid_chr = t1.outdeptid_chr
and t1.outhjalriria_dat between ? and ?
");
            // The service is created before the try and disposed in finally, so every path after
            // this point releases it.
            jalmeDor.Base.HRPService.clsHRPTableService objTableSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            System.Data.IDataParameter[] objParam = null;
            List<object> lstValues = new List<object>();
            try
            {
                // Only a leading % is added, so this is an ends-with match: an id of 123 matches
                // 00123 but not 1234.
                if (p_strInPatientId != "")
                {
                    strSql.Append(" and t2.inpatientid_chr like ?");
                    lstValues.Add("%" + p_strInPatientId);
                }
                if (p_intPstatus != 0)
                {
                    // The discharge type is written into the SQL as a quoted literal instead of a
                    // placeholder, so it adds nothing to lstValues and leaves the parameter
                    // positions unchanged; 0 means no type filter.
                    strSql.Append(" and t1. type_int='" + p_intPstatus + "'");
                }
                // Both % and blank mean every department, so the department clause and its value
                // are both skipped.
                if (p_strDeptId.Trim() != "%" && p_strDeptId.Trim()!="")
                {
                    strSql.Append(" and t1.outdeptid_chr=?");
                    lstValues.Add(p_strDeptId);
                }

                // The parameter count is the two dates plus each optional value. With an inpatient
                // id and a department given, four parameters are made in the order start, end,
                // '%id', department, matching the order of the ? marks in the SQL.
                objTableSvc.CreateDatabaseParameter(2 + lstValues.Count, out objParam);
                objParam[0].DbType = DbType.Date;
                // The padded strings are parsed back to DateTime so the bounds carry their
                // whole-day times.
                objParam[0].Value = DateTime.Parse(p_starTime);
                objParam[1].DbType = DbType.Date;
                objParam[1].Value = DateTime.Parse(p_endTime);
                for (int i = 0; i < lstValues.Count; i++)
                {
                    objParam[2 + i].Value = lstValues[i];
                }

                // Sorting happens in memory rather than in SQL: setting DefaultView.Sort and
                // calling ToTable produces a new table already in department-name, discharge-date
                // order.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql.ToString(), out p_dtbResult , objParam );
                p_dtbResult.DefaultView.Sort = "deptname_vchr,outhjalriria_dat";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
            }
            catch (Exception objEx)
            {
                // Failures are logged and swallowed, and the method then returns the last code
                // stored in lngRes, so callers should also check p_dtbResult for null.
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objTableSvc != null)
                {
                    objTableSvc.Dispose();
                    objTableSvc = null;
                }
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 判断病人是否存在药品未发送记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_intFlag">返回值 0不存在 1存在</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckExistPutMedic(IPrincipal p_objPrincipal, string p_strRegID, out int p_intFlag, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The flag starts at 0, so a denied call, a failed query or an exception all report
            // that no pending records exist.
            p_intFlag = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngCheckExistPutMedic");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                // The query only tests for existence: any detail row for the registration with
                // isput_int 0 and status_int 1 yields an 'X' row, and the selected value itself is
                // never read.
                string strSql = @"select 'X'
  from t_bih_opr_putmeddetail a
 where a.isput_int = 0
   and a.status_int = 1
   and a.registerid_chr = ?";

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] parms = null;
                objHRPSvc.CreateDatabaseParameter(1, out parms);
                parms[0].Value = p_strRegID;
                DataTable dt = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,parms);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // The flag becomes 1 only when the query code is positive and at least one row
                // came back.
                if (lngRes > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        p_intFlag = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                string strMSG = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }

            // The return value is the query's code, not the flag, so callers read the answer from
            // p_intFlag.
            return lngRes;
        }

        /// <summary>
        /// 获取医生 患者数量统计
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_StartDate"></param>
        /// <param name="p_EndDate"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoctorPatientSum(IPrincipal p_objPrincipal,DateTime p_StartDate,DateTime p_EndDate,out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = -1;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDoctorPatientSum");
            if (lngRes < 0)
            {
                return -1;
            }

            // Counts registrations per outpatient-doctor employee by admission date, keeping only
            // registrations with status_int 1 and no related registration id. Rows are grouped by
            // employee number and name and ordered by employee number, so a doctor with no
            // admissions in the range does not appear at all.
            string strSql = @"select t2.empno_chr, t2.lastname_vchr, count(t.registerid_chr) as num
  from t_opr_bih_register t, t_bse_employee t2
 where t.mzdoctor_chr = t2.empid_chr
   and t.status_int = 1
   and t.relateregisterid_chr is null
   and t.inpatient_dat between ? and ?
 group by t2.empno_chr, t2.lastname_vchr
 order by t2.empno_chr";
            try
            {
                IDataParameter[] p = null;
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                objHRPSvc.CreateDatabaseParameter(2, out p);
                // Both bounds are bound exactly as the caller passed them, with no padding to
                // whole days as in m_lngGetOutHjalririaPatientInfo.
                p[0].DbType = DbType.Date;
                p[0].Value = p_StartDate;
                p[1].DbType = DbType.Date;
                p[1].Value = p_EndDate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dtResult,p);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex1)
            {
                string strMSG = ex1.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
            }

            return lngRes;

        }

        /// <summary>
        /// 获取患者医疗证信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strPayType"></param>
        /// <param name="p_strNO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientPayTypeNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayType, out string p_strNO, string p_strHjalririaID)
        {
            long lngRes = -1;
            // p_strNO starts empty, so a denied call, no match or an error all leave an empty
            // string.
            p_strNO = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientPayTypeNO");
            if (lngRes < 0)
            {
                return -1;
            }

            // Looks up the identity number recorded for one patient under one pay type.
            string strSql = @"select idno_vchr from t_bse_patientidentityno where patientid_chr = ? and paytypeid_chr = ?";
            try
            {

            IDataParameter[] p = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

            objHRPSvc.CreateDatabaseParameter(2, out p);
            p[0].Value = p_strPatientID;
            p[1].Value = p_strPayType;

            DataTable dtResult = new DataTable();
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, p);
            if (lngRes > 0)
            {
                if (dtResult.Rows.Count > 0)
                {
                    // Only the first row's idno_vchr is used; if several rows match, the rest are
                    // ignored.
                    p_strNO = dtResult.Rows[0]["idno_vchr"].ToString();
                }
            }


            objHRPSvc.Dispose();
            objHRPSvc = null;
            }
            catch (Exception ex1)
            {
                string strMSG = ex1.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
            }

            return lngRes;
        }

        /// <summary>
        /// 获科室预交金设置信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptOverDraftLimitInfo(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            // p_dtbResult starts as an empty table, so even a denied call hands back a table
            // rather than null.
            p_dtbResult = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDeptOverDraftLimitInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            // Reads the whole overdraft settings table with no filter; each row carries a
            // department id, overdraft amount, limit rate and pay type.
            string strSql = @"select t.deptid_chr, t.overdraftmoney_mny, t.limitrate_mny, t.paytypeid_chr
  from t_bse_deptoverdraftset t";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out p_dtbResult);
            }
            catch (Exception ex1)
            {
                string strMSG = ex1.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
            }
            finally
            {
                // Cleanup runs in finally so the service is disposed even when the query throws.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                strSql = null;
            }
            return lngRes;

        }


        /// <summary>
        /// 获取住院通知单
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strCard"></param>
        /// <param name="m_strPatientID"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInApplyByCard(IPrincipal p_objPrincipal, string strCard, string m_strPatientID, out DataTable dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetInApplyByCard");
            if (lngRes < 0)
            {
                return -1;
            }

            DataTable dt = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            // The setstatus_int of setting 9004 is read as a number of hours, which sets how far
            // back an admission application may date. This read happens before the try block.
            string strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '9004'";
            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dt);
            // If the setting row is missing, hour stays 0 and the cutoff becomes the current time,
            // so only applications dated later than now would match.
            int hour = 0;
            if (lngRes > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    // The setting is stored as text and parsed with int.Parse, so it must hold a
                    // whole number of hours.
                    hour = int.Parse(dt.Rows[0][0].ToString());
                }
            }
          
            try
            {
                // Returns only applications not yet registered (registerflag_int 0) for the given
                // card and patient id and dated after the cutoff.
                strSql = @"select a.inhjalririadeptid_chr,a.deptname_vchr,a.opdoctorid_chr,a.opdoctorname_vhcr, a.opdiag_vchr,a.illness_int, a.apply_dat, a.applyid_chr
                                from t_opr_inhjalririaapply a
                               where a.registerflag_int = 0
                                 and a.patientcard_chr = ?
                                 and a.patientid_chr = ?
                                 and a.apply_dat > ?";
                IDataParameter[] p = null;
                objHRPSvc.CreateDatabaseParameter(3, out p);
                p[0].Value = strCard;
                p[1].Value = m_strPatientID;
                p[2].DbType = DbType.Date;
                // Cutoff example: with hour set to 48, the query accepts applications made within
                // the last two days before the call.
                p[2].Value = DateTime.Now.AddHours(-hour); ;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult,p);
            }
            catch (Exception ex1)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
                objLog = null;

            }

            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 出院病人统计条件查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long GetOuthjalririaStatistics(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // p_dtbResult starts empty, so a denied call returns an empty table rather than null.
            p_dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "GetOuthjalririaStatistics");
            if (lngRes < 0)
            {
                return -1;
            }

            // The query returns one row per registration. The outer query takes charge entries
            // whose invoice category has flag_int 4, on charges with status_int 1, class_int 1 or
            // 2 and recflag_int 1. Each correlated sub-select sums every entry of that
            // registration in its listed categories. The sub-selects repeat only the registration
            // and category tests, so their totals are not narrowed by the charge filters or by the
            // date range appended later.
            string strSql = @"select b.inpatientid_chr,
       a.lastname_vchr,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('401')
           and t.registerid_chr = c.registerid_chr) as t_xyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('402')
           and t.registerid_chr = c.registerid_chr) as t_zchengyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('403')
           and t.registerid_chr = c.registerid_chr) as t_zchaoyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('404')
           and t.registerid_chr = c.registerid_chr) as t_cwf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('405')
           and t.registerid_chr = c.registerid_chr) as t_zcf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('406', '407', '408', '409')
           and t.registerid_chr = c.registerid_chr) as t_jcf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('410')
           and t.registerid_chr = c.registerid_chr) as t_hlf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('411', '412')
           and t.registerid_chr = c.registerid_chr) as t_zlf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('413')
           and t.registerid_chr = c.registerid_chr) as t_jyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('414')
           and t.registerid_chr = c.registerid_chr) as t_ssf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('415')
           and t.registerid_chr = c.registerid_chr) as t_qtf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('416')
           and t.registerid_chr = c.registerid_chr) as t_zfxyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('417')
           and t.registerid_chr = c.registerid_chr) as t_zfzyf,
       (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('418')
           and t.registerid_chr = c.registerid_chr) as t_zfzlf,
        (select sum(t.totalmoney_dec)
          from t_opr_bih_chargeitementry t
         where t.invcateid_chr in ('419')
           and t.registerid_chr = c.registerid_chr) as t_zfzchengyf
  from t_opr_bih_registerdetail  a,
       t_opr_bih_register        b,
       t_opr_bih_chargeitementry c,
       t_opr_bih_charge          d,
       t_bse_chargeitemextype e
 where a.registerid_chr = b.registerid_chr
   and b.registerid_chr = c.registerid_chr
   and c.chargeno_chr = d.chargeno_chr
   and c.invcateid_chr=e.typeid_chr
   and e.flag_int=4
   and d.status_int = 1
   and d.class_int in (1,2)
   and d.recflag_int = 1";
            // Conditions and their values are gathered together so that lstValues stays in the
            // same order as the ? marks: area, then pay types, then the four date strings.
            string strCon = "";
            List<object> lstValues = new List<object>();
            if (p_QueryCondition != null)
            {
                // An area id that is blank or % means no area filter.
                if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID.Trim() != "%")
                {
                    strCon = strCon + " and d.areaid_chr= ?";//区域ID
                    lstValues.Add(p_QueryCondition.AreaID.Trim());
                }
                if (p_QueryCondition.strProtectType != "")
                {
                    // Pay types arrive as a comma list; m_strBuildInList turns it into one ? per
                    // item and appends the unquoted values to lstValues.
                    strCon = strCon + " and d.paytypeid_chr in (" + m_strBuildInList(p_QueryCondition.strProtectType.Trim(), lstValues) + ")";
                }
                if (p_QueryCondition.strBeginDate != "")
                {
                    // The same recdate_dat range is tested twice, through to_date and through
                    // to_timestamp, so each bound string is added twice in that order. strEndDate
                    // is read only when strBeginDate is non-empty.
                    strCon = strCon + @" and d.recdate_dat between
       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and" + @"
       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and d.recdate_dat   between to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') and  to_timestamp(?, 'yyyy-MM-dd hh24:mi:ss') ";
                    lstValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                    lstValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                    lstValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                    lstValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                }
            }
            if (strCon != "")
            {
                strSql += strCon;
            }
            // Grouping by inpatient id, name and registration id collapses the joined entry rows
            // to one row per registration; the sub-select columns are identical on each of the
            // rows that are collapsed.
            strSql += "  group by b.inpatientid_chr,a.lastname_vchr,c.registerid_chr";

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                // With no conditions given, lstValues is empty and the helper runs the plain query
                // instead of building zero parameters.
                lngRes = m_lngGetDataTableByValues(objHRPSvc, strSql, lstValues, out p_dtbResult);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

       /// <summary>
        /// 计算患者费用
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_strRegid"></param>
       /// <param name="p_strPstatus"></param>
       /// <param name="p_dmlTotalmny"></param>
       /// <param name="p_dmlAcctmny"></param>
       /// <param name="p_strHjalririaID"></param>
       /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientCharge(IPrincipal p_objPrincipal, string p_strRegid, string p_strPstatus, out decimal p_dmlTotalmny, out decimal p_dmlAcctmny, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "";

            p_dmlTotalmny = 0;
            p_dmlAcctmny = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;

                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] p = null;


                // A discharged registration (status text 3) takes its totals from the settled
                // charge records; any other status recomputes them from the individual patient
                // charge lines.
                if (p_strPstatus == "3")//出院
                {
                    strSql = @"select sum(a.totalsum_mny) as totalmny, sum(a.acctsum_mny) as acctmny
                                  from t_opr_bih_charge a
                                 where a.status_int = 1
                                   and a.registerid_chr = ?";
                }
                else
                {
                    // Each line's amount is unit price times quantity, rounded to 2 places. Its
                    // percent is newdiscount_dec when discountflag is 1, otherwise discount_dec
                    // when pstatus_int is 2, otherwise the insurance item's precent_dec for the
                    // registration's pay type. acctmny keeps (100 - percent)% of the amount: a
                    // 200.00 line at 30 adds 140.00.
                    strSql = @"select sum(newtotalmny) as totalmny,
                                   round(sum(newtotalmny * (100 - precent_dec) / 100), 2) as acctmny
                              from (select round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,
                                           (case
                                             when a.discountflag = 1 then
                                              a.newdiscount_dec
                                             when a.pstatus_int = 2 then
                                              a.discount_dec
                                             else
                                              e.precent_dec
                                           end) as precent_dec
                                      from t_opr_bih_patientcharge a,
                                           t_opr_bih_register      d,
                                           t_aid_inschargeitem     e
                                     where a.chargeitemid_chr = e.itemid_chr
                                       and d.paytypeid_chr = e.copayid_chr
                                       and a.registerid_chr = d.registerid_chr
                                       and a.chargeactive_dat is not null
                                       and a.pstatus_int in (1, 2)
                                       and a.status_int = 1
                                       and d.registerid_chr = ?
                                       and a.registerid_chr = ?)";
                
                }
                // The parameter count follows the branch: the settled query has one placeholder,
                // and the recomputed query has two that both take the same registration id.
                if (p_strPstatus == "3")
                {

                    objHRPSvc.CreateDatabaseParameter(1, out p);
                    p[0].Value = p_strRegid;
            
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(2, out p);
                    p[0].Value = p_strRegid;
                    p[1].Value = p_strRegid;
                
                }

                DataTable dtResult = new DataTable();

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dtResult,p);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                
                if (lngRes > 0)
                {
                    if (dtResult.Rows.Count > 0)
                    {
                        // A SUM over no rows gives a null column whose text is empty, so TryParse
                        // fails; a failed TryParse writes 0 to its out argument, leaving that
                        // output at 0.
                        decimal.TryParse(dtResult.Rows[0]["totalmny"].ToString(), out p_dmlTotalmny);
                        decimal.TryParse(dtResult.Rows[0]["acctmny"].ToString(), out p_dmlAcctmny);
                    }
                }
                dtResult.Dispose();
                dtResult = null;

            }
            catch (Exception ex1)
            {
                string strMSG = ex1.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
            }
            return lngRes;

        }

        /// <summary>
        /// 计算条件查出的患者费用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientCharge(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // The result ends up holding registrations still in hjalriria first, followed by
            // discharged ones, each row with registerid_chr, totalmny and acctmny.
            p_dtbResult = new DataTable();
            long lngRes = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            //计算在院病人费用
            strSql = @"select registerid_chr,sum(newtotalmny) as totalmny,
                                       round(sum(newtotalmny * (100 - precent_dec) / 100), 2) as acctmny
                                  from (select aa.registerid_chr,
                                               aa.totalmoney_dec as newtotalmny,
                                               (case
                                                 when aa.discountflag = 1 then
                                                  aa.newdiscount_dec
                                                 when aa.pstatus_int = 2 then
                                                  aa.discount_dec
                                                 else
                                                  e.precent_dec
                                               end) as precent_dec
                                          from t_opr_bih_patientcharge aa
                                         inner join t_opr_bih_register a on a.registerid_chr =
                                                                            aa.registerid_chr
                                          inner join t_opr_bih_registerdetail b on a.registerid_chr =
                                                                          b.registerid_chr
                                          left outer join t_opr_bih_leave c on c.status_int = 1
                                                                           and a.registerid_chr =
                                                                               c.registerid_chr
                                         inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                                       and l.status_int in (1, 3)
                                         inner join t_aid_inschargeitem e on a.paytypeid_chr = e.copayid_chr
                                        
                                         where aa.chargeactive_dat is not null
                                           and aa.pstatus_int in (1, 2)
                                           and aa.status_int = 1
                                           and aa.chargeitemid_chr = e.itemid_chr
                                           and a.pstatus_int <> 3
                                           and a.relateregisterid_chr is null
                                           and a.status_int = 1
                                        [strCondition])
                                 group by registerid_chr";

            try
            {
                DataTable dtResult = new DataTable();
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                // strCondition and lstValues are built once and fed to both queries. This works
                // only because both queries use the aliases a, b, c and l for the same tables;
                // renaming an alias in either query breaks the shared filter.
                string strCondition = "";
                List<object> lstValues = new List<object>();
                if (p_QueryCondition != null)
                {
                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        // Accident type here and sick condition below are written in as numbers,
                        // not placeholders, so they add no entries to lstValues. A SickCondition
                        // of -1 means no state filter.
                        strCondition = strCondition + " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype ;
                    }
                    if (p_QueryCondition.PatientName != "")
                    {
                        strCondition = strCondition + " and b.lastname_vchr like ?";
                        lstValues.Add("%" + p_QueryCondition.PatientName.Trim() + "%");
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        strCondition = strCondition + " and a.inpatientid_chr like ?";
                        lstValues.Add("%" + p_QueryCondition.InhjalririaNo.Trim());
                    }
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        strCondition = strCondition + " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        strCondition = strCondition + " and a.casedoctor_chr = ?";
                        lstValues.Add(p_QueryCondition.MainDoctor.Trim());
                    }
                    if (p_QueryCondition.strProtectType != "")
                    {
                        // Pay types become one placeholder per listed item, appended to lstValues
                        // at this point in the order.
                        strCondition = strCondition + " and a.paytypeid_chr in (" + m_strBuildInList(p_QueryCondition.strProtectType.Trim(), lstValues) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        strCondition = strCondition + " and l.patientcardid_chr = ?";
                        lstValues.Add(p_QueryCondition.strCardNo.Trim());
                    }
                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        strCondition = strCondition + " and a.deptid_chr = ?";
                        lstValues.Add(p_QueryCondition.AreaID.Trim());
                    }
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        // The admission date is checked twice, through to_timestamp and through
                        // to_date, so four strings are pushed in that order: 'begin 00:00:00',
                        // 'end 23:59:59', then the same pair again.
                        strCondition = strCondition + " and a.inpatient_dat between to_timestamp(?,'yyyy-mm-dd hh24:mi:ss') and  to_timestamp(?,'yyyy-mm-dd hh24:mi:ss')"
                            + "and a.inpatient_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and  to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        lstValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                        lstValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                        lstValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                        lstValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                    }
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        // This filter tests the discharge date on the left-joined leave row; a
                        // registration with no active leave record has a null date, so it is
                        // dropped whenever this filter is set.
                        strCondition = strCondition + " and c.outhjalriria_dat between to_timestamp(?,'yyyy-mm-dd hh24:mi:ss') and  to_timestamp(?,'yyyy-mm-dd hh24:mi:ss')"
                            + "and c.outhjalriria_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and  to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        lstValues.Add(p_QueryCondition.strStartDate + " 00:00:00");
                        lstValues.Add(p_QueryCondition.strOverDate + " 23:59:59");
                        lstValues.Add(p_QueryCondition.strStartDate + " 00:00:00");
                        lstValues.Add(p_QueryCondition.strOverDate + " 23:59:59");
                    }
                }
                // Replace fills the marker with the gathered conditions, or with nothing when no
                // filter was set.
                strSql = strSql.Replace("[strCondition]", strCondition);
                lngRes = m_lngGetDataTableByValues(objHRPSvc, strSql, lstValues, out p_dtbResult);

                //计算出院病人费用
                strSql = @"select aa.registerid_chr,sum(aa.totalsum_mny) as totalmny, sum(aa.acctsum_mny) as acctmny
                                  from t_opr_bih_charge aa
                                 inner join t_opr_bih_register a on a.registerid_chr = aa.registerid_chr
                                 inner join t_opr_bih_registerdetail b on a.registerid_chr = b.registerid_chr
                                  left outer join t_opr_bih_leave c on c.status_int = 1
                                                                   and a.registerid_chr = c.registerid_chr
                                 inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                               and l.status_int in (1, 3)
                                 where aa.status_int = 1
                                   and a.pstatus_int = 3
                                   and a.relateregisterid_chr is null
                                   and a.status_int = 1
                                   [strCondition]
                                 group by aa.registerid_chr";

                DataTable dt2 = new DataTable();
                strSql = strSql.Replace("[strCondition]", strCondition);
                // This result code replaces the first query's, so the value returned reflects only
                // the discharged query.
                lngRes = m_lngGetDataTableByValues(objHRPSvc, strSql, lstValues, out dt2);

                // The two tables are joined row by row with no key. The in-hjalriria query takes
                // registrations with pstatus_int other than 3, and the discharged query takes
                // those equal to 3, so a registration comes from one query or the other, never
                // both.
                p_dtbResult.Merge(dt2);
              
                // The service is released only after both queries have used it.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                
            }
            catch (Exception ex1)
            {
                string strMsg = ex1.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex1);
            }
            return lngRes;
        }

        /// <summary>
        /// 将逗号分隔的值列表转换为参数占位符
        /// </summary>
        private static string m_strBuildInList(string p_strValues, List<object> p_lstValues)
        {
            StringBuilder sbIn = new StringBuilder();
            // Each comma-separated item is trimmed and, when wrapped in single quotes, unwrapped
            // with any doubled quotes collapsed. For example, 'A1', 'B''2' returns ?,? and appends
            // A1 and B'2 to the list. Every item gets its own placeholder, including an empty one
            // produced by a trailing comma.
            foreach (string strItem in p_strValues.Split(','))
            {
                string strValue = strItem.Trim();
                if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
                {
                    strValue = strValue.Substring(1, strValue.Length - 2).Replace("''", "'");
                }
                if (sbIn.Length > 0)
                {
                    sbIn.Append(",");
                }
                sbIn.Append("?");
                // Values are appended to the caller's list in item order, so the list order
                // matches the order of the ? marks in the returned text.
                p_lstValues.Add(strValue);
            }
            return sbIn.ToString();
        }

        /// <summary>
        /// 按参数值查询数据
        /// </summary>
        private long m_lngGetDataTableByValues(jalmeDor.Base.HRPService.clsHRPTableService p_objHRPSvc, string p_strSql, List<object> p_lstValues, out DataTable p_dtbResult)
        {
            // With no values, the plain query call is used, so SQL built without any placeholders
            // still runs.
            if (p_lstValues.Count == 0)
            {
                return p_objHRPSvc.lngGetDataTableWithoutParameters(p_strSql, out p_dtbResult);
            }
            IDataParameter[] p = null;
            // One parameter is made per value and assigned by index, so position i binds the i-th
            // ? in the SQL.
            p_objHRPSvc.CreateDatabaseParameter(p_lstValues.Count, out p);
            for (int i = 0; i < p_lstValues.Count; i++)
            {
                p[i].Value = p_lstValues[i];
            }
            return p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbResult, p);
        }
    }
}
