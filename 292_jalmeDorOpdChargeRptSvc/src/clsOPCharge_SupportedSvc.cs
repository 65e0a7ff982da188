/*
 * Serves outpatient charge, pharmacy and daily-report queries from a COM+ middle tier. Most public
 * methods build Oracle-style SQL (decode, to_date, (+) joins), bind positional ? values in the
 * exact order of the placeholders, and fetch through a clsHRPTableService into DataTables returned
 * by out parameters, along with a long status code. The two daily finance reports then
 * post-process the fetched rows in memory by charge number. They split account and self-paid
 * amounts across categories or employees, insurance components and payment kinds. The query
 * methods log exceptions with clsLogText instead of rethrowing them. The employee reckoning
 * fetches registration figures before charge figures and merges the two.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 统计查询--当班总费用报表
    /// </summary>
    public class clsOPCharge_SupportedSvc : clsMiddleTierBase
    {
        #region 当班总费用报表(全部划为欠费)
        /// <summary>
        /// Totals charge amounts per operator name for charges that have recflag_int 0 and no
        /// recdate_dat and whose operdate_dat falls in the day range. The output starts as an empty
        /// table rather than null, and it stays empty when nothing matches or the fetch throws. The
        /// return value is the service's status, or 0 if an exception occurs before that status is
        /// assigned.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeNoBalance(string p_strHjalririaId,string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            // Grouping is by last name only, so two operators who share a last name are summed
            // into one row. Charges whose operator has no employee row for this hjalriria fall
            // into a row with a null empname. They are kept because the hjalriria test on c sits
            // in the left join's condition, not in the where clause.
            string m_strSql = @"select c.lastname_vchr as empname, sum(a.totalsum_mny) as total
                              from t_opr_charge a left join t_bse_employee c on a.operemp_chr = c.empid_chr
                              and c.hjalririaid_chr = ?
                             where a.hjalririaid_chr = ?
                               and a.recflag_int = 0
                               and a.recdate_dat is null
                               and (a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                             group by c.lastname_vchr";

            string m_sql = string.Empty; 
            List<string> m_lst = new List<string>();
            // Values are positional: the first fills the employee join's hjalriria, the second the
            // charge's hjalriria, then begin and end.
            m_lst.Add(p_strHjalririaId);
            m_lst.Add(p_strHjalririaId);
            // The caller passes bare 'yyyy-mm-dd' days, and appending the start and end clock
            // times widens them to whole days. A begin and end on the same day therefore cover
            // that entire day, from midnight to the last second.
            m_lst.Add(p_strBeginDate+ " 00:00:00");
            m_lst.Add(p_strEndDate + " 23:59:59");
            // The service is created for this call alone and released in the finally block below.
            clsHRPTableService m_objService = new clsHRPTableService(); 
            try
            {
                IDataParameter[] m_objParams = null;
                // CreateDatabaseParameter sizes the array to the list count, and the loop copies
                // values by index. The list order must therefore match the ? order in the SQL
                // exactly.
                m_objService.CreateDatabaseParameter(m_lst.Count, out m_objParams);
                for (int i = 0; i < m_lst.Count; i++)
                {
                    m_objParams[i].Value = m_lst[i];
                }
                // The result table is passed by ref and filled by the service; the status that
                // comes back becomes this method's return value.
                lngRes = m_objService.lngGetDataTableWithParameters(m_strSql, ref p_dtResult, m_objParams);
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, so callers see a failed fetch only through the
                // status left in lngRes and a table with no rows.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Disposal sits in finally, so the service is released on both the success path
                // and the logged-failure path.
                m_objService.Dispose();
                m_objService = null;
            }
            return lngRes;
        }
        #endregion

        #region 库存查询报表
        /// <summary>
        /// Chooses between two queries with the same column list apart from ifstop_int. A store id
        /// narrows the medicines to the types configured for that store and takes the stop flag
        /// from that store's storage row. Without a store id, every non-deleted medicine of the
        /// hjalriria is listed with its own stop flag. The test compares only against string.Empty,
        /// so a null store id also goes down the store branch.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineInfo(IPrincipal p_objPrincipal, string m_strMedStoreid, string p_strHjalririaID, out DataTable m_dtMedicineInfo)
        {
            // This lists the hjalriria's non-deleted medicines with their charge-item alias when
            // one with status_int 1 and flag_int 1 exists. The table stays null if the query
            // fails, and failures are logged and return 0.
            m_dtMedicineInfo = null;
            long lngRes = 0;
            string strSQL = "";
            clsHRPTableService objHRPSvc;
            IDataParameter[] objParams = null;

            #region 维护注释
            //GE_BUG_00048176 2014-07-18 修改药品信息查询时，增加药品筛选（按药品是否匹配当前药剂科药剂类型）
            #endregion

            if (m_strMedStoreid != string.Empty)//添加限制，根据申领药剂科 和 当前药剂科（类型）的药剂类型 
            {
                try
                {

                    // The inner join on t_ds_medstoreset drops medicines whose type is not set up
                    // for the given store. d supplies the store's department id, which links the
                    // store to its storage rows in e. The decode uses e.ifstop_int when that
                    // storage row has one and falls back to t.ifstop_int otherwise. For example, a
                    // medicine never stocked in that department has no e row, so its own
                    // ifstop_int is shown.
                    strSQL = @"select   t.assistcode_chr,
                                               t.medicinename_vchr,
                                               t.medspec_vchr,
                                               t.opunit_chr unit_chr,
                                               t.opunit_chr,
                                               t.ipunit_chr,
                                               t.packqty_dec,
                                               t.productorid_chr,
                                               t.pycode_chr,
                                               t.wbcode_chr,
                                               t.medicineid_chr,
                                               t.ispoison_chr,
                                               t.ischlorpromazine2_chr,
                                               t.unitprice_mny,
                                               t.medicinetypeid_chr,
                                               t.tradeprice_mny,
                                               t.limitunitprice_mny,
                                               t.opchargeflg_int,
                                               t.ipchargeflg_int,
                                               t.govpriceflag_int,
                                               decode(e.ifstop_int, null, t.ifstop_int, e.ifstop_int) ifstop_int,
                                               b.itemname_vchr as aliasname_vchr,
                                               b.pycode_vchr as aliaspycode_vchr,
                                               b.wbcode_vchr as aliaswbcode_vchr
                                          from t_bse_medicine t
                                          left join t_bse_chargeitem a
                                            on t.medicineid_chr = a.itemsrcid_vchr
                                           and a.hjalririaid_chr = ?
                                          left join t_bse_itemalias_drug b
                                            on a.itemid_chr = b.itemid_chr
                                           and b.status_int = 1
                                           and b.flag_int = 1
                                           and b.hjalririaid_chr = ?
                                         inner join t_ds_medstoreset c
                                            on t.medicinetypeid_chr = c.medicinetypeid_chr
                                           and c.medstoreid = ?
                                           and c.hjalririaid_chr = ?
                                          left join t_bse_medstore d
                                            on d.medstoreid_chr = c.medstoreid
                                           and d.hjalririaid_chr = ?
                                          left join t_ds_storage e
                                            on e.medicineid_chr = t.medicineid_chr
                                           and e.drugstoreid_chr = d.deptid_chr
                                           and e.hjalririaid_chr = ?
                                         where t.deleted_int = 0
                                           and t.hjalririaid_chr = ?
                                         order by t.assistcode_chr, t.medicineid_chr";

                    objHRPSvc = new clsHRPTableService();
                    // There are seven values in placeholder order: the hjalriria id for a and b,
                    // the store id for c.medstoreid, then the hjalriria id for c, d, e and t.
                    objHRPSvc.CreateDatabaseParameter(7, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = m_strMedStoreid;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = p_strHjalririaID;
                    // The table starts null and is filled by the service. The fill's status
                    // becomes the method's result for this branch.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref m_dtMedicineInfo, objParams);
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception p_objEx)
                {
                    // Failures are logged and not rethrown, so the caller sees the status reached
                    // so far, which is 0 if the fill never returned.
                    clsLogText objLogText = new clsLogText();
                    bool booResult = objLogText.LogError(p_objEx);
                }

            }
            else
            {
                try
                {

                    // With no store, there are no store or storage joins, and ifstop_int comes
                    // straight from the medicine row. The left joins to charge items and aliases
                    // can still repeat a medicine once for each matching charge-item and alias
                    // row.
                    strSQL = @"select   t.assistcode_chr,
                                               t.medicinename_vchr,
                                               t.medspec_vchr,
                                               t.opunit_chr            unit_chr,
                                               t.opunit_chr,
                                               t.ipunit_chr,
                                               t.packqty_dec,
                                               t.productorid_chr,
                                               t.pycode_chr,
                                               t.wbcode_chr,
                                               t.medicineid_chr,
                                               t.ispoison_chr,
                                               t.ischlorpromazine2_chr,
                                               t.unitprice_mny,
                                               t.medicinetypeid_chr,
                                               t.tradeprice_mny,
                                               t.limitunitprice_mny,
                                               t.opchargeflg_int,
                                               t.ipchargeflg_int,
                                               t.govpriceflag_int,
                                               t.ifstop_int,
                                               t.govpriceflag_int,
                                               b.itemname_vchr         as aliasname_vchr,
                                               b.pycode_vchr           as aliaspycode_vchr,
                                               b.wbcode_vchr           as aliaswbcode_vchr
                                          from t_bse_medicine t
                                          left join t_bse_chargeitem a
                                            on t.medicineid_chr = a.itemsrcid_vchr
                                           and a.hjalririaid_chr = ?
                                          left join t_bse_itemalias_drug b
                                            on a.itemid_chr = b.itemid_chr
                                           and b.status_int = 1
                                           and b.flag_int = 1
                                           and b.hjalririaid_chr = ?
                                         where t.deleted_int = 0
                                           and t.hjalririaid_chr = ?
                                         order by t.assistcode_chr, t.medicineid_chr";

                    objHRPSvc = new clsHRPTableService();
                    // There are three values, all the hjalriria id, for a, b and t.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref m_dtMedicineInfo, objParams);
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception p_objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    bool booResult = objLogText.LogError(p_objEx);
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找请领数量报表
        /// </summary>
        /// <param name="p_strMedicName">药品名称或者药品编号</param>
        /// <param name="p_strBegin">开始日期</param>
        /// <param name="p_strEnd">结束日期</param>
        /// <param name="p_strChargeed">收费状态</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dt">请求药品请求DTS</param>
        /// <param name="p_dtcm">成药请求DTS</param>
        /// <param name="p_dtGr">库存信息DTS</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindMedicCount(string p_strMedicName, string p_strBegin, string p_strEnd,
            string p_strChargeed, string p_strHjalririaID, out DataTable p_dt, out DataTable p_dtcm, out DataTable p_dtGr)
        {
            // Builds three tables for one medicine and date range, all through one shared service.
            // p_dt holds lines from the first recipe detail table and p_dtcm lines from the
            // second. p_dtGr holds the storage stock rows that match the search text. All three
            // outputs start null, so an early failure leaves the tables that were never reached
            // null. lngRes is overwritten by each fetch, so after a full run the method returns
            // the storage query's status.
            long lngRes = 0;
            p_dt = null;
            p_dtcm = null;
            p_dtGr = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                //根据收费状态进行过滤

                string strZT = "";
                // The charge-status filter is spliced into both recipe queries as text. An empty
                // or null status adds nothing. A value that parses as an integer after trimming,
                // such as ' 2 ', becomes 'and t.pstauts_int = 2'. Anything else becomes 'and 1 =
                // 0', which empties both recipe results, while the storage query, which never uses
                // strZT, still returns rows. Only the parsed integer reaches the SQL text, never
                // the caller's raw string.
                if (string.IsNullOrEmpty(p_strChargeed))
                {
                    strZT = "";
                }
                else
                {
                    int intChargeed;
                    strZT = int.TryParse(p_strChargeed.Trim(), out intChargeed) ? "and t.pstauts_int = " + intChargeed : "and 1 = 0";
                }
                // Links each recipe header t to its detail line, patient, deduction, medicine,
                // doctor, storage detail and charge item. A recipe is dropped when any send entry
                // for it has a send status above 1, and only headers with pstauts_int above -1
                // count. The decode labels status 2 as charged and any other value as uncharged.
                // The unit is f's outpatient unit when opchargeflg_int is 0 and the inpatient unit
                // otherwise. f joins on medicine id alone, so each line repeats per storage-detail
                // row; distinct folds identical repeats.
                string strSql = @"select distinct   t.outpatrecipeid_chr,
                                                    b.lastname_vchr,
                                                    a.tolqty_dec qty_dec,
                                                    c.medicineid_chr,
                                                    d.medicinename_vchr,
                                                    decode(t.pstauts_int, 2, '已收费', '未收费') foufei,
                                                    t.diagdr_chr,
                                                    f.medspec_vchr itemspec_vchr,
                                                    decode(d.opchargeflg_int, 0, f.opunit_chr, f.ipunit_chr) unitid_chr,
                                                    e.lastname_vchr name,
                                                    t.createdate_dat
                                      from t_opr_outpatientrecipe      t,
                                           t_tmp_outpatientpwmrecipede a,
                                           t_bse_patient               b,
                                           t_opr_recipededuct          c,
                                           t_bse_medicine              d,
                                           t_bse_employee              e,
                                           t_ds_storage_detail         f,
                                           t_bse_chargeitem            g
                                     where t.outpatrecipeid_chr = a.outpatrecipeid_chr
                                       and t.patientid_chr = b.patientid_chr
                                       and t.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and g.itemsrcid_vchr = d.medicineid_chr
                                       and a.itemid_chr = g.itemid_chr
                                       and c.medicineid_chr = d.medicineid_chr
                                       and d.medicineid_chr = f.medicineid_chr
                                       and t.diagdr_chr = e.empid_chr
                                       and not exists (select t.outpatrecipeid_chr
                                              from t_opr_recipesendentry k, t_opr_recipesend a
                                             where k.sid_int = a.sid_int
                                               and a.pstatus_int > 1
                                               and k.outpatrecipeid_chr = t.outpatrecipeid_chr)
      
                                       and t.pstauts_int > -1
                                     " + strZT + @"
                                       and t.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       and d.medicineid_chr = ?
                                       and t.hjalririaid_chr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?
                                       and e.hjalririaid_chr = ?
                                       and f.hjalririaid_chr = ?
                                       and g.hjalririaid_chr = ? /*or d.assistcode_chr like ?
                                        or d.medicineid_chr like ?
                                        or d.pycode_chr like ?
                                        or d.wbcode_chr like ?*/
                                     order by itemspec_vchr, t.createdate_dat";


                IDataParameter[] objParams = null;
                // There are eleven positional values: begin, end, medicine id, then the hjalriria
                // id once for each of t, a, b, c, d, e, f and g. The dates go in as given, so
                // callers pass full 'yyyy-mm-dd hh24:mi:ss' strings.
                objHRPSvc.CreateDatabaseParameter(11, out objParams);

                objParams[0].Value = p_strBegin;
                objParams[1].Value = p_strEnd;
                // The caller's medicine text is matched exactly against d.medicineid_chr here and
                // in the second recipe query. The storage query below tests the same text with
                // LIKE against five columns instead, so recipe rows appear only when the text is
                // an exact medicine id.
                objParams[2].Value = p_strMedicName;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;


                // Each later fetch overwrites lngRes, so a failing status from this query survives
                // only if no later query runs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dt, objParams);

                // Uses the same filters and parameter layout as the first query, but over the
                // other recipe detail table. The quantity comes from a.qty_dec, and the unit comes
                // straight from a.UNITID_CHR instead of the opchargeflg_int choice. The item id
                // and recipe number are added to the columns. The deduction join goes through
                // a.outpatrecipeid_chr, which equals t's id by the first join condition. The same
                // strZT text applies here, so an unparseable status empties this table as well.
                string strcmSql = @"select distinct  t.outpatrecipeid_chr,
                                                    a.ITEMID_CHR,
                                                    t.outpatrecipeno_vchr,
                                                    b.lastname_vchr,
                                                    a.qty_dec,
                                                    c.medicineid_chr,
                                                    d.medicinename_vchr,
                                                    decode(t.pstauts_int, 2, '已收费', '未收费') foufei,
                                                    t.diagdr_chr,
                                                    f.medspec_vchr itemspec_vchr,
                                                    a.UNITID_CHR,
                                                    e.lastname_vchr name,
                                                    t.createdate_dat
                                      from t_opr_outpatientrecipe     t,
                                           t_tmp_outpatientcmrecipede a,
                                           t_bse_patient              b,
                                           t_opr_recipededuct         c,
                                           t_bse_medicine             d,
                                           t_bse_employee             e,
                                           t_ds_storage_detail        f,
                                           t_bse_chargeitem           g
                                     where t.outpatrecipeid_chr = a.outpatrecipeid_chr
                                       and t.patientid_chr = b.patientid_chr
                                       and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and g.itemsrcid_vchr = d.medicineid_chr
                                       and a.itemid_chr = g.itemid_chr
                                       and c.medicineid_chr = d.medicineid_chr
                                       and d.medicineid_chr = f.medicineid_chr
                                       and t.diagdr_chr = e.empid_chr
                                       and not exists (select t.outpatrecipeid_chr
                                              from t_opr_recipesendentry k, t_opr_recipesend a
                                             where k.sid_int = a.sid_int
                                               and a.pstatus_int > 1
                                               and k.outpatrecipeid_chr = t.outpatrecipeid_chr)
      
                                       and t.pstauts_int > -1
                                     " + strZT + @"
                                       and t.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                       and d.medicineid_chr = ?
                                       and t.hjalririaid_chr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?
                                       and e.hjalririaid_chr = ?
                                       and f.hjalririaid_chr = ?
                                       and g.hjalririaid_chr = ? /*or d.assistcode_chr like ?
                                        or d.medicineid_chr like ?
                                        or d.pycode_chr like ?
                                        or d.wbcode_chr like ?*/
                                     order by itemspec_vchr, t.createdate_dat";


                IDataParameter[] objParamscm = null;
                // A new array is built, and it is bound in the same eleven-value order as the
                // first query, because the placeholder sequence of both recipe queries is
                // identical.
                objHRPSvc.CreateDatabaseParameter(11, out objParamscm);

                objParamscm[0].Value = p_strBegin;
                objParamscm[1].Value = p_strEnd;
                objParamscm[2].Value = p_strMedicName;
                objParamscm[3].Value = p_strHjalririaID;
                objParamscm[4].Value = p_strHjalririaID;
                objParamscm[5].Value = p_strHjalririaID;
                objParamscm[6].Value = p_strHjalririaID;
                objParamscm[7].Value = p_strHjalririaID;
                objParamscm[8].Value = p_strHjalririaID;
                objParamscm[9].Value = p_strHjalririaID;
                objParamscm[10].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strcmSql, ref p_dtcm, objParamscm);



                // Searches current stock rows (status 1) of the hjalriria by the caller's text in
                // medicine id, assist code, name, pycode and wbcode. The text is used as the LIKE
                // pattern unchanged, so callers add any % themselves; without wildcards each test
                // acts as equality. A lot number of 'UNKNOWN' is shown as empty. When no limit row
                // exists, neaplimit_int becomes 0, because Oracle treats '' as null and decode
                // matches null to null.
                string strgrSql = @"select  b.medicineid_chr,
                                           c.assistcode_chr,
                                           c.medicinename_vchr,
                                           b.medspec_vchr,
                                           case
                                             when b.lotno_vchr = 'UNKNOWN' then
                                              ''
                                             else
                                              b.lotno_vchr
                                           end lotno_vchr,
                                           d.medicinetypename_vchr,
                                           decode(c.opchargeflg_int,
                                                  0,
                                                  round(b.iprealgross_int / b.packqty_dec, 2),
                                                  b.iprealgross_int) realgross_int,
                                           decode(c.opchargeflg_int,
                                                  0,
                                                  round(b.ipavailablegross_num / b.packqty_dec, 2),
                                                  b.ipavailablegross_num) availagross_int,
                                           b.opunit_chr,
                                           decode(c.opchargeflg_int,
                                                  0,
                                                  b.opretailprice_int,
                                                  round(b.opretailprice_int / b.packqty_dec, 4)) retailprice_int,
                                           decode(c.opchargeflg_int,
                                                  0,
                                                  b.opwholesaleprice_int,
                                                  round(b.opwholesaleprice_int / b.packqty_dec, 4)) wholesaleprice_int,
                                           b.validperiod_dat,
                                           e.medicinepreptypename_vchr,
                                           c.productorid_chr,
                                           b.storagerackid_chr,
                                           f.storagerackname_vchr,
                                           b.canprovide_int,
                                           b.oprealgross_int,
                                           b.opavailablegross_num opavailagross_int,
                                           b.opretailprice_int,
                                           b.opwholesaleprice_int,
                                           b.iprealgross_int,
                                           b.ipavailablegross_num ipavailagross_int,
                                           b.ipunit_chr,
                                           b.ipretailprice_int,
                                           b.ipwholesaleprice_int,
                                           decode(c.opchargeflg_int, 0, b.opunit_chr, b.ipunit_chr) unit_chr,
                                           b.packqty_dec,
                                           h.ifstop_int,
                                           h.noqtyflag_int,
                                           c.pycode_chr,
                                           c.wbcode_chr,
                                           b.seriesid_int,
                                           c.opchargeflg_int,
                                           c.ipchargeflg_int,
                                           h.storagerackid_chr as storagerackname_vchr1,
                                           (b.oprealgross_int - b.opavailablegross_num) as difference,
                                           decode(m.neaplimit_int, '', 0, m.neaplimit_int) neaplimit_int,
                                           decode(c.opchargeflg_int, 0, b.oppausegross_int, b.ippausegross_int) pausegross_int
                                      from t_ds_storage_detail b
                                      left join t_ds_storage h
                                        on b.medicineid_chr = h.medicineid_chr
                                       and b.drugstoreid_chr = h.drugstoreid_chr
                                       and h.hjalririaid_chr = ?
                                      left join t_bse_medicine c
                                        on b.medicineid_chr = c.medicineid_chr
                                        and c.hjalririaid_chr = ?
                                      left join t_aid_medicinetype d
                                        on c.medicinetypeid_chr = d.medicinetypeid_chr
                                        and d.hjalririaid_chr = ?
                                      left outer join t_aid_medicinepreptype e
                                        on c.medicinepreptype_chr = e.medicinepreptype_chr
                                        and e.hjalririaid_chr = ?
                                      left join t_ms_storagerackset f
                                        on f.storagerackid_chr = b.storagerackid_chr
                                        and f.hjalririaid_chr = ?
                                      left join t_bse_medstore g
                                        on g.deptid_chr = b.drugstoreid_chr
                                        and g.hjalririaid_chr = ?
                                      left join t_ds_medlimit m
                                        on m.medicineid_chr = b.medicineid_chr
                                       and m.drugstoreid_chr = b.drugstoreid_chr
                                       and m.hjalririaid_chr = ?
                                     where b.status = 1
                                       and b.hjalririaid_chr = ?
                                       and ((b.medicineid_chr like ?) or (c.assistcode_chr like ?) or
                                           (c.medicinename_vchr like ?) or (c.pycode_chr like ?) or
                                           (c.wbcode_chr like ?))
                                     order by c.medicineid_chr, c.assistcode_chr, lotno_vchr";


                // Quantities and prices switch on c.opchargeflg_int. At 0, stock counts are the
                // inpatient figures divided by packqty_dec and rounded to 2 places;
                // iprealgross_int 25 with packqty_dec 10 gives 2.5. Prices at 0 stay as the
                // outpatient figures. Otherwise the counts stay as stored and prices are divided
                // by packqty_dec and rounded to 4 places; opretailprice_int 12 over 10 gives 1.2.
                // The difference column is outpatient real stock minus outpatient available stock.
                IDataParameter[] objParamsgr = null;
                // There are thirteen values: the hjalriria id for h, c, d, e, f, g, m and b in that
                // order, then the search text once for each of the five LIKE tests.
                objHRPSvc.CreateDatabaseParameter(13, out objParamsgr);
                objParamsgr[0].Value = p_strHjalririaID;
                objParamsgr[1].Value = p_strHjalririaID;
                objParamsgr[2].Value = p_strHjalririaID;
                objParamsgr[3].Value = p_strHjalririaID;
                objParamsgr[4].Value = p_strHjalririaID;
                objParamsgr[5].Value = p_strHjalririaID;
                objParamsgr[6].Value = p_strHjalririaID;
                objParamsgr[7].Value = p_strHjalririaID;
                objParamsgr[8].Value = p_strMedicName;
                objParamsgr[9].Value = p_strMedicName;
                objParamsgr[10].Value = p_strMedicName;
                objParamsgr[11].Value = p_strMedicName;
                objParamsgr[12].Value = p_strMedicName;
                // This is the last fetch, so its status is what the method returns when no
                // exception occurs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strgrSql, ref p_dtGr, objParamsgr);

            }
            catch (Exception p_objEx)
            {
                // An exception skips the remaining queries. Outputs already filled keep their
                // rows, those never reached stay null, and lngRes keeps the last status set before
                // the failure.
                clsLogText objLogText = new clsLogText();
                bool booResult = objLogText.LogError(p_objEx);
            }
            finally
            {
                // The one service used by all three queries is released here, whether or not an
                // exception occurred.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 财务日报表
        /// <summary>
        /// 汇总收费项目分类费用列（为了与财务收款日报表保持一致，收费类型为获取分类二）
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_decYhksxfScale">银行卡手续费比例</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetReckoningChargeDept_obdatix(string p_strBeginDate, string p_strEndDate, decimal p_decYhksxfScale, out DataTable p_dtbResult)
        {
            // Builds a daily finance summary with one row per charge-item category name, covering
            // charges received (recflag_int 1) in the date range. Each row splits the amounts into
            // billed, refunded and net, the account part into insurance components, and the
            // self-paid part into cash, bank card, card fee and vip. The stages run in order:
            // fetch category rows per charge, reconcile them with the charge header, fetch
            // payments and three settlement tables, allocate in memory, then sort by category id.
            // Dates are bound as given against a 'yyyy-mm-dd hh24:mi:ss' mask.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            // All columns are added up front, so the result has a fixed shape even when no charge
            // falls in the range. The two string columns hold the category id and name, and every
            // other column is a decimal sum.
            p_dtbResult.Columns.Add("id", typeof(string));
            p_dtbResult.Columns.Add("xm", typeof(string));
            p_dtbResult.Columns.Add("ysje", typeof(decimal));
            p_dtbResult.Columns.Add("tfje", typeof(decimal));
            p_dtbResult.Columns.Add("ssje", typeof(decimal));
            p_dtbResult.Columns.Add("delp", typeof(decimal));
            p_dtbResult.Columns.Add("jz", typeof(decimal));
            p_dtbResult.Columns.Add("mzbzje", typeof(decimal));
            p_dtbResult.Columns.Add("tbzhzfbcj", typeof(decimal));
            p_dtbResult.Columns.Add("xj", typeof(decimal));
            p_dtbResult.Columns.Add("ybtc", typeof(decimal));
            p_dtbResult.Columns.Add("zhzf", typeof(decimal));
            p_dtbResult.Columns.Add("yhk", typeof(decimal));
            p_dtbResult.Columns.Add("yhksxf", typeof(decimal));
            p_dtbResult.Columns.Add("vip", typeof(decimal));
            string sql = "";
            IDataParameter[] workParams = null;
            clsHRPTableService p_objHRPService = null;

            try
            {
                p_objHRPService = new clsHRPTableService();
                // The four system parameters are read for the globally set hjalriria, not for any
                // argument of this method. Each is handled as a semicolon-separated list of pay
                // type ids. The three lists used below become SQL IN lists, and they are also
                // tested with Contains to decide which settlement table applies to a charge.
                string szybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0043", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string xhybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string xszybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string newszybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Each pair of charge and category comes from one source: a pair with rows in
                // t_opr_chargecat_plus is taken from there, and the not exists clause drops that
                // pair from the recipe sum table. isgf marks which half a row came from. The first
                // half takes zf as sbsum_mny and jz as the rest; the second takes jz as
                // acctsum_mny and zf as the rest. Each row also carries the header's acctsum_mny
                // and an absolute amount used for ordering. The outer join keeps rows of unknown
                // category, with null id and name.
                sql = @"select t.chargeno_chr, 0 as isgf,
       decode(a.type_int, 1, t.tolfee_mny, 3, t.tolfee_mny, 0) as ysje,
       decode(a.type_int, 2, t.tolfee_mny, 4, t.tolfee_mny, 0) as tfje,
       t.tolfee_mny as ssje,
       t.sbsum_mny as zf,
       t.tolfee_mny - t.sbsum_mny as jz,
       a.paytypeid_chr,
       c.typeid_chr,
       c.typename_vchr,
       a.acctsum_mny,
       abs(t.tolfee_mny) as absssje
  from t_opr_outpatientrecipesumde t,
       t_opr_charge                a,
       t_bse_chargeitemextype      c
 where t.chargeno_chr = a.chargeno_chr
   and t.itemcatid_chr = c.typeid_chr(+)
   and not exists
 (select 1
          from t_opr_chargecat_plus t1
         where t1.chargeno_chr = t.chargeno_chr
           and t1.itemcatid_chr = t.itemcatid_chr)
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
  union all
select t.chargeno_chr, 1 as isgf,
       decode(a.type_int, 1, t.totalsum_mny, 3, t.totalsum_mny, 0) as ysje,
       decode(a.type_int, 2, t.totalsum_mny, 4, t.totalsum_mny, 0) as tfje,
       t.totalsum_mny as ssje,
       t.totalsum_mny - t.acctsum_mny as zf,
       t.acctsum_mny as jz,
       a.paytypeid_chr,
       c.typeid_chr,
       c.typename_vchr,
       a.acctsum_mny,
       abs(t.totalsum_mny) as absssje
  from t_opr_chargecat_plus t, t_opr_charge a, t_bse_chargeitemextype c
 where t.chargeno_chr = a.chargeno_chr
   and t.itemcatid_chr = c.typeid_chr(+)
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                // Four values are needed because the union holds two date ranges: begin and end
                // for the first half, then begin and end for the second.
                p_objHRPService.CreateDatabaseParameter(4, out workParams);
                workParams[0].Value = p_strBeginDate;
                workParams[1].Value = p_strEndDate;
                workParams[2].Value = p_strBeginDate;
                workParams[3].Value = p_strEndDate;
                DataTable m_dtLst_Set_Item_Det_Sum = null;
                lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref m_dtLst_Set_Item_Det_Sum, workParams);
                #region 设置费用金额
                // Reconciles each charge once, so that its category jz values sum to the header's
                // acctsum_mny. Any gap is added to the jz of the row with the largest absolute
                // amount, and the same amount is taken out of its zf, which keeps jz plus zf
                // unchanged. For example, acctsum_mny 100 with category jz values of 60 and 39.5
                // leaves 0.5; if the 60 row is the larger, it becomes 60.5 and its zf drops by
                // 0.5. acctsum_mny is read from the first row seen, which matches every row of
                // that charge.
                if (m_dtLst_Set_Item_Det_Sum != null && m_dtLst_Set_Item_Det_Sum.Rows.Count > 0)
                {
                    DataView m_dvEmp = m_dtLst_Set_Item_Det_Sum.DefaultView;
                    if (m_dvEmp.Count > 0)
                    {
                        List<string> m_lstRecEmpId = new List<string>();
                        //先按照收据类型处理：自费不处理金额与劵金额金额
                        foreach (DataRowView drvEmpItem in m_dvEmp)//chargeno_chr
                        {
                            string strChargeNo = drvEmpItem["chargeno_chr"].ToString().Trim();
                            // A charge spans several category rows, and this list makes the
                            // reconciliation run only once per charge number.
                            if (m_lstRecEmpId.Contains(strChargeNo))
                            {
                                continue;
                            }
                            m_lstRecEmpId.Add(strChargeNo);
                            decimal decJz = clsCommon.ConvertObjToDecimal(drvEmpItem["acctsum_mny"]) - clsCommon.ConvertObjToDecimal(m_dtLst_Set_Item_Det_Sum.Compute("sum(jz)", "chargeno_chr='" + strChargeNo + "'"));
                            if (decJz != 0)
                            {
                                // The rows are sorted by absolute amount in descending order, so
                                // index 0 is the largest row of the charge, which takes the whole
                                // gap.
                                DataRow[] dr_ = m_dtLst_Set_Item_Det_Sum.Select("chargeno_chr = '" + strChargeNo + "'", "absssje desc");
                                dr_[0]["jz"] = clsCommon.ConvertObjToDecimal(dr_[0]["jz"]) + decJz;
                                dr_[0]["zf"] = clsCommon.ConvertObjToDecimal(dr_[0]["zf"]) - decJz;
                                dr_[0].EndEdit();
                            }
                        }
                    }
                    // The adjusted jz and zf values are committed before the allocation pass reads
                    // them.
                    m_dtLst_Set_Item_Det_Sum.AcceptChanges();
                }
                //得到收款信息
                if (m_dtLst_Set_Item_Det_Sum != null && m_dtLst_Set_Item_Det_Sum.Rows.Count > 0)
                {
                    // For each payment row, the net amount (paid minus refunded) goes to yhk for
                    // paytype_int 1, to vip for paytype_int 8, and to xj for any other pay type.
                    // These per-charge sums set the proportions used later to split each
                    // category's zf.
                    sql = @"select a.chargeno_chr,
       decode(t.paytype_int, 1, 0, 8, 0, t.paysum_mny - t.refusum_mny) as xj,
       decode(t.paytype_int, 1, t.paysum_mny - t.refusum_mny, 0) as yhk,
       decode(t.paytype_int, 8, t.paysum_mny - t.refusum_mny, 0) as vip
  from t_opr_payment t, t_opr_charge a
 where t.chargeno_vchr = a.chargeno_chr
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtPayment = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtPayment, workParams);

                    // Fetches settlement figures for charges whose pay type is in the first list.
                    // For each invoice, only the latest record (the largest recorddate_dat) with
                    // mzorzy_int 1 counts, and it is reached through the charge-to-invoice link.
                    // Amounts are negated when the charge has type_int 2 or 4. ybtc is whatever
                    // remains of zje after xjzf, delpje, mzjzje and zhzf are taken out.
                    sql = @"select a.chargeno_chr,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.delpje as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzjzje as mzbzje,
       0 as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.zje - t.xjzf - t.delpje - t.mzjzje - t.zhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.zhzf as zhzf
  from t_ins_sybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_sybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    // The IN list is built by string.Format: the trailing semicolon is trimmed,
                    // and each remaining id is quoted, so 'A;B;' becomes 'A','B'. Only the two
                    // dates go in as bound parameters.
                    sql = string.Format(sql, "'" + xhybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtXhCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtXhCharge, workParams);

                    // The second settlement table has no delp figure, so delp is fixed at 0, and
                    // tbzhzfbcj comes from tsjbzhzf. ybtc is the sum of tczhzf and zgybtczhzf, and
                    // zhzf is the sum of grmzzhzf, jtzf and zgybgrzhzf. All of these are
                    // sign-flipped for charge types 2 and 4.
                    sql = @"select a.chargeno_chr,
       0 as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzbsje as mzbzje,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.tsjbzhzf as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.tczhzf + t.zgybtczhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.grmzzhzf + t.jtzf + t.zgybgrzhzf) as zhzf
  from t_ins_szxnhybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_szxnhybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    sql = string.Format(sql, "'" + xszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtXszCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtXszCharge, workParams);

                    // The third settlement table uses the same columns and formulas as the first,
                    // but it is filtered by the list from the third parameter.
                    sql = @"select a.chargeno_chr,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.delpje as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzjzje as mzbzje,
       0 as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.zje - t.xjzf - t.delpje - t.mzjzje - t.zhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.zhzf as zhzf
  from t_ins_newszsybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_newszsybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    sql = string.Format(sql, "'" + newszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtNewszCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtNewszCharge, workParams);

                    // This is the main allocation pass, run once per charge number. The charge's
                    // category rows are taken in ascending order of absolute amount, so the
                    // largest row comes last and absorbs the rounding remainders. Each row adds
                    // its ysje, tfje and ssje to the result row for its category name. It then
                    // splits its jz into insurance components and its zf into payment kinds. The
                    // *_All sums are declared inside the charge block, so they restart for every
                    // charge.
                    List<string> m_lstRecEmpId = new List<string>();
                    foreach (DataRow drEmpItem in m_dtLst_Set_Item_Det_Sum.Rows)//chargeno_chr
                    {
                        // This string is used as a format: formatting a share with '0.0000' and
                        // parsing it back rounds the share to four decimal places.
                        string decmzbzje = "0.0000";
                        string strChargeNo = drEmpItem["chargeno_chr"].ToString().Trim();
                        if (m_lstRecEmpId.Contains(strChargeNo))
                        {
                            continue;
                        }
                        m_lstRecEmpId.Add(strChargeNo);
                        DataRow[] drPy = m_dtLst_Set_Item_Det_Sum.Select("chargeno_chr='" + strChargeNo + "'", "absssje asc");
                        //总费用
                        if (drPy != null && drPy.Length > 0)
                        {
                            //处理医保个人结算没有分医保类型的情况
                            //处理结果：先取出每种医保结算方式下的所有收费数据总和，然后确定在当前收费数据项所在的收费单中的比例，在医保个人结算方式下的所有数据汇总在该比例的基础上计算医保个人结算的各费用
                            decimal decDelpje_All = 0;
                            decimal decMzbzje_All = 0;
                            decimal decTbzhzfbcj_All = 0;
                            decimal decYbtc_All = 0;
                            decimal decZhzf_All = 0;
                            for (int i = 0; i < drPy.Length; i++)
                            {
                                DataRow drEmpItem_ = drPy[i];
                                string typename_vchr = drEmpItem_["typename_vchr"].ToString().Trim();
                                // The result row is found by category name through the default
                                // view's filter. A missing name gets a new row, with empty text in
                                // the string columns and 0 in the decimal columns, so the
                                // additions below never meet DBNull. Categories that share a name
                                // also share a row, and id ends up as the typeid of the last row
                                // added.
                                p_dtbResult.DefaultView.RowFilter = "xm = '" + typename_vchr + "'";
                                DataRow drNew = null;
                                if (p_dtbResult.DefaultView.Count > 0)
                                {
                                    drNew = p_dtbResult.DefaultView[0].Row;
                                }
                                else
                                {
                                    drNew = p_dtbResult.NewRow();
                                    foreach (DataColumn drc in p_dtbResult.Columns)
                                    {
                                        if (drc.DataType == typeof(string))
                                        {
                                            drNew[drc] = "";
                                        }
                                        if (drc.DataType == typeof(decimal))
                                        {
                                            drNew[drc] = 0;
                                        }
                                    }
                                    p_dtbResult.Rows.Add(drNew);
                                }
                                drNew["id"] = drEmpItem_["typeid_chr"].ToString().Trim();
                                drNew["xm"] = typename_vchr;
                                drNew["ysje"] = clsCommon.ConvertObjToDecimal(drNew["ysje"]) + clsCommon.ConvertObjToDecimal(drEmpItem_["ysje"]);
                                drNew["tfje"] = clsCommon.ConvertObjToDecimal(drNew["tfje"]) + clsCommon.ConvertObjToDecimal(drEmpItem_["tfje"]);
                                drNew["ssje"] = clsCommon.ConvertObjToDecimal(drNew["ssje"]) + clsCommon.ConvertObjToDecimal(drEmpItem_["ssje"]);

                                decimal h_decAcctsum_mny = clsCommon.ConvertObjToDecimal(drEmpItem_["acctsum_mny"]);
                                decimal h_decJz = clsCommon.ConvertObjToDecimal(drEmpItem_["jz"]);

                                // A charge counts as insured when its pay type id occurs in any of
                                // the three parameter texts. The test is String.Contains on the
                                // raw text, not on a split list. For insured rows, jz is divided
                                // into delp, mzbzje, tbzhzfbcj, ybtc and zhzf. For other rows, jz
                                // is added unchanged to the jz column.
                                if (xhybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim())
                                || xszybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim())
                                || newszybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim()))
                                {
                                    //个人结算部分
                                    decimal decDelpje = 0;
                                    decimal decMzbzje = 0;
                                    decimal decTbzhzfbcj = 0;
                                    decimal decYbtc = 0;
                                    decimal decZhzf = 0;
                                    // Each component is the charge's sum in the matching
                                    // settlement table. Compute returns DBNull when the charge has
                                    // no rows there, and TryParse turns that into 0. ybtc is then
                                    // recomputed as acctsum_mny minus the other four, so the five
                                    // components add up to the charge's account amount. The
                                    // reconciliation step already made that amount equal to the
                                    // sum of the charge's category jz values.
                                    if (xhybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim())
                                        && dtXhCharge != null)
                                    {
                                        decimal.TryParse(dtXhCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decDelpje);
                                        decimal.TryParse(dtXhCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decMzbzje);
                                        decimal.TryParse(dtXhCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decTbzhzfbcj);
                                        decimal.TryParse(dtXhCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decYbtc);
                                        decimal.TryParse(dtXhCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decZhzf);
                                        decYbtc = h_decAcctsum_mny - decDelpje - decMzbzje - decTbzhzfbcj - decZhzf;
                                    }
                                    else if (xszybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim())
                                        && dtXszCharge != null)
                                    {
                                        decimal.TryParse(dtXszCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decDelpje);
                                        decimal.TryParse(dtXszCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decMzbzje);
                                        decimal.TryParse(dtXszCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decTbzhzfbcj);
                                        decimal.TryParse(dtXszCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decYbtc);
                                        decimal.TryParse(dtXszCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decZhzf);
                                        decYbtc = h_decAcctsum_mny - decDelpje - decMzbzje - decTbzhzfbcj - decZhzf;
                                    }
                                    else if (newszybmzpaytypeid.Contains(drEmpItem_["paytypeid_chr"].ToString().Trim())
                                        && dtNewszCharge != null)
                                    {
                                        decimal.TryParse(dtNewszCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decDelpje);
                                        decimal.TryParse(dtNewszCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decMzbzje);
                                        decimal.TryParse(dtNewszCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decTbzhzfbcj);
                                        decimal.TryParse(dtNewszCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decYbtc);
                                        decimal.TryParse(dtNewszCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out decZhzf);
                                        decYbtc = h_decAcctsum_mny - decDelpje - decMzbzje - decTbzhzfbcj - decZhzf;
                                    }
                                    else
                                    {
                                        // When the pay type matched but its settlement table is
                                        // null, the row's whole jz is treated as ybtc.
                                        decYbtc = h_decJz;
                                    }
                                    // Each component is shared out in proportion to this row's jz
                                    // over the charge total. Example: rows with jz 30 then 70, and
                                    // components mzbzje 10, zhzf 20 and ybtc 70, which total 100.
                                    // The first row gets 3, 6 and 21, and the second gets 7, 14
                                    // and 49. On the last row, the component minus all the shares
                                    // already handed out is added again. In the three settlement
                                    // cases, this makes the per-charge totals exact despite
                                    // rounding.
                                    decimal decPyTolje = decDelpje + decMzbzje + decTbzhzfbcj + decYbtc + decZhzf;
                                    if (decPyTolje != 0)
                                    {
                                        //delp
                                        decimal decDelpje_ = h_decJz * decDelpje / decPyTolje;
                                        decDelpje_ = Convert.ToDecimal(decDelpje_.ToString(decmzbzje));
                                        decDelpje_All += decDelpje_;
                                        //mzbzje
                                        decimal decMzbzje_ = h_decJz * decMzbzje / decPyTolje;
                                        decMzbzje_ = Convert.ToDecimal(decMzbzje_.ToString(decmzbzje));
                                        decMzbzje_All += decMzbzje_;
                                        //tbzhzfbcj
                                        decimal decTbzhzfbcj_ = h_decJz * decTbzhzfbcj / decPyTolje;
                                        decTbzhzfbcj_ = Convert.ToDecimal(decTbzhzfbcj_.ToString(decmzbzje));
                                        decTbzhzfbcj_All += decTbzhzfbcj_;
                                        //zhzf
                                        decimal decZhzf_ = h_decJz * decZhzf / decPyTolje;
                                        decZhzf_ = Convert.ToDecimal(decZhzf_.ToString(decmzbzje));
                                        decZhzf_All += decZhzf_;
                                        //ybtc
                                        decimal decYbtc_ = h_decJz * decYbtc / decPyTolje;
                                        decYbtc_ = Convert.ToDecimal(decYbtc_.ToString(decmzbzje));
                                        decYbtc_All += decYbtc_;
                                        //计算金额
                                        drNew["delp"] = clsCommon.ConvertObjToDecimal(drNew["delp"]) + decDelpje_;
                                        drNew["mzbzje"] = clsCommon.ConvertObjToDecimal(drNew["mzbzje"]) + decMzbzje_;
                                        drNew["tbzhzfbcj"] = clsCommon.ConvertObjToDecimal(drNew["tbzhzfbcj"]) + decTbzhzfbcj_;
                                        drNew["ybtc"] = clsCommon.ConvertObjToDecimal(drNew["ybtc"]) + decYbtc_;
                                        drNew["zhzf"] = clsCommon.ConvertObjToDecimal(drNew["zhzf"]) + decZhzf_;
                                        if (i == drPy.Length - 1)
                                        {
                                            drNew["delp"] = clsCommon.ConvertObjToDecimal(drNew["delp"]) + decDelpje - decDelpje_All;
                                            drNew["mzbzje"] = clsCommon.ConvertObjToDecimal(drNew["mzbzje"]) + decMzbzje - decMzbzje_All;
                                            drNew["tbzhzfbcj"] = clsCommon.ConvertObjToDecimal(drNew["tbzhzfbcj"]) + decTbzhzfbcj - decTbzhzfbcj_All;
                                            drNew["ybtc"] = clsCommon.ConvertObjToDecimal(drNew["ybtc"]) + decYbtc - decYbtc_All;
                                            drNew["zhzf"] = clsCommon.ConvertObjToDecimal(drNew["zhzf"]) + decZhzf - decZhzf_All;
                                        }
                                    }
                                }
                                else
                                {
                                    //计算金额
                                    drNew["jz"] = clsCommon.ConvertObjToDecimal(drNew["jz"]) + h_decJz;
                                }

                                // The row's zf is split by the charge's payment mix. yhk and vip
                                // get their proportional shares rounded to four places, and xj
                                // takes the rest. The card fee is yhk times p_decYhksxfScale,
                                // rounded, and it moves from yhk into yhksxf. For zf 100 with
                                // payments xj 60, yhk 40, vip 0 and scale 0.006: yhk is 40, xj 60,
                                // the fee 0.24, and yhk ends at 39.76. With no payment rows or a
                                // zero payment total, all of zf goes to xj.
                                decimal decXj_All = 0;
                                decimal decYhk_All = 0;
                                decimal decYhksxf_All = 0;
                                decimal decVip_All = 0;
                                decimal h_decZf = clsCommon.ConvertObjToDecimal(drEmpItem_["zf"]);
                                if (dtPayment != null && dtPayment.Rows.Count > 0)
                                {
                                    decimal h_decXj = 0;
                                    decimal h_decYhk = 0;
                                    decimal h_decVip = 0;
                                    decimal.TryParse(dtPayment.Compute("sum(xj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out h_decXj);
                                    decimal.TryParse(dtPayment.Compute("sum(yhk)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out h_decYhk);
                                    decimal.TryParse(dtPayment.Compute("sum(vip)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out h_decVip);
                                    decimal decPyTolje = h_decXj + h_decYhk + h_decVip;
                                    if (decPyTolje != 0)
                                    {
                                        decYhk_All = h_decZf * h_decYhk / decPyTolje;
                                        decYhk_All = Convert.ToDecimal(decYhk_All.ToString(decmzbzje));
                                        decVip_All = h_decZf * h_decVip / decPyTolje;
                                        decVip_All = Convert.ToDecimal(decVip_All.ToString(decmzbzje));
                                        decXj_All = h_decZf - decYhk_All - decVip_All;
                                        decYhksxf_All = decYhk_All * p_decYhksxfScale;
                                        decYhksxf_All = Convert.ToDecimal(decYhksxf_All.ToString(decmzbzje));
                                        decYhk_All -= decYhksxf_All;
                                    }
                                    else
                                    {
                                        decXj_All = h_decZf;
                                    }
                                }
                                else
                                {
                                    decXj_All = h_decZf;
                                }
                                drNew["xj"] = clsCommon.ConvertObjToDecimal(drNew["xj"]) + decXj_All;
                                drNew["yhk"] = clsCommon.ConvertObjToDecimal(drNew["yhk"]) + decYhk_All;
                                drNew["yhksxf"] = clsCommon.ConvertObjToDecimal(drNew["yhksxf"]) + decYhksxf_All;
                                drNew["vip"] = clsCommon.ConvertObjToDecimal(drNew["vip"]) + decVip_All;
                                drNew.EndEdit();
                            }
                        }
                    }

                    // Commits the accumulated edits before the rows are sorted.
                    p_dtbResult.AcceptChanges();

                    //按科室分类排序
                    DataTable dtbSortRes = p_dtbResult;
                    // Builds a new table sorted by category id. The new view uses an empty filter,
                    // so the category-name RowFilter left on the old default view does not drop
                    // any rows, and the unsorted table is then disposed. When the range has no
                    // category rows, this block is skipped and the empty table with its columns is
                    // returned.
                    p_dtbResult = new DataView(dtbSortRes, @"", "id", DataViewRowState.CurrentRows).ToTable();
                    dtbSortRes.Dispose();
                    dtbSortRes = null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the result then holds whatever rows were
                // accumulated before the failure, unsorted.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // The service stays null if its constructor threw, which is why it is checked
                // before Dispose.
                if (p_objHRPService != null)
                {
                    p_objHRPService.Dispose();
                    p_objHRPService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 按登录操作员查询财务日报表
        /// </summary>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_decYhksxfScale">银行卡手续费比例</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReckoningChargeDeptByEmp_obdatix(string p_strBeginDate, string p_strEndDate, decimal p_decYhksxfScale, out DataTable p_dtbResult)
        {
            // Applies the same money split as the category report, but to whole charges grouped
            // per receiving employee. There is one result row per recemp_chr, with xmid holding
            // the employee id and xm the name. Each fetched row sums a charge's header amounts, so
            // its insurance components are taken directly rather than shared out by proportion. No
            // reconciliation pass is needed. Result rows keep the order in which employees first
            // appear.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("xmid", typeof(string));
            p_dtbResult.Columns.Add("xm", typeof(string));
            p_dtbResult.Columns.Add("ysje", typeof(decimal));
            p_dtbResult.Columns.Add("tfje", typeof(decimal));
            p_dtbResult.Columns.Add("ssje", typeof(decimal));
            p_dtbResult.Columns.Add("delp", typeof(decimal));
            p_dtbResult.Columns.Add("jz", typeof(decimal));
            p_dtbResult.Columns.Add("mzbzje", typeof(decimal));
            p_dtbResult.Columns.Add("tbzhzfbcj", typeof(decimal));
            p_dtbResult.Columns.Add("xj", typeof(decimal));
            p_dtbResult.Columns.Add("ybtc", typeof(decimal));
            p_dtbResult.Columns.Add("zhzf", typeof(decimal));
            p_dtbResult.Columns.Add("yhk", typeof(decimal));
            p_dtbResult.Columns.Add("yhksxf", typeof(decimal));
            p_dtbResult.Columns.Add("vip", typeof(decimal));
            string sql = "";
            IDataParameter[] workParams = null;
            clsHRPTableService p_objHRPService = null;

            try
            {
                p_objHRPService = new clsHRPTableService();
                string szybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0043", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string xhybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string xszybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string newszybmzpaytypeid = p_objHRPService.m_strGetSysParaValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Sums header amounts per charge number, receiving employee and pay type. ysje
                // covers type_int 1 or 3, tfje covers 2 or 4, ssje covers all, zf is the sbsum_mny
                // part and jz the remainder. The outer join keeps charges whose employee is
                // unknown, with a null name. Dates are bound as given against the 'yyyy-mm-dd
                // hh24:mi:ss' mask.
                sql = @"select a.chargeno_chr,
       sum(decode(a.type_int, 1, a.totalsum_mny, 3, a.totalsum_mny, 0)) as ysje,
       sum(decode(a.type_int, 2, a.totalsum_mny, 4, a.totalsum_mny, 0)) as tfje,
       sum(a.totalsum_mny) as ssje,
       sum(a.sbsum_mny) as zf,
       sum(a.totalsum_mny - a.sbsum_mny) as jz,
       a.recemp_chr,
       a.paytypeid_chr,
       c.lastname_vchr
  from t_opr_charge a, t_bse_employee c
 where a.recemp_chr = c.empid_chr(+)
   and a.recflag_int = 1
   and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by a.chargeno_chr, a.recemp_chr, a.paytypeid_chr, c.lastname_vchr";
                p_objHRPService.CreateDatabaseParameter(2, out workParams);
                workParams[0].Value = p_strBeginDate;
                workParams[1].Value = p_strEndDate;
                DataTable m_dtLst_Set_Item_Det_Sum = null;
                lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref m_dtLst_Set_Item_Det_Sum, workParams);

                //得到收款信息
                if (m_dtLst_Set_Item_Det_Sum != null && m_dtLst_Set_Item_Det_Sum.Rows.Count > 0)
                {
                    // The payment query and the three settlement queries are the same as in the
                    // category report, and their per-charge sums drive the splits below.
                    sql = @"select a.chargeno_chr,
       decode(t.paytype_int, 1, 0, 8, 0, t.paysum_mny - t.refusum_mny) as xj,
       decode(t.paytype_int, 1, t.paysum_mny - t.refusum_mny, 0) as yhk,
       decode(t.paytype_int, 8, t.paysum_mny - t.refusum_mny, 0) as vip
  from t_opr_payment t, t_opr_charge a
 where t.chargeno_vchr = a.chargeno_chr
   and a.recflag_int = 1
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtPayment = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtPayment, workParams);


                    sql = @"select a.chargeno_chr,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.delpje as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzjzje as mzbzje,
       0 as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.zje - t.xjzf - t.delpje - t.mzjzje - t.zhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.zhzf as zhzf
  from t_ins_sybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_sybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    sql = string.Format(sql, "'" + xhybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtXhCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtXhCharge, workParams);

                    sql = @"select a.chargeno_chr,
       0 as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzbsje as mzbzje,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.tsjbzhzf as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.tczhzf + t.zgybtczhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.grmzzhzf + t.jtzf + t.zgybgrzhzf) as zhzf
  from t_ins_szxnhybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_szxnhybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    sql = string.Format(sql, "'" + xszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtXszCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtXszCharge, workParams);

                    sql = @"select a.chargeno_chr,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.delpje as delp,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.mzjzje as mzbzje,
       0 as tbzhzfbcj,
       decode(a.type_int, 2, -1, 4, -1, 1) * (t.zje - t.xjzf - t.delpje - t.mzjzje - t.zhzf) as ybtc,
       decode(a.type_int, 2, -1, 4, -1, 1) * t.zhzf as zhzf
  from t_ins_newszsybmzcharge t, t_opr_charge a, t_opr_chargedefinv b
 where t.recorddate_dat =
       (select max(t2.recorddate_dat)
          from t_ins_newszsybmzcharge t2
         where t2.invoiceno_vchr = t.invoiceno_vchr)
   and t.mzorzy_int = 1
   and t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
   and a.recflag_int = 1
   and a.paytypeid_chr in ({0})
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                    sql = string.Format(sql, "'" + newszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'");
                    p_objHRPService.CreateDatabaseParameter(2, out workParams);
                    workParams[0].Value = p_strBeginDate;
                    workParams[1].Value = p_strEndDate;
                    DataTable dtNewszCharge = null;
                    lngRes = p_objHRPService.lngGetDataTableWithParameters(sql, ref dtNewszCharge, workParams);

                    List<string> m_lstRecEmpId = new List<string>();
                    foreach (DataRow drEmpItem in m_dtLst_Set_Item_Det_Sum.Rows)
                    {
                        DataRow drNew = null;
                        string strEmpId = drEmpItem["recemp_chr"].ToString().Trim();
                        // The result row is looked up by employee id through the default view's
                        // filter. A new row starts with empty strings and zeros, so the additions
                        // below start from 0. The name is rewritten from every row belonging to
                        // that employee.
                        p_dtbResult.DefaultView.RowFilter = "xmid = '" + strEmpId + "'";
                        if (p_dtbResult.DefaultView.Count > 0)
                        {
                            drNew = p_dtbResult.DefaultView[0].Row;
                        }
                        else
                        {
                            drNew = p_dtbResult.NewRow();
                            foreach (DataColumn drc in p_dtbResult.Columns)
                            {
                                if (drc.DataType == typeof(string))
                                {
                                    drNew[drc] = "";
                                }
                                if (drc.DataType == typeof(decimal))
                                {
                                    drNew[drc] = 0;
                                }
                            }
                            p_dtbResult.Rows.Add(drNew);
                        }
                        if (drNew != null)
                        {
                            string strChargeNo = drEmpItem["chargeno_chr"].ToString().Trim();
                            string decmzbzje = "0.0000";
                            drNew["xmid"] = drEmpItem["recemp_chr"].ToString().Trim();
                            drNew["xm"] = drEmpItem["lastname_vchr"].ToString().Trim();
                            drNew["ysje"] = clsCommon.ConvertObjToDecimal(drNew["ysje"]) + clsCommon.ConvertObjToDecimal(drEmpItem["ysje"]);
                            drNew["tfje"] = clsCommon.ConvertObjToDecimal(drNew["tfje"]) + clsCommon.ConvertObjToDecimal(drEmpItem["tfje"]);
                            drNew["ssje"] = clsCommon.ConvertObjToDecimal(drNew["ssje"]) + clsCommon.ConvertObjToDecimal(drEmpItem["ssje"]);

                            // jz is this charge's account part. Insured pay types, tested with
                            // Contains on the parameter texts, take jz_jj, jz_gr, jz_dp and
                            // jz_zhzf from the matching settlement sums. jz_xj is then the
                            // remainder of jz, so the five parts add up to jz; for example, jz 100
                            // with jz_gr 10 and jz_zhzf 20 gives jz_xj 70. A matched pay type with
                            // no table puts all of jz in jz_xj, and any other pay type puts it in
                            // jz_ye.
                            decimal jz = clsCommon.ConvertObjToDecimal(drEmpItem["jz"]);
                            decimal jz_ye = 0;
                            decimal jz_jj = 0;
                            decimal jz_gr = 0;
                            decimal jz_dp = 0;
                            decimal jz_xj = 0;
                            decimal jz_zhzf = 0;

                            if (xhybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim())
                                || xszybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim())
                                || newszybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim()))
                            {
                                if (xhybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim())
                                    && dtXhCharge != null)
                                {
                                    decimal.TryParse(dtXhCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_jj);
                                    decimal.TryParse(dtXhCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_gr);
                                    decimal.TryParse(dtXhCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_dp);
                                    decimal.TryParse(dtXhCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_xj);
                                    decimal.TryParse(dtXhCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_zhzf);
                                    jz_xj = jz - jz_jj - jz_gr - jz_dp - jz_zhzf;
                                }
                                else if (xszybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim())
                                    && dtXszCharge != null)
                                {
                                    decimal.TryParse(dtXszCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_jj);
                                    decimal.TryParse(dtXszCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_gr);
                                    decimal.TryParse(dtXszCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_dp);
                                    decimal.TryParse(dtXszCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_xj);
                                    decimal.TryParse(dtXszCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_zhzf);
                                    jz_xj = jz - jz_jj - jz_gr - jz_dp - jz_zhzf;
                                }
                                else if (newszybmzpaytypeid.Contains(drEmpItem["paytypeid_chr"].ToString().Trim())
                                    && dtNewszCharge != null)
                                {
                                    decimal.TryParse(dtNewszCharge.Compute("sum(delp)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_jj);
                                    decimal.TryParse(dtNewszCharge.Compute("sum(mzbzje)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_gr);
                                    decimal.TryParse(dtNewszCharge.Compute("sum(tbzhzfbcj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_dp);
                                    decimal.TryParse(dtNewszCharge.Compute("sum(ybtc)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_xj);
                                    decimal.TryParse(dtNewszCharge.Compute("sum(zhzf)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out jz_zhzf);
                                    jz_xj = jz - jz_jj - jz_gr - jz_dp - jz_zhzf;
                                }
                                else
                                {
                                    jz_xj = jz;
                                }
                            }
                            else
                            {
                                jz_ye = jz;
                            }
                            //自费
                            drNew["jz"] = clsCommon.ConvertObjToDecimal(drNew["jz"]) + jz_ye;
                            //记账情况
                            drNew["delp"] = clsCommon.ConvertObjToDecimal(drNew["delp"]) + jz_jj;
                            drNew["mzbzje"] = clsCommon.ConvertObjToDecimal(drNew["mzbzje"]) + jz_gr;
                            drNew["tbzhzfbcj"] = clsCommon.ConvertObjToDecimal(drNew["tbzhzfbcj"]) + jz_dp;
                            drNew["ybtc"] = clsCommon.ConvertObjToDecimal(drNew["ybtc"]) + jz_xj;
                            drNew["zhzf"] = clsCommon.ConvertObjToDecimal(drNew["zhzf"]) + jz_zhzf;
                            //计算总费用
                            decimal xj_zf = new decimal(0);
                            decimal xj_yhk = new decimal(0);
                            decimal xj_yhk_dzsxf = new decimal(0);
                            decimal xj_vip = new decimal(0);
                            // xj_Ssje holds the charge's zf, the self-paid part. It is split into
                            // cash, card, card fee and vip by the charge's payment totals, exactly
                            // as in the category report, and with no payments or a zero total all
                            // of it is cash.
                            decimal xj_Ssje = clsCommon.ConvertObjToDecimal(drEmpItem["zf"]);
                            if (dtPayment != null && dtPayment.Rows.Count > 0)
                            {
                                decimal xj_xj = 0;
                                decimal xj_payYhk = 0;
                                decimal xj_payVip = 0;
                                decimal.TryParse(dtPayment.Compute("sum(xj)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out xj_xj);
                                decimal.TryParse(dtPayment.Compute("sum(yhk)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out xj_payYhk);
                                decimal.TryParse(dtPayment.Compute("sum(vip)", " chargeno_chr = '" + strChargeNo + "' ").ToString(), out xj_payVip);
                                decimal PayTolje = xj_xj + xj_payYhk + xj_payVip;
                                if (PayTolje != 0)
                                {
                                    xj_yhk = xj_Ssje * xj_payYhk / PayTolje;
                                    xj_yhk = Convert.ToDecimal(xj_yhk.ToString(decmzbzje));
                                    xj_vip = xj_Ssje * xj_payVip / PayTolje;
                                    xj_vip = Convert.ToDecimal(xj_vip.ToString(decmzbzje));
                                    xj_zf = xj_Ssje - xj_yhk - xj_vip;
                                    decimal decDzsxf = xj_yhk * p_decYhksxfScale;
                                    decDzsxf = Convert.ToDecimal(decDzsxf.ToString(decmzbzje));
                                    xj_yhk_dzsxf = decDzsxf;
                                    xj_yhk -= decDzsxf;
                                }
                                else
                                {
                                    xj_zf = xj_Ssje;
                                }
                            }
                            else
                            {
                                xj_zf = xj_Ssje;
                            }
                            drNew["xj"] = clsCommon.ConvertObjToDecimal(drNew["xj"]) + xj_zf;
                            drNew["yhk"] = clsCommon.ConvertObjToDecimal(drNew["yhk"]) + xj_yhk;
                            drNew["yhksxf"] = clsCommon.ConvertObjToDecimal(drNew["yhksxf"]) + xj_yhk_dzsxf;
                            drNew["vip"] = clsCommon.ConvertObjToDecimal(drNew["vip"]) + xj_vip;

                            drNew.EndEdit();
                        }

                    }
                    // No sort follows, so employees stay in the order in which their first charge
                    // was read.
                    p_dtbResult.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                if (p_objHRPService != null)
                {
                    p_objHRPService.Dispose();
                    p_objHRPService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询收费员日结账表的数据
        /// </summary>
        /// <param name="p_strEmpId">收费员编号</param>
        /// <param name="p_strBeginDate">日结账开始时间</param>
        /// <param name="p_strEndDate">日结账截至时间</param>
        /// <param name="p_dtbResult">日结账信息</param>
        /// <returns></returns>
        public long m_lngGetEmpReckoningRegAndCharge_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbResult, out DataTable p_dtbInvo)
        {
            // Runs the registration reckoning first and returns at once with its tables if its
            // status is negative. Otherwise it runs the charge reckoning and appends those rows.
            // Both summaries share the xm, ysje, tfje, ssje, xj, num_sf and num_tf columns and
            // differ only by isreg, which is 1 for registrations and 0 for charges. Both invoice
            // lists share the invono and isreg columns. A null table on either side is replaced by
            // the other side's table, and the returned status is the charge side's.
            p_dtbResult = null;
            p_dtbInvo = null;
            long lngRes = -1;
            lngRes = m_lngGetEmpReckoningReg_obdatix(p_strEmpId, p_strBeginDate, p_strEndDate, out p_dtbResult, out p_dtbInvo);
            if (lngRes < 0)
            {
                return lngRes;
            }
            DataTable dtbResult = null;
            DataTable dtbInvo = null;
            lngRes = m_lngGetEmpReckoningCharge_obdatix(p_strEmpId, p_strBeginDate, p_strEndDate, out dtbResult, out dtbInvo);
            if (p_dtbResult == null)
            {
                p_dtbResult = dtbResult;
            }
            else if (dtbResult != null)
            {
                p_dtbResult.Merge(dtbResult);
                dtbResult.Dispose();
                dtbResult = null;
            }
            if (p_dtbInvo == null)
            {
                p_dtbInvo = dtbInvo;
            }
            else if (dtbInvo != null)
            {
                p_dtbInvo.Merge(dtbInvo);
                dtbInvo.Dispose();
                dtbInvo = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询挂号员日结账表的数据
        /// </summary>
        /// <param name="p_strEmpId">挂号员编号</param>
        /// <param name="p_strBeginDate">日结账开始时间</param>
        /// <param name="p_strEndDate">日结账截至时间</param>
        /// <param name="p_dtbResult">日结账信息</param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngGetEmpReckoningReg_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbResult, out DataTable p_dtbInvo)
        {
            // Works in three stages with one service. First it lists invoice numbers of
            // registrations with flag_int 1 or 9 that the employee balanced in the range. Next it
            // adds the insured account amounts of those registrations from three settlement table
            // pairs into refuAcct. Last it summarizes registration fees with xj equal to ssje
            // minus refuAcct. Each settlement stage has its own try, so a failing query is logged
            // and only leaves its part out of refuAcct.
            long lngRes = -1;
            p_dtbInvo = null;
            p_dtbResult = null;
            string sql = "";
            IDataParameter[] workParams = null;
            clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new clsHRPTableService();
                sql = @"select t.invno_chr as invono, 1 as isreg
  from t_opr_patientregister t
 where (t.flag_int = 1 or t.flag_int = 9)
   and t.balanceemp_chr = ?
   and t.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                // The invoice list binds employee, begin and end, in that order. Note that it
                // counts flag_int 1 or 9, while the fee summary below counts flag_int 1 or 3.
                p_objHRPSvc.CreateDatabaseParameter(3, out workParams);
                workParams[0].Value = p_strEmpId;
                workParams[1].Value = p_strBeginDate;
                workParams[2].Value = p_strEndDate;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbInvo, workParams);

                decimal refuAcct = 0;
                // The inner query sums zje minus xjzf per invoice for registrations with flag_int
                // 1 or 2 that link to settlement records. The two union halves attach that sum to
                // the employee's registrations in the range whose pay type is in the list. Rows
                // with flag_int other than 3 keep the sum positive, and rows with flag_int 3 turn
                // it negative through the decode. For example, one registration with acct 20 and
                // one flag_int 3 row with acct 20 cancel out to 0.
                sql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_sybmzregiste    a,
               t_ins_sybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})";
                // The IN list comes from system parameter 0038 for the global hjalriria and is
                // built by string.Format, so 'A;B;' becomes 'A','B'. Six values then bind
                // employee, begin and end once for each union half.
                string szybmzpaytypeid = p_objHRPSvc.m_strGetSysParaValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                szybmzpaytypeid = "'" + szybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'";
                sql = string.Format(sql, szybmzpaytypeid);
                try
                {
                    p_objHRPSvc.CreateDatabaseParameter(6, out workParams);
                    workParams[0].Value = p_strEmpId;
                    workParams[1].Value = p_strBeginDate;
                    workParams[2].Value = p_strEndDate;
                    workParams[3].Value = p_strEmpId;
                    workParams[4].Value = p_strBeginDate;
                    workParams[5].Value = p_strEndDate;
                    DataTable dtbTemp = null;
                    lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTemp, workParams);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        // Compute with an empty filter sums acct over every returned row, adding
                        // this table pair's net insured amount to refuAcct.
                        refuAcct += clsCommon.ConvertObjToDecimal(dtbTemp.Compute("sum(acct)", ""));
                    }
                }
                catch (Exception ex33)
                {
                    Exception exx = ex33;
                    string exxAA = exx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool booResult = objLogText.LogError(exx);
                }
                // This query has the same shape as the first but reads the second pair of register
                // and settlement tables, with the pay type list from parameter 0036.
                sql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_szxnhybmzregiste    a,
               t_ins_szxnhybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})";
                string xszybmzpaytypeid = p_objHRPSvc.m_strGetSysParaValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                xszybmzpaytypeid = "'" + xszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'";
                sql = string.Format(sql, xszybmzpaytypeid);
                try
                {
                    p_objHRPSvc.CreateDatabaseParameter(6, out workParams);
                    workParams[0].Value = p_strEmpId;
                    workParams[1].Value = p_strBeginDate;
                    workParams[2].Value = p_strEndDate;
                    workParams[3].Value = p_strEmpId;
                    workParams[4].Value = p_strBeginDate;
                    workParams[5].Value = p_strEndDate;
                    DataTable dtbTemp = null;
                    lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTemp, workParams);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        refuAcct += clsCommon.ConvertObjToDecimal(dtbTemp.Compute("sum(acct)", ""));
                    }
                }
                catch (Exception ex33)
                {
                    Exception exx = ex33;
                    string exxAA = exx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool booResult = objLogText.LogError(exx);
                }

                // This query has the same shape again, for the third pair of tables, with the pay
                // type list from parameter 4036.
                sql = @"select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
    and t1.flag_int <> 3
    and t1.balanceemp_chr = ?
    and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})
union all
select t1.registerid_chr, decode(t1.flag_int, 3, -t2.acct, t2.acct) as acct
  from t_opr_patientregister t1,
       (select t.invno_chr, sum(b.zje - b.xjzf) as acct
          from t_opr_patientregister t,
               t_ins_newszsybregister    a,
               t_ins_newszsybmzcharge     b
         where t.registerid_chr = a.hismzzyid_vchr
           and a.jylsh = b.djjylsh
           and t.invno_chr = b.invoiceno_vchr
           and (t.flag_int = 1 or t.flag_int = 2)
         group by t.invno_chr) t2
 where t1.invno_chr = t2.invno_chr
and t1.balanceemp_chr = ?
and t1.flag_int = 3
and (t1.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and t1.paytypeid_chr in ({0})";
                string newszybmzpaytypeid = p_objHRPSvc.m_strGetSysParaValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                newszybmzpaytypeid = "'" + newszybmzpaytypeid.TrimEnd(';').Replace(";", "','") + "'";
                sql = string.Format(sql, newszybmzpaytypeid);
                try
                {
                    p_objHRPSvc.CreateDatabaseParameter(6, out workParams);
                    workParams[0].Value = p_strEmpId;
                    workParams[1].Value = p_strBeginDate;
                    workParams[2].Value = p_strEndDate;
                    workParams[3].Value = p_strEmpId;
                    workParams[4].Value = p_strBeginDate;
                    workParams[5].Value = p_strEndDate;
                    DataTable dtbTemp = null;
                    lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTemp, workParams);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        refuAcct += clsCommon.ConvertObjToDecimal(dtbTemp.Compute("sum(acct)", ""));
                    }
                }
                catch (Exception ex33)
                {
                    Exception exx = ex33;
                    string exxAA = exx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool booResult = objLogText.LogError(exx);
                }

                // Sums payment_mny times discount_dec per registration with flag_int 1 or 3, then
                // totals per employee name. ysje comes from flag 1 and tfje from flag 3, while
                // ssje takes both, and num_sf and num_tf count them. xj is ssje minus the bound
                // refuAcct, so ssje 40 with refuAcct 10 gives xj 30. refuAcct is bound first
                // because its ? sits in the select list, ahead of the where placeholders.
                sql = @"select y.lastname_vchr as xm,
       sum(decode(x.flag_int, 1, x.je, 0)) as ysje,
       sum(decode(x.flag_int, 3, x.je, 0)) as tfje,
       sum(decode(x.flag_int, 1, x.je, 3, je, 0)) as ssje,
       (sum(decode(x.flag_int, 1, x.je, 3, je, 0)) - ?) as xj,
       sum(decode(x.flag_int, 1, 1, 0)) as num_sf,
       sum(decode(x.flag_int, 3, 1, 0)) as num_tf,
       1 as isreg
  from (select t.registerid_chr,
               t.balanceemp_chr,
               sum(a.payment_mny * a.discount_dec) as je,
               t.flag_int
          from t_opr_patientregister t, t_opr_patientregdetail a
         where t.registerid_chr = a.registerid_chr
           and (t.flag_int = 1 or t.flag_int = 3)
           and t.balanceemp_chr = ?
           and t.balance_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by t.registerid_chr, t.balanceemp_chr, t.flag_int) x,
       t_bse_employee y
 where x.balanceemp_chr = y.empid_chr(+)
 group by y.lastname_vchr";
                p_objHRPSvc.CreateDatabaseParameter(4, out workParams);
                workParams[0].Value = refuAcct;
                workParams[1].Value = p_strEmpId;
                workParams[2].Value = p_strBeginDate;
                workParams[3].Value = p_strEndDate;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbResult, workParams);
            }
            catch (Exception p_objEx)
            {
                // Errors outside the inner try blocks are logged, and the status stays at -1 only
                // if no fetch had completed before the failure.
                clsLogText objLogText = new clsLogText();
                bool booResult = objLogText.LogError(p_objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }
       
        /// <summary>
        /// 查询收费员日结账表的数据
        /// </summary>
        /// <param name="p_strEmpId">收费员编号</param>
        /// <param name="p_strBeginDate">日结账开始时间</param>
        /// <param name="p_strEndDate">日结账截至时间</param>
        /// <param name="p_dtbResult">日结账信息</param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngGetEmpReckoningCharge_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbResult, out DataTable p_dtbInvo)
        {
            // Mirrors the registration reckoning for charges the employee received. It lists
            // invoice numbers, takes the cash total of the employee's received charges, and then
            // summarizes with that cash total as xj.
            long lngRes = -1;
            p_dtbInvo = null;
            p_dtbResult = null;
            string sql = "";
            IDataParameter[] workParams = null;
            clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new clsHRPTableService();
                // Invoices come from two sources: received charges with status_int 1 and type_int
                // 1 linked to their invoice rows, and reprinted invoices of type '1' that the
                // employee printed in the range. union all keeps any duplicates between the two
                // sources.
                sql = @"select b.invoiceno_vchr as invono, 0 as isreg
  from t_opr_charge a, t_opr_chargedefinv b
 where a.chargeno_chr = b.chargeno_chr
   and a.recflag_int = 1
   and a.status_int = 1
   and a.type_int = 1
   and a.recemp_chr = ?
   and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
union all
select a.repprninvono_vchr as invono, 0 as isreg
  from t_opr_invoicerepeatprint a
 where a.type_chr = '1'
   and a.printemp_chr = ?
   and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                p_objHRPSvc.CreateDatabaseParameter(6, out workParams);
                workParams[0].Value = p_strEmpId;
                workParams[1].Value = p_strBeginDate;
                workParams[2].Value = p_strEndDate;
                workParams[3].Value = p_strEmpId;
                workParams[4].Value = p_strBeginDate;
                workParams[5].Value = p_strEndDate;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbInvo, workParams);

                decimal refuAcct = 0;
                // Cash is the net of payments whose paytype_int is neither 1 nor 8, summed in SQL
                // over the employee's received charges. Unlike the registration side, this figure
                // becomes xj directly instead of being subtracted from ssje.
                sql = @"select sum(decode(t.paytype_int, 1, 0, 8, 0, t.paysum_mny - t.refusum_mny)) as xj
  from t_opr_payment t, t_opr_charge a
 where t.chargeno_vchr = a.chargeno_chr
   and a.recflag_int = 1
   and a.recemp_chr = ?
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                p_objHRPSvc.CreateDatabaseParameter(3, out workParams);
                workParams[0].Value = p_strEmpId;
                workParams[1].Value = p_strBeginDate;
                workParams[2].Value = p_strEndDate;
                DataTable dtbTemp = null;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTemp, workParams);

                if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    refuAcct = clsCommon.ConvertObjToDecimal(dtbTemp.Compute("sum(xj)", ""));
                }
                // Totals per employee name: ysje sums type_int 1 or 3, tfje sums 2 or 4, ssje sums
                // all, and num_sf and num_tf count those types. xj is the bound cash total, which
                // is placed first among the parameters because its ? is in the select list.
                sql = @"select c.lastname_vchr as xm,
       sum(decode(a.type_int, 1, a.totalsum_mny, 3, a.totalsum_mny, 0)) as ysje,
       sum(decode(a.type_int, 2, a.totalsum_mny, 4, a.totalsum_mny, 0)) as tfje,
       sum(a.totalsum_mny) as ssje,
       (?) as xj,
       sum(decode(a.type_int, 1, 1, 3, 1, 0)) as num_sf,
       sum(decode(a.type_int, 2, 1, 4, 1, 0)) as num_tf,
       0 as isreg
  from t_opr_charge a, t_bse_employee c
 where a.recemp_chr = c.empid_chr(+)
   and a.recflag_int = 1
   and a.recemp_chr = ?
   and a.recdate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by c.lastname_vchr";
                p_objHRPSvc.CreateDatabaseParameter(4, out workParams);
                workParams[0].Value = refuAcct;
                workParams[1].Value = p_strEmpId;
                workParams[2].Value = p_strBeginDate;
                workParams[3].Value = p_strEndDate;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(sql, ref p_dtbResult, workParams);
            }
            catch (Exception p_objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool booResult = objLogText.LogError(p_objEx);
            }
            finally
            {
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc.Dispose();
                    p_objHRPSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 结账人员列表
        /// <summary>
        /// Lists employees who were active in the range. It first takes those who balanced
        /// registrations, then adds charge receivers (status_int 1, recflag_int 1) whose empid_chr
        /// is not already listed. Both queries echo the begin and end strings back as the startdate
        /// and enddate columns. A non-empty p_strEmpId restricts both lists to that one employee.
        /// </summary>
        [AutoComplete]
        public long m_lngGetReckoningEmpList_obdatix(string p_strEmpId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbEmp)
        {
            long lngRes = -1;
            p_dtbEmp = null;
            string m_strSql = string.Empty;
            string m_strConsql = string.Empty;
            List<string> m_lstParam = new List<string>();
            IDataParameter[] m_objParams = null;
            clsHRPTableService m_objService = null;

            try
            {
                m_objService = new clsHRPTableService();

                //挂号部分(这里应该是所有挂号员)
                m_strConsql = string.Empty;
                // The optional employee clause is appended after the date conditions, so its value
                // goes at index 4, after the four date values. With an id there are five
                // parameters; without one there are four and no employee filter.
                m_lstParam.Clear();
                if (!string.IsNullOrEmpty(p_strEmpId))
                {
                    m_strConsql = " and balanceemp_chr = ? ";
                    m_lstParam.Add(p_strEmpId);
                }
                // The first two date placeholders fill the echoed startdate and enddate columns,
                // and the last two bound the balance_dat range; the same two strings fill both
                // pairs.
                m_strSql = @"select distinct a.balanceemp_chr as empid_chr,
       b.empno_chr,
       b.lastname_vchr as empname_vchr,
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') as startdate,
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') as enddate
  from t_opr_patientregister a, t_bse_employee b
 where a.balanceemp_chr = b.empid_chr(+)
   and a.balance_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
    {0}";
                m_strSql = string.Format(m_strSql, m_strConsql);
                m_objService.CreateDatabaseParameter(m_lstParam.Count + 4, out m_objParams);
                m_objParams[0].Value = p_strBeginDate;
                m_objParams[1].Value = p_strEndDate;
                m_objParams[2].Value = p_strBeginDate;
                m_objParams[3].Value = p_strEndDate;
                for (int i = 0; i < m_lstParam.Count; i++)
                {
                    m_objParams[i + 4].Value = m_lstParam[i];
                }
                lngRes = m_objService.lngGetDataTableWithParameters(m_strSql, ref p_dtbEmp, m_objParams);

                m_strConsql = string.Empty;
                m_lstParam.Clear();
                if (!string.IsNullOrEmpty(p_strEmpId))
                {
                    m_strConsql = " and recemp_chr = ? ";
                    m_lstParam.Add(p_strEmpId);
                }
                m_strSql = @"select distinct a.recemp_chr as empid_chr,
       b.empno_chr,
       b.lastname_vchr as empname_vchr,
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') as startdate,
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') as enddate
  from t_opr_charge a, t_bse_employee b
 where a.recemp_chr = b.empid_chr(+)
   and a.status_int = 1
   and a.recflag_int = 1
   and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
    {0}";
                m_strSql = string.Format(m_strSql, m_strConsql);
                m_objService.CreateDatabaseParameter(m_lstParam.Count + 4, out m_objParams);
                m_objParams[0].Value = p_strBeginDate;
                m_objParams[1].Value = p_strEndDate;
                m_objParams[2].Value = p_strBeginDate;
                m_objParams[3].Value = p_strEndDate;
                for (int i = 0; i < m_lstParam.Count; i++)
                {
                    m_objParams[i + 4].Value = m_lstParam[i];
                }
                DataTable p_dtbEmpEx = null;
                lngRes = m_objService.lngGetDataTableWithParameters(m_strSql, ref p_dtbEmpEx, m_objParams);
                // If the registration fetch produced no table, the charge list is used as it is.
                // Otherwise rows are copied over by ItemArray, which works because both queries
                // select the same five columns in the same order. LoadDataRow with true marks the
                // added rows as unchanged, and the charge table is then disposed.
                if (p_dtbEmp == null)
                {
                    p_dtbEmp = p_dtbEmpEx;
                }
                else if (p_dtbEmpEx != null)
                {
                    foreach (DataRow drEx in p_dtbEmpEx.Rows)
                    {
                        // Rows are matched by trimmed employee id, so an employee who both
                        // balanced registrations and received charges appears once, with the
                        // values from the registration row.
                        DataRow[] drFind = p_dtbEmp.Select("empid_chr='" + drEx["empid_chr"].ToString().Trim() + "'");
                        if (drFind == null || drFind.Length == 0)
                        {
                            p_dtbEmp.LoadDataRow(drEx.ItemArray, true);
                        }
                    }
                    p_dtbEmp.AcceptChanges();
                    p_dtbEmpEx.Dispose();
                    p_dtbEmpEx = null;
                }
            }
            catch (Exception p_exError)
            {
                // Errors are logged; if the failure came after the registration fetch, the caller
                // gets the registration list alone.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(p_exError);
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService.Dispose();
                    m_objService = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
