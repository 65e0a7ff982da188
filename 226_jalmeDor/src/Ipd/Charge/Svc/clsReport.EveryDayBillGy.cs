/*
 * Produces a bed-sorted list of one day's inpatient charges for a report, with one row per
 * charge-item grouping. After the privilege check, three system-parameter lookups and one pay-type
 * lookup settle two SQL fragments: the quoted list of special pay types, and the j subquery of
 * bed_glyb prices and self-pay scales. Type then picks one of three near-identical union queries.
 * Each query splits registrations into ordinary pay types and special ones, whose items can be
 * repriced through j. Placeholders are replaced and values are bound through the shared
 * objDataArray in '?' order, and the result is sorted and returned in dt.
 */
using System;
using System.Data;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
using System.Security.Principal;

namespace jalmeDor.Ipd.Charge.Svc
{
public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// Builds one day's inpatient charge list for the report ID p_strRptID. Type selects the
        /// filter: 1 is by ward (ID is an area ID, or "00" for all wards), 2 is by registration (ID
        /// is one registerid_chr, or a semicolon-separated list), and 3 is by inpatient number. Any
        /// other Type leaves strSql empty. The result is sorted by bed and returned in dt. A
        /// negative return means the privilege check or the query failed.
        /// </summary>
        [AutoComplete]
        public long m_lngRptEveryDayBillEntryByRptID_gy(IPrincipal p_objPrincipal,string ID,string BillDate, int Type,int ItemCodeType,string p_strRptID,
                                                int p_intInpatientCount, out DataTable dt, string p_strHjalririaID)
        {
            // Holds the latest data-service return code, so the value returned is set by whichever
            // call ran last.
            long m_lngRetVal = 0;
            string strSql = "";
            // dt is created before any return because it is an out parameter. Even the early
            // privilege failure hands back an empty table rather than null.
            dt = new DataTable();
            // This one data service runs every lookup below and the main query.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Each call to CreateDatabaseParameter replaces this array. The main query binds
            // whatever array was built last, so every Type branch has to rebuild it with exactly
            // as many values as its SQL has '?' marks.
            IDataParameter[] objDataArray = null;
            //检查调用权限

            m_lngRetVal = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngRptEveryDayBillEntryByRptID_gy");
            // Any negative privilege result becomes -1, and no database access happens in that
            // case.
            if (m_lngRetVal < 0)
            {
                return -1;
            }
            // The unescaped value is kept for bound parameters. A bound value reaches the database
            // as is, so doubling its quotes would make it differ from the stored ID.
            string strHjalririaIDValue = p_strHjalririaID;
            if (p_strHjalririaID != null)
            {
                // Quotes are doubled because the hjalriria ID is pasted inside '...' literals in
                // every query below. For example, A'B becomes A''B.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            #region 给主程序用到得代码
            #region "市医保算法(传医保自负比例时要用到)"
                 // This is the default when parameter 0027 is absent, and it keeps the in (...)
                 // and not in (...) tests valid SQL. Not in over this empty subquery holds for
                 // every row and in holds for none. So the second union half of every query
                 // returns nothing, and all charges come from the first half.
                 string strOtherPayTypeIDs = "select null from dual where 1 = 0";
                 // This is the source aliased j in the second half of each union, outer-joined on
                 // item ID so it can override unit price, scale and total. Rows with islixiu_int 0
                 // are the default set, and the 0028 and 0029 checks below can swap them for 1 or
                 // 2.
                 string strJoinSql = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 0 and m.hjalririaid_chr = '"+p_strHjalririaID+"' ) j";//机动比
                 string strParmOtherPayTypeId = string.Empty;

                 ArrayList alParmOtherPayTypeIDs = new ArrayList();
                 DataTable dtOtherPayTypeID = new DataTable();

                 // Parameter 0027 is read for this hjalriria only. Its text is a
                 // semicolon-separated list of pay-type IDs.
                 string strParmSql = "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0027' and a.hjalririaid_chr = '" + p_strHjalririaID + "' ";
                 // The return code of this lookup is not kept. Only whether rows came back
                 // matters.
                 objHRPSvc.lngGetDataTableWithoutParameters(strParmSql, ref dtOtherPayTypeID);
                
                 // When no 0027 row exists, strOtherPayTypeIDs stays an empty subquery, so no pay type is special.
                 if (dtOtherPayTypeID != null && dtOtherPayTypeID.Rows.Count > 0)
                 {
                     // Only the first row's first column is read, trimmed at both ends.
                     strParmOtherPayTypeId = dtOtherPayTypeID.Rows[0][0].ToString().Trim();
                     // Turns the semicolon list into a quoted SQL list: A;B becomes 'A','B'. That
                     // text is pasted into every in and not in test of the chosen query, in both
                     // union halves.
                     strOtherPayTypeIDs = "'" + strParmOtherPayTypeId.Replace(";", "','") + "'";
                     alParmOtherPayTypeIDs.AddRange(strParmOtherPayTypeId.Split(';'));
                 }

                 //获得登记的标志（是否定点医院） 0 定点 1机动  2省外
                 DataTable dtBeHospID = new DataTable();
                 string strSqlPayTypeID = string.Empty;
                 // ID is used here as a registration ID, whatever the Type. The pay type it yields
                 // decides which islixiu_int set j reads.
                 strSqlPayTypeID = @"select b.paytypeid_chr from t_opr_bih_register b where b.registerid_chr = ? and b.hjalririaid_chr = ? ";

                 // Two values in '?' order: the registration ID, then the raw hjalriria ID.
                 objHRPSvc.CreateDatabaseParameter(2, ref objDataArray);
                 objDataArray[0].Value = ID;
                 objDataArray[1].Value = strHjalririaIDValue;
                

                 // The return code of this lookup stays in m_lngRetVal until the main query below
                 // replaces it.
                 m_lngRetVal = objHRPSvc.lngGetDataTableWithParameters(strSqlPayTypeID, ref dtBeHospID, objDataArray);
                 // It stays empty when no registration matched. Both overrides below need a
                 // non-empty pay type, so j then keeps islixiu_int 0.
                 string strBeHospID = "";
                 if (dtBeHospID != null && dtBeHospID.Rows.Count > 0)
                 {
                     // Only the first matching row is read.
                     strBeHospID = dtBeHospID.Rows[0][0].ToString().Trim();
                 }
                 
                 DataTable dtBeHospParmValue = new DataTable();
                 // Parameter 0028 is read as text that may contain the registration's pay type.
                 string strParmValSql="select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0028' and a.hjalririaid_chr = '" + p_strHjalririaID + "' ";
                 objHRPSvc.lngGetDataTableWithoutParameters(strParmValSql, ref dtBeHospParmValue);
                 // Contains is a plain substring test on the parameter text, not a split list, so
                 // the pay type only has to appear somewhere in it. When it does, j switches to
                 // the islixiu_int 1 rows.
                 if (dtBeHospParmValue.Rows.Count > 0 && strBeHospID != "" && dtBeHospParmValue.Rows[0][0].ToString().Contains(strBeHospID))
                 {
                     // Same columns and hjalriria filter as the default; only the islixiu_int
                     // value changes.
                     strJoinSql= @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 1 and m.hjalririaid_chr = '" + p_strHjalririaID + "' ) j";
                 }

                 DataTable dtOldPayType = new DataTable();
                 // Parameter 0029 follows the same pattern and selects the islixiu_int 2 rows.
                 string strOldPayTypeSql = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0029'
and a.hjalririaid_chr = '" + p_strHjalririaID + "'";
                 objHRPSvc.lngGetDataTableWithoutParameters(strOldPayTypeSql, ref dtOldPayType);
                 // This test runs after the 0028 one. When the pay type appears in both
                 // parameters, the islixiu_int 2 rows win because this assignment comes last.
                 if (dtOldPayType.Rows.Count > 0 && strBeHospID != "" && dtOldPayType.Rows[0][0].ToString().Contains(strBeHospID))
                 {
                     strJoinSql = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 2
and m.hjalririaid_chr = '" + p_strHjalririaID + "') j";
                 }
                #endregion
            #endregion
            
            //按科室明细
            if (Type == 1)
            {
                // Stays empty for all wards, which adds nothing to the text after the between
                // clause.
                string strReportAreaID;
                strReportAreaID = "";
                // ID 00 means every ward. Any other value adds an area filter whose '?' is the
                // last mark in each union half.
                if (ID != "00")
                {
                    // The leading space keeps this clause apart from the closing to_date call it
                    // is appended to.
                    strReportAreaID = " and c.areaid_chr = ? ";

                    // Eight values, four per half in text order: the report ID inside subquery k,
                    // day start, day end, then the area ID after the between clause.
                    objHRPSvc.CreateDatabaseParameter(8, ref objDataArray);
                    objDataArray[0].Value = p_strRptID;
                    // BillDate must be in yyyy-mm-dd form for the to_date mask to parse it with
                    // the appended time. The bounds are inclusive, from 00:00:00 to 23:59:59, so
                    // the whole day is covered at second precision.
                    objDataArray[1].Value = BillDate + " 00:00:00";
                    objDataArray[2].Value = BillDate + " 23:59:59";
                    objDataArray[3].Value = ID;
                    objDataArray[4].Value = p_strRptID;
                    objDataArray[5].Value = BillDate + " 00:00:00";
                    objDataArray[6].Value = BillDate + " 23:59:59";
                    objDataArray[7].Value = ID;

                }
                else
                {
                    // Without the area filter each half has three marks, which gives six values.
                    objHRPSvc.CreateDatabaseParameter(6, ref objDataArray);
                    objDataArray[0].Value = p_strRptID;
                    objDataArray[1].Value = BillDate + " 00:00:00";
                    objDataArray[2].Value = BillDate + " 23:59:59";
                    objDataArray[3].Value = p_strRptID;
                    objDataArray[4].Value = BillDate + " 00:00:00";
                    objDataArray[5].Value = BillDate + " 23:59:59";
                }

            // First half: ordinary pay types at the charge's own unit price. The scale is
            // newdiscount_dec when discountflag is 1, else discount_dec when the charge is paid
            // (pstatus_int 2), else the insurance item's precent_dec. Second half: only the
            // special pay types. A matching j row replaces the price, the scale and the total, and
            // j.ybself_scale takes precedence over the discount fields. union all keeps every row
            // of both halves. Only the ward query also limits registrations to pstatus_int 1 or 4.
            strSql =
"select a.registerid_chr,\r\n       d.lastname_vchr,\r\n       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n       c.inpatientid_chr,\r\n       e.deptname_vchr,\r\n       [ ITEMCODETYPE ],\r\n       a.clacarea_chr,\r\n       a.chargeitemname_chr,\r\n       a.spec_vchr,\r\n       a.unit_vchr,\r\n       a.unitprice_dec,\r\n       a.invcateid_chr,\r\n       a.orderexectype_Int,\r\n       (case\r\n         when a.discountflag = 1 then\r\n          a.newdiscount_dec\r\n         when a.pstatus_int = 2 then\r\n          a.discount_dec\r\n         else\r\n          h.precent_dec\r\n       end) as precent_dec,\r\n       f.code_chr,\r\n       f.bed_no,\r\n       sum(a.amount_dec) as amount_dec,\r\n       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n       (case a.pstatus_int\r\n         when 2 then\r\n          '√已交费'\r\n         else\r\n          ''\r\n       end) as des_vchr,\r\n       g.typename_vchr as ipinvoname,\r\n       g.sortcode_int,\r\n       k.groupid_chr,\r\n       k.groupname_chr,\r\n       a.discountflag\r\n  from t_opr_bih_patientcharge a,\r\n       t_bse_chargeitem b,\r\n       t_opr_bih_register c,\r\n       t_opr_bih_registerdetail d,\r\n       t_aid_inschargeitem h,\r\n       t_bse_deptdesc e,\r\n       t_bse_bed f,\r\n       t_bse_chargeitemextype g,\r\n       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n         where a.flag_int = '4'\r\n           and a.rptid_chr = b.rptid_chr\r\n           and a.groupid_chr = b.groupid_chr\r\n           and a.rptid_chr = ?\r\n           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k\r\n where a.invcateid_chr = k.typeid_chr\r\n   and c.paytypeid_chr = h.copayid_chr\r\n   and b.itemid_chr = h.itemid_chr\r\n   and a.chargeitemid_chr = b.itemid_chr(+)\r\n   and a.registerid_chr = c.registerid_chr\r\n   and a.registerid_chr = d.registerid_chr\r\n   and a.createarea_chr = e.deptid_chr\r\n   and a.registerid_chr = f.bihregisterid_chr(+)\r\n   and a.invcateid_chr = g.typeid_chr\r\n   and a.status_int = 1\r\n   and a.pstatus_int in (1, 2)\r\n   and (c.pstatus_int = 1 or c.pstatus_int = 4)\r\n   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.paytypeid_chr not in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + strReportAreaID + @"
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          a.unitprice_dec,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr
union all
select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.itemprice_mny
         else
          a.unitprice_dec
       end) as unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.ybself_scale
         when a.discountflag = 1 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.newdiscount_dec
         when a.pstatus_int = 2 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          sum(round(j.itemprice_mny * a.amount_dec, 2))
         else
          sum(round(a.unitprice_dec * a.amount_dec, 2))
       end) as totalmoney,
       (case a.pstatus_int
         when 2 then
          '√已交费'
         else
          ''
       end) as des_vchr,
       g.typename_vchr as ipinvoname,
       g.sortcode_int,
       k.groupid_chr,
       k.groupname_chr,
       a.discountflag
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_opr_bih_registerdetail d,
       t_aid_inschargeitem h,
       t_bse_deptdesc e,
       t_bse_bed f,
       t_bse_chargeitemextype g,
       (select a.groupid_chr, a.typeid_chr, b.groupname_chr
          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
         where a.flag_int = '4'
           and a.rptid_chr = b.rptid_chr
           and a.groupid_chr = b.groupid_chr
           and a.rptid_chr = ?
           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k,
       " + strJoinSql + @"
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and (c.pstatus_int = 1 or c.pstatus_int = 4)
   and c.paytypeid_chr in (" + strOtherPayTypeIDs + @")
   and a.chargeitemid_chr = j.itemid_chr(+)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + strReportAreaID + @"
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          j.ybself_scale,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          j.itemprice_mny,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr,
          c.paytypeid_chr,
          a.unitprice_dec,
          j.itemid_chr" ;
            
            }
            else if (Type == 2)
            {
                // With no semicolon, ID is a single registration bound as a parameter. Otherwise
                // the IDs are pasted into an in list.
                if (ID.IndexOf(";") == -1)
                {


                    // Same two halves as the ward query, with no filter on the registration's
                    // pstatus_int; the last '?' in each half matches a.registerid_chr. totalmoney
                    // rounds each price times amount to 2 places before summing. Two rows with
                    // price 0.335 and amount 1 give 0.34 each, 0.68 together, whereas rounding
                    // their sum 0.67 once would give 0.67.
                    strSql =
"select a.registerid_chr,\r\n       d.lastname_vchr,\r\n       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n       c.inpatientid_chr,\r\n       e.deptname_vchr,\r\n       [ ITEMCODETYPE ],\r\n       a.clacarea_chr,\r\n       a.chargeitemname_chr,\r\n       a.spec_vchr,\r\n       a.unit_vchr,\r\n       a.unitprice_dec,\r\n       a.invcateid_chr,\r\n       a.orderexectype_Int,\r\n       (case\r\n         when a.discountflag = 1 then\r\n          a.newdiscount_dec\r\n         when a.pstatus_int = 2 then\r\n          a.discount_dec\r\n         else\r\n          h.precent_dec\r\n       end) as precent_dec,\r\n       f.code_chr,\r\n       f.bed_no,\r\n       sum(a.amount_dec) as amount_dec,\r\n       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n       (case a.pstatus_int\r\n         when 2 then\r\n          '√已交费'\r\n         else\r\n          ''\r\n       end) as des_vchr,\r\n       g.typename_vchr as ipinvoname,\r\n       g.sortcode_int,\r\n       k.groupid_chr,\r\n       k.groupname_chr,\r\n       a.discountflag\r\n  from t_opr_bih_patientcharge a,\r\n       t_bse_chargeitem b,\r\n       t_opr_bih_register c,\r\n       t_opr_bih_registerdetail d,\r\n       t_aid_inschargeitem h,\r\n       t_bse_deptdesc e,\r\n       t_bse_bed f,\r\n       t_bse_chargeitemextype g,\r\n       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n         where a.flag_int = '4'\r\n           and a.rptid_chr = b.rptid_chr\r\n           and a.groupid_chr = b.groupid_chr\r\n           and a.rptid_chr = ?\r\n           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k\r\n where a.invcateid_chr = k.typeid_chr\r\n   and c.paytypeid_chr = h.copayid_chr\r\n   and b.itemid_chr = h.itemid_chr\r\n   and a.chargeitemid_chr = b.itemid_chr(+)\r\n   and a.registerid_chr = c.registerid_chr\r\n   and a.registerid_chr = d.registerid_chr\r\n   and a.createarea_chr = e.deptid_chr\r\n   and a.registerid_chr = f.bihregisterid_chr(+)\r\n   and a.invcateid_chr = g.typeid_chr\r\n   and a.status_int = 1\r\n   and a.pstatus_int in (1, 2)\r\n   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.paytypeid_chr not in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.registerid_chr = ?
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          a.unitprice_dec,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr
union all
select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.itemprice_mny
         else
          a.unitprice_dec
       end) as unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.ybself_scale
         when a.discountflag = 1 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.newdiscount_dec
         when a.pstatus_int = 2 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          sum(round(j.itemprice_mny * a.amount_dec, 2))
         else
          sum(round(a.unitprice_dec * a.amount_dec, 2))
       end) as totalmoney,
       (case a.pstatus_int
         when 2 then
          '√已交费'
         else
          ''
       end) as des_vchr,
       g.typename_vchr as ipinvoname,
       g.sortcode_int,
       k.groupid_chr,
       k.groupname_chr,
       a.discountflag
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_opr_bih_registerdetail d,
       t_aid_inschargeitem h,
       t_bse_deptdesc e,
       t_bse_bed f,
       t_bse_chargeitemextype g,
       (select a.groupid_chr, a.typeid_chr, b.groupname_chr
          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
         where a.flag_int = '4'
           and a.rptid_chr = b.rptid_chr
           and a.groupid_chr = b.groupid_chr
           and a.rptid_chr = ?
           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k,
       " + strJoinSql + @"
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and a.chargeitemid_chr = j.itemid_chr(+)
   and c.paytypeid_chr in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.registerid_chr = ?
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          j.ybself_scale,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          j.itemprice_mny,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr,
          c.paytypeid_chr,
          a.unitprice_dec,
          j.itemid_chr";

            // Eight values, four per half: report ID, day start, day end, registration ID.
            objHRPSvc.CreateDatabaseParameter(8, ref objDataArray);
                    objDataArray[0].Value = p_strRptID;
                    objDataArray[1].Value = BillDate + " 00:00:00";
                    objDataArray[2].Value = BillDate + " 23:59:59";
                    // ID goes in whole here, since this branch is only taken when it holds no
                    // semicolon.
                    objDataArray[3].Value = ID;
                    objDataArray[4].Value = p_strRptID;
                    objDataArray[5].Value = BillDate + " 00:00:00";
                    objDataArray[6].Value = BillDate + " 23:59:59";
                    objDataArray[7].Value = ID; 
                }
                else
                {
                    // The list is read as if it ends with a semicolon. The element after the last
                    // semicolon is never used.
                    string[] strIDs = ID.Split(';');
                    // The capacity is only a starting size for the buffer and does not limit the
                    // number of IDs.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(strIDs.Length * 15);
                    // For R1;R2; Split gives R1, R2 and an empty string. The loop runs for index 0
                    // only and writes 'R1', and the line below adds 'R2', which gives 'R1','R2'.
                    for (int i = 0; i < strIDs.Length - 2; i++)
                    {
                        // Empty entries inside the list, as from two semicolons in a row, are
                        // skipped.
                        if (!string.IsNullOrEmpty(strIDs[i]))
                        {
                            // Each ID has its quotes doubled because it sits inside a quoted
                            // literal.
                            sb.Append("'" + strIDs[i].Replace("'", "''") + "',");
                        }
                    }
                    // The second-to-last element closes the list with no trailing comma and no
                    // emptiness test. For R1; it is R1 itself, since Split yields R1 and an empty
                    // string.
                    sb.Append("'" + strIDs[strIDs.Length - 2].Replace("'", "''") + "'");

                    // Same query as the single-registration case, except that a.registerid_chr is
                    // tested against the pasted in list, so each half has one '?' fewer.
                    strSql =
"select a.registerid_chr,\r\n       d.lastname_vchr,\r\n       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n       c.inpatientid_chr,\r\n       e.deptname_vchr,\r\n       [ ITEMCODETYPE ],\r\n       a.clacarea_chr,\r\n       a.chargeitemname_chr,\r\n       a.spec_vchr,\r\n       a.unit_vchr,\r\n       a.unitprice_dec,\r\n       a.invcateid_chr,\r\n       a.orderexectype_Int,\r\n       (case\r\n         when a.discountflag = 1 then\r\n          a.newdiscount_dec\r\n         when a.pstatus_int = 2 then\r\n          a.discount_dec\r\n         else\r\n          h.precent_dec\r\n       end) as precent_dec,\r\n       f.code_chr,\r\n       f.bed_no,\r\n       sum(a.amount_dec) as amount_dec,\r\n       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n       (case a.pstatus_int\r\n         when 2 then\r\n          '√已交费'\r\n         else\r\n          ''\r\n       end) as des_vchr,\r\n       g.typename_vchr as ipinvoname,\r\n       g.sortcode_int,\r\n       k.groupid_chr,\r\n       k.groupname_chr,\r\n       a.discountflag\r\n  from t_opr_bih_patientcharge a,\r\n       t_bse_chargeitem b,\r\n       t_opr_bih_register c,\r\n       t_opr_bih_registerdetail d,\r\n       t_aid_inschargeitem h,\r\n       t_bse_deptdesc e,\r\n       t_bse_bed f,\r\n       t_bse_chargeitemextype g,\r\n       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n         where a.flag_int = '4'\r\n           and a.rptid_chr = b.rptid_chr\r\n           and a.groupid_chr = b.groupid_chr\r\n           and a.rptid_chr = ?\r\n           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k\r\n where a.invcateid_chr = k.typeid_chr\r\n   and c.paytypeid_chr = h.copayid_chr\r\n   and b.itemid_chr = h.itemid_chr\r\n   and a.chargeitemid_chr = b.itemid_chr(+)\r\n   and a.registerid_chr = c.registerid_chr\r\n   and a.registerid_chr = d.registerid_chr\r\n   and a.createarea_chr = e.deptid_chr\r\n   and a.registerid_chr = f.bihregisterid_chr(+)\r\n   and a.invcateid_chr = g.typeid_chr\r\n   and a.status_int = 1\r\n   and a.pstatus_int in (1, 2)\r\n   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.paytypeid_chr not in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.registerid_chr in (" + sb.ToString() + @")
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          a.unitprice_dec,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr
union all
select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.itemprice_mny
         else
          a.unitprice_dec
       end) as unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.ybself_scale
         when a.discountflag = 1 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.newdiscount_dec
         when a.pstatus_int = 2 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          sum(round(j.itemprice_mny * a.amount_dec, 2))
         else
          sum(round(a.unitprice_dec * a.amount_dec, 2))
       end) as totalmoney,
       (case a.pstatus_int
         when 2 then
          '√已交费'
         else
          ''
       end) as des_vchr,
       g.typename_vchr as ipinvoname,
       g.sortcode_int,
       k.groupid_chr,
       k.groupname_chr,
       a.discountflag
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_opr_bih_registerdetail d,
       t_aid_inschargeitem h,
       t_bse_deptdesc e,
       t_bse_bed f,
       t_bse_chargeitemextype g,
       (select a.groupid_chr, a.typeid_chr, b.groupname_chr
          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
         where a.flag_int = '4'
           and a.rptid_chr = b.rptid_chr
           and a.groupid_chr = b.groupid_chr
           and a.rptid_chr = ?
           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k,
       " + strJoinSql + @"
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and a.chargeitemid_chr = j.itemid_chr(+)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.paytypeid_chr in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.registerid_chr in (" + sb.ToString() + @")
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          j.ybself_scale,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          j.itemprice_mny,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr,
          c.paytypeid_chr,
          a.unitprice_dec,
          j.itemid_chr";


            // Six values, three per half: report ID, day start, day end.
            objHRPSvc.CreateDatabaseParameter(6, ref objDataArray);
            objDataArray[0].Value = p_strRptID;
            objDataArray[1].Value = BillDate + " 00:00:00";
            objDataArray[2].Value = BillDate + " 23:59:59";
            objDataArray[3].Value = p_strRptID;
            objDataArray[4].Value = BillDate + " 00:00:00";
            objDataArray[5].Value = BillDate + " 23:59:59";

            // Drops the split array and builder once the text is built; the query no longer needs
            // them.
            strIDs = null;
            sb = null;
                }
            }
            //根据住院号统计According to Inpatientid
            else if (Type == 3)
            {
                // Registrations are prefiltered in the c subquery through the [
                // strInpatienCountFile ] placeholder. That subquery already applies the hjalriria
                // filter, so the outer query does not repeat c.hjalririaid_chr. The placeholder
                // comes before subquery k in the text, so its '?' is bound before the report ID.
                strSql =
"select a.registerid_chr,\r\n       d.lastname_vchr,\r\n       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n       c.inpatientid_chr,\r\n       e.deptname_vchr,\r\n       [ ITEMCODETYPE ],\r\n       a.clacarea_chr,\r\n       a.chargeitemname_chr,\r\n       a.spec_vchr,\r\n       a.unit_vchr,\r\n       a.unitprice_dec,\r\n       a.invcateid_chr,\r\n       a.orderexectype_Int,\r\n       (case\r\n         when a.discountflag = 1 then\r\n          a.newdiscount_dec\r\n         when a.pstatus_int = 2 then\r\n          a.discount_dec\r\n         else\r\n          h.precent_dec\r\n       end) as precent_dec,\r\n       f.code_chr,\r\n       f.bed_no,\r\n       sum(a.amount_dec) as amount_dec,\r\n       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n       (case a.pstatus_int\r\n         when 2 then\r\n          '√已交费'\r\n         else\r\n          ''\r\n       end) as des_vchr,\r\n       g.typename_vchr as ipinvoname,\r\n       g.sortcode_int,\r\n       k.groupid_chr,\r\n       k.groupname_chr,\r\n       a.discountflag\r\n  from t_opr_bih_patientcharge a,\r\n       t_bse_chargeitem b,\r\n       (select tb1.registerid_chr,\r\n               tb1.modify_dat,\r\n               tb1.patientid_chr,\r\n               tb1.isbooking_int,\r\n               tb1.inpatientid_chr,\r\n               tb1.inpatient_dat,\r\n               tb1.deptid_chr,\r\n               tb1.areaid_chr,\r\n               tb1.bedid_chr,\r\n               tb1.type_int,\r\n               tb1.diagnose_vchr,\r\n               tb1.limitrate_mny,\r\n               tb1.inpatientcount_int,\r\n               tb1.state_int,\r\n               tb1.status_int,\r\n               tb1.operatorid_chr,\r\n               tb1.pstatus_int,\r\n               tb1.casedoctor_chr,\r\n               tb1.inpatientnotype_int,\r\n               tb1.des_vchr,\r\n               tb1.inareadate_dat,\r\n               tb1.mzdoctor_chr,\r\n               tb1.mzdiagnose_vchr,\r\n               tb1.diagnoseid_chr,\r\n               tb1.icd10diagid_vchr,\r\n               tb1.icd10diagtext_vchr,\r\n               tb1.isfromclinic,\r\n               tb1.clinicsayprepay,\r\n               tb1.paytypeid_chr,\r\n               tb1.bornnum_int,\r\n               tb1.relateregisterid_chr,\r\n               tb1.feestatus_int,\r\n               tb1.extendid_vchr,\r\n               tb1.nursing_class,\r\n               tb1.casedoctordept_chr,\r\n               tb1.cancelerid_chr,\r\n               tb1.cancel_dat,\r\n               tb1.outdiagnose_vchr,\r\n               tb1.insuredsum_mny\r\n          from t_opr_bih_register tb1\r\n         where [ strInpatienCountFile ]\r\n           and tb1.hjalririaid_chr = '" + p_strHjalririaID + "') c,\r\n       t_opr_bih_registerdetail d,\r\n       t_aid_inschargeitem h,\r\n       t_bse_deptdesc e,\r\n       t_bse_bed f,\r\n       t_bse_chargeitemextype g,\r\n       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n         where a.flag_int = '4'\r\n           and a.rptid_chr = b.rptid_chr\r\n           and a.groupid_chr = b.groupid_chr\r\n           and a.rptid_chr = ?\r\n           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k\r\n where a.invcateid_chr = k.typeid_chr\r\n   and c.paytypeid_chr = h.copayid_chr\r\n   and b.itemid_chr = h.itemid_chr\r\n   and a.chargeitemid_chr = b.itemid_chr(+)\r\n   and a.registerid_chr = c.registerid_chr\r\n   and a.registerid_chr = d.registerid_chr\r\n   and a.createarea_chr = e.deptid_chr\r\n   and a.registerid_chr = f.bihregisterid_chr(+)\r\n   and a.invcateid_chr = g.typeid_chr\r\n   and a.status_int = 1\r\n   and a.pstatus_int in (1, 2)\r\n   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and c.paytypeid_chr not in (" + strOtherPayTypeIDs + @")
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and c.inpatientid_chr = ?
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          a.unitprice_dec,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr
union all
select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.itemprice_mny
         else
          a.unitprice_dec
       end) as unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          j.ybself_scale
         when a.discountflag = 1 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.newdiscount_dec
         when a.pstatus_int = 2 and
              c.paytypeid_chr not in (" + strOtherPayTypeIDs + @") then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       (case
         when c.paytypeid_chr in (" + strOtherPayTypeIDs + @") and
              j.itemid_chr is not null then
          sum(round(j.itemprice_mny * a.amount_dec, 2))
         else
          sum(round(a.unitprice_dec * a.amount_dec, 2))
       end) as totalmoney,
       (case a.pstatus_int
         when 2 then
          '√已交费'
         else
          ''
       end) as des_vchr,
       g.typename_vchr as ipinvoname,
       g.sortcode_int,
       k.groupid_chr,
       k.groupname_chr,
       a.discountflag
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       (select tb1.registerid_chr,
               tb1.modify_dat,
               tb1.patientid_chr,
               tb1.isbooking_int,
               tb1.inpatientid_chr,
               tb1.inpatient_dat,
               tb1.deptid_chr,
               tb1.areaid_chr,
               tb1.bedid_chr,
               tb1.type_int,
               tb1.diagnose_vchr,
               tb1.limitrate_mny,
               tb1.inpatientcount_int,
               tb1.state_int,
               tb1.status_int,
               tb1.operatorid_chr,
               tb1.pstatus_int,
               tb1.casedoctor_chr,
               tb1.inpatientnotype_int,
               tb1.des_vchr,
               tb1.inareadate_dat,
               tb1.mzdoctor_chr,
               tb1.mzdiagnose_vchr,
               tb1.diagnoseid_chr,
               tb1.icd10diagid_vchr,
               tb1.icd10diagtext_vchr,
               tb1.isfromclinic,
               tb1.clinicsayprepay,
               tb1.paytypeid_chr,
               tb1.bornnum_int,
               tb1.relateregisterid_chr,
               tb1.feestatus_int,
               tb1.extendid_vchr,
               tb1.nursing_class,
               tb1.casedoctordept_chr,
               tb1.cancelerid_chr,
               tb1.cancel_dat,
               tb1.outdiagnose_vchr,
               tb1.insuredsum_mny
          from t_opr_bih_register tb1
         where [ strInpatienCountFile ]
           and tb1.hjalririaid_chr = '" + p_strHjalririaID + "') c,\r\n       t_opr_bih_registerdetail d,\r\n       t_aid_inschargeitem h,\r\n       t_bse_deptdesc e,\r\n       t_bse_bed f,\r\n       t_bse_chargeitemextype g,\r\n       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n         where a.flag_int = '4'\r\n           and a.rptid_chr = b.rptid_chr\r\n           and a.groupid_chr = b.groupid_chr\r\n           and a.rptid_chr = ?\r\n           and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
           and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k,
       " + strJoinSql + @"
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr(+)
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.chargeitemid_chr = j.itemid_chr(+)
   and c.paytypeid_chr in (" + strOtherPayTypeIDs + @")
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and c.inpatientid_chr = ?
 group by a.registerid_chr,
          d.lastname_vchr,
          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),
          c.inpatientid_chr,
          e.deptname_vchr,
          [ ITEMCODETYPE ],
          a.clacarea_chr,
          a.chargeitemname_chr,
          a.spec_vchr,
          a.unit_vchr,
          a.invcateid_chr,
          a.orderexectype_Int,
          g.typename_vchr,
          a.newdiscount_dec,
          a.discount_dec,
          a.discountflag,
          h.precent_dec,
          g.sortcode_int,
          a.unitprice_dec,
          a.pstatus_int,
          f.code_chr,
          f.bed_no,
          k.groupid_chr,
          k.groupname_chr,
          j.ybself_scale,
          j.itemprice_mny,
          j.itemid_chr,
          c.paytypeid_chr";
                // Filled after the query text is built and then substituted into both c
                // subqueries.
                string strInpatienCountFile = "";
                // A positive count selects the admission with that inpatientcount_int, pasted in
                // as a number. Like the exists clause below, it adds one '?' for the inpatient
                // number to each half.
                if (p_intInpatientCount > 0)
                {
                    // For count 2 the clause reads tb1.inpatientcount_int=2 and
                    // tb1.inpatientid_chr = ?, which keeps only that admission's registration.
                    strInpatienCountFile = " tb1.inpatientcount_int=" + p_intInpatientCount + " and tb1.inpatientid_chr = ?";
                }
                else
                {
                    // With no positive count, this keeps the registration whose registerid_chr is
                    // the greatest among those with this inpatient number in this hjalriria. The
                    // one '?' inside it is the inpatient number.
                    strInpatienCountFile =
    "exists (select 1\r\n                                                   from (select max(tb2.registerid_chr) as registerid_chr\r\n                                                           from t_opr_bih_register tb2\r\n                                                           where tb2.inpatientid_chr = ?          \r\n                                                           and tb2.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n                                                           group by tb2.inpatientid_chr ) tb2\r\n                                                   where tb1.registerid_chr = tb2.registerid_chr)";
                }
                // Replace changes every occurrence, so both union halves carry the same clause and
                // the same number of '?' marks that the ten bound values assume.
                strSql = strSql.Replace("[ strInpatienCountFile ]", strInpatienCountFile);

                // Ten values, matching the '?' order once either clause is in place. Each half
                // takes inpatient number (count or exists clause), report ID, day start, day end, and
                // inpatient number (c.inpatientid_chr filter).
                objHRPSvc.CreateDatabaseParameter(10, ref objDataArray);
                objDataArray[0].Value = ID;
                objDataArray[1].Value = p_strRptID;
                objDataArray[2].Value = BillDate + " 00:00:00";
                objDataArray[3].Value = BillDate + " 23:59:59";
                objDataArray[4].Value = ID;
                objDataArray[5].Value = ID;
                objDataArray[6].Value = p_strRptID;
                objDataArray[7].Value = BillDate + " 00:00:00";
                objDataArray[8].Value = BillDate + " 23:59:59";
                objDataArray[9].Value = ID;
            }

            //根据要求 选择统计条目
            if (ItemCodeType == 0)
            {
                // Replace fills every [ ITEMCODETYPE ] in the select lists and group by lists
                // alike, so the chosen code column is both returned and grouped on. ItemCodeType 0
                // picks itemopcode_chr.
                strSql = strSql.Replace("[ ITEMCODETYPE ]", "b.itemopcode_chr");
            }
            else
            {
                // Any value other than 0, including negatives, picks itemcode_vchr.
                strSql = strSql.Replace("[ ITEMCODETYPE ]", "b.itemcode_vchr");
            }
            // Running and sorting share one try, so an exception from either one is logged and
            // reported as -1.
            try
            {
                // The query runs against the table as it stands. Only the hjalriria ID, pay-type
                // list, registration IDs and the count were pasted in. Everything else is bound.
                m_lngRetVal = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objDataArray);

                // Sorts by bed_no, then code_chr; each of the three queries returns both columns.
                // If dt lacks these columns, setting Sort throws and the catch below returns -1.
                dt.DefaultView.Sort = "bed_no,code_chr";
                // ToTable copies the view's rows in sorted order into a new table that replaces
                // dt. The caller gets rows stored in that order, not just a view setting.
                dt = dt.DefaultView.ToTable();
            }
            catch (Exception ex)
            {
                // The caller sees only -1, and the details go to the log below.
                m_lngRetVal = -1;
                string strMessage = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            // After a successful query this is the data service's return code. After an exception
            // it is -1.
            return m_lngRetVal;
        }
    }
}
