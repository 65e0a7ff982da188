#region 文件信息
/*------------------------------------------------------------------------
 * 文 件 名：clsSvc_ChargeitemStatBydept_Query.cs
 * 简    要：门诊科室收费药品统计汇总表。
 *------------------------------------------------------------------------*/
#endregion

using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Collections;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Serves outpatient charge reporting. It lists the charge items of one category and the charge
    /// item categories. It sums charged quantity and amount per item over a date range, split
    /// either by ordering doctor or by department. It also resolves the departments an employee may
    /// see, together with their sub-departments. Every query filters its source tables by the
    /// hjalriria id passed in and binds values as positional "?" parameters, so the placeholders in
    /// the text and the filled parameter array must stay in the same order. Each public method
    /// opens its own clsHRPTableService, logs any exception through clsLogText instead of
    /// rethrowing, disposes the service in finally, and returns the value from
    /// lngGetDataTableWithParameters, or 0 when that call is not reached.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeitemStatBydept_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 根据项目类型ID查询所有项目信息，按照项目编码排序
        /// </summary>
        [AutoComplete(true)]
        public long m_GetItemByItemCat(string CatID, string p_strHjalririaID, out DataTable dtResult)
        {
            // Stays 0 when an exception is thrown before the query call returns, so a logged
            // failure comes back to the caller as 0.
            long t_lngRes = 0;
            // Assigned first so the out parameter is an empty table rather than null if the query
            // never runs.
            dtResult = new DataTable();
            // Returns only non-group items (isgroupitem_int = 0) of one category, ordered by item
            // code. The unit table is joined three times, as b, d and e, to name the base,
            // outpatient and inpatient units, and c supplies the usage name. The (+) outer joins
            // keep an item whose unit or usage id has no match; that name column is then null.
            string t_strSQLQuery = @"select a.itemid_chr,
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
                                   a.lastchange_dat,
                                   a.mediitemtype_int,
                                   a.ybself_scale,
                                   a.des_vchr,
                                   a.isdedicated,
                                   b.unitname_chr          unitname,
                                   d.unitname_chr          opunitname,
                                   e.unitname_chr          ipunitname,
                                   c.usagename_vchr        usagename
                              from  (select * from t_bse_chargeitem where hjalririaid_chr = ?) a,
                                    (select * from t_aid_unit where hjalririaid_chr = ?)    b,
                                    (select * from t_bse_usagetype where hjalririaid_chr = ?)  c,
                                    (select * from t_aid_unit where hjalririaid_chr = ?)   d,
                                    (select * from t_aid_unit where hjalririaid_chr = ?)   e
                             where a.itemcatid_chr = ?
                               and a.isgroupitem_int = 0
                               and a.itemunit_chr = b.unitid_chr(+)
                               and a.itemopunit_chr = d.unitid_chr(+)
                               and a.itemipunit_chr = e.unitid_chr(+)
                               and a.usageid_chr = c.usageid_chr(+)
                             order by a.itemcode_vchr";
            clsHRPTableService t_clsDAService = null;
            try
            {
                t_clsDAService = new clsHRPTableService();
                IDataParameter[] t_ideParams = null;
                // Six positional parameters, one for each ? in the text.
                t_clsDAService.CreateDatabaseParameter(6, out t_ideParams);
                // The five hjalriria placeholders come first in the text (subqueries a to e) and
                // the category id comes last. So indexes 0 to 4 take the hjalriria id and index 5
                // takes CatID.
                for (int i = 0; i < 5; i++)
                {
                    t_ideParams[i].Value = p_strHjalririaID;
                }
                t_ideParams[5].Value = CatID;
                // dtResult is filled through the ref argument, and the call's return value becomes
                // the method's result.
                t_lngRes = t_clsDAService.lngGetDataTableWithParameters(t_strSQLQuery, ref dtResult, t_ideParams);
            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown, so the caller learns of a failure only
                // from the returned value.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on both the normal and the error path, so the service object is released
                // after each call.
                t_clsDAService.Dispose();
                t_clsDAService = null;
            }
            return t_lngRes;
        }

        /// <summary>
        /// 门诊收费项目大类
        /// </summary>
        [AutoComplete(true)]
        public long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsCharegeItemCat_VO[] objResult)
        {
            long t_lngRes = 0;
            // Starts as an empty array, so callers get zero elements rather than null when nothing
            // is found or the query fails.
            objResult = new clsCharegeItemCat_VO[] { };
            // The columns are aliased sid and sname, but they are read below by position 0 and 1,
            // so the order of the select list matters.
            string t_strSQLQuery = "select itemcatid_chr sid,itemcatname_vchr sname " +
                                   " from t_bse_chargeitemcat where hjalririaid_chr = ?" + " order by itemcatid_chr";
            clsHRPTableService objHRPSvc = null;
            try
            {
                DataTable dtResult = new DataTable();
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] t_ideParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out t_ideParams);
                t_ideParams[0].Value = p_strHjalririaID;
                t_lngRes = objHRPSvc.lngGetDataTableWithParameters(t_strSQLQuery, ref dtResult, t_ideParams);
                // The array is rebuilt only when the call reports a positive result and rows
                // exist; otherwise the empty array set above is returned.
                if (t_lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    objResult = new clsCharegeItemCat_VO[dtResult.Rows.Count];
                    for (int i = 0; i < objResult.Length; i++)
                    {
                        objResult[i] = new clsCharegeItemCat_VO();
                        // Trimmed so that spaces around the stored id or name do not reach the
                        // caller.
                        objResult[i].m_strItemCatID = dtResult.Rows[i][0].ToString().Trim();
                        objResult[i].m_strItemCatName = dtResult.Rows[i][1].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool ret = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return t_lngRes;
        }


        /// <summary>
        /// 按科室统计收费项目汇总情况（按开单医生区分）
        /// </summary>
        /// <param name="p_lstDeptid">科室ID列表</param>
        [AutoComplete(true)]
        public long m_lngGetDeptCharitemStat(string p_strHjalririaId, string flag, string p_strDateBegin, string p_strDateEnd, string[] p_arrRecType, List<string> p_lstDeptid, out DataTable dtResult)
        {
            long lngRes = 0;
            // Starts null and is filled only through the ref argument of the query call further
            // down.
            dtResult = null;
            string strSQL = string.Empty;
            string strRecType = "";
            string strDept = "";
            string strTable = "";
            // A '*' anywhere in flag makes the type values filter by charge item category
            // (c.itemcatid_chr); without it the same values are matched against a.recipetype_int.
            // Either way one ? is emitted for each element of p_arrRecType.
            if (flag.IndexOf("*") >= 0)
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    strRecType += "?, ";
                }

                if (strRecType != string.Empty)
                {
                    // Substring drops the trailing ", ". With 3 types the text is "?, ?, ?, " (9
                    // characters) and becomes "?, ?, ?". With no types it stays empty, and no type
                    // filter is added.
                    strRecType = "\r\n           and c.itemcatid_chr in (" + strRecType.Substring(0, strRecType.Length - 2) + ")";
                }
            }
            else
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    strRecType += "?, ";
                }
                if (strRecType != string.Empty)
                {
                    strRecType = "\r\n           and a.recipetype_int in (" + strRecType.Substring(0, strRecType.Length - 2) + ")";
                }
            }
            // A flag starting with '0' filters by the diagnosing department on the recipe
            // (e.diagdept_chr); any other start filters by a.execdeptid_chr. The two flag checks
            // are independent, so a flag such as "0*" picks both the category filter and the
            // diagnosing-department filter.
            if (flag.StartsWith("0"))
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    strDept += "?, ";
                }
                if (strDept != string.Empty)
                {
                    // With an empty p_lstDeptid nothing is added here, not even table e, so all
                    // departments are counted.
                    strDept = " and d.outpatrecipeid_chr = e.outpatrecipeid_chr\r\n           " +
                              "and e.diagdept_chr in (" + strDept.Substring(0, strDept.Length - 2) + ")";
                    // The diagnosing-department filter needs recipe table e, which brings its own
                    // hjalriria placeholder. intHjalririaCount below counts it through strTable
                    // being non-empty.
                    strTable = " , (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) e ";
                }
            }
            else
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    strDept += "?, ";
                }
                if (strDept != string.Empty)
                {
                    // An empty department list adds no condition, so every executing department is
                    // counted.
                    strDept = "\r\n           and a.execdeptid_chr in (" + strDept.Substring(0, strDept.Length - 2) + ")";
                }
            }

            String strHosipital = String.Empty;
            List<String> lstTermValues = new List<string>();
            // The extra clause on b is added only for a non-empty id, but the subquery filters in
            // the template are bound to p_strHjalririaId whether or not it is empty.
            if (!String.IsNullOrEmpty(p_strHjalririaId))
            {
                strHosipital += " and b.hjalririaid_chr = ? ";
                lstTermValues.Add(p_strHjalririaId);
            }

            // Sums per item and ordering doctor. A detail row counts positive when its charge has
            // type_int 1 and negative otherwise, and only charges with status_int 1 inside the
            // date range count. ceil is applied to each row before summing: 1.5 and 0.2 give 2 + 1
            // = 3, and -1.5 gives -1. f is outer-joined to d, so a recipe with no matching doctor
            // is still counted, under a null name. rownum in the outer select follows the inner
            // order by item name, then doctor name.
            strSQL = @"select rownum, aa.itemid_chr, aa.totalqty, aa.totalmny, aa.itemname_vchr, aa.lastname_vchr
  from (select a.itemid_chr,
               sum(ceil(decode(b.type_int,1,a.qty_dec,-a.qty_dec))) as totalqty,
               sum(decode(b.type_int,1,a.tolprice_mny,-a.tolprice_mny)) as totalmny,
               c.itemname_vchr, f.lastname_vchr
          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = ?)   a,
                (select * from t_opr_charge where hjalririaid_chr = ?)      b,
                (select * from t_opr_reciperelation where hjalririaid_chr = ?)   d,
                (select * from t_bse_chargeitem where hjalririaid_chr = ?)     c,
                (select t1.outpatrecipeid_chr, t1.diagdr_chr, t2.lastname_vchr from t_opr_outpatientrecipe t1, t_bse_employee t2 where t1.diagdr_chr = t2.empid_chr and t1.hjalririaid_chr = t2.hjalririaid_chr and t1.hjalririaid_chr = ?) f
                {3}
                         where a.itemid_chr = c.itemid_chr
           and d.outpatrecipeid_chr = a.outpatrecipeid_chr(+)
           and d.outpatrecipeid_chr = f.outpatrecipeid_chr(+)
           and b.chargeno_chr = d.chargeno_chr
           and b.status_int = 1
           and b.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
            {0}
            {1}
            {2}
         group by a.itemid_chr, c.itemname_vchr, f.lastname_vchr
         order by c.itemname_vchr, f.lastname_vchr) aa";

            // Slot {0} is the type filter, {1} the department filter, {2} the charge hjalriria
            // clause and {3} the extra table. {3} sits in the from list, ahead of the others in
            // the text, so its parameter is bound right after the first five.
            strSQL = string.Format(strSQL, strRecType, strDept, strHosipital, strTable);

            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] dpcCondition = null;
                int intHjalririaCount = strTable == string.Empty ? 5 : 6;
                // Parameters are positional, so they must be filled in placeholder order. That
                // order is: the five hjalriria filters in the from list (a, b, d, c, f), then the
                // sixth one for e when {3} adds it, then the two dates, then the values from {0},
                // then the department ids from {1}, and last the hjalriria value from {2}. With 3
                // types, 2 departments, a "0" flag and a hjalriria id, the count is 6 + 2 + 3 + 2 +
                // 1 = 14.
                objSvc.CreateDatabaseParameter(intHjalririaCount + 2 + lstTermValues.Count + p_arrRecType.Length + p_lstDeptid.Count, out dpcCondition);
                // Every subquery filter, including e's when present, takes the same hjalriria id.
                for (int i = 0; i < intHjalririaCount; i++)
                {
                    dpcCondition[i].Value = p_strHjalririaId;
                }
                // Both dates are bound as strings and parsed by to_date with the 'yyyy-mm-dd
                // hh24:mi:ss' mask, so callers must pass that format. between includes both ends.
                dpcCondition[intHjalririaCount].Value = p_strDateBegin;
                dpcCondition[intHjalririaCount + 1].Value = p_strDateEnd;

                // Type values start right after the two dates, matching {0}, the first of the
                // appended filters.
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    dpcCondition[intHjalririaCount + 2 + i].Value = p_arrRecType[i];
                }

                // Department ids come after all the type values, matching {1}.
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    dpcCondition[intHjalririaCount + 2 + p_arrRecType.Length + i].Value = p_lstDeptid[i];
                }

                // At most one value, bound last to match {2}.
                for (Int32 intIndex = 0; intIndex < lstTermValues.Count; intIndex++)
                {
                    dpcCondition[intHjalririaCount + 2 + p_arrRecType.Length + p_lstDeptid.Count + intIndex].Value = lstTermValues[intIndex];
                }

                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, dpcCondition);

                // Compute sums the fetched rows for the grand total. On an empty table the sums
                // come back as DBNull, so the total row then has empty quantity and amount.
                object total_qty = dtResult.Compute("Sum(totalqty)", "");
                object total_mny = dtResult.Compute("Sum(totalmny)", "");
                // The total row is appended after the numbered rows. Its rownum and item id are
                // null, which sets it apart from the item rows, and lastname_vchr is left unset.
                DataRow dr = dtResult.NewRow();
                dr["rownum"] = DBNull.Value;
                dr["itemid_chr"] = DBNull.Value;
                dr["itemname_vchr"] = "合  计";
                dr["totalqty"] = total_qty;
                dr["totalmny"] = total_mny;
                dtResult.Rows.Add(dr);
                // Marks the added row as unchanged, so the returned table carries no pending row
                // state.
                dtResult.AcceptChanges();
            }
            catch (Exception objEx)
            {
                clsLogText LogText = new clsLogText();
                LogText.LogError(objEx);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按药品药房，以科室为单位
        /// </summary>
        /// <param name="p_lstDeptid">科室ID列表</param>
        [AutoComplete(true)]
        public long m_lngGetDeptCharitemStatSOLLAVIO(string p_strHjalririaId, string flag, string p_strDateBegin, string p_strDateEnd, string[] p_arrRecType, List<string> p_lstDeptid, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            string strSQL = string.Empty;
            string strRecType = "";
            string strDept = "";
            string strTable = "";
            // Same flag handling as m_lngGetDeptCharitemStat: '*' picks the category filter,
            // otherwise recipe type is used.
            if (flag.IndexOf("*") >= 0)
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    strRecType += "?, ";
                }

                if (strRecType != string.Empty)
                {
                    strRecType = "\r\n           and c.itemcatid_chr in (" + strRecType.Substring(0, strRecType.Length - 2) + ")";
                }
            }
            else
            {
                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    strRecType += "?, ";
                }
                if (strRecType != string.Empty)
                {
                    strRecType = "\r\n           and a.recipetype_int in (" + strRecType.Substring(0, strRecType.Length - 2) + ")";
                }
            }
            // Here the department fragment also joins f, the department description table, so
            // strDept is never empty. With a '0' flag the join goes through the diagnosing
            // department on e; otherwise it goes through the executing department on a.
            if (flag.StartsWith("0"))
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    strDept += "?, ";
                }
                if (strDept != string.Empty)
                {
                    strDept = " and d.outpatrecipeid_chr = e.outpatrecipeid_chr \r\n" +
                         "           and e.diagdept_chr = f.deptid_chr(+)\r\n           " +
                         "and e.diagdept_chr in (" + strDept.Substring(0, strDept.Length - 2) + ")";
                    strTable = " , (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) e ";
                }
                else
                {
                    // With no department ids, e and its join are still added, because f is reached
                    // through e.diagdept_chr. All diagnosing departments are then counted.
                    strDept = " and d.outpatrecipeid_chr = e.outpatrecipeid_chr \r\n" +
                         "           and e.diagdept_chr = f.deptid_chr(+)";
                    strTable = " , (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) e ";
                }
            }
            else
            {
                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    strDept += "?, ";
                }
                if (strDept != string.Empty)
                {
                    strDept = " and a.execdeptid_chr = f.deptid_chr(+)\r\n           " +
                        "and a.execdeptid_chr in (" + strDept.Substring(0, strDept.Length - 2) + ")";
                }
                else
                {
                    // Without ids only the join to f remains, which names the executing department
                    // of each detail row.
                    strDept = " and a.execdeptid_chr = f.deptid_chr(+)";
                }
            }

            String strHosipital = String.Empty;
            List<String> lstTermValues = new List<string>();
            if (!String.IsNullOrEmpty(p_strHjalririaId))
            {
                strHosipital += " and b.hjalririaid_chr = ? ";
                lstTermValues.Add(p_strHjalririaId);
            }

            // Sums quantity and amount per item and department name, with the same sign, status,
            // date and ceil rules as the doctor report. The grouping includes item id, so two
            // items with the same name stay in separate rows. There is no rownum and no total row
            // here.
            strSQL = @"select aa.deptname_vchr, aa.itemname_vchr, aa.totalqty, aa.totalmny
  from (select a.itemid_chr,
               sum(ceil(decode(b.type_int,1,a.qty_dec,-a.qty_dec))) as totalqty,
               sum(decode(b.type_int,1,a.tolprice_mny,-a.tolprice_mny)) as totalmny,
               c.itemname_vchr,f.deptname_vchr
          from  (select * from t_opr_oprecipeitemde where hjalririaid_chr = ?)  a,
                (select * from t_opr_charge where hjalririaid_chr = ?)    b,
                (select * from t_opr_reciperelation where hjalririaid_chr = ?) d,
                (select * from t_bse_chargeitem where hjalririaid_chr = ?)  c,
                (select * from t_bse_deptdesc where hjalririaid_chr = ?)    f
                {3}
         where a.itemid_chr = c.itemid_chr
           and d.outpatrecipeid_chr = a.outpatrecipeid_chr(+)
           and b.chargeno_chr = d.chargeno_chr
           and b.status_int = 1
           and b.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
            {0}
            {1}
            {2}
         group by a.itemid_chr, c.itemname_vchr, f.deptname_vchr ) aa";

            // The slots have the same meaning as in m_lngGetDeptCharitemStat, with {3} again ahead
            // of the others in the text.
            strSQL = string.Format(strSQL, strRecType, strDept, strHosipital, strTable);

            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] dpcCondition = null;
                // Same positional order as m_lngGetDeptCharitemStat: hjalriria filters, dates,
                // types, departments, then the optional hjalriria clause.
                int intHjalririaCount = strTable == string.Empty ? 5 : 6;
                // A '0' flag always adds e here, so intHjalririaCount is 6 even when no department
                // ids are given.
                objSvc.CreateDatabaseParameter(intHjalririaCount + 2 + lstTermValues.Count + p_arrRecType.Length + p_lstDeptid.Count, out dpcCondition);
                for (int i = 0; i < intHjalririaCount; i++)
                {
                    dpcCondition[i].Value = p_strHjalririaId;
                }
                dpcCondition[intHjalririaCount].Value = p_strDateBegin;
                dpcCondition[intHjalririaCount + 1].Value = p_strDateEnd;

                for (int i = 0; i < p_arrRecType.Length; i++)
                {
                    dpcCondition[intHjalririaCount + 2 + i].Value = p_arrRecType[i];
                }

                for (int i = 0; i < p_lstDeptid.Count; i++)
                {
                    dpcCondition[intHjalririaCount + 2 + p_arrRecType.Length + i].Value = p_lstDeptid[i];
                }

                for (Int32 intIndex = 0; intIndex < lstTermValues.Count; intIndex++)
                {
                    dpcCondition[intHjalririaCount + 2 + p_arrRecType.Length + p_lstDeptid.Count + intIndex].Value = lstTermValues[intIndex];
                }

                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, dpcCondition);

                // An empty result is returned as fetched; only a non-empty one is re-sorted.
                if (dtResult.Rows.Count > 0)
                {
                    dtResult.DefaultView.Sort = "deptname_vchr, itemname_vchr";
                    // The SQL has no order by, so this line does the ordering: ToTable copies the
                    // view into a new table sorted by department name, then item name.
                    dtResult = dtResult.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText LogText = new clsLogText();
                LogText.LogError(objEx);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据职工ID加载其拥有权限的部门
        /// </summary>
        /// <param name="strEmpid">职工ID</param>
        /// <param name="p_lstAllDept">科室列表</param>
        /// <returns>执行成功的记录数</returns>
        [AutoComplete(true)]
        public long m_lngGetAllDeptByEmpid(String p_strHjalririaId, String strEmpid, out List<clsDepartmentVO> p_lstAllDept)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            // Starts empty, so the caller gets an empty list when the employee has no linked
            // department or a query fails.
            p_lstAllDept = new List<clsDepartmentVO>();

            // 1、取得全院的科室信息
            strSQL = @"select a.deptid_chr, a.deptname_vchr, a.parentid, attributeid, a.inpatientoroutpatient_int
                                  from t_bse_deptdesc a
                                 where a.status_int = 1 and a.hjalririaid_chr = ?
                                 order by a.code_vchr";

            // The first query fills dtAll with every active department (status_int 1) of the
            // hjalriria. It serves as the tree in which the recursive walk looks for child
            // departments.
            clsHRPTableService objSvc = new clsHRPTableService();
            try
            {
                DataTable dtAll = null;
                IDataParameter[] idpDeptParams = null;
                objSvc.CreateDatabaseParameter(1, out idpDeptParams);
                idpDeptParams[0].Value = p_strHjalririaId;
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtAll, idpDeptParams);

                //2、取得相应职工拥有权限的科室
                DataTable dtDept = null;
                String strAdd = String.Empty;
                List<String> lstTermValues = new List<string>();

                // Values follow placeholder order: a's hjalriria, b's hjalriria, the employee
                // pattern, then the optional hjalriria clause from {0}.
                lstTermValues.Add(p_strHjalririaId);
                lstTermValues.Add(p_strHjalririaId);
                // The employee id must match exactly. Only links with no end date count.
                lstTermValues.Add(strEmpid);
                // trim applies only to the stored empid_chr, so stored ids with surrounding spaces
                // still match. strEmpid itself is bound as given.
                strSQL = @"select b.deptid_chr, b.deptname_vchr, b.code_vchr, b.parentid, b.attributeid, b.inpatientoroutpatient_int
                                from t_bse_deptemp a, t_bse_deptdesc b
                                where a.deptid_chr = b.deptid_chr
                                and a.end_dat is null
                                and a.hjalririaid_chr = ?
                                and b.hjalririaid_chr = ?
                                and trim(a.empid_chr) = ?
                                {0}
                                order by code_vchr";
                if (!String.IsNullOrEmpty(p_strHjalririaId))
                {
                    strAdd += " and b.hjalririaid_chr = ? ";
                    lstTermValues.Add(p_strHjalririaId);
                }
                // {0} is filled before the parameter array is sized from the same list, so the ?
                // count and lstTermValues agree: 3 values without the clause, 4 with it.
                strSQL = string.Format(strSQL, strAdd);

                IDataParameter[] idpChargeParams = null;
                Int32 intTermValue = lstTermValues.Count;
                objSvc.CreateDatabaseParameter(intTermValue, out idpChargeParams);

                for (Int32 intIndex = 0; intIndex < intTermValue; intIndex++)
                {
                    idpChargeParams[intIndex].Value = lstTermValues[intIndex];
                }

                // lngRes now holds this second call's result, and that is what the method returns.
                // The list is built only when it is positive and both tables were filled.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dtDept, idpChargeParams);

                //3、整理最后取得有权限的科室数据
                if (lngRes > 0 && dtAll != null && dtDept != null)
                {
                    DataRow dr = null;
                    // has is shared by all recursive calls and keyed by department id. A
                    // department reached twice, from two linked parents or both directly and as a
                    // child, is added once.
                    Hashtable has = new Hashtable();
                    for (int i = 0; i < dtDept.Rows.Count; i++)
                    {
                        dr = dtDept.Rows[i];
                        // Each linked department is added first, then its descendants from dtAll,
                        // depth first. The list keeps that order.
                        m_mthGetAllDeptRetrieve(dr, dtAll, ref has, ref p_lstAllDept);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText LogText = new clsLogText();
                LogText.LogError(objEx);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 整理有职工权限的所有科室
        /// </summary>
        [AutoComplete(true)]
        private void m_mthGetAllDeptRetrieve(DataRow drRow, DataTable dtSource, ref Hashtable has, ref List<clsDepartmentVO> lstDept)
        {
            // Builds one value object from the row. The row may come from dtDept or from dtAll;
            // both have the five columns read here.
            clsDepartmentVO objVo = new clsDepartmentVO();
            // Name and id are copied twice, once as the combo box display and value pair and once
            // as the department fields.
            objVo.StrComboxName = drRow["deptname_vchr"].ToString();
            objVo.StrComboxValue = drRow["deptid_chr"].ToString();
            objVo.strDeptID = drRow["deptid_chr"].ToString();
            objVo.strDeptName = drRow["deptname_vchr"].ToString();
            objVo.strPARENTID = drRow["parentid"].ToString();
            objVo.strATTRIBUTEID = drRow["attributeid"].ToString();
            // TryParse leaves 0 in intInPatientOrOutPatient when the column is null or not a
            // number.
            Int32.TryParse(drRow["inpatientoroutpatient_int"].ToString().Trim(), out objVo.intInPatientOrOutPatient);
            // A duplicate id is not added again, but the walk below still runs, so its children
            // are visited again and skipped the same way.
            if (!has.ContainsKey(objVo.strDeptID))
            {
                lstDept.Add(objVo);
                has.Add(objVo.strDeptID, objVo.strDeptName);
            }
            // Children are the rows of dtSource whose parentid equals this department's id,
            // compared as a quoted string literal.
            DataRow[] drs = dtSource.Select("parentid = '" + drRow["deptid_chr"].ToString() + "'");
            foreach (DataRow dr in drs)
            {
                // The recursion stops at departments that have no child rows in dtSource.
                m_mthGetAllDeptRetrieve(dr, dtSource, ref has, ref lstDept);
            }
        }

    }
}
