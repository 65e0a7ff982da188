/*
 * Reads inpatient charge rows for one admission or one day account from Oracle tables through
 * clsHRPTableService, adds a per-charge total summed from charge entries, looks up an admission's
 * orders, and forwards infant charge requests to m_lngGetChargeInfoByID. m_lngGetChargeInfoByID_gy
 * picks one of five SQL texts from its type and searchType arguments. For admission queries it
 * also reads system parameters 0027, 0028 and 0029 and the patient's pay type. These decide which
 * bed-price rows are joined and whether the bed-price name, price and ratio replace the charge
 * item's own. Each public method first calls m_lngCheckCallPrivilege under its own method name and
 * returns -1 when that result is negative. Failures inside the query work are logged through
 * clsLogText, and the last status code is returned instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Reflection;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 接口数据中不要事务,java无法提交事务,C#进行提交
    /// </summary>
    public partial class clsHISZYNoTransation_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 费用查询
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="ID">就诊记录ID(type=1)或日帐ID(type=2)</param>
        /// <param name="type">查询方式</param>
        /// <param name="searchType">查询内容</param>
        /// <param name="dt">费用信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeInfoByID_gy(IPrincipal p_objPrincipal, String ID, Int32 type,
            Int32 searchType, out DataTable dt, String p_strHjalririaID)
        {
            // m_lngRes holds the status of the latest call only. The value returned at the end is
            // whatever the last completed query set, not a combined result of all steps.
            long m_lngRes = 0;
            string strSQL = "";
            // dt is set to an empty table before the privilege check, so the out value is never
            // null, even when -1 is returned.
            dt = new DataTable();
            // The privilege entry is looked up by this class name plus the running method's name,
            // here m_lngGetChargeInfoByID_gy.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                MethodBase.GetCurrentMethod().Name);
            if (m_lngRes < 0)
            {
                return -1;
            }
            try
            {
                // One service instance runs every query in this method and is disposed after the
                // entry-sum query further down.
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                // objPar is rebuilt before each query, so the array always matches the placeholder
                // count of the SQL that follows it.
                IDataParameter[] objPar = null;
                // Single quotes are doubled because the hjalriria id is pasted inside quoted
                // literals in the SQL text. Parameter binding below uses the raw p_strHjalririaID.
                string strHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
                //按就诊记录查询
                #region
                if (type == 1)
                {
                    string STRtable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 0 and m.hjalririaid_chr='" + strHjalririaID + "' ) j";
                    // STRpaytype is the quoted list pasted into the SQL IN tests, and List holds
                    // the same items for an exact-match test. A parameter text of "A;B" gives
                    // STRpaytype "'A','B'" and List items "A" and "B".
                    string STRpaytype = string.Empty;
                    ArrayList List = new ArrayList();
                    string gy = m_objHRPTableService.m_strGetSysParaValue("0027", p_strHjalririaID);
                    STRpaytype = "'" + gy.Replace(";", "','") + "'";
                    List.AddRange(gy.Split(';'));
                    DataTable pp = new DataTable();
                    string paytype = string.Empty;
                    // Reads the admission's pay type. If no register row matches, paytype stays
                    // empty.
                    String sql = "select b.paytypeid_chr from t_opr_bih_register b where b.registerid_chr = ? and b.hjalririaid_chr=? ";
                    m_objHRPTableService.CreateDatabaseParameter(2, out objPar);
                    objPar[0].Value = ID;
                    objPar[1].Value = p_strHjalririaID;
                    // This status is overwritten by the main query below, so a failure here does
                    // not reach the caller.
                    m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(sql, out  pp, objPar);
                    if (pp != null && pp.Rows.Count > 0)
                    {
                        paytype = pp.Rows[0][0].ToString().Trim();
                    }
                    string 系统参数1 = m_objHRPTableService.m_strGetSysParaValue("0028", p_strHjalririaID);
                    // Contains is a substring test on the whole parameter text, not a match
                    // against its separate items. With an empty paytype, Contains returns true, so
                    // both this test and the 0029 test below pass.
                    if (系统参数1.Contains(paytype))
                    {
                        // Pay types found in parameter 0028 join the bed-price rows with
                        // islixiu_int = 1 instead of 0.
                        STRtable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 1 and m.hjalririaid_chr='" + strHjalririaID + "' ) j";
                    }
                    // Parameter 0029 is checked after 0028. When the pay type appears in both, the
                    // islixiu_int = 2 rows win because this assignment comes last.
                    string 指定
                    = m_objHRPTableService.m_strGetSysParaValue("0029", p_strHjalririaID);
                    if (指定.Contains(paytype))
                    {
                        STRtable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
          from t_bse_bed_glyb m
         where m.islixiu_int = 2 and m.hjalririaid_chr='" + strHjalririaID + "' ) j";
                    }
                    // searchType 0 returns the full row detail with names, departments and
                    // insurance type. Any other value returns the slim set of amounts, dates and
                    // ratio.
                    if (searchType == 0)
                    {
                        #region
                        // IndexOf >= 0 accepts any item of parameter 0027. A pay type found in
                        // the list gets the bed-price query; no match (-1) takes the plain query.
                        // STRpaytype lists every item, so the IN tests inside the query accept
                        // the same pay types.
                        if (List.IndexOf(paytype) >= 0)
                        {
                            #region 查询语句

                            // For pay types in 0027 with a matching j row, name, unit price, total
                            // and ratio come from the bed-price table: price 12.50 and amount 3
                            // give newtotalmny 37.50. A '★' is prefixed when the zalranex type is
                            // '现金'. chargeitemname_chr also marks such charges with no j row,
                            // while itemname_vchr marks only those with a non-zero ybself_scale. A
                            // j row with ybself_scale 0 shows ybname '甲类(服务)'. The CASE order for
                            // precent_dec decides which ratio wins: bed-price ratio, then
                            // discountflag = 1, then pstatus_int = 2, then the insurance table.
                            strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.registerid_chr,
       a.active_dat,
       a.orderid_chr,
       a.orderexectype_int,
       a.orderexecid_chr,
       a.clacarea_chr,
       a.createarea_chr,
       a.calccateid_chr,
       a.invcateid_chr,
       a.chargeitemid_chr,
       case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" +
       STRpaytype +
    @") and
              (j.itemid_chr is not null and j.ybself_scale != 0 or j.itemid_chr is null) then '★' ||
       (case
         when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          a.chargeitemname_chr
       end)
       else (case
         when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          a.chargeitemname_chr
       end)
       end as chargeitemname_chr,
       a.unit_vchr,
       (case when d.paytypeid_chr  in (" +
       STRpaytype +
       @") and j.itemid_chr is not null then j.itemprice_mny
       else a.unitprice_dec
       end) as unitprice_dec,
       a.amount_dec,

       (case when d.paytypeid_chr  in (" +
       STRpaytype +
       @") and j.itemid_chr is not null then round(j.itemprice_mny * a.amount_dec, 2)
       else round(a.unitprice_dec * a.amount_dec, 2)
       end) as newtotalmny,
       a.discount_dec,
       a.ismepay_int,
       a.des_vchr,
       a.createtype_int,
       a.creator_chr,
       a.create_dat,
       a.operator_chr,
       a.modify_dat,
       a.deactivator_chr,
       a.deactivate_dat,
       a.status_int,
       a.pstatus_int,
       a.chearaccount_dat,
       a.dayaccountid_chr,
       a.paymoneyid_chr,
       a.activator_chr,
       a.activatetype_int,
       a.isrich_int,
       a.isconfirmrefundment,
       a.refundmentchecker,
       a.refundmentdate,
       a.bmstatus_int,
       a.curareaid_chr,
       a.curbedid_chr,
       a.doctorid_chr,
       a.doctor_vchr,
       a.doctorgroupid_chr,
       a.needconfirm_int,
       a.confirmerid_chr,
       a.confirmer_vchr,
       a.confirm_dat,
       a.chargeactive_dat,
       a.insuracedesc_vchr,
       a.spec_vchr,
       j.itemprice_mny,
       a.acctmoney_dec,
       a.patientnurse_int,
       a.newdiscount_dec,
       a.attachorderid_vchr,
       a.attachorderbasenum_dec,
       a.putmedicineflag_int,
       a.chargedoctorid_chr,
       a.chargedoctor_vchr,
       a.pchargeidorg_chr,
       a.discountemp_chr,
       a.discountflag,
       a.sendflag_int,
       a.checkflag_int,
       a.checkemp_vchr,
       a.checkdate_dat,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
      case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" +
      STRpaytype +
      @") and
              j.itemid_chr is not null and j.ybself_scale != 0 then '★' ||
       (case
         when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          b.itemname_vchr
       end)
       else (case
         when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          b.itemname_vchr
       end)
       end as itemname_vchr,
       b.itemcode_vchr,
       b.itemipinvtype_chr,
       b.itemopcode_chr,
       b.mediitemtype_int,
       b.itempycode_chr,
       c.orderno_int,
       (case when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and j.itemid_chr is not null then j.ybself_scale
         when a.discountflag = 1  then
          a.newdiscount_dec
         when a.pstatus_int = 2  then
          a.discount_dec
         else
          e.precent_dec
       end) as precent_dec,
       (case
         when d.paytypeid_chr  in (" +
        STRpaytype +
        @") and
              j.itemid_chr is not null and j.ybself_scale = 0 then
         '甲类(服务)'
         else
          i.typename_vchr
       end) as ybname,
       f.typename_vchr as ipinvoname,
       f.sortcode_int,
       b.insuranceid_chr as ybcode,
       g.deptname_vchr as execarea,
       h.deptname_vchr as createarea
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem        b,
       t_opr_bih_dayaccount    c,
       t_opr_bih_register      d,
       t_aid_inschargeitem     e,
       t_aid_zalranextype      i,
       t_bse_chargeitemextype  f,
       t_bse_deptdesc          g,
       t_bse_deptdesc          h,
       {0} 
 where b.itemipinvtype_chr = f.typeid_chr
   and a.clacarea_chr = g.deptid_chr(+)
   and a.createarea_chr = h.deptid_chr(+)
   and a.dayaccountid_chr = c.dayaccountid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
   and b.itemid_chr = e.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and a.chargeitemid_chr = j.itemid_chr(+)
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
   and a.status_int = 1
   and d.registerid_chr = ?
   and a.registerid_chr = ? 
   and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr(+)='" + strHjalririaID + @"' and d.hjalririaid_chr(+)='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and i.hjalririaid_chr(+)='" + strHjalririaID + @"' and f.hjalririaid_chr='" + strHjalririaID + @"' and g.hjalririaid_chr(+)='" + strHjalririaID + @"' and h.hjalririaid_chr(+)='" + strHjalririaID + @"'  
";

                            // {0} in the FROM list becomes the j subquery chosen above. The join
                            // a.chargeitemid_chr = j.itemid_chr(+) is an Oracle outer join, so
                            // charges with no bed-price row keep their own name, price and total.
                            // The j.itemprice_mny column takes the place where the other full
                            // queries select a.totalmoney_dec.
                            strSQL = string.Format(strSQL, STRtable);
                            #endregion
                        }
                        else
                        {
                            #region 查询语句
                            // Used when the pay type is not in parameter 0027. No bed-price table
                            // is joined, so name, unit price and newtotalmny come from the charge
                            // row. This text also selects a.totalmoney_dec and
                            // a.totaldiffcostmoney_dec. It has no {0} and is not passed through
                            // string.Format.
                            strSQL = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
                                   a.orderid_chr, a.orderexectype_int, a.orderexecid_chr, a.clacarea_chr,
                                   a.createarea_chr, a.calccateid_chr, a.invcateid_chr,
                                   a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec,
                                   a.amount_dec,round(a.unitprice_dec*a.amount_dec,2) as newtotalmny, a.discount_dec, a.ismepay_int, a.des_vchr,
                                   a.createtype_int, a.creator_chr, a.create_dat, a.operator_chr,
                                   a.modify_dat, a.deactivator_chr, a.deactivate_dat, a.status_int,
                                   a.pstatus_int, a.chearaccount_dat, a.dayaccountid_chr,
                                   a.paymoneyid_chr, a.activator_chr, a.activatetype_int, a.isrich_int,
                                   a.isconfirmrefundment, a.refundmentchecker, a.refundmentdate,
                                   a.bmstatus_int, a.curareaid_chr, a.curbedid_chr, a.doctorid_chr,
                                   a.doctor_vchr, a.doctorgroupid_chr, a.needconfirm_int,
                                   a.confirmerid_chr, a.confirmer_vchr, a.confirm_dat, a.chargeactive_dat,
                                   a.insuracedesc_vchr, a.spec_vchr, a.totalmoney_dec, a.acctmoney_dec,
                                   a.patientnurse_int, a.newdiscount_dec, a.attachorderid_vchr,
                                   a.attachorderbasenum_dec, a.putmedicineflag_int, a.chargedoctorid_chr,
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,a.discountemp_chr, a.discountflag,a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat,a.totaldiffcostmoney_dec,to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,
                                   b.itemname_vchr,b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int,b.itempycode_chr,c.orderno_int,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else e.precent_dec
                                    end
                                   ) as precent_dec,i.typename_vchr as ybname,
                                   f.typename_vchr as ipinvoname, f.sortcode_int, b.insuranceid_chr as ybcode ,
                                   g.deptname_vchr as execarea,h.deptname_vchr as createarea
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem b,
                                   t_opr_bih_dayaccount c,
                                   t_opr_bih_register d,
                                   t_aid_inschargeitem e,
                                   t_aid_zalranextype i,    
                                   t_bse_chargeitemextype f,
                                   t_bse_deptdesc          g,
                                   t_bse_deptdesc          h
                             where b.itemipinvtype_chr = f.typeid_chr
                               and a.clacarea_chr = g.deptid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                               and a.dayaccountid_chr = c.dayaccountid_chr(+)
                               and b.inpinsurancetype_vchr =i.typeid_chr(+)
                               and b.itemid_chr = e.itemid_chr   
                               and a.chargeitemid_chr = b.itemid_chr
                               and d.paytypeid_chr = e.copayid_chr
                               and a.registerid_chr = d.registerid_chr
                               and f.flag_int = 4
                               and a.chargeactive_dat is not null
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and d.registerid_chr = ?
                               and a.registerid_chr = ? 
    and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr(+)='" + strHjalririaID + @"' and d.hjalririaid_chr(+)='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and i.hjalririaid_chr(+)='" + strHjalririaID + @"' and f.hjalririaid_chr='" + strHjalririaID + @"' and g.hjalririaid_chr(+)='" + strHjalririaID + @"' and h.hjalririaid_chr(+)='" + strHjalririaID + @"' 
";

                            #endregion
                        }
                        #endregion
                    }
                    else
                    {
                        #region
                        // The slim admission query uses inner joins only and leaves out the
                        // day-account, department, insurance-type and bed-price tables.
                        // precent_dec follows the same order: discountflag 1 gives
                        // newdiscount_dec, then pstatus_int 2 gives discount_dec, otherwise the
                        // insurance table's precent_dec. A row with discountflag 1 and
                        // newdiscount_dec 90 reports 90 whatever the other two hold.
                        strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.active_dat,
       a.create_dat,
       a.amount_dec,
       round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,
       a.discount_dec,
       a.pstatus_int,
       a.chargeactive_dat,
       a.chearaccount_dat,
       a.totalmoney_dec,
       a.acctmoney_dec,
       a.newdiscount_dec,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          e.precent_dec
       end) as precent_dec
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem        b,
       t_opr_bih_register      d,
       t_aid_inschargeitem     e,
       t_bse_chargeitemextype  f
 where b.itemipinvtype_chr = f.typeid_chr
   and b.itemid_chr = e.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
   and a.status_int = 1
   and d.registerid_chr = ?
   and a.registerid_chr = ?
   and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and d.hjalririaid_chr='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and f.hjalririaid_chr='" + strHjalririaID + @"' 
"; 
                        #endregion
                    }


                    // Both type 1 placeholders take ID, one for d.registerid_chr and one for
                    // a.registerid_chr. This replaces the parameters used by the pay-type lookup.
                    m_objHRPTableService.CreateDatabaseParameter(2, out objPar);
                    objPar[0].Value = ID;
                    objPar[1].Value = ID;
                }
                else if (type == 2)
                {
                    // Type 2 queries key on a day account id and sort by active date, order id and
                    // charge item id. The type 1 queries have no ORDER BY.
                    if (searchType == 0)
                    {

                        #region
                        // Here the day account c is joined on both dayaccountid_chr and
                        // registerid_chr without (+), so only charges posted to that day account
                        // are returned. This text has no department names or sortcode_int column.
                        // Its precent_dec CASE matches the type 1 queries.
                        strSQL = @"select a.pchargeid_chr,
                                   a.patientid_chr,
                                   a.registerid_chr,
                                   a.active_dat,
                                   a.orderid_chr,
                                   a.orderexectype_int,
                                   a.orderexecid_chr,
                                   a.clacarea_chr,
                                   a.createarea_chr,
                                   a.calccateid_chr,
                                   a.invcateid_chr,
                                   a.chargeitemid_chr,
                                   a.chargeitemname_chr,
                                   a.unit_vchr,
                                   a.unitprice_dec,
                                   a.amount_dec,
                                   a.discount_dec,
                                   a.ismepay_int,
                                   a.des_vchr,
                                   a.createtype_int,
                                   a.creator_chr,
                                   a.create_dat,
                                   a.operator_chr,
                                   a.modify_dat,
                                   a.deactivator_chr,
                                   a.deactivate_dat,
                                   a.status_int,
                                   a.pstatus_int,
                                   a.chearaccount_dat,
                                   a.dayaccountid_chr,
                                   a.paymoneyid_chr,
                                   a.activator_chr,
                                   a.activatetype_int,
                                   a.isrich_int,
                                   a.isconfirmrefundment,
                                   a.refundmentchecker,
                                   a.refundmentdate,
                                   a.bmstatus_int,
                                   a.curareaid_chr,
                                   a.curbedid_chr,
                                   a.doctorid_chr,
                                   a.doctor_vchr,
                                   a.doctorgroupid_chr,
                                   a.needconfirm_int,
                                   a.confirmerid_chr,
                                   a.confirmer_vchr,
                                   a.confirm_dat,
                                   a.chargeactive_dat,
                                   a.insuracedesc_vchr,
                                   a.spec_vchr,
                                   a.totalmoney_dec,
                                   a.acctmoney_dec,
                                   a.patientnurse_int,
                                   a.newdiscount_dec,
                                   a.attachorderid_vchr,
                                   a.attachorderbasenum_dec,
                                   a.putmedicineflag_int,
                                   a.chargedoctorid_chr,
                                   a.chargedoctor_vchr,
                                   a.pchargeidorg_chr,
                                   a.discountemp_chr,
                                   a.discountflag,
                                   a.sendflag_int,
                                   a.checkflag_int,
                                   a.checkemp_vchr,
                                   a.checkdate_dat,
                                   to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,
                                   b.itemname_vchr,
                                   b.itemcode_vchr,
                                   b.itemipinvtype_chr,
                                   b.itemopcode_chr,
                                   b.itemopcode_chr,
                                   c.orderno_int,
                                   (case
                                     when a.discountflag = 1 then
                                      a.newdiscount_dec
                                     when a.pstatus_int = 2 then
                                      a.discount_dec
                                     else
                                      e.precent_dec
                                   end) as precent_dec,
                                   i.typename_vchr as ybname,
                                   f.typename_vchr as ipinvoname,
                                   b.insuranceid_chr as ybcode
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem        b,
                                   t_aid_zalranextype      i,
                                   t_opr_bih_dayaccount    c,
                                   t_opr_bih_register      d,
                                   t_aid_inschargeitem     e,
                                   t_bse_chargeitemextype  f
                             where b.itemipinvtype_chr = f.typeid_chr
                               and f.flag_int = 4
                               and d.paytypeid_chr = e.copayid_chr
                               and d.registerid_chr = a.registerid_chr
                               and a.chargeitemid_chr = e.itemid_chr
                               and b.inpinsurancetype_vchr = i.typeid_chr(+)
                               and a.chargeitemid_chr = b.itemid_chr
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and a.chargeactive_dat is not null
                               and a.dayaccountid_chr = c.dayaccountid_chr
                               and a.registerid_chr = c.registerid_chr
                               and c.dayaccountid_chr = ?
 and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr(+)='" + strHjalririaID + @"' and d.hjalririaid_chr='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and i.hjalririaid_chr(+)='" + strHjalririaID + @"' and f.hjalririaid_chr='" + strHjalririaID + @"' 
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";

                        #endregion
                    }
                    else
                    {
                        #region
                        // The slim day-account query returns the same columns as the slim
                        // admission query, limited to charges posted to the given day account.
                        strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.active_dat,
       a.create_dat,
       a.amount_dec,
       round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,
       a.discount_dec,
       a.pstatus_int,
       a.chargeactive_dat,
       a.chearaccount_dat,
       a.totalmoney_dec,
       a.acctmoney_dec,
       a.newdiscount_dec,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       
                                   (case
                                     when a.discountflag = 1 then
                                      a.newdiscount_dec
                                     when a.pstatus_int = 2 then
                                      a.discount_dec
                                     else
                                      e.precent_dec
                                   end) as precent_dec
                                  
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem        b,
                                   
                                   t_opr_bih_dayaccount    c,
                                   t_opr_bih_register      d,
                                   t_aid_inschargeitem     e,
                                   t_bse_chargeitemextype  f
                             where b.itemipinvtype_chr = f.typeid_chr
                               
                               and d.paytypeid_chr = e.copayid_chr
                               and d.registerid_chr = a.registerid_chr
                               and a.chargeitemid_chr = e.itemid_chr
                              
                               and a.chargeitemid_chr = b.itemid_chr
                               and f.flag_int = 4
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and a.chargeactive_dat is not null
                               and a.dayaccountid_chr = c.dayaccountid_chr
                               and a.registerid_chr = c.registerid_chr
                               and c.dayaccountid_chr = ?
and a.hjalririaid_chr='" + strHjalririaID + @"' and b.hjalririaid_chr='" + strHjalririaID + @"' and c.hjalririaid_chr(+)='" + strHjalririaID + @"' and d.hjalririaid_chr='" + strHjalririaID + @"' and e.hjalririaid_chr='" + strHjalririaID + @"' and f.hjalririaid_chr='" + strHjalririaID + @"'  
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";

                        #endregion
                    }

                    // The single placeholder is c.dayaccountid_chr.
                    m_objHRPTableService.CreateDatabaseParameter(1, out objPar);
                    objPar[0].Value = ID;
                }
                // The five texts above are the only assignments to strSQL and objPar. For a type
                // other than 1 or 2, this call runs with an empty SQL string and a null parameter
                // array.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out dt, objPar);
                #endregion

                // Sums entry amounts per charge id for one admission. Only registers with
                // status_int 1 and feestatus_int 4 and charges with class_int 3 count. Entries of
                // 10.00 and 5.50 under one pchargeid_chr give chargetotalsum2 15.50. GROUP BY
                // leaves at most one row per charge id.
                strSQL = @"select a.pchargeid_chr, sum(a.totalmoney_dec) as chargetotalsum2
                          from t_opr_bih_chargeitementry a,
                               t_opr_bih_register        b,
                               t_opr_bih_charge          c
                         where a.registerid_chr = b.registerid_chr
                           and a.chargeno_chr = c.chargeno_chr
                           and a.registerid_chr=c.registerid_chr
                           and b.status_int = 1
                           and b.feestatus_int = 4
                           and c.class_int = 3
                           and c.registerid_chr =? 
                           and b.registerid_chr =?
                           and a.registerid_chr =?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
                         group by a.pchargeid_chr";

                // The admission id fills the three register-id placeholders and the hjalriria id the
                // other three, in that order. For type 2 it is read from the day account.
                string strRegID = ID;
                // For type 2, ID is a day account id, so the admission id is read from that day
                // account. If no row is found, strRegID keeps the day account id, and the
                // entry-sum query matches no register with it.
                if (type == 2)
                {
                    DataTable dtbDay = new DataTable();
                    m_objHRPTableService.CreateDatabaseParameter(2, out objPar);
                    objPar[0].Value = ID;
                    objPar[1].Value = p_strHjalririaID;
                    m_objHRPTableService.lngGetDataTableWithParameters("select c.registerid_chr from t_opr_bih_dayaccount c where c.dayaccountid_chr = ? and c.hjalririaid_chr = ?", out dtbDay, objPar);
                    if (dtbDay != null && dtbDay.Rows.Count > 0)
                    {
                        strRegID = dtbDay.Rows[0][0].ToString();
                    }
                }
                // The first three placeholders are the register ids for c, b and a. The last three
                // are the hjalriria ids, in the same table order.
                m_objHRPTableService.CreateDatabaseParameter(6, out objPar);
                objPar[0].Value = strRegID;
                objPar[1].Value = strRegID;
                objPar[2].Value = strRegID;
                objPar[3].Value = p_strHjalririaID;
                objPar[4].Value = p_strHjalririaID;
                objPar[5].Value = p_strHjalririaID;
                DataTable dtbTmp = new DataTable();
                // m_lngRes now holds this query's status, replacing the main query's.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtbTmp, objPar);
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                // TempDataSet only hosts the relation that the computed chargetotalsum column
                // reads through. Both tables are taken out of it again before returning.
                DataSet TempDataSet = new DataSet();
                dt.TableName = "dt";
                TempDataSet.Tables.Add(dt);
                // An entry-sum result with no rows skips the relation. The column is then added
                // without an expression in the else branch.
                if (dtbTmp.Rows.Count > 0)
                {
                    dtbTmp.TableName = "dtbTmp";
                    TempDataSet.Tables.Add(dtbTmp);                    
                    // The dtbTmp parent and dt child are linked on pchargeid_chr.
                    // createConstraints false adds no unique or foreign-key constraint, so child
                    // charges with no matching entry row are allowed. Both pchargeid_chr columns
                    // must have the same data type for the relation to be created.
                    DataRelation TempRelation = new DataRelation("drTmp", 
                        dtbTmp.Columns["pchargeid_chr"], dt.Columns["pchargeid_chr"], false);
                    TempDataSet.Relations.Add(TempRelation);
                    DataColumn objchargetotalsum = new DataColumn("chargetotalsum", typeof(decimal));
                    objchargetotalsum.DefaultValue = 0;
                    dt.Columns.Add(objchargetotalsum);
                    // The expression is set after the column is in dt, where the relation is
                    // reachable. Each charge row then reads chargetotalsum2 from its parent entry
                    // row; for the example above it reads 15.50.
                    objchargetotalsum.Expression = "Parent(drTmp).chargetotalsum2";
                    // Constraints and relations are removed from both tables so that they can be
                    // detached from TempDataSet below.
                    dt.Constraints.Clear();
                    dt.ParentRelations.Clear(); dt.ChildRelations.Clear();
                    dtbTmp.Constraints.Clear();
                    dtbTmp.ParentRelations.Clear(); dtbTmp.ChildRelations.Clear();  
                }
                else
                {
                    // Without entry rows, the column is still added with default 0, so callers
                    // find chargetotalsum in every successful result.
                    DataColumn objchargetotalsum = new DataColumn("chargetotalsum", typeof(decimal));
                    objchargetotalsum.DefaultValue = 0;
                    dt.Columns.Add(objchargetotalsum);                    
                }
                // Clearing the tables detaches dt and dtbTmp from TempDataSet.
                TempDataSet.Relations.Clear();
                TempDataSet.Tables.Clear();
                // dt is replaced by a new table copied from its default view. The out value is
                // therefore this copy, not the table filled by the query.
                dt = dt.DefaultView.ToTable();
            }
            catch (Exception objException)
            {
                // On any failure the exception is logged and the method still returns normally.
                // m_lngRes keeps the last status set, and dt keeps whatever it held when the
                // failure happened.
                string strMsg = objException.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new clsLogText();
                objLog.LogError(objException);
            }
            return m_lngRes;
        }

        //获得处方号
        [AutoComplete]
        public long m_lngGetOrderPenoByRegID(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbOrder, String p_strHjalririaID)
        {
            long m_lngRes = 0;
            string strSQL = "";
            // p_dtbOrder stays null when the privilege check fails and -1 is returned.
            p_dtbOrder = null;
            // The privilege entry is looked up by the method name m_lngGetOrderPenoByRegID.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", MethodBase.GetCurrentMethod().Name);
            if (m_lngRes < 0) return -1;
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objPar = null;

                // Returns every order of the admission for one hjalriria, with recipeno2_int
                // exposed as recno.
                strSQL = @"select a.orderid_chr, a.partid_vchr, a.recipeno2_int as recno, a.executetype_int
                      from t_opr_bih_order a
                     where a.registerid_chr = ? and a.hjalririaid_chr=?";
                
                m_objHRPTableService.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strRegID;
                objPar[1].Value = p_strHjalririaID;

                p_dtbOrder = new DataTable();
                // The query runs through m_lngDataOpzimizationQuery with the hjalriria id and the
                // extra arguments 0, 0 and true. Its status becomes the return value.
                m_lngRes = m_objHRPTableService.m_lngDataOpzimizationQuery(strSQL, out p_dtbOrder, objPar, p_strHjalririaID, 0, 0, true);

                // The service is disposed only when the query returns without an exception.
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;

            }
            catch (Exception objException)
            {
                // Failures are logged and swallowed; m_lngRes keeps the privilege-check status or
                // the last query status.
                string strMessage = objException.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new clsLogText();
                objLog.LogError(objException);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 费用查询(针对婴儿): 婴儿的登记ID按住院登记(type 1)查费用, p_intSearchType 同 m_lngGetChargeInfoByID 的 searchType
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeInfoByIDForBaby(IPrincipal p_objPrincipal, String p_strRegisterID, int p_intSearchType, out DataTable p_dtbCharge, String p_strHjalririaID)
        {
            // This overload does no privilege check of its own. It forwards the register id as an
            // admission query (type 1) with the caller's search type.
            return this.m_lngGetChargeInfoByID(p_objPrincipal, p_strRegisterID, 1, p_intSearchType, out p_dtbCharge, p_strHjalririaID);
        }

        /// <summary>
        /// 费用查询(针对婴儿，因为婴儿的费用展现形式有所不同)
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_strRegisterID">就诊记录ID</param>
        /// <param name="p_dtbCharge">费用信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeInfoByIDForBaby(IPrincipal p_objPrincipal, String p_strRegisterID, out DataTable p_dtbCharge, String p_strHjalririaID)
        {
            // p_dtbCharge is set to null so the out value is defined when the privilege check
            // fails.
            long m_lngRes = 0;
            p_dtbCharge = null;
            // This checks privilege under the overload's own method name. Both overloads share the
            // name m_lngGetChargeInfoByIDForBaby, so they resolve to the same privilege entry.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", MethodBase.GetCurrentMethod().Name);
            if (m_lngRes < 0) return -1;
            // This delegates to the overload above with search type 0, which requests the full row
            // detail from m_lngGetChargeInfoByID for type 1.
            m_lngRes = this.m_lngGetChargeInfoByIDForBaby(p_objPrincipal, p_strRegisterID, 0, out p_dtbCharge, p_strHjalririaID);
            return m_lngRes;
        }
    }
}
