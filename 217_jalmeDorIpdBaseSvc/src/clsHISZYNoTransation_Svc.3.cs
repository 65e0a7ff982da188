/*
 * Reads the active inpatient charge rows for one registration or one day account, and adds to each
 * row a summed entry amount for its charge id. The single method first checks the caller's
 * privilege. It then reads system parameter 1006 for the given hjalririaid, and that value
 * ("00005", "00001" or anything else), together with type and searchType, picks one of several
 * Oracle-style SQL texts that use (+) outer joins, decode and nvl. Type 1 treats ID as a
 * registration id and type 2 as a day-account id; searchType 0 returns the wide detail column set
 * and any other value a short one. After the main query fills dt, a grouped query over charge
 * entries runs for the same registration, and its totals are joined in as a chargetotalsum column
 * through a temporary DataSet relation. One clsHRPTableService instance runs every query and is
 * disposed once both queries have run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.EnterpriseServices; // 必须引用
using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService; 
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {

        /// <summary>
        /// AutoComplete votes to commit the component transaction when the method returns normally.
        /// The catch block below turns every exception into -1, so failures reach callers only
        /// through the return value. The method returns -1 when the privilege check fails or any
        /// step throws. It returns the main query's own status when that is zero or less. Otherwise
        /// it returns the status of the second, totals query. dt carries the charge rows for the
        /// given hjalririaid with status_int 1, pstatus_int 1 or 2 and a non-null chargeactive_dat.
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, out DataTable dt,string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            string sql = "";
            // dt is assigned before the privilege check, so the out parameter holds an empty table
            // even on the early -1 return.
            dt = new DataTable();
            // The class and method names are plain string literals handed to the base-class
            // privilege check, so renaming this method does not change the name being checked.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetChargeInfoByID");
            // Any negative result stops here with -1 rather than the check's own code, before any
            // database work has been done.
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // One table-service instance runs every query below and objParams is shared
                // between them, so each block rebuilds the parameter array with
                // CreateDatabaseParameter before it sets values.
                clsHRPTableService objTable = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Single quotes are doubled because this id is pasted into many SQL literals below
                // instead of being bound as a parameter. For example, a value a'b becomes a''b and
                // stays inside one quoted literal. A null id stays null and concatenates as empty
                // text.
                string strHjalririaIDSql = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");

                //获取have得清单项目，医保甲乙丙...等
                sql =
                    "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '1006' and a.hjalririaid_chr='" + strHjalririaIDSql + "'";
                // dttHave and have stay empty when the parameter row is missing or the query
                // reports zero or less. An empty have then falls through to the generic branches
                // below, never to the 00005 or 00001 ones.
                DataTable dttHave = new DataTable();
                string have = string.Empty;
                lngRes = objTable.lngGetDataTableWithoutParameters(sql, ref dttHave);
                // Both the status and the row count are checked, so a successful query with no row
                // leaves have empty.
                if (lngRes > 0 && dttHave.Rows.Count > 0)
                {
                    // Only the first column of the first row is read; any further rows for the
                    // same code are ignored.
                    have = dttHave.Rows[0][0].ToString();
                }
                // type 1: ID is a registration id. Both placeholders in every text of this branch
                // are bound to it.
                if (type == 1)
                {
                    // These four values are filled only inside the 00005 block. Elsewhere
                    // arrItemArr and payTypeCode stay empty, which keeps the price-substituting
                    // query at the searchType 0 branch from being chosen.
                    string itemIdArray = string.Empty;
                    ArrayList arrItemArr = new ArrayList();
                    DataTable dttPay = new DataTable();
                    string payTypeCode = string.Empty;
                    //单独使用一个表作为左子查询，避免使用多表关联作为左子查询引起的性能问题
                    string sqlStr = string.Empty;

                    // With setting 00005, prices can be replaced per payment type from
                    // t_bse_bed_glyb. sqlStr holds an aliased inline view j, which is later
                    // spliced into the FROM list through slot {1} of the big query.
                    if (have == "00005")
                    {
                        // The default view takes the islixiu_int = 0 rows. It is replaced below
                        // when the patient's payment type appears in parameter 0028 or 0029.
                        sqlStr = "(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale\r\n          from t_bse_bed_glyb m\r\n         where m.islixiu_int = 0 and m.hjalririaid_chr='" + strHjalririaIDSql + "' ) j";
                        //查找自费的所有编码
                        string itemCnParmCode = objTable.m_strGetSysParaValue("0027", p_strHjalririaID);
                        // Turns the semicolon-separated codes of parameter 0027 into a quoted SQL
                        // IN list. For example, X1;X2 becomes 'X1','X2', and that list is repeated
                        // in every CASE of the big query.
                        itemIdArray = "'" + itemCnParmCode.Replace(";", "','") + "'";
                        // The same codes are also kept as separate strings, so the payment type
                        // can be tested for exact membership with IndexOf. For example, X1;X2
                        // gives the entries X1 and X2, and a trailing semicolon would add one
                        // empty entry.
                        arrItemArr.AddRange(itemCnParmCode.Split(';'));
                        //查找经济类型
                        sql = "select b.paytypeid_chr from t_opr_bih_register b where b.registerid_chr = ? and b.hjalririaid_chr=? ";
                        objTable.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].Value = ID;
                        objParams[1].Value = p_strHjalririaID;
                        
                        lngRes = objTable.lngGetDataTableWithParameters(sql, ref dttPay, objParams);
                        // When no registration row comes back, payTypeCode stays empty.
                        if (dttPay != null && dttPay.Rows.Count > 0)
                        {
                            // Trimmed so that padding does not upset the Contains and IndexOf
                            // tests below.
                            payTypeCode = dttPay.Rows[0][0].ToString().Trim();
                        }
                        // Contains is a substring test on the raw parameter text, not a list
                        // lookup. A payment type found anywhere inside the 0028 text therefore
                        // switches to the islixiu_int = 1 view, and an empty payTypeCode is
                        // contained in any string.
                        if (objTable.m_strGetSysParaValue("0028", p_strHjalririaID).Contains(payTypeCode))
                        {
                            sqlStr = "(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale\r\n          from t_bse_bed_glyb m\r\n         where m.islixiu_int = 1 and m.hjalririaid_chr='" + strHjalririaIDSql + "' ) j";
                        }
                        // This check runs after the 0028 one, so a payment type that appears in
                        // both parameters ends with the islixiu_int = 2 view.
                        if (objTable.m_strGetSysParaValue("0029", p_strHjalririaID).Contains(payTypeCode))
                        {
                            sqlStr = "(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale\r\n          from t_bse_bed_glyb m\r\n         where m.islixiu_int = 2 and m.hjalririaid_chr='" + strHjalririaIDSql + "' ) j";
                        }
                    }
                    // searchType 0 selects a wide detail column list. Any other value uses the
                    // short list in the else branch, which has no {0} slot and is not passed
                    // through string.Format.
                    if (searchType == 0)
                    {
                        // The price-substituting query is used only when the payment type exactly
                        // equals one of the 0027 codes. arrItemArr is non-empty only after the
                        // 00005 block has run, so other have values go straight to the else-if
                        // chain.
                        if (arrItemArr.Count > 0 && arrItemArr.IndexOf(payTypeCode) >= 0)
                        {
                            // In this text, price, totals, ratio and names come from view j when
                            // the payment type is in the 0027 list and j has a row for the charge
                            // item; otherwise they come from the charge row. For example, a j
                            // price of 12.50 with amount_dec 3 gives 37.50 for both newtotalmny
                            // and totalmoney_dec. Names get a '★' prefix when the insurance type
                            // name is '现金' (cash) and the j ratio is non-zero; chargeitemname_chr
                            // also gets it when j has no row. A zero j ratio relabels ybname as
                            // '甲类(服务)'.
                            sql = "select a.pchargeid_chr,\r\n       a.patientid_chr,\r\n       a.registerid_chr,\r\n       a.active_dat,\r\n       a.orderid_chr,\r\n       a.orderexectype_int,\r\n       a.orderexecid_chr,\r\n       a.clacarea_chr,\r\n       a.createarea_chr,\r\n       a.calccateid_chr,\r\n       a.invcateid_chr,\r\n       a.chargeitemid_chr,\r\n      case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              (j.itemid_chr is not null and j.ybself_scale != 0 or j.itemid_chr is null) then '★' ||\r\n       (case\r\n         when d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null then\r\n          j.itemname_vchr\r\n         else\r\n          a.chargeitemname_chr\r\n       end)\r\n       else (case\r\n         when d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null then\r\n          j.itemname_vchr\r\n         else\r\n          a.chargeitemname_chr\r\n       end)\r\n       end as chargeitemname_chr,\r\n       a.unit_vchr,\r\n       (case when d.paytypeid_chr  in (" + itemIdArray + ") and j.itemid_chr is not null then j.itemprice_mny\r\n       else a.unitprice_dec\r\n       end) as unitprice_dec,\r\n       a.amount_dec,\r\n       (case when d.paytypeid_chr  in (" + itemIdArray + ") and j.itemid_chr is not null then round(j.itemprice_mny * a.amount_dec, 2)\r\n       else round(a.unitprice_dec * a.amount_dec, 2)\r\n       end) as newtotalmny,\r\n       a.discount_dec,\r\n       a.ismepay_int,\r\n       a.des_vchr,\r\n       a.createtype_int,\r\n       a.creator_chr,\r\n       a.create_dat,\r\n       a.operator_chr,\r\n       a.modify_dat,\r\n       a.deactivator_chr,\r\n       a.deactivate_dat,\r\n       a.status_int,\r\n       a.pstatus_int,\r\n       a.chearaccount_dat,\r\n       a.dayaccountid_chr,\r\n       a.paymoneyid_chr,\r\n       a.activator_chr,\r\n       a.activatetype_int,\r\n       a.isrich_int,\r\n       a.isconfirmrefundment,\r\n       a.refundmentchecker,\r\n       a.refundmentdate,\r\n       a.bmstatus_int,\r\n       a.curareaid_chr,\r\n       a.curbedid_chr,\r\n       a.doctorid_chr,\r\n       a.doctor_vchr,\r\n       a.doctorgroupid_chr,\r\n       a.needconfirm_int,\r\n       a.confirmerid_chr,\r\n       a.confirmer_vchr,\r\n       a.confirm_dat,\r\n       a.chargeactive_dat,\r\n       a.insuracedesc_vchr,\r\n       a.spec_vchr,\r\n(case when d.paytypeid_chr  in (" + itemIdArray + ") and j.itemid_chr is not null then round(j.itemprice_mny * a.amount_dec, 2)\r\n       else a.totalmoney_dec\r\n       end) as totalmoney_dec,\r\n       a.acctmoney_dec,\r\n       a.patientnurse_int,\r\n       a.newdiscount_dec,\r\n       a.attachorderid_vchr,\r\n       a.attachorderbasenum_dec,\r\n       a.putmedicineflag_int,\r\n       a.chargedoctorid_chr,\r\n       a.chargedoctor_vchr,\r\n       a.pchargeidorg_chr,\r\n       a.discountemp_chr,\r\n       a.discountflag,\r\n       a.sendflag_int,\r\n       a.checkflag_int,\r\n       a.checkemp_vchr,\r\n       a.checkdate_dat,\r\n       a.limit_chr,\r\n       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,\r\n       case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null and j.ybself_scale != 0 then '★' ||\r\n       (case\r\n         when d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null then\r\n          j.itemname_vchr\r\n         else\r\n          b.itemname_vchr\r\n       end)\r\n       else (case\r\n         when d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null then\r\n          j.itemname_vchr\r\n         else\r\n          b.itemname_vchr\r\n       end)\r\n       end as itemname_vchr,\r\n       b.itemcode_vchr,\r\n       b.itemipinvtype_chr,\r\n       b.itemopcode_chr,\r\n       b.mediitemtype_int,\r\n       b.itempycode_chr,\r\n       c.orderno_int,\r\n       (case when d.paytypeid_chr  in (" + itemIdArray + ") and j.itemid_chr is not null then j.ybself_scale\r\n         when a.discountflag = 1  then\r\n          a.newdiscount_dec\r\n         when a.pstatus_int = 2  then\r\n          a.discount_dec\r\n         else\r\n          e.precent_dec\r\n       end) as precent_dec,\r\n      (case\r\n         when d.paytypeid_chr  in (" + itemIdArray + ") and\r\n              j.itemid_chr is not null and j.ybself_scale = 0 then\r\n         '甲类(服务)'\r\n         else\r\n          i.typename_vchr\r\n       end) as ybname,\r\n       {0}\r\n       f.typename_vchr as ipinvoname,\r\n       f.sortcode_int,\r\n       b.insuranceid_chr as ybcode,\r\n       g.deptname_vchr as execarea,\r\n       h.deptname_vchr as createarea,\r\n       t.yibaorange_vchr,\r\n       b.newruralflag_int,\r\n       b.southrailflag_int,\r\n       a.totaldiffcostmoney_dec\r\n  from t_opr_bih_patientcharge a,\r\n       t_bse_chargeitem        b,\r\n       t_opr_bih_dayaccount    c,\r\n       t_opr_bih_register      d,\r\n       t_aid_inschargeitem     e,\r\n       t_aid_zalranextype      i,\r\n       t_bse_chargeitemextype  f,\r\n       t_bse_deptdesc          g,\r\n       t_bse_deptdesc          h,\r\n       t_bse_medicine          t,\r\n{1}\r\n where b.itemipinvtype_chr = f.typeid_chr\r\n   and a.clacarea_chr = g.deptid_chr(+)\r\n   and a.createarea_chr = h.deptid_chr(+)\r\n   and a.dayaccountid_chr = c.dayaccountid_chr(+)\r\n   and b.inpinsurancetype_vchr = i.typeid_chr(+)\r\n   and b.itemid_chr = e.itemid_chr\r\n   and b.itemsrcid_vchr = t.medicineid_chr(+)\r\n   and a.chargeitemid_chr = b.itemid_chr\r\n   and d.paytypeid_chr = e.copayid_chr\r\n   and a.registerid_chr = d.registerid_chr\r\n   and a.chargeitemid_chr = j.itemid_chr(+)\r\n   and f.flag_int = 4\r\n   and a.chargeactive_dat is not null\r\n   and a.pstatus_int in (1, 2)\r\n   and a.status_int = 1\r\n   and d.registerid_chr = ?\r\n   and a.registerid_chr = ?\r\nand a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and d.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "' and g.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and h.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and t.hjalririaid_chr(+)='" + strHjalririaIDSql + "'\r\n   ";
                            // Slot {0} becomes a tsclbl column followed by a comma, and slot {1}
                            // becomes the inline view j. The FROM list ends with a comma right
                            // before {1}, so sqlStr must hold a table expression. The outer join
                            // on j.itemid_chr keeps charges that have no j row.
                            if (have == "00005")
                            {
                                // With 00005, decode sets tsclbl to nvl(i.tsclbl, 0) for rows
                                // whose teshucailiao is '1' and to 0 for all other rows.
                                sql = string.Format(sql, "  decode(a.teshucailiao, '1', nvl(i.tsclbl, 0), 0) as tsclbl,  ", sqlStr);
                            }
                            else
                            {
                                // Supplies a constant 0 as tsclbl, so the same column still
                                // appears in the result.
                                sql = string.Format(sql, " 0 as tsclbl, ", sqlStr);
                            }
                        }
                        else if (have == "00001")
                        {
                            // The 00001 layout uses the charge row's own prices and joins neither
                            // medicine nor register detail. It adds a.itemchargetype_vchr and
                            // b.ybself_scale. precent_dec takes newdiscount_dec when discountflag
                            // is 1, then discount_dec when pstatus_int is 2, and otherwise the
                            // insurance ratio e.precent_dec for the patient's payment type.
                            sql = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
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
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,a.discountemp_chr, a.discountflag,a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat,a.totaldiffcostmoney_dec,to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,                  b.itemname_vchr,b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int,b.itempycode_chr,c.orderno_int,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else e.precent_dec
                                    end
                                   ) as precent_dec,i.typename_vchr as ybname,  {0}
                                   f.typename_vchr as ipinvoname, f.sortcode_int, b.insuranceid_chr as ybcode ,
                                   g.deptname_vchr as execarea,h.deptname_vchr as createarea,a.itemchargetype_vchr,a.totaldiffcostmoney_dec,b.ybself_scale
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
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "' and g.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and h.hjalririaid_chr(+)='" + strHjalririaIDSql + "' ";
                            // This text has only slot {0}, so one format argument is enough, and
                            // tsclbl is a constant 0 here.
                            sql = string.Format(sql, " 0 as tsclbl, ");
                        }
                        else
                        {
                            // The generic layout, used for any other have value including an empty
                            // one. It adds yibaorange_vchr from t_bse_medicine through an outer
                            // join on b.itemsrcid_vchr, and p.lastname_vchr from register detail.
                            // o and p are inner joins, so a charge appears only when its
                            // registration has a registerdetail row, and once for each such row.
                            sql = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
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
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,a.discountemp_chr, a.discountflag,a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat,a.limit_chr,a.totaldiffcostmoney_dec,to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,
                                   b.itemname_vchr,b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int,b.itempycode_chr,c.orderno_int,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else e.precent_dec
                                    end
                                   ) as precent_dec,i.typename_vchr as ybname, {0}
                                   f.typename_vchr as ipinvoname, f.sortcode_int, b.insuranceid_chr as ybcode ,
                                   g.deptname_vchr as execarea,h.deptname_vchr as createarea,
                                    j.yibaorange_vchr,
                                    b.newruralflag_int,
                                    b.southrailflag_int,
                                    a.totaldiffcostmoney_dec,b.ybself_scale,
                                    p.lastname_vchr
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem b,
                                   t_opr_bih_dayaccount c,
                                   t_opr_bih_register d,
                                   t_aid_inschargeitem e,
                                   t_aid_zalranextype i,    
                                   t_bse_chargeitemextype f,
                                   t_bse_deptdesc          g,
                                   t_bse_deptdesc          h,
                                   t_bse_medicine          j,
                                   t_opr_bih_register          o,
                                   t_opr_bih_registerdetail          p
                             where b.itemipinvtype_chr = f.typeid_chr
                               and a.clacarea_chr = g.deptid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                                and o.registerid_chr = p.registerid_chr  
                                and o.registerid_chr=a.registerid_chr
                               and a.dayaccountid_chr = c.dayaccountid_chr(+)
                               and b.inpinsurancetype_vchr =i.typeid_chr(+)
                               and b.itemid_chr = e.itemid_chr   
                               and b.itemsrcid_vchr = j.medicineid_chr(+)
                               and a.chargeitemid_chr = b.itemid_chr
                               and d.paytypeid_chr = e.copayid_chr
                               and a.registerid_chr = d.registerid_chr
                               and f.flag_int = 4
                               and a.chargeactive_dat is not null
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and d.registerid_chr = ?
                               and a.registerid_chr = ? 
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "' and g.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and h.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and j.hjalririaid_chr(+)='" + strHjalririaIDSql + "' ";
                            // Same single-slot formatting as the 00001 text, with tsclbl fixed at
                            // 0.
                            sql = string.Format(sql, " 0 as tsclbl, ");
                        }
                    }
                    else
                    {
                        // Short column list for any searchType other than 0: amounts, dates,
                        // precent_dec, the medicine range and the flag columns. It has no
                        // department, day-account or insurance-type joins, no tsclbl column and no
                        // ORDER BY.
                        sql = @"select a.pchargeid_chr,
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
       a.limit_chr,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          e.precent_dec
       end) as precent_dec,
       i.yibaorange_vchr,
       b.newruralflag_int,
       b.southrailflag_int,
       a.totaldiffcostmoney_dec,b.ybself_scale
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem        b,
       t_opr_bih_register      d,
       t_aid_inschargeitem     e,
       t_bse_chargeitemextype  f,
       t_bse_medicine          i
 where b.itemipinvtype_chr = f.typeid_chr
   and b.itemid_chr = e.itemid_chr
   and b.itemsrcid_vchr = i.medicineid_chr(+)
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
   and a.status_int = 1
   and d.registerid_chr = ?
   and a.registerid_chr = ?
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' ";
                    }

                    // Rebuilt here, replacing the array used for the payment-type lookup. Every
                    // type 1 text has exactly two placeholders, d.registerid_chr and
                    // a.registerid_chr, and both receive ID.
                    objTable.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = ID;
                    // Binding the same id to both the register and charge filters keeps the rows
                    // limited to that one registration.
                    objParams[1].Value = ID;
                }
                else if (type == 2) //日结后查询 
                {
                    // type 2 (after day-end settlement): ID is a day-account id. Each text
                    // inner-joins t_opr_bih_dayaccount c on both the day-account id and the
                    // registration, so only charges already booked into that day account are
                    // returned, ordered by activation date, order id and item id.
                    if (searchType == 0)
                    {
                        // The 00001 text differs from the following one only by the extra
                        // a.itemchargetype_vchr column.
                        if (have == "00001")
                        {
                            // Unlike the type 1 detail texts, this one has no newtotalmny,
                            // department name or medicine columns, and the day-account join c is
                            // an inner join rather than an outer one.
                            sql = @"select a.pchargeid_chr,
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
                                    {0}
                                   f.typename_vchr as ipinvoname,
                                   b.insuranceid_chr as ybcode,a.itemchargetype_vchr,
                                   a.totaldiffcostmoney_dec,b.ybself_scale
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
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "' " + @"
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";

                            // Fills slot {0} with a constant tsclbl of 0.
                            sql = string.Format(sql, " 0 as tsclbl, ");
                        }
                        else
                        {
                            // Same text as the 00001 case without a.itemchargetype_vchr, with the
                            // same single day-account placeholder.
                            sql = @"select a.pchargeid_chr,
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
                                   {0}
                                   f.typename_vchr as ipinvoname,
                                   b.insuranceid_chr as ybcode,
                                   a.totaldiffcostmoney_dec,b.ybself_scale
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
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and i.hjalririaid_chr(+)='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "'" + @"
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";

                            // Fills slot {0} with a constant tsclbl of 0, as in the 00001 case.
                            sql = string.Format(sql, " 0 as tsclbl, ");
                        }
                    }
                    else
                    {
                        // Short type 2 list: amounts, dates and precent_dec only. It has no item,
                        // insurance or flag columns, no tsclbl slot and no string.Format call, and
                        // the ORDER BY is the same as in the detail texts.
                        sql = @"select a.pchargeid_chr,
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
and a.hjalririaid_chr='" + strHjalririaIDSql + "' and b.hjalririaid_chr='" + strHjalririaIDSql + "' and c.hjalririaid_chr='" + strHjalririaIDSql + "' and d.hjalririaid_chr='" + strHjalririaIDSql + "' and e.hjalririaid_chr='" + strHjalririaIDSql + "' and f.hjalririaid_chr='" + strHjalririaIDSql + "'" + @"
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";
                    }
                    // Type 2 texts have one placeholder, c.dayaccountid_chr, so a one-element
                    // array carries ID.
                    objTable.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = ID;
                }
                // Runs the chosen text through the service's optimized query call with the
                // hjalririaid. dt receives the rows, and the status decides whether the totals
                // step runs at all.
                lngRes = objTable.m_lngDataOpzimizationQuery(sql, ref dt, objParams, p_strHjalririaID, 0, 0, true);
                // Zero or a negative status returns here at once, so dt is left as the query
                // filled it and has no chargetotalsum column.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //查询病人收费入账通过医嘱号与收费项目编号获取收费项目的总和字段,再关联到收费表字段.
                sql = @"select a.pchargeid_chr, sum(a.totalmoney_dec) as chargetotalsum2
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
                           and a.registerid_chr =? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
                         group by a.pchargeid_chr";

                // The totals query sums t_opr_bih_chargeitementry.totalmoney_dec per
                // pchargeid_chr. It counts only class_int 3 charges on a registration with
                // status_int 1 and feestatus_int 4. It always needs a registration id, so a type 2
                // day account is resolved to its registration first.
                string strRegisterID = ID;
                // For type 1, ID is already the registration id and is used as is.
                if (type == 2)
                {
                    DataTable dtDayAccount = new DataTable();
                    objTable.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = ID;
                    objParams[1].Value = p_strHjalririaID;
                    // Looks up the day account's registration with bound id and hjalririaid. The
                    // status is not checked; only the row count below decides.
                    objTable.lngGetDataTableWithParameters("select registerid_chr from t_opr_bih_dayaccount where dayaccountid_chr = ? and hjalririaid_chr = ?", ref dtDayAccount, objParams);
                    // With no matching day-account row, strRegisterID keeps the day-account id and
                    // is bound as a registration id in the totals query.
                    if (dtDayAccount.Rows.Count > 0)
                    {
                        strRegisterID = dtDayAccount.Rows[0][0].ToString();
                    }
                }
                // Six placeholders in text order: the c, b and a registration ids, then the a, b
                // and c hjalririaid values.
                objTable.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = strRegisterID;
                objParams[1].Value = strRegisterID;
                objParams[2].Value = strRegisterID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                DataTable dtTmp = new DataTable();
                // This status becomes the method's return value when the merge below does not
                // throw. The merge itself looks only at dtTmp's row count, not at lngRes.
                lngRes = objTable.lngGetDataTableWithParameters(sql, ref dtTmp, objParams);
                /*查询病人收费入账通过医嘱号与收费项目编号获取收费项目的总和字段,再关联到收费表字段.--结束*/
                #region//这里进行记录集合并
                objTable.Dispose();
                // Disposed after the last database call; nothing below uses objTable.
                objTable = null;

                // A temporary DataSet holds both tables so that a DataRelation can link them; the
                // expression column reads the parent sum through that relation.
                DataSet objSet = new DataSet();
                dt.TableName = "dt";
                objSet.Tables.Add(dt);
                // With no totals rows, no relation is built, and chargetotalsum is a plain decimal
                // column defaulting to 0.
                if (dtTmp.Rows.Count > 0)
                {
                    dtTmp.TableName = "dtbTmp";
                    objSet.Tables.Add(dtTmp);
                    // The totals table is the parent and dt is the child, keyed by pchargeid_chr.
                    // false means no unique or foreign-key constraint is created, so dt rows whose
                    // pchargeid_chr has no total are allowed. The GROUP BY in the totals query
                    // gives at most one parent row per key.
                    DataRelation drTmp = new DataRelation("drTmp", dtTmp.Columns["pchargeid_chr"], dt.Columns["pchargeid_chr"], false);
                    objSet.Relations.Add(drTmp);
                    // The column type is resolved by name to System.Decimal, and DefaultValue is
                    // set before the Expression is attached.
                    DataColumn dc2 = new DataColumn("chargetotalsum", Type.GetType("System.Decimal"));
                    dc2.DefaultValue = 0;
                    dt.Columns.Add(dc2);
                    // Each dt row takes chargetotalsum2 from its parent row. For example, entries
                    // of 30.00 and 12.50 under one pchargeid_chr give 42.50 on every dt row with
                    // that id.
                    dc2.Expression = "Parent(drTmp).chargetotalsum2";
                    // Constraints and relations are cleared on both tables before objSet itself is
                    // emptied at the end.
                    dt.Constraints.Clear();
                    dt.ParentRelations.Clear();
                    dt.ChildRelations.Clear();
                    dtTmp.Constraints.Clear();
                    dtTmp.ParentRelations.Clear();
                    dtTmp.ChildRelations.Clear();

                }
                else
                {
                    // Same column name and type as the branch above, so callers find
                    // chargetotalsum on both merge paths.
                    DataColumn dc2 = new DataColumn("chargetotalsum", Type.GetType("System.Decimal"));
                    dc2.DefaultValue = 0;
                    dt.Columns.Add(dc2);
                }
                // Relations are removed from objSet before its tables, which then detaches both
                // tables from the set.
                objSet.Relations.Clear();
                objSet.Tables.Clear();
                // dt is replaced by a new table built from its default view, so the caller
                // receives a table that belongs to no DataSet.
                dt = dt.DefaultView.ToTable();
                #endregion
            }
            catch (Exception E)
            {
                string ss = E.Message;
                // Any exception from the queries or the merge is written to the error log and
                // turned into -1; dt keeps whatever it held when the exception occurred.
                clsLogText LOG = new clsLogText();
                LOG.LogError(E);
                lngRes = -1;
            }
            // Returns the totals query status on success, -1 after an exception, or the early
            // values returned above.
            return lngRes;
        }
    }
}
