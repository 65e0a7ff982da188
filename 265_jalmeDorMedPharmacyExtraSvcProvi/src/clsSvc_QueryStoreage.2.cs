/*
 * Works out how much of a medicine's stock in a pharmacy store is already spoken for, and uses
 * that to decide whether a doctor's order can be filled or should switch to another order entry.
 * m_lngGetOccupyInventory runs up to three summing queries and returns their totals separately:
 * prescriptions sent for dispensing, prescriptions not yet charged, and outgoing storage forms.
 * Both m_lngGetMedStoreByDoctorWorkStation overloads read a stock total for a store, subtract
 * those three amounts and compare the rest with the requested quantity. The longer overload
 * handles an ordered entry that falls short by walking other entries that share the medicine code,
 * and calls m_lngGetNewMedInfo to fill a change record for the first one with enough stock. Each
 * method opens and disposes its own clsHRPTableService, so calls share no state.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    // 药剂科库存查询
    public partial class clsSvc_QueryStoreage
    {
        #region 计算占用库存
        /// <summary>
        /// Fills three amounts for one charge item in one store: paid but not yet dispensed, not
        /// yet charged, and on outgoing storage forms. All three start at zero and stay zero unless
        /// both system settings checked below hold. When the sums run, the return is the result
        /// code of the last query. It is 1 when the settings skip the sums and -1 when an exception
        /// is caught. Callers subtract all three amounts from a store total to get what is still
        /// free.
        /// </summary>
        public long m_lngGetOccupyInventory(string p_strItemID, string p_strDrugDeptID, string p_strHjalririaID, out decimal p_decPaid, out decimal p_decNotPaid, out decimal p_decOutStorage)
        {
            long lngRes = 0;
            p_decPaid = 0; // 已收费未领发的药品
            p_decNotPaid = 0; // 未收费的药品
            p_decOutStorage = 0; // 珍稀药品出库单
            // One service instance serves every setting lookup and all three queries, and the
            // finally block disposes it on every path out of the method.
            clsHRPTableService svcHRPTable = new clsHRPTableService();
            try
            {
                // Both flags must be true for any query to run. Setting 0078 must read exactly "0"
                // and setting 0080 exactly "1", so any other string, including an empty one,
                // counts as false.
                bool blnSetting0078 = svcHRPTable.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
                bool blnSetting0080 = svcHRPTable.m_strGetSysSettingValue("0080", p_strHjalririaID) == "1";
                double ldblUseDays = 0;
                // Parameter 0112 supplies the number of days for the paid-prescription cutoff, and
                // may be fractional because it is parsed as a double. If it is not a number,
                // TryParse leaves ldblUseDays at 0 and the error is logged, but the method goes
                // on. The cutoff then becomes the current moment.
                if (!double.TryParse(svcHRPTable.m_strGetSysParaValue("0112", p_strHjalririaID), out ldblUseDays))
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("未维护处方有效天数，0112参数");
                    lngRes = -1;
                }
                // The occupancy sums are worked out only under this pair of settings. The else
                // branch returns 1 with all three amounts left at zero.
                if (blnSetting0078 && blnSetting0080)
                {
                    // 已收费
                    string strSQL = @"select sum(tolqty_dec) qty
                                  from (select med.opchargeflg_int,
                                               sum(pwm.tolqty_dec) tolqty_dec,
                                                (case ci.packqty_dec
                                    when 0 then
                                    1
                                    when null then
                                    1
                                    else
                                    ci.packqty_dec
                                    end)  packqty_dec,pwm.unittype_int
                                          from t_opr_recipesend            rs,
                                               t_opr_recipesendentry       rse,
                                               t_opr_outpatientrecipe      opr,
                                               t_opr_outpatientpwmrecipede pwm,
                                               t_bse_chargeitem            ci,
                                               t_bse_medicine              med
                                         where rs.sid_int = rse.sid_int
                                           and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
                                           and opr.outpatrecipeid_chr = pwm.outpatrecipeid_chr
                                           and pwm.itemid_chr = ci.itemid_chr
                                           and ci.itemsrcid_vchr = med.medicineid_chr
                                           and opr.pstauts_int = 2
                                           and rs.pstatus_int in (0, 1)
                                           and pwm.itemid_chr = ?
                                           and rs.hjalririaid_chr = ?
                                           and rse.hjalririaid_chr = ?
                                           and opr.hjalririaid_chr = ?
                                           and pwm.hjalririaid_chr = ?
                                           and ci.hjalririaid_chr = ?
                                           and med.hjalririaid_chr = ?
                                           and pwm.execdeptid_chr = ?
                                           and opr.recorddate_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                           group by med.opchargeflg_int, ci.packqty_dec,pwm.unittype_int
                                        union
                                        select med.opchargeflg_int,
                                               sum(cm.min_qty_dec*cm.times_int) tolqty_dec,
                                               med.packqty_dec,med.opchargeflg_int unittype_int
                                          from t_opr_recipesend           rs,
                                               t_opr_recipesendentry      rse,
                                               t_opr_outpatientrecipe     opr,
                                               t_opr_outpatientcmrecipede cm,
                                               t_bse_chargeitem           ci,
                                               t_bse_medicine             med
                                         where rs.sid_int = rse.sid_int
                                           and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
                                           and opr.outpatrecipeid_chr = cm.outpatrecipeid_chr
                                           and cm.itemid_chr = ci.itemid_chr
                                           and ci.itemsrcid_vchr = med.medicineid_chr
                                           and opr.pstauts_int = 2
                                           and rs.pstatus_int in (0, 1)
                                           and cm.itemid_chr = ?
                                           and rs.hjalririaid_chr = ?
                                           and rse.hjalririaid_chr = ?
                                           and opr.hjalririaid_chr = ?
                                           and cm.hjalririaid_chr = ?
                                           and ci.hjalririaid_chr = ?
                                           and med.hjalririaid_chr = ?
                                           and cm.execdeptid_chr = ?
                                           and opr.recorddate_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                           group by med.opchargeflg_int, med.packqty_dec
                                        union
                                        select med.opchargeflg_int,
                                               sum(oth.qty_dec) tolqty_dec,
                                               med.packqty_dec,med.opchargeflg_int unittype_int
                                          from t_opr_recipesend           rs,
                                               t_opr_recipesendentry      rse,
                                               t_opr_outpatientrecipe     opr,
                                               t_opr_outpatientothrecipede oth,
                                               t_bse_chargeitem           ci,
                                               t_bse_medicine             med
                                         where rs.sid_int = rse.sid_int
                                           and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
                                           and opr.outpatrecipeid_chr = oth.outpatrecipeid_chr
                                           and oth.itemid_chr = ci.itemid_chr
                                           and ci.itemsrcid_vchr = med.medicineid_chr
                                           and opr.pstauts_int = 2
                                           and rs.pstatus_int in (0, 1)
                                           and oth.itemid_chr = ?
                                           and rs.hjalririaid_chr = ?
                                           and rse.hjalririaid_chr = ?
                                           and opr.hjalririaid_chr = ?
                                           and oth.hjalririaid_chr = ?
                                           and ci.hjalririaid_chr = ?
                                           and med.hjalririaid_chr = ?
                                           and oth.execdeptid_chr = ?
                                           and opr.recorddate_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                           group by med.opchargeflg_int, med.packqty_dec)";

                    // The paid query sums quantities from three prescription detail tables. Each
                    // is joined through the send record, its entry and the prescription header to
                    // the charge item and the medicine. A line counts only when the header has
                    // pstauts_int 2, the send record has pstatus_int 0 or 1, the line's
                    // execdeptid_chr equals the store, and the header was recorded after the
                    // cutoff. In the cm branch a line contributes min_qty_dec times times_int, so
                    // 10 per dose over 3 doses adds 30.
                    IDataParameter[] objParamSet = null;
                    // 27 parameters means three union branches with nine placeholders each: item,
                    // six hjalriria ids, store and cutoff.
                    svcHRPTable.CreateDatabaseParameter(27, ref objParamSet);
                    objParamSet[0].Value = p_strItemID;
                    objParamSet[1].Value = p_strHjalririaID;
                    objParamSet[2].Value = p_strHjalririaID;
                    objParamSet[3].Value = p_strHjalririaID;
                    objParamSet[4].Value = p_strHjalririaID;
                    objParamSet[5].Value = p_strHjalririaID;
                    objParamSet[6].Value = p_strHjalririaID;
                    objParamSet[7].Value = p_strDrugDeptID;
                    // The cutoff is now minus the configured days, written in the pattern that the
                    // query's to_date mask reads. With 3 days it lies 72 hours back. With 0.5 it
                    // lies 12 hours back, since AddDays takes a double.
                    objParamSet[8].Value = DateTime.Now.AddDays(-1 * ldblUseDays).ToString("yyyy-MM-dd HH:mm:ss");
                    objParamSet[9].Value = p_strItemID;
                    objParamSet[10].Value = p_strHjalririaID;
                    objParamSet[11].Value = p_strHjalririaID;
                    objParamSet[12].Value = p_strHjalririaID;
                    objParamSet[13].Value = p_strHjalririaID;
                    objParamSet[14].Value = p_strHjalririaID;
                    objParamSet[15].Value = p_strHjalririaID;
                    objParamSet[16].Value = p_strDrugDeptID;
                    // Each branch gets its own cutoff string from a fresh DateTime.Now, formatted
                    // to the second, so the three values match unless a second boundary passes
                    // between the calls.
                    objParamSet[17].Value = DateTime.Now.AddDays(-1 * ldblUseDays).ToString("yyyy-MM-dd HH:mm:ss");
                    objParamSet[18].Value = p_strItemID;
                    objParamSet[19].Value = p_strHjalririaID;
                    objParamSet[20].Value = p_strHjalririaID;
                    objParamSet[21].Value = p_strHjalririaID;
                    objParamSet[22].Value = p_strHjalririaID;
                    objParamSet[23].Value = p_strHjalririaID;
                    objParamSet[24].Value = p_strHjalririaID;
                    objParamSet[25].Value = p_strDrugDeptID;
                    objParamSet[26].Value = DateTime.Now.AddDays(-1 * ldblUseDays).ToString("yyyy-MM-dd HH:mm:ss");
                    DataTable objDataTableUsed = null;
                    // The query's result code replaces whatever lngRes held before. The same
                    // DataTable variable is passed by ref again for the two later queries.
                    lngRes = svcHRPTable.lngGetDataTableWithParameters(strSQL, ref objDataTableUsed, objParamSet);
                    // The outer select is a bare sum without grouping, so it yields one row even
                    // when nothing matches. Its qty is then null, which ToString turns into an
                    // empty string that the next line maps to 0.
                    if (objDataTableUsed.Rows.Count > 0)
                    {
                        // Non-empty text goes through decimal.Parse, so a value it cannot read
                        // throws into the catch block and the method returns -1.
                        p_decPaid = decimal.Parse(string.IsNullOrEmpty(objDataTableUsed.Rows[0]["qty"].ToString().Trim()) ? "0" : objDataTableUsed.Rows[0]["qty"].ToString().Trim());
                    }
                    // Parameter 0058 serves as a count of minutes for the unpaid query's window,
                    // which keeps only headers recorded after sysdate minus that many minutes.
                    decimal decOutpatNum = clsCommon.ConvertObjToDecimal(svcHRPTable.m_strGetSysParaValue("0058", p_strHjalririaID));
                    // 未收费
                    strSQL = @"select sum(tolqty_dec) qty
                                      from (select med.opchargeflg_int, sum(pwm.tolqty_dec) tolqty_dec,  (case ci.packqty_dec
                                    when 0 then
                                    1
                                    when null then
                                    1
                                    else
                                    ci.packqty_dec
                                    end) packqty_dec,pwm.unittype_int
                                              from t_opr_outpatientrecipe      opr,
                                                   t_tmp_outpatientpwmrecipede pwm,
                                                   t_bse_chargeitem            ci,
                                                   t_bse_medicine              med
                                             where opr.outpatrecipeid_chr = pwm.outpatrecipeid_chr
                                               and pwm.itemid_chr = ci.itemid_chr
                                               and ci.itemsrcid_vchr = med.medicineid_chr
                                               and opr.pstauts_int = 4
                                               and opr.hjalririaid_chr = ?
                                               and pwm.hjalririaid_chr = ?
                                               and ci.hjalririaid_chr = ?
                                               and med.hjalririaid_chr = ?
                                               and pwm.itemid_chr = ?
                                               and pwm.execdeptid_chr = ?
                                               and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
                                               group by med.opchargeflg_int, ci.packqty_dec,pwm.unittype_int
                                            union
                                            select med.opchargeflg_int, sum(cm.min_qty_dec*cm.times_int) tolqty_dec, med.packqty_dec,med.opchargeflg_int unittype_int
                                              from t_opr_outpatientrecipe     opr,
                                                   t_tmp_outpatientcmrecipede cm,
                                                   t_bse_chargeitem           ci,
                                                   t_bse_medicine             med
                                             where opr.outpatrecipeid_chr = cm.outpatrecipeid_chr
                                               and cm.itemid_chr = ci.itemid_chr
                                               and ci.itemsrcid_vchr = med.medicineid_chr
                                               and opr.pstauts_int = 4
                                               and opr.hjalririaid_chr = ?
                                               and cm.hjalririaid_chr = ?
                                               and ci.hjalririaid_chr = ?
                                               and med.hjalririaid_chr = ?
                                               and cm.itemid_chr = ?
                                               and cm.execdeptid_chr = ?
                                               and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
                                               group by med.opchargeflg_int, med.packqty_dec
                                               union
                                            select med.opchargeflg_int, sum(oth.qty_dec) tolqty_dec, med.packqty_dec,med.opchargeflg_int unittype_int
                                              from t_opr_outpatientrecipe     opr,
                                                   t_tmp_outpatientothrecipede oth,
                                                   t_bse_chargeitem           ci,
                                                   t_bse_medicine             med
                                             where opr.outpatrecipeid_chr = oth.outpatrecipeid_chr
                                               and oth.itemid_chr = ci.itemid_chr
                                               and ci.itemsrcid_vchr = med.medicineid_chr
                                               and opr.pstauts_int = 4
                                               and opr.hjalririaid_chr = ?
                                               and oth.hjalririaid_chr = ?
                                               and ci.hjalririaid_chr = ?
                                               and med.hjalririaid_chr = ?
                                               and oth.itemid_chr = ?
                                               and oth.execdeptid_chr = ?
                                               and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
                                               group by med.opchargeflg_int, med.packqty_dec)";
                    // The placeholders here run hjalriria four times, then item, store and minutes,
                    // in each branch. That order differs from the paid query, which starts with
                    // the item. Each array index must follow the order of the "?" marks in the
                    // text, because binding is by position.
                    svcHRPTable.CreateDatabaseParameter(21, ref objParamSet);
                    // The unpaid query reads the t_tmp_ detail tables and needs no send record. A
                    // line counts when its header has pstauts_int 4, the line is for this item and
                    // store, and the header falls inside the minute window.
                    objParamSet[0].Value = p_strHjalririaID;
                    objParamSet[1].Value = p_strHjalririaID;
                    objParamSet[2].Value = p_strHjalririaID;
                    objParamSet[3].Value = p_strHjalririaID;
                    objParamSet[4].Value = p_strItemID;
                    objParamSet[5].Value = p_strDrugDeptID;
                    // Oracle date arithmetic is in days, so 1/24/60 * 30 is 30/1440 of a day. With
                    // a setting of 30, only prescriptions recorded in the last 30 minutes count as
                    // unpaid reservations.
                    objParamSet[6].Value = decOutpatNum;
                    objParamSet[7].Value = p_strHjalririaID;
                    objParamSet[8].Value = p_strHjalririaID;
                    objParamSet[9].Value = p_strHjalririaID;
                    objParamSet[10].Value = p_strHjalririaID;
                    objParamSet[11].Value = p_strItemID;
                    objParamSet[12].Value = p_strDrugDeptID;
                    objParamSet[13].Value = decOutpatNum;
                    objParamSet[14].Value = p_strHjalririaID;
                    objParamSet[15].Value = p_strHjalririaID;
                    objParamSet[16].Value = p_strHjalririaID;
                    objParamSet[17].Value = p_strHjalririaID;
                    objParamSet[18].Value = p_strItemID;
                    objParamSet[19].Value = p_strDrugDeptID;
                    objParamSet[20].Value = decOutpatNum;
                    // This result code replaces the one from the paid query.
                    lngRes = svcHRPTable.lngGetDataTableWithParameters(strSQL, ref objDataTableUsed, objParamSet);
                    if (objDataTableUsed.Rows.Count > 0)
                    {
                        // As with the paid sum, a null total becomes 0 before parsing.
                        p_decNotPaid = decimal.Parse(string.IsNullOrEmpty(objDataTableUsed.Rows[0]["qty"].ToString().Trim()) ? "0" : objDataTableUsed.Rows[0]["qty"].ToString().Trim());
                    }
                    // 领药单长期--未出库
                    strSQL = @"select sum(ipamount_int) qty
                                  from (select distinct a.seriesid_int,
                                                        a.outdrugstoreid_vchr,
                                                        b.deptname_vchr as medstorename_vchr,
                                                        a.drugstoreid_chr,
                                                        a.comment_vchr,
                                                        a.status_int as status,
                                                        decode(a.status_int,
                                                               0,
                                                               '删除',
                                                               1,
                                                               '新制',
                                                               2,
                                                               '审核',
                                                               3,
                                                               '入帐') as status_int,
                                                        formtype_int,
                                                        a.typecode_vchr,
                                                        a.instoredept_chr,
                                                        c.deptname_vchr,
                                                        a.makeorder_dat,
                                                        a.examid_chr,
                                                        d.lastname_vchr as examname,
                                                        a.examid_chr,
                                                        a.inaccounterid_chr,
                                                        f.lastname_vchr as inaccountername,
                                                        a.makerid_chr,
                                                        h.lastname_vchr as makername,
                                                        i.typename_vchr,
                                                        a.inaccount_dat,
                                                        a.examdate_dat,
                                                        0 summoney,
                                                        0 sumcallmoney,
                                                        j.ipamount_int
                                          from (select *
                                                  from t_ds_outstorage temp
                                                 where temp.hjalririaid_chr = ?) a,
                                               (select *
                                                  from t_bse_deptdesc temp
                                                 where temp.hjalririaid_chr = ?) b,
                                               (select *
                                                  from t_bse_deptdesc temp
                                                 where temp.hjalririaid_chr = ?) c,
                                               (select *
                                                  from t_bse_employee temp
                                                 where temp.hjalririaid_chr = ?) d,
                                               (select *
                                                  from t_bse_employee temp
                                                 where temp.hjalririaid_chr = ?) f,
                                               (select *
                                                  from t_bse_employee temp
                                                 where temp.hjalririaid_chr = ?) h,
                                               (select *
                                                  from t_aid_impexptype temp
                                                 where temp.hjalririaid_chr = ?) i,
                                               (select *
                                                  from t_ds_outstorage_detail temp
                                                 where temp.hjalririaid_chr = ?) j,
                                               (select *
                                                  from t_bse_medicine temp
                                                 where temp.hjalririaid_chr = ?) k,
                                               (select *
                                                  from t_bse_chargeitem temp
                                                 where temp.hjalririaid_chr = ?) l
                                         where a.drugstoreid_chr = b.deptid_chr(+)
                                           and a.instoredept_chr = c.deptid_chr(+)
                                           and a.examid_chr = d.empid_chr(+)
                                           and a.inaccounterid_chr = f.empid_chr(+)
                                           and a.makerid_chr = h.empid_chr(+)
                                           and a.typecode_vchr = i.typecode_vchr(+)
                                           and (a.seriesid_int = j.seriesid2_int(+) and j.status = 1)
                                           and j.medicineid_chr = k.medicineid_chr(+)
                                           and j.medicineid_chr = l.itemsrcid_vchr
                                           and l.itemid_chr = ?
                                           and a.status_int in (1)
                                           and a.formtype_int in (1,2,3)
                                           and a.drugstoreid_chr = ?)";
                    // 12 parameters means ten hjalriria ids for the filtered subqueries, then the
                    // item and the store, in that order.
                    svcHRPTable.CreateDatabaseParameter(12, ref objParamSet);
                    // The outgoing-storage query joins t_ds_outstorage headers to detail lines
                    // through seriesid2_int. It keeps lines with status 1 whose medicine maps to
                    // this charge item, on headers with status_int 1 and formtype_int 1, 2 or 3.
                    // The store argument is matched against drugstoreid_chr here, while the two
                    // prescription queries match it against execdeptid_chr. Unlike those queries,
                    // this one has no time window.
                    objParamSet[0].Value = p_strHjalririaID;
                    objParamSet[1].Value = p_strHjalririaID;
                    objParamSet[2].Value = p_strHjalririaID;
                    objParamSet[3].Value = p_strHjalririaID;
                    objParamSet[4].Value = p_strHjalririaID;
                    objParamSet[5].Value = p_strHjalririaID;
                    objParamSet[6].Value = p_strHjalririaID;
                    objParamSet[7].Value = p_strHjalririaID;
                    objParamSet[8].Value = p_strHjalririaID;
                    objParamSet[9].Value = p_strHjalririaID;
                    objParamSet[10].Value = p_strItemID;
                    objParamSet[11].Value = p_strDrugDeptID;
                    // Its result code becomes the method's return when this branch completes.
                    lngRes = svcHRPTable.lngGetDataTableWithParameters(strSQL, ref objDataTableUsed, objParamSet);
                    if (objDataTableUsed.Rows.Count > 0)
                    {
                        // The same null-to-zero rule gives p_decOutStorage, the third amount that
                        // callers subtract.
                        p_decOutStorage = decimal.Parse(string.IsNullOrEmpty(objDataTableUsed.Rows[0]["qty"].ToString().Trim()) ? "0" : objDataTableUsed.Rows[0]["qty"].ToString().Trim());
                    }
                }
                else
                {
                    // The three amounts keep their zero starting values on this path, so callers
                    // that subtract them subtract nothing.
                    lngRes = 1;//系统参数设置配置方式当执行扣库是扣药剂库存 且 配置方式为 实时扣库
                }
            }
            catch (Exception objEx)
            {
                // Any exception, such as a failing query or a decimal.Parse that cannot read a
                // total, is logged and turns the result into -1. Amounts filled before the failure
                // keep their values.
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
            }
            finally
            {
                // Disposal sits in finally, so the service is released on the normal path, on the
                // path that returns 1, and after an exception alike.
                if (svcHRPTable != null)
                {
                    svcHRPTable.Dispose();
                    svcHRPTable = null;
                }
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// 查询指定科室药品库存信息
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID,
            decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, string p_strHjalririaID)
        {
            // Checks whether the store identified by m_strMedStordID can supply m_dclGetMed of the
            // medicine behind order entry m_strItemID. blnFlag turns true only when the first
            // stock row's total, less its three reserved amounts, covers the request.
            // m_strExecDeptID receives that row's store department id. The return is the stock
            // query's code, or -1 if an exception comes before the query finishes.
            long lngRes = -1;
            m_strExecDeptID = "";

            // The {0} slot receives a column name before the text is used, so setting 0078 decides
            // which stock column is summed. A row needs its storage master to have ifstop_int 0
            // and noqtyflag_int 0, and its detail to have canprovide_int 1. Grouping by medicine,
            // store department and charge item adds up all detail rows of one medicine in one
            // store.
            string strSql = @"select   b.medicineid_chr, sum(b.{0}) as sumgross,c.deptid_chr,d.itemid_chr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_medstore c,
                                       t_bse_chargeitem d, t_bse_bih_orderdic e
                                 where a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr
                                   and a.drugstoreid_chr = b.drugstoreid_chr
                                   and b.drugstoreid_chr = c.deptid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and c.medstoreid_chr = ?
                                   and e.orderdicid_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                   and d.hjalririaid_chr = ?
                                   and e.hjalririaid_chr = ?
                                 group by b.medicineid_chr,c.deptid_chr,d.itemid_chr";
            // blnFlag is set before the try block, so it is false on every early return and after
            // any exception.
            blnFlag = false;
            try
            {
                DataTable dtStore = null;
                clsHRPTableService svcHRPTable = new clsHRPTableService();
                string strStoreTableName = svcHRPTable.m_strGetSysSettingValue("0078", p_strHjalririaID);
                string strFieldName = string.Empty;
                // A value of "1" picks ipavailablegross_num. "0" and every other value, including
                // empty, pick iprealgross_int through the shared default label.
                switch (strStoreTableName)
                {
                    case "0":
                    default:
                        strFieldName = "iprealgross_int";
                        break;
                    case "1":
                        strFieldName = "ipavailablegross_num";
                        break;
                }
                // string.Format replaces only {0}, and the SQL has no other braces, so the rest of
                // the text passes through unchanged.
                strSql = string.Format(strSql, strFieldName);
                IDataParameter[] objParamSet = null;
                // Seven parameters, in the order of the "?" marks: the store, the order entry,
                // then one hjalriria id for each of tables a to e.
                svcHRPTable.CreateDatabaseParameter(7, ref objParamSet);
                objParamSet[0].Value = m_strMedStordID;
                // The argument named m_strItemID is matched with orderdicid_chr, so callers pass
                // an order entry id. The charge item id needed for reserved amounts comes from the
                // result row instead.
                objParamSet[1].Value = m_strItemID;
                objParamSet[2].Value = p_strHjalririaID;
                objParamSet[3].Value = p_strHjalririaID;
                objParamSet[4].Value = p_strHjalririaID;
                objParamSet[5].Value = p_strHjalririaID;
                objParamSet[6].Value = p_strHjalririaID;
                lngRes = svcHRPTable.lngGetDataTableWithParameters(strSql, ref dtStore, objParamSet);
                // The service is disposed right after the query. m_lngGetOccupyInventory opens its
                // own service, so none is needed for the steps below.
                svcHRPTable.Dispose();
                svcHRPTable = null;
                // A negative code returns at once, with blnFlag false and m_strExecDeptID empty.
                if (lngRes < 0)
                {// 执行SQL发生错误
                    return lngRes;
                }
                // With no stock row the method returns the query code and blnFlag stays false, the
                // same outcome as a shortfall.
                if (dtStore.Rows.Count > 0)
                {
                    m_strExecDeptID = dtStore.Rows[0]["deptid_chr"].ToString();
                    string m_strItemID2 = dtStore.Rows[0]["itemid_chr"].ToString();
                    decimal decRes, decRes2, decRes3;
                    decRes = decRes2 = decRes3 = 0;
                    // Reserved amounts use the row's charge item and store department rather than
                    // the arguments, because the occupancy queries filter on a charge item id and
                    // the execution or issuing department.
                    this.m_lngGetOccupyInventory(m_strItemID2, m_strExecDeptID, p_strHjalririaID,
                       out decRes, out decRes2, out decRes3);
                    // Example: a total of 100, less 20 paid, 5 unpaid and 10 on outgoing forms,
                    // leaves 65. A request of 60 sets blnFlag and a request of 70 leaves it false.
                    // Equality passes, so exactly 65 succeeds. Only the first row is checked even
                    // when the query returns several.
                    if (m_dclGetMed <= Convert.ToDecimal(dtStore.Rows[0]["sumgross"]) - decRes - decRes2 - decRes3)
                    {
                        blnFlag = true;
                    }
                }
                dtStore = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. The return keeps whatever lngRes held:
                // -1 if the query never finished, otherwise its code.
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// m_lngGetMedStoreByDoctorWorkStation 查询指定科室药品库存信息 医嘱收费信息
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID,
            decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, 
            out clsMedChange_VO p_objMedChangeVO, string p_strHjalririaID)
        {
            // Runs the same stock check and can also propose a substitute order entry. The query
            // returns every stock row in the store whose medicine shares medicinecode_vchr with a
            // medicine linked to the ordered entry, so other entries for the same code appear with
            // their own totals. p_objMedChangeVO stays null unless the ordered entry falls short
            // and another entry has enough stock.
            long lngRes = -1;
            m_strExecDeptID = "";
            p_objMedChangeVO = null;

            // The exists subquery ties each stock row's medicine g to the ordered entry through
            // the medicine code, not the medicine id. The outer e and d join each row to its own
            // order entry and charge item, and the selected orderdicid_chr and name_chr let the
            // code split the rows by entry.
            string strSql = @"select   b.medicineid_chr, sum(b.{0}) as sumgross,
                                       c.deptid_chr,d.itemid_chr, e.orderdicid_chr, e.name_chr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_medstore c,
                                       t_bse_chargeitem d, t_bse_bih_orderdic e, t_bse_medicine g
                                 where a.medicineid_chr = g.medicineid_chr
                                   and a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr
                                   and a.drugstoreid_chr = b.drugstoreid_chr
                                   and b.drugstoreid_chr = c.deptid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and c.medstoreid_chr = ?
                                   and exists
                                 (select 1
                                          from t_bse_bih_orderdic e, t_bse_chargeitem d, t_bse_medicine f
                                         where e.itemid_chr = d.itemid_chr
                                           and d.itemsrcid_vchr = f.medicineid_chr
                                           and f.medicinecode_vchr = g.medicinecode_vchr
                                           and e.orderdicid_chr = ? and e.hjalririaid_chr = ? and d.hjalririaid_chr = ? and f.hjalririaid_chr = ?)
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?
                                       and e.hjalririaid_chr = ?
                                       and g.hjalririaid_chr = ?
                                        
                                 group by b.medicineid_chr, c.deptid_chr,d.itemid_chr, e.orderdicid_chr, e.name_chr";
            blnFlag = false;
            try
            {
                DataTable dtStore = null;
                clsHRPTableService svcHRPTable = new clsHRPTableService();
                string strStoreTableName = svcHRPTable.m_strGetSysSettingValue("0078", p_strHjalririaID);
                string strFieldName = string.Empty;
                // The setting picks the summed column exactly as in the shorter overload: "1"
                // gives the available column, and anything else the real column.
                switch (strStoreTableName)
                {
                    case "0":
                    default:
                        strFieldName = "iprealgross_int";
                        break;
                    case "1":
                        strFieldName = "ipavailablegross_num";
                        break;
                }
                strSql = string.Format(strSql, strFieldName);
                IDataParameter[] objParamSet = null;
                // 11 parameters are the store, the ordered dictionary id, three hjalriria ids
                // inside the exists clause, then six for the outer tables.
                svcHRPTable.CreateDatabaseParameter(11, ref objParamSet);
                objParamSet[0].Value = m_strMedStordID;
                // The ordered entry id is bound inside the exists clause only. The outer query
                // does not filter on it, which is what lets rows of other entries through.
                objParamSet[1].Value = m_strItemID;
                objParamSet[2].Value = p_strHjalririaID;
                objParamSet[3].Value = p_strHjalririaID;
                objParamSet[4].Value = p_strHjalririaID;
                objParamSet[5].Value = p_strHjalririaID;
                objParamSet[6].Value = p_strHjalririaID;
                objParamSet[7].Value = p_strHjalririaID;
                objParamSet[8].Value = p_strHjalririaID;
                objParamSet[9].Value = p_strHjalririaID;
                objParamSet[10].Value = p_strHjalririaID;
                // The result is a set of stock rows, one per medicine, store department, charge
                // item and order entry.
                lngRes = svcHRPTable.lngGetDataTableWithParameters(strSql, ref dtStore, objParamSet);
                svcHRPTable.Dispose();
                svcHRPTable = null;
                // A negative code returns at once, with blnFlag false and p_objMedChangeVO null.
                if (lngRes < 0)
                {// 执行SQL发生错误
                    return lngRes;
                }

                if (dtStore.Rows.Count > 0)
                {
                    // m_strExecDeptID comes from the first row, which may belong to a different
                    // order entry from the one ordered.
                    m_strExecDeptID = dtStore.Rows[0]["deptid_chr"].ToString();
                    string m_strItemID2 = dtStore.Rows[0]["itemid_chr"].ToString();
                    decimal decRes, decRes2, decRes3;
                    decRes = decRes2 = decRes3 = 0;
                    // The reserved amounts are first worked out from the medicine item and store
                    // of the first row. Each row checked below then has its own amounts worked
                    // out from that row's item and store before they are subtracted.
                    this.m_lngGetOccupyInventory(m_strItemID2, m_strExecDeptID, p_strHjalririaID,
                       out decRes, out decRes2, out decRes3);
                    bool blnFlag2 = true;
                    // The DataTable filter keeps only rows of the ordered entry itself. If there
                    // are none, the search for a substitute starts directly.
                    DataRow[] drRows = dtStore.Select("orderdicid_chr = '" + m_strItemID + "'");
                    if (drRows.Length < 1)
                    {
                        blnFlag2 = false;
                    }
                    else
                    {
                        // The shortfall test uses the ordered item's own stock row and the
                        // reserved amounts of that row's item and store.
                        this.m_lngGetOccupyInventory(drRows[0]["itemid_chr"].ToString(), drRows[0]["deptid_chr"].ToString(), p_strHjalririaID,
                           out decRes, out decRes2, out decRes3);
                        // The ordered entry's available amount is its own row total minus the
                        // reserved amounts of its own item and store. Using the earlier example
                        // numbers, 65 available against a request of 70 is a shortfall.
                        if (m_dclGetMed > Convert.ToDecimal(drRows[0]["sumgross"]) - decRes - decRes2 - decRes3)
                        {
                            blnFlag2 = false;
                        }
                        else
                        {
                            blnFlag2 = true;
                            // Enough stock sets both flags. The substitute search below is then
                            // skipped and p_objMedChangeVO stays null.
                            blnFlag = true;
                        }
                    }
                    if (blnFlag2 == false)
                    {// 医嘱指定药库存不足则提示可以给出药品的药品
                        // 医嘱药品库存足够则不提示药品医嘱更换
                        drRows = dtStore.Select("orderdicid_chr <> '" + m_strItemID + "'", "orderdicid_chr");
                        // The other entries are sorted by orderdicid_chr in ascending string
                        // order, so among several with enough stock the lowest id wins. For
                        // example, "A10" is tried before "B02".
                        if (drRows.Length != 0)
                        {
                            for (int i = 0; i < drRows.Length; i++)
                            {
                                // Each candidate gets reserved amounts worked out from its own
                                // charge item and store before its total is compared.
                                this.m_lngGetOccupyInventory(drRows[i]["itemid_chr"].ToString(), drRows[i]["deptid_chr"].ToString(), p_strHjalririaID,
                                   out decRes, out decRes2, out decRes3);
                                if (m_dclGetMed <= Convert.ToDecimal(drRows[i]["sumgross"]) - decRes - decRes2 - decRes3)
                                {
                                    // lngRes takes the lookup's code, so after a successful
                                    // substitution the method returns that code rather than the
                                    // stock query's.
                                    lngRes = this.m_lngGetNewMedInfo(drRows[i]["medicineid_chr"].ToString(), out p_objMedChangeVO, p_strHjalririaID);
                                    if (lngRes < 0)
                                    {
                                        // A negative lookup moves on to the next candidate. If no
                                        // later candidate succeeds, lngRes keeps that negative
                                        // code.
                                        continue;
                                    }
                                    blnFlag = true;
                                    // The order entry id and name come from the stock row, because
                                    // m_lngGetNewMedInfo reads only the medicine and charge item
                                    // tables.
                                    p_objMedChangeVO.m_strOrderDicID = drRows[i]["orderdicid_chr"].ToString();
                                    p_objMedChangeVO.m_strOrderDicName = drRows[i]["name_chr"].ToString();
                                    // Only the first candidate that passes both the stock test and
                                    // the lookup is kept.
                                    break;
                                }
                            }
                        }
                    }
                }
                // The table is disposed only on the normal path. An exception jumps past this line
                // to the catch block.
                dtStore.Dispose();
                dtStore = null;
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // The return is the stock query's code, the last lookup's code when a candidate was
            // looked up, or -1 when an exception came before the query finished.
            return lngRes;
        }
        /// <summary>
        /// m_lngGetNewMedInfo 获取新药品的信息
        /// </summary>
        public long m_lngGetNewMedInfo(string p_strMedID, out clsMedChange_VO p_objMedChangeVO, string p_strHjalririaID)
        {
            // Loads the names, units, spec and prices of one medicine and its charge item into a
            // new clsMedChange_VO. The out object stays null when the query fails or finds no row.
            // The return is the query code, or -1 if an exception comes before the query finishes.
            long lngRes = -1;
            p_objMedChangeVO = null;
            // Medicine and charge item are joined through itemsrcid_vchr. When a medicine has
            // several charge items, several rows come back and only the first is used.
            string strSql = @"select   a.medicineid_chr, a.medicinename_vchr, a.opunit_chr, a.ipunit_chr,
                                       a.unitprice_mny, b.itemid_chr, b.itemname_vchr, a.medicinecode_vchr,
                                       a.ipunitprice_mny, a.medspec_vchr
                                  from t_bse_medicine a, t_bse_chargeitem b
                                 where a.medicineid_chr = b.itemsrcid_vchr
                                   and a.medicineid_chr = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
            try
            {
                DataTable dtStore = null;
                clsHRPTableService svcHRPTable = new clsHRPTableService();
                IDataParameter[] objParamSet = null;
                // Three parameters, in text order: the medicine id, then the hjalriria id for each
                // of the two tables.
                svcHRPTable.CreateDatabaseParameter(3, ref objParamSet);
                objParamSet[0].Value = p_strMedID;
                objParamSet[1].Value = p_strHjalririaID;
                objParamSet[2].Value = p_strHjalririaID;
                lngRes = svcHRPTable.lngGetDataTableWithParameters(strSql, ref dtStore, objParamSet);
                // The service is disposed before the row is read, because the DataTable already
                // holds the data.
                svcHRPTable.Dispose();
                svcHRPTable = null;
                if (lngRes < 0)
                {// 执行SQL发生错误
                    return lngRes;
                }
                // An empty result returns a non-negative code with the out object still null, so a
                // caller must check the object as well as the code.
                if (dtStore.Rows.Count <= 0)
                {
                    return lngRes;
                }
                p_objMedChangeVO = new clsMedChange_VO();
                DataRow row = dtStore.Rows[0];

                // Both price columns must hold numbers. An empty or null value makes decimal.Parse
                // throw into the catch block.
                p_objMedChangeVO.m_dclUnitPrice = decimal.Parse(row["unitprice_mny"].ToString());
                p_objMedChangeVO.m_strChargeItemID = row["itemid_chr"].ToString();
                p_objMedChangeVO.m_strChargeItemName = row["itemname_vchr"].ToString();
                p_objMedChangeVO.m_strIPUnit = row["ipunit_chr"].ToString();
                p_objMedChangeVO.m_strMedID = row["medicineid_chr"].ToString();
                p_objMedChangeVO.m_strOPUnit = row["opunit_chr"].ToString();
                p_objMedChangeVO.m_dclIPUnitPirce = decimal.Parse(row["ipunitprice_mny"].ToString());
                p_objMedChangeVO.m_strOrderSpec = row["medspec_vchr"].ToString();

                // The filled object reaches the caller through the out parameter, and the return
                // is the query code.
                dtStore = null;
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // A caught exception is logged only, and lngRes keeps the value it had when the
            // exception happened.
            return lngRes;
        }
    }
}
