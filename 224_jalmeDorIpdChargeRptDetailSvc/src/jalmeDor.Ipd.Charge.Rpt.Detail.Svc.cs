/*
 * Runs the report queries for the inpatient-charge screens: patients whose uncleared prepayments
 * fall short of their charges, ward lists, patient pay types, and prepayment receipts split by
 * payment kind. Each public method first calls m_lngCheckCallPrivilege with its own class and
 * method name and returns -1 if the result is negative. It then builds SQL with positional ?
 * placeholders, asks clsHRPTableService.CreateDatabaseParameter for exactly as many parameters as
 * the text holds, and fills them in text order before running the query. Every query is limited by
 * a hjalririaid_chr = ? condition bound to p_strHjalririaID. Exceptions are logged through
 * clsLogText and not rethrown, so the caller gets whatever lngRes last held.
 */
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System;
using System.EnterpriseServices;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Data.OleDb;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// 查询欠费病人列表
        /// </summary>
        [AutoComplete()]
        public long m_lngRptOwePatientDetailCP(IPrincipal p_objPrincipal, string p_strDeptId,
            string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult,string p_strHjalririaID)
        {
            // Holds the privilege-check result first and the query result later. If an exception
            // is thrown before the query runs, the privilege-check value is what gets returned.
            long lngRes = 0;
            //添加科室过滤
            string strTempDept = string.Empty;
            // "0" means all wards and leaves the filter text empty. Any other value adds one bound
            // ward condition, which changes the parameter count from 11 to 12.
            if (p_strDeptId != "0")
            {
                // The clause goes into subquery a at {0}. That places its placeholder after the
                // three hjalririaid_chr conditions and before the admission dates.
                strTempDept = "and b.deptid_chr = ?";
            }
            // qfmny is prepayment minus charges, and only negative values are kept, so prepaid
            // 5000.00 against charges 5320.50 gives -320.50. Charges are summed per registration,
            // over every registration in status 0, 1 or 4 admitted in the range.
            // Each charge line is rounded to cents before summing, so 3 × 0.333 counts as 1.00. A
            // registration with no uncleared prepayment counts as a zero balance.
            string strSql = @"select a.deptname_vchr,
                                   a.inpatientid_chr,
                                   a.inpatientcount_int,
                                   d.lastname_vchr,
                                   a.paytypename_vchr,
                                   a.inpatient_dat,
                                   c.totalmny,
                                   b.balancetotal,
                                   (nvl(b.balancetotal, 0) - c.totalmny) as qfmny
                              from (select b.inpatient_dat,
                                           b.patientid_chr,
                                           b.registerid_chr,
                                           c.deptname_vchr,
                                           b.inpatientid_chr,
                                           b.inpatientcount_int,
                                           d.paytypename_vchr
                                      from t_opr_bih_register   b,
                                           t_bse_deptdesc       c,
                                           t_bse_patientpaytype d
                                     where b.deptid_chr = c.deptid_chr
                                       and b.paytypeid_chr = d.paytypeid_chr
                                       and b.pstatus_int in (0, 1, 4) and d.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                                       {0}
                                       and b.inpatient_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) a,
                                   (select registerid_chr, sum(money_dec) balancetotal
                                      from t_opr_bih_prepay
                                     where isclear_int = 0 and hjalririaid_chr=?
                                     group by registerid_chr) b,
                                   (select a.registerid_chr,
                                           sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmny
                                      from t_opr_bih_patientcharge a, t_opr_bih_register b
                                     where a.registerid_chr = b.registerid_chr
                                       and a.chargeactive_dat is not null
                                       and a.pstatus_int = 1
                                       and a.status_int = 1
                                       and a.inhosflag_int = 1
                                       and b.pstatus_int in (0, 1, 4) and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                                       and b.inpatient_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                     group by a.registerid_chr) c,
                                   t_bse_patient d
                             where a.registerid_chr = b.registerid_chr(+)
                               and a.patientid_chr = d.patientid_chr
                               and a.registerid_chr = c.registerid_chr 
                               and (nvl(b.balancetotal, 0) - c.totalmny) < 0 and d.hjalririaid_chr=?";
            // The SQL has no braces other than {0}, so Format only inserts the ward clause.
            // Subquery c is inner-joined, so a registration with no qualifying charge lines never
            // appears even when its balance is zero.
            strSql = string.Format(strSql, strTempDept);

            clsHRPTableService objHRPService = null;
            // Assigned before the privilege check so the out parameter is set, as null, when the
            // method returns -1.
            p_dtResult = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptOwePatientDetailCP");
            if (lngRes < 0) return -1;
            try
            {
                // Created after the privilege check, so a denied call never opens the service.
                objHRPService = new clsHRPTableService();

                //创建参数变量
                IDataParameter[] objParams = null;
                //添加where条件参数
                if (p_strDeptId == "0")
                {
                    // Placeholders are positional and bound in text order: three hjalriria ids,
                    // then the begin and end dates for subquery a. Next come the prepayment
                    // hjalriria id, then two hjalriria ids and the dates again for the charges, with
                    // the patient table's hjalriria id last.
                    objHRPService.CreateDatabaseParameter(11, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strBeginDate;
                    objParams[4].Value = p_strEndDate;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = p_strHjalririaID;
                    objParams[7].Value = p_strHjalririaID;
                    objParams[8].Value = p_strBeginDate;
                    objParams[9].Value = p_strEndDate;
                    objParams[10].Value = p_strHjalririaID;
                }
                else
                {
                    // With a ward filter, its placeholder sits in subquery a after the three
                    // hjalriria ids and before the dates. The ward id therefore goes at index 3,
                    // the later values shift up by one, and there are 12 in all.
                    objHRPService.CreateDatabaseParameter(12, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strDeptId;
                    objParams[4].Value = p_strBeginDate;
                    objParams[5].Value = p_strEndDate;
                    objParams[6].Value = p_strHjalririaID;
                    objParams[7].Value = p_strHjalririaID;
                    objParams[8].Value = p_strHjalririaID;
                    objParams[9].Value = p_strBeginDate;
                    objParams[10].Value = p_strEndDate;
                    objParams[11].Value = p_strHjalririaID;
                }

                //获取数据表
                p_dtResult = new DataTable();
                // Names the charge table for the segmented query. The call below receives it
                // together with a time range.
                List<string> m_strTbName = new List<string>();
                m_strTbName.Add("t_opr_bih_patientcharge");
                // The range passed here runs from the parsed begin date to the current time, not
                // to p_strEndDate; the end date only reaches the SQL through its bound parameters.
                // Text that Convert.ToDateTime cannot parse throws, and the catch below logs it.
                lngRes = objHRPService.m_lngQuerySegmentationData(strSql, m_strTbName, Convert.ToDateTime(p_strBeginDate), System.DateTime.Now, objParams, out p_dtResult,false,p_strHjalririaID);
                DataView dataView = p_dtResult.DefaultView;
                // Orders rows by ward name, then pay type name, then inpatient number, so one
                // ward's debtors are grouped by pay type.
                dataView.Sort = "deptname_vchr,paytypename_vchr,inpatientid_chr";
                // ToTable copies the view's rows in sorted order into a new table that replaces
                // the query result.
                p_dtResult = dataView.ToTable();
                dataView.Dispose();
                dataView = null;
            }
            catch (System.Exception objEx)
            {
                string strErrMessage = objEx.Message;
                // The error is logged and swallowed; p_dtResult may then still hold a table from
                // before the failure, or none.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询医生科室
        /// </summary>
        [AutoComplete()]
        public long m_lngGetZyDept(IPrincipal p_objPrincipal, out DataTable p_dtResult,
            string p_strCondition, string p_strEmpId, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPService = null;
            string strSql = string.Empty;
            // Starts as an empty table, so a caller denied by the privilege check gets -1 and an
            // empty table, not null.
            p_dtResult = new DataTable();

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetZyDept");
            if (lngRes < 0) return -1;

            try
            {
                // Only the exact string "1" lists every ward with the given attribute and
                // inpatientoroutpatient_int = 1, ordered by code. Any other value, null included,
                // lists only the wards linked to p_strEmpId through t_bse_deptemp, under the same
                // two conditions.
                if (p_strCondition == "1") //先判断参数
                {
                    //查询所有核算科室
                    strSql = @"select t.deptname_vchr, t.pycode_chr, t.code_vchr, t.deptid_chr
                                  from t_bse_deptdesc t
                                 where t.attributeid = '0000002'
                                   and t.inpatientoroutpatient_int = 1 and t.hjalririaid_chr=?
                                   order by t.code_vchr";
                    objHRPService = new clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // One parameter: the hjalririaid_chr condition is the only placeholder in this
                    // query.
                    objHRPService.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtResult, objParams);
                }
                else
                {
                    //查询当前医生的科室
                    strSql = @"select c.deptname_vchr, c.pycode_chr, c.code_vchr, c.deptid_chr
                                  from t_bse_employee a, t_bse_deptemp b, t_bse_deptdesc c
                                 where a.empid_chr = b.empid_chr
                                   and b.deptid_chr = c.deptid_chr
                                   and c.attributeid = '0000002'
                                   and c.inpatientoroutpatient_int = 1
                                   and a.empid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?";
                    objHRPService = new clsHRPTableService();
                    //创建参数变量
                    IDataParameter[] objParams = null;
                    // The employee id binds first, then the three hjalririaid_chr conditions for
                    // the employee, link and ward tables, following their order in the text.
                    objHRPService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strEmpId;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtResult, objParams);

                }
            }
            catch (System.Exception objEx)
            {
                string strErrMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // The service is created inside either branch, so it can still be null here if
                // something failed before that point.
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
        
        /// <summary>
        /// 查询所有病人类型
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatienttype(IPrincipal p_objPrincipal, string strtypeid, out DataTable dt,string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPService = null;
            string strSql = string.Empty;
            // Empty by default, so a denied call returns -1 with an empty table.
            dt = new DataTable();

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetPatienttype");
            if (lngRes < 0) return -1;

            try
            {
                //按类型编号查询病人类型
                string[] arrTypeId = (strtypeid ?? string.Empty).Split(',');
                StringBuilder sbTypeId = new StringBuilder();
                for (int i = 0; i < arrTypeId.Length; i++)
                {
                    // One placeholder per comma-separated item, so "'01', '02'" becomes in (?,?)
                    // and the hjalriria id binds at index arrTypeId.Length.
                    sbTypeId.Append(i == 0 ? "?" : ",?");
                }
                strSql = @"select t.paytypeid_chr, t.paytypename_vchr
                                  from t_bse_patientpaytype t
                                 where t.paytypeid_chr in (" + sbTypeId.ToString() + @") and t.hjalririaid_chr=?";
                objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter per item plus one for the hjalririaid_chr condition that follows
                // the IN list. For three items that makes four, with the id at index 3.
                objHRPService.CreateDatabaseParameter(arrTypeId.Length + 1, out objParams);
                for (int i = 0; i < arrTypeId.Length; i++)
                {
                    // Spaces are trimmed first, then single quotes, so the input "'01', '02'"
                    // binds the plain values 01 and 02. The quotes of the caller's literal form
                    // never reach the database.
                    objParams[i].Value = arrTypeId[i].Trim().Trim('\'');
                }
                objParams[arrTypeId.Length].Value = p_strHjalririaID;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, objParams);
            }
            catch (System.Exception objEx)
            {
                string strErrMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns prepayment rows one receipt each (zs is always 1), with the amount hj copied
        /// into one of five columns chosen by cuycate_int 1 to 5. The other four columns get 0, and
        /// so do all five when cuycate_int is outside 1 to 5. yinhangkasum is 1 only for
        /// cuycate_int 3 with paytype_int other than 5. The two union branches select isclear_int =
        /// 1 rows and paytype_int = 2 rows; because of union all, a row meeting both conditions
        /// appears twice.
        /// </summary>
        public long m_mthGetPrepayChargedCP(IPrincipal p_objPrincipal, int intIsRijie,string p_strStartDate, string p_strEndDate,
            string p_strOperemp, out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Set before the privilege check so a denied call returns -1 with a null table.
            p_dtbResult = null;
            long lngRes = 0;
            string strSql = string.Empty;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_mthGetPrepayChargedCP");
            if (lngRes < 0) return -1;
            // When intIsRijie is 1, both branches also require balanceflag_int = 1 and filter on
            // balance_dat. Any other value filters on create_dat with no balance flag condition.
            if (intIsRijie == 1)
            {
                strSql = @"select a.prepayinv_vchr invoiceno_vchr,
       1 zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int 
  from t_opr_bih_prepay a
 where a.isclear_int = 1
 and a.balanceflag_int = 1 and a.hjalririaid_chr=?
[strTemp]
   and a.balance_dat between ? and ?
 union all
 select a.prepayinv_vchr invoiceno_vchr,
       1 zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int 
  from t_opr_bih_prepay a
 where a.paytype_int = 2
 and a.balanceflag_int = 1 and a.hjalririaid_chr=?
[strTemp]
   and a.balance_dat between ? and ?";
            }
            else
            {
                strSql = @"select a.prepayinv_vchr invoiceno_vchr,
       1 zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int 
  from t_opr_bih_prepay a
 where a.isclear_int = 1 and a.hjalririaid_chr=?
[strTemp]
   and a.create_dat between ? and ?
 union all
 select a.prepayinv_vchr invoiceno_vchr,
       1 zs,
       a.money_dec hj,
       decode(a.cuycate_int, 1, a.money_dec, 0) as xianjin,
       decode(a.cuycate_int, 2, a.money_dec, 0) as zhipiao,
       decode(a.cuycate_int, 3, a.money_dec, 0) as yinhangka,
       decode(a.cuycate_int, 4, a.money_dec, 0) as huikuan,
       decode(a.cuycate_int, 5, a.money_dec, 0) as qita,
       decode(a.cuycate_int, 3, decode(a.paytype_int, 5, 0, 1), 0) as yinhangkasum,
       a.paytype_int status_int 
  from t_opr_bih_prepay a
 where a.paytype_int = 2 and a.hjalririaid_chr=?
[strTemp]
   and a.create_dat between ? and ?";
            }
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                //创建参数变量
                IDataParameter[] objParams = null;
                // A null or empty cashier number skips the cashier filter. A value of only spaces
                // passes this test and is bound as an empty trimmed string.
                if (p_strOperemp != "" && p_strOperemp != null)
                {
                    objHRPService.CreateDatabaseParameter(8, out objParams);
                    // The cashier filter looks up the employee by number and adds one placeholder
                    // after the hjalriria id in each branch. The order becomes hjalriria, cashier,
                    // start, end, repeated for the second branch.
                    strSql = strSql.Replace("[strTemp]", "and a.creatorid_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strOperemp.ToString().Trim();
                    // Dates are parsed here and bound as DateTime values, because this SQL
                    // compares them directly with no to_date. Text that fails to parse throws,
                    // gets logged by the catch below, and the privilege-check value is returned.
                    objParams[2].Value = DateTime.Parse(p_strStartDate);
                    objParams[3].Value= DateTime.Parse(p_strEndDate);
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strOperemp.ToString().Trim();
                    objParams[6].Value = DateTime.Parse(p_strStartDate);
                    objParams[7].Value = DateTime.Parse(p_strEndDate);
                }
                else
                {
                    // A blank replaces both filter markers, leaving three placeholders per branch:
                    // hjalririaid_chr, start and end.
                    strSql = strSql.Replace("[strTemp]", " ");
                    objHRPService.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = DateTime.Parse(p_strStartDate);
                    objParams[2].Value = DateTime.Parse(p_strEndDate);
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = DateTime.Parse(p_strStartDate);
                    objParams[5].Value = DateTime.Parse(p_strEndDate);
                }
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
                // Rows are re-sorted by invoice number only when there are any. An empty or null
                // result is returned as the query produced it.
                if (p_dtbResult!=null && p_dtbResult.Rows.Count>0)
                {
                    DataView dataview = p_dtbResult.DefaultView;
                    dataview.Sort = "invoiceno_vchr asc";
                    // The union mixes both branches, so this sort interleaves their rows by
                    // invoice number. The sort compares invoice numbers as text.
                    p_dtbResult = dataview.ToTable();
                }
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (System.Exception objEx)
            {
                // Logged and swallowed; lngRes keeps its last value, so a caller must not rely on
                // the return code alone to detect a failure here.
                string strErrMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 查询所有病人类型
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientPayType(IPrincipal p_objPrincipal, out DataTable dt,string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPService = null;
            string strSql = string.Empty;
            // Empty by default, so a denied call returns -1 with an empty table.
            dt = new DataTable();

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetPatientPayType");
            if (lngRes < 0) return -1;

            try
            {
                //查询所有启用的病人类型
                strSql = @"select t.paytypeid_chr, t.paytypename_vchr, t.paytypeno_vchr
  from t_bse_patientpaytype t
 where t.isusing_num = 1 and t.hjalririaid_chr=?";
                objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // A single parameter: the hjalririaid_chr condition is the only placeholder.
                objHRPService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, objParams);
            }
            catch (System.Exception objEx)
            {
                string strErrMessage = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
    }
}
