/*
 * Serves department income report queries against an Oracle database through clsHRPTableService,
 * returning DataTables along with a long status code. Every public method first calls
 * m_lngCheckCallPrivilege with its own name and returns -1 when that result is negative. Each then
 * builds SQL with positional "?" marks, binds values in the order the marks appear in the text,
 * and runs the query. Two methods return department lists. The detail methods take lists of
 * department ids, expand a [deptid] token into one mark per id, and fill a computed age column
 * afterwards. The _Obdatix methods combine several query results in memory into sorted per-item
 * tables.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 科室收入明细统计数据服务类
    /// 实现分科室统计报表功能
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsYJDeptIncomeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取登录人所属科室及其下级科室信息
        /// </summary>
        /// <param name="p_objPrincipal">授权访问对象</param>
        /// <param name="p_strEmpID">登录人ID</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // lngRes starts at -1 and is then overwritten by the privilege check, so the early
            // exit on an empty employee id returns that check's result, not a query result.
            long lngRes = -1;
            p_dtbResult = null;

            //检查当前连接授权
            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngGetDeptInfo");
            // A negative privilege result stops the method before any SQL runs; the caller then
            // sees -1 and p_dtbResult stays null.
            if (lngRes < 0) return -1;

            // A null or empty employee id is not treated as an error: the method returns the
            // non-negative privilege result and leaves p_dtbResult null, so callers must test the
            // table for null and not only the return value.
            if (string.IsNullOrEmpty(p_strEmpID)) return lngRes;

            try
            {
                // This empty table is only a placeholder, because the query call below assigns
                // p_dtbResult again through its out parameter.
                p_dtbResult = new DataTable();
                // This walks the department tree downward with connect by. It starts at every
                // active department with attributeid '0000002' that the employee is linked to in
                // t_bse_deptemp, and level gives the depth, with 1 for those starting rows. Only
                // active departments of the given hjalriria are kept, and the hjalriria id is bound
                // five times in text order. An employee with no such link yields an empty table.
                string strSQL = @"select level, t.deptid_chr, t.deptname_vchr, t.parentid
   from t_bse_deptdesc t
  where t.status_int = 1 and t.hjalririaid_chr=?
 connect by prior t.deptid_chr = t.parentid and prior t.hjalririaid_chr=?
  start with t.deptid_chr in
             (select a.deptid_chr
                from t_bse_deptdesc a, t_bse_deptemp b
               where a.deptid_chr = b.deptid_chr
                 and a.status_int = 1
                 and a.attributeid = '0000002'
                 and b.empid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?)";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Five values in text order: hjalriria, hjalriria (the prior condition), employee
                // id, then the hjalriria ids of the two tables in the start-with subquery.
                objService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strEmpID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                // From here the method returns the query call's value, replacing the privilege
                // result that lngRes held before.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. lngRes keeps the last value assigned
                // before the throw, and p_dtbResult holds the empty placeholder or whatever the
                // query call had set.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }


        /// <summary>
        /// 获取科室明细汇总数据
        /// </summary>
        /// <param name="p_objPrincipal">授权访问对象</param>
        /// <param name="p_lstDeptID">科室ID列表</param>
        /// <param name="p_dtmStart">查询起始时间</param>
        /// <param name="p_dtmEnd">查询终止时间</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>long值(-1:查询失败;0:无符合条件的数据;>0:有符合条件的数据)</returns>
        /// <remarks>已经AutoComplete</remarks>
        [AutoComplete]
        public long m_lngSearchResultData(
            IPrincipal p_objPrincipal, List<string> p_lstDeptID,
            DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // Returns one row per t_opr_bih_patientcharge record charged to the given departments
            // in the time range, with names, bed and item type joined in and an age computed per
            // row. The result is -1 on a failed privilege check and otherwise the query call's
            // value.
            long lngRes = -1;
            p_dtbResult = null;

            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngSearchResultData");
            // A negative privilege result ends the call with -1 before the department list is
            // looked at.
            if (lngRes < 0) return -1;

            // A null or empty department list returns early with p_dtbResult null. This check must
            // stay before the placeholder expansion, because an IN list with no marks is not valid
            // SQL.
            if (p_lstDeptID == null || p_lstDeptID.Count <= 0) return lngRes;

            // The SQL joins each charge to its registration, registration detail, the names of its
            // current, creating and charge departments, its charge item, bed and item type. Only
            // charges with status_int 1 and pstatus_int other than 0, whose charge item has
            // deleted_int 0, are kept. totalmony is recomputed as amount times unit price beside
            // the stored totalmoney_dec, and chargeactive_dat is truncated to its date part. The
            // hjalriria filters on the outer-joined department and bed aliases carry (+), so a
            // charge without such a row is kept with nulls there.
            string strSQL = @"select a.pchargeid_chr,
       g.inpatientid_chr,
       g.pstatus_int,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       '' as age,
       a.registerid_chr,
       a.clacarea_chr,
       a.createarea_chr,
       d.deptname_vchr as createarea,
       a.calccateid_chr,
       a.invcateid_chr,
       a.chargeitemid_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec,
       a.curareaid_chr,
       c.deptname_vchr as curarea,
       f.code_chr,
       f.bed_no,
       trunc(a.chargeactive_dat) as chargeactive_dat,
       a.totalmoney_dec,
       (a.amount_dec * a.unitprice_dec) as totalmony,
       h.typeid_chr,
       h.typename_vchr,
       k.deptname_vchr as execarea
  from t_opr_bih_patientcharge  a,
       t_opr_bih_register       g,
       t_opr_bih_registerdetail b,
       t_bse_deptdesc           c,
       t_bse_deptdesc           d,
       t_bse_chargeitem         e,
       t_bse_bed                f,
       t_bse_chargeitemextype   h,
       t_bse_deptdesc           k
 where a.registerid_chr = b.registerid_chr
   and a.registerid_chr = g.registerid_chr
   and a.curareaid_chr = c.deptid_chr(+)
   and a.createarea_chr = d.deptid_chr(+)
   and a.chargeitemid_chr = e.itemid_chr(+)
   and a.curbedid_chr = f.bedid_chr(+)
   and a.patientid_chr = g.patientid_chr
   and e.itemipinvtype_chr = h.typeid_chr
   and a.clacarea_chr = k.deptid_chr(+)
   and a.status_int = 1 and e.deleted_int = 0
   and a.pstatus_int <> 0
   and a.clacarea_chr in ([deptid])
   and (a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr=? and h.hjalririaid_chr(+)=? and k.hjalririaid_chr(+)=?";
            // Builds one "?" per department, separated by commas. For three ids the loop runs
            // twice to give "?,?," and the final Append makes "?,?,?"; for one id the loop body
            // never runs. The capacity intCount * 10 - 1 is only an initial buffer size.
            int intCount = p_lstDeptID.Count;
            StringBuilder stbDept = new StringBuilder(intCount * 10 - 1);
            for (int i = 0; i < intCount - 1; i++)
            {
                stbDept.Append("?,");
            }
            stbDept.Append("?");
            // Replace swaps the [deptid] token, which occurs once in the text, so the department
            // marks sit before the date and hjalriria marks. The binding indexes below depend on
            // that position.
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());

            // There is no try block in this method, so an exception from the query, the time
            // lookup or the age loop reaches the caller.
            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The parameter count must equal the number of "?" marks after the [deptid] list is
            // expanded. That is intCount ids, two dates and nine hjalriria ids. For 3 departments
            // this gives 3 + 2 + 9 = 14.
            objService.CreateDatabaseParameter(intCount + 11, out objParams);
            // Department ids take indexes 0 to intCount - 1, matching the first marks in the text,
            // because the IN list comes before the date range and the hjalriria filters.
            for (int i = 0; i < intCount; i++)
            {
                objParams[i].Value = p_lstDeptID[i];
            }
            // Both dates are sent as DateTime.ToString() text and parsed by to_date with the mask
            // 'yyyy-mm-dd hh24:mi:ss', so the current culture's default date format has to match
            // that mask for the range to bind as intended.
            objParams[intCount].Value = p_dtmStart.ToString();
            objParams[intCount + 1].Value = p_dtmEnd.ToString();
            // Indexes intCount + 2 to intCount + 10 bind the nine hjalriria filters in their text
            // order, aliases a, b, c, d, e, f, g, h and k, all with the same value.
            objParams[intCount + 2].Value = p_strHjalririaID;
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;
            objParams[intCount + 9].Value = p_strHjalririaID;
            objParams[intCount + 10].Value = p_strHjalririaID;
            // lngRes now holds the query call's value. The age loop that follows does not change
            // it.
            lngRes = objService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);

            // The reference time for ages is read from the database once, before Dispose is called
            // on the service, so all rows in this result are aged against the same instant.
            DateTime dtmNow = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();

            // Rows are walked by index and each computed age string replaces the age column value.
            // When no charges match, the loop does nothing and the empty table is returned.
            int iRow = p_dtbResult.Rows.Count;
            DataRow dr = null;
            for (int i = 0; i < iRow; i++)
            {
                dr = p_dtbResult.Rows[i];
                // The SQL returns '' as age only so the column exists. It is filled here from
                // birth_dat, the database time and the hjalriria setting.
                dr["age"] = clsCalculateAge.m_strCalAge(
                    dr["birth_dat"].ToString(), dtmNow, p_enmHjalriria);
            }

            return lngRes;
        }


        /// <summary>
        /// 获取科室明细汇总数据
        /// </summary>
        /// <param name="p_objPrincipal">授权访问对象</param>
        /// <param name="p_lstDeptID">科室ID列表</param>
        /// <param name="p_strInhosptalNo">病人住院号</param>
        /// <param name="p_dtmStart">查询起始时间</param>
        /// <param name="p_dtmEnd">查询终止时间</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>long值(-1:查询失败;0:无符合条件的数据;>0:有符合条件的数据)</returns>
        /// <remarks>已经AutoComplete</remarks>
        [AutoComplete]
        public long m_lngSearchResultData(
            IPrincipal p_objPrincipal, List<string> p_lstDeptID, string p_strInhosptalNo,
            DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // Same query as the overload above, restricted to one inpatient number. Both input
            // checks return early with the privilege result and a null table.
            long lngRes = -1;
            p_dtbResult = null;

            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngSearchResultData");
            if (lngRes < 0) return -1;

            // An inpatient number is required: null or empty returns before the department list is
            // checked, with p_dtbResult null.
            if (string.IsNullOrEmpty(p_strInhosptalNo)) return lngRes;

            if (p_lstDeptID == null || p_lstDeptID.Count <= 0) return lngRes;

            // Identical to the other overload's SQL except for g.inpatientid_chr = ?, which keeps
            // only charges whose registration carries that inpatient number. Its mark sits between
            // the IN list and the dates.
            string strSQL = @"select a.pchargeid_chr,
       g.inpatientid_chr,
       g.pstatus_int,
       b.lastname_vchr,
       b.sex_chr,
       b.birth_dat,
       '' as age,
       a.registerid_chr,
       a.clacarea_chr,
       a.createarea_chr,
       d.deptname_vchr as createarea,
       a.calccateid_chr,
       a.invcateid_chr,
       a.chargeitemid_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec,
       a.curareaid_chr,
       c.deptname_vchr as curarea,
       f.code_chr,
       f.bed_no,
       trunc(a.chargeactive_dat) as chargeactive_dat,
       a.totalmoney_dec,
       (a.amount_dec * a.unitprice_dec) as totalmony,
       h.typeid_chr,
       h.typename_vchr,
       k.deptname_vchr as execarea
  from t_opr_bih_patientcharge  a,
       t_opr_bih_register       g,
       t_opr_bih_registerdetail b,
       t_bse_deptdesc           c,
       t_bse_deptdesc           d,
       t_bse_chargeitem         e,
       t_bse_bed                f,
       t_bse_chargeitemextype   h,
       t_bse_deptdesc           k
 where a.registerid_chr = b.registerid_chr
   and a.registerid_chr = g.registerid_chr
   and a.curareaid_chr = c.deptid_chr(+)
   and a.createarea_chr = d.deptid_chr(+)
   and a.chargeitemid_chr = e.itemid_chr(+)
   and a.curbedid_chr = f.bedid_chr(+)
   and a.patientid_chr = g.patientid_chr
   and e.itemipinvtype_chr = h.typeid_chr
   and a.clacarea_chr = k.deptid_chr(+)
   and a.status_int = 1 and e.deleted_int = 0
   and a.pstatus_int <> 0
   and a.clacarea_chr in ([deptid])
   and g.inpatientid_chr = ?
   and (a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
  and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr=? and h.hjalririaid_chr(+)=? and k.hjalririaid_chr(+)=?";
            // The placeholder expansion is the same as in the other overload. The resulting marks
            // must stay ahead of the inpatient mark for the binding below to line up.
            int intCount = p_lstDeptID.Count;
            StringBuilder stbDept = new StringBuilder(intCount * 10 - 1);
            for (int i = 0; i < intCount - 1; i++)
            {
                stbDept.Append("?,");
            }
            stbDept.Append("?");
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());

            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The count is intCount + 12: the department ids, one inpatient number, two dates and
            // nine hjalriria ids. For 3 departments this gives 3 + 1 + 2 + 9 = 15.
            objService.CreateDatabaseParameter(intCount + 12, out objParams);
            for (int i = 0; i < intCount; i++)
            {
                objParams[i].Value = p_lstDeptID[i];
            }
            // In this query the department placeholders come before "g.inpatientid_chr = ?", so
            // the inpatient number is bound right after the intCount department ids. For example,
            // with 2 departments it goes at index 2, the start time at 3, the end time at 4, and
            // the nine hjalriria ids at 5 to 13.
            objParams[intCount].Value = p_strInhosptalNo;
            objParams[intCount + 1].Value = p_dtmStart.ToString();
            objParams[intCount + 2].Value = p_dtmEnd.ToString();
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;
            objParams[intCount + 9].Value = p_strHjalririaID;
            objParams[intCount + 10].Value = p_strHjalririaID;
            objParams[intCount + 11].Value = p_strHjalririaID;
            lngRes = objService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);

            // As in the other overload, the database time is fetched before the service is
            // disposed and is shared by every row's age.
            DateTime dtmNow = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();

            int iRow = p_dtbResult.Rows.Count;
            DataRow dr = null;
            for (int i = 0; i < iRow; i++)
            {
                dr = p_dtbResult.Rows[i];
                dr["age"] = clsCalculateAge.m_strCalAge(
                    dr["birth_dat"].ToString(), dtmNow, p_enmHjalriria);
            }

            return lngRes;
        }


        /// <summary>
        /// 查询医嘱明细
        /// </summary>
        /// <param name="p_objPrincipal">授权访问对象</param>
        /// <param name="p_lstDeptID">科室ID列表</param>
        /// <param name="p_dtmStart">查询起始时间</param>
        /// <param name="p_dtmEnd">查询终止时间</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>long值(-1:查询失败;0:无符合条件的数据;>0:有符合条件的数据)</returns>
        /// <remarks>已经AutoComplete</remarks>
        [AutoComplete]
        public long m_lngSearchResultDataForOrderic(
            IPrincipal p_objPrincipal, List<string> p_lstDeptID,
            DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // Returns order-level detail rows from three queries merged into one table, each row
            // tagged '#1', '#2' or '#3' in orderflag and given a computed age.
            long lngRes = -1;
            p_dtbResult = null;

            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngSearchResultDataForOrderic");
            if (lngRes < 0) return -1;

            // The department check comes before any SQL is built, because each of the three
            // queries below contains an IN list expanded from this list.
            if (p_lstDeptID == null || p_lstDeptID.Count <= 0) return lngRes;

            // First of three queries, tagged '#1'. It takes charges linked to t_opr_bih_order
            // through orderid_chr whose orderexectype_int is 1, 2, 3 or 4, and reports the order's
            // orderdicid_chr and name, with the charge's orderexecid_chr as orderexecid. Bed and
            // department names come from outer joins, so missing rows leave those columns null.
            string strSQL = @"select a.orderdicid_chr, a.name_vchr as ordername,
                trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
                b.curareaid_chr, b.orderexecid_chr as orderexecid,
                b.totalmoney_dec, c.registerid_chr, c.inpatientid_chr,
                d.lastname_vchr, d.birth_dat, '' as age, d.sex_chr,
                e.code_chr, e.bed_no, f.deptname_vchr as execdept,
                g.deptname_vchr as curarea, '#1' as orderflag
           from t_opr_bih_order a,
                t_opr_bih_patientcharge b,
                t_opr_bih_register c,
                t_opr_bih_registerdetail d,
                t_bse_bed e,
                t_bse_deptdesc f,
                t_bse_deptdesc g
          where a.orderid_chr = b.orderid_chr
            and b.registerid_chr = c.registerid_chr
            and b.patientid_chr = c.patientid_chr
            and b.registerid_chr = d.registerid_chr
            and b.curbedid_chr = e.bedid_chr(+)
            and b.clacarea_chr = f.deptid_chr(+)
            and b.curareaid_chr = g.deptid_chr(+)
            and b.orderexectype_int in (1, 2, 3, 4)
            and b.status_int = 1
            and b.pstatus_int <> 0
            and b.clacarea_chr in ([deptid])
            and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
  and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=? ";
            // The mark list built here is reused unchanged for the second and third queries, since
            // all three filter on the same departments.
            int intCount = p_lstDeptID.Count;
            StringBuilder stbDept = new StringBuilder(intCount * 10 - 1);
            for (int i = 0; i < intCount - 1; i++)
            {
                stbDept.Append("?,");
            }
            stbDept.Append("?");
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());

            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The count is intCount + 9: the department ids, two dates and seven hjalriria ids for
            // aliases a to g. For 3 departments that gives 3 + 2 + 7 = 12.
            objService.CreateDatabaseParameter(intCount + 9, out objParams);
            for (int i = 0; i < intCount; i++)
            {
                objParams[i].Value = p_lstDeptID[i];
            }
            objParams[intCount].Value = p_dtmStart.ToString();
            objParams[intCount + 1].Value = p_dtmEnd.ToString();
            objParams[intCount + 2].Value = p_strHjalririaID;
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;

            // This query runs through m_lngQuerySegmentationData rather than
            // lngGetDataTableWithParameters. It is given the two table names, the start and end
            // times, the parameters, false and the hjalriria id as they stand.
            List<string> lstTable = new List<string>();
            lstTable.Add("t_opr_bih_patientcharge");
            lstTable.Add("t_opr_bih_order");
            // This first result becomes p_dtbResult, and the later results are merged into it. All
            // three queries select the same column aliases in the same order, so the merged rows
            // line up.
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTable, p_dtmStart, p_dtmEnd, objParams, out p_dtbResult, false, p_strHjalririaID);

            // Second query, tagged '#2'. It joins charges to t_opr_bih_orderdic on both
            // orderid_chr and attachorderid_vchr, keeps only charges whose attachorderid_vchr is
            // not null, and reports attachorderid_vchr as orderexecid. Unlike the first query it
            // has no orderexectype_int filter.
            strSQL = @"select a.orderdicid_chr, a.orderdicname_vchr as ordername,
                trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
                b.curareaid_chr, b.attachorderid_vchr as orderexecid,
                b.totalmoney_dec, c.registerid_chr, c.inpatientid_chr,
                d.lastname_vchr, d.birth_dat, '' as age, d.sex_chr,
                e.code_chr, e.bed_no, f.deptname_vchr as execdept,
                g.deptname_vchr as curarea, '#2' as orderflag
           from t_opr_bih_orderdic a,
                t_opr_bih_patientcharge b,
                t_opr_bih_register c,
                t_opr_bih_registerdetail d,
                t_bse_bed e,
                t_bse_deptdesc f,
                t_bse_deptdesc g
          where a.orderid_chr = b.orderid_chr
            and a.attachorderid_vchr = b.attachorderid_vchr
            and b.registerid_chr = c.registerid_chr
            and b.patientid_chr = c.patientid_chr
            and b.registerid_chr = d.registerid_chr
            and b.curbedid_chr = e.bedid_chr(+)
            and b.clacarea_chr = f.deptid_chr(+)
            and b.curareaid_chr = g.deptid_chr(+)
            and b.status_int = 1
            and b.pstatus_int <> 0
            and b.attachorderid_vchr is not null
            and b.clacarea_chr in ([deptid])
            and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=?";
            // The same mark list replaces [deptid] here. The binding layout matches the first
            // query, so the count is again intCount + 9.
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());
            // A new parameter array is created for this query, and its values are filled in the
            // same order as before.
            objService.CreateDatabaseParameter(intCount + 9, out objParams);
            for (int i = 0; i < intCount; i++)
            {
                objParams[i].Value = p_lstDeptID[i];
            }
            objParams[intCount].Value = p_dtmStart.ToString();
            objParams[intCount + 1].Value = p_dtmEnd.ToString();
            objParams[intCount + 2].Value = p_strHjalririaID;
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;

            DataTable dtbAdd = new DataTable();
            List<string> lstTab = new List<string>();
            lstTab.Add("t_opr_bih_patientcharge");
            // Only t_opr_bih_patientcharge is named in the table list for this call, since this
            // query reads t_opr_bih_orderdic and not t_opr_bih_order.
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTab, p_dtmStart, p_dtmEnd, objParams, out dtbAdd, false, p_strHjalririaID);
            // Rows are merged only when the call returned a positive value and produced at least
            // one row. DataTable.Merge adds them to the first query's table.
            if (lngRes > 0 && dtbAdd.Rows.Count > 0)
            {
                p_dtbResult.Merge(dtbAdd);
            }

            // Third query, tagged '#3'. It covers charges that belong to no order: orderexecid_chr
            // and attachorderid_vchr are both null and amount_dec is above zero. The charge item
            // id and name fill orderdicid_chr and ordername, and pchargeid_chr is returned as
            // orderexecid, so the columns match the other two queries.
            strSQL = @"select b.chargeitemid_chr as orderdicid_chr, b.chargeitemname_chr as ordername,
       trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
       b.curareaid_chr, b.pchargeid_chr as orderexecid, b.totalmoney_dec,
       c.registerid_chr, c.inpatientid_chr, d.lastname_vchr, d.birth_dat,
       '' as age, d.sex_chr, e.code_chr, e.bed_no,
       f.deptname_vchr as execdept, g.deptname_vchr as curarea,
       '#3' as orderflag
  from t_opr_bih_patientcharge b,
       t_opr_bih_register c,
       t_opr_bih_registerdetail d,
       t_bse_bed e,
       t_bse_deptdesc f,
       t_bse_deptdesc g
 where b.registerid_chr = c.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.registerid_chr = d.registerid_chr
   and b.curbedid_chr = e.bedid_chr(+)
   and b.clacarea_chr = f.deptid_chr(+)
   and b.curareaid_chr = g.deptid_chr(+)
   and b.status_int = 1
   and b.pstatus_int <> 0
   and b.amount_dec > 0
   and b.orderexecid_chr is null
   and b.attachorderid_vchr is null
   and b.clacarea_chr in ([deptid])
   and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=?";
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());
            // This query has no t_opr_bih_order or t_opr_bih_orderdic table, so it carries one
            // fewer hjalriria id: intCount + 8 values instead of intCount + 9.
            objService.CreateDatabaseParameter(intCount + 8, out objParams);
            for (int i = 0; i < intCount; i++)
            {
                objParams[i].Value = p_lstDeptID[i];
            }
            objParams[intCount].Value = p_dtmStart.ToString();
            objParams[intCount + 1].Value = p_dtmEnd.ToString();
            objParams[intCount + 2].Value = p_strHjalririaID;
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;

            DataTable dtbAdd1 = new DataTable();
            List<string> lstTab1 = new List<string>();
            lstTab1.Add("t_opr_bih_patientcharge");
            // lngRes is overwritten by each of the three calls, so the method returns the third
            // call's result even when the first two found rows.
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTab1, p_dtmStart, p_dtmEnd, objParams, out dtbAdd1, false, p_strHjalririaID);
            if (lngRes > 0 && dtbAdd1.Rows.Count > 0)
            {
                p_dtbResult.Merge(dtbAdd1);
            }

            // The database time is read once, after all three queries and before Dispose, and is
            // the reference for the ages of all merged rows.
            DateTime dtmNow = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();

            dtbAdd = null;
            dtbAdd1 = null;

            // The age loop runs over the merged table, so rows from all three queries get an age.
            int iRow = p_dtbResult.Rows.Count;
            DataRow dr = null;
            for (int i = 0; i < iRow; i++)
            {
                dr = p_dtbResult.Rows[i];
                dr["age"] = clsCalculateAge.m_strCalAge(
                    dr["birth_dat"].ToString(), dtmNow, p_enmHjalriria);
            }

            return lngRes;
        }


        /// <summary>
        /// 查询医嘱明细
        /// </summary>
        /// <param name="p_objPrincipal">授权访问对象</param>
        /// <param name="p_lstDeptID">科室ID列表</param>
        /// <param name="p_strInhosptalNo">病人住院号</param>
        /// <param name="p_dtmStart">查询起始时间</param>
        /// <param name="p_dtmEnd">查询终止时间</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>long值(-1:查询失败;0:无符合条件的数据;>0:有符合条件的数据)</returns>
        /// <remarks>已经AutoComplete</remarks>
        [AutoComplete]
        public long m_lngSearchResultDataForOrderic(
            IPrincipal p_objPrincipal, List<string> p_lstDeptID, string p_strInhosptalNo,
            DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // Inpatient-number variant of the order detail method: the same three queries, each
            // with an extra c.inpatientid_chr filter whose mark comes first in the text.
            long lngRes = -1;
            p_dtbResult = null;

            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngSearchResultDataForOrderic");
            if (lngRes < 0) return -1;

            // An empty inpatient number returns early with p_dtbResult null, before the department
            // list is checked.
            if (string.IsNullOrEmpty(p_strInhosptalNo)) return lngRes;

            if (p_lstDeptID == null || p_lstDeptID.Count <= 0) return lngRes;

            // Same '#1' query as in the other overload, plus c.inpatientid_chr = ?. In this text
            // that mark comes before the [deptid] list, which is why the bindings below start with
            // the inpatient number.
            string strSQL = @"select a.orderdicid_chr, a.name_vchr as ordername,
                trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
                b.curareaid_chr, b.orderexecid_chr as orderexecid,
                b.totalmoney_dec, c.registerid_chr, c.inpatientid_chr,
                d.lastname_vchr, d.birth_dat, '' as age, d.sex_chr,
                e.code_chr, e.bed_no, f.deptname_vchr as execdept,
                g.deptname_vchr as curarea, '#1' as orderflag
           from t_opr_bih_order a,
                t_opr_bih_patientcharge b,
                t_opr_bih_register c,
                t_opr_bih_registerdetail d,
                t_bse_bed e,
                t_bse_deptdesc f,
                t_bse_deptdesc g
          where a.orderid_chr = b.orderid_chr
            and b.registerid_chr = c.registerid_chr
            and b.patientid_chr = c.patientid_chr
            and b.registerid_chr = d.registerid_chr
            and b.curbedid_chr = e.bedid_chr(+)
            and b.clacarea_chr = f.deptid_chr(+)
            and b.curareaid_chr = g.deptid_chr(+)
            and b.orderexectype_int in (1, 2, 3, 4)
            and b.status_int = 1
            and b.pstatus_int <> 0
            and c.inpatientid_chr = ?
            and b.clacarea_chr in ([deptid])
            and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=?  and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=?";
            int intCount = p_lstDeptID.Count;
            StringBuilder stbDept = new StringBuilder(intCount * 10 - 1);
            for (int i = 0; i < intCount - 1; i++)
            {
                stbDept.Append("?,");
            }
            stbDept.Append("?");
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());

            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The count is intCount + 10: one inpatient number, the department ids, two dates and
            // seven hjalriria ids. For 2 departments that gives 1 + 2 + 2 + 7 = 12.
            objService.CreateDatabaseParameter(intCount + 10, out objParams);
            // Index 0 is the inpatient number, and the department ids shift up by one. With 2
            // departments they take indexes 1 and 2, the dates 3 and 4, and the hjalriria ids 5 to
            // 11.
            objParams[0].Value = p_strInhosptalNo;
            for (int i = 0; i < intCount; i++)
            {
                objParams[i + 1].Value = p_lstDeptID[i];
            }
            objParams[intCount + 1].Value = p_dtmStart.ToString();
            objParams[intCount + 2].Value = p_dtmEnd.ToString();
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;
            objParams[intCount + 9].Value = p_strHjalririaID;
            List<string> lstTable = new List<string>();
            lstTable.Add("t_opr_bih_patientcharge");
            lstTable.Add("t_opr_bih_order");
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTable, p_dtmStart, p_dtmEnd, objParams, out p_dtbResult, false, p_strHjalririaID);

            // The '#2' query with the inpatient filter. Its mark also comes before the IN list, so
            // the layout of the first query carries over.
            strSQL = @"select a.orderdicid_chr, a.orderdicname_vchr as ordername,
                trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
                b.curareaid_chr, b.attachorderid_vchr as orderexecid,
                b.totalmoney_dec, c.registerid_chr, c.inpatientid_chr,
                d.lastname_vchr, d.birth_dat, '' as age, d.sex_chr,
                e.code_chr, e.bed_no, f.deptname_vchr as execdept,
                g.deptname_vchr as curarea, '#2' as orderflag
           from t_opr_bih_orderdic a,
                t_opr_bih_patientcharge b,
                t_opr_bih_register c,
                t_opr_bih_registerdetail d,
                t_bse_bed e,
                t_bse_deptdesc f,
                t_bse_deptdesc g
          where a.orderid_chr = b.orderid_chr
            and a.attachorderid_vchr = b.attachorderid_vchr
            and b.registerid_chr = c.registerid_chr
            and b.patientid_chr = c.patientid_chr
            and b.registerid_chr = d.registerid_chr
            and b.curbedid_chr = e.bedid_chr(+)
            and b.clacarea_chr = f.deptid_chr(+)
            and b.curareaid_chr = g.deptid_chr(+)
            and b.status_int = 1
            and b.pstatus_int <> 0
            and c.inpatientid_chr = ?
            and b.attachorderid_vchr is not null
            and b.clacarea_chr in ([deptid])
            and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                to_date(?, 'yyyy-mm-dd hh24:mi:ss')
  and a.hjalririaid_chr=?  and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=?";
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());
            objService.CreateDatabaseParameter(intCount + 10, out objParams);
            // Same intCount + 10 layout as the first query: the inpatient number at 0 and the
            // departments from index 1.
            objParams[0].Value = p_strInhosptalNo;
            for (int i = 0; i < intCount; i++)
            {
                objParams[i + 1].Value = p_lstDeptID[i];
            }
            objParams[intCount + 1].Value = p_dtmStart.ToString();
            objParams[intCount + 2].Value = p_dtmEnd.ToString();
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;
            objParams[intCount + 9].Value = p_strHjalririaID;

            DataTable dtbAdd = new DataTable();
            List<string> lstTab = new List<string>();
            lstTab.Add("t_opr_bih_patientcharge");
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTab, p_dtmStart, p_dtmEnd, objParams, out dtbAdd, false, p_strHjalririaID);
            if (lngRes > 0 && dtbAdd.Rows.Count > 0)
            {
                p_dtbResult.Merge(dtbAdd);
            }

            // The '#3' query for charges with no order links, restricted to the inpatient number.
            // Its mark also sits before the IN list.
            strSQL = @"select b.chargeitemid_chr as orderdicid_chr, b.chargeitemname_chr as ordername,
                               trunc (b.chargeactive_dat) as activedate, b.clacarea_chr,
                               b.curareaid_chr, b.pchargeid_chr as orderexecid, b.totalmoney_dec,
                               c.registerid_chr, c.inpatientid_chr, d.lastname_vchr, d.birth_dat,
                               '' as age, d.sex_chr, e.code_chr, e.bed_no,
                               f.deptname_vchr as execdept, g.deptname_vchr as curarea,
                               '#3' as orderflag
                          from t_opr_bih_patientcharge b,
                               t_opr_bih_register c,
                               t_opr_bih_registerdetail d,
                               t_bse_bed e,
                               t_bse_deptdesc f,
                               t_bse_deptdesc g
                         where b.registerid_chr = c.registerid_chr
                           and b.patientid_chr = c.patientid_chr
                           and b.registerid_chr = d.registerid_chr
                           and b.curbedid_chr = e.bedid_chr(+)
                           and b.clacarea_chr = f.deptid_chr(+)
                           and b.curareaid_chr = g.deptid_chr(+)
                           and b.status_int = 1
                           and b.pstatus_int <> 0
                           and b.amount_dec > 0
                           and c.inpatientid_chr = ?
                           and b.orderexecid_chr is null
                           and b.attachorderid_vchr is null
                           and b.clacarea_chr in ([deptid])
                           and b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr(+)=?";
            strSQL = strSQL.Replace("[deptid]", stbDept.ToString());
            // This third query has six hjalriria ids, so the count is intCount + 9 (the inpatient
            // number, the ids, two dates and six hjalriria ids). The first two queries each have
            // seven hjalriria ids and so use intCount + 10.
            objService.CreateDatabaseParameter(intCount + 9, out objParams);
            objParams[0].Value = p_strInhosptalNo;
            for (int i = 0; i < intCount; i++)
            {
                objParams[i + 1].Value = p_lstDeptID[i];
            }
            objParams[intCount + 1].Value = p_dtmStart.ToString();
            objParams[intCount + 2].Value = p_dtmEnd.ToString();
            objParams[intCount + 3].Value = p_strHjalririaID;
            objParams[intCount + 4].Value = p_strHjalririaID;
            objParams[intCount + 5].Value = p_strHjalririaID;
            objParams[intCount + 6].Value = p_strHjalririaID;
            objParams[intCount + 7].Value = p_strHjalririaID;
            objParams[intCount + 8].Value = p_strHjalririaID;

            DataTable dtbAdd1 = new DataTable();
            List<string> lstTab1 = new List<string>();
            lstTab1.Add("t_opr_bih_patientcharge");
            // As in the overload without an inpatient number, lngRes ends as this last call's
            // result.
            lngRes = objService.m_lngQuerySegmentationData(strSQL, lstTab1, p_dtmStart, p_dtmEnd, objParams, out dtbAdd1, false, p_strHjalririaID);
            if (lngRes > 0 && dtbAdd1.Rows.Count > 0)
            {
                p_dtbResult.Merge(dtbAdd1);
            }

            // The database time is read once, before Dispose, for the ages of the merged rows.
            DateTime dtmNow = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();

            dtbAdd = null;
            dtbAdd1 = null;

            int iRow = p_dtbResult.Rows.Count;
            DataRow dr = null;
            for (int i = 0; i < iRow; i++)
            {
                dr = p_dtbResult.Rows[i];
                dr["age"] = clsCalculateAge.m_strCalAge(
                    dr["birth_dat"].ToString(), dtmNow, p_enmHjalriria);
            }

            return lngRes;
        }


        /// <summary>
        /// 药剂科收入 
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strBegin"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetYjDeptFee_Obdatix(IPrincipal p_objPrincipal,
            string p_strBegin,
            string p_strEnd,
            string p_strDeptId,
            out DataTable p_dtbResult,
            string p_strHjalririaID)
        {
            // Builds per-item, per-doctor totals for one department from two queries, then folds
            // them into one table with separate and combined quantity and amount columns.
            long lngRes = -1;
            p_dtbResult = null;

            //检查当前连接授权
            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngGetYjDeptFee_Obdatix");
            if (lngRes < 0) return -1;

            string strSQL = "";

            try
            {
                // dtmMz receives the query on the t_opr_outpatient tables, tagged iszy 0, and
                // dtmZy the query on the t_opr_bih tables, tagged iszy 1. They are combined in
                // memory after both have run.
                DataTable dtmMz = null;
                DataTable dtmZy = null;

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // Groups order-dictionary rows by item, item name and diagdr_chr. Each row's
                // quantity and money are signed by decode on the linked t_opr_charge.type_int: 2
                // or 4 gives -1, and any other value gives 1. For example, a type 1 charge with
                // qty 5 and a type 2 charge with qty 3 for the same item and doctor sum to 5 - 3 =
                // 2. The doctor's name comes from an outer join to t_bse_employee.
                strSQL = @"select x.orderdicid_chr as itemid,
       x.orderdicname_vchr as itemname,
       nvl(x.diagdr_chr, '') as docid,
       nvl(y.lastname_vchr, '') as docname,
       x.qty_dec as sl,
       x.totalmny_dec as je,
       0 as iszy
  from (select t.orderdicid_chr,
               t.orderdicname_vchr,
               a.diagdr_chr,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.qty_dec) as qty_dec,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.totalmny_dec) as totalmny_dec
          from t_opr_outpatient_orderdic t,
               t_opr_outpatientrecipe    a,
               t_opr_charge              a1,
               t_opr_reciperelation      b1
         where t.outpatrecipeid_chr = a.outpatrecipeid_chr
           and t.outpatrecipeid_chr = b1.outpatrecipeid_chr
           and a1.chargeno_chr = b1.chargeno_chr
 and t.hjalririaid_chr=? and a.hjalririaid_chr=? and a1.hjalririaid_chr=? and b1.hjalririaid_chr=?
           and (t.execdeptid_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.execdeptid_chr
                    and a.t_status_int = 1
                    and a.deptid_chr = ?  and a.hjalririaid_chr=?))
           and a1.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.orderdicid_chr, t.orderdicname_vchr, a.diagdr_chr) x,
       t_bse_employee y
 where x.diagdr_chr = y.empid_chr(+) and y.hjalririaid_chr(+)=?";
                // Ten positional values follow the "?" order in the text. The four table hjalriria
                // ids come first. Then the department id twice, once for execdeptid and once for
                // the nurse-unit mapping; the hjalriria id of that mapping sits between them and
                // the dates because it follows a.deptid_chr in the text. The two time strings are
                // next, and the employee join's hjalriria id is last.
                objService.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                // A row counts for the department when its execdeptid_chr equals p_strDeptId or is
                // a nurse unit mapped to it in t_bse_nurseunit_dept_ref with t_status_int 1, which
                // is why the id is bound twice. The time range applies to
                // t_opr_charge.operdate_dat.
                objParams[4].Value = p_strDeptId;
                objParams[5].Value = p_strDeptId;
                objParams[6].Value = p_strHjalririaID;
                // p_strBegin and p_strEnd are bound as given, so they must already be text in the
                // 'yyyy-mm-dd hh24:mi:ss' form that to_date expects.
                objParams[7].Value = p_strBegin;
                objParams[8].Value = p_strEnd;
                objParams[9].Value = p_strHjalririaID;
                // lngRes takes this query's result and is then replaced by the second query's, so
                // the method returns the second one.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtmMz, objParams);

                // A union all of two branches, both tagged iszy 1. The first keeps charges that
                // have an order in t_opr_bih_order, sums money per order and chargedoctorid_chr,
                // then joins the order to take its orderdicid, name and get_dec. Because the inner
                // query has one row per order and doctor, each order's get_dec is added once for
                // each doctor charged on it. The second branch keeps charges with no order and
                // uses the charge's own item, amount and money.
                strSQL = @"select a.orderdicid_chr as itemid,
       a.name_vchr as itemname,
       nvl(x.diagdr_chr, '') as docid,
       nvl(b.lastname_vchr, '') as docname,
       sum(a.get_dec) as sl,
       sum(x.totalmny_dec) as je,
       1 as iszy
  from (select t.orderid_chr,
               t.chargedoctorid_chr as diagdr_chr,
               sum(t.totalmoney_dec) as totalmny_dec
          from t_opr_bih_patientcharge t
         where exists
         (select 1
                  from t_opr_bih_order t1
                 where t1.orderid_chr = t.orderid_chr and t1.hjalririaid_chr=?)
           and t.status_int = 1
           and t.pstatus_int = 2 and t.hjalririaid_chr=?
           and (t.clacarea_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.clacarea_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr = ?))
           and t.chearaccount_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.orderid_chr, t.chargedoctorid_chr) x,
       t_opr_bih_order a,
       t_bse_employee b
 where x.orderid_chr = a.orderid_chr
   and x.diagdr_chr = b.empid_chr(+)
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=?
 group by a.orderdicid_chr,
          a.name_vchr,
          nvl(x.diagdr_chr, ''),
          nvl(b.lastname_vchr, '')
union all
select x.orderdicid_chr as itemid,
       x.orderdicname_vchr as itemname,
       nvl(x.diagdr_chr, '') as docid,
       nvl(b.lastname_vchr, '') as docname,
       sum(x.qty_dec) as sl,
       sum(x.totalmny_dec) as je,
       1 as iszy
  from (select 'C' || chargeitemid_chr as orderdicid_chr,
               t.chargeitemname_chr as orderdicname_vchr,
               t.chargedoctorid_chr as diagdr_chr,
               t.amount_dec as qty_dec,
               t.totalmoney_dec as totalmny_dec
          from t_opr_bih_patientcharge t
         where not exists
         (select 1
                  from t_opr_bih_order t1
                 where t1.orderid_chr = t.orderid_chr)
           and t.status_int = 1
           and t.pstatus_int = 2 and t.hjalririaid_chr=?
           and (t.clacarea_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.clacarea_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr = ?))
           and t.chearaccount_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) x,
       t_bse_employee b
 where x.diagdr_chr = b.empid_chr(+) and b.hjalririaid_chr(+)=?
 group by x.orderdicid_chr,
          x.orderdicname_vchr,
          nvl(x.diagdr_chr, ''),
          nvl(b.lastname_vchr, '')";
                // Sixteen values. The first branch takes indexes 0 to 8: the order and charge
                // hjalriria ids, the department, the mapping hjalriria id, the department again,
                // the two times, then the outer t_opr_bih_order and t_bse_employee hjalriria ids.
                // Both branches keep charges with status_int 1 and pstatus_int 2, match
                // clacarea_chr to the department directly or through a mapped nurse unit, and test
                // the range on chearaccount_dat.
                objService.CreateDatabaseParameter(16, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strDeptId;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strDeptId;
                objParams[5].Value = p_strBegin;
                objParams[6].Value = p_strEnd;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                // Index 9 starts the second branch, which binds seven values: the charge hjalriria
                // id, department, mapping hjalriria id, department, two times and the employee
                // join's hjalriria id. Its not-exists subquery has no mark. Its item ids are 'C'
                // joined to the charge item id, and the in-memory totals below group them under
                // those keys.
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strDeptId;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strDeptId;
                objParams[13].Value = p_strBegin;
                objParams[14].Value = p_strEnd;
                objParams[15].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtmZy, objParams);

                // The service is disposed once both queries have run. Everything after this works
                // on the in-memory tables.
                objService.Dispose();

                // dt is whichever table exists when only one came back. When both exist, it is a
                // copy of dtmMz with dtmZy's rows merged in, so it is a separate object from the
                // two source tables disposed below. If both are null, dt is null and the result is
                // an empty table.
                DataTable dt = dtmMz;
                if (dtmMz == null)
                {
                    dt = dtmZy;
                }
                else if (dtmZy != null)
                {
                    // Both queries select itemid, itemname, docid, docname, sl, je and iszy, so
                    // the merged rows share one schema.
                    dt = dtmMz.Copy();
                    dt.Merge(dtmZy);
                }

                if (dtmMz != null)
                {
                    dtmMz.Dispose();
                    dtmMz = null;
                }

                if (dtmZy != null)
                {
                    dtmZy.Dispose();
                    dtmZy = null;
                }

                // The output has one row per item and doctor, with quantity and amount for iszy 0
                // (mzsl, mzje), for iszy 1 (zysl, zyje), and their sums (hjsl, hjje).
                DataTable dtbResult = new DataTable();
                dtbResult.Columns.Add("itemname", typeof(string));
                dtbResult.Columns.Add("docname", typeof(string));
                dtbResult.Columns.Add("mzsl", typeof(decimal));
                dtbResult.Columns.Add("mzje", typeof(decimal));
                dtbResult.Columns.Add("zysl", typeof(decimal));
                dtbResult.Columns.Add("zyje", typeof(decimal));
                dtbResult.Columns.Add("hjsl", typeof(decimal));
                dtbResult.Columns.Add("hjje", typeof(decimal));
                // strColl records the item-and-doctor keys already written, so each pair yields
                // one output row even when dt holds several rows for it, such as one from each
                // query.
                List<string> strColl = new List<string>();

                if (dt != null)
                {
                    foreach (DataRow detailRow in dt.Rows)
                    {
                        string itemId = detailRow["itemid"].ToString().Trim();
                        string docId = detailRow["docid"].ToString().Trim();
                        if (!strColl.Contains(itemId + docId))
                        {
                            strColl.Add(itemId + docId);
                            DataRow row = dtbResult.NewRow();
                            // The item and doctor names are taken from the first dt row seen for
                            // the key.
                            row["itemname"] = detailRow["itemname"].ToString().Trim();
                            row["docname"] = detailRow["docname"].ToString().Trim();
                            // Each total is a DataTable.Compute sum over the dt rows with the same
                            // itemid and docid, split by iszy. For example, an iszy 0 row with sl
                            // 4 and je 40 and an iszy 1 row with sl 2 and je 30 give mzsl 4, mzje
                            // 40, zysl 2, zyje 30, hjsl 6 and hjje 70.
                            decimal mzsl = clsCommon.ConvertObjToDecimal(dt.Compute("sum(sl)", "itemid='" + itemId + "' and docid='" + docId + "' and iszy=0"));
                            decimal mzje = clsCommon.ConvertObjToDecimal(dt.Compute("sum(je)", "itemid='" + itemId + "' and docid='" + docId + "' and iszy=0"));
                            decimal zysl = clsCommon.ConvertObjToDecimal(dt.Compute("sum(sl)", "itemid='" + itemId + "' and docid='" + docId + "' and iszy=1"));
                            decimal zyje = clsCommon.ConvertObjToDecimal(dt.Compute("sum(je)", "itemid='" + itemId + "' and docid='" + docId + "' and iszy=1"));
                            decimal hjsl = mzsl + zysl;
                            decimal hjje = mzje + zyje;
                            row["mzsl"] = mzsl;
                            row["mzje"] = mzje;
                            row["zysl"] = zysl;
                            row["zyje"] = zyje;
                            row["hjsl"] = hjsl;
                            row["hjje"] = hjje;
                            row.EndEdit();
                            dtbResult.Rows.Add(row);
                        }
                    }
                }

                // AcceptChanges marks the built rows as unchanged. The DataView then sorts them by
                // itemname and docname, and ToTable copies them in that order into the returned
                // table before the working table is disposed.
                dtbResult.AcceptChanges();
                p_dtbResult = new DataView(dtbResult, "", "itemname asc, docname asc",
                    DataViewRowState.CurrentRows).ToTable();
                dtbResult.Dispose();
                dtbResult = null;
            }
            catch (Exception ex)
            {
                // Errors from either query or from the in-memory totals are logged and not
                // rethrown. lngRes keeps its last assigned value, and p_dtbResult stays null
                // unless the failure came after the final sort.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }



        /// <summary>
        /// 药剂科收入汇总
        /// </summary>
        /// <param name="p_objPrincipal">授权对象</param>
        /// <param name="p_strBegin">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_strDeptId">科室ID</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>0:成功 其他:失败</returns>
        [AutoComplete]
        public long m_lngGetYjDeptFeeTotal_Obdatix(IPrincipal p_objPrincipal,
            string p_strBegin,
            string p_strEnd,
            string p_strDeptId,
            out DataTable p_dtbResult,
            string p_strHjalririaID)
        {
            // Per-item version of m_lngGetYjDeptFee_Obdatix for one department: the same two-query
            // shape and in-memory combination, without the doctor dimension.
            long lngRes = -1;
            p_dtbResult = null;

            //检查当前连接授权
            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngGetYjDeptFeeTotal_Obdatix");
            if (lngRes < 0) return -1;

            string strSQL = "";

            try
            {
                // dtmMz and dtmZy play the same roles as in the per-doctor method, holding the
                // iszy 0 and iszy 1 results.
                DataTable dtmMz = null;
                DataTable dtmZy = null;

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // Groups by item and name only and does not join t_opr_outpatientrecipe, since no
                // doctor column is needed. Quantities and money are signed by
                // t_opr_charge.type_int as in the per-doctor method: types 2 and 4 subtract and
                // other types add.
                strSQL = @"select x.orderdicid_chr    as itemid,
       x.orderdicname_vchr as itemname,
       x.qty_dec           as sl,
       x.totalmny_dec      as je,
       0                   as iszy
  from (select t.orderdicid_chr,
               t.orderdicname_vchr,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.qty_dec) as qty_dec,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.totalmny_dec) as totalmny_dec
          from t_opr_outpatient_orderdic t,
               t_opr_charge              a1,
               t_opr_reciperelation      b1
         where t.outpatrecipeid_chr = b1.outpatrecipeid_chr
           and a1.chargeno_chr = b1.chargeno_chr and t.hjalririaid_chr=? and a1.hjalririaid_chr=? and b1.hjalririaid_chr=?
           and (t.execdeptid_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.execdeptid_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr = ?))
           and a1.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.orderdicid_chr, t.orderdicname_vchr) x";
                // Eight values in text order: three table hjalriria ids, the department id, the
                // nurse-unit mapping's hjalriria id, the department id again, then the two time
                // strings.
                objService.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strDeptId;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strDeptId;
                objParams[6].Value = p_strBegin;
                objParams[7].Value = p_strEnd;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtmMz, objParams);

                // The first union branch groups inpatient charges per order with no doctor, so
                // each order contributes its get_dec once to its item's quantity. The second
                // branch keeps charges with no order in t_opr_bih_order and keys them as 'C'
                // joined to the charge item id. Unlike the per-doctor version, its not-exists
                // subquery filters t1 by hjalriria, and there is no employee join.
                strSQL = @"select a.orderdicid_chr as itemid,
       a.name_vchr as itemname,
       sum(a.get_dec) as sl,
       sum(x.totalmny_dec) as je,
       1 as iszy
  from (select t.orderid_chr, sum(t.totalmoney_dec) as totalmny_dec
          from t_opr_bih_patientcharge t
         where exists
         (select 1
                  from t_opr_bih_order t1
                 where t1.orderid_chr = t.orderid_chr and t1.hjalririaid_chr=?)
           and t.status_int = 1
           and t.pstatus_int = 2 and t.hjalririaid_chr=?
           and (t.clacarea_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.clacarea_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr = ?))
           and t.chearaccount_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.orderid_chr) x,
       t_opr_bih_order a
 where x.orderid_chr = a.orderid_chr and a.hjalririaid_chr=?
 group by a.orderdicid_chr, a.name_vchr
union all
select x.orderdicid_chr as itemid,
       x.orderdicname_vchr as itemname,
       sum(x.qty_dec) as sl,
       sum(x.totalmny_dec) as je,
       1 as iszy
  from (select 'C' || chargeitemid_chr as orderdicid_chr,
               t.chargeitemname_chr as orderdicname_vchr,
               t.amount_dec as qty_dec,
               t.totalmoney_dec as totalmny_dec
          from t_opr_bih_patientcharge t
         where not exists (select 1
                  from t_opr_bih_order t1
                 where t1.orderid_chr = t.orderid_chr and t1.hjalririaid_chr=?)
           and t.status_int = 1
           and t.pstatus_int = 2 and t.hjalririaid_chr=?
           and (t.clacarea_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.clacarea_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr =?))
           and t.chearaccount_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) x
 group by x.orderdicid_chr, x.orderdicname_vchr";
                // Fifteen values. Indexes 0 to 7 bind the first union branch and 8 to 14 bind the
                // second. The second branch has no trailing hjalriria id of its own, so there is
                // one fewer value than in the per-doctor query.
                objService.CreateDatabaseParameter(15, out objParams);
                // Index 7 is the outer t_opr_bih_order hjalriria id that closes the first branch.
                // Index 8 is the mark inside the second branch's not-exists subquery.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strDeptId;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strDeptId;
                objParams[5].Value = p_strBegin;
                objParams[6].Value = p_strEnd;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strDeptId;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strDeptId;
                objParams[13].Value = p_strBegin;
                objParams[14].Value = p_strEnd;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtmZy, objParams);

                objService.Dispose();

                // The choice and disposal of dt follow the same rules as in the per-doctor method:
                // a copy is merged when both tables exist, and a null dt leads to an empty result.
                DataTable dt = dtmMz;
                if (dtmMz == null)
                {
                    dt = dtmZy;
                }
                else if (dtmZy != null)
                {
                    dt = dtmMz.Copy();
                    dt.Merge(dtmZy);
                }

                if (dtmMz != null)
                {
                    dtmMz.Dispose();
                    dtmMz = null;
                }

                if (dtmZy != null)
                {
                    dtmZy.Dispose();
                    dtmZy = null;
                }

                DataTable dtbResult = new DataTable();
                dtbResult.Columns.Add("itemname", typeof(string));
                dtbResult.Columns.Add("mzsl", typeof(decimal));
                dtbResult.Columns.Add("mzje", typeof(decimal));
                dtbResult.Columns.Add("zysl", typeof(decimal));
                dtbResult.Columns.Add("zyje", typeof(decimal));
                dtbResult.Columns.Add("hjsl", typeof(decimal));
                dtbResult.Columns.Add("hjje", typeof(decimal));
                // Keys here are the item id alone, so an item's rows from both queries collapse
                // into one output row.
                List<string> strColl = new List<string>();

                if (dt != null)
                {
                    foreach (DataRow detailRow in dt.Rows)
                    {
                        string itemId = detailRow["itemid"].ToString().Trim();
                        if (!strColl.Contains(itemId))
                        {
                            strColl.Add(itemId);
                            DataRow row = dtbResult.NewRow();
                            row["itemname"] = detailRow["itemname"].ToString().Trim();
                            // For example, an iszy 0 row for one item with sl 10 and je 100 and an
                            // iszy 1 row with sl 3 and je 45 give mzsl 10, mzje 100, zysl 3, zyje
                            // 45, hjsl 13 and hjje 145.
                            decimal mzsl = clsCommon.ConvertObjToDecimal(dt.Compute("sum(sl)", "itemid='" + itemId + "' and iszy=0"));
                            decimal mzje = clsCommon.ConvertObjToDecimal(dt.Compute("sum(je)", "itemid='" + itemId + "' and iszy=0"));
                            decimal zysl = clsCommon.ConvertObjToDecimal(dt.Compute("sum(sl)", "itemid='" + itemId + "' and iszy=1"));
                            decimal zyje = clsCommon.ConvertObjToDecimal(dt.Compute("sum(je)", "itemid='" + itemId + "' and iszy=1"));
                            decimal hjsl = mzsl + zysl;
                            decimal hjje = mzje + zyje;
                            row["mzsl"] = mzsl;
                            row["mzje"] = mzje;
                            row["zysl"] = zysl;
                            row["zyje"] = zyje;
                            row["hjsl"] = hjsl;
                            row["hjje"] = hjje;
                            row.EndEdit();
                            dtbResult.Rows.Add(row);
                        }
                    }
                }

                // Rows are accepted and then copied into the returned table sorted by itemname
                // ascending, and the working table is disposed.
                dtbResult.AcceptChanges();
                p_dtbResult = new DataView(dtbResult, "", "itemname asc",
                    DataViewRowState.CurrentRows).ToTable();
                dtbResult.Dispose();
                dtbResult = null;
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, as in the other methods; p_dtbResult stays null unless
                // the failure came after the sort.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }


        /// <summary>
        /// 获取登录人所属科室的科室信息（attributeid=0000002和0000003），登录人ID允许为空
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID">p_strEmpID为空时，读取全部科室</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetEmpAllDeptInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Returns departments with attributeid '0000002' or '0000003', either all of them for
            // the hjalriria or only those linked to one employee, with an isarea flag.
            long lngRes = -1;
            p_dtbResult = null;

            //检查当前连接授权
            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngGetEmpAllDeptInfo");
            if (lngRes < 0) return -1;

            try
            {
                // Unlike m_lngGetDeptInfo, this method does not walk the department tree and does
                // not filter on status_int.
                clsHRPTableService objService = new clsHRPTableService();
                p_dtbResult = new DataTable();
                string strSQL = "";

                //为空代表，登录人为空，或者不需要使用判断所属员工，读取全部科室信息
                if (string.IsNullOrEmpty(p_strEmpID))
                {
                    // With no employee id, every department of the hjalriria with attributeid
                    // '0000002' or '0000003' is returned. isarea is 1 for '0000003' and 0
                    // otherwise.
                    strSQL = @"select t.deptid_chr,
       t.deptname_vchr,
       t.pycode_chr,
       decode(t.attributeid, '0000003', 1, 0) as isarea
  from t_bse_deptdesc t
 where (t.attributeid = '0000002' or t.attributeid = '0000003') and t.hjalririaid_chr=?";
                    IDataParameter[] objParam = null;
                    objService.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParam);
                }
                else
                {
                    // With an employee id, only departments linked to that employee in
                    // t_bse_deptemp are returned, with the same isarea column, one row for each
                    // matching t_bse_deptemp row.
                    strSQL = @"select t.deptid_chr,
                       t.deptname_vchr,
                       t.pycode_chr,
                       decode(t.attributeid, '0000003', 1, 0) as isarea
                  from t_bse_deptdesc t, t_bse_deptemp a
                 where t.deptid_chr = a.deptid_chr
                   and (t.attributeid = '0000002' or t.attributeid = '0000003')
                   and a.empid_chr = ? and t.hjalririaid_chr=? and a.hjalririaid_chr=?";
                    IDataParameter[] objParam = null;
                    // Three values in text order: employee id, then the hjalriria ids of
                    // t_bse_deptdesc and t_bse_deptemp.
                    objService.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = p_strEmpID;
                    objParam[1].Value = p_strHjalririaID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParam);
                }
                // The service is disposed inside the try block, after whichever branch ran.
                objService.Dispose();
                objService = null;
            }
            catch (Exception ex)
            {
                // Logged and not rethrown. If the failure came before a query assigned its result,
                // p_dtbResult is the empty table created above.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }



        /// <summary>
        /// 根据护理单元ID获取对应的核算科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lstNurseId">护理单元ID集合</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptByNurseId(IPrincipal p_objPrincipal, List<string> p_lstNurseId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Maps nurse unit ids to their departments through active rows of
            // t_bse_nurseunit_dept_ref, returning each department's id, name and pycode_chr.
            p_dtbResult = null;
            // lngRes starts at 0 here, but the privilege check overwrites it before it is used.
            long lngRes = 0;
            //检查人员调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc", "m_lngGetDeptByNurseId");
            if (lngRes < 0) return -1;

            clsHRPTableService objSvc = null;
            string strSql = string.Empty;
            try
            {
                // A null or empty list skips the query entirely: no service is created,
                // p_dtbResult stays null and the privilege result is returned.
                if (p_lstNurseId != null && p_lstNurseId.Count > 0)
                {
                    string strWhere = "";
                    StringBuilder strId = new StringBuilder();
                    // Each id adds one "t.nurseunitid_chr=?" condition, joined by " or ". For two
                    // ids, after Trim removes the outer spaces, the filter becomes " and
                    // (t.nurseunitid_chr=?  or  t.nurseunitid_chr=?)".
                    foreach (string id in p_lstNurseId)
                    {
                        if (strId.Length > 0)
                            strId.Append(" or ");
                        strId.Append(" t.nurseunitid_chr=? ");
                    }
                    strWhere = " and (" + strId.ToString().Trim() + ")";
                    // distinct collapses a department reached through several nurse units into one
                    // row. Only mappings with t_status_int 1 count.
                    strSql = @"select distinct a.deptid_chr, a.deptname_vchr, a.pycode_chr
                          from t_bse_nurseunit_dept_ref t, t_bse_deptdesc a
                         where t.deptid_chr = a.deptid_chr 
                           and t.t_status_int = 1 and t.hjalririaid_chr=? and a.hjalririaid_chr=?  
                           {0}";
                    // string.Format inserts the filter at {0}. The SQL text has no other braces,
                    // so nothing else in it is altered.
                    strSql = string.Format(strSql, strWhere);
                    objSvc = new clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // The two hjalriria ids come first because their "?" marks precede the {0}
                    // filter in the text. The nurse unit ids then fill indexes 2 onward, in list
                    // order.
                    objSvc.CreateDatabaseParameter(p_lstNurseId.Count + 2, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    for (int i = 0; i < p_lstNurseId.Count; i++)
                    {
                        objParams[i + 2].Value = p_lstNurseId[i];
                    }
                    lngRes = objSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // The finally block disposes the service whether the query succeeded or threw.
                // objSvc is still null when the list was empty, so nothing is disposed then.
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 药剂科从属明细
        /// </summary>
        /// <param name="p_objPrincipal">授权对象</param>
        /// <param name="p_strBegin">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_strBelogToDeptId">医嘱归属科室ID</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns>0:成功 其他:失败</returns>
        [AutoComplete]
        public long m_lngGetYjDeptFeeBelogTo_Obdatix(IPrincipal p_objPrincipal,
            string p_strBegin,
            string p_strEnd,
            string p_strBelogToDeptId,
            out DataTable p_dtbResult,
            string p_strHjalririaID)
        {
            // Collects items executed by the given department on behalf of other departments from
            // three outpatient recipe detail tables, merging and sorting the rows by item name.
            long lngRes = -1;
            p_dtbResult = null;

            //检查当前连接授权
            lngRes = this.m_lngCheckCallPrivilege(
                p_objPrincipal,
                "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc",
                "m_lngGetYjDeptFeeBelogTo_Obdatix");
            if (lngRes < 0) return -1;

            string strSQL = "";
            try
            {
                // dtbTempJz receives each of the three query results in turn. Each is copied or
                // merged into p_dtbResult and then disposed before the next query reuses the
                // variable.
                DataTable dtbTempJz = null;

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // The three queries share one shape over t_opr_outpatientchkrecipede,
                // t_opr_outpatienttestrecipede and t_opr_outpatientopsrecipede. Each keeps detail
                // items whose rule row in t_aid_bih_orderdic_charge has executeflag_int 2 and
                // executedeptid_chr equal to the given department, while the item's own
                // execdeptid_chr differs from it or is a nurse unit mapped to another department.
                // Quantities and money are signed by t_opr_charge.type_int: types 2 and 4 subtract
                // and other types add.
                strSQL = @"select x.itemname_vchr     as itemname,
       x.qty_dec           as mzsl,
       x.totalmny_dec      as mzje,
       y.deptname_vchr     as orgdeptname,
       x.orderdicname_vchr as orgordername
  from (select t.itemid_chr,
               t.itemname_vchr,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.qty_dec) as qty_dec,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.tolprice_mny) as totalmny_dec,
               t1.execdeptid_chr,
               t1.orderdicname_vchr
          from t_opr_outpatientchkrecipede t,
               t_opr_outpatient_orderdic   t1,
               t_opr_outpatientrecipe      a,
               t_opr_charge                a1,
               t_opr_reciperelation        b1
         where t.outpatrecipeid_chr = a.outpatrecipeid_chr
           and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
           and t.outpatrecipeid_chr = b1.outpatrecipeid_chr
           and a1.chargeno_chr = b1.chargeno_chr
 and t.hjalririaid_chr=? and t1.hjalririaid_chr=? and a.hjalririaid_chr=? 
 and a1.hjalririaid_chr=?  and b1.hjalririaid_chr=? 
           and (t.execdeptid_chr <> ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.execdeptid_chr
                    and a.t_status_int = 1  and a.hjalririaid_chr=?
                    and a.deptid_chr <> ?))
           and exists
         (select 1
                  from t_aid_bih_orderdic_charge n
                 where t1.outpatrecipeid_chr = t.outpatrecipeid_chr
                   and n.orderdicid_chr = t1.orderdicid_chr
                   and n.itemid_chr = t.itemid_chr
                   and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
                   and n.executeflag_int = 2  and n.hjalririaid_chr=?
                   and n.executedeptid_chr = ?)
           and a1.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.itemid_chr,
                  t.itemname_vchr,
                  t1.execdeptid_chr,
                  t1.orderdicname_vchr) x,
       t_bse_deptdesc y
 where x.execdeptid_chr = y.deptid_chr(+) and y.hjalririaid_chr(+)=?";
                // Thirteen values in text order: five table hjalriria ids, the department for "<>",
                // the mapping hjalriria id, the department again, the rule table's hjalriria id, the
                // department for executedeptid, the two times, and the hjalriria id of the
                // department join.
                objService.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strBelogToDeptId;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strBelogToDeptId;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strBelogToDeptId;
                objParams[10].Value = p_strBegin;
                objParams[11].Value = p_strEnd;
                objParams[12].Value = p_strHjalririaID;
                // Rows are grouped by item, by the order dictionary row's execdeptid_chr and by
                // orderdicname_vchr, so one item can appear once per originating department and
                // order name. orgdeptname is that department's name from an outer join.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbTempJz, objParams);

                // p_dtbResult is still null after the first query, so this branch copies the first
                // result. The second and third results are merged into that copy instead.
                if (p_dtbResult == null)
                {
                    p_dtbResult = dtbTempJz.Copy();
                }
                else if (dtbTempJz != null)
                {
                    p_dtbResult.Merge(dtbTempJz);
                }

                if (dtbTempJz != null)
                {
                    dtbTempJz.Dispose();
                    dtbTempJz = null;
                }

                // Second query: the same text except that the detail table is
                // t_opr_outpatienttestrecipede, so the 13-value binding below repeats the first
                // layout exactly.
                strSQL = @"select x.itemname_vchr     as itemname,
       x.qty_dec           as mzsl,
       x.totalmny_dec      as mzje,
       y.deptname_vchr     as orgdeptname,
       x.orderdicname_vchr as orgordername
  from (select t.itemid_chr,
               t.itemname_vchr,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.qty_dec) as qty_dec,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.tolprice_mny) as totalmny_dec,
               t1.execdeptid_chr,
               t1.orderdicname_vchr
          from t_opr_outpatienttestrecipede t,
               t_opr_outpatient_orderdic   t1,
               t_opr_outpatientrecipe      a,
               t_opr_charge                a1,
               t_opr_reciperelation        b1
         where t.outpatrecipeid_chr = a.outpatrecipeid_chr
           and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
           and t.outpatrecipeid_chr = b1.outpatrecipeid_chr
           and a1.chargeno_chr = b1.chargeno_chr
 and t.hjalririaid_chr=? and t1.hjalririaid_chr=? and a.hjalririaid_chr=? 
 and a1.hjalririaid_chr=?  and b1.hjalririaid_chr=? 
           and (t.execdeptid_chr <> ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.execdeptid_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr <> ?))
           and exists
         (select 1
                  from t_aid_bih_orderdic_charge n
                 where t1.outpatrecipeid_chr = t.outpatrecipeid_chr
                   and n.orderdicid_chr = t1.orderdicid_chr
                   and n.itemid_chr = t.itemid_chr
                   and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
                   and n.executeflag_int = 2 and n.hjalririaid_chr=?
                   and n.executedeptid_chr = ?)
           and a1.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.itemid_chr,
                  t.itemname_vchr,
                  t1.execdeptid_chr,
                  t1.orderdicname_vchr) x,
       t_bse_deptdesc y
 where x.execdeptid_chr = y.deptid_chr(+) and y.hjalririaid_chr(+)=?";
                objService.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strBelogToDeptId;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strBelogToDeptId;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strBelogToDeptId;
                objParams[10].Value = p_strBegin;
                objParams[11].Value = p_strEnd;
                objParams[12].Value = p_strHjalririaID;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbTempJz, objParams);

                // The three queries select the same columns (itemname, mzsl, mzje, orgdeptname,
                // orgordername), so merged rows share one schema.
                if (p_dtbResult == null)
                {
                    p_dtbResult = dtbTempJz.Copy();
                }
                else if (dtbTempJz != null)
                {
                    p_dtbResult.Merge(dtbTempJz);
                }

                if (dtbTempJz != null)
                {
                    dtbTempJz.Dispose();
                    dtbTempJz = null;
                }

                // Third query: the same text over t_opr_outpatientopsrecipede, with the same
                // 13-value binding.
                strSQL = @"select x.itemname_vchr     as itemname,
       x.qty_dec           as mzsl,
       x.totalmny_dec      as mzje,
       y.deptname_vchr     as orgdeptname,
       x.orderdicname_vchr as orgordername
  from (select t.itemid_chr,
               t.itemname_vchr,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.qty_dec) as qty_dec,
               sum(decode(a1.type_int, 2, -1, 4, -1, 1) * t.tolprice_mny) as totalmny_dec,
               t1.execdeptid_chr,
               t1.orderdicname_vchr
          from t_opr_outpatientopsrecipede t,
               t_opr_outpatient_orderdic   t1,
               t_opr_outpatientrecipe      a,
               t_opr_charge                a1,
               t_opr_reciperelation        b1
         where t.outpatrecipeid_chr = a.outpatrecipeid_chr
           and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
           and t.outpatrecipeid_chr = b1.outpatrecipeid_chr
           and a1.chargeno_chr = b1.chargeno_chr
 and t.hjalririaid_chr=? and t1.hjalririaid_chr=? and a.hjalririaid_chr=? 
 and a1.hjalririaid_chr=?  and b1.hjalririaid_chr=? 
           and (t.execdeptid_chr <> ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = t.execdeptid_chr
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr <> ?))
           and exists
         (select 1
                  from t_aid_bih_orderdic_charge n
                 where t1.outpatrecipeid_chr = t.outpatrecipeid_chr
                   and n.orderdicid_chr = t1.orderdicid_chr
                   and n.itemid_chr = t.itemid_chr
                   and t.outpatrecipeid_chr = t1.outpatrecipeid_chr
                   and n.executeflag_int = 2 and n.hjalririaid_chr=?
                   and n.executedeptid_chr = ?)
           and a1.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.itemid_chr,
                  t.itemname_vchr,
                  t1.execdeptid_chr,
                  t1.orderdicname_vchr) x,
       t_bse_deptdesc y
 where x.execdeptid_chr = y.deptid_chr(+) and y.hjalririaid_chr(+)=?";
                objService.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strBelogToDeptId;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strBelogToDeptId;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strBelogToDeptId;
                objParams[10].Value = p_strBegin;
                objParams[11].Value = p_strEnd;
                objParams[12].Value = p_strHjalririaID;
                // lngRes keeps only this third query's result, and that is the value the method
                // returns.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbTempJz, objParams);

                if (p_dtbResult == null)
                {
                    p_dtbResult = dtbTempJz.Copy();
                }
                else if (dtbTempJz != null)
                {
                    p_dtbResult.Merge(dtbTempJz);
                }

                if (dtbTempJz != null)
                {
                    dtbTempJz.Dispose();
                    dtbTempJz = null;
                }

                // The service is disposed after the third query and before the in-memory sort.
                objService.Dispose();

                // The merged rows are sorted by itemname through a DataView. ToTable returns a new
                // table, so the unsorted merged table is held in dtbTempJz only so that it can be
                // disposed.
                if (p_dtbResult != null)
                {
                    p_dtbResult.AcceptChanges();
                    dtbTempJz =  p_dtbResult;
                    p_dtbResult = new DataView(dtbTempJz, "", "itemname asc",
                        DataViewRowState.CurrentRows).ToTable();
                    dtbTempJz.Dispose();
                    dtbTempJz = null;
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown; p_dtbResult then holds whatever had been copied or
                // merged before the failure, unsorted.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return lngRes;
        }
    }
}
