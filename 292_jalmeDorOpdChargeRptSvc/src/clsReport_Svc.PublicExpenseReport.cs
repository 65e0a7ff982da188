/*
 * Runs two reports over outpatient charge data: each builds one Oracle SQL string and returns its
 * rows in a DataTable through clsHRPTableService. Both methods confine every table to one
 * hjalriria id by pasting that id into the SQL with its quotes doubled. Report ids and date ranges
 * are bound as positional '?' parameters, so the order in which values are supplied must match the
 * order of the markers in the final text. Optional pay-type and operator filters go into format
 * slots before the query runs; any exception is logged, and the service is disposed in finally.
 * The first method totals fees per report group, and the second lists settled charges with their
 * fees split by group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Totals per report group. The rows are the report's group definitions (w), outer-joined
        /// to two aggregates. x sums recipe-detail fees per group. y sums category amounts of
        /// settled charges (status_int = 1). sbfee is derived as totalfee minus gffee, so 800 and
        /// 300 give 500. gfzffee is totalsum minus acctsum. The method returns the data service's
        /// result code, or 0 if anything throws, because the catch only logs.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetGovstatReport_GFJZHZ(string p_strRptId,
            string p_strDateBegin, string p_strDateEnd, string[] p_strGfTypeIdArr,
            string p_strChargeEmpId, string p_strHjalririaID,
            out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            string strSql = string.Empty;
            // Declared before the try so that the finally block can reach it and dispose it.
            clsHRPTableService objHRPService = null;
            IDataParameter[] objParams = null;
            List<string> lstBSV = new List<string>();
            try
            {
                objHRPService = new clsHRPTableService();
                // The hjalriria id is concatenated into SQL literals, so its single quotes are
                // doubled.
                if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
                string strCondition1 = string.Empty;
                string strCondition2 = string.Empty;
                if (p_strGfTypeIdArr != null &&
                    p_strGfTypeIdArr.Length > 0)
                {
                    // Slot {0} takes pay-type ids for groups whose ismedover is 10, slot {1} for
                    // 11, and slot {2} for every other group. ismedover comes from the decode over
                    // type_vchr in the b subqueries. The same condition text is inserted into both
                    // x and y, so the aliases t and b must exist in both.
                    strCondition1 = @" and (b.ismedover = 10 and
                                       t.paytypeid_chr in
                                       ({0}) or
                                       b.ismedover = 11 and t.paytypeid_chr in ({1}) or
                                       b.ismedover = 0 and
                                       t.paytypeid_chr in
                                       ({2})) ";
                    StringBuilder strTemp1Builder = new StringBuilder(128);
                    StringBuilder strTemp2Builder = new StringBuilder(128);
                    StringBuilder strTemp3Builder = new StringBuilder(128);
                    // Each list starts with an '' entry, so the IN list is never empty even when
                    // no id lands in it. For example, ids A and B give "'','A','B'" in the third
                    // list.
                    strTemp1Builder.Append("''");
                    strTemp2Builder.Append("''");
                    strTemp3Builder.Append("''");
                    foreach (string str in p_strGfTypeIdArr)
                    {
                        // Quotes are doubled because the ids become SQL literals. A null id stays
                        // null, and appending it adds nothing, which yields an extra '' entry.
                        string strValue = str == null ? null : str.Replace("'", "''");
                        if (!lstBSV.Contains(str))
                        {
                            strTemp1Builder.Append(",'").Append(strValue).Append("'");
                        }
                        else
                        {
                            strTemp2Builder.Append(",'").Append(strValue).Append("'");
                        }
                        // The third list receives every id, whichever branch the check above took.
                        strTemp3Builder.Append(",'").Append(strValue).Append("'");
                    }
                    // The three lists fill the three IN clauses of the condition text in order.
                    strCondition1 = string.Format(strCondition1, strTemp1Builder.ToString(), strTemp2Builder.ToString(), strTemp3Builder.ToString());
                }
                else
                {
                    // With no pay-type ids, the filter is still applied, using only the
                    // placeholder entry. An empty operator id, by contrast, drops its filter
                    // altogether.
                    strCondition1 = " and t.paytypeid_chr in ('') ";
                }
                // The operator id is inserted as a quoted literal rather than a '?' marker, which
                // keeps the parameter count fixed at seven.
                if (!string.IsNullOrEmpty(p_strChargeEmpId))
                {
                    strCondition2 = " and t.operemp_chr = '" + p_strChargeEmpId.Replace("'", "''") + "' ";
                }

                // Charges whose category maps to no group are summed under 'null000' and only
                // reach the output by equality with a w item id. The outer joins from w keep
                // groups that have no charges, and nvl turns their sums into 0.
                strSql = @"select w.itemname,
                               nvl(x.totalfee, 0) as totalfee,
                               nvl(x.totalfee, 0) - nvl(y.gffee, 0) as sbfee,
                               nvl(y.gffee, 0) as gffee,
                               nvl(y.gfjzfee, 0) as gfjzfee,
                               nvl(y.gfzffee, 0) as gfzffee
                          from (select b1.groupid_chr as itemid, b1.groupname_chr as itemname
                                  from (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') b1
                                 where b1.rptid_chr = ?
                                 order by b1.groupid_chr) w,
                               (select nvl(b.groupid_chr, 'null000') as itemid,
                                       sum(a.tolfee_mny) as totalfee,
                                       sum(a.sbsum_mny) as sbfee
                                  from (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') t,
                                        (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                       (select b1.groupid_chr,
                                               b2.typeid_chr,
                                               decode(trim(b1.type_vchr), 10, 10, 11, 11, 0) ismedover
                                          from (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') b1,
                                                (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') b2
                                         where b1.rptid_chr = b2.rptid_chr
                                           and b1.groupid_chr = b2.groupid_chr
                                           and b1.rptid_chr = ?) b
                                 where t.chargeno_chr = a.chargeno_chr
                                   and a.itemcatid_chr = b.typeid_chr(+)
                                   and t.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       {0}
                                       {1}
                                 group by b.groupid_chr
                                 order by b.groupid_chr) x,
                               (select nvl(b.groupid_chr, 'null000') as itemid,
                                       sum(a.totalsum_mny) as gffee,
                                       sum(a.acctsum_mny) as gfjzfee,
                                       sum(a.totalsum_mny - a.acctsum_mny) as gfzffee
                                  from (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') t,
                                        (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                       (select b1.groupid_chr,
                                               decode(trim(b1.type_vchr), 10, 10, 11, 11, 0) ismedover,
                                               b2.typeid_chr
                                          from (select * from t_aid_rpt_gop_def where hjalririaid_chr = '" + p_strHjalririaID + @"') b1,
                                                (select * from t_aid_rpt_gop_rla where hjalririaid_chr = '" + p_strHjalririaID + @"') b2
                                         where b1.rptid_chr = b2.rptid_chr
                                           and b1.groupid_chr = b2.groupid_chr
                                           and b1.rptid_chr = ?) b
                                 where t.chargeno_chr = a.chargeno_chr
                                   and a.itemcatid_chr = b.typeid_chr(+)
                                   and t.status_int = 1
                                   and t.operdate_dat between
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       {0}
                                       {1}
                                 group by b.groupid_chr
                                 order by b.groupid_chr) y
                         where w.itemid = x.itemid(+)
                           and w.itemid = y.itemid(+)";
                // {0} and {1} each occur twice, and Format fills every occurrence. The text has no
                // other braces, so none need escaping.
                strSql = string.Format(strSql, strCondition1, strCondition2);
                // There are seven markers, in textual order: the report id in w, then the report
                // id and both dates in x, then the report id and both dates in y.
                objHRPService.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = p_strRptId;
                objParams[1].Value = p_strRptId;
                objParams[2].Value = p_strDateBegin;
                objParams[3].Value = p_strDateEnd;
                objParams[4].Value = p_strRptId;
                objParams[5].Value = p_strDateBegin;
                objParams[6].Value = p_strDateEnd;
                // The data service fills p_dtbResult and supplies the return code. This is the
                // last statement in the try, so a throw here leaves lngRes at 0.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. The caller sees a return of 0, and
                // p_dtbResult may still be null.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Runs on every path, including after a logged failure.
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists settled charges in the date range whose recipe pstauts_int is neither -2 nor -1.
        /// Each row carries the patient, operator name, diagnosis, the sums of groups 001 to 011 of
        /// the report, and derived totals. The rows are de-duplicated with distinct and ordered by
        /// operation date.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetGovstatReport_GFBP(string p_strRptId,
            string p_strDateBegin, string p_strDateEnd, string[] p_strGfTypeIdArr,
            string p_strChargeEmpId, string p_strHjalririaID,
            out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            string strSql = string.Empty;
            clsHRPTableService objHRPService = null;
            IDataParameter[] objParams = null;
            string[] strMEDConditionStrArr = null;
            try
            {
                objHRPService = new clsHRPTableService();
                // The system parameter is read with the hjalriria id as given, before its quotes
                // are doubled for the SQL below. The value is split on ';' with empty entries
                // dropped, which gives the category ids used for {3}.
                strMEDConditionStrArr = objHRPService.m_strGetSysParaValue("1104", p_strHjalririaID).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
                // Collects parameter values in exactly the order in which the '?' markers appear
                // once the SQL is formatted.
                List<string> lstParas = new List<string>();
                string strCondition1 = string.Empty;
                string strCondition2 = string.Empty;
                string strMEDConditionSql1 = string.Empty;
                string strTemp = string.Empty;
                // This subselect fills each of the eleven {0} slots, two markers apiece. Format
                // inserts identical text each time, so only the bound values tell the fee columns
                // apart.
                strTemp = @" select aa.typeid_chr from t_aid_rpt_gop_rla aa where aa.flag_int = 1 and (aa.groupid_chr = ?) and aa.rptid_chr = ? and aa.hjalririaid_chr = '" + p_strHjalririaID + @"'";

                // The pairs bind in column order: 001 to v_zyf, 002 v_xyf, 003 v_zcf, 004 v_jcf,
                // 005 v_zlf, 006 v_hyf, 007 v_gjf, 008 v_spzlyf, 009 v_ssf, 010 v_sxf, 011 v_cwf.
                // Reordering these lines moves amounts into the wrong columns.
                string strID = p_strRptId;
                lstParas.Add("001");
                lstParas.Add(strID);
                lstParas.Add("002");
                lstParas.Add(strID);
                lstParas.Add("003");
                lstParas.Add(strID);
                lstParas.Add("004");
                lstParas.Add(strID);
                lstParas.Add("005");
                lstParas.Add(strID);
                lstParas.Add("006");
                lstParas.Add(strID);
                lstParas.Add("007");
                lstParas.Add(strID);
                lstParas.Add("008");
                lstParas.Add(strID);
                lstParas.Add("009");
                lstParas.Add(strID);
                lstParas.Add("010");
                lstParas.Add(strID);
                lstParas.Add("011");
                lstParas.Add(strID);

                // The dates come next because the between clause follows every fee subselect in
                // the text. The {3} slot in between holds literals only, so it adds no markers.
                lstParas.Add(p_strDateBegin);
                lstParas.Add(p_strDateEnd);

                if (p_strGfTypeIdArr != null &&
                    p_strGfTypeIdArr.Length > 0)
                {
                    // One marker is added per id. For example, three ids give "in (?, ?, ?) " once
                    // the Substring strips the trailing ", ". The ids go after the dates because
                    // {1} follows the between clause.
                    strCondition1 = " and c.paytypeid_chr in (";

                    for (int i = 0; i < p_strGfTypeIdArr.Length; i++)
                    {
                        strCondition1 += "?, ";
                        lstParas.Add(p_strGfTypeIdArr[i]);
                    }
                    strCondition1 = strCondition1.Substring(0, strCondition1.Length - 2) + ") ";
                }
                else
                {
                    strCondition1 = " and c.paytypeid_chr in ('') ";
                }
                // The operator marker is added last, matching the position of {2} at the end of
                // the inner where clause.
                if (!string.IsNullOrEmpty(p_strChargeEmpId))
                {
                    strCondition2 = "and c.operemp_chr = ?";
                    lstParas.Add(p_strChargeEmpId);
                }
                // {3} is built as a literal list from the system parameter, starting with an ''
                // entry and doubling quotes. For example, "X;Y" gives "'','X','Y'".
                StringBuilder strTemp1Builder = new StringBuilder(128);
                strTemp1Builder.Append("''");
                if (strMEDConditionStrArr != null &&
                    strMEDConditionStrArr.Length > 0)
                {
                    foreach (string str in strMEDConditionStrArr)
                    {
                        strTemp1Builder.Append(",'").Append(str.Replace("'", "''")).Append("'");
                    }
                }
                strMEDConditionSql1 = strTemp1Builder.ToString().Trim();

                // gfzfbl is blank when jz is 0, which avoids dividing by zero. Otherwise gfzf 25
                // and jz 200 give "12.5%". v_jcf and v_gjf split groups 004 and 007 at 300 on each
                // category amount. v_ypcbje is the detail fee minus the over-step category amount,
                // and is nvl'd to 0 unless both sides have rows for the charge. zfje is ylfzje
                // minus jz minus ypcbje, so 500, 200 and 30 give 270.
                strSql = @"select distinct v_operdate as operdate,
       v_chargename as chargename,
       v_patientname as patientname,
       v_govcard as govcard,
       v_govtype as govtype,
       v_diag as diag,
       nvl(v_zyf, 0) as zyf,
       nvl(v_xyf, 0) as xyf,
       nvl(v_zcf, 0) as zcf,
       nvl(v_jcf, 0) as jcf,
       nvl(v_zlf, 0) as zlf,
       nvl(v_hyf, 0) as hyf,
       nvl(v_gjf, 0) as gjf,
       nvl(v_spzlyf, 0) as spzlyf,
       nvl(v_ssf, 0) as ssf,
       nvl(v_sxf, 0) as sxf,
       nvl(v_cwf, 0) as cwf,
       nvl(v_jz, 0) as jz,
       decode(nvl(v_jz, 0), 0, '', round(100 * nvl(v_gfzf, 0) / v_jz, 2) || '%') as gfzfbl,
       nvl(v_gfzf, 0) as gfzf,
       nvl(v_gfjz, 0) as gfjz,
       nvl(v_ypcbje, 0) as ypcbje,
       nvl(v_ylfzje, 0) - nvl(v_jz, 0) - nvl(v_ypcbje, 0) as zfje,
       nvl(v_ylfzje, 0) as ylfzje,
       chargeno_chr
  from (select to_char(c.operdate_dat, 'yyyy-mm-dd') as v_operdate,
               w.lastname_vchr as v_chargename,
               e.lastname_vchr as v_patientname,
               e.govcard_chr as v_govcard,
               decode(a.type_int, 2, 3, 0) as v_govtype,
               f.diag_vchr v_diag,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_zyf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_xyf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_zcf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})
                   and m.totalsum_mny < 300) as v_jcf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_zlf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_hyf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})
                   and m.totalsum_mny >= 300) as v_gjf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_spzlyf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_ssf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_sxf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr
                   and m.itemcatid_chr in ({0})) as v_cwf,
               (select sum(m.totalsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_jz,
               (select sum(m.totalsum_mny - m.acctsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_gfzf,
               (select sum(m.acctsum_mny)
                  from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m
                 where m.chargeno_chr = c.chargeno_chr) as v_gfjz,
               (select m1.tolfee - m2.tolfee
                  from (select sum(m11.tolfee_mny) as tolfee, m11.chargeno_chr
                          from (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + p_strHjalririaID + @"') m11
                         where m11.itemcatid_chr in
                               ({3})
                         group by m11.chargeno_chr) m1,
                       (select sum(m22.totalsum_mny) as tolfee, m22.chargeno_chr
                          from (select * from t_opr_chargecat_plus where hjalririaid_chr = '" + p_strHjalririaID + @"') m22
                         where m22.medoverstepflag_int = 1
                           and m22.itemcatid_chr in
                               ({3})
                         group by m22.chargeno_chr) m2
 where m1.chargeno_chr = m2.chargeno_chr
   and m1.chargeno_chr = c.chargeno_chr) as v_ypcbje,
               c.totalsum_mny as v_ylfzje,
               b.chargeno_chr
          from (select * from t_opr_outpatientrecipe where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                (select * from t_opr_reciperelation where hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                (select * from t_opr_charge where hjalririaid_chr = '" + p_strHjalririaID + @"') c,
                (select * from t_bse_patient where hjalririaid_chr = '" + p_strHjalririaID + @"') e,
               (select t.casehisid_chr, t.diag_vchr
                  from (select * from t_opr_outpatientcasehis where hjalririaid_chr = '" + p_strHjalririaID + @"') t
                 where t.status_int = 1) f,
                (select * from t_bse_employee where hjalririaid_chr = '" + p_strHjalririaID + @"') w
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and b.chargeno_chr = c.chargeno_chr
           and a.patientid_chr = e.patientid_chr
           and a.casehisid_chr = f.casehisid_chr(+)
           and c.status_int = 1
           and a.pstauts_int not in(-2,-1)
           and c.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
             {1}
           and c.operemp_chr = w.empid_chr  
             {2}) order by v_operdate ";
                // Slot {0} gets the group subselect, {1} the pay-type filter, {2} the operator
                // filter and {3} the category literals.
                strSql = string.Format(strSql, strTemp, strCondition1, strCondition2, strMEDConditionSql1);
                // The count is 22 for the group pairs, plus 2 dates, plus one per pay-type id,
                // plus 1 if an operator id was given.
                int intCount = lstParas.Count;
                objHRPService.CreateDatabaseParameter(intCount, out objParams);
                for (int i = 0; i < intCount; i++)
                {
                    objParams[i].Value = lstParas[i];
                }
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // Logs and swallows the exception, so the method returns 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Disposes the service whether the query succeeded or failed.
                objHRPService.Dispose();
                objHRPService = null;
            }
            return lngRes;
        }

    }
}
