/*
 * Runs inpatient charge-report and return-application queries for a middle-tier component. Each
 * query method first calls m_lngCheckCallPrivilege and returns -1 when it is negative. It then
 * builds Oracle-style SQL with ? placeholders, fills positional parameters made by
 * clsHRPTableService.CreateDatabaseParameter, and runs lngGetDataTableWithParameters. Every query
 * binds the same hjalriria ID to each table it joins, so results stay within that one ID.
 * Exceptions are logged through clsLogText rather than thrown, and the method returns the last
 * status code it got, while m_ArrGettoken is a separate string splitter that shares no state with
 * the queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Returns charge detail rows for one report group (department group, inpatient number,
        /// patient name, item name, amount, time), choosing one of two queries by intType; dtResult
        /// stays null when intType is neither 0 nor 1.
        /// </summary>
        [AutoComplete]
        public long m_lngSingleItemEntry(IPrincipal p_objPrincipal, string strStart, string strEnd, 
                                            string strRptID, string strRptGroupID, 
                                            int intType, out DataTable dtResult, string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = 0;
            // The class and method names passed here identify this call to the privilege check; a
            // negative result stops the method before any database work.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngSingleItemEntry");

            if (lngRes < 0)
            {
                return -1;
            }
            String strSQL = String.Empty;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;

            IDataParameter[] daParameters = null;

            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();


                // Type 0 takes charges activated before strEnd that were not yet cleared at that
                // time, either with no clearing date or with one after strEnd. Subquery e maps the
                // report's groups to charge categories, so a charge joins only when its
                // calccateid_chr belongs to the chosen report and group.
                if (intType == 0) //新增费用
                {
                    strSQL = @"select e.groupname_chr      kdks,
                                       d.inpatientid_chr    zyh,
                                       d.lastname_vchr      brxm,
                                       b.chargeitemname_chr sfxm,
                                       b.totalmoney_dec     xmfy,
                                       b.active_dat         zxsj
                                  from t_opr_bih_patientcharge b,
                                       t_bse_patient d,
                                       (select ta.groupid_chr, ta.groupname_chr, tb.typeid_chr
                                          from t_aid_rpt_gop_def ta, t_aid_rpt_gop_rla tb
                                         where ta.rptid_chr = tb.rptid_chr
                                           and ta.groupid_chr = tb.groupid_chr
                                           and ta.rptid_chr = ? and ta.hjalririaid_chr=? and tb.hjalririaid_chr=?) e
                                 where b.calccateid_chr = e.typeid_chr
                                   and b.patientid_chr = d.patientid_chr
                                   and b.chargeactive_dat < to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and b.status_int = 1
                                   and b.pstatus_int in (1, 2)
                                   and (b.chearaccount_dat is null or
                                       b.chearaccount_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                   and e.groupid_chr = ? and b.hjalririaid_chr=? and d.hjalririaid_chr=?";

                    // Eight slots, one per ? in the text; count starts at -1 so the first ++count
                    // fills index 0.
                    objHRPSvc.CreateDatabaseParameter(8, ref daParameters);
                    int count = -1;

                    // Values follow the ? order in the text: report ID and two hjalriria IDs for
                    // the subquery, strEnd twice, then group ID and two hjalriria IDs.
                    daParameters[++count].Value = strRptID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = strEnd;
                    daParameters[++count].Value = strEnd;
                    daParameters[++count].Value = strRptGroupID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, daParameters);
                }
                else if (intType == 1)
                {
                    strSQL = @"select ta.groupname_chr kdks,
                           a.inpatientid_chr zyh,
                           aa.lastname_vchr brxm,
                           d.chargeitemname_chr sfxm,
                           d.totalmoney_dec xmfy,
                           d.operdate_dat zxsj
                      from t_opr_bih_register        a,
                           t_opr_bih_charge          c,
                           t_opr_bih_chargeitementry d,
                           t_aid_rpt_gop_def         ta,
                           t_aid_rpt_gop_rla         tb,
                           t_bse_patient             aa
                     where a.registerid_chr = c.registerid_chr
                       and a.patientid_chr = aa.patientid_chr
                       and c.chargeno_chr = d.chargeno_chr
                       and d.calccateid_chr = tb.typeid_chr
                       and ta.rptid_chr = tb.rptid_chr
                       and ta.groupid_chr = tb.groupid_chr
                       and ta.groupid_chr = ?
                       and ta.rptid_chr = ?
                       and c.status_int = 1
                       and a.status_int = 1
                       and a.pstatus_int = 3
                       and c.class_int in (1, 2)
                       and c.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                       and c.operdate_dat between
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
 and a.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? and ta.hjalririaid_chr=? and tb.hjalririaid_chr=? and aa.hjalririaid_chr=?";

                    objHRPSvc.CreateDatabaseParameter(12, ref daParameters);
                    int count = -1;

                    // Order follows the text: group ID before report ID, the date pair twice, then
                    // six hjalriria IDs.
                    daParameters[++count].Value = strRptGroupID;
                    daParameters[++count].Value = strRptID;
                    daParameters[++count].Value = strStart;
                    daParameters[++count].Value = strEnd;
                    daParameters[++count].Value = strStart;
                    daParameters[++count].Value = strEnd;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;
                    daParameters[++count].Value = p_strHjalririaID;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, daParameters);
                }

                // Sorting happens only when rows came back. ToTable copies the view into a new
                // table ordered by execution time and then patient name, and that table replaces
                // dtResult.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataView dv = dtResult.DefaultView;
                    dv.Sort = "zxsj,brxm";

                    dtResult = dv.ToTable();
                }
            }
            catch (Exception Err)
            {
                // The exception is logged and swallowed, so the caller gets the last lngRes, which
                // may still be the non-negative privilege-check value.
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            finally
            {

            }

            return lngRes;
        }

        /// <summary>
        /// Splits str at each occurrence of sign and returns the pieces in order. A blank or
        /// whitespace-only str gives an empty list; otherwise at least one token is returned.
        /// Example with sign ",": "a,,b," gives "a", "", "b", "".
        /// </summary>
        public System.Collections.ArrayList m_ArrGettoken(string str, string sign, string p_strHjalririaID)
        {
            System.Collections.ArrayList ArrStr = new System.Collections.ArrayList();
            if (str.Trim() == "") return ArrStr;
            int SignPosition = 0;
            do
            {
                //查找分割符号所在位置
                SignPosition = str.IndexOf(sign); //Ascii

                // Any match splits, so an empty field gives an empty token.
                if (SignPosition >= 0)
                {
                    ArrStr.Add(str.Substring(0, SignPosition));
                    // The text after the separator becomes the new str; once IndexOf finds no
                    // match, the remainder is added as the last token and the loop ends.
                    str = str.Substring(SignPosition + 1);
                }
                else
                {
                    ArrStr.Add(str);
                }

            } while (SignPosition >= 0);
            return ArrStr;

        }
        #region 住院药退药申请查询
        /// <summary>
        /// 住院药退药申请查询
        /// </summary>
        [AutoComplete]
        public long m_lngItemReturnApplyPatient(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strAreaId, string p_strZyh, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            // Lists registrations (inpatient number, patient name, bed code, area name) that have
            // at least one return application matching the optional filters, ordered by area short
            // code and then bed number.
            p_dtbApply = null;
            long lngRes = -1;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngItemReturnApplyPatient");

            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                // {0} filters the return applications inside EXISTS by period and apply ID. {1}
                // filters the registration itself by area and inpatient number. The (+) on the bed
                // and dept hjalriria conditions keeps patients with no bed or area; without it
                // those rows would drop out.
                string p_sql = @"select t.registerid_chr,
       t.inpatientid_chr,
       a.lastname_vchr as patientname_vchr,
       b.code_chr,
       c.deptname_vchr
  from t_opr_bih_register t, t_bse_patient a, t_bse_bed b, t_bse_deptdesc c
 where t.patientid_chr = a.patientid_chr
   and t.bedid_chr = b.bedid_chr(+)
   and t.areaid_chr = c.deptid_chr(+)
 and t.hjalririaid_chr=? and a.hjalririaid_chr=? 
 and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?
   and exists (select 1
          from t_opr_bih_itemreturnapply t1
         where t1.registerid_chr = t.registerid_chr  and t1.hjalririaid_chr=? 
            {0}) 
      {1}
  order by c.shortno_chr, b.bed_no";

                string sql1 = "";
                List<string> list = new List<string>();
                // The date filter applies only when both dates are given; a single date is
                // ignored.
                if (!string.IsNullOrEmpty(p_strBeginDate) && !string.IsNullOrEmpty(p_strEndDate))
                {
                    sql1 += " and t1.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    list.Add(p_strBeginDate);
                    list.Add(p_strEndDate);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    sql1 += " and t1.applyid_chr = ? ";
                    list.Add(p_strApplyId);
                }
                string sql2 = "";
                if (!string.IsNullOrEmpty(p_strAreaId))
                {
                    sql2 += " and t.areaid_chr = ? ";
                    list.Add(p_strAreaId);
                }
                if (!string.IsNullOrEmpty(p_strZyh))
                {
                    sql2 += " and t.inpatientid_chr = ? ";
                    list.Add(p_strZyh);

                }
                // The SQL text contains no other braces, so Format only fills {0} with the
                // application filters and {1} with the registration filters.
                p_sql = string.Format(p_sql, sql1, sql2);

                // No query runs when every filter is empty. In that case p_dtbApply stays null and
                // the privilege-check value is returned, so at least one filter must be passed to
                // get rows.
                if (list.Count > 0)
                {
                    int hjalririaCount = 5;
                    IDataParameter[] prams = null;
                    // Example: dates and area given make list hold begin, end and area, so 3 + 5 =
                    // 8 parameters are created.
                    objHRPSvc.CreateDatabaseParameter(list.Count + hjalririaCount, ref prams);
                    // The five hjalriria placeholders all come before {0} in the text, so they take
                    // the first five slots. Filter values follow in the order their clauses
                    // appear: dates, apply ID, area, inpatient number.
                    for (int i = 0; i < hjalririaCount; i++)
                    {
                        prams[i].Value = p_strHjalririaID;
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        prams[i + hjalririaCount].Value = list[i];
                    }
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(p_sql, ref p_dtbApply, prams);
                }

                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                string err = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 获取住院药退药详细信息
        /// <summary>
        /// 获取住院药退药详细信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemReturnDetailByApplyId(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbDetail, out DataTable p_dtbConfirm, string p_strHjalririaID)
        {
            // Both queries are keyed by p_strRegisterId. p_dtbDetail receives each return line
            // with its charge, order and applicant, and p_dtbConfirm receives the confirmation
            // history for the same registration.
            p_dtbDetail = null;
            p_dtbConfirm = null;

            long lngRes = -1;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetItemReturnDetailByApplyId");

            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                // returntotalmny is unit price times returned amount. The (+) outer joins keep
                // lines whose charge has no department, order, dictionary entry or applicant.
                // e.deleted_int(+) = 0 removes deleted dictionary rows without dropping lines that
                // lack one.
                string sql = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.operdate_dat,
       t.remark_vchr,
       t.type_int,
       t.medconfirm_int,
       a.returnamount_dec,
       b.unitprice_dec * a.returnamount_dec as returntotalmny,
       b.pchargeid_chr,
       b.chargeitemname_chr,
       b.unitprice_dec,
       b.unit_vchr,
       b.orderid_chr          as orderid,
       b.orderexecid_chr      as orderexecid,
       c.deptname_vchr        as execdeptname_vchr,
       d.name_vchr            as ordername,
       e.ordercateid_chr      as ordercateid,
       e.partid_vchr,
       f.lastname_vchr as applyempname_vchr
  from t_opr_bih_itemreturnapply  t,
       t_opr_bih_itemreturndetail a,
       t_opr_bih_patientcharge    b,
       t_bse_deptdesc             c,
       t_opr_bih_order            d,
       t_bse_bih_orderdic         e,
       t_bse_employee             f
 where t.applyid_chr = a.applyid_chr
   and a.pchargeid_chr = b.pchargeid_chr
   and b.clacarea_chr = c.deptid_chr(+)
   and b.orderid_chr = d.orderid_chr(+)
   and d.orderdicid_chr = e.orderdicid_chr(+)
   and t.operempid_chr = f.empid_chr(+)
   and t.registerid_chr = ? and e.deleted_int(+) = 0
 and t.hjalririaid_chr=? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
 and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=?
 order by t.applyid_chr";
                IDataParameter[] prams = null;
                // Registration ID goes first, then one hjalriria ID for each of the seven joined
                // tables.
                objHRPSvc.CreateDatabaseParameter(8, ref prams);
                prams[0].Value = p_strRegisterId;
                prams[1].Value = p_strHjalririaID;
                prams[2].Value = p_strHjalririaID;
                prams[3].Value = p_strHjalririaID;
                prams[4].Value = p_strHjalririaID;
                prams[5].Value = p_strHjalririaID;
                prams[6].Value = p_strHjalririaID;
                prams[7].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbDetail, prams);

                // The first branch turns a medical confirmation stored on the application itself
                // (type_int 2, medconfirm_int not 0) into a history row marked with -1 in
                // comfirmtimes_int. The second branch adds rows from the confirmation table for
                // applications of the same registration. union all keeps duplicate rows, and the
                // result has no order by.
                sql = @"select t.applyid_chr,
       -1                     as comfirmtimes_int,
       t.medconfirm_int       as result_int,
       t.medreason_vchr       as remark_vchr,
       t.medconfirmempid_vchr as operempid_chr,
       t.medconfirmdate_dat   as operdate_dat,
       a.lastname_vchr        as operempname_vchr
  from t_opr_bih_itemreturnapply t, t_bse_employee a
 where t.medconfirmempid_vchr = a.empid_chr(+)
   and t.type_int = 2
   and t.medconfirm_int <> 0
   and t.registerid_chr = ? and t.hjalririaid_chr=? and a.hjalririaid_chr(+)=?
union all
select t.applyid_chr,
       t.comfirmtimes_int,
       t.result_int,
       t.remark_vchr,
       t.operempid_chr,
       t.operdate_dat,
       a.lastname_vchr as operempname_vchr
  from t_opr_bih_itemreturncomfirm t, t_bse_employee a
 where t.operempid_chr = a.empid_chr(+) and t.hjalririaid_chr=? and a.hjalririaid_chr(+)=?
   and exists(select 1 from t_opr_bih_itemreturnapply t1 where t1.applyid_chr = t.applyid_chr and t1.registerid_chr = ? and t1.hjalririaid_chr=?)";

                // prams is rebuilt with seven slots for the second statement, replacing the array
                // used by the first query.
                objHRPSvc.CreateDatabaseParameter(7, ref prams);
                // Order follows the text: registration and two hjalriria IDs for the first branch,
                // then two hjalriria IDs, registration and hjalriria ID for the second.
                prams[0].Value = p_strRegisterId;
                prams[1].Value = p_strHjalririaID;
                prams[2].Value = p_strHjalririaID;
                prams[3].Value = p_strHjalririaID;
                prams[4].Value = p_strHjalririaID;
                prams[5].Value = p_strRegisterId;
                prams[6].Value = p_strHjalririaID;
                // The method's returned lngRes comes from this call, because it overwrites the
                // status of the first query.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbConfirm, prams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; each out table keeps whatever was
                // assigned before the failure.
                string err = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
            }
            return lngRes;
        }
        #endregion
    }
}
