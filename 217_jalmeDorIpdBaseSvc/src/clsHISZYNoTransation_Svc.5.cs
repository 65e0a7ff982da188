/*
 * Reads inpatient billing data for one hjalriria id. For a settlement charge number it gathers the
 * invoice, its category totals, prepayments, payment modes and fee date range. It also lists the
 * invoices behind a registration or one invoice number, including reprinted bills, and finds
 * charge items by search text or item id. Every public method first passes the caller's principal
 * and its own name to m_lngCheckCallPrivilege and returns -1 on a negative result, before any
 * query. Each then opens a clsHRPTableService, binds positional parameters and fills out
 * DataTables, logging any exception raised inside its try block instead of rethrowing it. The long
 * returned is whatever the privilege check or the last query call left in p_lngRes.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Base.Svc
{
	/// <summary>
	/// HIS接口
	/// </summary>
   public partial class clsHISZYNoTransation_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
   {

      /// <summary>
      /// Gathers what is needed to show one settled charge's invoice. The main query joins the
      /// active charge (status_int 1) to its invoice, register, patient, operator, department, pay
      /// type and discharge record. The outer joins on operator, pay type and discharge still
      /// return a charge that lacks those rows, with the columns null. The five follow-up queries
      /// run only when the main query returns a row, each keyed on the charge number or on values
      /// read inside this method.
      /// </summary>
      [AutoComplete]
      public long m_lngGetInvoiceByChargeNo(IPrincipal p_objPrincipal, string ChargeNo,
          out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, 
          out DataTable dtItemDate,string p_strHjalririaID)
      {
          //出参：主表：dtMain：只有一行记录
          //                  class_int:结帐类型（0：未结帐，1：正常结帐，2：费用结转）
          //                  invoiceno_vchr:发票号
          //                  invdate_dat:开票日期
          //                  totalsum_mny:合计费用
          //                  status_int:发票状态（0：退费，1：未打印，2：打印）
          //                  sbsum_mny:医保金额
          //                  acctsum_mny:实收金额
          //                  discar_mny:抹零金额
          //                  inpatientid_chr:病历号
          //                  inpatientcount_int:住院次数
          //                  inpatient_dat:住院日期
          //                  lastname_vchr：住院患者姓名
          //                  empno_chr:诊治医师
          //                  empname:
          //                  deptname_vchr:科室
          //                  paytypename_vchr:费用性质
          //                  outpatient_dat:出院日期
          //        明细dtDet:invoiceno_vchr-发票号
          //                  itemcatid_chr-收费类别
          //                  totalsum_mny-项目费用
          //                  acctsum_mny-实收费用
          //        预缴dtPrepay:收费单信息及预交金额(money_dec)、付款金额(paysum_mny)
          // dtItemDate种类出参：一行、两列、maxdate、mindate，中间调用时注意查询结果空值处理
          long p_lngRes = 0;
          string strSql = "";
          // All five out tables are created before the privilege check, so a denied caller, or one
          // whose charge matches nothing, still gets empty non-null tables.
          dtMain = new DataTable();
          dtDet = new DataTable();
          dtPrepay = new DataTable();
          dtPayMode = new DataTable();
          dtItemDate = new DataTable();
          p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
          "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
          "m_lngGetInvoiceByChargeNo");
          if (p_lngRes < 0)
          {
              // The check's own negative code is not passed on; the caller always sees -1 and
              // empty tables.
              return -1;
          }
          try
          {
              clsHRPTableService srv = new clsHRPTableService();
              IDataParameter[] parmHos = null;
              //主表信息
              strSql = "select a.class_int,\r\n                               c.invoiceno_vchr,\r\n                               c.invdate_dat,\r\n                               c.totalsum_mny,\r\n                               c.status_int,\r\n                               c.sbsum_mny,\r\n                               c.acctsum_mny,\r\n                               c.discar_mny,\r\n                               d.inpatientid_chr,\r\n                               d.inpatientcount_int,\r\n                               d.inpatient_dat,\r\n                               e.lastname_vchr,\r\n                               f.empno_chr,\r\n                               f.lastname_vchr as empname,\r\n                               g.deptname_vchr,\r\n                               h.paytypename_vchr,\r\n                               i.outhjalriria_dat as outpatient_dat\r\n                          from t_opr_bih_charge a,\r\n                               t_opr_bih_chargedefinv b,\r\n                               t_opr_bih_invoice2 c,\r\n                               t_opr_bih_register d,\r\n                               t_opr_bih_registerdetail e,\r\n                               t_bse_employee f,\r\n                               t_bse_deptdesc g,\r\n                               t_bse_patientpaytype h,\r\n                               (select registerid_chr, outhjalriria_dat\r\n                                  from t_opr_bih_leave\r\n                                 where status_int = 1 and hjalririaid_chr(+)=? ) i\r\n                         where a.chargeno_chr = b.chargeno_chr\r\n                           and b.invoiceno_vchr = c.invoiceno_vchr\r\n                           and a.registerid_chr = d.registerid_chr\r\n                           and a.registerid_chr = e.registerid_chr\r\n                           and d.deptid_chr = g.deptid_chr\r\n                           and a.status_int = 1\r\n                           and a.operemp_chr = f.empid_chr(+)\r\n                           and d.paytypeid_chr = h.paytypeid_chr(+)\r\n                           and a.registerid_chr = i.registerid_chr(+)\r\n                           and g.attributeid = '0000002'\r\n                           and a.chargeno_chr = ?\r\n and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and e.hjalririaid_chr=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr=? \r\n and h.hjalririaid_chr(+)=?";
              // Placeholders bind by position, not by name. The first one is the hjalriria filter
              // inside the discharge subquery "i", then the charge number, then eight hjalriria ids
              // in the order they appear. Any edit to the SQL text has to keep this array in step.
              srv.CreateDatabaseParameter(10, ref parmHos);
              parmHos[0].Value = p_strHjalririaID;
              parmHos[1].Value = ChargeNo;
              parmHos[2].Value = p_strHjalririaID;
              parmHos[3].Value = p_strHjalririaID;
              parmHos[4].Value = p_strHjalririaID;
              parmHos[5].Value = p_strHjalririaID;
              parmHos[6].Value = p_strHjalririaID;
              parmHos[7].Value = p_strHjalririaID;
              parmHos[8].Value = p_strHjalririaID;
              parmHos[9].Value = p_strHjalririaID;
              // If this query fails or finds nothing, its result code is what the method returns,
              // and the other four tables stay empty.
              p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref dtMain, parmHos);
              int rows = dtMain.Rows.Count;
              // Only row 0 is read below, so if the joins yield several rows for one charge
              // number, the follow-up queries use the first row's invoice number.
              if (p_lngRes > 0 && rows > 0)
              {
                  string invoiceno = dtMain.Rows[0]["invoiceno_vchr"].ToString().Trim();
                  //明细信息
                  strSql = @"select invoiceno_vchr, itemcatid_chr, sum(totalsum_mny) as totalsum_mny, sum(acctsum_mny) as acctsum_mny 
                                                  from t_opr_bih_invoice2de 
                                                 where invoiceno_vchr = ?  and hjalririaid_chr=?
                                              group by invoiceno_vchr, itemcatid_chr ";
                  // Each CreateDatabaseParameter call replaces parmHos with a new array of the
                  // given length, which must equal the number of ? marks in the next SQL. Detail
                  // rows are summed per item category: three rows of 10, 5 and 2.5 in one category
                  // come back as one row with totalsum_mny 17.5.
                  srv.CreateDatabaseParameter(2, ref parmHos);
                  parmHos[0].Value = invoiceno;
                  parmHos[1].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref dtDet, parmHos);

                  //预缴金
                  strSql = @"select a.chargeno_chr, a.registerid_chr, a.patienttype_chr, a.totalsum_mny,
                                   a.sbsum_mny, a.acctsum_mny, a.operemp_chr, a.operdate_dat,
                                   a.recflag_int, a.recemp_chr, a.recdate_dat, a.class_int, a.type_int,
                                   a.status_int, a.paytypeid_chr, a.billno_int, a.areaid_chr, a.note_vchr, 
                                   b.money_dec, c.paysum_mny 
                              from t_opr_bih_charge a,
                                   t_opr_bih_prepay b,
                                   t_opr_bih_payment c  
                             where a.chargeno_chr = b.chargeno_chr 
                               and a.chargeno_chr = c.chargeno_vchr 
                               and a.status_int = 1          
                               and c.paytype_int = 0 
                               and a.chargeno_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";
                  // The joins are inner, so a charge with no prepay row, or no payment row with
                  // paytype_int 0, leaves dtPrepay empty. A charge with two prepay rows and one
                  // such payment gives two rows, each repeating the same paysum_mny.
                  srv.CreateDatabaseParameter(4, ref parmHos);
                  parmHos[0].Value = ChargeNo;
                  parmHos[1].Value = p_strHjalririaID;
                  parmHos[2].Value = p_strHjalririaID;
                  parmHos[3].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref dtPrepay, parmHos);

                  //结帐付费方式及金额
                  strSql = @"select b.paytype_int, b.paysum_mny, b.refusum_mny
                              from t_opr_bih_charge a, t_opr_bih_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.status_int = 1
                               and a.chargeno_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? ";
                  // Unlike the prepay query, this returns every payment row of the active charge
                  // whatever its paytype_int, each with its paid and refunded amounts.
                  srv.CreateDatabaseParameter(3, ref parmHos);
                  parmHos[0].Value = ChargeNo;
                  parmHos[1].Value = p_strHjalririaID;
                  parmHos[2].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref dtPayMode, parmHos);

                  //预交金类型 
                  strSql = @"select parmvalue_vchr
                                  from t_bse_sysparm 
                                 where status_int = 1 
                                   and parmcode_chr = '0016' and hjalririaid_chr=?";
                  // PrepayType stays empty unless an active system parameter with code '0016'
                  // exists for this hjalriria id. Its trimmed first column is used in the date
                  // query as the charge item id to leave out.
                  string PrepayType = "";
                  DataTable TempDT = new DataTable();
                  srv.CreateDatabaseParameter(1, ref parmHos);
                  parmHos[0].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref TempDT, parmHos);
                  if (p_lngRes > 0 && TempDT.Rows.Count > 0)
                  {
                      PrepayType = TempDT.Rows[0][0].ToString().Trim();
                  }

                  // registerid_chr is not among dtMain's columns, so it is read again from the
                  // charge row to key the date query.
                  strSql = @"select a.registerid_chr from t_opr_bih_charge a where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                  string regid = "";
                  TempDT = new DataTable();
                  srv.CreateDatabaseParameter(2, ref parmHos);
                  parmHos[0].Value = ChargeNo;
                  parmHos[1].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref TempDT, parmHos);
                  // Row 0 is read on any positive result. This runs only after the main query
                  // matched this charge number.
                  if (p_lngRes > 0)
                  {
                      regid = TempDT.Rows[0][0].ToString().Trim();
                  }
                  //产生日期
                  strSql = @"select (select max(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ? and a.hjalririaid_chr=?) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ? and a.hjalririaid_chr=? ) b
                             where a.pchargeid_chr = b.pchargeid_chr) as maxdate,
                           (select min(to_char(a.chargeactive_dat, 'yyyy-mm-dd'))
                              from (select a.pchargeid_chr, a.chargeactive_dat
                                      from t_opr_bih_patientcharge a
                                     where a.chargeitemid_chr <> ?
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ? and a.hjalririaid_chr=? ) a,
                                   (select a.pchargeid_chr, a.chargeno_chr
                                      from t_opr_bih_chargeitementry a
                                     where a.registerid_chr = ?
                                       and a.chargeno_chr = ? and a.hjalririaid_chr=?) b
                             where a.pchargeid_chr = b.pchargeid_chr) as mindate
                          from dual";
                  // Twelve positional values, six for the maxdate subquery and then the same six
                  // for mindate. Each block is prepay type, register id, hjalriria, register id,
                  // charge number, hjalriria. Both dates come from the same entries, so the two
                  // blocks must stay identical.
                  srv.CreateDatabaseParameter(12, ref parmHos);
                  // Each subquery takes this registration's fee entries that
                  // t_opr_bih_chargeitementry links to this charge number, skipping entries with
                  // no active date or with an item id equal to PrepayType. Dates become yyyy-mm-dd
                  // text before max and min, and because that form is zero-padded, text order
                  // matches date order. Selecting from dual always gives one row, so when nothing
                  // matches both columns are null rather than the table being empty.
                  parmHos[0].Value = PrepayType;
                  parmHos[1].Value = regid;
                  parmHos[2].Value = p_strHjalririaID;
                  parmHos[3].Value = regid;
                  parmHos[4].Value = ChargeNo;
                  parmHos[5].Value = p_strHjalririaID;
                  parmHos[6].Value = PrepayType;
                  parmHos[7].Value = regid;
                  parmHos[8].Value = p_strHjalririaID;
                  parmHos[9].Value = regid;
                  parmHos[10].Value = ChargeNo;
                  parmHos[11].Value = p_strHjalririaID;
                  // When the main query found a row, this result becomes the method's return
                  // value, whatever the earlier follow-up queries returned.
                  p_lngRes = srv.lngGetDataTableWithParameters(strSql, ref dtItemDate, parmHos);
              }
              // Reached only when no query threw.
              srv.Dispose();
              srv = null;
          }
          catch (Exception exc)
          {
              // The exception is logged and swallowed. The caller then gets p_lngRes as last set,
              // which can be a positive code from an earlier query even though later tables were
              // never filled.
              string strError = exc.Message;
              jalmeDor.Pub.Utility.clsLogText logerror = new jalmeDor.Pub.Utility.clsLogText();
              logerror.LogError(exc);
          }
          return p_lngRes;
      }

      /// <summary>
      /// Lists the invoices of one registration's active charges in one of two layouts chosen by
      /// Type. Type 1 returns amounts, invoice date, confirming employee and split flag, ordered by
      /// invoice number and then charge operation date. Type 2 returns the status/invono layout and
      /// adds a row for each reprinted bill. Any other Type runs no query and returns the privilege
      /// result with an empty dt.
      /// </summary>
      [AutoComplete]
      public long m_lngGetInvoiceByRegID(IPrincipal p_objPrincipal, string RegID, int Type,
          out DataTable dt,string p_strHjalririaID)
      {
          //入参：Type：1：HIS处调用该方法
          //          2：病案首页调用该方法
          //出参(Type=2)：dt:status：0-退费、1-未打印、2-打印、999-补打
          //                status_int：0-退费、1-未打印、2-打印
          //                invono
          //                sourceinvono
          //                chargeno
          //                class_int  0-未结算;1-正常结算;2-不足结算;3-费用结转
          long p_lngRes = 0;
          string sql = "", sql999 = "";
          // dt is created before the privilege check so that every exit path hands back a non-null
          // table.
          dt = new DataTable();
          p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
          "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
          "m_lngGetInvoiceByRegID");
          if (p_lngRes < 0)
          {
              return -1;
          }
          // The SQL is chosen before the try block. For a Type other than 1 or 2 both strings stay
          // empty and neither branch inside the try runs.
          if (Type == 1)
          {
              sql = @"select a.invoiceno_vchr, a.invdate_dat, a.totalsum_mny, a.sbsum_mny,
                               a.acctsum_mny, a.status_int, a.confirmemp_chr, a.confirmdate_dat,
                               a.split_int, c.chargeno_chr as chargeno ,c.class_int
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c
                         where a.invoiceno_vchr = b.invoiceno_vchr 
                           and b.chargeno_chr = c.chargeno_chr 
                           and c.status_int = 1  
                           and c.registerid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
                        order by a.invoiceno_vchr,c.operdate_dat";
          }
          else if (Type == 2)
          {   //正常发票 
              // status is to_char of status_int, so normal rows and the reprint rows, whose status
              // is the literal '999', share a text column and can be merged into one table.
              sql = @"select to_char(a.status_int) as status, a.status_int, a.invoiceno_vchr as invono, '' as sourceinvono, c.chargeno_chr as chargeno ,c.class_int
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c
                         where a.invoiceno_vchr = b.invoiceno_vchr 
                           and b.chargeno_chr = c.chargeno_chr 
                           and c.status_int = 1      
                           and c.registerid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";
              //补打发票
              sql999 = @"select '999' as status, a.status_int, d.repprnbillno_vchr as invono, d.sourcebillno_vchr as sourceinvono, c.chargeno_chr as chargeno ,c.class_int
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c,
                               t_opr_bih_billrepeatprint d
                         where a.invoiceno_vchr = b.invoiceno_vchr                          
                           and b.chargeno_chr = c.chargeno_chr 
                           and b.chargeno_chr = d.billid_chr
                           and c.status_int = 1  
                           and c.registerid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? ";
          }
          try
          {
              // parmHos is replaced by each CreateDatabaseParameter call below, so the two Type 2
              // queries do not share slots.
              clsHRPTableService srv = new clsHRPTableService();
              IDataParameter[] parmHos = null;
              if (Type == 1)
              {
                  srv.CreateDatabaseParameter(4, ref parmHos);
                  parmHos[0].Value = RegID;
                  parmHos[1].Value = p_strHjalririaID;
                  parmHos[2].Value = p_strHjalririaID;
                  parmHos[3].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(sql, ref dt, parmHos);
              }
              else if (Type == 2)
              {
                  // The reprint query joins t_opr_bih_billrepeatprint where billid_chr equals the
                  // charge number. Each reprint record of a charge therefore adds one row whose
                  // invono is the reprinted bill number and sourceinvono the bill it came from,
                  // while status_int still comes from the invoice.
                  DataTable dt999 = new DataTable();
                  srv.CreateDatabaseParameter(4, ref parmHos);
                  parmHos[0].Value = RegID;
                  parmHos[1].Value = p_strHjalririaID;
                  parmHos[2].Value = p_strHjalririaID;
                  parmHos[3].Value = p_strHjalririaID;
                  p_lngRes = srv.lngGetDataTableWithParameters(sql, ref dt, parmHos);

                  // The reprint query needs a fifth hjalriria id, for the reprint table d.
                  srv.CreateDatabaseParameter(5, ref parmHos);
                  parmHos[0].Value = RegID;
                  parmHos[1].Value = p_strHjalririaID;
                  parmHos[2].Value = p_strHjalririaID;
                  parmHos[3].Value = p_strHjalririaID;
                  parmHos[4].Value = p_strHjalririaID;
                  // For Type 2 the method returns this reprint query's result, so a failure in the
                  // first query is hidden when this one succeeds.
                  p_lngRes = srv.lngGetDataTableWithParameters(sql999, ref dt999, parmHos);
                  int rows = dt999.Rows.Count;
                  // Merge runs only when reprints exist. The aliases match the first query's
                  // column names, so the reprint rows fall under the same status, status_int,
                  // invono, sourceinvono, chargeno and class_int columns. AcceptChanges then marks
                  // every row unchanged, so the caller sees no pending edits.
                  if (rows > 0)
                  {
                      dt.Merge(dt999);
                      dt.AcceptChanges();
                  }
              }          
          }
          catch (Exception exc)
          {
              string strError = exc.Message;
              jalmeDor.Pub.Utility.clsLogText logerror = new jalmeDor.Pub.Utility.clsLogText();
              logerror.LogError(exc);
          }
          return p_lngRes;
      }

      /// <summary>
      /// Same two queries and merged layout as Type 2 of m_lngGetInvoiceByRegID, but keyed on one
      /// invoice number instead of a registration. The reprint query filters on the original
      /// invoice a.invoiceno_vchr, so it finds reprints of that invoice's charges. Passing a
      /// reprinted bill number finds nothing through it.
      /// </summary>
      [AutoComplete]
      public long m_lngGetInvoiceInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNO,
          out DataTable p_dtbResult,string p_strHjalririaID)
      {
          //出参：p_dtbResult:status：0-退费、1-未打印、2-打印、999-补打
          //                status_int：0-退费、1-未打印、2-打印
          //                invono
          //                sourceinvono
          //                chargeno
          //                class_int  0-未结算;1-正常结算;2-不足结算;3-费用结转
          long p_lngRes = 0;
          string sql = "", sql999 = "";
          // Created before the privilege check, so a denied caller gets an empty table.
          p_dtbResult = new DataTable();
          p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
              "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
              "m_lngGetInvoiceInfoByInvonoNO");
          if (p_lngRes < 0)
          {
              return -1;
          }
          //正常发票 
          sql = @"select to_char(a.status_int) as status, a.status_int, a.invoiceno_vchr as invono, '' as sourceinvono, c.chargeno_chr as chargeno ,c.class_int
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c
                         where a.invoiceno_vchr = b.invoiceno_vchr 
                           and b.chargeno_chr = c.chargeno_chr 
                           and c.status_int = 1      
                           and a.invoiceno_vchr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";
          //补打发票
          sql999 = @"select '999' as status, a.status_int, d.repprnbillno_vchr as invono, d.sourcebillno_vchr as sourceinvono, c.chargeno_chr as chargeno ,c.class_int
                          from t_opr_bih_invoice2 a,
                               t_opr_bih_chargedefinv b,
                               t_opr_bih_charge c,
                               t_opr_bih_billrepeatprint d
                         where a.invoiceno_vchr = b.invoiceno_vchr                          
                           and b.chargeno_chr = c.chargeno_chr 
                           and b.chargeno_chr = d.billid_chr
                           and c.status_int = 1  
                           and a.invoiceno_vchr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? ";

          try
          {
              clsHRPTableService srv = new clsHRPTableService();
              IDataParameter[] parmHos = null;
              // dt999 is a scratch table used only to carry reprint rows into p_dtbResult.
              DataTable dt999 = new DataTable();
              srv.CreateDatabaseParameter(4, ref parmHos);
              parmHos[0].Value = p_strInvonoNO;
              parmHos[1].Value = p_strHjalririaID;
              parmHos[2].Value = p_strHjalririaID;
              parmHos[3].Value = p_strHjalririaID;
              p_lngRes = srv.lngGetDataTableWithParameters(sql, ref p_dtbResult, parmHos);

              // The new five-slot array replaces the four-slot one. The extra last slot binds to
              // d.hjalririaid_chr, the final ? in the reprint SQL.
              srv.CreateDatabaseParameter(5, ref parmHos);
              parmHos[0].Value = p_strInvonoNO;
              parmHos[1].Value = p_strHjalririaID;
              parmHos[2].Value = p_strHjalririaID;
              parmHos[3].Value = p_strHjalririaID;
              parmHos[4].Value = p_strHjalririaID;
              // The method returns this reprint query's result code rather than the first query's.
              p_lngRes = srv.lngGetDataTableWithParameters(sql999, ref dt999, parmHos);
              int rows = dt999.Rows.Count;
              // Reprint rows are merged only when present, and AcceptChanges leaves every row in
              // the unchanged state.
              if (rows > 0)
              {
                  p_dtbResult.Merge(dt999);
                  p_dtbResult.AcceptChanges();
              }
          }
          catch (Exception exc)
          {
              string strError = exc.Message;
              jalmeDor.Pub.Utility.clsLogText logerror = new jalmeDor.Pub.Utility.clsLogText();
              logerror.LogError(exc);
          }
          return p_lngRes;
      }

      /// <summary>
      /// Searches active charge items (ifstop_int 0) by a prefix of their name or one of their
      /// codes, in two passes merged into dt. The first pass matches the item's own name, code,
      /// pycode, wbcode and opcode. The second matches the same fields of t_bse_itemalias_drug.
      /// PatType picks the t_aid_inschargeitem rows whose copayid_chr matches, so precent_dec is
      /// filled only for items with a row for that patient type and is null otherwise.
      /// </summary>
      [AutoComplete]
      public long m_lngFindChargeItem(IPrincipal p_objPrincipal, string FindStr, string PatType, out DataTable dt,string p_strHjalririaID)
      {
          //入参：前Id为：patienttypeid
          //出参：dt结构完全同 t_bse_chargeitem，包含precent_dec
          long p_lngRes = 0;
          // Medicine and insurance type columns come through outer joins and are null for items
          // whose source id has no medicine or type row. submoney divides the price by the pack
          // quantity, rounded to four places: itemprice_mny 12.5 with packqty_dec 10 gives 1.25.
          // Both sides of the medicine join are trimmed, so padding on either id does not stop a
          // match.
          string sql = @"select a.itemid_chr, a.itemname_vchr, a.itemcode_vchr, a.itempycode_chr,
                                  a.itemwbcode_chr, a.itemsrcid_vchr, a.itemsrctype_int, a.itemspec_vchr,
                                  a.itemprice_mny, a.itemunit_chr, a.itemopunit_chr, a.itemipunit_chr,
                                  a.itemopcalctype_chr, a.itemipcalctype_chr, a.itemopinvtype_chr,
                                  a.itemipinvtype_chr, a.dosage_dec, a.dosageunit_chr, a.isgroupitem_int,
                                  a.itemcatid_chr, a.usageid_chr, a.itemopcode_chr, a.insuranceid_chr,
                                  a.selfdefine_int, a.packqty_dec, a.tradeprice_mny, a.poflag_int,
                                  a.isrich_int, a.opchargeflg_int, a.itemsrcname_vchr,
                                  a.itemsrctypename_vchr, a.itemengname_vchr, a.ifstop_int,
                                  a.pdcarea_vchr, a.ipchargeflg_int, a.insurancetype_vchr,
                                  a.apply_type_int, a.itembihctype_chr, a.defaultpart_vchr,
                                  a.itemchecktype_chr, a.itemcommname_vchr, a.ordercateid_chr,
                                  a.freqid_chr, a.inpinsurancetype_vchr, a.ordercateid1_chr,
                                  a.isselfpay_chr, a.itemprice_mny_old, a.itemprice_mny_new,
                                  a.keepuse_int, a.itemspec_vchr1, 
			  b.ipnoqtyflag_int, b.ifstop_int, c.precent_dec, e.typename_vchr as ybtypename,  
			  round (a.itemprice_mny / a.packqty_dec,4) as submoney, b.putmedtype_int 
							 from t_bse_chargeitem a, 
                                  t_bse_medicine b,
                                  (select itemid_chr, precent_dec from t_aid_inschargeitem where copayid_chr = ? and hjalririaid_chr=?) c, 
                                  t_aid_zalranextype e 
  						    where trim(a.itemsrcid_vchr) = trim(b.medicineid_chr(+))
							  and a.ifstop_int = 0
                              and a.itemid_chr = c.itemid_chr(+) 
                              and a.inpinsurancetype_vchr = e.typeid_chr(+) 
							  and ((a.itemname_vchr like ?)
								   or (a.itemcode_vchr like ?)
								   or (a.itempycode_chr like ?)
								   or (a.itemwbcode_chr like ?)
								   or (a.itemopcode_chr like ?))
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=?
							 order by a.itemcatid_chr";
          // FindStr is trimmed here, outside the try block and before the privilege check, so a
          // null FindStr throws NullReferenceException straight to the caller.
          sql = sql.Replace("[FindStr]", FindStr.Trim().ToLower());
          dt = new DataTable();
          p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
          "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
          "m_lngFindChargeItem");
          if (p_lngRes < 0)
          {
              return -1;
          }
          try
          {
              clsHRPTableService srv = new clsHRPTableService();
              IDataParameter[] parmHos = null;
              // Ten values: patient type and hjalriria id for subquery c, the search pattern five
              // times, then hjalriria ids for tables a, b and e. The pattern is the trimmed,
              // upper-cased text plus '%', so ' asp ' becomes 'ASP%' and matches values starting
              // with ASP. An empty FindStr gives '%', which matches every non-null value in those
              // columns.
              srv.CreateDatabaseParameter(10, ref parmHos);
              parmHos[0].Value = PatType;
              parmHos[1].Value = p_strHjalririaID;
              parmHos[2].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[3].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[4].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[5].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[6].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[7].Value = p_strHjalririaID;
              parmHos[8].Value = p_strHjalririaID;
              parmHos[9].Value = p_strHjalririaID;
              p_lngRes = srv.lngGetDataTableWithParameters(sql, ref dt, parmHos);
              // The second pass matches through the drug alias table by an inner join, so it
              // returns only items that have alias rows. It needs one more hjalriria id than the
              // first pass, for table f.
              sql = @"select a.itemid_chr,
       a.itemname_vchr,
       a.itemcode_vchr,
       a.itempycode_chr,
       a.itemwbcode_chr,
       a.itemsrcid_vchr,
       a.itemsrctype_int,
       a.itemspec_vchr,
       a.itemprice_mny,
       a.itemunit_chr,
       a.itemopunit_chr,
       a.itemipunit_chr,
       a.itemopcalctype_chr,
       a.itemipcalctype_chr,
       a.itemopinvtype_chr,
       a.itemipinvtype_chr,
       a.dosage_dec,
       a.dosageunit_chr,
       a.isgroupitem_int,
       a.itemcatid_chr,
       a.usageid_chr,
       a.itemopcode_chr,
       a.insuranceid_chr,
       a.selfdefine_int,
       a.packqty_dec,
       a.tradeprice_mny,
       a.poflag_int,
       a.isrich_int,
       a.opchargeflg_int,
       a.itemsrcname_vchr,
       a.itemsrctypename_vchr,
       a.itemengname_vchr,
       a.ifstop_int,
       a.pdcarea_vchr,
       a.ipchargeflg_int,
       a.insurancetype_vchr,
       a.apply_type_int,
       a.itembihctype_chr,
       a.defaultpart_vchr,
       a.itemchecktype_chr,
       a.itemcommname_vchr,
       a.ordercateid_chr,
       a.freqid_chr,
       a.inpinsurancetype_vchr,
       a.ordercateid1_chr,
       a.isselfpay_chr,
       a.itemprice_mny_old,
       a.itemprice_mny_new,
       a.keepuse_int,
       a.itemspec_vchr1,
       b.ipnoqtyflag_int,
       b.ifstop_int,
       c.precent_dec,
       e.typename_vchr as ybtypename,
       round(a.itemprice_mny / a.packqty_dec, 4) as submoney,
       b.putmedtype_int
  from t_bse_chargeitem a,
       t_bse_medicine b,
       (select itemid_chr, precent_dec
          from t_aid_inschargeitem
         where copayid_chr = ? and hjalririaid_chr=? ) c,
       t_aid_zalranextype e,
       t_bse_itemalias_drug f
 where trim(a.itemsrcid_vchr) = trim(b.medicineid_chr(+))
   and a.ifstop_int = 0
   and a.itemid_chr = c.itemid_chr(+)
   and a.inpinsurancetype_vchr = e.typeid_chr(+)
   and a.itemid_chr = f.itemid_chr
   and ((f.itemname_vchr like ?) or (f.itemcode_vchr like ?) or
        (f.pycode_vchr like ?) or (f.wbcode_vchr like ?) or
        (f.opcode_vchr like ?))
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr=? 
 order by a.itemcatid_chr";
              // The array is rebuilt rather than extended. Slot 10 binds to f.hjalririaid_chr, the
              // last ? in the alias query.
              srv.CreateDatabaseParameter(11, ref parmHos);
              parmHos[0].Value = PatType;
              parmHos[1].Value = p_strHjalririaID;
              parmHos[2].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[3].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[4].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[5].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[6].Value = FindStr.Trim().ToUpper() + "%";
              parmHos[7].Value = p_strHjalririaID;
              parmHos[8].Value = p_strHjalririaID;
              parmHos[9].Value = p_strHjalririaID;
              parmHos[10].Value = p_strHjalririaID;
              DataTable dt2 = new DataTable();
              p_lngRes = srv.lngGetDataTableWithParameters(sql, ref dt2, parmHos);
              // Each pass is ordered by itemcatid_chr in its own query, and DataTable.Merge brings
              // the alias-pass rows into dt. The method then returns the alias query's result
              // code.
              dt.Merge(dt2);
              dt2 = null;
              srv.Dispose();
          }
          catch (Exception exc)
          {
              string strError = exc.Message;
              jalmeDor.Pub.Utility.clsLogText logerror = new jalmeDor.Pub.Utility.clsLogText();
              logerror.LogError(exc);
          }
          return p_lngRes;
      }

      /// <summary>
      /// Looks up one charge item by exact id. Unlike the search overload it does not filter on
      /// ifstop_int, so a stopped item is still returned. precent_dec is the constant 100 instead
      /// of a copayment lookup, and the medicine and insurance type columns are absent. It passes
      /// the same method name to the privilege check as the search overload. dt is empty when the
      /// id or hjalriria id matches nothing.
      /// </summary>
      [AutoComplete]
      public long m_lngFindChargeItem(IPrincipal p_objPrincipal, string ItemID, out DataTable dt,string p_strHjalririaID)
      {
          //出参：dt结构完全同 t_bse_chargeitem，包含precent_dec
          long p_lngRes = 0;
          string sql = @"select a.itemid_chr, a.itemname_vchr, a.itemcode_vchr, a.itempycode_chr,
                                  a.itemwbcode_chr, a.itemsrcid_vchr, a.itemsrctype_int, a.itemspec_vchr,
                                  a.itemprice_mny, a.itemunit_chr, a.itemopunit_chr, a.itemipunit_chr,
                                  a.itemopcalctype_chr, a.itemipcalctype_chr, a.itemopinvtype_chr,
                                  a.itemipinvtype_chr, a.dosage_dec, a.dosageunit_chr, a.isgroupitem_int,
                                  a.itemcatid_chr, a.usageid_chr, a.itemopcode_chr, a.insuranceid_chr,
                                  a.selfdefine_int, a.packqty_dec, a.tradeprice_mny, a.poflag_int,
                                  a.isrich_int, a.opchargeflg_int, a.itemsrcname_vchr,
                                  a.itemsrctypename_vchr, a.itemengname_vchr, a.ifstop_int,
                                  a.pdcarea_vchr, a.ipchargeflg_int, a.insurancetype_vchr,
                                  a.apply_type_int, a.itembihctype_chr, a.defaultpart_vchr,
                                  a.itemchecktype_chr, a.itemcommname_vchr, a.ordercateid_chr,
                                  a.freqid_chr, a.inpinsurancetype_vchr, a.ordercateid1_chr,
                                  a.isselfpay_chr, a.itemprice_mny_old, a.itemprice_mny_new,
                                  a.keepuse_int, a.itemspec_vchr1, 100 as precent_dec 				 
							 from t_bse_chargeitem a
  						    where a.itemid_chr = ? and a.hjalririaid_chr=? ";
          dt = new DataTable();
          p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
              "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
              "m_lngFindChargeItem");
          if (p_lngRes < 0)
          {
              return -1;
          }
          try
          {
              clsHRPTableService srv = new clsHRPTableService();
              IDataParameter[] parmHos = null;
              // Two values, the item id and then the hjalriria id, matching the two ? marks in
              // order.
              srv.CreateDatabaseParameter(2, ref parmHos);
              parmHos[0].Value = ItemID;
              parmHos[1].Value = p_strHjalririaID;
              p_lngRes = srv.lngGetDataTableWithParameters(sql, ref dt, parmHos);
              srv.Dispose();
          }
          catch (Exception exc)
          {
              // After a logged failure, dt is returned as filled so far, together with the last
              // p_lngRes.
              string strError = exc.Message;
              jalmeDor.Pub.Utility.clsLogText logerror = new jalmeDor.Pub.Utility.clsLogText();
              logerror.LogError(exc);
          }
          return p_lngRes;
      }
   }
}
