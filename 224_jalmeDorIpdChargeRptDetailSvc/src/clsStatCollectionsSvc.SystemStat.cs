/*
 * Builds and runs Oracle statistics queries for outpatient registrations, charge items,
 * prescription-slip printing and report date ranges, and returns each result as a DataTable or
 * string. Each public method first calls m_lngCheckCallPrivilege and returns -1 if the result is
 * negative. It then doubles quotes in the hjalriria id, assembles SQL from optional filter
 * fragments, creates positional parameters through clsHRPTableService and runs the query.
 * Parameters are bound by position, so values must be filled in the same order as their "?"
 * placeholders appear in the final text. Exceptions are logged through clsLogText, and the method
 * returns whatever code v_lngRes last held.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 系统统计
    /// </summary>
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取就诊人次数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDateBegin"></param>
        /// <param name="p_strDateEnd"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRegisterStat(IPrincipal p_objPrincipal, int p_intFlag, string p_strDateBegin, string p_strDateEnd,
            string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid, out DataTable dtbResult, string p_strHjalririaID)
        {
            // Result code passed back to the caller. It starts as the privilege-check result and
            // is replaced by the query result once the query runs.
            long v_lngRes = 0;
            dtbResult = null;
            v_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngRegisterStat");
            if (v_lngRes < 0)
            {
                return -1;
            }
            // The hjalriria id is spliced into the SQL as a literal rather than bound, so its
            // single quotes are doubled. A null id is left as it is.
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            string v_strSql = string.Empty;
            string v_strRegEmpid = string.Empty;
            string v_strDeptid = string.Empty;
            string v_strRegtypeid = string.Empty;
            // Values for the optional filters, added in the order their fragments are appended:
            // operator, then department, then register type. The same three fragments are pasted
            // into both subqueries below, so every value here is bound twice.
            List<string> v_strlist = new List<string>();
            // Trim is called directly, so each filter argument must be non-null. An empty or
            // whitespace-only value leaves its filter out entirely instead of matching blanks.
            if (p_strRegEmpid.Trim() != "")
            {
                v_strRegEmpid = @"
           and a.registeremp_chr = ?";
                v_strlist.Add(p_strRegEmpid);
            }
            if (p_strDeptid.Trim() != "")
            {
                v_strDeptid = @"
           and a.diagdept_chr = ?";
                v_strlist.Add(p_strDeptid);
            }
            if (p_strRegtypeid.Trim() != "")
            {


                v_strRegtypeid = @"
           and a.registertypeid_chr = ?";
                v_strlist.Add(p_strRegtypeid);
            }

  
            // Picks the grouping: 0 by registering operator, 1 by diagnosing department, 2 by
            // register type, 3 by diagnosing doctor. Any other flag leaves v_strSql empty, so the
            // method returns early with dtbResult still null.
            switch (p_intFlag)
            {
                // t1 computes colrc, the net visit count. flag_int values 1, 2 and 4 count +1, 3
                // counts -1, and any other value counts 0. For example, rows flagged 1, 1 and 3
                // give colrc = 1. t2 totals payment_mny * discount_dec per charge id '001', '002'
                // and '003' into colghf, colzlf and colgbf. The outer join to t_bse_employee keeps
                // operators that have no employee row, with null name and number. The plain join
                // of t1 to t2 keeps only operators present in both.
                case 0:      //按挂号操作员
                    //统计就诊人次数
                    v_strSql = @"select t1.colgh, t1.colxm, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf
  from  
     (select a.registeremp_chr, sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
             b.lastname_vchr as colxm, b.empno_chr as colgh
        from t_opr_patientregister a, t_bse_employee b
       where a.registeremp_chr = b.empid_chr(+)
         and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
         and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
       group by a.registeremp_chr, b.lastname_vchr, b.empno_chr) t1,
     (select a.registeremp_chr,
             sum(decode(d.chargeid_chr, '001', d.payment_mny * d.discount_dec, 0))as colghf,
             sum(decode(d.chargeid_chr, '002', d.payment_mny * d.discount_dec, 0))as colzlf,
             sum(decode(d.chargeid_chr, '003', d.payment_mny * d.discount_dec, 0))as colgbf
        from t_opr_patientregister a, t_opr_patientregdetail d
       where a.registerid_chr = d.registerid_chr
         and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and d.hjalririaid_chr='" + p_strHjalririaID + @"'
         and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
       group by a.registeremp_chr) t2
 where t1.registeremp_chr = t2.registeremp_chr
 order by t1.colgh";

                    break;

                // Same two-subquery shape as case 0, keyed on diagdept_chr. The join to
                // t_bse_deptdesc is an inner join, so registrations whose department has no row in
                // that table for this hjalriria are not counted.
                case 1:      //按接诊科室
                    v_strSql = @"select t1.colksdm, t1.colksmc, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf
  from (select a.diagdept_chr, sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
             b.code_vchr as colksdm, b.deptname_vchr as colksmc
        from t_opr_patientregister a, t_bse_deptdesc b
         where a.diagdept_chr = b.deptid_chr
           and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
         group by a.diagdept_chr, b.code_vchr, b.deptname_vchr) t1,
     (select a.diagdept_chr,
             sum(decode(d.chargeid_chr, '001', d.payment_mny * d.discount_dec, 0))as colghf,
             sum(decode(d.chargeid_chr, '002', d.payment_mny * d.discount_dec, 0))as colzlf,
             sum(decode(d.chargeid_chr, '003', d.payment_mny * d.discount_dec, 0))as colgbf
        from t_opr_patientregister a, t_opr_patientregdetail d
       where a.registerid_chr = d.registerid_chr
         and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and d.hjalririaid_chr='" + p_strHjalririaID + @"'
         and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
       group by a.diagdept_chr) t2
 where t1.diagdept_chr = t2.diagdept_chr
order by t1.diagdept_chr";
                    break;

                // Same shape again, keyed on registertypeid_chr, with type number and name taken
                // from t_bse_registertype and rows sorted by type number.
                case 2:      //按挂号类型
                    v_strSql = @"select t1.collxbm, t1.collxmc, t1.colrc, t2.colghf, t2.colzlf, t2.colgbf
  from (select a.registertypeid_chr, sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
             b.registertypeno_vchr as collxbm, b.registertypename_vchr as collxmc
        from t_opr_patientregister a, t_bse_registertype b
       where a.registertypeid_chr = b.registertypeid_chr
         and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"'
         and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
 group by a.registertypeid_chr, b.registertypeno_vchr, b.registertypename_vchr) t1,
     (select a.registertypeid_chr,
             sum(decode(d.chargeid_chr, '001', d.payment_mny * d.discount_dec, 0))as colghf,
             sum(decode(d.chargeid_chr, '002', d.payment_mny * d.discount_dec, 0))as colzlf,
             sum(decode(d.chargeid_chr, '003', d.payment_mny * d.discount_dec, 0))as colgbf
        from t_opr_patientregister a, t_opr_patientregdetail d
       where a.registerid_chr = d.registerid_chr
         and a.isnurseregister_int <> 1and a.hjalririaid_chr='" + p_strHjalririaID + @"' and d.hjalririaid_chr='" + p_strHjalririaID + @"'
         and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
       group by a.registertypeid_chr) t2
 where t1.registertypeid_chr = t2.registertypeid_chr
order by t1.collxbm";
                    break;

                // In Oracle an empty string is NULL, so decode turns a missing diagnosing doctor
                // into '9999999' in both subqueries and lets those rows match each other. t1 also
                // carries the register type as collxbm, and t2 groups by the type as well, so rows
                // are joined on both doctor and type. One doctor can therefore produce several
                // rows, one per register type.
                case 3:              //按医生统计
                    v_strSql = @"select t1.colgh,
       t1.colxm,
       t1.collxmc,
       t1.colrc,
       t2.colghf,
       t2.colzlf,
       t2.colgbf
  from (select decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr,
               sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
               b.registertypeid_chr as collxbm,
               b.registertypename_vchr as collxmc,
               e.lastname_vchr as colxm,
               e.empno_chr as colgh
          from t_opr_patientregister  a,
               t_bse_registertype b,
               t_bse_employee         e
         where (a.registertypeid_chr = b.registertypeid_chr)

           and (a.diagdoctor_chr = e.empid_chr(+))

           and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')

" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
         group by a.diagdoctor_chr,
                  b.registertypeid_chr,
                  b.registertypename_vchr,
                  e.lastname_vchr,
                  e.empno_chr) t1,
       (select decode(a.diagdoctor_chr, '', '9999999', a.diagdoctor_chr) as diagdoctor_chr, a.registertypeid_chr,
               sum(decode(d.chargeid_chr,
                          '001',
                          d.payment_mny * d.discount_dec,
                          0)) as colghf,
               sum(decode(d.chargeid_chr,
                          '002',
                          d.payment_mny * d.discount_dec,
                          0)) as colzlf,
               sum(decode(d.chargeid_chr,
                          '003',
                          d.payment_mny * d.discount_dec,
                          0)) as colgbf
          from t_opr_patientregister a, t_opr_patientregdetail d
         where a.registerid_chr = d.registerid_chr
           and a.isnurseregister_int <> 1 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and d.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')

" + v_strRegEmpid + v_strDeptid + v_strRegtypeid + @"
         group by a.diagdoctor_chr, a.registertypeid_chr) t2
 where t1.diagdoctor_chr(+) = t2.diagdoctor_chr
   and t1.collxbm = t2.registertypeid_chr
order by t1.collxbm";
                    break;

            }

            // Only reached with an empty statement when p_intFlag matched no case. v_lngRes then
            // still holds the non-negative privilege result.
            if (string.IsNullOrEmpty(v_strSql))
            {
                return v_lngRes;
            }

            try
            {
                clsHRPTableService v_objHrpTableDac = new clsHRPTableService();

                IDataParameter[] v_objParam = null;
                // Each of the two subqueries contains its begin and end date placeholders followed
                // by the filter placeholders, so the total is 2 * (2 + n). Block i starts at index
                // i * (n + 2). For example, with operator and department filters set (n = 2): 0
                // begin, 1 end, 2 operator, 3 department, 4 begin, 5 end, 6 operator, 7
                // department.
                v_objHrpTableDac.CreateDatabaseParameter(4 + v_strlist.Count * 2,
                                 ref v_objParam);

                for (int i = 0; i < 2; i++)
                {
                    v_objParam[i * (v_strlist.Count + 2)].Value = p_strDateBegin;
                    v_objParam[i * (v_strlist.Count + 2) + 1].Value = p_strDateEnd;
                    for (int j = 0; j < v_strlist.Count; j++)
                    {
                        v_objParam[i * (v_strlist.Count + 2) + j + 2].Value = v_strlist[j];
                    }
                }
                // Dates are bound as strings and parsed by to_date with 'yyyy-mm-dd hh24:mi:ss'.
                // Callers must therefore pass both the date and the time in that format.
                v_lngRes = v_objHrpTableDac.lngGetDataTableWithParameters(v_strSql, ref dtbResult, v_objParam);

            }
            catch (Exception objE)
            {
                // A failure is only logged. v_lngRes keeps the value it had before the failing
                // step, so the caller must check dtbResult as well as the return code.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objE);
            }
            return v_lngRes;
        }

        /// <summary>
        /// 统计科室收费项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        [AutoComplete]
        public long m_lngGetDeptCharitemStat(IPrincipal p_objPrincipal, string flag, string p_strDateBegin,
    string p_strDateEnd, string[] p_arrRecType,
    List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult, string p_strHjalririaID)
        {
            long v_lngRes = 0;
            dtResult = null;
            string v_strSql = string.Empty;
            v_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetDeptCharitemStat");
            if (v_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            string v_strRectype = "";
            string v_strDeptid = "";

            // A "*" anywhere in flag filters on charge item category (c.itemcatid_chr). Otherwise
            // the same values filter on recipe type (a.recipetype_int). Each case gets one
            // placeholder per element of p_arrRecType. An empty array adds no filter.
            if (flag.IndexOf("*") >= 0)
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    v_strRectype += "?, ";
                }
                if (v_strRectype != string.Empty)
                {
                    // Substring removes the trailing ", " left by the loop. For example, three
                    // types give "?, ?, ?, " and become "in (?, ?, ?)".
                    v_strRectype = @"
           and c.itemcatid_chr in (" + v_strRectype.Substring(0, v_strRectype.Length - 2) + ")";
                }

            }
            else
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    v_strRectype += "?, ";
                }
                if (v_strRectype != string.Empty)
                {
                    v_strRectype = @"
           and a.recipetype_int in (" + v_strRectype.Substring(0, v_strRectype.Length - 2) + ")";
                }
            }
            // A flag starting with "0" restricts by the charge's diagnosing department
            // (b.diagdept_chr). Any other flag restricts by the item's executing department
            // (a.execdeptid_chr). An empty department list adds no restriction.
            if (flag.StartsWith("0"))
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    v_strDeptid += "?, ";
                }
                if (v_strDeptid != string.Empty)
                {
                    v_strDeptid = @"
           and b.diagdept_chr in (" + v_strDeptid.Substring(0, v_strDeptid.Length - 2) + ")";
                }
            }
            else
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    v_strDeptid += "?, ";
                }
                if (v_strDeptid != string.Empty)
                {
                    v_strDeptid = @"
           and a.execdeptid_chr in (" + v_strDeptid.Substring(0, v_strDeptid.Length - 2) + ")";
                }
            }

            // type_int 1 adds quantity and amount, and any other type subtracts them, giving net
            // figures per item. ceil is applied per row before summing. For example, qty 0.5
            // counts ceil(0.5) = 1 when type_int is 1, but ceil(-0.5) = 0 otherwise. The inner
            // query orders by item name, so the outer rownum numbers items in name order.
            v_strSql = @"select rownum, aa.itemid_chr, aa.totalqty, aa.totalmny, aa.itemname_vchr
  from (select a.itemid_chr,
               sum(ceil(decode(b.type_int,1,a.qty_dec,-a.qty_dec))) as totalqty,
               sum(decode(b.type_int,1,a.tolprice_mny,-a.tolprice_mny)) as totalmny,
               c.itemname_vchr
          from t_opr_oprecipeitemde   a,
               t_opr_charge           b,
               t_opr_reciperelation   d,
               t_bse_chargeitem       c
         where a.itemid_chr = c.itemid_chr
           and d.outpatrecipeid_chr = a.outpatrecipeid_chr(+)
           and b.chargeno_chr = d.chargeno_chr and c.deleted_int = 0
           and b.status_int = 1 and a.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"'
 and c.hjalririaid_chr='" + p_strHjalririaID + @"' and d.hjalririaid_chr='" + p_strHjalririaID + @"'
           and b.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')" + v_strRectype + v_strDeptid + @"
         group by a.itemid_chr, c.itemname_vchr
         order by c.itemname_vchr) aa";

            try
            {
                clsHRPTableService v_objHrpTableDac = new clsHRPTableService();
                IDataParameter[] v_objParam = null;
                // Order follows the text: the two date placeholders sit in the operdate line, then
                // the type fragment, then the department fragment. For example, 2 types and 3
                // departments give 7 parameters: 0-1 dates, 2-3 types, 4-6 department ids.
                v_objHrpTableDac.CreateDatabaseParameter(2 + p_arrRecType.Length + p_lstDeptid.Count,
                                                         ref v_objParam);
                v_objParam[0].Value = p_strDateBegin;
                v_objParam[1].Value = p_strDateEnd;

                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    v_objParam[2 + i].Value = p_arrRecType[i];
                }

                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    v_objParam[2 + p_arrRecType.Length + i].Value = p_lstDeptid[i].strDeptID;
                }

                v_lngRes = v_objHrpTableDac.lngGetDataTableWithParameters(v_strSql, ref dtResult, v_objParam);

                // Totals are computed before the summary row is added, so the summary is not
                // counted in itself. On a table with no rows, Compute returns DBNull and the
                // summary row carries nulls. AcceptChanges marks the appended row as unchanged, so
                // it looks like fetched data to later consumers.
                object totalQty = dtResult.Compute("Sum(totalqty)", "");
                object totalMny = dtResult.Compute("Sum(totalmny)", "");
                DataRow dr = dtResult.NewRow();
                dr["rownum"] = DBNull.Value;
                dr["itemid_chr"] = DBNull.Value;
                dr["itemname_vchr"] = "合  计";
                dr["totalqty"] = totalQty;
                dr["totalmny"] = totalMny;
                dtResult.Rows.Add(dr);
                dtResult.AcceptChanges();
            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objE);
            }
            return v_lngRes;
        }

        /// <summary>
        /// 统计取药小票打印
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="style">统计类型(1 按科室, 0 按开方医生)</param>
        /// <param name="printedflag">打印状态(1 未打印, 2 已打印, 其他 全部)</param>
        /// <param name="lstDept">科室</param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngTreatMedListsReport(IPrincipal p_objPrincipal, int style, int printedflag, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, out DataTable dt, string p_strHjalririaID)
        {
            long v_lngRes = 0;
            dt = null;
            string v_strSql = string.Empty;
            v_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngTreatMedListsReport");
            if (v_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");

            string v_strPrintedFlag = "";
            string v_strDeptList = "";

            // printedflag 1 keeps only slips not yet printed (centerprinted_int = 0), and 2 keeps
            // only printed ones (= 1). Every other value adds no condition, so both states are
            // counted.
            switch (printedflag)
            {
                case 1:   //未打印
                    v_strPrintedFlag = @"
   and c.centerprinted_int = 0";
                    break;
                case 2:   //已打印
                    v_strPrintedFlag = @"
   and c.centerprinted_int = 1";
                    break;
                default:  //全部
                    v_strPrintedFlag = "";
                    break;
            }

            // Department ids are written into the SQL as quoted literals with quotes doubled, not
            // bound, so the statement keeps exactly two parameters. The list limits rows to med
            // stores that belong to those departments within this hjalriria.
            if (lstDept!=null&&lstDept.Count != 0)
            {
                // The first pass opens the med-store subquery. Each pass appends "'id', ", with a
                // null id written as ''. The last pass removes the final ", " and closes both the
                // "in" list and the subquery. For example, ids X and Y give "deptid_chr in ('X',
                // 'Y') and a.hjalririaid_chr='…')".
                for (int i = 0; i < lstDept.Count; i++)
                {
                    if (i == 0)
                    {
                        v_strDeptList = @"
   and a.medstoreid_chr in
       (select a.medstoreid_chr
          from t_bse_medstore a
         where a.deptid_chr in (";
                    }
                    v_strDeptList += "'" + (lstDept[i].strDeptID ?? "").Replace("'", "''") + "', ";
                    if (i == lstDept.Count - 1)
                    {
                        v_strDeptList = v_strDeptList.Substring(0, v_strDeptList.Length - 2);
                        v_strDeptList = v_strDeptList + ") and a.hjalririaid_chr='" + p_strHjalririaID + "')";
                    }
                }
            }

            try
            {

                // totalrec counts every matching row. printedcount and notprintcount count rows
                // whose centerprinted_int is 1 or 0. A row with any other value adds only to
                // totalrec. Only rows with pstatus_int 3, partreturnflag_int 0 and createtype_int
                // 0 are included.
                if (style == 0)     //按医生
                {
                    //开方人数    
                    v_strSql = @"select count(a.sid_int) as totalrec,
       sum(decode(c.centerprinted_int, 1, 1, 0)) as printedcount,
       sum(decode(c.centerprinted_int, 0, 1, 0)) as notprintcount,
       d.deptid_chr,
       d.deptname_vchr,
       e.empid_chr,
       e.lastname_vchr,
       e.empno_chr
  from t_opr_recipesend       a,
       t_opr_recipesendentry  b,
       t_opr_outpatientrecipe c,
       t_bse_deptdesc         d,
       t_bse_employee         e
 where a.sid_int = b.sid_int
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.diagdept_chr = d.deptid_chr(+)   
   and c.diagdr_chr = e.empid_chr(+)
   and a.pstatus_int = 3
   and a.partreturnflag_int = 0
   and d.status_int = 1
   and e.status_int = 1   
   and c.createtype_int = 0" + v_strPrintedFlag + v_strDeptList + @"
   and a.treatdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 group by d.deptid_chr,
          d.deptname_vchr,
          e.empid_chr,
          e.lastname_vchr,
          e.empno_chr";
                }
                else if (style == 1)    //按科室
                {
                    // Grouped by department only. The three employee columns are returned as empty
                    // strings, so both styles produce the same column names. Callers can then read
                    // either result the same way.
                    v_strSql = @"select count(a.sid_int) as totalrec,
       sum(decode(c.centerprinted_int, 1, 1, 0)) as printedcount,
       sum(decode(c.centerprinted_int, 0, 1, 0)) as notprintcount,
       d.deptid_chr,
       d.deptname_vchr,
       '' as empid_chr,
       '' as lastname_vchr,
       '' as empno_chr
  from t_opr_recipesend       a,
       t_opr_recipesendentry  b,
       t_opr_outpatientrecipe c,
       t_bse_deptdesc         d,
       t_bse_employee         e
 where a.sid_int = b.sid_int
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.diagdept_chr = d.deptid_chr(+)
   and c.diagdr_chr = e.empid_chr(+)
   and a.pstatus_int = 3
   and a.partreturnflag_int = 0
   and d.status_int = 1
   and e.status_int = 1
   and c.createtype_int = 0" + v_strPrintedFlag + v_strDeptList + @"
   and a.treatdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 group by d.deptid_chr, d.deptname_vchr";
                }
                else
                {
                    // Any style other than 0 or 1 returns here, before the database is touched. dt
                    // stays null, and the return value is the privilege-check result.
                    return v_lngRes;
                }

                clsHRPTableService v_objHrpTableDac = new clsHRPTableService();
                System.Data.IDataParameter[] v_objParam = null;
                v_objHrpTableDac.CreateDatabaseParameter(2,
                                                         ref v_objParam);
                // Callers pass a date-only 'yyyy-mm-dd' value. The fixed times are appended so the
                // range runs from the start of the first day to the last second of the end day.
                v_objParam[0].Value = strDateBegin + " 00:00:00";
                v_objParam[1].Value = strDateEnd + " 23:59:59";

                v_lngRes = v_objHrpTableDac.lngGetDataTableWithParameters(v_strSql, ref dt, v_objParam);
                return v_lngRes;
            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objE);
            }
            return v_lngRes;
        }

        /// <summary>
        /// 门诊发药小票打印统计
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="style">统计类型(1 按科室, 0 按开方医生)</param>
        /// <param name="printedflag">打印状态(1 未打印, 2 已打印, 其他 全部)</param>
        /// <param name="lstDept">开方科室</param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngOpRecipePrintReport(IPrincipal p_objPrincipal, int style, int printedflag, string strMedStoreID, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, out DataTable dt, string p_strHjalririaID)
        {
            long v_lngRes = 0;
            dt = null;
            v_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngOpRecipePrintReport");
            if (v_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");

            string v_strSql = string.Empty;
            string v_strPrintedFlag = "";
            string v_strDeptList = "";
            string v_strMedStore = "";
            int v_intParamOffset = 0;

            switch (printedflag)
            {
                case 1:   //未打印
                    v_strPrintedFlag = @"
   and c.centerprinted_int = 0";
                    break;
                case 2:   //已打印
                    v_strPrintedFlag = @"
   and c.centerprinted_int = 1";
                    break;
                default:  //全部
                    v_strPrintedFlag = "";
                    break;
            }

            // Unlike the previous method, the department list restricts the prescription's own
            // diagnosing department (c.diagdept_chr) directly, with no med-store subquery. The ids
            // are embedded as quoted literals in the same way.
            if (lstDept!=null&&lstDept.Count != 0)
            {
                for (int i = 0; i < lstDept.Count; i++)
                {
                    if (i == 0)
                    {
                        v_strDeptList = @"
   and c.diagdept_chr in (";
                    }
                    v_strDeptList += "'" + (lstDept[i].strDeptID ?? "").Replace("'", "''") + "', ";
                    if (i == lstDept.Count - 1)
                    {
                        v_strDeptList = v_strDeptList.Substring(0, v_strDeptList.Length - 2);
                        v_strDeptList += ")";
                    }
                }
            }

            // strMedStoreID must be non-null because Trim is called on it. A blank value means all
            // med stores. A non-blank value adds one bound placeholder and shifts the date
            // parameters by one.
            if (strMedStoreID.Trim() != "")
            {
                // This fragment is appended before the treatdate line, so its "?" comes first in
                // the statement. That is why the store id goes at index 0 and the dates follow at
                // v_intParamOffset.
                v_strMedStore = "\r\n   and a.medstoreid_chr = ?";
                v_intParamOffset = 1;
            }

            try
            {
                if (style == 0)     //按医生
                {
                    //开方人数    
                    v_strSql = @"select count(a.sid_int) as totalrec,
       sum(decode(c.centerprinted_int, 1, 1, 0)) as printedcount,
       sum(decode(c.centerprinted_int, 0, 1, 0)) as notprintcount,
       d.deptid_chr,
       d.deptname_vchr,
       e.empid_chr,
       e.lastname_vchr,
       e.empno_chr
  from t_opr_recipesend       a,
       t_opr_recipesendentry  b,
       t_opr_outpatientrecipe c,
       t_bse_deptdesc         d,
       t_bse_employee         e
 where a.sid_int = b.sid_int
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.diagdept_chr = d.deptid_chr(+)   
   and c.diagdr_chr = e.empid_chr(+)
   and a.pstatus_int = 3
   and a.partreturnflag_int = 0
   and d.status_int = 1
   and e.status_int = 1   
   and c.createtype_int = 0" + v_strPrintedFlag + v_strDeptList + v_strMedStore + @"
   and a.treatdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 group by d.deptid_chr,
          d.deptname_vchr,
          e.empid_chr,
          e.lastname_vchr,
          e.empno_chr";
                }
                else if (style == 1)    //按科室
                {
                    v_strSql = @"select count(a.sid_int) as totalrec,
       sum(decode(c.centerprinted_int, 1, 1, 0)) as printedcount,
       sum(decode(c.centerprinted_int, 0, 1, 0)) as notprintcount,
       d.deptid_chr,
       d.deptname_vchr,
       '' as empid_chr,
       '' as lastname_vchr,
       '' as empno_chr
  from t_opr_recipesend       a,
       t_opr_recipesendentry  b,
       t_opr_outpatientrecipe c,
       t_bse_deptdesc         d,
       t_bse_employee         e
 where a.sid_int = b.sid_int
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.diagdept_chr = d.deptid_chr(+)
   and c.diagdr_chr = e.empid_chr(+)
   and a.pstatus_int = 3
   and a.partreturnflag_int = 0
   and d.status_int = 1
   and e.status_int = 1
   and c.createtype_int = 0" + v_strPrintedFlag + v_strDeptList + v_strMedStore + @"
   and a.treatdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 group by d.deptid_chr, d.deptname_vchr";
                }
                else
                {
                    return v_lngRes;
                }

                clsHRPTableService v_objHrpTableDac = new clsHRPTableService();
                System.Data.IDataParameter[] v_objParam = null;
                // With a store, 3 parameters: 0 store, 1 begin, 2 end. Without one, 2 parameters:
                // 0 begin, 1 end.
                v_objHrpTableDac.CreateDatabaseParameter(2 + v_intParamOffset,
                                                         ref v_objParam);
                if (v_intParamOffset == 1)
                {
                    v_objParam[0].Value = strMedStoreID.Trim();
                }
                v_objParam[v_intParamOffset].Value = strDateBegin + " 00:00:00";
                v_objParam[v_intParamOffset + 1].Value = strDateEnd + " 23:59:59";

                v_lngRes = v_objHrpTableDac.lngGetDataTableWithParameters(v_strSql, ref dt, v_objParam);
                return v_lngRes;
            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objE);
            }
            return v_lngRes;
        }

        /// <summary>
        /// 获取日报表的可选时间段
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistortyRange(IPrincipal p_objPrincipal, int flag, out string strRange, string p_strHjalririaID)
        {
            long v_lngRes = 0;
            strRange = string.Empty;
            string strSql = string.Empty;
            v_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetHistortyRange");
            if (v_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");

            // Chooses which daily-report history table to inspect: 0 his_rpt_deptgroup, 1
            // his_rpt_groupincome, 2 his_rpt_docincome. Each query returns one string "min ~ max"
            // of recdate_dat, formatted as yyyy-mm-dd.
            switch (flag)
            {
                case 0:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_deptgroup where hjalririaid_chr='" + p_strHjalririaID + @"'";
                    break;
                case 1:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_groupincome where hjalririaid_chr='" + p_strHjalririaID + @"'";
                    break;
                case 2:
                    strSql = @"select to_char(min(recdate_dat), 'yyyy-mm-dd') || ' ~ ' ||
       to_char(max(recdate_dat), 'yyyy-mm-dd') as rectimerange
  from his_rpt_docincome where hjalririaid_chr='" + p_strHjalririaID + @"'";
                    break;
            }

            //获取开始和结束时间
            try
            {
                clsHRPTableService v_objHrpTableDac = new clsHRPTableService();
                DataTable dt = null;
                v_lngRes = v_objHrpTableDac.DoGetDataTable(strSql, ref dt);
                // An aggregate without group by always returns one row. If the table has no rows
                // for this hjalriria, min and max are NULL, and Oracle's || treats NULL as empty,
                // so strRange becomes " ~ ". strRange stays empty only when the call fails or
                // returns no table rows.
                if (v_lngRes > 0 && dt.Rows.Count > 0)
                {
                    strRange = dt.Rows[0]["rectimerange"].ToString();
                }

            }
            catch (Exception objE)
            {
                // Errors are only logged here. strRange stays empty unless it was already set, and
                // the return code is whatever v_lngRes held.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objE);
            }
            return v_lngRes;
        }
    }
}
