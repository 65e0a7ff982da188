/*
 * Serves outpatient registration queries. Two income reports net refunded registrations against
 * paid ones, one grouped by department and one by doctor. Other methods look up invoice ranges,
 * employees, patient identity numbers and cards, check for recipes, count refunds and restores,
 * read a doctor's schedule status and total unsettled registration income per employee. Each
 * method builds SQL with positional ? markers, sizes a parameter array with
 * CreateDatabaseParameter, fills it in marker order and runs lngGetDataTableWithParameters on a
 * new clsHRPTableService. Some methods first call m_lngCheckCallPrivilege. Exceptions are logged
 * through clsLogText and not rethrown, and the service is disposed in finally, so callers see
 * failure only through return codes or default outputs.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MessageSender.Utility;
namespace jalmeDor.Opd.Register.Svc
{
    using Pub = jalmeDor.Pub.Utility; 
    public partial class clsRegister_SupportedSvc :clsMiddleTierBase
    {
        #region 日报报表
        /// <summary>
        /// 功能:取日报报表
        /// 参数:p_dtpStartDate:开始时间
        ///       p_dtpEndDate:结束时间
        /// 返回:报表数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegReportPicture(string strHjalririaId, IPrincipal p_objPrincipal,string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out DataTable p_outDatatable)
        {
            // lngRes first holds the privilege result and then the query result. If an exception
            // stops the method before the query returns, the nonnegative privilege code is what
            // gets returned.
            long lngRes = 0;

            // Stays null when the privilege check fails or when an exception is thrown before the
            // query assigns the table.
            p_outDatatable = null;

            // The check uses the clsRegisterSvc name and this method's name; a negative result
            // ends the call with -1 before any database work.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRegReportPicture");

            if(lngRes<0)
                return -1;
            // Two grouped subqueries are combined with UNION. Rows with flag_int other than 3 add
            // payment_mny*discount_dec per department and charge name, and flag_int = 3 rows add
            // the negated amount. The outer query sums both per department and charge, so a charge
            // of 100 at discount 1 and a flag 3 row of 30 give one row of 70. Only rows with
            // balanceemp_chr set are counted. The [strHjalririaType] token must be replaced before
            // the text is run.
            string strSQL = 
                "select t1.deptname_vchr as deptname, sum(t1.payment) as payment,chargename \r\n" +
                "         from(\r\n" +
                "         SELECT  e.deptname_vchr , SUM (f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename\r\n" +
                "         FROM t_opr_patientregister a,\r\n" +
                "              t_bse_patientpaytype b,\r\n" +
				"			  t_bse_employee c,\r\n" +
				"			  t_bse_patientidx d,\r\n" +
				"			  t_bse_deptdesc e,\r\n" +
				"			  t_opr_patientregdetail f,\r\n" +
				"			  t_bse_registerchargetype g\r\n" +
				"		WHERE a.paytypeid_chr = b.paytypeid_chr(+)\r\n" +
				"				AND a.registeremp_chr = c.empid_chr(+) \r\n" +
				"			AND a.patientid_chr = d.patientid_chr(+)\r\n" +
				"			AND a.diagdept_chr = e.deptid_chr\r\n" +
				"			AND a.registerid_chr = f.registerid_chr(+)\r\n" +
				"			AND f.chargeid_chr = g.chargeid_chr\r\n"+
                "            AND a.balanceemp_chr IS NOT NULL \r\n" +
                "            and a.hjalririaid_chr = ?\r\n" +
                "            and b.hjalririaid_chr = ?\r\n" +
                "            and c.hjalririaid_chr = ?\r\n" +
                "            and d.hjalririaid_chr = ?\r\n" +
                "            and e.hjalririaid_chr = ?\r\n" +
                "            and f.hjalririaid_chr = ?\r\n" +
                "            and g.hjalririaid_chr = ?\r\n" +
				"			and a.flag_int<>3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )" +
				"AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') GROUP BY e.deptname_vchr, g.chargename_chr\r\n" +
				"			UNION\r\n" +
				"			SELECT  e.deptname_vchr , SUM (-f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename\r\n" +
                "         FROM t_opr_patientregister a,\r\n" +
                "              t_bse_patientpaytype b,\r\n" +
				"			  t_bse_employee c,\r\n" +
				"			  t_bse_patientidx d,\r\n" +
				"			  t_bse_deptdesc e,\r\n" +
				"			  t_opr_patientregdetail f,\r\n" +
				"			  t_bse_registerchargetype g\r\n" +
				"		WHERE a.paytypeid_chr = b.paytypeid_chr(+)\r\n" +
				"			AND a.registeremp_chr = c.empid_chr(+) \r\n" +
				"			AND a.patientid_chr = d.patientid_chr(+)\r\n" +
				"			AND a.diagdept_chr = e.deptid_chr\r\n" +
				"			AND a.registerid_chr = f.registerid_chr(+)\r\n" +
				"			AND f.chargeid_chr = g.chargeid_chr\r\n"+ 
                "            AND a.balanceemp_chr IS NOT NULL \r\n" +
                "            and a.hjalririaid_chr = ?\r\n" +
                "            and b.hjalririaid_chr = ?\r\n" +
                "            and c.hjalririaid_chr = ?\r\n" +
                "            and d.hjalririaid_chr = ?\r\n" +
                "            and e.hjalririaid_chr = ?\r\n" +
                "            and f.hjalririaid_chr = ?\r\n" +
                "            and g.hjalririaid_chr = ?\r\n" +
				"			and a.flag_int=3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )" +
				" AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') GROUP BY e.deptname_vchr, g.chargename_chr) t1\r\n" +
				"			GROUP BY t1.deptname_vchr, t1.chargename  order by  payment";

			// Created before try so that the finally block can dispose it after either a completed
			// query or a logged exception.
			clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr=null;
                // An empty strHjalririaId drops the extra a.hjalririaid_chr filter. A null value
                // is not equal to "" and takes the else branch.
                if(strHjalririaId=="")
                {
                    // The token becomes a space, keeping the flag_int condition and the following
                    // AND apart.
                    strSQL = strSQL.Replace("[strHjalririaType]"," ");

                    // 18 markers: two subqueries, each with seven table-level hjalririaid_chr
                    // markers and two date markers. Every value below must sit at the index of its
                    // ? in text order.
                    objHRPSvr.CreateDatabaseParameter(18, out objParamArr);   
             
                    // Indexes 0 to 6 bind the seven hjalririaid_chr markers of the first, positive
                    // subquery, all with the same value.
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = p_strHjalririaID;
                    objParamArr[4].Value = p_strHjalririaID;
                    objParamArr[5].Value = p_strHjalririaID;
                    objParamArr[6].Value = p_strHjalririaID;
                    // The day strings are widened to the whole day. A start in yyyy-mm-dd form
                    // becomes yyyy-mm-dd 00:00:00 and an end becomes yyyy-mm-dd 23:59:59, matching
                    // the TO_DATE format; BETWEEN includes both bounds.
                    objParamArr[7].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[8].Value = p_dtpEndDate+" 23:59:59";
                    // Indexes 9 to 17 repeat the same layout for the second, negated subquery.
                    objParamArr[9].Value = p_strHjalririaID;
                    objParamArr[10].Value = p_strHjalririaID;
                    objParamArr[11].Value = p_strHjalririaID;
                    objParamArr[12].Value = p_strHjalririaID;
                    objParamArr[13].Value = p_strHjalririaID;
                    objParamArr[14].Value = p_strHjalririaID;
                    objParamArr[15].Value = p_strHjalririaID;
                    objParamArr[16].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[17].Value = p_dtpEndDate+" 23:59:59";
                }
                else
                {
                    // The token now inserts one more ? between the seventh hjalririaid_chr marker
                    // and the date pair of each subquery.
                    strSQL = strSQL.Replace("[strHjalririaType]"," and a.hjalririaid_chr=? ");

                    // 20 markers: two subqueries of 7 + 1 + 2.
                    objHRPSvr.CreateDatabaseParameter(20, out objParamArr);   
             
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = p_strHjalririaID;
                    objParamArr[4].Value = p_strHjalririaID;
                    objParamArr[5].Value = p_strHjalririaID;
                    objParamArr[6].Value = p_strHjalririaID;
                    // Index 7 holds the added filter value, so the first dates move to 8 and 9.
                    // The second subquery starts at 10 and has its filter value at 17.
                    objParamArr[7].Value = strHjalririaId;
                    objParamArr[8].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[9].Value = p_dtpEndDate+" 23:59:59";
                    objParamArr[10].Value = p_strHjalririaID;
                    objParamArr[11].Value = p_strHjalririaID;
                    objParamArr[12].Value = p_strHjalririaID;
                    objParamArr[13].Value = p_strHjalririaID;
                    objParamArr[14].Value = p_strHjalririaID;
                    objParamArr[15].Value = p_strHjalririaID;
                    objParamArr[16].Value = p_strHjalririaID;
                    objParamArr[17].Value = strHjalririaId;
                    objParamArr[18].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[19].Value = p_dtpEndDate+" 23:59:59";
                }
				// The table service's return code becomes this method's result, so a non-positive
				// code from it reaches the caller unchanged.
				lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL,out p_outDatatable,objParamArr);
                
			}
			catch(Exception objEx)
			{
                string strMsg=objEx.Message;
				Pub.clsLogText objLog = new Pub.clsLogText();
				
				// The log result is not used and the exception is swallowed, so the method returns
				// whatever lngRes held when it was thrown.
				bool blnLog = objLog.LogError(objEx);
			}
			finally
			{
				// Runs on every path after the service was created, including after a logged
				// exception.
				objHRPSvr.Dispose();
				objHRPSvr = null;
			}
			return lngRes;
		}
        #endregion

        #region  按门诊医生收入统计
        /// <summary>
        /// 按门诊医生统计挂号收入
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegReportDoctPicture(string strHjalririaId, IPrincipal p_objPrincipal,string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out DataTable p_outDatatable)
        {

            // As in the department report, this is returned unchanged when an exception precedes
            // the query.
            long lngRes = 0;
            
            p_outDatatable = null;

            // Checked under this method's own name; a negative result returns -1 with the output
            // table still null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRegReportDoctPicture");

            if(lngRes<0)
                return -1;
            // Uses the same netting scheme as the department report but groups by the lastname of
            // the employee found through a.DIAGDOCTOR_CHR and by charge name. That doctor join is
            // inner, so registrations without a matching employee drop out; the department join is
            // outer here. Grouping is by lastname only, so two doctors with the same lastname
            // share one row.
            string strSQL = 
                "select t1.lastname_vchr, sum(t1.payment) as payment,chargename \r\n" +
                "         from(\r\n" +
                "         SELECT  c.lastname_vchr , SUM(f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename\r\n" +
                "         FROM t_opr_patientregister a,\r\n" +
                "              t_bse_patientpaytype b,\r\n" +
				"			  t_bse_employee c,\r\n" +
				"			  t_bse_patientidx d,\r\n" +
				"			  t_bse_deptdesc e,\r\n" +
				"			  t_opr_patientregdetail f,\r\n" +
				"			  t_bse_registerchargetype g\r\n" +
				"		WHERE a.paytypeid_chr = b.paytypeid_chr(+)\r\n" +
				"			AND a.DIAGDOCTOR_CHR = c.empid_chr\r\n" +
				"			AND a.patientid_chr = d.patientid_chr(+)\r\n" +
				"			AND a.diagdept_chr = e.deptid_chr(+)\r\n" +
				"			AND a.registerid_chr = f.registerid_chr(+)\r\n" +
				"			AND f.chargeid_chr = g.chargeid_chr\r\n"+
				"　　　　　　AND a.balanceemp_chr IS NOT NULL\r\n" +
                "            and a.hjalririaid_chr = ?\r\n" +
                "            and b.hjalririaid_chr = ?\r\n" +
                "            and c.hjalririaid_chr = ?\r\n" +
                "            and d.hjalririaid_chr = ?\r\n" +
                "            and e.hjalririaid_chr = ?\r\n" +
                "            and f.hjalririaid_chr = ?\r\n" +
                "            and g.hjalririaid_chr = ?\r\n" +
				"			and a.flag_int<>3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )" +
				" AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
				"            GROUP BY c.lastname_vchr, g.chargename_chr\r\n" +
				"			UNION\r\n" +
				"			SELECT c.lastname_vchr, SUM (-f.payment_mny*f.discount_dec) AS payment,g.chargename_chr AS chargename\r\n" +
                "         FROM t_opr_patientregister a,\r\n" +
                "              t_bse_patientpaytype b,\r\n" +
				"			  t_bse_employee c,\r\n" +
				"			  t_bse_patientidx d,\r\n" +
				"			  t_bse_deptdesc e,\r\n" +
				"			  t_opr_patientregdetail f,\r\n" +
				"			  t_bse_registerchargetype g\r\n" +
				"		WHERE a.paytypeid_chr = b.paytypeid_chr(+)\r\n" +
				"			AND a.DIAGDOCTOR_CHR = c.empid_chr\r\n" +
				"			AND a.patientid_chr = d.patientid_chr(+)\r\n" +
				"			AND a.diagdept_chr = e.deptid_chr(+)\r\n" +
				"			AND a.registerid_chr = f.registerid_chr(+)\r\n" +
				"			AND f.chargeid_chr = g.chargeid_chr\r\n"+ 
				"　　　　　　AND a.balanceemp_chr IS NOT NULL\r\n" +
                "            and a.hjalririaid_chr = ?\r\n" +
                "            and b.hjalririaid_chr = ?\r\n" +
                "            and c.hjalririaid_chr = ?\r\n" +
                "            and d.hjalririaid_chr = ?\r\n" +
                "            and e.hjalririaid_chr = ?\r\n" +
                "            and f.hjalririaid_chr = ?\r\n" +
                "            and g.hjalririaid_chr = ?\r\n" +
				"			and a.flag_int=3 [strHjalririaType] AND a.registerdate_dat BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss' )" +
				"AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
				"            GROUP BY c.lastname_vchr, g.chargename_chr) t1\r\n" +
				"		    GROUP BY t1.lastname_vchr, t1.chargename  order by  payment";

			clsHRPTableService objHRPSvr = new clsHRPTableService();
			try
			{
                IDataParameter[] objParamArr=null;
                // An empty strHjalririaId leaves out the extra filter; any other value, null
                // included, adds it.
                if(strHjalririaId=="")
                {
                    strSQL = strSQL.Replace("[strHjalririaType]", " ");

                    // Same 18-marker layout as the department report: indexes 0 to 8 belong to the
                    // positive subquery and 9 to 17 to the negated one.
                    objHRPSvr.CreateDatabaseParameter(18, out objParamArr);   
             
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = p_strHjalririaID;
                    objParamArr[4].Value = p_strHjalririaID;
                    objParamArr[5].Value = p_strHjalririaID;
                    objParamArr[6].Value = p_strHjalririaID;
                    // Dates are bound as text and parsed by TO_DATE in the database, so the
                    // caller's day strings must fit the yyyy-mm-dd part of that format.
                    objParamArr[7].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[8].Value = p_dtpEndDate+" 23:59:59";
                    objParamArr[9].Value = p_strHjalririaID;
                    objParamArr[10].Value = p_strHjalririaID;
                    objParamArr[11].Value = p_strHjalririaID;
                    objParamArr[12].Value = p_strHjalririaID;
                    objParamArr[13].Value = p_strHjalririaID;
                    objParamArr[14].Value = p_strHjalririaID;
                    objParamArr[15].Value = p_strHjalririaID;
                    objParamArr[16].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[17].Value = p_dtpEndDate+" 23:59:59";
                }
                else
                {
                    // The inserted text has no trailing space; the template already has a space
                    // before the following AND.
                    strSQL = strSQL.Replace("[strHjalririaType]", " and a.hjalririaid_chr=?");

                    objHRPSvr.CreateDatabaseParameter(20, out objParamArr);   
             
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = p_strHjalririaID;
                    objParamArr[4].Value = p_strHjalririaID;
                    objParamArr[5].Value = p_strHjalririaID;
                    objParamArr[6].Value = p_strHjalririaID;
                    // Indexes 7 and 17 hold the added filter value, matching the ? that the
                    // replacement puts before each date pair.
                    objParamArr[7].Value = strHjalririaId;
                    objParamArr[8].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[9].Value = p_dtpEndDate+" 23:59:59";
                    objParamArr[10].Value = p_strHjalririaID;
                    objParamArr[11].Value = p_strHjalririaID;
                    objParamArr[12].Value = p_strHjalririaID;
                    objParamArr[13].Value = p_strHjalririaID;
                    objParamArr[14].Value = p_strHjalririaID;
                    objParamArr[15].Value = p_strHjalririaID;
                    objParamArr[16].Value = p_strHjalririaID;
                    objParamArr[17].Value = strHjalririaId;
                    objParamArr[18].Value = p_dtpStartDate+" 00:00:00";
                    objParamArr[19].Value = p_dtpEndDate+" 23:59:59";
                }
				// The result table and code come straight from the table service.
				lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL,out p_outDatatable,objParamArr);
                
			}
			catch(Exception objEx)
			{
                string strMsg=objEx.Message;
				Pub.clsLogText objLog = new Pub.clsLogText();
				
				bool blnLog = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvr.Dispose();
				objHRPSvr = null;
			}
			return lngRes;
		}

        #endregion

        #region 发票信息
        /// <summary>
        /// Loads every invoice-range record of t_opr_reginvman for one p_strHjalririaID, with the
        /// names of the applying, operating and cancelling employees. The privilege check uses the
        /// m_lngAddNew method name. A negative code is returned unchanged, with dt left as an empty
        /// table.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllData(IPrincipal objPri,
            string p_strHjalririaID,
            out DataTable dt)
        {
            dt = new DataTable();

            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngAddNew");
            if (lngRes < 0)
                return lngRes;

            clsHRPTableService objHRPSvr = new clsHRPTableService();
            string strNEWID = objHRPSvr.m_strGetNewID("t_opr_reginvman","APPID_CHR",10); 
            // status_int 0 and 1 map to two fixed labels in statustype, and any other value gives
            // null there. The applicant join is inner, so a record whose appuserid_chr matches no
            // employee is not returned. Operator and canceller use outer joins, so their names may
            // be null.
            string strSQL =
@"select a.appid_chr, a.invoicenofrom_vchr, a.invoicenoto_vchr, a.apply_dat,
                                     a.appuserid_chr, a.operatorid_chr, a.canceluserid_chr, a.status_int,
                                     a.cancel_dat,
                                     case
                                        when a.status_int = 0
                                           then '正常'
                                        when a.status_int = 1
                                           then '作废'
                                     end as statustype,
                                     b.lastname_vchr as appusername, b.empno_chr,
                                     c.lastname_vchr as operatorname, d.lastname_vchr as cancelname
                                from t_opr_reginvman a, t_bse_employee b, t_bse_employee c,
                                     t_bse_employee d
                               where a.appuserid_chr = b.empid_chr
                                 and a.operatorid_chr = c.empid_chr(+)
                                 and a.canceluserid_chr = d.empid_chr(+)
                                 and a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr(+) = ?";


            try
            {
                IDataParameter[] objParamArr=null;
                // Three markers in text order: the hjalririaid_chr values for tables a, b and c,
                // all given the same value.
                objHRPSvr.CreateDatabaseParameter(3, out objParamArr);

                            objParamArr[0].Value = p_strHjalririaID;
                            objParamArr[1].Value = p_strHjalririaID;
                            objParamArr[2].Value = p_strHjalririaID;
            		lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL,out dt,objParamArr);
            }
            catch (Exception objEx)
            {
                string strMsg=objEx.Message;
                Pub.clsLogText objLog = new Pub.clsLogText();

                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            // Holds the privilege code if an exception stopped the query, otherwise the table
            // service's code.
            return lngRes;
        }
        #endregion

        #region 发票回收
        /// <summary>
        /// 依据工号，查收款员ID和姓名
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strNO"></param>
        /// <param name="dtEmp"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngfindEmp(IPrincipal objPri, string strNO,string p_strHjalririaID, out DataTable dtEmp)
        {
            // Starts as an empty table, so callers get a non-null table even when the privilege
            // check fails.
            dtEmp = new DataTable();
            long lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngfindEmp");
            if (lngRes < 0)
                return lngRes;

            clsHRPTableService objHRPSvr = new clsHRPTableService();
            // Matches the employee number within one hjalririaid_chr. If several employees share
            // the number, all their rows are returned.
            string strSql = "select EMPID_CHR,lastname_vchr from t_bse_employee where hjalririaid_chr = ? and EMPNO_CHR = ?";
            try
            {
                IDataParameter[] objParamArr=null;
                objHRPSvr.CreateDatabaseParameter(2, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                // The employee number binds the second marker, after the hjalririaid_chr value.
                objParamArr[1].Value = strNO;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtEmp, objParamArr);
	
            }
            catch (Exception objEx)
            {
                string strMsg=objEx.Message;
                Pub.clsLogText objLog = new Pub.clsLogText();

                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            return lngRes;
        }		

        #endregion

		#region 为了打印方便，依据病人ＩＤ和类型ＩＤ查询病人证件号。　病人证件表　　实体数据查询^_^
		/// <summary>
		/// 为了打印方便，依据病人ＩＤ和类型ＩＤ查询病人证件号。　病人证件表　　实体数据查询^_^
		/// </summary>
		/// <param name="objPrincipal"></param>
		/// <param name="p_strPATIENTID_CHR"></param>
		/// <param name="p_strPAYTYPEID_CHR"></param>
		/// <param name="p_strNo"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngFindNoByPatientIdAndTypeId(IPrincipal p_objPrincipal,string p_strPATIENTID_CHR,string p_strPAYTYPEID_CHR,string p_strHjalririaID,out string p_strNo,out string p_strResultPAYTYPEID_CHR,out string p_strPAYTYPENAME_VCHR,out string p_strINTERNALFLAG_INT)
		{ 
			
			// lngRes and all four outputs get defaults first, so every exit assigns them,
			// including the -1 privilege failure. An empty string means no row was found.
			long lngRes = 0; 
			p_strNo="";
			p_strResultPAYTYPEID_CHR="";
			p_strPAYTYPENAME_VCHR="";
			p_strINTERNALFLAG_INT="";
			
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngFindNoByPatientIdAndTypeId");
			if(lngRes<0)
				return -1; 
			
			// Inner join of identity numbers with pay types for one patient. The optional pay type
			// clause is appended before the ORDER BY, so its marker comes last.
			string strSQL="SELECT   A.PATIENTID_CHR,A.PAYTYPEID_CHR,A.IDNO_VCHR,B.PAYTYPENAME_VCHR ,B.INTERNALFLAG_INT  from t_bse_patientidentityno A ,t_bse_patientpaytype B " +
				" where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and A.PAYTYPEID_CHR = B.PAYTYPEID_CHR   " +
				" and A.PATIENTID_CHR=? ";
			// An empty p_strPAYTYPEID_CHR returns the patient's numbers for all pay types. The
			// ascending sort then makes the lowest PAYTYPEID_CHR the one reported.
			bool blnHasPayType = p_strPAYTYPEID_CHR!="";
			if(blnHasPayType)
			{
				strSQL+=" and  a.PAYTYPEID_CHR=? "; 
			}
			strSQL+=" order by  a.PAYTYPEID_CHR asc";  
	
			clsHRPTableService objHRPSvr = new clsHRPTableService();
			
			try
			{	 
				DataTable dt=null;
				IDataParameter[] objParamArr=null;
				// The marker count follows the appended clause: 3 without the pay type filter and
				// 4 with it.
				objHRPSvr.CreateDatabaseParameter(blnHasPayType ? 4 : 3, out objParamArr);
				objParamArr[0].Value = p_strHjalririaID;
				objParamArr[1].Value = p_strHjalririaID;
				objParamArr[2].Value = p_strPATIENTID_CHR;
				if(blnHasPayType)
				{
					objParamArr[3].Value = p_strPAYTYPEID_CHR;
				}
				lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, out dt, objParamArr);
				// Only a positive code counts as success. When several rows come back, only the
				// first is read.
				if(lngRes>0)
				{
					if(dt.Rows.Count>0)
					{    
						// A null column comes back as an empty string because DBNull.ToString
						// returns an empty string.
						p_strNo=dt.Rows[0]["IDNO_VCHR"].ToString();
						p_strResultPAYTYPEID_CHR=dt.Rows[0]["PAYTYPEID_CHR"].ToString();
						p_strPAYTYPENAME_VCHR=dt.Rows[0]["PAYTYPENAME_VCHR"].ToString();
						p_strINTERNALFLAG_INT=dt.Rows[0]["INTERNALFLAG_INT"].ToString();

					}
				}
			}
			catch(Exception objEx)
			{
				Pub.clsLogText objLog = new Pub.clsLogText();
				
				bool blnLog = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvr.Dispose();
				objHRPSvr = null;
			}
			return lngRes;

		}
		#endregion 

        /// <summary>
        /// Reports whether the registration has at least one recipe whose pstauts_int is neither -1
        /// nor -2. A privilege failure, a non-positive query code, no rows or any logged exception
        /// all give false.
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckIsRecipe(IPrincipal p_objPrincipal, string strRegisterID,string p_strHjalririaID)
        {
            long lngRes = -1;
            bool blnFlag = false;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_blnCheckIsRecipe");
            if (lngRes < 0)
            {
                return blnFlag;
            }
            lngRes = 0;
            DataTable dtbTemp = new DataTable();
            string strSQL = @"select outpatrecipeid_chr
                                from t_opr_outpatientrecipe
                               where hjalririaid_chr = ? and registerid_chr = ? and pstauts_int <> -2 and pstauts_int <> -1";
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr=null;
                objHRPSvr.CreateDatabaseParameter(2, out objParamArr);   
             
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = strRegisterID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL,out dtbTemp,objParamArr);
                // Both conditions are needed: a code of 1 with zero rows still leaves the flag
                // false.
                if ((lngRes > 0) && (dtbTemp.Rows.Count > 0))
                {
                    blnFlag = true;
                }


            }
            catch (Exception objEx)
            {
                Pub.clsLogText objLog = new Pub.clsLogText();

                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            return blnFlag;

        }
        /// <summary>
        /// Looks up a patient's pay type, government card and employer by patient card number,
        /// counting only cards with status_int above 0. No privilege check is made. lngRes starts
        /// at 0, which is what the caller gets if an exception precedes the query.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatCardAndlncInfo(string PatCardNo,string p_strHjalririaID, out DataTable dtRecord)
        {
            dtRecord = new DataTable();
            long lngRes = 0;
            string strSql = @"select a.patientid_chr, a.paytypeid_chr, a.govcard_chr, a.employer_vchr
                                  from t_bse_patient a, t_bse_patientcard b
                                 where a.patientid_chr = b.patientid_chr
                                   and b.status_int > 0
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and b.patientcardid_chr = ?";
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr=null;
                objHRPSvr.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = p_strHjalririaID;
                objParamArr[2].Value = PatCardNo;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql,out dtRecord,objParamArr); 
            }
            catch (Exception objEx)
            {
                string strMsg=objEx.Message;
                Pub.clsLogText objLog = new Pub.clsLogText();
                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Reads every flag_int of registrations with this registration number and card, then
        /// counts how many are 3 and how many are 4 into the ref parameters. The values passed in
        /// are kept when the query fails or throws.
        /// </summary>
        [AutoComplete]
        public void m_mthGetTimesByRegitsterNO(string strRegisterNO, string strPatientCardNo, string p_strHjalririaID, ref int returntimes, ref int restoretimes)
        {
            long lngRes = 0;
            string strSql = @"select a.flag_int
  from t_opr_patientregister a
 where a.hjalririaid_chr = ?
   and a.registerno_chr = ?
   and a.patientcardid_chr = ?";
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr=null;
                DataTable dtTemp = null;
                objHRPSvr.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = strRegisterNO;
                objParamArr[2].Value = strPatientCardNo;
                // The query returns one row per matching registration, so counting the rows counts
                // registrations.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql,out dtTemp,objParamArr);
                objHRPSvr.Dispose();
                if ((lngRes > 0) && (dtTemp != null))
                {
                    // Compute counts non-null flag_int values that pass the filter. For flags 3,
                    // 3, 4 and 1, returntimes becomes 2 and restoretimes becomes 1.
                    returntimes = Convert.ToInt32(dtTemp.Compute("count(flag_int)", "flag_int = " + 3));
                    restoretimes = Convert.ToInt32(dtTemp.Compute("count(flag_int)", "flag_int = " + 4));
                }
            }
            catch (Exception objEx)
            {
                Pub.clsLogText objLog = new Pub.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
        }

        /// <summary>
        ///  判断医生是否排班了
        ///  0 不排班
        ///  1 正常
        ///  2 停班
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strPeriod"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public int m_intGetDoctorStatus(string strEmpID, string strPeriod, string p_strHjalririaID)
        {
            // Defaults to 1, so a doctor with no plan row for today in the requested or the '全天'
            // period is reported as 1.
            int intStu = 1;
            // Selects the doctor's plan rows for one date whose period is either the requested one
            // or '全天', with status_int sorted descending.
            string strSql = @"select a.status_int, a.planperiod_chr
  from t_opr_opdoctorplan a
 where a.hjalririaid_chr = ?
   and a.plandate_dat = to_date(?, 'yyyy-mm-dd')
   and (a.planperiod_chr = ? or a.planperiod_chr = '全天')
   and a.opdcotor_chr = ?
 order by a.status_int desc";
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                // The plan date comes from the database clock, so the status is always for the
                // database's current day.
                DateTime dtmNow = objHRPSvr.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParamArr=null;
                DataTable dtDoc = null;
                objHRPSvr.CreateDatabaseParameter(4, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                // Formatted as yyyy-MM-dd to match the to_date mask in the query.
                objParamArr[1].Value = dtmNow.ToString("yyyy-MM-dd");
                objParamArr[2].Value = strPeriod;
                objParamArr[3].Value = strEmpID;
                long lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtDoc, objParamArr);
                if ((lngRes > 0) && (dtDoc != null) &&(dtDoc.Rows.Count > 0))
                {
                    // A row for the exact period wins over a '全天' row. strPeriod is put inside
                    // single quotes in the filter expression, and the first row of the result is
                    // used.
                    DataRow[] drArr = dtDoc.Select("planperiod_chr = '" + strPeriod + "'");
                    if (drArr != null && drArr.Length > 0)
                    {
                        // If the text cannot be parsed, TryParse sets intStu to 0, replacing the
                        // default 1.
                        int.TryParse(drArr[0]["status_int"].ToString().Trim(), out intStu);
                    }
                    else
                    {
                        // Reached only when no row matches the exact period. If no '全天' row exists
                        // either, intStu keeps its default.
                        drArr = dtDoc.Select("planperiod_chr = '全天'");
                        if (drArr != null && drArr.Length > 0)
                        {
                            int.TryParse(drArr[0]["status_int"].ToString().Trim(), out intStu);
                        }
                    }

                }
            }
            catch (Exception objEx)
            {
                Pub.clsLogText objLog = new Pub.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            // Also returns the default 1 when an exception was logged before any status was read.
            return intStu;
        }

        #region //登记收费统计台账
        
        /// <summary>
        /// 登记收费统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegNoBalance(string strHjalririaId, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Sums payment_mny*discount_dec per registering employee's lastname. Only
            // registrations with neither balanceemp_chr nor balance_dat set and with
            // recorddate_dat in the range are included. No privilege check is made. p_dtResult
            // starts as an empty table.
            long lngRes = 0;
            p_dtResult = new DataTable();
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                string strSQL = string.Empty;
                IDataParameter[] objParamArr=null;
                // An empty strHjalririaId selects the query without the extra a.hjalririaid_chr
                // filter.
                if(strHjalririaId=="")
                {
                    strSQL = "select c.lastname_vchr as empname, sum(b.payment_mny * b.discount_dec) as total\r\n" +
                              "                              from t_opr_patientregister a, t_opr_patientregdetail b, t_bse_employee c\r\n" +
                              "                             where a.registerid_chr = b.registerid_chr\r\n" +
                              "                               and a.registeremp_chr = c.empid_chr(+)\r\n" +
                              "                               and a.balanceemp_chr is null\r\n" +
                              "                               and a.balance_dat is null\r\n" +
                              "                               and a.hjalririaid_chr = ?\r\n" +
                              "                               and b.hjalririaid_chr = ?\r\n" +
                              "                               and c.hjalririaid_chr = ?                           \r\n" +
                              "                               and (a.recorddate_dat between ? and ?)\r\n" +
                              "                             group by c.lastname_vchr";

                    // Five markers: three hjalririaid_chr values, then the two range bounds.
                    objHRPSvr.CreateDatabaseParameter(5, out objParamArr);   
             
                    objParamArr[0].Value=p_strHjalririaID;
                    objParamArr[1].Value=p_strHjalririaID;
                    objParamArr[2].Value=p_strHjalririaID;
                    // The day strings are parsed into DateTime values covering the whole day. Text
                    // that Convert.ToDateTime cannot parse throws FormatException, which is logged
                    // and leaves lngRes at 0.
                    objParamArr[3].Value = Convert.ToDateTime(p_strBeginDate + " 00:00:00");
                    objParamArr[4].Value = Convert.ToDateTime(p_strEndDate + " 23:59:59");
                }
                else
                {
                    strSQL = "select c.lastname_vchr as empname, sum(b.payment_mny * b.discount_dec) as total\r\n" +
                              "                              from t_opr_patientregister a, t_opr_patientregdetail b, t_bse_employee c\r\n" +
                              "                             where a.registerid_chr = b.registerid_chr\r\n" +
                              "                               and a.registeremp_chr = c.empid_chr(+)\r\n" +
                              "                               and a.balanceemp_chr is null\r\n" +
                              "                               and a.balance_dat is null\r\n" +
                              "                               and a.hjalririaid_chr = ?\r\n" +
                              "                               and b.hjalririaid_chr = ?\r\n" +
                              "                               and c.hjalririaid_chr = ?\r\n" +
                              "                               and a.hjalririaid_chr=?\r\n" +
                              "                               and (a.recorddate_dat between ? and ?)\r\n" +
                              "                             group by c.lastname_vchr"; 

                    // Six markers: the extra filter value sits at index 3, which moves the bounds
                    // to indexes 4 and 5.
                    objHRPSvr.CreateDatabaseParameter(6, out objParamArr);   
             
                    objParamArr[0].Value=p_strHjalririaID;
                    objParamArr[1].Value=p_strHjalririaID;
                    objParamArr[2].Value=p_strHjalririaID;
                    objParamArr[3].Value = strHjalririaId;
                    objParamArr[4].Value = Convert.ToDateTime(p_strBeginDate + " 00:00:00");
                    objParamArr[5].Value = Convert.ToDateTime(p_strEndDate + " 23:59:59");
                }
                // Both branches share this call, so the marker count chosen above must match the
                // SQL text chosen with it.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, out p_dtResult,objParamArr); 
            }
            catch (Exception objEx)
            {
                Pub.clsLogText objLog = new Pub.clsLogText();

                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            // 0 here means either that an exception stopped the method before the query set a
            // code, or that the query itself returned 0.
            return lngRes;
        }
        #endregion
    }
}
