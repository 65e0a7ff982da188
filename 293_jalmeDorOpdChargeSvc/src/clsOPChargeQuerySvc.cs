/*
 * Runs the queries behind outpatient charging and pharmacy dispensing: recipe headers and item
 * lines, default add-on charge items, charge categories, invoice numbers, drug properties and
 * dispensing windows. The class is a pooled COM+ component that requires a transaction. Most
 * methods create their own clsHRPTableService, fill the ? markers in text order, run one or more
 * selects and return the service's result code; exceptions are logged through clsLogText rather
 * than rethrown. Because of that, AutoComplete methods return normally and vote to commit even
 * after a failed query. The flag passed to m_mthFindRecipeByID picks t_tmp_* or t_opr_* detail
 * tables, and m_lngCheckGreenRecipe can send green-channel recipes to t_opr_*; window selection
 * ranks treat windows, then asks a helper for a send window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ins.ValueObject;
using Mkt.Tool.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using clsChargeItemEXType_VO = jalmeDor.Opd.ValueObject.clsChargeItemEXType_VO;


namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 门诊收费基础表查询服务类。
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsOPChargeQuerySvc : clsMiddleTierBase
    {       
        /// <summary>
        /// 根据病人ID获取处方信息
        /// </summary>
        /// <param name="pid">病人ID</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetAllrecinfoBypid(string pid, out int recsum, out DataTable dtBaseRecord, out DataTable dtRecord)
        {
            // The out values start empty, with recsum 0 and both tables null. A caller therefore
            // gets null tables when the patient has no qualifying recipe today or when the header
            // query fails before any line table is merged.
            recsum = 0;
            dtBaseRecord = null;
            dtRecord = null;
            // Header query: the patient's recipes created today with pstauts_int 1 or 4, joined
            // only to a case history whose status_int is 1. Pay type, department and doctor are
            // outer joins, so missing rows there leave nulls instead of dropping the recipe. The
            // quoted literals give every row the same fixed values. Rows come back with lower
            // recipeflag_int first and, within one flag, the newest recorddate_dat first.
            string strSQL = @"select  b.idcard_chr gmsfhm,
                                   d.paytypeid_chr jzlb,
                                   to_char(a.createdate_dat, 'yyyymmdd') jzrq,
                                   c.diag_vchr cyzd,
                                   a.diagdept_chr bqdm,
                                   f.deptname_vchr bqmc,
                                   a.registerid_chr regid,
                                   a.outpatrecipeid_chr cfid,
                                   '0' ylfyze,
                                   '0' cffyje,
                                   b.homephone_vchr lxdh,
                                   e.empno_chr ysgh,
                                   e.lastname_vchr ysmc,
                                   '' bz,
                                   '1' zfcf,
                                   a.paytypeid_chr,
                                   a.pstauts_int,
                                   a.recipeflag_int,
                                   a.diagdr_chr,
                                   e.technicalrank_chr
                              from t_opr_outpatientrecipe  a,
                                   t_bse_patient           b,
                                   t_opr_outpatientcasehis c,
                                   t_bse_patientpaytype    d,
                                   t_bse_employee          e,
                                   t_bse_deptdesc          f

                             where (a.pstauts_int = 1 or a.pstauts_int = 4)
                               and a.casehisid_chr = c.casehisid_chr
                               and c.status_int = 1
                               and a.patientid_chr = b.patientid_chr
                               and a.paytypeid_chr = d.paytypeid_chr(+)
                               and a.diagdept_chr = f.deptid_chr(+)
                               and a.diagdr_chr = e.empid_chr(+)
                               and a.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.patientid_chr = ? 
                            order by a.recipeflag_int asc, a.recorddate_dat desc";
            long ReturnValue = 0;
            try
            {
                clsHRPTableService utility = new clsHRPTableService();
                // Today comes from the database clock, not the application server, so the window
                // matches the dates stored in createdate_dat. For a database date D the bounds
                // become D 00:00:00 and D 23:59:59, which covers every second of that day to the
                // whole second.
                DateTime m_datToday = utility.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] paraLIST = null;
                // Three markers in text order: the lower and upper date bounds of the between
                // clause, then the patient ID.
                utility.CreateDatabaseParameter(3, out paraLIST);
                paraLIST[0].Value = m_datToday.ToString("yyyy-MM-dd 00:00:00");
                paraLIST[1].Value = m_datToday.ToString("yyyy-MM-dd 23:59:59");
                paraLIST[2].Value = pid;
                // ReturnValue keeps the header query's code, and that is what the method returns.
                // The per-recipe line loads below never change it, so a positive return does not
                // show that any line rows were found.
                ReturnValue = utility.lngGetDataTableWithParameters(strSQL, out dtBaseRecord, paraLIST);
                utility.Dispose();
                utility = null;

                // recsum counts header rows. A recipe whose line queries return nothing or fail is
                // still counted, so recsum can exceed the number of recipes that have rows in
                // dtRecord.
                if (ReturnValue > 0 && dtBaseRecord != null && dtBaseRecord.Rows.Count > 0)
                {
                    recsum = dtBaseRecord.Rows.Count;
                    foreach (DataRow dr in dtBaseRecord.Rows)
                    {
                        // cfid is the alias the header query gives to outpatrecipeid_chr, so this
                        // is the recipe ID passed to the line loader.
                        string strRecID = dr["cfid"].ToString().Trim();
                        string strPstauts = dr["pstauts_int"].ToString();
                        // A recipe in status 4 has its lines read with flag true, which selects
                        // the t_tmp_* detail tables; a recipe in status 1 passes false and reads
                        // the t_opr_* tables. The green-channel check used elsewhere is not
                        // applied here.
                        bool blnUphold = strPstauts == "4";
                        DataTable dt = null;
                        // The line loader's return code is ignored. A recipe whose line queries
                        // fail midway contributes only the rows merged before the failure, and the
                        // error is logged inside the loader.
                        m_mthFindRecipeByID(strRecID, out dt, null, blnUphold);
                        if (dt != null)
                        {
                            if (dtRecord == null)
                            {
                                // The schema starts from the first recipe's line table. Later line
                                // tables are merged by column name, so their column order may
                                // differ and columns the first table lacks are added.
                                dtRecord = dt.Clone();
                            }
                            // Merge brings the rows of this recipe into the shared table;
                            // AcceptChanges then marks them as unchanged, so the caller receives a
                            // table with no pending inserts.
                            dtRecord.Merge(dt);
                            dtRecord.AcceptChanges();
                        }
                        
                    }
                }

            }
            catch (Exception myException)
            {
                // The exception is logged and swallowed. The method then returns whatever
                // ReturnValue held, so a failure during the line loads still returns the header
                // query's positive code together with partially filled tables.
                string strerr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据ID查找处方表细信息。
        /// </summary>
        /// <param name="ID">处方的ID</param>
        /// <param name="p_dtItemDe">返回查找处方的DataTable</param>
        /// <param name="objPri"></param>
        /// <param name="flag">为true时查询T_TMP表,否则查询T_OPR表</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthFindRecipeByID(string ID, out DataTable p_dtItemDe, IPrincipal objPri, bool flag)
        {
            // Builds one table of all item lines of a recipe by running six queries, one per
            // detail table. flag true reads the t_tmp_* tables and false the t_opr_* tables. The
            // return value is the result of the last (surgery) query only, so a positive value
            // does not show that the earlier queries found rows. On an exception the rows merged
            // so far stay in p_dtItemDe, the error is logged and -1 is returned.
            p_dtItemDe = new DataTable();
            long lngRes = 0;

            #region 数据不在待逆划价处方明细表中(已经收费、正常处方)
            // The flag-true branch builds sortno as a fixed block offset per detail table plus the
            // line's row number. Example: a line with row number '3' in the 2000 block gets 2003,
            // and a null row number gives the bare offset 2000 through nvl.
            if (flag)
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dtbRes = new DataTable();
                IDataParameter[] p_iparrDeleteParams = null;
                string strSQL = "";
                try
                {
                    #region 药嘱(根据输入的收费项目编码查询)
                    // pwm lines: sortno is 1000 plus rowno_vchr2, recipeclass is 1 and times is
                    // fixed at 1. submoney is the charge item price divided by its pack quantity
                    // and rounded to 4 places; a price of 12 with a pack of 10 gives 1.2.
                    // unittype_int, unitscale_dec, inhjalririausetimes_dec and ispatientmed_int
                    // come from the line only in the pwm queries; the other tables return 0 for
                    // them.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,
                                     a.tolqty_dec quantity, a.unitprice_mny price, 
                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr, a.freqid_chr,
                                     to_number(a.qty_dec) as qty_dec, to_number(a.days_int) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr,
                                     (1000 + to_number (nvl (a.rowno_vchr2, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times,
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     '' as attachid_vchr, to_number(a.hypetest_int) as hypetest_int, a.desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 1 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, 
                                     to_number(a.rowno_vchr2) as deductrowno, to_number(a.unittype_int) as unittype_int, to_number(a.unitscale_dec) as unitscale_dec, b.opchargeflg_int, to_number(a.inhjalririausetimes_dec) as inhjalririausetimes_dec , 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(a.ispatientmed_int) as ispatientmed_int
                                from t_tmp_outpatientpwmrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    // Each of the six queries takes one marker, the recipe ID. A fresh parameter
                    // array is created before every query instead of reusing the previous one.
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    // The first result defines the column set of p_dtItemDe. Clone copies only the
                    // schema, so the table stays empty when no pwm lines exist but still carries
                    // the columns the later merges line up against.
                    p_dtItemDe = dtbRes.Clone();
                    if (dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region  草药(根据输入的收费项目编码查询)
                    // cm lines: quantity and qty_dec both come from min_qty_dec, days_int is 1,
                    // times comes from the line's times_int, and name and spec are taken from the
                    // charge item instead of the line. desc_vchr is filled from usagedetail_vchr.
                    // sortno uses the 2000 block and recipeclass is 2.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,
                                     a.min_qty_dec quantity, a.unitprice_mny price, 
                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr,
                                     '' as freqid_chr, to_number(min_qty_dec) as qty_dec, to_number(1) as days_int,
                                     b.itemname_vchr itemname, b.itemspec_vchr dec, a.sumusage_vchr,
                                     (2000 + to_number (nvl (a.rowno_vchr2, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(a.times_int) as times,
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     '' as attachid_vchr, to_number(0) as hypetest_int, a.usagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 2 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(a.rowno_vchr2) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, 
                                     b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_tmp_outpatientcmrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    // The previous result is disposed before the variable is reused; the next
                    // query assigns a new table to it through its out parameter.
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    // From the second query on, rows are merged only when the query reports a
                    // positive code and returned rows. Merge matches columns by name, so every
                    // query in this branch has to keep the same aliases for the rows to land in
                    // the right columns.
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region  体检  
                    // chk lines: sortno uses the 3000 block built from rowno_chr, recipeclass is
                    // 3, usage and frequency are empty strings, and submoney 1 and opchargeflg_int
                    // 0 are literals. orderid and ordernum come from the line's orderid_vchr and
                    // orderbasenum_dec, and attachid_vchr comes from the line.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number('0') as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr,
                                     (3000 + to_number (nvl (a.rowno_chr, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,
                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 3 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(0) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_tmp_outpatientchkrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    // Same dispose and rebuild step before the chk query, so only one result table
                    // is alive at a time.
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region 检验
                    // test lines: the same column mapping as the chk query, except that
                    // usageid_chr is taken from the line. sortno uses the 4000 block and
                    // recipeclass is 4.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr,
                                     (4000 + to_number (nvl (a.rowno_chr, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,
                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 4 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(0) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_tmp_outpatienttestrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion

                    #region 治疗
                    // oth lines: sortno uses the 6000 block and recipeclass is 6. Unlike chk and
                    // test, submoney and opchargeflg_int come from the charge item, price comes
                    // from unitprice_mny, and deductrowno is rowno_chr converted to a number.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.unitprice_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr,
                                     (6000 + to_number (nvl (a.rowno_chr, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, 
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 6 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, 
                                     to_number(a.rowno_chr) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_tmp_outpatientothrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region 手术
                    // ops lines: sortno uses the 5000 block and recipeclass is 5. Rows are
                    // appended in query order and this method does not re-sort the merged table,
                    // so these rows sit after the 6000-block oth rows even though their sortno
                    // values are lower.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr,
                                     (5000 + to_number (nvl (a.rowno_chr, 0))) as sortno,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,
                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 5 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(0) as deductrowno, b.opchargeflg_int, to_number(0) as unittype_int, to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_tmp_outpatientopsrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                }
                catch (Exception myException)
                {
                    string strErr = myException.Message;
                    clsLogText myLog = new clsLogText();
                    myLog.LogError(myException);
                    // -1 marks the failure for the caller. Queries after the one that failed are
                    // not run.
                    lngRes = -1;
                }
                finally
                {
                    // The finally block releases the last result table and the database service on
                    // both the success and the error path. Each branch opens exactly one service
                    // for all six of its queries.
                    if (dtbRes != null)
                    {
                        dtbRes.Dispose();
                        dtbRes = null;
                    }
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }
                    p_iparrDeleteParams = null;
                }
            }
            #endregion
            #region 数据在待逆划价处方明细表中(还没收费的，正在划价的处方)
            else
            {
                // The flag-false branch reads the t_opr_* detail tables. Here sortno is the line's
                // billrowno_int instead of a block offset. Every query also returns a rowno_vchr2
                // column: the pwm and cm tables read their own column, and the other four alias it
                // from rowno_chr.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dtbRes = new DataTable();
                IDataParameter[] p_iparrDeleteParams = null;
                string strSQL = "";
                try
                {
                    #region 药嘱(根据输入的收费项目编码查询)
                    // pwm lines, recipeclass 1: the same mapping as the t_tmp pwm query, but
                    // rowno_vchr2 is returned as its own column and billrowno_int provides sortno.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,
                                     a.tolqty_dec quantity, a.unitprice_mny price,
                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr, a.freqid_chr,
                                     to_number(a.qty_dec) as qty_dec, to_number(a.days_int) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr, a.rowno_vchr2, 
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times,
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     '' as attachid_vchr, to_number(a.hypetest_int) as hypetest_int, a.desc_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 1 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, 
                                     to_number(a.rowno_vchr2) as deductrowno, a.billrowno_int as sortno, to_number(a.unittype_int) as unittype_int, 
                                     to_number(a.unitscale_dec) as unitscale_dec, to_number(a.inhjalririausetimes_dec) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(a.ispatientmed_int) as ispatientmed_int
                                from t_opr_outpatientpwmrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and  a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    // As in the other branch, the first result defines the schema. Here the first
                    // merge also requires a positive result code, like every later merge in this
                    // branch.
                    p_dtItemDe = dtbRes.Clone();
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion

                    #region  草药(根据输入的收费项目编码查询)
                    // cm lines from the t_opr table: the same mapping as the t_tmp cm query, with
                    // rowno_vchr2 kept as a column and billrowno_int used as sortno.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,
                                     a.min_qty_dec quantity, a.unitprice_mny price, 
                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr,
                                     '' as freqid_chr, to_number(min_qty_dec) as qty_dec, to_number(1) as days_int,
                                     b.itemname_vchr itemname, b.itemspec_vchr dec, a.sumusage_vchr, a.rowno_vchr2, 
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(a.times_int) as times,
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int, b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     '' as attachid_vchr, to_number(0) as hypetest_int, a.usagedetail_vchr as desc_vchr, a.attachparentid_vchr,
                                     a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 2 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(a.rowno_vchr2) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, 
                                     to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_opr_outpatientcmrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where  b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region  体检  
                    // chk lines: unlike the t_tmp chk query, opchargeflg_int comes from the charge
                    // item instead of the literal 0. rowno_chr is exposed a second time as
                    // rowno_vchr2.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,  
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr, 
                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 3 as recipeclass, 
                                     a.execdeptid_chr, a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, 
                                     to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_opr_outpatientchkrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where b.deleted_int=0 and  a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region 检验
                    // test lines, recipeclass 4: usageid_chr comes from the line, and
                    // opchargeflg_int comes from the charge item.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,  
                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 4 as recipeclass, 
                                     a.execdeptid_chr, a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, 
                                     to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_opr_outpatienttestrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where  b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion

                    #region 治疗
                    // oth lines, recipeclass 6: defaultchargeitem_int is read from the line only
                    // in this query; every other detail query in both branches returns 0 for it.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.unitprice_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, 
                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,
                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,
                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,
                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,
                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, 
                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, 
                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 6 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(a.rowno_chr) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, 
                                     to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(a.defaultchargeitem_int) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_opr_outpatientothrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where  b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                    #region 手术
                    // ops lines, recipeclass 5: rows are merged after the oth rows, as in the
                    // t_tmp branch.
                    strSQL = @"select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,
                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,
                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,
                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,
                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,
                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,
                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,
                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,
                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,
                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,
                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, 
                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,
                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,
                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,  
                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, 
                                     c.createtype_int, c.deptmed_int, 5 as recipeclass, a.execdeptid_chr, 
                                     a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, 
                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int
                                from t_opr_outpatientopsrecipede a,
                                     t_bse_chargeitem b,
                                     t_opr_outpatientrecipe c
                               where  b.deleted_int=0 and a.itemid_chr = b.itemid_chr(+)
                                 and a.outpatrecipeid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                            order by sortno";
                    dtbRes.Dispose();
                    p_iparrDeleteParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                    p_iparrDeleteParams[0].Value = ID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, p_iparrDeleteParams);
                    if (lngRes > 0 && dtbRes.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtbRes);
                    }
                    #endregion
                }
                catch (Exception myException)
                {
                    string strErr = myException.Message;
                    clsLogText myLog = new clsLogText();
                    myLog.LogError(myException);
                    // The branch reports -1 after logging. The finally block below still releases
                    // the service and the last result table.
                    lngRes = -1;
                }
                finally
                {
                    if (dtbRes != null)
                    {
                        dtbRes.Dispose();
                        dtbRes = null;
                    }
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }
                    p_iparrDeleteParams = null;
                }
            }
            #endregion
            return lngRes;
        }

        /// <summary>
        /// 检查医师权限。True-有会诊权限,False-无会诊权限
        /// </summary>
        /// <param name="strEmpID">人员标识</param>
        [AutoComplete]
        public bool m_blnCheckExpert(string strEmpID)
        {
            long lngRes = 0;
            bool flag = false;
            // The query counts employee rows with this ID where either expert flag is '1'. A count
            // without group by always yields one row, so Rows[0][0] is '0' when the employee is
            // not flagged or does not exist.
            string StrSql = @"select count(empid_chr) nums from t_bse_employee 
						   where empid_chr = ? and (isexpert_chr = '1' or isexternalexpert_chr = '1')";
            DataTable dtResult = new DataTable();
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = strEmpID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(StrSql, out dtResult, p_iparrDeleteParams);
                // Only a positive result code with a non-zero count sets flag. Any exception
                // leaves it false, so a database error reads the same as a doctor who is not an
                // expert.
                if (lngRes > 0 && dtResult.Rows[0][0].ToString() != "0")
                {
                    flag = true;
                }
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return flag;
        }


        /// <summary>
        /// 获取默认划价项目(注:暂不考虑特检、检验、治疗的默认项目)
        /// </summary>
        /// <param name="strPatientTypeID">病人类型标识</param>
        /// <param name="strRegister">特殊规则类型：1普通,2:特需?和3急诊</param>
        /// <param name="strRecipeflag">医嘱类型:1西药,2草药,5治疗,6体检,7检验</param>
        /// <param name="strExpert">是否专家:0普通,1专家,2远程</param>
        /// <param name="dt">返回值</param>
        [AutoComplete]
        public long m_mthGetDefaultItem(string strPatientTypeID, string strRegister, string strRecipeflag, string strExpert, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;

            // Each condition accepts either the caller's value or a wildcard row: pay type '0000',
            // or 0 for register_int, recipeflag_int and expert_int. Example: pay type P, register
            // 1, recipe flag 2, expert 0 matches a row (P, 0, 2, 0) and a row ('0000', 1, 0, 0),
            // but not a row (P, 3, 2, 0).
            const string strSQL = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.register_int,
                                   a.recipeflag_int, a.expert_int
                              from t_aid_chargepaytype a
                             where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                               and (a.register_int = ? or a.register_int = 0)
                               and (a.recipeflag_int = ? or a.recipeflag_int = 0)
                               and (a.expert_int = ? or a.expert_int = 0)";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;

                //PAYTYPEID类型标识, Register特殊规则类型:1普通,2:特需和3:急诊, RECIPEFLAG:1西药,2草药,5治疗,6体检,7检验, EXPERT =1,专家;2远程专家或0,非专家处方
                objHRPSvc.CreateDatabaseParameter(4, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = strPatientTypeID;
                p_iparrDeleteParams[1].Value = strRegister;
                p_iparrDeleteParams[2].Value = strRecipeflag;
                p_iparrDeleteParams[3].Value = strExpert;
                // dt becomes whatever table the service returns. The service is disposed only when
                // the query completes, because an exception jumps straight to the catch block.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);

                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取默认划价项目(注:暂不考虑特检、检验、治疗的默认项目)
        /// </summary>
        /// <param name="p_strHjalririaId">当前所属机构</param>
        /// <param name="dt">返回值</param>
        /// <param name="strPatientTypeID">病人类型标识</param>
        /// <param name="strRecipeflag">医嘱类型:1西药,2草药,5治疗,6体检,7检验</param>
        [AutoComplete]
        public long m_mthGetDefaultItem(string p_strHjalririaId, out DataTable dt, string strPatientTypeID, string strRecipeflag, string strDuty, string strRecipeID, string strRegID, string p_strDiagDocId)
        {
            dt = new DataTable();
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                DataTable dtbRes = null;
                //挂号就诊标识:1-就诊(已接诊),2-复诊
                int intRegister_int = 2;
                // blnIsJoin gates the append step further down. It becomes true only when the
                // register lookups show that the current doctor handled the visit, or when no
                // recipe exists yet for the register.
                bool blnIsJoin = false;
                // A row from this query means the register was made through nurse registration at
                // this hjalriria. In that case the visit flag stays 2 and blnIsJoin stays false,
                // so no append happens.
                const string strRegSQL = @"select 1 from t_opr_patientregister t where t.hjalririaid_chr = ? and t.isnurseregister_int = 1 and t.registerid_chr = ?";
                // A blank register ID skips both lookups, so the visit is treated as flag 2 and
                // nothing is appended. A null strRegID throws on Trim, which is logged, and dt
                // stays an empty table.
                if (strRegID.Trim() != "")
                {

                    objHRPSvc.CreateDatabaseParameter(2, out paraIvalue);
                    paraIvalue[0].Value = p_strHjalririaId.Trim();
                    paraIvalue[1].Value = strRegID.Trim();
                    dtbRes = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strRegSQL, out dtbRes, paraIvalue);
                    // The recipe lookup runs only when no nurse-registration row exists for this
                    // register at this hjalriria.
                    if (dtbRes == null || dtbRes.Rows.Count == 0)
                    {
                        // Recipes of this register at this hjalriria, each row carrying the
                        // register's takedoctor_chr so that both doctor rules below can be tested
                        // against one result.
                        const string strRecipeSQL= @"select a.createtype_int, a.outpatrecipeid_chr, a.diagdr_chr, a.pstauts_int, b.takedoctor_chr
                                  from t_opr_outpatientrecipe a, t_opr_patientregister b
                                 where a.registerid_chr = b.registerid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and a.registerid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3, out paraIvalue);
                        paraIvalue[0].Value = p_strHjalririaId.Trim();
                        paraIvalue[1].Value = p_strHjalririaId.Trim();
                        paraIvalue[2].Value = strRegID.Trim();
                        dtbRes = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strRecipeSQL, out dtbRes, paraIvalue);
                        if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                        {
                            // First rule: if the register's take doctor is the current doctor, the
                            // visit gets flag 1 and the append check runs.
                            DataRow[] dtResult = dtbRes.Select("takedoctor_chr = '" + p_strDiagDocId + "'");
                            if (dtResult != null && dtResult.Length > 0)
                            {
                                intRegister_int = 1;
                                blnIsJoin = true;
                            }
                            else
                            {
                                // Second rule: a recipe with createtype_int 1 whose diagnosing
                                // doctor is the current doctor also gives flag 1. Example: take
                                // doctor X, current doctor Y and a createtype 1 recipe by Y gives
                                // 1; if Y's only recipe has createtype 2, the flag stays 2 and
                                // blnIsJoin stays false.
                                dtResult = dtbRes.Select("createtype_int = 1 and diagdr_chr = '" + p_strDiagDocId + "'");
                                if (dtResult != null && dtResult.Length > 0)
                                {
                                    intRegister_int = 1;
                                    blnIsJoin = true;
                                }
                                else
                                {
                                    //当前登陆医生未办理挂号(算是复诊)，并且也未接诊
                                    intRegister_int = 2;
                                }
                            }
                        }
                        else
                        {
                            //当前挂库信息不存在，默认为就诊病人，并且已接诊
                            intRegister_int = 1;
                            // A failed recipe query or no recipe rows also land here, so that case
                            // is treated as a joined first visit.
                            blnIsJoin = true;
                        }
                    }
                }
                //确定当前就诊状态
                const string strSQL = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.regflag_int, a.recflag_int,
                               a.dutyname_vchr, a.begintime_chr, a.endtime_chr
                          from t_aid_outpatientdefaultadditem a
                         where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                           and (a.regflag_int = ? or a.regflag_int = 0)
                           and (a.recflag_int = ? or a.recflag_int = 0)
                           and (a.dutyname_vchr = ? or a.dutyname_vchr = '全部')
                           and (to_char (sysdate, 'hh24:mi') between a.begintime_chr and a.endtime_chr)";
                // The default-item query keys on pay type or '0000', regflag_int equal to the
                // derived flag or 0, recflag_int equal to the recipe flag or 0, and duty equal to
                // strDuty or '全部'. It also requires the database clock's hh24:mi to lie between
                // begintime_chr and endtime_chr, compared as text; '09:30' falls between '08:00'
                // and '12:00'. The four markers follow that order.
                objHRPSvc.CreateDatabaseParameter(4, out paraIvalue);
                //病人身份类型标识
                paraIvalue[0].Value = strPatientTypeID;
                //挂号就诊标识
                paraIvalue[1].Value = intRegister_int;
                // The recipe flag and the duty name fill the recflag_int and dutyname_vchr
                // markers.
                paraIvalue[2].Value = strRecipeflag;
                paraIvalue[3].Value = strDuty;
                // dt is replaced by the service's table. lngRes now holds this query's code, and
                // it is overwritten again if the append query runs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, paraIvalue);

                #region 门诊包月(append模式)
                // The 门诊包月 step runs only for joined visits. It reads the register's
                // registertypeid_chr, compares it with system parameter 9098 of this hjalriria,
                // and on a match adds rows with regflag_int 3 to dt.
                if (blnIsJoin)
                {
                    //是否门诊包月标识
                    bool blnFlag = false;
                    //病人门诊身份
                    string p_strPatType = string.Empty;
                    //挂号类型
                    const string strBigSQL = @" select t.registertypeid_chr from t_opr_patientregister t where t.hjalririaid_chr = ? and t.registerid_chr = ? ";
                    IDataParameter[] p_iparmts = null;
                    objHRPSvc.CreateDatabaseParameter(2, out p_iparmts);
                    p_iparmts[0].Value = p_strHjalririaId.Trim();
                    p_iparmts[1].Value = strRegID.Trim();
                    DataTable dtbRetRes = null;
                    // This query's return code is not kept. A missing or empty result leaves
                    // p_strPatType empty, which skips the parameter check and the append.
                    objHRPSvc.lngGetDataTableWithParameters(strBigSQL, out dtbRetRes, p_iparmts);
                    if (dtbRetRes != null && dtbRetRes.Rows.Count > 0)
                    {
                        p_strPatType = dtbRetRes.Rows[0]["registertypeid_chr"].ToString().Trim();
                    }
                    dtbRetRes = null;
                    if (p_strPatType != string.Empty)
                    {
                        string strParm = objHRPSvc.m_strGetSysParaValue("9098", p_strHjalririaId);
                        // The parameter value is treated as a ';'-separated list. Example: a value
                        // of 'A;B;C' with type 'B' matches through ';B', a value of 'B' matches by
                        // equality, and a value of 'C' does not match 'B'.
                        if (strParm == p_strPatType ||
                            strParm.Contains(";" + p_strPatType) ||
                            strParm.Contains(p_strPatType + ";"))
                        {
                            blnFlag = true;
                        }
                    }
                    //如果门诊包月
                    if (blnFlag)
                    {
                        DataTable dtTemp = null;
                        const string strAppendSQL = @"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.regflag_int, a.recflag_int,
                               a.dutyname_vchr, a.begintime_chr, a.endtime_chr
                          from t_aid_outpatientdefaultadditem a
                         where (a.paytypeid_chr = ? or a.paytypeid_chr = '0000')
                           and a.regflag_int = 3
                           and (a.recflag_int = ? or a.recflag_int = 0)
                           and (a.dutyname_vchr = ? or a.dutyname_vchr = '全部')
                           and (to_char (sysdate, 'hh24:mi') between a.begintime_chr and a.endtime_chr)";
                        // The append query fixes regflag_int at 3 and otherwise applies the same
                        // pay type, recipe flag, duty and time-of-day filters. That leaves three
                        // markers: pay type, recipe flag and duty.
                        objHRPSvc.CreateDatabaseParameter(3, out paraIvalue);
                        //病人身份类型标识
                        paraIvalue[0].Value = strPatientTypeID;
                        paraIvalue[1].Value = strRecipeflag;
                        paraIvalue[2].Value = strDuty;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strAppendSQL, out dtTemp, paraIvalue);
                        // Both queries select the same columns, so Merge lines up the appended
                        // rows with the main result. If the main query left dt null, the append
                        // table is used as it is.
                        if (dt == null)
                        {
                            dt = dtTemp;
                        }
                        else if (dtTemp != null)
                        {
                            dt.Merge(dtTemp);
                        }
                    }
                }
                #endregion

                // The service is disposed only when every step completed without an exception.
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the charge item details for one default add-on item under one pay type. The result
        /// carries isappend_int, a bound literal that is 1 for append rows (regflag_int 3 with a
        /// matching duty) and 0 for the ordinary rows (regflag_int not 3).
        /// </summary>
        [AutoComplete]
        public long m_mthGetDefaultItem(string strItemID, string strPatType, bool blnIsAppend, string p_strDutyName, out DataTable dt)
        {
            long lngRes = 0;
            dt = new DataTable();
            // Subquery f is an inner join, so an item without a non-deleted t_aid_inschargeitem
            // row for this pay type returns nothing. The default-item row c must carry the same
            // pay type, with no '0000' fallback here. The medicine join is outer, so an item with
            // no medicine row keeps a null noqtyflag_int.
            string strSQL = @"select distinct a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                    a.itemengname_vchr, a.itemcode_vchr as tempitemcode,
                                    a.insuranceid_chr, a.itemopunit_chr, a.itemprice_mny,
                                    a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int,
                                    a.itemcode_vchr, a.itemopcalctype_chr, a.dosage_dec,
                                    a.dosageunit_chr, f.precent_dec, c.qty_dec as itemnum,
                                    b.noqtyflag_int, a.itemipunit_chr,
                                    round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                    a.opchargeflg_int, a.itemunit_chr as unit,a.ybself_scale, ? as isappend_int
                               from t_bse_chargeitem a,
                                    t_bse_medicine b,
                                    (select precent_dec, itemid_chr, copayid_chr
                                       from t_aid_inschargeitem
                                      where deleted_int=0 and copayid_chr = ?) f,
                                    t_aid_outpatientdefaultadditem c
                              where a.deleted_int=0 and b.deleted_int(+)=0 and a.itemsrcid_vchr = b.medicineid_chr(+)
                                and a.ifstop_int = 0
                                and a.itemid_chr = ?
                                and a.itemid_chr = f.itemid_chr
                                and c.paytypeid_chr = f.copayid_chr
                                and a.itemid_chr = c.itemid_chr
                                {0}
                           order by a.itemcode_vchr ";
            int intIsAppend = 0;
            // {0} is filled before any binding. The append variant adds a duty marker, which ends
            // up as the last ? in the text.
            string strRegFlag = " and c.regflag_int <> 3 ";
            if (blnIsAppend)
            {
                strRegFlag = " and c.regflag_int = 3 and c.dutyname_vchr = ? ";
                intIsAppend = 1;
            }

            // string.Format replaces only {0}, and the SQL text contains no other braces for it to
            // act on.
            strSQL=string.Format(strSQL,strRegFlag);
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                // The markers follow text order: isappend_int in the select list, the pay type in
                // subquery f, the item ID, and, for the append case only, the duty name. Example:
                // blnIsAppend true binds (1, pay type, item, duty); false binds (0, pay type,
                // item).
                objHRPSvc.CreateDatabaseParameter(blnIsAppend ? 4 : 3, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = intIsAppend;
                p_iparrDeleteParams[1].Value = strPatType;
                p_iparrDeleteParams[2].Value = strItemID;
                if (blnIsAppend)
                {
                    p_iparrDeleteParams[3].Value = p_strDutyName;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);

                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns false when any of the given recipes found at this hjalriria has a pstauts_int
        /// other than 1 or 4. p_blnStatus reports that the recipes' lines in
        /// t_tmp_outpatientcmrecipede use more than one distinct times_int. Errors are logged and
        /// leave the values reached so far.
        /// </summary>
        [AutoComplete]
        public bool m_blnVerifyRecipeStatus(ArrayList OutPatientRecipe_VOArr, string p_strHjalririaID, out DataTable dtbResult, out bool p_blnStatus)
        {
            bool blnRes = true;
            p_blnStatus = false;
            dtbResult = null;
            // A null or empty list returns true, with p_blnStatus false and dtbResult null,
            // without touching the database.
            if (OutPatientRecipe_VOArr == null || OutPatientRecipe_VOArr.Count == 0)
            {
                return blnRes;
            }
            long lngRes = -1;
            string strRecipeID = string.Empty;
            #region //拼接所选择的处方
            int i;
            // Builds the IN list: each recipe adds '?, ', and the last pass cuts the trailing two
            // characters. Example: three recipes give '?, ?, ?'.
            for (i = 0; i < OutPatientRecipe_VOArr.Count; i++)
            {
                strRecipeID += "?, ";
                if (i == OutPatientRecipe_VOArr.Count - 1)
                {
                    strRecipeID = strRecipeID.Substring(0, strRecipeID.Length - 2);
                }
            }
            #endregion
            // The card join has no (+). A recipe whose patient has no card row at this hjalriria is
            // absent from dtbResult, and a patient with several cards appears once per card.
            string strSQL = "select b.idcard_chr gmsfhm,"
                          + "       d.paytypeid_chr jzlb,"
                          + "       to_char(a.createdate_dat, 'yyyymmdd') jzrq,       "
                          + "       a.diagdept_chr bqdm,"
                          + "       f.deptname_vchr bqmc,"
                          + "       a.registerid_chr regid,"
                          + "       a.outpatrecipeid_chr cfid,"
                          + "       '0' ylfyze,"
                          + "       '0' cffyje,"
                          + "       b.homephone_vchr lxdh,"
                          + "       e.empno_chr ysgh,"
                          + "       e.lastname_vchr ysmc,"
                          + "       '' bz,"
                          + "       '1' zfcf,"
                          + "       a.paytypeid_chr,"
                          + "       a.pstauts_int,"
                          + "       a.recipeflag_int,"
                          + "       a.diagdr_chr,"
                          + "       e.technicalrank_chr,"
                          + "       a.patientid_chr,b.insuranceid_vchr,a.createdate_dat,b.lastname_vchr,b.sex_chr,b.birth_dat,"
                          + "       b.homeaddress_vchr,b.homephone_vchr,g.diag_vchr,"
                          + "       c.patientcardid_chr"
                          + "  from t_opr_outpatientrecipe  a,"
                          + "       t_bse_patient           b,"
                          + "       t_bse_patientcard       c,"
                          + "       t_bse_patientpaytype    d,"
                          + "       t_bse_employee          e,"
                          + "       t_bse_deptdesc          f,"
                          + "       t_opr_outpatientcasehis g"
                          + " where a.patientid_chr = b.patientid_chr"
                          + "   and a.patientid_chr = c.patientid_chr"
                          + "   and a.casehisid_chr = g.casehisid_chr(+) "
                          + "   and a.paytypeid_chr = d.paytypeid_chr(+)"
                          + "   and a.diagdept_chr = f.deptid_chr(+)"
                          + "   and a.diagdr_chr = e.empid_chr(+)"
                          + "   and a.hjalririaid_chr =  ?"
                          + "   and b.hjalririaid_chr =  ?"
                          + "   and c.hjalririaid_chr =  ?"
                          + "   and d.hjalririaid_chr(+) = ?"
                          + "   and e.hjalririaid_chr(+) =  ?"
                          + "   and f.hjalririaid_chr(+) = ?"
                          + "   and g.hjalririaid_chr(+) =  ?"
                          + "   and a.outpatrecipeid_chr in (" + strRecipeID + ") order by a.recipeflag_int,a.createdate_dat";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;

                // All seven hjalriria ? markers come before the IN list in the text. Slots 0 to 6
                // therefore take the hjalriria ID, and recipe IDs start at slot 7: three recipes
                // need 10 parameters, with the recipes in slots 7, 8 and 9.
                objHRPSvc.CreateDatabaseParameter(OutPatientRecipe_VOArr.Count + 7, out p_iparrDeleteParams);
                for (i = 0; i < 7; i++)
                {
                    p_iparrDeleteParams[i].Value = p_strHjalririaID;
                }
                for (i = 0; i < OutPatientRecipe_VOArr.Count; i++)
                {
                    // Each element is converted with ToString and trimmed, so the list may hold
                    // any objects whose text form is a recipe ID.
                    p_iparrDeleteParams[i + 7].Value = OutPatientRecipe_VOArr[i].ToString().Trim();
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, p_iparrDeleteParams);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    // Every row of one recipe carries the same status, so repeated rows for
                    // patients with several cards do not change the outcome. Example: rows with
                    // status 1, 4 and 2 give 2 matches out of 3 rows, so blnRes becomes false.
                    DataRow[] drs = dtbResult.Select("pstauts_int = 1 or pstauts_int = 4");
                    if (drs.Length < dtbResult.Rows.Count)
                    {
                        blnRes = false;
                    }
                }

                //检查草药明细的付数是否不一致
                strSQL = @"select distinct t.times_int
                              from t_tmp_outpatientcmrecipede t
                             where t.outpatrecipeid_chr in (" + strRecipeID + ")";
                DataTable dt = new DataTable();
                p_iparrDeleteParams = null;
                // The second query reuses the same IN text. The recipe IDs are now its only
                // markers and start at slot 0. Example: herbal lines with times 3 and 5 give two
                // distinct rows and set p_blnStatus; if every line has times 3 there is one row
                // and it stays false.
                objHRPSvc.CreateDatabaseParameter(OutPatientRecipe_VOArr.Count, out p_iparrDeleteParams);
                for (int j = 0; j < OutPatientRecipe_VOArr.Count; j++)
                {
                    p_iparrDeleteParams[j].Value = OutPatientRecipe_VOArr[j].ToString().Trim();
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                if (lngRes > 0 && dt.Rows.Count > 1)
                {
                    p_blnStatus = true;
                }
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return blnRes;
        }

        /// <summary>
        /// Reads the order entries of one recipe from t_opr_outpatient_orderdic, with dictionary
        /// status, sample type, check part and execution department names. blnDoctorCreate changes
        /// only the sort key: tableindex_int * 1000 + billrowno_int groups rows by table index
        /// (index 4 with bill row 2 gives 4002); otherwise billrowno_int is used alone.
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetailOrder(string ID, bool blnDoctorCreate, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;
            #region strSQL
            string strSQL = "";
            if (blnDoctorCreate)
            {
                strSQL = @"select a.orderid_int, a.outpatrecipeid_chr, a.tableindex_int,
                             a.orderque_int, a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr,
                             a.qty_dec, a.attachid_vchr, a.sampleid_vchr, a.checkpartid_vchr,
                             a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                             a.attachorderbasenum_dec, b.status_int, d.sample_type_desc_vchr,
                             f.partname, b.usercode_chr, b.engname_vchr, a.usageid_chr, a.quickflag_int, 
                             b.lisapplyunitid_chr, b.applytypeid_chr, a.sbbasemny_dec, a.execdeptid_chr, 
                             a.execdeptname_vchr, (a.tableindex_int * 1000 + a.billrowno_int) as sortno,
                             b.opexecdept_chr as opexecdeptid, dept.deptname_vchr as opexecdeptname, a.desc_vchr,
                             '0' as limitdrugstate 
                        from t_opr_outpatient_orderdic a,
                             t_bse_bih_orderdic b,
                             t_aid_lis_sampletype d,
                             ar_apply_partlist f,
                             t_bse_deptdesc dept
                       where  b.deleted_int=0 and a.orderdicid_chr = b.orderdicid_chr
                         and a.sampleid_vchr = d.sample_type_id_chr(+)
                         and a.checkpartid_vchr = f.partid(+)
                         and b.opexecdept_chr = dept.deptid_chr(+)
                         and a.outpatrecipeid_chr = ?
                    order by sortno ";
            }
            else
            {
                strSQL = @"select a.orderid_int, a.outpatrecipeid_chr, a.tableindex_int,
                             a.orderque_int, a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr,
                             a.qty_dec, a.attachid_vchr, a.sampleid_vchr, a.checkpartid_vchr,
                             a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                             a.attachorderbasenum_dec, b.status_int, d.sample_type_desc_vchr,
                             f.partname, b.usercode_chr, b.engname_vchr, a.usageid_chr, a.quickflag_int, 
                             b.lisapplyunitid_chr, b.applytypeid_chr, a.sbbasemny_dec, a.execdeptid_chr, 
                             a.execdeptname_vchr, a.billrowno_int as sortno, b.opexecdept_chr as opexecdeptid, dept.deptname_vchr as opexecdeptname, a.desc_vchr,
                             '0' as limitdrugstate  
                        from t_opr_outpatient_orderdic a,
                             t_bse_bih_orderdic b,
                             t_aid_lis_sampletype d,
                             ar_apply_partlist f,
                             t_bse_deptdesc dept
                       where  b.deleted_int=0 and a.orderdicid_chr = b.orderdicid_chr
                         and a.sampleid_vchr = d.sample_type_id_chr(+)
                         and a.checkpartid_vchr = f.partid(+)
                         and b.opexecdept_chr = dept.deptid_chr(+)
                         and a.outpatrecipeid_chr = ?
                    order by sortno ";
            }
            #endregion
            // The service and its parameter are set up before the try block, so an exception while
            // creating them reaches the caller instead of being logged.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = ID;
            try
            {
                // The service is disposed only when the query returns without an exception.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// Maps t_bse_chargeitemextype rows into clsChargeItemEXType_VO objects. An empty intFlag
        /// reads every row without a filter or an order by clause; any other value keeps only that
        /// flag_int and sorts by sortcode_int. objResult is never null: a failed query or an empty
        /// result leaves an empty array.
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemEXTypeListByFlag(string intFlag, out clsChargeItemEXType_VO[] objResult)
        {
            long lngRes = 0;
            objResult = new clsChargeItemEXType_VO[0];

            #region //查找字符串准备

            string sqst = "SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,"

                        + "	   sortcode_int, govtopcharge_mny, emrcat_vchr"

                        + " FROM t_bse_chargeitemextype ";

            // The filter and ordering are appended only together, so the marker count (one or
            // none) matches the branch chosen below.
            if (intFlag != "")
                sqst += " Where flag_int=? order by SORTCODE_INT";

            #endregion

            try
            {
                DataTable dtResult = new DataTable();

                clsHRPTableService objInstHRPSvc = new clsHRPTableService();

                if (intFlag != "")
                {
                    IDataParameter[] paraIvalue = null;
                    objInstHRPSvc.CreateDatabaseParameter(1, out paraIvalue);
                    paraIvalue[0].Value = intFlag;
                    lngRes = objInstHRPSvc.lngGetDataTableWithParameters(sqst, out dtResult, paraIvalue);
                }
                else
                {
                    // The no-flag case runs the text without parameters, because it contains no ?
                    // marker.
                    lngRes = objInstHRPSvc.lngGetDataTableWithoutParameters(sqst, out dtResult);
                }
                objInstHRPSvc.Dispose();

                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    //返回费用类别列表
                    objResult = new clsChargeItemEXType_VO[dtResult.Rows.Count];
                    int i;
                    for (i = 0; i < objResult.Length; i++)
                    {
                        // An exception partway through this loop leaves the array at full length,
                        // with null entries after the last row that was copied.
                        objResult[i] = new clsChargeItemEXType_VO();

                        objResult[i].m_strTypeID = dtResult.Rows[i]["typeid_chr"].ToString().Trim();

                        objResult[i].m_strTypeName = dtResult.Rows[i]["typename_vchr"].ToString().Trim();

                        // Blank numeric cells keep the value object's defaults instead of being
                        // parsed. The upper-case column names still resolve, because DataRow
                        // lookup by name falls back to a case-insensitive match against the
                        // lower-case select list.
                        if (dtResult.Rows[i]["flag_int"].ToString().Trim() != "")
                            objResult[i].m_intFlag = int.Parse(dtResult.Rows[i]["flag_int"].ToString().Trim());

                        objResult[i].m_strUSERCODE_CHR = dtResult.Rows[i]["USERCODE_CHR"].ToString().Trim();

                        if (dtResult.Rows[i]["SORTCODE_INT"].ToString().Trim() != "")
                            objResult[i].m_intSORTCODE_INT = int.Parse(dtResult.Rows[i]["SORTCODE_INT"].ToString().Trim());

                        if (dtResult.Rows[i]["GOVTOPCHARGE_MNY"].ToString().Trim() != "")
                            objResult[i].m_decGOVTOPCHARGE_MNY = decimal.Parse(dtResult.Rows[i]["GOVTOPCHARGE_MNY"].ToString().Trim());
                    }
                }
                else
                {
                    objResult = new clsChargeItemEXType_VO[0];
                }
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询计费中心和科室的关系
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mthRelationInfo(out DataTable dt)
        {
            // Returns the t_bse_chargecatmap rows whose internalflag_int is 1, in database order.
            dt = new DataTable();
            //执行SQL字符串
            string strSQL = "select a.mapid_chr, a.groupid_chr, a.catid_chr, a.internalflag_int"
                         + "  from t_bse_chargecatmap a"
                         + "  where a.internalflag_int = 1";
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out dt);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;

        }


        /// <summary>
        /// 查询计费中心和科室的关系
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeCatExecDept(out DataTable dt)
        {
            long lngRes = 0;
            dt = new DataTable();

            //执行SQL字符串
            string strSQL = @" select a.groupid_chr, a.deptid_chr, b.code_vchr, b.deptname_vchr, b.pycode_chr, 
                                   c.medstoreid_chr,
                                   decode (nvl (c.medstoreid_chr, '*'), '*', 0, 1) as medstoreflag
                              from t_bse_chargecatexecdept a, t_bse_deptdesc b, t_bse_medstore c
                             where a.deptid_chr = b.deptid_chr and a.deptid_chr = c.deptid_chr(+) 
                          order by b.code_vchr";

            // medstoreflag is 1 when the department has a t_bse_medstore row and 0 when the outer
            // join finds none. A department with several such rows appears once per row. Results
            // are sorted by department code.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out dt);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查物资库存
        /// </summary>
        /// <param name="p_strStoreID">库房ID</param>
        /// <param name="p_strItemID">项目ID</param>
        /// <param name="p_decNeedMedAmount">数量</param>
        /// <param name="p_intUnitType">单位类型</param>
        /// <param name="p_decMidPackQty">中包装</param>
        /// <param name="p_decCurrentMedInventory"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blnCheckMedInventory(string p_strStoreID, string p_strItemID, decimal p_decNeedMedAmount, int p_intUnitType, decimal p_decMidPackQty, out decimal p_decCurrentMedInventory, string p_strHjalririaID)
        {
            bool blnRes = false;
            clsSvc_QueryStoreage clsSqStorage = new clsSvc_QueryStoreage();
            // Delegates to clsSvc_QueryStoreage with the caller's arguments unchanged; this class
            // adds no checks and no logging of its own.
            blnRes = clsSqStorage.m_blnCheckMedInventory(p_strStoreID, p_strItemID, p_decNeedMedAmount, p_intUnitType, p_decMidPackQty, out p_decCurrentMedInventory, p_strHjalririaID);
            clsSqStorage = null;
            return blnRes;
        }

        /// <summary>
        /// 取药品舍入计费项目类型(化整为零)
        /// </summary>
        /// <param name="ItemID">项目标识</param>
        /// <param name="dt">返回值</param>
        [AutoComplete]
        public long m_lngGetRoundingItem(string ItemID, out DataTable dt)
        {
            long lngRes = 0;
            dt = new DataTable();
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                // Reads one charge item and fills precent_dec 100, noqtyflag_int 0, itemnum 1 and
                // submoney 0 as literals. These are among the columns the third
                // m_mthGetDefaultItem overload takes from its insurance, medicine and default-item
                // joins.
                string strSQL = @"select a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                      a.itemcode_vchr as tempitemcode, a.insuranceid_chr, a.itemopunit_chr,
                                      a.itemprice_mny, a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int, 
                                      a.itemcode_vchr, a.itemopcalctype_chr, a.dosage_dec, a.dosageunit_chr, 
                                      100 as precent_dec, 0 as noqtyflag_int, a.opchargeflg_int, a.itemunit_chr, 1 as itemnum, 0 as submoney
                                 from t_bse_chargeitem a 
                                where a.deleted_int=0 and a.itemid_chr = ? ";
                objHRPSvc.CreateDatabaseParameter(1, out paraIvalue);
                paraIvalue[0].Value = ItemID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, paraIvalue);
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查发票是否存在
        /// </summary>
        /// <param name="strInvoiceNo">发票号</param>
        [AutoComplete]
        public bool m_mthCheckInvoice(string strInvoiceNo)
        {
            bool blnRes = false;
            long lngRes = 0;
            // The number counts as used if it appears among outpatient recipe invoices, register
            // invoices, or repeat-print records whose type_chr is '1'. union all keeps duplicates,
            // and any returned row makes the result true. The same number fills all three markers.
            string strSQL = @"select invoiceno_vchr as invono
  from t_opr_outpatientrecipeinv
 where invoiceno_vchr = ?
union all
select invno_chr as invono
  from t_opr_patientregister
 where invno_chr =  ?
union all
select repprninvono_vchr as invono
  from t_opr_invoicerepeatprint
 where type_chr = '1' and repprninvono_vchr = ? ";
            DataTable dt = new DataTable();
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                objHRPSvc.CreateDatabaseParameter(3, out paraIvalue);
                paraIvalue[0].Value = strInvoiceNo;
                paraIvalue[1].Value = strInvoiceNo;
                paraIvalue[2].Value = strInvoiceNo;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, paraIvalue);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    //存在
                    blnRes = true;
                }
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            // A failed query returns false, the same answer as a number that was not found.
            return blnRes;
        }

        /// <summary>
        /// 获取并方处方药房
        /// </summary>
        /// <param name="p_lstRecipeID"></param>
        /// <param name="p_lstMedStoreID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetUnionRecipeMedStore(ArrayList p_lstRecipeID, int p_intDoctor, out List<string> p_lstMedStoreID)
        {
            string recipeid = string.Empty;
            // One '?,' is added per recipe and the trailing comma is dropped afterwards; two
            // recipes give '?,?'.
            foreach (string id in p_lstRecipeID)
            {
                recipeid += "?,";
            }
            recipeid = recipeid.Substring(0, recipeid.Length - 1);

            long lngRes = 0;

            p_lstMedStoreID = null;
            DataTable dt = new DataTable();
            {
                string sql = string.Empty;
                // p_intDoctor 1 reads the t_tmp_* cm and pwm line tables, and 0 reads the t_opr_*
                // ones. Both select only execdeptid_chr from each line.
                if (p_intDoctor == 1)
                {
                    sql = @"select a.execdeptid_chr
                          from t_tmp_outpatientcmrecipede a
                         where a.outpatrecipeid_chr in (" + recipeid + @")
                        union all 
                        select a.execdeptid_chr
                          from t_tmp_outpatientpwmrecipede a
                         where a.outpatrecipeid_chr in (" + recipeid + ")";
                }
                else if (p_intDoctor == 0)
                {
                    sql = @"select a.execdeptid_chr
                          from t_opr_outpatientcmrecipede a
                         where a.outpatrecipeid_chr in (" + recipeid + @")
                        union all 
                        select a.execdeptid_chr
                          from t_opr_outpatientpwmrecipede a
                         where a.outpatrecipeid_chr in (" + recipeid + ")";
                }
                clsHRPTableService objHrp = new clsHRPTableService();
                {
                    try
                    {
                        IDataParameter[] paraIvalue = null;
                        // The IN list appears twice, once per union branch, so the IDs are bound
                        // twice: slots 0 to n-1, then n to 2n-1. Example: recipes R1 and R2 bind
                        // R1, R2, R1, R2.
                        objHrp.CreateDatabaseParameter(p_lstRecipeID.Count * 2, out paraIvalue);
                        for (int j = 0; j < p_lstRecipeID.Count; j++)
                        {
                            paraIvalue[j].Value = p_lstRecipeID[j];
                            paraIvalue[j + p_lstRecipeID.Count].Value = p_lstRecipeID[j];
                        }
                        lngRes = objHrp.lngGetDataTableWithParameters(sql, out dt, paraIvalue);

                        if (lngRes > 0 && dt.Rows.Count > 0)
                        {
                            // Collects the distinct execution departments in first-seen order. The
                            // list stays null when no lines are found or the query fails.
                            p_lstMedStoreID = new List<string>();
                            DataRow dttemp = null;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                dttemp = dt.Rows[i];
                                if (!p_lstMedStoreID.Contains(dttemp["execdeptid_chr"].ToString()))
                                {
                                    p_lstMedStoreID.Add(dttemp["execdeptid_chr"].ToString());
                                }
                            }
                        }
                        dt.Dispose();
                        dt = null;
                        objHrp.Dispose();
                        objHrp = null;
                    }
                    catch (Exception myException)
                    {
                        clsLogText myLog = new clsLogText();
                        myLog.LogError(myException);
                    }
                    return lngRes;
                }
            }
        }

        /// <summary>
        /// 病人身份类型
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_strPaTypeID"></param>
        /// <param name="p_strPaTypeName"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngPayTypeAndName(string p_strRecipeID, out string p_strPaTypeID, out string p_strPaTypeName)
        {
            long lngRes = -1;
            //病人身份类型
            p_strPaTypeID = string.Empty;
            p_strPaTypeName = string.Empty;
            // A null or empty recipe ID returns -1 without querying, with both outputs left empty.
            if (string.IsNullOrEmpty(p_strRecipeID))
            {
                return lngRes;
            }

            // This is an inner join, so a recipe whose pay type has no t_bse_patientpaytype row
            // yields no row and leaves both outputs empty.
            string strSQL = @"select a.paytypeid_chr,a.paytypename_vchr
  from t_opr_outpatientrecipe t,t_bse_patientpaytype a 
 where t.paytypeid_chr =a.paytypeid_chr
and t.outpatrecipeid_chr=?";
            DataTable dtbResult = new DataTable();
            try
            {
                clsHRPTableService objHrp = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHrp.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = p_strRecipeID;
                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out dtbResult, p_iparrDeleteParams);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Only the first row is read.
                    p_strPaTypeID = dtbResult.Rows[0]["paytypeid_chr"].ToString();
                    p_strPaTypeName = dtbResult.Rows[0]["paytypename_vchr"].ToString();
                }
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查病人在当天是否存在处方记录
        /// </summary>
        [AutoComplete]
        public bool m_blnValidatePatientRecipeByDoctor(string p_strHjalririaId, string p_strPatientId, string p_strDoctorId)
        {
            // True when the doctor recorded a recipe for the patient today, by database date, with
            // pstauts_int 2 and recipeflag_int 1 at this hjalriria. The result is read after the
            // try, so any failure returns false.
            bool blnRes = false;
            const string strSQL = @"select 1
                              from t_opr_outpatientrecipe t
                             where t.hjalririaid_chr = ?
                               and t.pstauts_int = 2
                               and t.recipeflag_int= 1
                               and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and t.diagdr_chr = ?
                               and t.patientid_chr = ?";
            clsHRPTableService objHRPSvc = null;
            DataTable dtbResult = null;
            long lngRes = 0;
            try
            {
                IDataParameter[] paraIvalue = null;
                objHRPSvc = new clsHRPTableService();
                DateTime m_datToday = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                objHRPSvc.CreateDatabaseParameter(5, out paraIvalue);
                // Markers in text order: hjalriria, the start and end of the database day, doctor,
                // then patient.
                paraIvalue[0].Value = p_strHjalririaId;
                paraIvalue[1].Value = m_datToday.ToString("yyyy-MM-dd 00:00:00");
                paraIvalue[2].Value = m_datToday.ToString("yyyy-MM-dd 23:59:59");
                paraIvalue[3].Value = p_strDoctorId;
                paraIvalue[4].Value = p_strPatientId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, paraIvalue);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
                myLog = null;
            }
            finally
            {
                objHRPSvc = null;
            }
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                blnRes = true;
            }
            return blnRes;
        }

        /// <summary>
        /// Loads the order entries and item lines of one recipe, given by ID, when its pstauts_int
        /// is 1 or 4. p_blnDoctorCreate is true for status 4, and that flag also selects the
        /// t_tmp_* line tables unless m_lngCheckGreenRecipe reports a green-channel recipe, which
        /// is then read from t_opr_*. p_strHjalririaId is used only for that green check.
        /// </summary>
        [AutoComplete()]
        public long m_lngFindRecipeByRecNo(string p_strHjalririaId, string p_strRecipeNo, out DataTable p_dtEntry, out DataTable p_dtOrder, out bool p_blnDoctorCreate)
        {
            long lngRes = 0;
            //处方是不是医生开的
            p_blnDoctorCreate = false;
            p_dtEntry = null;
            p_dtOrder = null;

            DataTable dtNo = new DataTable();

            #region  查询处方详细

            // The pay type join is outer and supplies coalitionrecipeflag_int and paytypename_vchr
            // when a row exists.
            string strSQL = @"select a.outpatrecipeid_chr, a.patientid_chr, a.createdate_dat, a.greenflag_int, 
                                     a.registerid_chr, a.diagdr_chr, a.diagdept_chr, a.recordemp_chr,
                                     a.recorddate_dat, a.pstauts_int, a.recipeflag_int, a.archtakeflag_int, 
                                     a.outpatrecipeno_vchr, a.paytypeid_chr, a.casehisid_chr, a.opfurtherdiag_int, 
                                     a.groupid_chr, a.type_int, a.confirm_int, a.confirmdesc_vchr,
                                     a.createtype_int, a.deptmed_int, b.coalitionrecipeflag_int,b.paytypename_vchr, a.wmisused_int
                                from t_opr_outpatientrecipe a, t_bse_patientpaytype b
                               where a.paytypeid_chr = b.paytypeid_chr(+)
                                 and (a.pstauts_int = 1 or a.pstauts_int = 4)
                                 and a.outpatrecipeid_chr = ?";
            #endregion

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = p_strRecipeNo;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtNo, p_iparrDeleteParams);
                objHRPSvc.Dispose();

                if (lngRes > 0 && dtNo.Rows.Count > 0)
                {
                    // The status is read from row 0 only and reused for every row of the loop.
                    string strTemp = dtNo.Rows[0]["pstauts_int"].ToString();
                    bool blnFlag = false;
                    for (int j = 0; j < dtNo.Rows.Count; j++)
                    {
                        //判断处方是否由医生开立
                        p_blnDoctorCreate = strTemp == "4" ? true : false;
                        blnFlag = p_blnDoctorCreate;

                        //绿色通道处方按正式处方表查询
                        bool blnRes = false;
                        // Example: a status 4 green recipe gets its orders sorted by billrowno_int
                        // and its lines from t_opr_*. A status 4 recipe that is not green gets the
                        // tableindex-based sort and t_tmp_* lines. A status 1 recipe gets the
                        // billrowno_int sort and t_opr_* lines.
                        if (blnFlag)
                        {
                            blnRes = false;
                            m_lngCheckGreenRecipe(p_strHjalririaId, dtNo.Rows[j]["OUTPATRECIPEID_CHR"].ToString().Trim(), ref blnRes);
                            if (blnRes)
                            {
                                blnFlag = false;
                            }
                        }
                        DataTable dtOrder;
                        m_mthFindRecipeDetailOrder(dtNo.Rows[j]["OUTPATRECIPEID_CHR"].ToString().Trim(), blnFlag, out dtOrder);

                        if (p_dtOrder == null)
                        {
                            // The first loaded table supplies each output schema. Rows are then
                            // copied positionally through ItemArray, so every loaded table must
                            // keep the first one's column order.
                            p_dtOrder = dtOrder.Clone();
                        }

                        for (int i = 0; i < dtOrder.Rows.Count; i++)
                        {
                            p_dtOrder.Rows.Add(dtOrder.Rows[i].ItemArray);
                        }
                        p_dtOrder.AcceptChanges();

                        DataTable dtItem;
                        // The return codes of both loaders are ignored, so lngRes stays the header
                        // query's code.
                        m_mthFindRecipeByID(dtNo.Rows[j]["OUTPATRECIPEID_CHR"].ToString().Trim(), out dtItem, null, blnFlag);
                        if (p_dtEntry == null)
                        {
                            p_dtEntry = dtItem.Clone();
                        }
                        for (int i = 0; i < dtItem.Rows.Count; i++)
                        {
                            p_dtEntry.Rows.Add(dtItem.Rows[i].ItemArray);
                        }
                        p_dtEntry.AcceptChanges();
                    }
                }
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// p_blnStatus is set when the recipe has greenflag_int 1 and status 4, and also appears in
        /// a charge entry whose green-channel charge at this hjalriria has type_int 2 or 4. It is
        /// reset to false first, so a failed query reads as not green.
        /// </summary>
        [AutoComplete()]
        public long m_lngCheckGreenRecipe(string p_strHjalririaId, string p_strRecipeID, ref bool p_blnStatus)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            p_blnStatus = false;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                DataTable dtbRes = null;
                // Two markers: the hjalriria applied to t_opr_charge_green, then the recipe ID
                // applied to the charge entries. The recipe table itself is not filtered by
                // hjalriria.
                strSQL = @"select 1
                              from t_opr_outpatientrecipe t
                             where t.greenflag_int = 1
                               and t.pstauts_int = 4
                               and t.outpatrecipeid_chr in
                                   (select b.recipeid_chr
                                      from t_opr_charge_green a, t_opr_chargeitementry b
                                     where a.chargeno_chr = b.chargeno_chr
                                       and (a.type_int = 2 or a.type_int = 4)
                                       and a.hjalririaid_chr  = ?
                                       and b.recipeid_chr = ?)";
                objHRPSvc.CreateDatabaseParameter(2, out paraIvalue);
                paraIvalue[0].Value = p_strHjalririaId;
                paraIvalue[1].Value = p_strRecipeID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbRes, paraIvalue);

                if (lngRes > 0 && dtbRes.Rows.Count > 0)
                {
                    p_blnStatus = true;
                }
                // The service is disposed only on the success path.
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过ID查找处方表细信息。
        /// </summary>
        /// <param name="p_strHjalririaId">医院编码</param>
        /// <param name="RecID">处方的ID</param>
        /// <param name="ID">开医嘱时对应的ID</param>
        /// <param name="dt">返回查找处方的DataTable</param>
        /// <param name="flag">如果是T_OPR则为T,否则是F</param>
        /// <returns></returns>
        public long m_mthFindRecipeDetail3ByOrder(string p_strHjalririaId, string RecID, string ID, out DataTable dt, bool flag)
        {
            dt = new DataTable();
            long lngRes = 0;

            // Table choice: flag true always reads T_OPR_OUTPATIENTCHKRECIPEDE. With flag false
            // the T_TMP table is read unless m_lngCheckGreenRecipe finds a green-channel recipe,
            // which also reads T_OPR.
            string strORecUpdate = "T_TMP_OUTPATIENTCHKRECIPEDE";
            bool blnFlag;
            if (flag)
            {
                strORecUpdate = "T_OPR_OUTPATIENTCHKRECIPEDE";
            }
            else
            {
                blnFlag = false;
                m_lngCheckGreenRecipe(p_strHjalririaId, RecID, ref blnFlag);
                if (blnFlag)
                {
                    strORecUpdate = "T_OPR_OUTPATIENTCHKRECIPEDE";
                }
            }

            // Lines are tied to their order entry through ('[PK]' || orderid_vchr) =
            // attachorderid_vchr on entries with tableindex_int 3; a line with orderid_vchr '17'
            // matches an entry whose attachorderid_vchr is '[PK]17'. Subquery tb supplies
            // plusflag_int from the order's charge mapping, and its outer join leaves that column
            // null for unmapped items.
            string strSQL = @"select a.itemid_chr, a.itemunit_vchr unit, a.qty_dec quantity, a.deptmed_int, a.outpatrecipeid_chr, 
       a.price_mny price, a.tolprice_mny summoney,b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int, 
       a.itemname_vchr itemname, a.itemspec_vchr dec,b.itemopinvtype_chr,b.itemcode_vchr, b.itemspec_vchr, 
       b.itemopinvtype_chr invtype, b.itemcatid_chr catid,a.discount_dec,a.attachid_vchr, a.attachitembasenum_dec, a.usageitembasenum_dec,
       b.selfdefine_int selfdefine, 1 times,a.sampleid_vchr, g.sample_type_desc_vchr, a.usageparentid_vchr, a.attachparentid_vchr, a.quickflag_int, a.rowno_chr, a.orderid_vchr, a.orderbasenum_dec,
       b.itemspec_vchr spec, b.itemprice_mny, b.itemunit_chr, a.qty_dec as totalqty_dec, a.discount_dec as precent_dec, b.itemopcalctype_chr, b.insuranceid_chr, a.execdeptid_chr, a.execdeptname_vchr,
       tb.plusflag_int, b.opchargeflg_int, b.itemipunit_chr, b.itemopunit_chr, b.packqty_dec,b.ybself_scale         
  from " + strORecUpdate + @" a, t_bse_chargeitem b, t_aid_lis_sampletype g, t_opr_outpatient_orderdic ord,
        (select tb2.itemid_chr, tb2.plusflag_int
          from t_opr_outpatient_orderdic tb1, t_aid_bih_orderdic_charge tb2
         where tb2.deleted_int=0 and  tb1.orderdicid_chr = tb2.orderdicid_chr
           and tb1.tableindex_int = 3
           and tb1.outpatrecipeid_chr = ?
           and tb1.attachorderid_vchr = ?) tb  
 where b.deleted_int=0 and a.itemid_chr = b.itemid_chr and a.sampleid_vchr = g.sample_type_id_chr(+) and a.outpatrecipeid_chr = ord.outpatrecipeid_chr 
   and a.itemid_chr = tb.itemid_chr(+) and ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr and ord.tableindex_int = 3 and ord.outpatrecipeid_chr = ? and ord.attachorderid_vchr = ? order by a.rowno_chr";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            // Four markers: RecID and ID for subquery tb, then RecID and ID again for the outer
            // filter on ord.
            objHRPSvc.CreateDatabaseParameter(4, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = RecID;
            p_iparrDeleteParams[1].Value = ID;
            p_iparrDeleteParams[2].Value = RecID;
            p_iparrDeleteParams[3].Value = ID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过ID查找处方表细信息。
        /// </summary>
        /// <param name="p_strHjalririaId">医院编码</param>
        /// <param name="RecID">处方的ID</param>
        /// <param name="ID">开医嘱时对应的ID</param>
        /// <param name="dt">返回查找处方的DataTable</param>
        /// <param name="flag">如果是T_OPR则为T,否则是F</param>
        [AutoComplete]
        public long m_mthFindRecipeDetail4ByOrder(string p_strHjalririaId, string RecID, string ID, out DataTable dt, bool flag)
        {
            dt = new DataTable();
            long lngRes = 0;

            // The same table choice as m_mthFindRecipeDetail3ByOrder, applied to the TESTRECIPEDE
            // tables.
            string strORecUpdate = "T_TMP_OUTPATIENTTESTRECIPEDE";
            bool blnFlag;
            if (flag)
            {
                strORecUpdate = "T_OPR_OUTPATIENTTESTRECIPEDE";
            }
            else
            {
                blnFlag = false;
                m_lngCheckGreenRecipe(p_strHjalririaId, RecID, ref blnFlag);
                if (blnFlag)
                {
                    strORecUpdate = "T_OPR_OUTPATIENTTESTRECIPEDE";
                }
            }

            // Same join pattern as the chk variant, but on entries with tableindex_int 4. In place
            // of the sample type it outer-joins ar_apply_partlist by checkpartid_vchr to return
            // partname, and it also returns usageid_chr.
            string strSQL = @"select a.itemid_chr, a.itemunit_vchr unit, a.qty_dec quantity, a.deptmed_int,
       a.price_mny price, a.tolprice_mny summoney,b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int, a.usageid_chr, 
       a.itemname_vchr itemname, a.itemspec_vchr dec,b.itemopinvtype_chr,b.itemcode_vchr, b.itemspec_vchr, a.outpatrecipeid_chr, 
       b.itemopinvtype_chr invtype, b.itemcatid_chr catid,a.discount_dec,a.attachid_vchr, a.attachitembasenum_dec, a.usageitembasenum_dec,
       b.selfdefine_int selfdefine, 1 times,a.checkpartid_vchr,d.partname, a.usageparentid_vchr, a.attachparentid_vchr, a.rowno_chr, a.orderid_vchr, a.orderbasenum_dec,
       b.itemspec_vchr spec, b.itemprice_mny, b.itemunit_chr, a.qty_dec as totalqty_dec, a.discount_dec as precent_dec, b.itemopcalctype_chr, b.insuranceid_chr, a.execdeptid_chr, a.execdeptname_vchr,
       tb.plusflag_int, b.opchargeflg_int, b.itemipunit_chr, b.itemopunit_chr, b.packqty_dec,b.ybself_scale               
  from " + strORecUpdate + @" a, t_bse_chargeitem b,ar_apply_partlist d, t_opr_outpatient_orderdic ord,
       (select tb2.itemid_chr, tb2.plusflag_int
          from t_opr_outpatient_orderdic tb1, t_aid_bih_orderdic_charge tb2
         where tb2.deleted_int=0 and  tb1.orderdicid_chr = tb2.orderdicid_chr
           and tb1.tableindex_int = 4
           and tb1.outpatrecipeid_chr = ?
           and tb1.attachorderid_vchr = ?) tb    
where b.deleted_int=0 and  a.itemid_chr = b.itemid_chr and a.checkpartid_vchr = d.partid(+) 
  and a.itemid_chr = tb.itemid_chr(+) and ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr and a.outpatrecipeid_chr = ord.outpatrecipeid_chr and ord.tableindex_int = 4 and ord.outpatrecipeid_chr = ? and ord.attachorderid_vchr = ? order by a.rowno_chr";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            objHRPSvc.CreateDatabaseParameter(4, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = RecID;
            p_iparrDeleteParams[1].Value = ID;
            p_iparrDeleteParams[2].Value = RecID;
            p_iparrDeleteParams[3].Value = ID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过ID查找处方表细信息。
        /// </summary>
        /// <param name="p_strHjalririaId">医院编码</param>
        /// <param name="RecID">处方的ID</param>
        /// <param name="ID">开医嘱时对应的ID</param>
        /// <param name="dt">返回查找处方的DataTable</param>
        /// <param name="flag">如果是T_OPR则为T,否则是F</param>
        [AutoComplete]
        public long m_mthFindRecipeDetail5ByOrder(string p_strHjalririaId, string RecID, string ID, out DataTable dt, bool flag)
        {
            dt = new DataTable();
            long lngRes = 0;

            // The same table choice, applied to the OPSRECIPEDE tables.
            string strORecUpdate = "T_TMP_OUTPATIENTOPSRECIPEDE";
            bool blnFlag;
            if (flag)
            {
                strORecUpdate = "T_OPR_OUTPATIENTOPSRECIPEDE";
            }
            else
            {
                blnFlag = false;
                m_lngCheckGreenRecipe(p_strHjalririaId, RecID, ref blnFlag);
                if (blnFlag)
                {
                    strORecUpdate = "T_OPR_OUTPATIENTOPSRECIPEDE";
                }
            }

            // Same join pattern on entries with tableindex_int 5, with neither a sample type join
            // nor a part join.
            string strSQL = @"select a.itemid_chr, a.itemunit_vchr unit, a.qty_dec quantity, a.deptmed_int,
       a.price_mny price, a.tolprice_mny summoney,b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int, a.usageid_chr, 
       a.itemname_vchr itemname, a.itemspec_vchr dec,b.itemopinvtype_chr,b.itemcode_vchr, a.outpatrecipeid_chr, 
       b.itemopinvtype_chr invtype, b.itemcatid_chr catid,a.discount_dec,a.attachid_vchr, b.itemspec_vchr, 
       b.selfdefine_int selfdefine, 1 times, a.usageparentid_vchr, a.attachparentid_vchr, a.attachitembasenum_dec, a.usageitembasenum_dec, a.rowno_chr, a.orderid_vchr, a.orderbasenum_dec,
       b.itemspec_vchr spec, b.itemprice_mny, b.itemunit_chr, a.qty_dec as totalqty_dec, a.discount_dec as precent_dec, b.itemopcalctype_chr, b.insuranceid_chr, a.execdeptid_chr, a.execdeptname_vchr,
       tb.plusflag_int, b.opchargeflg_int, b.itemipunit_chr, b.itemopunit_chr, b.packqty_dec,b.ybself_scale            
  from " + strORecUpdate + @" a, t_bse_chargeitem b, t_opr_outpatient_orderdic ord,
       (select tb2.itemid_chr, tb2.plusflag_int
          from t_opr_outpatient_orderdic tb1, t_aid_bih_orderdic_charge tb2
         where  tb2.deleted_int=0 and  tb1.orderdicid_chr = tb2.orderdicid_chr
           and tb1.tableindex_int = 5
           and tb1.outpatrecipeid_chr = ?
           and tb1.attachorderid_vchr = ?) tb       
 where b.deleted_int=0 and  a.itemid_chr = b.itemid_chr and a.outpatrecipeid_chr = ord.outpatrecipeid_chr 
   and a.itemid_chr = tb.itemid_chr(+) and ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr and ord.tableindex_int = 5 and ord.outpatrecipeid_chr = ? and ord.attachorderid_vchr = ? order by a.rowno_chr";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            // The parameter order is the same as in the other two variants: RecID and ID for tb,
            // then RecID and ID for ord.
            objHRPSvc.CreateDatabaseParameter(4, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = RecID;
            p_iparrDeleteParams[1].Value = ID;
            p_iparrDeleteParams[2].Value = RecID;
            p_iparrDeleteParams[3].Value = ID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 药品特殊属性查询(麻醉、毒性、精神类)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedProperty(List<string> p_lstItemID, ref Hashtable p_hasMedProperty)
        {
            long lngRes = 0;
            string strSQL = string.Empty;
            // One '?,' is built per item ID and the last comma is trimmed, so three IDs give
            // '?,?,?'. That text is then placed inside the IN clause.
            foreach (string id in p_lstItemID)
            {
                strSQL += "?,";
            }
            strSQL = strSQL.Substring(0, strSQL.Length - 1);
            strSQL = @"select b.itemid_chr, a.isanaesthesia_chr, a.ispoison_chr, a.ischlorpromazine_chr, a.ischlorpromazine2_chr, a.medicinetypeid_chr 
                             from t_bse_medicine a,
                                  t_bse_chargeitem b
                            where  a.deleted_int=0 and  b.deleted_int=0 and a.medicineid_chr = b.itemsrcid_vchr
                              and b.itemid_chr in (" + strSQL +
                              ")";
            // A new Hashtable replaces whatever the caller passed in, so entries already in it are
            // not kept.
            p_hasMedProperty = new Hashtable();
            {
                {
                    {
                        {
                            {
                                {
                                    {
                                        try
                                        {
                                            DataTable dt = new DataTable();

                                            clsHRPTableService objHrp = new clsHRPTableService();
                                            IDataParameter[] paraIvalue = null;
                                            objHrp.CreateDatabaseParameter(p_lstItemID.Count, out paraIvalue);
                                            for (int j = 0; j < p_lstItemID.Count; j++)
                                            {
                                                // Item IDs bind in list order, matching the order of
                                                // the placeholders.
                                                paraIvalue[j].Value = p_lstItemID[j];
                                            }
                                            lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out dt, paraIvalue);
                                            if (lngRes > 0 && dt.Rows.Count > 0)
                                            {
                                                string strIsTrue = string.Empty;//是：T
                                                DataRow dttemp = null;
                                                for (int i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    dttemp = dt.Rows[i];
                                                    // Flags are tested in a fixed priority and compared
                                                    // after ToUpper, so 't' counts as 'T'. Example: a
                                                    // drug with both isanaesthesia_chr and ispoison_chr
                                                    // set to 'T' gets '1'; one with only
                                                    // ischlorpromazine2_chr set gets '4'.
                                                    if (dttemp["isanaesthesia_chr"].ToString().ToUpper() == "T")
                                                    {
                                                        strIsTrue = "1";
                                                    }
                                                    else if (dttemp["ispoison_chr"].ToString().ToUpper() == "T")
                                                    {
                                                        strIsTrue = "2";

                                                    }
                                                    else if (dttemp["ischlorpromazine_chr"].ToString().ToUpper() == "T")
                                                    {
                                                        strIsTrue = "3";

                                                    }
                                                    else if (dttemp["ischlorpromazine2_chr"].ToString().ToUpper() == "T")
                                                    {
                                                        strIsTrue = "4";

                                                    }
                                                    else
                                                    {
                                                        strIsTrue = string.Empty;

                                                    }
                                                    // Drugs with no flag set are left out of the table,
                                                    // so a missing key means the item has none of these
                                                    // properties.
                                                    if (strIsTrue == string.Empty)
                                                    {
                                                        continue;
                                                    }
                                                    // If an item ID appears in several rows, the code
                                                    // from its first row is kept.
                                                    if (!p_hasMedProperty.ContainsKey(dttemp["itemid_chr"].ToString()))
                                                    {
                                                        p_hasMedProperty.Add(dttemp["itemid_chr"].ToString(), strIsTrue);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception myException)
                                        {
                                            string strErr = myException.Message;
                                            clsLogText myLog = new clsLogText();
                                            myLog.LogError(myException);
                                        }
                                        return lngRes;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获得药品特殊属性
        /// </summary>
        /// <param name="strChrgItem"></param>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetOutSendMedStoretype(string strChrgItem)
        {
            long lngRes = 0;
            string strMedType = "";

            DataTable dt = new DataTable();
            string strSQL = @"select a.medicnetype_int 
                             from t_bse_medicine a,
                                  t_bse_chargeitem b
                            where  a.deleted_int=0 and  b.deleted_int=0 and a.medicineid_chr = b.itemsrcid_vchr
                              and b.itemid_chr = ?";

            try
            {
                clsHRPTableService objHrp = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHrp.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = strChrgItem;
                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);

            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }

            // A value is returned only when exactly one medicine row matches. Zero rows, several
            // rows or an error give ''. A null medicnetype_int also gives '', since DBNull
            // converts to an empty string.
            if (lngRes > 0 && dt.Rows.Count == 1)
            {
                strMedType = dt.Rows[0][0].ToString().Trim();
                if (strMedType == null)
                {
                    strMedType = "";
                }

            }
            return strMedType;
        }
        /// <summary>
        /// 自动发药，实发药窗口查询
        /// </summary>
        /// <param name="pid">病人ID</param>
        /// <param name="medid">药房ID</param>
        /// <param name="dtRecord">返回发药信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetsendmedinfoBypid(string pid, string medid, out DataTable dtRecord)
        {

            dtRecord = new DataTable();
            long ReturnValue = 0;
            // Dispensing records of this patient at this store for the given day, excluding
            // pstatus_int -1, where both the treat window (windowtype_int 1) and the send window
            // (windowtype_int 0) are working. The join to t_opr_recipesendentry keeps only records
            // that have entries and repeats a record once per entry row.
            string strSQL = @"select  a.windowid_chr, c.windowflag_int as treatwindowflag_int,
                                   c.workstatus_int as treatwindowworkstatus_int,
                                   c.windowname_vchr as treatwindowname, a.pstatus_int, a.senddate_dat,
                                   a.sendemp_chr, a.treatdate_dat, a.treatemp_chr, a.autoprint_int,
                                   a.medstoreid_chr, a.sendwindowid_chr,
                                   e.windowflag_int as sendwindowflag_int,
                                   e.workstatus_int as sendwindowworkstatus_int,
                                   e.windowname_vchr as sendwindowname, 0 as order_int
                              from t_opr_recipesend a, t_bse_medstorewin c, t_bse_medstorewin e,
                                   t_opr_recipesendentry f
                             where a.sid_int = f.sid_int
                               and a.pstatus_int <> -1
                               and c.windowtype_int = 1
                               and c.workstatus_int = 1
                               and e.workstatus_int = 1
                               and e.windowtype_int = 0
                               and a.medstoreid_chr = c.medstoreid_chr
                               and a.windowid_chr = c.windowid_chr
                               and a.sendwindowid_chr = e.windowid_chr
                               and a.createdate_chr = ?
                               and a.patientid_chr = ?
                               and a.medstoreid_chr = ?";  //取当前药房的病人信息
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                objHRPSvc.CreateDatabaseParameter(3, out paraIvalue);
                // The day comes from DateTime.Now on the machine running this component, formatted
                // yyyy-MM-dd to match createdate_chr; most other methods here ask the database for
                // the time instead.
                paraIvalue[0].Value = DateTime.Now.ToString("yyyy-MM-dd");
                paraIvalue[1].Value = pid;
                paraIvalue[2].Value = medid;
                ReturnValue = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtRecord, paraIvalue);      
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return ReturnValue;
        }

        /// <summary>
        /// 获取最佳发药窗口
        /// </summary>
        /// <param name="deptid">科室ID</param>
        /// <param name="medid">药房ID</param>
        /// <param name="winid">返回窗口ID</param>
        /// <param name="waitno">返回排队号</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetespecialwin(string deptid, string medid, out string winid, out int waitno)
        {
            // Defaults when no window qualifies: an empty winid and waitno 1.
            winid = "";
            waitno = 1;
            DataTable dt = new DataTable();
            long lngRes = 0;
            // Today's queue rows are picked by recipe ID prefix: the date in yyyyMMdd form
            // followed by % fills the like markers.
            string date = System.DateTime.Now.ToString("yyyyMMdd");
            // Candidates are working windows with winproperty_int 1 and windowtype_int 1 that are
            // mapped to this department in this store. For each one, t3 gives today's highest
            // order_int and its count of queue rows; nvl turns a missing queue into 0. Rows are
            // sorted by that count, fewest first.
            string strSQL = @"select t1.windowid_chr, nvl(t3.ordermax,0) as ordermax, nvl(t3.ordercount,0) as ordercount
                             from t_bse_medstorewin t1,                                  
                                   (select windowid_chr
                                      from t_bse_medstorewindeptdef 
                                     where deptid_chr = ? and medstoreid_chr = ?) t2,                              
                                   (select a.medstoreid_chr, a.windowid_chr, b.ordercount, a.ordermax      
                                      from (select medstoreid_chr, windowid_chr, max(order_int) as ordermax
                                              from t_opr_medstorewinque
                                             where windowtype_int = 1
                                               and medstoreid_chr = ?
                                               and outpatrecipeid_chr like ? 
                                            group by medstoreid_chr, windowid_chr) a,
                                           (select medstoreid_chr, windowid_chr, count(order_int) as ordercount
                                              from t_opr_medstorewinque
                                             where windowtype_int = 1
                                               and medstoreid_chr = ? 
                                               and outpatrecipeid_chr like ? 
                                            group by medstoreid_chr, windowid_chr) b
                                     where a.medstoreid_chr = b.medstoreid_chr
                                       and a.windowid_chr = b.windowid_chr) t3
                              where t1.winproperty_int = 1
                                and t1.windowtype_int = 1
                                and t1.workstatus_int = 1
                                and t1.windowid_chr = t2.windowid_chr
                                and t1.windowid_chr = t3.windowid_chr(+)
                                and t1.medstoreid_chr = t3.medstoreid_chr(+)
                            order by ordercount";
            try
            {
               
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                // Six markers in text order: department and store for t2, store and date prefix
                // for subquery a, then store and date prefix for subquery b.
                objHRPSvc.CreateDatabaseParameter(6, out paraIvalue);
                paraIvalue[0].Value = deptid;
                paraIvalue[1].Value = medid;
                paraIvalue[2].Value = medid;
                paraIvalue[3].Value = date + "%";
                paraIvalue[4].Value = medid;
                paraIvalue[5].Value = date + "%";
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, paraIvalue);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    winid = dt.Rows[0]["windowid_chr"].ToString();
                    // The next number continues the chosen window's highest order. Example:
                    // ordermax 7 gives waitno 8, and an empty queue gives 1.
                    waitno = Convert.ToInt32(dt.Rows[0]["ordermax"]) + 1;

                }
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;

        }

        /// <summary>
        /// 获取最佳发药窗口(出药面页单机时调用)
        /// </summary>
        /// <param name="storageID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long lngGetWindowIDByStorage(string storageID, out clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation, int p_intSeting)
        {
            m_objWindowsVo = null;
            long lngRes = 0;
            #region 1
            string SQL = "";

            // CheckScope true considers every working treat window (windowtype_int 1) of the
            // store; false also requires winproperty_int 0. Both variants count each window's send
            // records for today as numcount, using decode so that a window with none gets 0, and
            // take the latest treatdate_dat as lastdate.
            if (CheckScope)
            {
                #region 需要进行范围检查的处理
                SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                #endregion
            }
            else
            {
                #region //不需要进行范围检查的处理
                SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                #endregion
            }
            #endregion
            try
            {
                //通过配置判断 获取发药单状态集
                if (p_intSeting == 1)
                {
                    // {0} in subquery c decides which records are counted: p_intSeting 1 counts
                    // pstatus_int 1, 2 and 3, while any other value counts only 1.
                    SQL = string.Format(SQL, " and b.pstatus_int in (1,2,3) ");

                }
                else
                {
                    SQL = string.Format(SQL, " and b.pstatus_int = 1 ");
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The date comes from the database clock, formatted yyyy-MM-dd to compare with
                // createdate_chr.
                DateTime dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                string strToday = dtmNow.ToString("yyyy-MM-dd");

                DataTable dtbResult = new DataTable();
                IDataParameter[] paraIvalue = null;
                // Five markers: date and store for c, date and store for d, then store for the
                // window table.
                objHRPSvc.CreateDatabaseParameter(5, out paraIvalue);
                paraIvalue[0].Value = strToday;
                paraIvalue[1].Value = storageID;
                paraIvalue[2].Value = strToday;
                paraIvalue[3].Value = storageID;
                paraIvalue[4].Value = storageID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SQL, out dtbResult, paraIvalue);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    DataView dvTemp = dtbResult.DefaultView;
                    if (m_blnWindowType)
                    {
                        // m_blnWindowType true tries windows with the highest windowflag_int
                        // first; otherwise the lowest comes first. Ties go to the window with
                        // fewer records today, then to the earlier lastdate. Example: with equal
                        // flags and counts of 3 and 1, the window with 1 is tried first.
                        dvTemp.Sort = " windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dvTemp.Sort = "windowflag_int ,numcount,lastdate";
                    }
                    dtbResult = dvTemp.ToTable();
                    int rowcount = dtbResult.Rows.Count;
                    //取窗口列表
                    DataRow dr = null;
                    for (int i = 0; i < rowcount; i++)
                    {
                        dr = dtbResult.Rows[i];

                        m_objWindowsVo = new clsMedStoreWindowsVo();
                        m_objWindowsVo.m_strWindowID = dr["WINDOWID_CHR"].ToString();
                        m_objWindowsVo.m_strWindowName = dr["windowname_vchr"].ToString();
                        // The order number is the count plus one, so a window with 3 records today
                        // gives number 4.
                        m_objWindowsVo.m_intWindowOrderNo = int.Parse(dr["numcount"].ToString()) + 1;
                        // Each candidate gets a send window either through the treat-to-send
                        // relation or as the least busy send window; the latter does not depend on
                        // which treat window is being tried. Both helpers set m_objWindowsVo to
                        // null when they find nothing, so the loop moves on, stops at the first
                        // candidate with a send window, and ends with null if none has one.
                        if (m_blnWindowRelation)
                        {
                            lngGetSendWindowInfoByWindowid(storageID, m_objWindowsVo.m_strWindowID, ref m_objWindowsVo);
                        }
                        else
                        {
                            lngGetSendWindowInfo(storageID, ref m_objWindowsVo, m_blnWindowType);
                        }
                        if (m_objWindowsVo != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // No treat window row means no result object at all; the method still returns
                    // the query code.
                    m_objWindowsVo = null;
                }

            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取最佳发药窗口(出药面页单机时调用)
        /// </summary>
        /// <param name="storageID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long lngGetWindowIDByStorage_Special(string storageID, out clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation, int p_intSeting, int p_intRecipeType, bool p_blnSpecial)
        {
            m_objWindowsVo = null;
            long lngRes = 0;
            #region 1
            string SQL = "";

            // With CheckScope, the default text keeps only windows not bound to any recipe type in
            // t_bse_medstorewinrecipetypedef. m_blnWindowType replaces it with a text that has no
            // recipe-type filter; otherwise p_blnSpecial restricts the candidates to windows bound
            // to p_intRecipeType.
            if (CheckScope)
            {
                #region 需要进行范围检查的处理
                SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and not exists (select 1
                                      from t_bse_medstorewinrecipetypedef t
                                     where t.medstoreid_chr = ?
                                       and t.windowid_chr = a.windowid_chr)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                if (m_blnWindowType)
                {
                    SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                }
                else if (p_blnSpecial)
                {
                    SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d,
                                   (select distinct t.medstoreid_chr, t.windowid_chr
                                      from t_bse_medstorewinrecipetypedef t
                                     where t.medstoreid_chr = ?
                                       and t.recipetype_int = ? ) e
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.windowid_chr = e.windowid_chr
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                }
                #endregion
            }
            else
            {
                #region //不需要进行范围检查的处理
                // Without CheckScope the same three variants apply, each one also requiring
                // winproperty_int 0.
                SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and not exists (select 1
                                      from t_bse_medstorewinrecipetypedef t
                                     where t.medstoreid_chr = ?
                                       and t.windowid_chr = a.windowid_chr)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                if (m_blnWindowType)
                {
                    SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                }
                else if (p_blnSpecial)
                {
                    SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        {0}) c,
                                   (select max(b.treatdate_dat) as lastdate, b.windowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ? 
                                      group by b.windowid_chr) d,
                                   (select distinct t.medstoreid_chr, t.windowid_chr
                                      from t_bse_medstorewinrecipetypedef t
                                     where t.medstoreid_chr = ?
                                       and t.recipetype_int = ? ) e
                             where a.windowid_chr = c.windowid_chr(+)
                               and a.windowid_chr = d.windowid_chr(+)
                               and a.windowid_chr = e.windowid_chr
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 1
                               and a.winproperty_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
                }
                #endregion
            }
            #endregion
            try
            {
                //通过配置判断 获取发药单状态集
                if (p_intSeting == 1)
                {
                    // The send-status filter goes into {0} of whichever variant was chosen; every
                    // variant has that slot in subquery c.
                    SQL = string.Format(SQL, " and b.pstatus_int in (1,2,3) ");

                }
                else
                {
                    SQL = string.Format(SQL, " and b.pstatus_int = 1 ");
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DateTime dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                string strToday = dtmNow.ToString("yyyy-MM-dd");

                DataTable dtbResult = new DataTable();
                IDataParameter[] paraIvalue = null;
                // The parameter count must match the SQL picked above. With the recipe-type join
                // it is 7: date, store, date, store, store, recipe type, store. Without a
                // recipe-type filter it is 5, and with the not-exists filter 6. As in the SQL
                // choice, m_blnWindowType takes precedence over p_blnSpecial.
                if (p_blnSpecial && !m_blnWindowType)
                {
                    objHRPSvc.CreateDatabaseParameter(7, out paraIvalue);
                    paraIvalue[0].Value = strToday;
                    paraIvalue[1].Value = storageID;
                    paraIvalue[2].Value = strToday;
                    paraIvalue[3].Value = storageID;
                    paraIvalue[4].Value = storageID;
                    paraIvalue[5].Value = p_intRecipeType;
                    paraIvalue[6].Value = storageID;
                }
                else if (m_blnWindowType)
                {
                    objHRPSvc.CreateDatabaseParameter(5, out paraIvalue);
                    paraIvalue[0].Value = strToday;
                    paraIvalue[1].Value = storageID;
                    paraIvalue[2].Value = strToday;
                    paraIvalue[3].Value = storageID;
                    paraIvalue[4].Value = storageID;
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(6, out paraIvalue);
                    paraIvalue[0].Value = strToday;
                    paraIvalue[1].Value = storageID;
                    paraIvalue[2].Value = strToday;
                    paraIvalue[3].Value = storageID;
                    paraIvalue[4].Value = storageID;
                    paraIvalue[5].Value = storageID;
                }

                lngRes = objHRPSvc.lngGetDataTableWithParameters(SQL, out dtbResult, paraIvalue);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Ranking and the send-window lookup work as in lngGetWindowIDByStorage: flag
                    // order set by m_blnWindowType, then fewest records, then earliest lastdate.
                    // The first candidate with a send window wins, and the result is null if none
                    // has one.
                    DataView dvTemp = dtbResult.DefaultView;
                    if (m_blnWindowType)
                    {
                        dvTemp.Sort = " windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dvTemp.Sort = "windowflag_int ,numcount,lastdate";
                    }
                    dtbResult = dvTemp.ToTable();
                    int rowcount = dtbResult.Rows.Count;
                    //取窗口列表
                    DataRow dr = null;
                    for (int i = 0; i < rowcount; i++)
                    {
                        dr = dtbResult.Rows[i];

                        m_objWindowsVo = new clsMedStoreWindowsVo();
                        m_objWindowsVo.m_strWindowID = dr["WINDOWID_CHR"].ToString();
                        m_objWindowsVo.m_strWindowName = dr["windowname_vchr"].ToString();
                        m_objWindowsVo.m_intWindowOrderNo = int.Parse(dr["numcount"].ToString()) + 1;
                        if (m_blnWindowRelation)
                        {
                            lngGetSendWindowInfoByWindowid(storageID, m_objWindowsVo.m_strWindowID, ref m_objWindowsVo);
                        }
                        else
                        {
                            lngGetSendWindowInfo(storageID, ref m_objWindowsVo, m_blnWindowType);
                        }
                        if (m_objWindowsVo != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    m_objWindowsVo = null;
                }

            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取对应关系窗口
        /// </summary>
        /// <param name="m_strMedStoreid"></param>
        /// <param name="m_strWindowid"></param>
        /// <param name="m_objWindowsVo"></param>
        [AutoComplete()]
        public long lngGetSendWindowInfoByWindowid(string m_strMedStoreid, string m_strWindowid, ref clsMedStoreWindowsVo m_objWindowsVo)
        {
            long lngRes = 0;
            string SQL = "";
            #region 1
            // Subquery d counts, for each working send window (windowtype_int 0) of the store,
            // today's records in pstatus_int 2 sent to it. t_opr_medstorewinrlt then keeps only
            // the send windows related to the given treat window, ordered by that count, fewest
            // first.
            SQL = @"select windowid_chr,
           windowname_vchr,
           medstoreid_chr,
           windowflag_int,
           numcount
      from (select a.windowid_chr,
                   a.windowname_vchr,
                   a.medstoreid_chr,
                   a.windowflag_int,
                   sum(decode(c.sid_int, null, 0, 1)) as numcount
              from t_bse_medstorewin a,
                   (select b.sid_int, b.sendwindowid_chr
                      from t_opr_recipesend b
                     where b.createdate_chr = ?
                       and b.medstoreid_chr = ?
                       and b.pstatus_int = 2) c
             where a.windowid_chr = c.sendwindowid_chr(+)
               and a.medstoreid_chr = ?
               and a.windowtype_int = 0
               and a.workstatus_int = 1
             group by a.windowid_chr,
                      a.windowname_vchr,
                      a.medstoreid_chr,
                      a.windowflag_int
             order by numcount) d,
           t_opr_medstorewinrlt e
     where e.treatwinid_chr =?
       and e.givewinid_chr = d.windowid_chr order by numcount";
            #endregion
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DateTime datTemp = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                string dtmValue = datTemp.ToString("yyyy-MM-dd");

                DataTable dtbResult = new DataTable();
                IDataParameter[] paraIvalue = null;
                // Four markers: date and store for c, store for the window table, and the treat
                // window ID for the relation table.
                objHRPSvc.CreateDatabaseParameter(4, out paraIvalue);
                paraIvalue[0].Value = dtmValue;
                paraIvalue[1].Value = m_strMedStoreid;
                paraIvalue[2].Value = m_strMedStoreid;
                paraIvalue[3].Value = m_strWindowid;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SQL, out dtbResult, paraIvalue);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    //取窗口列表
                    DataRow dr = dtbResult.Rows[0];
                    // The row with the lowest count fills the send-window fields. An existing
                    // object keeps its treat-window fields, and a null one is created first.
                    // Example: related windows with counts 2 and 0 give the second one with order
                    // number 1.
                    if (m_objWindowsVo == null)
                    {
                        m_objWindowsVo = new clsMedStoreWindowsVo();
                    }
                    m_objWindowsVo.m_strSendWindowID = dr["windowid_chr"].ToString();
                    m_objWindowsVo.m_strSendWindowName = dr["windowname_vchr"].ToString();
                    m_objWindowsVo.m_intSendWindowOrderNo = int.Parse(dr["numcount"].ToString()) + 1;
                }
                else
                {
                    // Finding no related send window replaces the caller's object with null,
                    // discarding the treat-window fields set before the call.
                    m_objWindowsVo = null;
                }
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取发药窗口队列
        /// </summary>
        /// <param name="m_strMedStoreid"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long lngGetSendWindowInfo(string m_strMedStoreid, ref clsMedStoreWindowsVo m_objWindowsVo, bool m_blnWindowType)
        {
            long lngRes = 0;
            #region 1
            // numcount counts, for each working send window, today's records in pstatus_int 1 or 2
            // that have not been called (called_int 0). lastdate is the latest senddate_dat among
            // records in pstatus_int 3.
            string SQL = @"select  a.windowid_chr, a.windowname_vchr, a.medstoreid_chr, a.windowflag_int,
                                   sum(decode(c.sid_int, null, 0, 1)) as numcount, d.lastdate
                              from t_bse_medstorewin a,
                                   (select b.sid_int, b.sendwindowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        and b.called_int = 0
                                        and b.pstatus_int in (1, 2)) c,
                                   (select max(b.senddate_dat) as lastdate, b.sendwindowid_chr
                                       from t_opr_recipesend b
                                      where b.createdate_chr = ?
                                        and b.medstoreid_chr = ?
                                        and b.pstatus_int = 3
                                      group by b.sendwindowid_chr) d
                             where a.windowid_chr = c.sendwindowid_chr(+)
                               and a.windowid_chr = d.sendwindowid_chr(+)
                               and a.medstoreid_chr = ?
                               and a.windowtype_int = 0
                               and a.workstatus_int = 1
                             group by a.windowid_chr, a.windowname_vchr, a.medstoreid_chr,
                                      a.windowflag_int, d.lastdate";
            #endregion
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DateTime datTemp = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                string dtmValue = datTemp.ToString("yyyy-MM-dd");

                DataTable dtbResult = new DataTable();
                IDataParameter[] paraIvalue = null;
                // Five markers: date and store for c, date and store for d, then store for the
                // window table.
                objHRPSvc.CreateDatabaseParameter(5, out paraIvalue);
                paraIvalue[0].Value = dtmValue;
                paraIvalue[1].Value = m_strMedStoreid;
                paraIvalue[2].Value = dtmValue;
                paraIvalue[3].Value = m_strMedStoreid;
                paraIvalue[4].Value = m_strMedStoreid;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SQL, out dtbResult, paraIvalue);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    if (m_blnWindowType)
                    {
                        // The sort follows the treat-window ranking: m_blnWindowType puts the
                        // highest windowflag_int first, otherwise the lowest, then fewest pending
                        // records and the earliest lastdate. Only the first row is used.
                        dtbResult.DefaultView.Sort = "windowflag_int desc,numcount, lastdate";
                    }
                    else
                    {
                        dtbResult.DefaultView.Sort = " windowflag_int,numcount, lastdate";
                    }
                    dtbResult = dtbResult.DefaultView.ToTable();
                    //取窗口列表
                    DataRow dr = dtbResult.Rows[0];
                    if (m_objWindowsVo == null)
                    {
                        m_objWindowsVo = new clsMedStoreWindowsVo();
                    }
                    m_objWindowsVo.m_strSendWindowID = dr["windowid_chr"].ToString();
                    m_objWindowsVo.m_strSendWindowName = dr["windowname_vchr"].ToString();
                    // Order number = pending count + 1. When no window exists, the object is set
                    // to null, as in lngGetSendWindowInfoByWindowid.
                    m_objWindowsVo.m_intSendWindowOrderNo = int.Parse(dr["numcount"].ToString()) + 1;
                }
                else
                {
                    m_objWindowsVo = null;
                }
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        [AutoComplete()]
        public long m_mthGetSerNO(out string m_strSerNo)
        {
            DataTable dtRsVo = new DataTable();
            long lngRes = 0;
            m_strSerNo = string.Empty;
            // Each call advances seq_recipesendnum and returns the last four characters of its
            // value as text; a value of 123456 gives '3456'.
            string SQL = "select substr (to_char(seq_recipesendnum.nextval), -4) from dual ";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(SQL, out dtRsVo);
                if (lngRes > 0 && dtRsVo.Rows.Count > 0)
                {
                    // A failed query leaves m_strSerNo empty, and the sequence may still have been
                    // advanced.
                    m_strSerNo = dtRsVo.Rows[0][0].ToString();
                }
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取医保对照类型
        /// </summary>
        /// <param name="p_strCityCode"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetYbDefCategory(string p_strCityCode, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new DataTable();
            try
            {
                clsHRPTableService objHrp = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHrp.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = p_strCityCode;
                // All mapping rows for one city code, returned without any ordering.
                string strSQL = @"select  a.citycode_chr, a.ybtypecode_vchr, a.ybtypename_vchr,
                                       a.opinvtypecode_vchr, a.opinvtypename_vchr
                                  from t_opr_ybdefcategory a
                                 where a.citycode_chr = ?";
                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out dtResult, p_iparrDeleteParams);
                objHrp.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_mthFindFrequency(string ID, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;

            // Exact lookup by freqid_chr. The service and its parameter are created before the try
            // block, so errors there are not logged.
            string strSQL = @"select   freqid_chr, freqname_chr, usercode_chr, times_int, days_int,
                             lexectime_vchr, texectime_vchr, execweekday_chr, printdesc_vchr,
                             opfredesc_vchr
                            from t_aid_recipefreq where freqid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = ID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_mthFindUsage(string ID, int scope, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;

            string strCond = "";
            // scope 1 keeps scope_int 0 or 1, scope 2 keeps 0 or 2, and any other value keeps 0, 1
            // or 2. Rows are sorted by scope_int, then by user code.
            if (scope == 1)
            {
                strCond = " and (scope_int = 0 or scope_int = 1) ";
            }
            else if (scope == 2)
            {
                strCond = " and (scope_int = 0 or scope_int = 2) ";
            }
            else
            {
                strCond = " and (scope_int = 0 or scope_int = 1 or scope_int = 2) ";
            }
            string strSQL = @"select   usageid_chr, usagename_vchr, usercode_chr, pycode_vchr, wbcode_vchr,
                             scope_int, putmed_int, test_int, opusagedesc
                        from t_bse_usagetype
                       where (   usercode_chr like ?
                              or usagename_vchr like ?
                              or wbcode_vchr like ?
                              or pycode_vchr like ?
                             )" + strCond + "order by scope_int, usercode_chr";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            objHRPSvc.CreateDatabaseParameter(4, out p_iparrDeleteParams);
            // The same upper-cased prefix fills all four markers. Example: 'kf' becomes 'KF%' and
            // matches rows whose user code, name, wb code or py code starts with 'KF'.
            p_iparrDeleteParams[0].Value = ID.ToUpper() + "%";
            p_iparrDeleteParams[1].Value = ID.ToUpper() + "%";
            p_iparrDeleteParams[2].Value = ID.ToUpper() + "%";
            p_iparrDeleteParams[3].Value = ID.ToUpper() + "%";
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_mthFindUsage(string ID, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;

            // Exact lookup by usageid_chr, returning the same columns as the prefix search
            // overload.
            string strSQL = @"select a.usageid_chr,
                            a.usagename_vchr,
                            a.usercode_chr,
                            a.pycode_vchr,
                            a.wbcode_vchr,
                            a.scope_int,
                            a.putmed_int,
                            a.test_int,
                            a.opusagedesc    
                            from t_bse_usagetype a where usageid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] p_iparrDeleteParams = null;
            objHRPSvc.CreateDatabaseParameter(1, out p_iparrDeleteParams);
            p_iparrDeleteParams[0].Value = ID;
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHRPSvc.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChargeItemCat(int flag, out DataTable dt)
        {
            long lngRes = 0;
            // Returns the raw table that m_lngFindChargeItemEXTypeListByFlag maps, always filtered
            // by flag_int and sorted by sortcode_int; the flag arrives as an int instead of a
            // string.
            string strSQL = @" select typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int,
                                   govtopcharge_mny, emrcat_vchr 
                              from t_bse_chargeitemextype
                             where flag_int = ? 
                          order by sortcode_int";
            dt = new DataTable();
            try
            {
                clsHRPTableService objHrp = new clsHRPTableService();
                IDataParameter[] p_iparrDeleteParams = null;
                objHrp.CreateDatabaseParameter(1, out p_iparrDeleteParams);
                p_iparrDeleteParams[0].Value = flag;
                lngRes = objHrp.lngGetDataTableWithParameters(strSQL, out dt, p_iparrDeleteParams);
                objHrp.Dispose();
            }
            catch (Exception myException)
            {
                string strErr = myException.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询药事减扣
        /// </summary>
        [AutoComplete()]
        public bool m_blnGetMedDeduct(List<MedDeduct_VO> p_lstMedVO, out List<clsMedDeduct_VO> p_lstMedDeductVO, out string p_strReturnMsg, string p_strHjalririaID)
        {
            bool blnRes = false;
            clsSvc_QueryStoreage clsSqStorage = new clsSvc_QueryStoreage();
            // Delegates to clsSvc_QueryStoreage with the caller's arguments; the result and
            // message come back unchanged.
            blnRes = clsSqStorage.m_blnGetMedDeduct(p_lstMedVO, out p_lstMedDeductVO, out p_strReturnMsg, p_strHjalririaID);
            clsSqStorage = null;
            return blnRes;
        }

        /// <summary>
        /// 根据账单号查询处方表信息。
        /// </summary>
        /// <param name="ChargeNO">账单号</param>
        /// <param name="dtRecipeSumde">返回处方明细的DataTable</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetRecipeOrderdicByChargeNO(string ChargeNO, out DataTable dtRecipeSumde)
        {
            long lngRes = 0;
            dtRecipeSumde = null;
            string strSql = string.Empty;
            clsHRPTableService objHrp = null;
            try
            {
                // The lines of one charge number come from two sources linked through
                // t_opr_reciperelation. The first is item lines in t_opr_oprecipeitemde with
                // recipetype_int 1, 2 or 6, where the 0001 literals compare as numbers. The second
                // is order entries with tableindex_int 3, 4 or 5, whose index is padded to four
                // characters, so 3 becomes '0003'. union all keeps both sets, ordered together by
                // billrowno_int.
                strSql = @"select ta.itemcode_vchr, ta.itemopcode_chr, ta.name, ta.itemname, ta.dec,
         ta.count, ta.recipetype_int, ta.price, ta.pdcarea_vchr, ta.unit,
         ta.billrowno_int, ta.deptname,ta.outpatrecipeid_chr
    from (select d.itemcode_vchr, d.itemopcode_chr, d.itemname_vchr name,
                 '' as itemname, d.itemspec_vchr dec, e.qty_dec count,
                 trim (e.recipetype_int) as recipetype_int, e.price_mny price,
                 d.pdcarea_vchr, e.unitid_chr unit, e.billrowno_int,
                 f.deptname_vchr deptname,b.outpatrecipeid_chr
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatientrecipe c,
                 t_bse_chargeitem d,
                 t_opr_oprecipeitemde e,
                 t_bse_deptdesc f
           where a.chargeno_chr = b.chargeno_chr
             and c.outpatrecipeid_chr = b.outpatrecipeid_chr
             and c.outpatrecipeid_chr = e.outpatrecipeid_chr
             and c.diagdept_chr = f.deptid_chr(+)
             and  d.deleted_int=0 and d.itemid_chr = e.itemid_chr
             and a.chargeno_chr = ?
             and (e.recipetype_int = 0001 or e.recipetype_int = 0002 or
               e.recipetype_int = 0006)
          union all
          select t.itemcode_vchr as itemcode_vchr, '' as itemopcode_chr,
                 g.orderdicname_vchr as name, g.orderdicname_vchr as itemname,
                 g.spec_vchr as dec, g.qty_dec as count,
                 lpad (g.tableindex_int, 4, '0') as recipetype_int,
                 g.pricemny_dec as price, '' as pdcarea_vchr, t.itemunit_chr as unit,
                 g.billrowno_int, g.execdeptname_vchr as deptname,b.outpatrecipeid_chr
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatient_orderdic g,
                 t_bse_bih_orderdic k,
                 t_bse_chargeitem t
           where a.chargeno_chr = b.chargeno_chr
             and b.outpatrecipeid_chr = g.outpatrecipeid_chr
             and g.orderdicid_chr = k.orderdicid_chr
             and  k.deleted_int=0 and  t.deleted_int=0 and k.itemid_chr = t.itemid_chr(+)
             and (g.tableindex_int = 3 or g.tableindex_int = 4 or
               g.tableindex_int = 5)
             and a.chargeno_chr = ?) ta
order by ta.billrowno_int";

                objHrp = new clsHRPTableService();
                IDataParameter[] paraIvalue = null;
                // Two markers, one per union branch, both holding the charge number.
                objHrp.CreateDatabaseParameter(2, out paraIvalue);
                paraIvalue[0].Value = ChargeNO;
                paraIvalue[1].Value = ChargeNO;
                lngRes = objHrp.lngGetDataTableWithParameters(strSql, out dtRecipeSumde, paraIvalue);
                objHrp.Dispose();
            }
            catch (Exception myException)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(myException);
                myLog = null;
            }
            finally
            {
                // The finally block only drops the reference; the service is disposed on the
                // success path.
                objHrp = null;
            }
            return lngRes;
        }

    }
}
