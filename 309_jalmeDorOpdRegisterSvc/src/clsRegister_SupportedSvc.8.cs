/*
 * Gathers, for one hjalriria, one staff member and a cutoff date, the data a registration clerk
 * sees at check-out: registration counts and fee totals, a registration number range and a refund
 * list, plus charge types, charge lines, payments and invoices. Both methods check the caller's
 * privilege first. Each then runs a series of parameterised Oracle SQL queries through one
 * clsHRPTableService instance and disposes that instance at the end. Each query sits in its own
 * try/catch that logs the exception and carries on to the next section. Payment-type labels come
 * from system parameter '1106', which either points to a dictionary kind whose names become CASE
 * branches spliced into a [paytype] token, or leaves the built-in labels in place.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取挂号员签退时挂号信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckOutRegP(IPrincipal p_objPrincipal, out DataTable dtSource, string p_strHjalririaID, String date, string strempno, out DataTable dtSourceDetail, out string regNo)
        {
            long lngRes = 0;
            // The out values are set before the privilege check, so a caller refused with -1 still
            // gets two empty tables and an empty regNo rather than nulls.
            dtSource = new DataTable();
            dtSourceDetail = new DataTable();
            regNo = "";
            // A negative result from the privilege check stops the method before any query runs.
            // The call is keyed by the class path string and this method's name.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetCheckOutRegP");
            if (lngRes < 0) return -1;

            // strSQL is reused for every query in the method, and each section assigns it before
            // running.
            string strSQL = "";
            // This single service instance serves all three sections and is disposed only once,
            // after the last one.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            #region 挂号类型、数量
            // This returns one row per patient type of the hjalriria. Only paytype_int = 0
            // registrations are counted, so the type column is the constant '现'. Charge ids '001'
            // to '004' feed regmoney, curemoney, materialmoney and cardmoney. Each amount is
            // payment times discount, and NVL turns a type with no rows into 0. The r-prefixed
            // columns repeat this for refunds: they require flag_int = 3 and match on
            // RETURNEMP_CHR instead of REGISTEREMP_CHR, while the normal columns exclude flag_int
            // = 3.
            strSQL = @"select a.paytypename_vchr,(select count(*) from t_opr_patientregister b where
 b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.hjalririaid_chr = ? and b.REGISTEREMP_CHR=?  and pstatus_int<>4 and FLAG_INT<>3
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')) as regcount,
'现' as paytype,nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and  
c.chargeid_chr = '001' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.REGISTEREMP_CHR=? and pstatus_int<>4 and FLAG_INT<>3
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as regmoney,
nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where  b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '002' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.REGISTEREMP_CHR=? and pstatus_int<>4 and FLAG_INT<>3
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as curemoney,

nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where  b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '003' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.REGISTEREMP_CHR=? and pstatus_int<>4 and FLAG_INT<>3
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as materialmoney,

nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '004' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.REGISTEREMP_CHR=? and pstatus_int<>4 and FLAG_INT<>3
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as cardmoney,

(select count(*) from t_opr_patientregister b where
 b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.flag_int = 3  and b.hjalririaid_chr = ? and b.RETURNEMP_CHR=? and pstatus_int<>4
 and registerdate_dat <= to_date(?,'yyyy_MM_dd')) as rregcount,

nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '001' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.RETURNEMP_CHR=? and pstatus_int<>4
and b.flag_int = 3 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as rregmoney,
nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '002' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.RETURNEMP_CHR=? and pstatus_int<>4
and b.flag_int = 3 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as rcuremoney,

nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '003' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.RETURNEMP_CHR=? and pstatus_int<>4
and b.flag_int = 3 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as rmaterialmoney,

nvl((
select sum(c.payment_mny*c.discount_dec) as money from
t_opr_patientregister b,t_opr_patientregdetail c where b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and b.registerid_chr=c.registerid_chr and
c.chargeid_chr = '004' and b.paytypeid_chr = a.paytypeid_chr and b.paytype_int = 0 and b.RETURNEMP_CHR=? and pstatus_int<>4
and b.flag_int = 3 and registerdate_dat <= to_date(?,'yyyy_MM_dd')
group by b.paytypeid_chr,b.paytypeid_chr),0) as rcardmoney

from t_bse_patientpaytype a where a.hjalririaid_chr = ?";
            try
            {
                List<string> lstValues = new List<string>();
                // Placeholders bind by position, so this list must follow the ? marks in the query
                // exactly. The registration count takes hjalriria, staff and date. Each of the four
                // fee subqueries takes hjalriria, hjalriria, staff and date. The refund block
                // repeats that shape, and the outer filter takes one hjalriria. That gives 3 + 16 +
                // 3 + 16 + 1 = 39 values, so adding or reordering a subquery means changing this
                // list too.
                lstValues.AddRange(new string[] { p_strHjalririaID, strempno, date });
                // The first loop covers the four normal fee subqueries, the AddRange between the
                // loops covers the refund count, and the second loop covers the four refund fee
                // subqueries.
                for (int i = 0; i < 4; i++)
                {
                    lstValues.AddRange(new string[] { p_strHjalririaID, p_strHjalririaID, strempno, date });
                }
                lstValues.AddRange(new string[] { p_strHjalririaID, strempno, date });
                for (int i = 0; i < 4; i++)
                {
                    lstValues.AddRange(new string[] { p_strHjalririaID, p_strHjalririaID, strempno, date });
                }
                lstValues.Add(p_strHjalririaID);

                IDataParameter[] regParms = null;
                // The parameter array is sized from the list, so its length always equals
                // lstValues.Count (39 as built above).
                objHRPSvc.CreateDatabaseParameter(lstValues.Count, out regParms);
                for (int i = 0; i < lstValues.Count; i++)
                {
                    // Every value, the date included, is bound as a string; to_date in the SQL
                    // turns the date text into a date.
                    regParms[i].Value = lstValues[i];
                }
                // lngRes is overwritten by each query in this method, so the value finally
                // returned reflects the last query that ran, not this summary.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtSource, regParms);
            }
            catch (Exception ex)
            {
                // On failure the error is only logged. If it happens before the query assigns
                // dtSource, the caller gets the empty table created at the start, and the next
                // section still runs.
                string msg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion


            #region 发票明细
            // regNo is reset here so that a failure in this section leaves it empty.
            regNo = "";
            try
            {
                // This takes the lowest and highest register number this staff member issued up to
                // the date, leaving out pstatus_int 4. Unlike the summary, it does not filter on
                // flag_int or paytype_int, so refunded and non-cash registrations widen the range
                // too.
                strSQL = "select min(registerno_chr) as minRegNo,max(registerno_chr) as maxRegNo from t_opr_patientregister where hjalririaid_chr = ? and registerdate_dat <= to_date(?,'yyyy_MM_dd')  and REGISTEREMP_CHR=? and pstatus_int<>4";
                IDataParameter[] prams = null;
                objHRPSvc.CreateDatabaseParameter(3, out prams);
                prams[0].Value = p_strHjalririaID;
                prams[1].Value = date;
                prams[2].Value = strempno;
                // The range query writes into dtSourceDetail, the same out table the refund list
                // later fills on success.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtSourceDetail, prams);
                // An aggregate query with no GROUP BY returns one row even when nothing matches.
                // In that case both columns are DBNull, which ToString turns into empty strings,
                // and regNo becomes "-".
                if (dtSourceDetail.Rows.Count > 0)
                {
                    // For example, a minimum of 000101 and a maximum of 000150 give regNo
                    // "000101-000150".
                    regNo = dtSourceDetail.Rows[0][0].ToString() + "-" + dtSourceDetail.Rows[0][1].ToString();
                    // The rows are cleared because only the joined string is needed; the table is
                    // then reused for the refund list below.
                    dtSourceDetail.Clear();
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion

            try
            {
                string strparm = string.Empty;
                // System parameter '1106' decides the payment-type labels. A value of "0", or no
                // row at all, leaves strparm empty so the built-in labels are used further down.
                strSQL = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";
                DataTable dt1 = new DataTable();
                IDataParameter[] sysParms = null;
                objHRPSvc.CreateDatabaseParameter(1, out sysParms);
                sysParms[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt1, sysParms);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    if (dt1.Rows[0]["parmvalue_vchr"].ToString() != "0")
                    {
                        strSQL = @"select t.dictname_vchr from t_aid_dict t 
                                 where t.dictkind_chr = ? 
                                   and t.hjalririaid_chr = ?
                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        IDataParameter[] dictParms = null;
                        objHRPSvc.CreateDatabaseParameter(2, out dictParms);
                        // The parameter value is split on either an ASCII ';' or a full-width '；',
                        // and the second piece is the dictionary kind. For example, "1;K" gives
                        // "K". With no separator, index [1] throws, the catch logs it, and the
                        // refund list query in this same try block is skipped.
                        dictParms[0].Value = dt1.Rows[0]["parmvalue_vchr"].ToString().Split(';', '；')[1].ToString();
                        dictParms[1].Value = p_strHjalririaID;
                        dt1 = new DataTable();
                        // Dictionary rows are read ordered by dictid_chr, with id 0 excluded, so
                        // their position in the result drives the numbers used next.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt1, dictParms);
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            for (int r = 0; r < dt1.Rows.Count; r++)
                            {
                                DataRow row = dt1.Rows[r];
                                // Each row's position r becomes the code it labels, so row 0 maps
                                // a.paytype=0, row 1 maps a.paytype=1, and so on. Single quotes in
                                // names are doubled so the text stays a valid SQL literal; a name
                                // like O'Neil becomes 'O''Neil'.
                                strparm += " when a.paytype=" + r.ToString() + " then '" + row[0].ToString().Replace("'", "''") + "' ";
                            }
                            // This drops the trailing space left by the last branch. Two rows A
                            // and B yield " when a.paytype=0 then 'A'  when a.paytype=1 then 'B'".
                            strparm = strparm.Substring(0, strparm.Length - 1);
                        }
                        else
                        {
                            // A configured kind with no dictionary entries falls back to the
                            // built-in labels below.
                            strparm = "";
                        }
                    }
                }
                // This lists refunded registrations (flag_int = 3) returned by this staff member,
                // with one column per charge id. [paytype] must be replaced before execution.
                // There are ten placeholders: four hjalriria ids for the charge subqueries, four
                // for tables a to d, then the date and the staff id.
                strSQL = "select a.registerno_chr,d.name_vchr,b.paytypename_vchr,\r\n      case  [paytype]\r\n      else ''\r\n      end as paytype_int,\r\n      (select payment_mny*discount_dec from t_opr_patientregdetail d\r\n        where d.registerid_chr = a.registerid_chr and d.chargeid_chr='001' and d.hjalririaid_chr = ?) as rcharge,\r\n        (select payment_mny*discount_dec from t_opr_patientregdetail d\r\n        where d.registerid_chr = a.registerid_chr and d.chargeid_chr='002' and d.hjalririaid_chr = ?) as dcharge,\r\n        (select payment_mny*discount_dec from t_opr_patientregdetail d\r\n        where d.registerid_chr = a.registerid_chr and d.chargeid_chr='003' and d.hjalririaid_chr = ?) as gcharge,\r\n        (select payment_mny*discount_dec from t_opr_patientregdetail d\r\n        where d.registerid_chr = a.registerid_chr and d.chargeid_chr='004' and d.hjalririaid_chr = ?) as ccharge,\r\n        c.lastname_vchr,a.registerdate_dat\r\nfrom t_opr_patientregister a,t_bse_patientpaytype b,t_bse_employee c,t_bse_patientidx d\r\n\r\nwhere a.paytypeid_chr = b.paytypeid_chr\r\n      and a.returnemp_chr = c.empid_chr(+)\r\n      and a.patientid_chr = d.patientid_chr(+)\r\n      and a.hjalririaid_chr = ?\r\n      and b.hjalririaid_chr = ?\r\n      and c.hjalririaid_chr = ?\r\n      and d.hjalririaid_chr = ?\r\n      and a.registerdate_dat <= to_date(?,'yyyy-mm-dd') and a.pstatus_int<>4\r\n\t  and a.flag_int = 3 and a.returnemp_chr=?";
                // The [paytype] token must be replaced before execution either way, because the
                // raw token is not valid SQL.
                if (!string.IsNullOrEmpty(strparm))
                {
                    strSQL = strSQL.Replace("[paytype]", strparm);
                }
                else
                {
                    // The built-in labels cover codes 0 to 2; any other code falls through to the
                    // query's else '' and shows as an empty string.
                    strSQL = strSQL.Replace("[paytype]", " when a.paytype=0 then '自费' when a.paytype=1 then '记帐'  when a.paytype=2 then '支票'");
                }
                IDataParameter[] parm = null;
                objHRPSvc.CreateDatabaseParameter(10, out parm);
                for (int i = 0; i < 8; i++)
                {
                    parm[i].Value = p_strHjalririaID;
                }
                // The last two placeholders come in the order date, then staff id, matching the
                // where clause.
                parm[8].Value = date;
                parm[9].Value = strempno;
                // On success this replaces the cleared range table, so the caller receives the
                // refund rows in dtSourceDetail.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtSourceDetail, parm);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            // Disposal happens after all three sections, because their errors are caught and so do
            // not skip this step.
            objHRPSvc.Dispose();
            objHRPSvc = null;

            // The returned value is the result of the last assignment to lngRes, normally the
            // refund list query.
            return lngRes;
        }

        /// <summary>
        /// 获取挂号员签退时的收费信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID,
            out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {
            #region 入参初始化
            // Unlike the registration method, these out tables stay null when the privilege check
            // fails, so callers must check for null as well as for -1.
            dtPayType = null;
            dtCheckOut = null;
            dtRecipeinv = null; 
            dtRecipesumde = null;
            #endregion
            #region 基本变量定义初始化
            // This checks privilege under the same class path as the registration method, but
            // against this method's own name.
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutData");
            if (lngRes < 0) return -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string sql = string.Empty;
            #endregion
            #region 费用类型
            try
            {
                // Charge item types are filtered to flag_int '1' and ordered by SORTCODE_INT, so
                // rows come back in the configured display order.
                sql = @"SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  FROM t_bse_chargeitemextype Where hjalririaid_chr = ? and flag_int='1' order by SORTCODE_INT";
                IDataParameter[] prams = null;
                objHRPSvc.CreateDatabaseParameter(1, out prams);
                prams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtPayType, prams);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion

            #region 检查单收费
            try
            {
                // This returns one row per detail line of each charge, with its item category and
                // fee. Only charges with recflag_int 0 by this operator and strictly before
                // strDate are included. The mask includes a time part, so strDate must carry
                // hours, minutes and seconds.
                sql = @"select a.chargeno_chr, b.itemcatid_chr, b.tolfee_mny
                             from t_opr_charge a, t_opr_outpatientrecipesumde b
                            where a.chargeno_chr = b.chargeno_chr
                              and a.recflag_int = 0
                              and a.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and a.operemp_chr = ?
                         order by a.chargeno_chr";
                IDataParameter[] prams = null;
                objHRPSvc.CreateDatabaseParameter(4, out prams);
                // The binding order is date, hjalriria, hjalriria, then operator, following the ?
                // marks from top to bottom.
                prams[0].Value = strDate;
                prams[1].Value = p_strHjalririaID;
                prams[2].Value = p_strHjalririaID;
                prams[3].Value = OPREMPID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtRecipesumde, prams);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion

            #region 个人缴费
            try
            {
                string strparm = string.Empty;
                // This is the same '1106' lookup and CASE building as in the registration method,
                // and it leads to the same empty strparm when the value is "0" or missing.
                sql = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";
                DataTable dt1 = new DataTable();
                IDataParameter[] sysParms = null;
                objHRPSvc.CreateDatabaseParameter(1, out sysParms);
                sysParms[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dt1, sysParms);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    if (dt1.Rows[0]["parmvalue_vchr"].ToString() != "0")
                    {
                        sql = @"select t.dictname_vchr from t_aid_dict t 
                                 where t.dictkind_chr = ? 
                                   and t.hjalririaid_chr = ?
                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        IDataParameter[] dictParms = null;
                        objHRPSvc.CreateDatabaseParameter(2, out dictParms);
                        // If the parameter text has no separator, this indexing throws and the
                        // payment query in this try block is skipped, leaving dtCheckOut null.
                        dictParms[0].Value = dt1.Rows[0]["parmvalue_vchr"].ToString().Split(';', '；')[1].ToString();
                        dictParms[1].Value = p_strHjalririaID;
                        dt1 = new DataTable();
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dt1, dictParms);
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            for (int r = 0; r < dt1.Rows.Count; r++)
                            {
                                DataRow row = dt1.Rows[r];
                                strparm += " when a.paytype=" + r.ToString() + " then '" + row[0].ToString().Replace("'", "''") + "' ";
                            }
                            strparm = strparm.Substring(0, strparm.Length - 1);
                        }
                        else
                        {
                            strparm = "";
                        }
                    }
                }
                // This joins each charge to its payment rows, so a charge paid in two ways yields
                // two rows. sbmoney is paid minus refunded; for example, 100 paid and 20 refunded
                // gives 80. The paytype join is outer, but the b.hjalririaid_chr condition also
                // applies.
                sql = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr,
                                  a.operdate_dat as recorddate_dat, a.type_int, a.status_int, b.internalflag_int,
                                  c.paytype_int,
                                  case [paytype]
                                     when c.paytype_int = 0
                                        then '现金'
                                     when c.paytype_int = 1
                                        then '银行卡'
                                     when c.paytype_int = 2
                                        then '支票'
                                     when c.paytype_int = 3
                                        then 'IC卡(医保卡)'
                                  end as payname,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a, t_bse_patientpaytype b, t_opr_payment c
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 0
                              and a.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                              and a.operemp_chr = ?
                         order by a.chargeno_chr";
                // The spliced branches go before the fixed c.paytype_int branches, and a searched
                // CASE returns the first branch that matches, so the spliced labels take
                // precedence.
                if (!string.IsNullOrEmpty(strparm))
                {
                    sql = sql.Replace("[paytype]", strparm);
                }
                else
                {
                    // The built-in fallback here has four labels, codes 0 to 3, one more than the
                    // registration method's refund list.
                    sql = sql.Replace("[paytype]", "when a.paytype=0 then '自费' when a.paytype=1 then '记帐'  when a.paytype=2 then '支票' when a.paytype=3 then 'IC卡(医保卡)'");
                }
                IDataParameter[] prams = null;
                // The five placeholders are date, three hjalriria ids for tables a, b and c, then
                // the operator.
                objHRPSvc.CreateDatabaseParameter(5, out prams);
                prams[0].Value = strDate;
                prams[1].Value = p_strHjalririaID;
                prams[2].Value = p_strHjalririaID;
                prams[3].Value = p_strHjalririaID;
                prams[4].Value = OPREMPID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtCheckOut, prams);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion

            #region 发票明细

            try
            {
                // This lists charges with status_int 1 and recflag_int 0 together with their
                // invoice numbers from t_opr_chargedefinv. A charge with several invoice rows
                // appears once per invoice.
                sql = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr,
                                  a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.hjalririaacctsum_mny,
                                  a.operemp_chr, a.operdate_dat, a.recflag_int, a.recemp_chr,
                                  a.recdate_dat, a.type_int, a.status_int, a.doctorid_chr,
                                  a.deptid_chr, a.groupid_chr, a.note_vchr, b.invoiceno_vchr
                             from t_opr_charge a, t_opr_chargedefinv b
                            where a.chargeno_chr = b.chargeno_chr
                              and a.status_int = 1
                              and a.recflag_int = 0
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and a.operemp_chr = ?
                              and a.operdate_dat < to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                         order by a.chargeno_chr";
                // The binding order here differs from the two queries above: hjalriria, hjalriria,
                // staff, then date last.
                IDataParameter[] prams = null;
                objHRPSvc.CreateDatabaseParameter(4, out prams);
                prams[0].Value = p_strHjalririaID;
                prams[1].Value = p_strHjalririaID;
                prams[2].Value = OPREMPID;
                prams[3].Value = strDate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtRecipeinv, prams);
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText Log = new clsLogText();
                bool b = Log.LogError(ex);
            }
            #endregion

            // As in the registration method, the shared service is disposed once after every
            // section has run or logged its error.
            objHRPSvc.Dispose();
            objHRPSvc = null;
            // lngRes here is the result of the invoice query, or of the last step that ran.
            return lngRes;
        }
    }
}
