/*
 * Reads outpatient charge and settlement data for cashier statistics: one settlement batch of a
 * cashier, one operator's unsettled invoices up to a day, the cashiers who have settled invoices,
 * and the charge tables for a span of days. After any argument check, each method calls
 * m_lngCheckCallPrivilege and returns -1 on a negative result. It then builds SQL with positional
 * ? placeholders and fills an array from clsHRPTableService.CreateDatabaseParameter in placeholder
 * order. Each result is loaded with lngGetDataTableWithParameters. Query exceptions are logged
 * through clsLogText and not rethrown, so callers see only the long result and whichever tables
 * were filled.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data.SqlClient ;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility ;

namespace jalmeDor.Opd.Register.Svc
{
	public partial class clsRegister_SupportedSvc : clsMiddleTierBase
	{
        #region 门诊收费帐查询


        #region 查询所有收费员的收费信息
        /// <summary>
        /// 收费统计里面的一天的收费员的统计（根据收费员查询已收费信息）
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息凭据</param>
        /// <param name="strDate">时间段</param>
        /// <param name="BALANCEEMP">收费人的ID</param>
        /// <param name="strRptId">报表编号（必须是用的门诊的报表上的编号才能查询出来）</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtCheckOut">上述条件返回的值</param>
        /// <returns>是否成功</returns>
        [AutoComplete]
        public long GetCheckOutHistory(IPrincipal p_objPrincipal,
            string strDate,
            string BALANCEEMP,
            string strRptId,
            string p_strHjalririaID,
            out DataTable dtCheckOut)
        {
            // This check comes before the privilege call, so a missing report ID raises an
            // exception instead of returning -1. The ID picks which report's group definitions map
            // item categories in subquery e.
            if ((strRptId == null) || (strRptId == ""))
            {
                throw new Exception("报表的Id号为空，请从功能菜单传入报表Id号。");
            }
            // Set to an empty table so the out value exists even when the privilege check returns
            // -1; the query call below replaces it.
            dtCheckOut = new DataTable() ;
            // A negative value means the caller may not run this query, and the method returns -1
            // with no rows.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "GetCheckOutHistory");
            if (lngRes < 0)
            {
                return -1;
            }
            else
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Each settled invoice (balanceflag_int 1) of the cashier is joined to its
                // per-category totals, so one invoice yields one row per item category. The (+)
                // outer joins keep a row when its category has no group in the report, in which
                // case groupid_chr and groupname_chr are null. They also keep it when its pay type
                // has no t_bse_patientpaytype row. balance_dat is compared for equality, so
                // strDate must be an exact settlement timestamp, not a day.
                string strSqlSelect = @"SELECT a.invoiceno_vchr,
                           a.recorddate_dat,
                           a.opremp_chr,
                           a.status_int,
                           a.seqid_chr,
                           a.balanceemp_chr,
                           a.paytypeid_chr,
                           a.acctsum_mny,
                           a.sbsum_mny,
                           a.totalsum_mny,
                           a.paytype_int,
                           f.internalflag_int,
                           b.itemcatid_chr,
                           b.tolfee_mny,
                           e.groupid_chr,
                           e.groupname_chr
                      FROM t_opr_outpatientrecipeinv   a,
                           t_opr_outpatientrecipesumde b,
                           t_bse_patientpaytype f,
                           (select c.typeid_chr, d.groupid_chr, d.groupname_chr 
                                    from t_aid_rpt_gop_rla           c,
                                         t_aid_rpt_gop_def           d
                                 where  D.GROUPID_CHR = C.GROUPID_CHR 
                                       AND D.RPTID_CHR = C.RPTID_CHR
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?
                                       AND d.rptid_chr = ?) e
                     WHERE a.invoiceno_vchr = b.invoiceno_vchr
                       AND a.seqid_chr = b.seqid_chr
                       AND b.itemcatid_chr = e.TYPEID_CHR(+)
                       AND A.PAYTYPEID_CHR = F.PAYTYPEID_CHR(+)
                       AND a.balanceflag_int = 1
                       AND a.balance_dat = TO_DATE(?, 'yyyy-mm-dd HH24:mi:ss')
                       and a.hjalririaid_chr = ?
                       and a.hjalririaid_chr = ?
                       and b.hjalririaid_chr = ?
                       AND a.balanceemp_chr = ?
                     order by a.INVOICENO_VCHR, a.SEQID_CHR";
                try
                {
                    IDataParameter[] objParamArr = null;
                    // The placeholders are positional, so the array order must follow their order
                    // in the SQL text. That order is the two hjalriria IDs and the report ID inside
                    // the subquery, then the date, three hjalriria IDs and the employee, eight in
                    // all.
                    objHRPSvc.CreateDatabaseParameter(8, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = strRptId;
                    // Passed unchanged, unlike the day-based methods that append a time, because
                    // the SQL matches balance_dat exactly against the full 'yyyy-mm-dd HH24:mi:ss'
                    // value.
                    objParamArr[3].Value = strDate;
                    objParamArr[4].Value = p_strHjalririaID;
                    objParamArr[5].Value = p_strHjalririaID;
                    objParamArr[6].Value = p_strHjalririaID;
                    objParamArr[7].Value = BALANCEEMP;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelect, out dtCheckOut, objParamArr);
                }
                catch (System.Exception objE)
                {
                    // The exception is logged and swallowed, so lngRes still holds the
                    // non-negative value from the privilege check when the method returns.
                    string strERR = objE.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnH = objLog.LogError(objE);
                }
                finally
                {
                    // Runs in finally, so the service is disposed whether the query succeeds or
                    // throws.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                // The result comes from the query call, or from the privilege check if the query
                // threw.
                return lngRes;
            }
        }
        #endregion

        #region 门诊管理

        #region 查询一个员工当天的收费情况

        /// <summary>
        /// Loads one operator's invoices that are not yet settled (balanceflag_int 0) and were
        /// recorded at or before the end of strDate. There is no lower date bound, so unsettled
        /// invoices from earlier days are included too. The join to t_bse_patientpaytype has no
        /// (+), so an invoice whose pay type has no row for this hjalriria is dropped.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOneDayData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID, out DataTable dtCheckOut)
        {
            // Stays null, not an empty table, when the privilege check fails.
            dtCheckOut = null;
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutData");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSqlSelectCheckOut = "select a.INVOICENO_VCHR, a.SEQID_CHR,a.RECORDDATE_DAT,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,c.INTERNALFLAG_INT,a.ACCTSUM_MNY,a.SBSUM_MNY,a.TOTALSUM_MNY"
                + "\r\n from t_opr_outpatientrecipeinv a,t_bse_patientpaytype c "
                + "\r\n where a.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.BALANCEFLAG_int=0 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR and a.RECORDDATE_DAT<= To_Date(?,'yyyy-mm-dd HH24:mi:ss')"
                + " and OPREMP_CHR=?  order by a.INVOICENO_VCHR";
            try
            {
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = p_strHjalririaID;
                // strDate is a bare 'yyyy-mm-dd' day, and the suffix turns it into 'yyyy-mm-dd
                // 23:59:59'. That makes the upper bound the last second of that day for To_Date.
                objParamArr[2].Value = strDate + " 23:59:59";
                objParamArr[3].Value = OPREMPID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectCheckOut, out dtCheckOut, objParamArr);
            }
            catch (System.Exception objE)
            {
                string strERR = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnH = objLog.LogError(objE);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        #endregion


        #region 收费统计查询中获取所有收费人员的集合
        /// <summary>
        /// 查询所有的收费员
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息凭据</param>
        /// <param name="dtEmpAll">返回的收费人列表</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="strINTERNALFLAG">收费员的类型，-1代表所有的收费员，其他的为不同的收费类型</param>
        /// <returns>是否成功获取收费人列表</returns>
        [AutoComplete]
        public long m_lngGetCheckMan(IPrincipal p_objPrincipal, out DataTable dtEmpAll, string p_strHjalririaID,string strINTERNALFLAG)
        {
            dtEmpAll = null;
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutData");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSqlEmpAll = "";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Only the exact string "-1" lists every cashier; any other value, null included,
            // takes the branch that filters invoices by INTERNALFLAG_INT.
            if (strINTERNALFLAG == "-1")
            {
                // EXISTS returns each employee of this hjalriria at most once, however many
                // settled invoices name them as balanceemp_chr.
                strSqlEmpAll = @"select  b.lastname_vchr, b.empid_chr
                              from t_bse_employee b
                             where exists (select 'x'
                                             from t_opr_outpatientrecipeinv a
                                            where a.hjalririaid_chr = ? and a.balanceflag_int = 1 and a.balanceemp_chr = b.empid_chr) and b.hjalririaid_chr = ?";
            }
            else
            {
                // The extra INTERNALFLAG_INT test lists only cashiers who settled at least one
                // invoice of that type.
                strSqlEmpAll = @"select  b.lastname_vchr, b.empid_chr
                              from t_bse_employee b
                             where exists (select 'x'
                                             from t_opr_outpatientrecipeinv a
                                            where a.hjalririaid_chr = ?
                                              and a.balanceflag_int = 1 
                                              and a.balanceemp_chr = b.empid_chr 
                                              and a.INTERNALFLAG_INT = ?) and b.hjalririaid_chr = ?";
            }
            try
            {
                IDataParameter[] objParamArr = null;
                // This repeats the test above so the parameter count matches the chosen SQL: two
                // placeholders without the flag and three with it.
                if (strINTERNALFLAG == "-1")
                {
                    objHRPSvc.CreateDatabaseParameter(2, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(3, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    // The flag sits between the two hjalriria IDs because its placeholder comes
                    // before b.hjalririaid_chr in the SQL text.
                    objParamArr[1].Value = strINTERNALFLAG;
                    objParamArr[2].Value = p_strHjalririaID;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlEmpAll, out dtEmpAll, objParamArr);
            }
            catch (System.Exception objE)
            {
                string strERR = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnH = objLog.LogError(objE);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        #endregion

        #region 统计周间的所有收费记录
        /// <summary>
        /// 查询起始时间和结束时间段内的所有收费信息
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息凭据</param>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtPayType">返回的支付类型集合</param>
        /// <param name="dtCheckOut">返回的收费数据集合</param>
        /// <param name="dtRecipesumde">返回的统计数据集合</param>
        /// <param name="dtPayment">返回的预交金集合</param>
        /// <param name="dtEmp">返回的收费员集合</param>
        /// <param name="strINTERNALFLAG">收费员的类型，-1代表所有的收费员，其他的为不同的收费类型</param>
        /// <param name="strCheckManName">收费员的名字，如果要获取全部的话则直接传入一个空值进来</param>
        /// <returns>是否成功获取起始时间和结束时间段内的所有收费信息</returns>
        [AutoComplete]
		public long m_lngGetPayTypeAndCheckOutBetWeenDay(IPrincipal p_objPrincipal,
			string strBeginDate,
			string strEndDate,
			string p_strHjalririaID,
			out DataTable dtPayType,
			out DataTable dtCheckOut,
			out DataTable dtRecipesumde,
			out DataTable dtPayment,
            out DataTable dtEmp,
            string strINTERNALFLAG,
            string strCheckManName
			)
		{
            // Every out table starts null. When strINTERNALFLAG isn't "-1", only dtPayType,
            // dtCheckOut and possibly dtEmp are queried, and dtRecipesumde and dtPayment stay
            // null.
            dtEmp = null;
			dtPayType = null;
			dtCheckOut = null;
			dtRecipesumde = null;
			dtPayment = null;
			long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutBetWeenDay");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Only charge types with flag_int 1 for this hjalriria are returned, in sortcode_int
            // order.
            string strSqlSelectPatientType = @"select   typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int,
                              govtopcharge_mny, emrcat_vchr
                              from t_bse_chargeitemextype
                              where hjalririaid_chr = ? and flag_int = '1'
                              order by sortcode_int";
            // The charge-type query has its own try, so a failure there is logged and the queries
            // below still run.
            try
            {
                IDataParameter[] objParamArrType = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParamArrType);
                objParamArrType[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectPatientType, out dtPayType, objParamArrType);
            }
            catch (System.Exception objE)
            {
                string strERR = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnH = objLog.LogError(objE);
            }
            
            string strSqlSelectRecipesumde = @"select a.chargeno_chr, b.itemcatid_chr, b.tolfee_mny
                         from t_opr_charge a, t_opr_outpatientrecipesumde b
                        where a.chargeno_chr = b.chargeno_chr
                          and a.recflag_int = 1
                          and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";

            // Returns one row per t_opr_payment record of each received charge (recflag_int 1) in
            // the span, so a charge with several payment rows appears several times. The aliases
            // give the operator, receiver and date the names opremp_chr, balanceemp_chr and
            // recorddate_dat, as in GetCheckOutHistory's result. sbmoney is the paid minus the
            // refunded amount. The text ends at its WHERE clause because the cashier filter and
            // ORDER BY are appended later.
            string strSqlSelectPayment = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr, a.recemp_chr as balanceemp_chr,
                                  a.operdate_dat as recorddate_dat, a.status_int, b.internalflag_int,
                                  c.paytype_int, (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a,
                                  t_bse_patientpaytype b,
                                  t_opr_payment c                                  
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr                              
                              and a.recflag_int = 1
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                              and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                    and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
            
			// Links each charge to its invoice through t_opr_chargedefinv and keeps only settled
			// invoices whose status_int equals the charge's type_int. Unlike the other span
			// queries, it filters on the invoice's balance_dat rather than the charge's
			// recdate_dat. Filters and ORDER BY are appended per branch.
			string strSqlSelectCheckOut = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr, a.sbsum_mny,
                               a.acctsum_mny, a.hjalririaacctsum_mny, a.operemp_chr, a.operdate_dat,
                               a.recflag_int, a.recemp_chr, a.recdate_dat, a.type_int, a.status_int,
                               a.doctorid_chr, a.deptid_chr, a.groupid_chr, a.note_vchr,
                               b.invoiceno_vchr, c.seqid_chr, c.balanceemp_chr, c.totalsum_mny
                          from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.type_int = c.status_int 
                           and c.balanceflag_int = 1
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                           and c.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                 and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";

                    // One variable serves every query below; each CreateDatabaseParameter call
                    // assigns it an array sized for the statement about to run.
                    IDataParameter[] objParamArr = null;
                    string strWhere = "";
                    // In both the payment and check-out SQL, alias a is t_opr_charge, and this
                    // filter follows the date BETWEEN. So the cashier value goes in slot 5, right
                    // after the two date bounds. strCheckManName is bound to this a.recemp_chr
                    // placeholder as it stands.
                    strWhere = " and a.recemp_chr = ? ";
                
            try
            {
            //收费类型没有被选择，那么就是所有的收费类型
			if(strINTERNALFLAG == "-1")
			{
                //指定操作员查询
                if (strCheckManName != null)
                {
                    // Sums tolfee_mny per item category for one cashier's received charges, with
                    // the type name from t_bse_chargeitemextype. The inner join drops categories
                    // that have no type row for this hjalriria.
                    strSqlSelectRecipesumde = @"select b.itemcatid_chr, c.typename_vchr, sum (b.tolfee_mny) as totmny
    from t_opr_charge a,
         t_opr_outpatientrecipesumde b,
         t_bse_chargeitemextype c
   where a.chargeno_chr = b.chargeno_chr
     and a.recflag_int = 1
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
     and a.recemp_chr = ?
     and b.itemcatid_chr = c.typeid_chr
group by b.itemcatid_chr, c.typename_vchr
order by b.itemcatid_chr";

                    // Hjalriria IDs for the three tables, the two date bounds, then the cashier,
                    // six values in all.
                    objHRPSvc.CreateDatabaseParameter(6, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    // Day-only inputs become whole days: the begin date gets ' 00:00:00' and the
                    // end date ' 23:59:59', so BETWEEN includes both end days. Passing the same
                    // day twice covers exactly that day.
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    objParamArr[5].Value = strCheckManName;
                    // Each query's result replaces lngRes without being checked. The value
                    // returned therefore comes from the last query that completed: the cashier
                    // list when strCheckManName is null, otherwise the check-out query.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectRecipesumde, out dtRecipesumde, objParamArr);

                    // Appending the cashier filter adds a sixth placeholder to the five already in
                    // the text, so the array is rebuilt with six slots.
                    strSqlSelectPayment = strSqlSelectPayment + strWhere + " order by a.chargeno_chr";
                    objHRPSvc.CreateDatabaseParameter(6, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    objParamArr[5].Value = strCheckManName;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectPayment, out dtPayment, objParamArr);

                    strSqlSelectCheckOut = strSqlSelectCheckOut+ strWhere + " order by c.invoiceno_vchr, c.seqid_chr";
                    objHRPSvc.CreateDatabaseParameter(6, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    objParamArr[5].Value = strCheckManName;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectCheckOut, out dtCheckOut, objParamArr);
                }
                else
                {
                    // These are the same grouped totals without the cashier filter, which leaves
                    // five placeholders.
                    strSqlSelectRecipesumde = @"select b.itemcatid_chr, c.typename_vchr, sum (b.tolfee_mny) as totmny
    from t_opr_charge a,
         t_opr_outpatientrecipesumde b,
         t_bse_chargeitemextype c
   where a.chargeno_chr = b.chargeno_chr
     and a.recflag_int = 1
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
     and b.itemcatid_chr = c.typeid_chr
group by b.itemcatid_chr, c.typename_vchr
order by b.itemcatid_chr";

                    objHRPSvc.CreateDatabaseParameter(5, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectRecipesumde, out dtRecipesumde, objParamArr);

                    // Without a cashier, the payment and check-out texts get only their ORDER BY,
                    // so both keep five placeholders.
                    strSqlSelectPayment = strSqlSelectPayment + " order by a.chargeno_chr";
                    objHRPSvc.CreateDatabaseParameter(5, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectPayment, out dtPayment, objParamArr);

                    strSqlSelectCheckOut = strSqlSelectCheckOut + " order by c.invoiceno_vchr, c.seqid_chr";
                    objHRPSvc.CreateDatabaseParameter(5, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectCheckOut, out dtCheckOut, objParamArr);
                }  
			}
            else
            {
                //指定操作员查询
                if (strCheckManName != null)
                {
                    // With a flag other than "-1", only the check-out query runs. The flag
                    // placeholder comes after the cashier one, so strINTERNALFLAG takes the last
                    // slot, 6.
                    strSqlSelectCheckOut = strSqlSelectCheckOut + strWhere+" and c.internalflag_int = ? order by c.invoiceno_vchr,c.seqid_chr";

                    objHRPSvc.CreateDatabaseParameter(7, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    objParamArr[5].Value = strCheckManName;
                    objParamArr[6].Value = strINTERNALFLAG;
                   
                }
                else
                {
                    // Without a cashier, the flag goes in slot 5, directly after the date bounds.
                    strSqlSelectCheckOut = strSqlSelectCheckOut + " and c.internalflag_int = ? order by c.invoiceno_vchr,c.seqid_chr";

                    objHRPSvc.CreateDatabaseParameter(6, out objParamArr);
                    objParamArr[0].Value = p_strHjalririaID;
                    objParamArr[1].Value = p_strHjalririaID;
                    objParamArr[2].Value = p_strHjalririaID;
                    objParamArr[3].Value = strBeginDate + " 00:00:00";
                    objParamArr[4].Value = strEndDate + " 23:59:59";
                    objParamArr[5].Value = strINTERNALFLAG;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlSelectCheckOut, out dtCheckOut, objParamArr);
            }
            }
            catch (System.Exception objE)
            {
                string strERR = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnH = objLog.LogError(objE);
            }
            #region 查询所有的收费员

            // The cashier list is built only when no cashier was given; otherwise dtEmp stays
            // null. It lists distinct receiving employees (recemp_chr) with received charges in
            // the span, judged by recdate_dat.
            if (strCheckManName == null)
            {
                string strSqlEmpAll = "";
                IDataParameter[] objParamArrEmp = null;
                if (strINTERNALFLAG == "-1")
                {
                    strSqlEmpAll = @"select distinct a.recemp_chr, b.lastname_vchr
                                 from t_opr_charge a, t_bse_employee b
                                where a.recflag_int = 1
                                  and a.recemp_chr = b.empid_chr
                                  and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                                  and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss')";
                    objHRPSvc.CreateDatabaseParameter(4, out objParamArrEmp);
                    objParamArrEmp[0].Value = p_strHjalririaID;
                    objParamArrEmp[1].Value = p_strHjalririaID;
                    objParamArrEmp[2].Value = strBeginDate + " 00:00:00";
                    objParamArrEmp[3].Value = strEndDate + " 23:59:59";
                }
                else
                {
                    // This is the same list limited to charges whose internalflag_int equals the
                    // flag, which is bound in the fifth slot.
                    strSqlEmpAll = @"select distinct a.recemp_chr, b.lastname_vchr
                                 from t_opr_charge a, t_bse_employee b
                                where a.recflag_int = 1
                                  and a.recemp_chr = b.empid_chr
                                  and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                                  and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                        and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                  and a.internalflag_int = ?";
                    objHRPSvc.CreateDatabaseParameter(5, out objParamArrEmp);
                    objParamArrEmp[0].Value = p_strHjalririaID;
                    objParamArrEmp[1].Value = p_strHjalririaID;
                    objParamArrEmp[2].Value = strBeginDate + " 00:00:00";
                    objParamArrEmp[3].Value = strEndDate + " 23:59:59";
                    objParamArrEmp[4].Value = strINTERNALFLAG;
                }
                try
                {
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlEmpAll, out dtEmp, objParamArrEmp);
                }
                catch (System.Exception objE)
                {
                    string strERR = objE.Message;
                    clsLogText objLog = new clsLogText();
                    bool blnH = objLog.LogError(objE);
                }
            }
             // Every query call above sits in a try whose catch only logs, so a failed query still
             // reaches this Dispose.
             objHRPSvc.Dispose();
            
#endregion

            // A non-negative result doesn't show that every table was filled, because results of
            // earlier queries and logged failures are not reflected in it.
            return lngRes;
		}
		#endregion

        #endregion

        #endregion
    }
}
