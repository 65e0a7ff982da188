/*
 * Builds and runs one Oracle query that lists inpatient charges for a single bill date, grouped by
 * the report's charge groups. After a privilege check, Type picks how patients are selected: 1 by
 * area or all areas, 2 by one or several register IDs, and 3 by inpatient number. Each branch
 * builds its own SQL text and a positional parameter array. The item-code column is then spliced
 * into a placeholder shared by all three texts, and the query runs through clsHRPTableService. The
 * rows are re-sorted by bed and bed code before being returned in dt.
 */
using System.Data;
using jalmeDor;
using System.Text;
using System.EnterpriseServices;
using System.Security.Principal;
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 按报表ID查询每日记账清单。
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public long m_lngRptEveryDayBillEntryByRptID(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, string p_strHjalririaID)
        {
            // The method returns -1 when the privilege check fails or the query call throws.
            // Otherwise it returns whatever lngGetDataTableWithParameters returns.
            long lngRes = 0;
            string strSql = "";
            // dt is given an empty table first so the out parameter is set on every path,
            // including the early return after the privilege check.
            dt = new DataTable();
            // One clsHRPTableService instance both creates the parameter array and runs the query,
            // so the array it fills goes back to the same object.
            clsHRPTableService obj = new clsHRPTableService();
            // This stays null until a Type branch creates it, and each branch sizes it to match
            // the number of '?' markers in its SQL.
            IDataParameter[] p_objCommandParameters = null;
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngRptEveryDayBillEntryByRptID");
            // A negative result from the check ends the call before any SQL is built, with dt left
            // as the empty table.
            if (lngRes < 0) return -1;

            if (p_strHjalririaID != null)
            {
                // The hjalriria ID is spliced into many SQL string literals, so single quotes are
                // doubled to keep each literal closed.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }

            // Type 1 selects by area. Only this branch also requires c.pstatus_int to be 1 or 4.
            if (Type == 1)
            {
                // This stays empty unless a specific area is requested, so appending it to the SQL
                // changes nothing in the all-areas case.
                string areaCondition = "";
                // ID "00" is the all-areas value: no area condition is added, so three parameters
                // suffice.
                if (ID == "00")
                {
                    // The '?' markers bind by position, not by name, so the order must follow the
                    // SQL text. The report ID in subquery k comes first because k sits in the FROM
                    // clause, then the two date bounds, then any area or patient key in the WHERE
                    // clause.
                    obj.CreateDatabaseParameter(3, ref p_objCommandParameters);
                    p_objCommandParameters[0].Value = p_strRptID;
                    // BillDate is expected as yyyy-mm-dd to fit the to_date mask. The two bounds
                    // span the whole day, and BETWEEN includes both ends, so a charge at 23:59:59
                    // is still counted.
                    p_objCommandParameters[1].Value = BillDate + " 00:00:00";
                    p_objCommandParameters[2].Value = BillDate + " 23:59:59";
                }
                else
                {
                    // This condition is appended after the date range, so the area ID becomes the
                    // fourth and last marker.
                    areaCondition = " and c.areaid_chr = ? ";
                    // Four slots are created, with the area ID last to match the appended
                    // condition.
                    obj.CreateDatabaseParameter(4, ref p_objCommandParameters);
                    p_objCommandParameters[0].Value = p_strRptID;
                    p_objCommandParameters[1].Value = BillDate + " 00:00:00";
                    p_objCommandParameters[2].Value = BillDate + " 23:59:59";
                    p_objCommandParameters[3].Value = ID;
                }
                // All three Type branches share this statement shape, and (+) marks Oracle outer
                // joins, so charges with no bed, item or insurance type row are kept. precent_dec
                // takes newdiscount_dec when discountflag is 1, discount_dec when the row is paid
                // (pstatus_int 2), and the insurance rate otherwise. Every column these CASE
                // expressions read is also in the GROUP BY. totalmoney rounds each row before
                // summing: two rows at unit price 1.333 with amount 1 give 1.33 + 1.33 = 2.66, not
                // 2.67.
                strSql =
 @"select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       a.totaldiffcostmoney_dec,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,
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
       a.discountflag,
       i.typename_vchr as ybname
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
       t_aid_zalranextype i
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and (c.pstatus_int = 1 or c.pstatus_int = 4)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + areaCondition 
+ @"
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
          i.typename_vchr,
          a.totaldiffcostmoney_dec";
            }
            else if (Type == 2)
            {
                // Type 2 treats ID as register IDs. Without a ';' it is a single ID, compared with
                // '='.
                if (ID.IndexOf(";") == -1)
                {
                    // This text matches the Type 1 query except that the c.pstatus_int condition
                    // is absent and the last marker matches a.registerid_chr.
                    strSql =
 @"select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       a.totaldiffcostmoney_dec,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,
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
       a.discountflag,
       i.typename_vchr as ybname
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
       t_aid_zalranextype i
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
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
   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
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
          k.groupname_chr,
          i.typename_vchr,
          a.totaldiffcostmoney_dec
";
                    // Four markers are bound in text order: report ID, day start, day end and
                    // register ID.
                    obj.CreateDatabaseParameter(4, ref p_objCommandParameters);
                    p_objCommandParameters[0].Value = p_strRptID;
                    p_objCommandParameters[1].Value = BillDate + " 00:00:00";
                    p_objCommandParameters[2].Value = BillDate + " 23:59:59";
                    p_objCommandParameters[3].Value = ID;
                }
                else
                {
                    // A list such as "R1;R2;" splits into "R1", "R2" and a trailing empty entry.
                    // The entry after the final ';' is never read, so the list is expected to end
                    // with ';'.
                    string[] strArrayID = ID.Split(';');
                    // The capacity is a rough size per ID, and the builder grows if it is
                    // exceeded.
                    StringBuilder temp = new StringBuilder(strArrayID.Length * 15);
                    List<string> lstID = new List<string>();

                    // The loop takes every entry except the last two, skips empty ones, and gives
                    // each a "?," marker. For "R1;R2;", which has three entries, only index 0 (R1)
                    // is visited.
                    for (int i = 0; i < strArrayID.Length - 2; i++)
                    {
                        if (!string.IsNullOrEmpty(strArrayID[i]))
                        {
                            temp.Append("?,");
                            lstID.Add(strArrayID[i]);
                        }
                    }

                    // The entry just before the final ';' is added unconditionally with a closing
                    // "?", so the IN list never ends with a comma. For "R1;R2;" this yields "?,?"
                    // with IDs R1 and R2. That entry is added even when it is empty.
                    temp.Append("?");
                    lstID.Add(strArrayID[strArrayID.Length - 2]);

                    // This is the single-ID query with the register ID comparison widened to an IN
                    // list built from temp.
                    strSql =
 @"select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       a.totaldiffcostmoney_dec,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,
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
       a.discountflag,
       i.typename_vchr as ybname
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
       t_aid_zalranextype i
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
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
   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.registerid_chr in (" + temp.ToString() + @")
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
          i.typename_vchr,
          a.totaldiffcostmoney_dec
";
                    // Three fixed markers come before the IN list, so the array has 3 +
                    // lstID.Count slots. The order of lstID must match the order in which its
                    // markers were appended.
                    obj.CreateDatabaseParameter(3 + lstID.Count, ref p_objCommandParameters);
                    p_objCommandParameters[0].Value = p_strRptID;
                    p_objCommandParameters[1].Value = BillDate + " 00:00:00";
                    p_objCommandParameters[2].Value = BillDate + " 23:59:59";
                    // IDs fill the slots from index 3 in list order, so R1 and R2 land at 3 and 4.
                    for (int i = 0; i < lstID.Count; i++)
                    {
                        p_objCommandParameters[3 + i].Value = lstID[i];
                    }
                }
            }
            else if (Type == 3)//住院号
            {
                // Here c is a subquery of t_opr_bih_register that already carries the hjalriria
                // filter, which is why the outer WHERE has no c.hjalririaid_chr condition.
                strSql =
 @"select a.registerid_chr,
       d.lastname_vchr,
       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,
       c.inpatientid_chr,
       e.deptname_vchr,
       [ ITEMCODETYPE ],
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.spec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.invcateid_chr,
       a.orderexectype_Int,
       a.totaldiffcostmoney_dec,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          h.precent_dec
       end) as precent_dec,
       f.code_chr,
       f.bed_no,
       sum(a.amount_dec) as amount_dec,
       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,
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
       a.discountflag,
       i.typename_vchr as ybname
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
         where [ strInpatienCountFile ]and tb1.hjalririaid_chr = '" + p_strHjalririaID + @"') c,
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
       t_aid_zalranextype i
 where a.invcateid_chr = k.typeid_chr
   and c.paytypeid_chr = h.copayid_chr
   and b.itemid_chr = h.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr(+)
   and a.registerid_chr = c.registerid_chr
   and a.registerid_chr = d.registerid_chr
   and a.createarea_chr = e.deptid_chr
   and a.registerid_chr = f.bihregisterid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int = 1
   and a.pstatus_int in (1, 2)
   and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and e.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
   and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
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
          i.typename_vchr,
          a.totaldiffcostmoney_dec";

                // The register subquery c holds a [ strInpatienCountFile ] placeholder that is
                // filled only after the SQL text exists. It decides which admission rows of the
                // inpatient are kept.
                string strInpatienCountFile = "";
                // A positive count picks that numbered stay of the inpatient. Zero or a negative
                // value falls back to the subquery below.
                if (p_intInpatientCount > 0)
                {
                    // The value is an int, so it goes into the text as digits: a count of 2 gives
                    // " tb1.inpatientcount_int=2".
                    strInpatienCountFile = " tb1.inpatientcount_int=" + p_intInpatientCount;
                }
                else
                {
                    // This keeps, for each inpatientid_chr, only the register row with the
                    // greatest registerid_chr, compared as text and limited to this hjalriria ID.
                    strInpatienCountFile = @"exists (select 1
                                                   from (select max(tb2.registerid_chr) as registerid_chr
                                                           from t_opr_bih_register tb2 where  tb2.hjalririaid_chr(+) = '" + p_strHjalririaID + @"'
                                                           group by tb2.inpatientid_chr    ) tb2
                                                   where tb1.registerid_chr = tb2.registerid_chr)";
                }

                // The placeholder is followed directly by "and" in the SQL, so the added space
                // keeps the condition and that keyword apart.
                strSql = strSql.Replace("[ strInpatienCountFile ]", strInpatienCountFile + " ");

                // Four markers are bound in text order: report ID, day start, day end, and the
                // inpatient number matched on c.inpatientid_chr.
                obj.CreateDatabaseParameter(4, ref p_objCommandParameters);
                p_objCommandParameters[0].Value = p_strRptID;
                p_objCommandParameters[1].Value = BillDate + " 00:00:00";
                p_objCommandParameters[2].Value = BillDate + " 23:59:59";
                p_objCommandParameters[3].Value = ID;
            }

            //项目编码类型
            if (ItemCodeType == 0)
            {
                // Replace changes every occurrence, so the same column goes into both the select
                // list and the GROUP BY. These two must agree for the grouped query to be valid.
                strSql = strSql.Replace("[ ITEMCODETYPE ]", "b.itemopcode_chr");
            }
            else
            {
                // Any nonzero ItemCodeType, not only 1, selects itemcode_vchr.
                strSql = strSql.Replace("[ ITEMCODETYPE ]", "b.itemcode_vchr");
            }

            // An exception is logged and not rethrown. The caller then gets -1, and dt as it stood.
            try
            {
                // For a Type other than 1, 2 or 3, no branch has run, so strSql is still empty and
                // the parameter array is still null when this call is made.
                lngRes = obj.lngGetDataTableWithParameters(strSql, ref dt, p_objCommandParameters);
                // The query has no ORDER BY, so rows are ordered here by bed_no and then code_chr.
                // An error from these column names is caught below like a query failure.
                dt.DefaultView.Sort = "bed_no,code_chr";
                // ToTable copies the rows in view order into a new table, which replaces dt so the
                // caller receives them already sorted.
                dt = dt.DefaultView.ToTable();
            }
            catch (Exception exp)
            {
                // lngRes is overwritten here, so a result already returned by the query call is
                // discarded if the sort throws.
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            // This is -1 after an exception; otherwise it is the query call's own result.
            return lngRes;
        }
    }
}
