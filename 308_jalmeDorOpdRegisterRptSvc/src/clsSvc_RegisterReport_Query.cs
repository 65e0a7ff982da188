/*
 * Runs outpatient registration report queries against Oracle tables: invoice lists for an
 * employee, fee totals by doctor or by department, department income rows, the report order list,
 * per-registration charge breakdowns and settlement history. Each method creates its own
 * clsHRPTableService, has it build a positional parameter array of fixed size, fills the values in
 * the order of the ? marks, runs lngGetDataTableWithParameters, logs any exception through
 * clsLogText and disposes the service in finally. Methods that take an IPrincipal first call
 * m_lngCheckCallPrivilege and return -1 on a negative result without querying. No state is kept
 * between calls, and every query is scoped by a hjalriria id bound once for each filtered table.
 * The class is pooled with transaction support Supported, and [AutoComplete] votes to complete the
 * transaction context when a method returns normally.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// clsSvc_RegisterReport_Query 的摘要说明。
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        public clsSvc_RegisterReport_Query()
        {
        }

        /// <summary>
        /// 查询某一医生在某时间段之内的挂号发票范围
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="Flag">标志(0 希望员工医生，1 结帐员工)</param>
        /// <param name="p_strEndDate">结束日期(在Flag=1有效)</param>
        /// <returns>发票范围</returns>
        [AutoComplete]
        public long m_lngGetRegisterInvoInfo(string EmpID, string p_strBeginDate, string p_strEndDate, int Flag, string strHjalririaId, out DataTable dt, bool p_blnIsNotContainsRegCert)
        {
            // lngRes stays 0 when the query throws, so a caller cannot tell a logged failure from
            // a zero result returned by the service.
            long lngRes = 0;
            // dt starts as an empty table so the out argument holds a table before any query runs.
            dt = new DataTable();
            string strSql = "";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // objParamters stays null unless Flag is 0 or 1.
            IDataParameter[] objParamters = null;

            // When p_blnIsNotContainsRegCert is true, these fragments drop rows whose
            // isregcert_int is 1. The first is written against alias a for the registration
            // branches. The second uses alias b, the registration table's alias in the reprint
            // branch. When the flag is false both stay empty and the {0} and {1} slots vanish.
            string strRegCertSql = "";
            string strInvoSeqidSql = "";
            if(p_blnIsNotContainsRegCert)
            {
                strRegCertSql = " and a.isregcert_int <> 1 ";
                strInvoSeqidSql = " and b.isregcert_int <> 1 ";
            }

            /*增加考虑退号发票也不可以缺少！*/
            if (Flag == 0)
            {
                strSql = @"select a.invno_chr as invono, a.flag_int as flag, a.registeremp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 1 or a.flag_int = 2) 
                           and a.balance_dat is null 
                           and a.hjalririaid_chr=?
                           and a.registeremp_chr = ? 
                           and a.registerdate_dat <= ?
                              {0}
                        union all 
                        
                        select a.invno_chr as invono, a.flag_int as flag,  a.returnemp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 3 or a.flag_int = 4) 
                           and a.balance_dat is null
                           and a.hjalririaid_chr=?
                           and a.returnemp_chr = ?
                           and a.returndate_dat <= ?
                              {0}
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2'  
                           and b.balance_dat is null 
                           and b.hjalririaid_chr=?
                           and a.printemp_chr = ? 
                           and b.registerdate_dat <= ?
                              {1}";
              // string.Format puts the a-alias fragment into both {0} slots and the b-alias
              // fragment into {1}. Any literal brace added to this SQL must be doubled, or Format
              // throws a FormatException.
              strSql=string.Format(strSql,strRegCertSql,strInvoSeqidSql);
                // Parameters bind by position, so each hjalriria, employee and date triple follows
                // the order of the ? marks in its branch. Adding a ? anywhere shifts every index
                // after it.
                objHRPSvc.CreateDatabaseParameter(9, out objParamters);
                objParamters[0].Value = strHjalririaId;
                objParamters[1].Value = EmpID;
                // Convert.ToDateTime runs before the try block, so an unparsable date string
                // throws straight to the caller rather than being logged. It binds a DateTime
                // value, unlike the other overload, which binds text.
                objParamters[2].Value = Convert.ToDateTime(p_strBeginDate);
                objParamters[3].Value = strHjalririaId;
                objParamters[4].Value = EmpID;
                
                objParamters[5].Value = Convert.ToDateTime(p_strBeginDate);
                objParamters[6].Value = strHjalririaId;
                objParamters[7].Value = EmpID;
                objParamters[8].Value = Convert.ToDateTime(p_strBeginDate);
            }
            else if (Flag == 1)
            {
                // Flag 1 reads invoices already balanced by EmpID with balance_dat between the
                // begin and end dates inclusive. It also reads type '2' reprints whose
                // registration has a balance date in that range. Here the employee column comes
                // from balanceemp_chr rather than from the register or return employee.
                strSql = @"select a.invno_chr as invono, a.flag_int as flag, a.balanceemp_chr as empid  
                          from t_opr_patientregister a
                         where a.balanceemp_chr = ?
                           and a.hjalririaid_chr=?
                           and (a.balance_dat between ? and ?)
                              {0}
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2' 
                           and b.balance_dat is not null 
                           and a.printemp_chr = ?
                           and b.hjalririaid_chr=?
                           and (b.balance_dat between ? and ?)
                              {1}";
                 strSql=string.Format(strSql,strRegCertSql,strInvoSeqidSql);
                // Eight parameters here. Employee precedes hjalriria in the first branch, the
                // reverse of the Flag 0 order.
                objHRPSvc.CreateDatabaseParameter(8, out objParamters); 
                objParamters[0].Value = EmpID;
                objParamters[1].Value = strHjalririaId;
                objParamters[2].Value = Convert.ToDateTime(p_strBeginDate);
                objParamters[3].Value = Convert.ToDateTime(p_strEndDate);
                objParamters[4].Value = EmpID;
                objParamters[5].Value = strHjalririaId;
                objParamters[6].Value = Convert.ToDateTime(p_strBeginDate);
                objParamters[7].Value = Convert.ToDateTime(p_strEndDate);
            }
            // If Flag is neither 0 nor 1, no branch runs, and the service is called with an empty
            // SQL string and a null parameter array.
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParamters);
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. The caller sees only the return value,
                // which keeps its initial 0.
                string strErrMsg = objEx.Message;
                clsLogText objLogText= new clsLogText();
                bool mOK = objLogText.LogError(objEx);
            }
            finally
            {
                // A new service is created on each call and disposed here whether or not the query
                // succeeded.
                objHRPSvc.Dispose(); objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 查询某一医生在某时间段之内的挂号发票范围
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="Flag">标志(0 希望员工医生，1 结帐员工)</param>
        /// <returns>发票范围</returns>
        [AutoComplete]
        public long m_lngGetRegisterInvoInfo(string EmpID, string BalDate, int Flag, string p_strHjalririaID, out DataTable dt)
        {
            // This overload binds dates as text, so BalDate must match the 'yyyy-mm-dd hh24:mi:ss'
            // mask passed to to_date. Its result has only the invono and flag columns, with no
            // employee column.
            long lngRes = 0;
            dt = new DataTable();
            string strSql = "";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParamters = null;

            /*增加考虑退号发票也不可以缺少！*/
            if (Flag == 0)
            {
                // With Flag 0, BalDate is the inclusive upper bound on register, return and
                // reprint-registration dates, and only rows with no balance date are kept.
                strSql = @"select a.invno_chr as invono, a.flag_int as flag 
                          from t_opr_patientregister a
                         where (a.flag_int = 1 or a.flag_int = 2) 
                           and a.hjalririaid_chr = ?
                           and a.balance_dat is null 
                           and a.registeremp_chr = ? 
                           and a.registerdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
 
                        union all 
                        
                        select a.invno_chr as invono, a.flag_int as flag 
                          from t_opr_patientregister a
                         where (a.flag_int = 3 or a.flag_int = 4) 
                           and a.hjalririaid_chr = ?
                           and a.balance_dat is null 
                           and a.returnemp_chr = ? 
                           and a.returndate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss') 

                        union all 

                        select a.repprninvono_vchr, 9 as flag  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2'  
                           and b.balance_dat is null 
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and a.printemp_chr = ? 
                           and b.registerdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                // Ten parameters, because the reprint branch filters hjalriria on both the reprint
                // row and its registration.
                objHRPSvc.CreateDatabaseParameter(10, out objParamters);
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = EmpID;
                objParamters[2].Value = BalDate;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = EmpID;
                objParamters[5].Value = BalDate;
                objParamters[6].Value = p_strHjalririaID;
                objParamters[7].Value = p_strHjalririaID;
                objParamters[8].Value = EmpID;
                objParamters[9].Value = BalDate;
            }
            else if (Flag == 1)
            {
                // Flag 1 compares balance_dat to BalDate for equality to the second, so only
                // invoices of the one settlement stamped at exactly that time are returned. For
                // example, a BalDate at 17:30:00 does not match a settlement stamped 17:30:01 on
                // the same day.
                strSql = @"select a.invno_chr as invono, a.flag_int as flag 
                          from t_opr_patientregister a
                         where a.balanceemp_chr = ? 
                           and a.hjalririaid_chr = ?
                           and a.balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')                        

                        union all 

                        select a.repprninvono_vchr, 9 as flag  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2' 
                           and b.balance_dat is not null 
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and a.printemp_chr = ? 
                           and b.balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                // Seven parameters, employee first and then hjalriria, following the ? order above.
                objHRPSvc.CreateDatabaseParameter(7, out objParamters);
                objParamters[0].Value = EmpID;
                objParamters[1].Value = p_strHjalririaID;
                objParamters[2].Value = BalDate;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = p_strHjalririaID;
                objParamters[5].Value = EmpID;
                objParamters[6].Value = BalDate;
            }

            try
            {
                // The service fills dt and returns its result code. On an exception lngRes stays
                // 0, as in the overload above.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParamters);
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogText= new clsLogText();
                bool mOK = objLogText.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose(); objHRPSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 医技查询医生病历费统计表
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegReportDoctPicture(IPrincipal p_objPrincipal, string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out DataTable p_outDatatable)
        {
            // r carries the privilege result into the query step. If the query throws, this
            // privilege value is what the method returns.
            long r = 0;
            // The out table stays null when the privilege check fails, while the department and
            // date reports return an empty table in that case.
            p_outDatatable = null;
            r = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRegReportDoctPicture");
            // Any negative privilege result is reduced to -1 and no SQL runs.
            if (r < 0)
                return -1;
            // The inner union nets fees per diagnosing doctor and charge name for balanced
            // registrations whose register date is in range. The first half sums payment times
            // discount for flag_int other than 3. The second half sums the negated amounts for
            // flag_int 3. The outer query adds the halves per doctor and charge and sorts by
            // ascending payment. Example with discount 1: two registrations of 10 and one flag-3
            // registration of 10 for the same doctor and charge give 20 and -10, and the row shows
            // 10.
            string sql = @"select t1.lastname_vchr, sum(t1.payment) as payment,chargename 
         from(
         SELECT  c.lastname_vchr , SUM(f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
			AND a.DIAGDOCTOR_CHR = c.empid_chr
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr(+)
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
　　　　　　AND a.balanceemp_chr IS NOT NULL
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ?
			and a.flag_int<>3 AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' ) AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')
            GROUP BY c.lastname_vchr, g.chargename_chr
			UNION
			SELECT c.lastname_vchr, SUM (-f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
			AND a.DIAGDOCTOR_CHR = c.empid_chr
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr(+)
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
　　　　　　AND a.balanceemp_chr IS NOT NULL
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ?
			and a.flag_int=3 AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')
            GROUP BY c.lastname_vchr, g.chargename_chr) t1
		    GROUP BY t1.lastname_vchr, t1.chargename  order by  payment";
            // The service is created before the try so that finally can always dispose it.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamters = null;
                // 18 parameters: in each half, seven hjalriria ids for tables a to g, then the
                // start and end date.
                objHRPSvc.CreateDatabaseParameter(18, out objParamters); 
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID;
                objParamters[2].Value = p_strHjalririaID;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = p_strHjalririaID;
                objParamters[5].Value = p_strHjalririaID;
                objParamters[6].Value = p_strHjalririaID;
                // The suffixes turn day strings into the first and last second of those days, so
                // BETWEEN covers both whole days. The caller must pass yyyy-mm-dd text for the
                // mask to parse.
                objParamters[7].Value = p_dtpStartDate + " 00:00:00"; 
                objParamters[8].Value = p_dtpEndDate + " 23:59:59";
                objParamters[9].Value = p_strHjalririaID;
                objParamters[10].Value = p_strHjalririaID;
                objParamters[11].Value = p_strHjalririaID;
                objParamters[12].Value = p_strHjalririaID;
                objParamters[13].Value = p_strHjalririaID;
                objParamters[14].Value = p_strHjalririaID;
                objParamters[15].Value = p_strHjalririaID;
                // The second half of the union repeats the same seven ids and the same two bounds.
                objParamters[16].Value = p_dtpStartDate + " 00:00:00"; 
                objParamters[17].Value = p_dtpEndDate + " 23:59:59";
                r = objHRPSvc.lngGetDataTableWithParameters(sql, out p_outDatatable, objParamters);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLogText= new clsLogText();
                bool mOK = objLogText.LogError(ex);

            }
            finally
            {
                objHRPSvc.Dispose(); objHRPSvc = null;
            }
            return r;
        }

        /// <summary>
        /// 医技查询病历费统计表
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegReportPicture(IPrincipal p_objPrincipal, string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out DataTable p_outDatatable)
        {
            // Same privilege pattern as the doctor report: a negative result gives -1 and a null
            // out table.
            long r = 0;
            p_outDatatable = null;
            r = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRegReportPicture");
            if (r < 0)
                return -1;
            // Netting works as in the doctor report but is grouped by department name. The
            // department join has no (+), so a registration whose diagdept_chr has no matching
            // t_bse_deptdesc row is dropped. Employees are joined on registeremp_chr instead of
            // the diagnosing doctor.
            string sql = @"select t1.deptname_vchr as deptname, sum(t1.payment) as payment,chargename 
         from(
         SELECT  e.deptname_vchr , SUM (f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
				AND a.registeremp_chr = c.empid_chr(+) 
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
            AND a.balanceemp_chr IS NOT NULL 
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ?
			and a.flag_int<>3 AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') GROUP BY e.deptname_vchr, g.chargename_chr
			UNION
			SELECT  e.deptname_vchr , SUM (-f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename
         FROM t_opr_patientregister a,
              t_bse_patientpaytype b,
			  t_bse_employee c,
			  t_bse_patientidx d,
			  t_bse_deptdesc e,
			  t_opr_patientregdetail f,
			  t_bse_registerchargetype g
		WHERE a.paytypeid_chr = b.paytypeid_chr(+)
			AND a.registeremp_chr = c.empid_chr(+) 
			AND a.patientid_chr = d.patientid_chr(+)
			AND a.diagdept_chr = e.deptid_chr
			AND a.registerid_chr = f.registerid_chr(+)
			AND f.chargeid_chr = g.chargeid_chr
            AND a.balanceemp_chr IS NOT NULL 
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and e.hjalririaid_chr = ?
            and f.hjalririaid_chr = ?
            and g.hjalririaid_chr = ?
			and a.flag_int=3 AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' ) AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') GROUP BY e.deptname_vchr, g.chargename_chr) t1
			GROUP BY t1.deptname_vchr, t1.chargename  order by  payment";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamters = null;
                // Same layout as the doctor report: seven hjalriria ids and two dates for each
                // half.
                objHRPSvc.CreateDatabaseParameter(18, out objParamters);
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID;
                objParamters[2].Value = p_strHjalririaID;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = p_strHjalririaID;
                objParamters[5].Value = p_strHjalririaID;
                objParamters[6].Value = p_strHjalririaID;
                objParamters[7].Value = p_dtpStartDate + " 00:00:00"; 
                objParamters[8].Value = p_dtpEndDate + " 23:59:59";
                objParamters[9].Value = p_strHjalririaID;
                objParamters[10].Value = p_strHjalririaID;
                objParamters[11].Value = p_strHjalririaID;
                objParamters[12].Value = p_strHjalririaID;
                objParamters[13].Value = p_strHjalririaID;
                objParamters[14].Value = p_strHjalririaID;
                objParamters[15].Value = p_strHjalririaID;
                objParamters[16].Value = p_dtpStartDate + " 00:00:00"; 
                objParamters[17].Value = p_dtpEndDate + " 23:59:59";

                // If this call throws, r keeps the non-negative privilege value from above.
                r = objHRPSvc.lngGetDataTableWithParameters(sql, out p_outDatatable, objParamters);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLogText= new clsLogText();
                bool mOK = objLogText.LogError(ex);

            }
            finally
            {
                objHRPSvc.Dispose(); objHRPSvc = null;
            }
            return r;
        }



        /// <summary>
        /// 按科室统计
        /// </summary>
        [AutoComplete]
        public long m_lngDepIncomerpt(IPrincipal p_objPrincipal, string firstdate, string lastdate, string p_strHjalririaID,
            out DataTable p_tabReport, out DataTable depDt)
        {
            // Both out tables start empty, so they are non-null when the privilege check fails.
            p_tabReport = new DataTable();
            depDt = new DataTable();
            long r = 0;
            r = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDepIncomerpt");
            if (r < 0)
                return -1;
            // Returns one row per balanced registration with balance date in range: its
            // department, parent department name and code, flag_int, planperiod_chr and
            // registertypeid_chr. No aggregation is done in SQL.
            string sql = @"select t2.deptid_chr, t2.deptname_vchr, t2.parentid, t1.flag_int,
       t1.planperiod_chr, t1.registertypeid_chr,
       t3.deptname_vchr as parentname_vchr, t3.code_vchr
  from t_opr_patientregister t1, t_bse_deptdesc t2, t_bse_deptdesc t3
 where t1.balanceemp_chr is not null
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr = ?
   and t1.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
   and t1.diagdept_chr = t2.deptid_chr(+)
   and t2.parentid = t3.deptid_chr(+)";
            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamters = null;
                objSvc.CreateDatabaseParameter(5, out objParamters); 
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID;
                objParamters[2].Value = p_strHjalririaID;
                objParamters[3].Value = firstdate + " 00:00:00"; 
                objParamters[4].Value = lastdate + " 23:59:59";

                // This result code is overwritten by the second query, so the method returns only
                // the second query's code. A failure here is logged and the second query still
                // runs.
                r = objSvc.lngGetDataTableWithParameters(sql, out p_tabReport, objParamters);

            }
            catch (Exception ex)
            {

                clsLogText objLog = new clsLogText();
                bool mOK = objLog.LogError(ex);
            }
            finally
            {
                objSvc.Dispose(); objSvc = null;
            }
            
            // Lists departments that had balanced registrations, with report order code and parent
            // department. This query filters on registerdate_dat, while the first filters on
            // balance_dat, so the two tables can cover different registrations. DISTINCT applies
            // to the whole selected row despite the parentheses, so a department with several
            // order rows appears once per order code.
            sql = @"SELECT   distinct(t2.deptid_chr),t2.deptname_vchr, 
         t4.ordercode_vchr,t3.deptname_vchr AS parentname_vchr, t3.code_vchr
    FROM t_opr_patientregister t1,
         t_bse_deptdesc t2,
         t_bse_deptdesc t3,
         t_opr_rptorder t4 where  t1.balanceemp_chr IS NOT NULL 
       and t1.hjalririaid_chr = ?
       and t2.hjalririaid_chr = ?
       and t3.hjalririaid_chr = ?
       and t4.hjalririaid_chr = ?
     and t1.registerdate_dat  BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') AND t1.diagdept_chr = t2.deptid_chr(+)
     AND t2.deptid_chr = t4.deptid_chr(+)
     AND t2.parentid = t3.deptid_chr(+)
ORDER BY t4.ordercode_vchr";
            try
            {
                // A fresh service is needed because the first one was disposed and set to null in
                // the finally above.
                objSvc = new clsHRPTableService();

                IDataParameter[] objParamters = null;
                objSvc.CreateDatabaseParameter(6, out objParamters);
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID; 
                objParamters[2].Value = p_strHjalririaID;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = firstdate + " 00:00:00"; 
                objParamters[5].Value = lastdate + " 23:59:59";
                // depDt is ordered by ordercode_vchr, which gives the department order of the
                // report.
                r = objSvc.lngGetDataTableWithParameters(sql,out depDt,objParamters);
 
            }
            catch (Exception ex)
            {

                clsLogText objLog = new clsLogText();
                bool mOK = objLog.LogError(ex);
            }
            finally
            {
                objSvc.Dispose(); objSvc = null;
            }
            return r;

        }

        
        /// <summary>
        /// 查询所建立的门诊报表了
        /// </summary>
        [AutoComplete]
        public long m_lngSelectAllRptorder(string p_strHjalririaID, out DataTable p_tabReport)
        {
            // This method takes no principal and runs no privilege check.
            p_tabReport = new DataTable();
            long r = 0;
            // Returns the departments of the hjalriria with their report order code under the
            // alias shortno_chr, sorted by that code. Both ? marks take the same id.
            string sql = @"SELECT a.deptid_chr, a.deptname_vchr, a.parentid,
       b.ordercode_vchr AS shortno_chr
  FROM t_bse_deptdesc a, t_opr_rptorder b
 WHERE a.hjalririaid_chr = ?and b.hjalririaid_chr = ?and a.deptid_chr = b.deptid_chr(+) order by b.ordercode_vchr";
            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamters = null;
                objSvc.CreateDatabaseParameter(2, out objParamters); 
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID;
                r = objSvc.lngGetDataTableWithParameters(sql, out p_tabReport, objParamters);

            }
            catch (Exception ex)
            {

                clsLogText objLog = new clsLogText();
                bool mOK = objLog.LogError(ex);
            }
            finally
            {
                objSvc.Dispose(); objSvc = null;
            }
            return r;
        }



        
        /// <summary>
        /// 医技查询事件工作量日期统计表
        /// </summary>
        [AutoComplete]
        public long m_lngFindByDateReport(IPrincipal p_objPrincipal,
            string firstdate, string lastdate, string p_strHjalririaID, out DataTable p_tabReport)
        {
            // The out table starts empty so it is non-null when the privilege check fails.
            p_tabReport = new DataTable();
            long r = 0;
            r = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngFindByDateReport");
            if (r < 0)
                return -1;
            // Each of the four scalar subqueries picks one charge id for the registration. A
            // subquery yields NULL when there is no such detail row. Oracle raises an error if a
            // registration has more than one row for the same charge id and hjalriria.
            string sql = @"select   a.registerid_chr, a.registerdate_dat, a.diagdoctor_chr,
         c.lastname_vchr, a.diagdept_chr, e.deptname_vchr,
         (select payment_mny * discount_dec
            from t_opr_patientregdetail d
           where d.registerid_chr = a.registerid_chr
             and d.hjalririaid_chr = ?
             and d.chargeid_chr = '001') as rcharge,
         (select payment_mny * discount_dec
            from t_opr_patientregdetail d
           where d.registerid_chr = a.registerid_chr
             and d.hjalririaid_chr = ?
             and d.chargeid_chr = '002') as dcharge,
         (select payment_mny * discount_dec
            from t_opr_patientregdetail d
           where d.registerid_chr = a.registerid_chr
             and d.hjalririaid_chr = ?
             and d.chargeid_chr = '003') as gcharge,
         (select payment_mny * discount_dec
            from t_opr_patientregdetail d
           where d.registerid_chr = a.registerid_chr
             and d.hjalririaid_chr = ?
             and d.chargeid_chr = '004') as ccharge,
         a.recorddate_dat, a.flag_int
    from t_opr_patientregister a, t_bse_employee c, t_bse_deptdesc e
   where a.diagdoctor_chr = c.empid_chr(+)
     and a.diagdept_chr = e.deptid_chr
     and a.balanceemp_chr is not null
     and a.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and e.hjalririaid_chr = ?
     and a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
order by a.diagdept_chr
";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {

                IDataParameter[] objParamters = null;
                // The four subquery hjalriria ids come first because their ? marks precede the ones
                // in WHERE. Then come three for a, c and e, then the dates.
                objHRPSvc.CreateDatabaseParameter(9, out objParamters); 
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = p_strHjalririaID;
                objParamters[2].Value = p_strHjalririaID;
                objParamters[3].Value = p_strHjalririaID;
                objParamters[4].Value = p_strHjalririaID;
                objParamters[5].Value = p_strHjalririaID;
                objParamters[6].Value = p_strHjalririaID;
                objParamters[7].Value = firstdate + " 00:00:00"; 
                objParamters[8].Value = lastdate + " 23:59:59";
                // With discount 1, a registration whose '001' detail has payment 10 shows rcharge
                // 10. Charge columns with no detail row come back as DBNull.
                r = objHRPSvc.lngGetDataTableWithParameters(sql, out p_tabReport, objParamters);

            }
            catch (Exception ex)
            {

                clsLogText objLog = new clsLogText();
                bool mOK = objLog.LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose(); objHRPSvc = null;
            }
            return r;
        }


        /// <summary>
        /// 住院查询结帐记录
        /// </summary>
        [AutoComplete]
        public long m_lngQulHistory(IPrincipal p_objPrincipal, string checkoutEmpNo,string fromDate, string toDate, string p_strHjalririaID, out clscheckoutreg_VO[] objResult)
        {
            // objResult starts as an empty array, so a failed privilege check, a failed query or
            // an empty result all leave zero elements.
            objResult = new clscheckoutreg_VO[0];
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulHistory");
            if (lngRes < 0)
                return -1;
            // Counts registrations for each balance_dat settled by checkoutEmpNo in the range.
            // fromDate is parsed with a date-only mask, so it must be plain yyyy-mm-dd text, and
            // the bound is midnight. toDate gets 23:59:59 appended so the last day is included.
            // The ? order is hjalriria, from, to, employee.
            string strSql = @"SELECT  distinct balance_dat, count(*) as rowsCount FROM t_opr_patientregister WHERE hjalririaid_chr = ? and balance_dat BETWEEN TO_DATE (?, 'yyyy-MM-dd') AND TO_DATE (?,'yyyy-mm-dd hh24:mi:ss') and BALANCEEMP_CHR=? GROUP BY balance_dat";
                     
            
            clsHRPTableService objHRP = new clsHRPTableService();
            try
            {
                DataTable objTab = new DataTable();
                IDataParameter[] objParamters = null;
                objHRP.CreateDatabaseParameter(4, out objParamters);
                objParamters[0].Value = p_strHjalririaID;
                objParamters[1].Value = fromDate;
                objParamters[2].Value = toDate + " 23:59:59";
                objParamters[3].Value = checkoutEmpNo;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, out objTab, objParamters);
                // Rows are copied only when the service returns a positive code and at least one
                // row came back.
                if (lngRes > 0 && objTab.Rows.Count > 0)
                {
                    objResult = new clscheckoutreg_VO[objTab.Rows.Count];
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clscheckoutreg_VO();
                        // The settlement timestamp is stored as text from the row value's
                        // ToString. The row count goes into m_strMINREGNO_CHR as text, so a
                        // settlement of 12 registrations stores "12".
                        objResult[i].m_strCHECKOUTDATE_DAT = objTab.Rows[i]["balance_dat"].ToString().Trim();
                        objResult[i].m_strMINREGNO_CHR = objTab.Rows[i]["rowsCount"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                bool mOK = objLog.LogError(objEx);
            }
            finally
            {
                objHRP.Dispose(); objHRP = null;
            }

            // The result is the service's code, or the non-negative privilege value if the query
            // threw before assigning it.
            return lngRes;
        }


 
    }

}
