/*
 * Loads the detail lines of one outpatient prescription into a single DataTable, after a
 * call-privilege check. The method runs six queries in turn, one per detail table. Each joins the
 * detail rows to the charge-item catalogue t_bse_chargeitem and to the header
 * t_opr_outpatientrecipe, and tags every row with a recipeclass from 1 to 6 and a sortno. The flag
 * argument picks the source: true reads the t_tmp_ detail tables and builds sortno from a class
 * band plus a row number, while false reads the t_opr_ detail tables and takes sortno from
 * billrowno_int. The first result's schema is cloned into the out table and each later result is
 * merged into it by column name. Within a branch, one clsHRPTableService instance and one work
 * table serve all six queries and are released together in the finally block.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Opd.Charge.Svc
{
	public partial class clsSvc_OPCharge_Query :clsMiddleTierBase
	{

        /// <summary>
        /// 描述:根据处方ID查处处方
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeByID(string ID, string p_strHjalririaID, out DataTable p_dtItemDe, IPrincipal objPri, bool flag)
        {
            // The out table is assigned before anything else because an out parameter must be set
            // before any return, including the privilege refusal just below. If that check fails,
            // or if the very first query throws before its result is cloned, the caller receives
            // this table with no columns and no rows.
            p_dtItemDe = new DataTable();
            // The method returns this value as it stands after the last call made, or -1 when an
            // exception was caught. Each query overwrites it, so it reports only the most recent
            // query and not the others.
            long lngRes = 0;

            // The privilege check runs against objPri for this method's name before any service
            // object or query exists, so a refused caller never reaches the database. Only the
            // sign of the result matters here.
            lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindRecipeByID");
            // A result of 0 passes. Only a negative value counts as a refusal.
            if (lngRes < 0)
            {
                // This returns the literal -1 rather than lngRes, so the caller cannot tell which
                // negative code the check produced. No table has been filled and no service has
                // been created at this point, so nothing needs releasing.
                return -1;
            }

            // flag selects the family of detail tables. True reads t_tmp_outpatient*recipede and
            // false reads t_opr_outpatient*recipede. Both branches use the same catalogue and
            // header joins and run the classes in the order 1, 2, 3, 4, 6, 5. The result shapes
            // differ: only the true branch returns limitdrugstate, only the false branch returns a
            // rowno_vchr2 column, and sortno is a computed band in one and the stored
            // billrowno_int in the other.
            if (flag)
            {
                // One service instance carries all six queries of this branch and is disposed only
                // in the finally block, so every query below has to go through this same object
                // and none may dispose it early.
                clsHRPTableService objHrpService = new clsHRPTableService();
                // dtb is a work table that receives each query's result in turn. p_dtItemDe gets
                // its own copies of the rows through Clone and Merge, so disposing dtb between
                // queries and in the finally block does not empty the table handed back to the
                // caller.
                DataTable dtb = new DataTable();
                // This starts as null and is filled by CreateDatabaseParameter through ref. It is
                // set back to null before each later query, so every statement gets a freshly
                // requested array.
                IDataParameter[] objParams = null;
                // One statement text at a time: each class region overwrites it before its own
                // call.
                string strSql = "";
                // All six queries share this single try, so an exception in any of them skips
                // every query after it. Rows merged before the failure stay in p_dtItemDe.
                try
                {

                    #region 门诊处方 - 非药物类
                    // Class 1 rows come from t_tmp_outpatientpwmrecipede and keep the full dosage
                    // detail. quantity is tolqty_dec, while qty_dec, days_int, freqid_chr,
                    // hypetest_int, ispatientmed_int and the unit fields unittype_int,
                    // unitscale_dec and inhjalririausetimes_dec are read from the detail row.
                    // sortno is 1000 plus rowno_vchr2 with null counted as 0, so row 7 gives 1007
                    // and a missing row number gives 1000. A non-numeric rowno_vchr2 makes
                    // to_number fail, and the call then ends in the catch. A stored null
                    // limitdrugstate is returned as '0', as in class 2.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,\r\n" +
                             "                                     a.tolqty_dec quantity, a.unitprice_mny price, \r\n" +
                             "                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr, a.freqid_chr,\r\n" +
                             "                                     to_number(a.qty_dec) as qty_dec, to_number(a.days_int) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr,\r\n" +
                             "                                     (1000 + to_number (nvl (a.rowno_vchr2, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times,\r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     '' as attachid_vchr, to_number(a.hypetest_int) as hypetest_int, a.desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 1 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, \r\n" +
                             "                                     to_number(a.rowno_vchr2) as deductrowno, to_number(a.unittype_int) as unittype_int, to_number(a.unitscale_dec) as unitscale_dec, b.opchargeflg_int, to_number(a.inhjalririausetimes_dec) as inhjalririausetimes_dec , \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(a.ispatientmed_int) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       decode(a.limitdrugstate,null,'0',a.limitdrugstate) as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatientpwmrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // The four ? markers bind by position: first the catalogue hjalriria in the ON
                    // clause, then the detail and header hjalriria filters, then the prescription
                    // ID. Any change to the marker order in the SQL must be matched in these
                    // assignments.
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    // The first value filters the catalogue inside the left join's ON clause, not
                    // in WHERE. A detail line whose item has no catalogue entry for this hjalriria
                    // is therefore still returned, with every b. column null, for example invtype,
                    // catid, insuranceid_chr and submoney.
                    objParams[0].Value = p_strHjalririaID;
                    // The second value restricts the detail rows themselves to this hjalriria, so
                    // detail lines stored under a different hjalriria are not returned even when
                    // the prescription ID matches.
                    objParams[1].Value = p_strHjalririaID;
                    // The third value filters the header. The header is listed after a comma and
                    // matched in WHERE, which makes it an inner join, so a detail line whose
                    // header is missing or belongs to another hjalriria is dropped. Because every
                    // kept row carries the header's c. columns, each row of one prescription
                    // repeats the same patient, payment type and status values.
                    objParams[2].Value = p_strHjalririaID;
                    // The same ID is bound into all six queries and must match both the detail
                    // rows and the header, so every row that can come back belongs to this one
                    // prescription.
                    objParams[3].Value = ID;
                    // Every select here also computes discount_plan_num with a correlated subquery
                    // over t_opr_packagerecipe and its detail table, matched on this prescription
                    // and the line's item. No match gives null. More than one distinct plan number
                    // for the same item makes the scalar subquery an error in SQL, which ends the
                    // whole call in the catch with -1.
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // Clone copies only the schema of this first result, so the class 1 query's
                    // column list defines the starting shape of the returned table. This happens
                    // even when the query returns no rows, so later merges always find a schema.
                    // Columns that appear only in later queries are added by Merge's default
                    // handling of missing columns.
                    p_dtItemDe = dtb.Clone();
                    // Only the row count guards this first merge, not lngRes. An empty result
                    // merges nothing and leaves just the cloned, empty schema.
                    if (dtb.Rows.Count > 0)
                    {
                        // Merge copies dtb's rows into p_dtItemDe. When the schema has no primary
                        // key, the rows are appended in the order the query returned them, after
                        // any rows already present.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 门诊处方 － 药物类
                    // Draft drug lines, tagged recipeclass 2. quantity and qty_dec both come from
                    // min_qty_dec, times comes from times_int, days_int is fixed at 1, and
                    // freqid_chr is empty. sortno is 2000 plus rowno_vchr2, so row 3 sorts as
                    // 2003. Name and spec come from the catalogue rather than the detail row, so a
                    // drug missing from this hjalriria's catalogue returns with a null itemname. A
                    // stored null limitdrugstate is returned as '0'.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,\r\n" +
                             "                                     a.min_qty_dec quantity, a.unitprice_mny price, \r\n" +
                             "                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr,\r\n" +
                             "                                     '' as freqid_chr, to_number(min_qty_dec) as qty_dec, to_number(1) as days_int,\r\n" +
                             "                                     b.itemname_vchr itemname, b.itemspec_vchr dec, a.sumusage_vchr,\r\n" +
                             "                                     (2000 + to_number (nvl (a.rowno_vchr2, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(a.times_int) as times,\r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     '' as attachid_vchr, to_number(0) as hypetest_int, a.usagedetail_vchr as desc_vchr, a.attachparentid_vchr,\r\n" +
                             "                                     a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 2 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(a.rowno_vchr2) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, \r\n" +
                             "                                     b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       decode(a.limitdrugstate,null,'0',a.limitdrugstate) as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatientcmrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr \r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // The previous result is released before the same variable is handed back to
                    // the data layer for the class 2 query. The class 1 rows already copied into
                    // p_dtItemDe are unaffected.
                    dtb.Dispose();
                    // Clearing the reference means CreateDatabaseParameter is not handed the
                    // previous query's array.
                    objParams = null;
                    // The class 2 statement uses the same four markers in the same positions as
                    // class 1, so the four assignments that follow repeat unchanged. A marker
                    // added or moved in that SQL needs matching changes here.
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    // This runs the class 2 query from t_tmp_outpatientcmrecipede against the same
                    // catalogue and header, so drug lines get the same header columns as the class
                    // 1 lines of the same prescription.
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // From here on, every merge requires lngRes greater than 0 as well as rows. A
                    // query that the data layer reports as 0 or negative without throwing
                    // contributes nothing, and the method moves on to the next class instead of
                    // stopping.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // Class 2 rows land in a schema built from the class 1 result. Merge
                        // matches columns by name, and a shared column whose data type differs
                        // between the two results makes Merge throw, which ends the call in the
                        // catch with -1.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 离院带药 - 非药物类
                    // Class 3 rows come from t_tmp_outpatientchkrecipede and carry order data
                    // instead of dosage. orderid and ordernum come from orderid_vchr and
                    // orderbasenum_dec, usageid_chr and freqid_chr are empty, qty_dec is 0, and
                    // days_int and times are 1. The band uses rowno_chr rather than rowno_vchr2,
                    // so rowno_chr 12 sorts as 3012 and a null one as 3000. itemipunit_chr is
                    // empty, submoney is the constant 1, deductrowno is 0 and limitdrugstate is
                    // the constant '0'.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number('0') as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr,\r\n" +
                             "                                     (3000 + to_number (nvl (a.rowno_chr, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 3 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       '0' as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatientchkrecipede a left join \r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Same reuse step as before class 2: release the last result, drop the old
                    // array and request four new parameters for the class 3 statement.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // A prescription with no class 3 lines returns no rows here, leaving
                    // p_dtItemDe unchanged, and the class 4 query still runs.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // The class 3 rows add the orderid and ordernum values that classes 1 and
                        // 2 only filled with '' and 0.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 检验处方 － 医嘱类
                    // Class 4 rows come from t_tmp_outpatienttestrecipede and are built like class
                    // 3, with order data from orderid_vchr and orderbasenum_dec, qty_dec 0,
                    // submoney 1 and limitdrugstate '0'. Unlike class 3, usageid_chr is kept from
                    // the detail row. The band is 4000 plus rowno_chr, so row 5 sorts as 4005, and
                    // a non-numeric rowno_chr fails in to_number and ends the call in the catch.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr,\r\n" +
                             "                                     (4000 + to_number (nvl (a.rowno_chr, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 4 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       '0' as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatienttestrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 4 query, as before each earlier one.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // The lngRes guard applies per query, so a class 4 failure reported without an
                    // exception skips only these rows and the remaining two classes still run.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // After this merge the table holds classes 1 to 4, each block in its own
                        // query's sortno order.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 其它费用处方 － 费用
                    // Class 6 rows come from t_tmp_outpatientothrecipede. price is unitprice_mny
                    // here, not price_mny as in classes 3 to 5. As in classes 1 and 2, submoney is
                    // the catalogue price per pack unit, itemprice_mny divided by packqty_dec and
                    // rounded to 4 places: 12.5 over 10 gives 1.25, and 10 over 3 gives 3.3333. A
                    // packqty_dec of 0 is a division error that ends the call in the catch.
                    // deductrowno is rowno_chr as a number, and the band is 6000 plus rowno_chr.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.unitprice_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr,\r\n" +
                             "                                     (6000 + to_number (nvl (a.rowno_chr, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, \r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 6 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, \r\n" +
                             "                                     to_number(a.rowno_chr) as deductrowno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, b.opchargeflg_int, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       '0' as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatientothrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 6 query.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // A class 6 result reported as 0 or negative is skipped like the others.
                    // Because lngRes is overwritten again by class 5, that status does not reach
                    // the caller unless class 5 also fails.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // Class 6 is merged before class 5. In the combined table, class 6 rows
                        // (6000 band) therefore sit ahead of class 5 rows (5000 band) even though
                        // their sortno is larger.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 手术处方 － OPS类
                    // Class 5 rows come from t_tmp_outpatientopsrecipede with the same order-style
                    // columns as class 4, usageid_chr kept, submoney 1 and limitdrugstate '0', and
                    // a band of 5000 plus rowno_chr. b.opchargeflg_int sits at a different
                    // position in this select list than in the others. Merge matches columns by
                    // name, so that position has no effect on the merged table.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr,\r\n" +
                             "                                     (5000 + to_number (nvl (a.rowno_chr, 0))) as sortno,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(0) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 5 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, b.opchargeflg_int, to_number(0) as unittype_int, to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num,\r\n" +
                             "                                       '0' as limitdrugstate\r\n" +
                             "                                from t_tmp_outpatientopsrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the last query of this branch.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // This is the final status assignment on the success path, so the value the
                    // method returns comes from this class 5 query alone.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // After the last merge, nothing re-sorts the combined table. sortno orders
                        // rows only within each query's result, so a caller that needs strict
                        // numeric order must sort on sortno itself.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion
                }
                catch (Exception objEx)
                {
                    objEx.Message.ToString();
                    // An exception is logged and not rethrown. The caller gets the rows merged
                    // before the failure, and the return value is forced to -1. [AutoComplete]
                    // therefore sees a normal return.
                    lngRes = -1;
                    // A new log writer is created only on this failure path. The exception object
                    // is passed to it whole, and nothing from it is handed back to the caller.
                    clsLogText objLog = new clsLogText();
                    // Under the COM+ AutoComplete attribute, a normal return lets the call's
                    // context vote to complete, while an escaping exception would abort. Because
                    // the exception is caught here, a failed read query does not abort an
                    // enclosing transaction from this method.
                    objLog.LogError(objEx);
                }
                finally
                {
                    // The finally block runs whether all six queries finished or the catch ran. It
                    // releases the work table; the returned p_dtItemDe holds its own rows and is
                    // not touched.
                    if (dtb != null)
                    {
                        dtb.Dispose();
                        dtb = null;
                    }
                    // The service object is disposed here and nowhere else in this branch, which
                    // is why all six queries had to go through the one instance.
                    if (objHrpService != null)
                    {
                        objHrpService.Dispose();
                        objHrpService = null;
                    }
                    // Only the local reference is cleared. The parameters held no state that
                    // outlives this call.
                    objParams = null;
                }
            }
            else
            {
                // The t_opr_ branch has the same six-query structure with its own service instance
                // and work table. The queries read t_opr_outpatient*recipede and otherwise use the
                // same catalogue and header joins, the same four positional markers and the same
                // merge steps.
                clsHRPTableService objHrpService = new clsHRPTableService();
                DataTable dtb = new DataTable();
                IDataParameter[] objParams = null;
                string strSql = "";
                try
                {
                    #region 门诊处方 - 非药物类
                    // Class 1 rows from t_opr_outpatientpwmrecipede match the t_tmp_ class 1
                    // columns with three differences. sortno is the stored billrowno_int instead
                    // of a 1000 band, rowno_vchr2 is returned as its own column, and there is no
                    // limitdrugstate column. Within this result rows are ordered by billrowno_int,
                    // so lines keep their stored bill order. deductrowno still comes from
                    // rowno_vchr2 through to_number, so a non-numeric value ends the call in the
                    // catch.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,\r\n" +
                             "                                     a.tolqty_dec quantity, a.unitprice_mny price,\r\n" +
                             "                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr, a.freqid_chr,\r\n" +
                             "                                     to_number(a.qty_dec) as qty_dec, to_number(a.days_int) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr, a.rowno_vchr2, \r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times,\r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     '' as attachid_vchr, to_number(a.hypetest_int) as hypetest_int, a.desc_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 1 as recipeclass, a.execdeptid_chr, a.execdeptname_vchr, \r\n" +
                             "                                     to_number(a.rowno_vchr2) as deductrowno, a.billrowno_int as sortno, to_number(a.unittype_int) as unittype_int, \r\n" +
                             "                                     to_number(a.unitscale_dec) as unitscale_dec, to_number(a.inhjalririausetimes_dec) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(a.ispatientmed_int) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatientpwmrecipede a left join \r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Same positional binding as the draft branch: three hjalriria IDs, then the
                    // prescription ID.
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    // The first query's status goes into lngRes and is checked before its merge
                    // below, and it is replaced by each later query's status.
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // As in the other branch, the class 1 result's schema becomes the returned
                    // table's schema, even when the query found no rows.
                    p_dtItemDe = dtb.Clone();
                    // Unlike the first merge of the t_tmp_ branch, this one also requires lngRes
                    // greater than 0. With a status of 0 or less, p_dtItemDe keeps the cloned
                    // schema but gets no class 1 rows, and the remaining classes still run.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // With no primary key on the schema, class 1 rows are appended in
                        // billrowno_int order.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 门诊处方 － 药物类
                    // Class 2 rows from t_opr_outpatientcmrecipede take itemname and dec from the
                    // catalogue, so a drug missing from this hjalriria's catalogue comes back with
                    // a null itemname. quantity and qty_dec both come from min_qty_dec, times from
                    // times_int, and freqid_chr is empty. sortno is billrowno_int and rowno_vchr2
                    // is returned unchanged. There is no limitdrugstate column, so no null-to-'0'
                    // replacement happens in this branch.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.unitid_chr unit,\r\n" +
                             "                                     a.min_qty_dec quantity, a.unitprice_mny price, \r\n" +
                             "                                     a.tolprice_mny summoney, a.rowno_chr, a.usageid_chr,\r\n" +
                             "                                     '' as freqid_chr, to_number(min_qty_dec) as qty_dec, to_number(1) as days_int,\r\n" +
                             "                                     b.itemname_vchr itemname, b.itemspec_vchr dec, a.sumusage_vchr, a.rowno_vchr2, \r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(a.times_int) as times,\r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int, b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     '' as attachid_vchr, to_number(0) as hypetest_int, a.usagedetail_vchr as desc_vchr, a.attachparentid_vchr,\r\n" +
                             "                                     a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 2 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(a.rowno_vchr2) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, \r\n" +
                             "                                     to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatientcmrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 2 query.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // From here on, each merge again requires a positive status and at least one
                    // row.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 离院带药 - 非药物类
                    // Class 3 rows from t_opr_outpatientchkrecipede return rowno_chr under the
                    // name rowno_vchr2, so the column exists for every class in this branch.
                    // Unlike the t_tmp_ class 3 query, opchargeflg_int is read from the catalogue,
                    // so it is null when the item has no catalogue entry. orderid and ordernum
                    // come from the detail row, usageid_chr and freqid_chr are empty, qty_dec is
                    // 0, submoney is 1 and sortno is billrowno_int.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,  \r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 3 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatientchkrecipede a left join \r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 3 query.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // An empty class 3 result leaves the table as it was and the class 4 query
                    // still runs.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 检验处方 － 医嘱类
                    // Class 4 rows from t_opr_outpatienttestrecipede are built like class 3 of
                    // this branch, with rowno_chr exposed as rowno_vchr2, opchargeflg_int from the
                    // catalogue and order data from the detail row, but usageid_chr is kept.
                    // sortno is billrowno_int, and deductrowno is the constant 0.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr,  c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int,  c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 4 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, \r\n" +
                             "                                     to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatienttestrecipede a left join \r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 4 query.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // The status check here is per query; a skipped class 4 result does not stop
                    // classes 6 and 5.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 其它费用处方 － 费用
                    // Class 6 rows from t_opr_outpatientothrecipede are the only ones in either
                    // branch that read defaultchargeitem_int from the detail row; every other
                    // query returns 0 for it. deductrowno is rowno_chr as a number, so a
                    // non-numeric rowno_chr ends the call in the catch. submoney is itemprice_mny
                    // over packqty_dec rounded to 4 places, for example 12.5 over 10 giving 1.25,
                    // and a zero pack quantity is a division error.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.unitprice_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, '' as usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, \r\n" +
                             "                                     b.itemipunit_chr, to_number(round (b.itemprice_mny / b.packqty_dec,\r\n" +
                             "                                                              4)) submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, '' as orderid, to_number(0) as ordernum,\r\n" +
                             "                                     c.outpatrecipeid_chr, c.patientid_chr, c.createdate_dat,\r\n" +
                             "                                     c.registerid_chr, c.diagdr_chr, c.diagdept_chr, c.recordemp_chr,\r\n" +
                             "                                     c.recorddate_dat, c.pstauts_int, c.recipeflag_int, c.archtakeflag_int, \r\n" +
                             "                                     c.outpatrecipeno_vchr, c.paytypeid_chr, c.casehisid_chr, c.opfurtherdiag_int, \r\n" +
                             "                                     c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr, b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 6 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(a.rowno_chr) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, \r\n" +
                             "                                     to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, c.recipeorgdate_dat, c.greenflag_int,to_number(a.defaultchargeitem_int) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatientothrecipede a left join \r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the class 6 query.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // Only a positive status with rows adds class 6 lines; lngRes is replaced once
                    // more by the class 5 query that follows.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion

                    #region 手术处方 － OPS类
                    // Class 5 rows from t_opr_outpatientopsrecipede match class 4 of this branch
                    // apart from the source table. That means order data from the detail row,
                    // usageid_chr kept, submoney 1, opchargeflg_int from the catalogue, rowno_chr
                    // as rowno_vchr2, and sortno from billrowno_int.
                    strSql = "select   a.outpatrecipeid_chr, a.itemid_chr itemid, a.itemunit_vchr unit,\r\n" +
                             "                                     a.qty_dec quantity, a.price_mny price, a.tolprice_mny summoney,\r\n" +
                             "                                     a.rowno_chr, a.usageid_chr, '' as freqid_chr, to_number(0) as qty_dec,\r\n" +
                             "                                     to_number(1) as days_int, a.itemname_vchr itemname, a.itemspec_vchr dec,\r\n" +
                             "                                     '' as sumusage_vchr, a.rowno_chr as rowno_vchr2,\r\n" +
                             "                                     b.itemopinvtype_chr invtype, b.itemcatid_chr catid, b.dosageunit_chr,\r\n" +
                             "                                     b.insuranceid_chr, b.selfdefine_int selfdefine, to_number(1) as times, '' as itemipunit_chr, to_number(1) as submoney, to_number(b.opchargeflg_int) as opchargeflg_int,\r\n" +
                             "                                     b.itemopcalctype_chr, a.discount_dec, b.itemcode_vchr,\r\n" +
                             "                                     a.attachid_vchr, to_number(0) as hypetest_int, a.itemusagedetail_vchr as desc_vchr,\r\n" +
                             "                                     a.attachparentid_vchr, a.attachitembasenum_dec, a.usageparentid_vchr,\r\n" +
                             "                                     a.usageitembasenum_dec, a.deptmed_int, a.orderid_vchr as orderid,\r\n" +
                             "                                     to_number(a.orderbasenum_dec) as ordernum, c.outpatrecipeid_chr, \r\n" +
                             "                                     c.patientid_chr, c.createdate_dat, c.registerid_chr, c.diagdr_chr,\r\n" +
                             "                                     c.diagdept_chr, c.recordemp_chr, c.recorddate_dat, c.pstauts_int,\r\n" +
                             "                                     c.recipeflag_int, c.archtakeflag_int, c.outpatrecipeno_vchr, c.paytypeid_chr,\r\n" +
                             "                                     c.casehisid_chr, c.opfurtherdiag_int, c.groupid_chr, c.type_int, c.confirm_int, c.confirmdesc_vchr,  b.itemspec_vchr, \r\n" +
                             "                                     c.createtype_int, c.deptmed_int, 5 as recipeclass, a.execdeptid_chr, \r\n" +
                             "                                     a.execdeptname_vchr, to_number(0) as deductrowno, a.billrowno_int as sortno, to_number(0) as unittype_int, to_number(0) as unitscale_dec, to_number(0) as inhjalririausetimes_dec, \r\n" +
                             "                                     c.recipeorgdate_dat, c.greenflag_int,to_number(0) as defaultchargeitem_int,b.ybself_scale, c.wmisused_int, to_number(0) as ispatientmed_int,\r\n" +
                             "                                     c.package_type_int,(select distinct pkgd.discount_plan_num\r\n" +
                             "                                      from t_opr_packagerecipe       pkg,\r\n" +
                             "                                           t_opr_packagerecipedetail pkgd\r\n" +
                             "                                     where pkg.packagedetailid_vchr =\r\n" +
                             "                                           pkgd.packagedetailid_vchr\r\n" +
                             "                                       and pkg.outpatrecipeid_chr =\r\n" +
                             "                                           a.outpatrecipeid_chr\r\n" +
                             "                                       and pkgd.itemid_vchr = a.itemid_chr) as discount_plan_num\r\n" +
                             "                                from t_opr_outpatientopsrecipede a left join\r\n" +
                             "                                     t_bse_chargeitem b on a.itemid_chr = b.itemid_chr\r\n" +
                             "                                     and b.hjalririaid_chr = ?,\r\n" +
                             "                                     t_opr_outpatientrecipe c\r\n" +
                             "                               where a.hjalririaid_chr = ?\r\n" +
                             "                                 and c.hjalririaid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = ?\r\n" +
                             "                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr\r\n" +
                             "                            order by sortno";
                    // Release and re-request before the last query of this branch.
                    dtb.Dispose();
                    objParams = null;
                    objHrpService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = ID;
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, ref dtb, objParams);
                    // This last status is what the method returns when no exception occurred in
                    // this branch.
                    if (lngRes > 0 && dtb.Rows.Count > 0)
                    {
                        // As in the other branch, class 6 rows precede class 5 rows in the merged
                        // table, and nothing re-sorts the blocks. Callers relying on order must
                        // sort on sortno, which here holds billrowno_int values rather than class
                        // bands.
                        p_dtItemDe.Merge(dtb);
                    }
                    #endregion
                }
                catch (Exception objEx)
                {
                    objEx.Message.ToString();
                    // Handled as in the draft branch: the exception is logged and not rethrown,
                    // the rows merged so far are returned, and the result is -1.
                    lngRes = -1;
                    clsLogText objLog = new clsLogText();
                    // The exception is written through a fresh log writer, and the rows merged
                    // before the failure are left in p_dtItemDe for the caller.
                    objLog.LogError(objEx);
                }
                finally
                {
                    // This cleanup mirrors the other branch: it runs on success and after the
                    // catch, and releases only the work table and the service.
                    if (dtb != null)
                    {
                        dtb.Dispose();
                        dtb = null;
                    }
                    if (objHrpService != null)
                    {
                        // This is the only disposal of this branch's service object.
                        objHrpService.Dispose();
                        objHrpService = null;
                    }
                    objParams = null;
                }
            }

            // Both branches reach this point; the privilege refusal has already returned. A caller
            // should read the value together with p_dtItemDe: a positive value only means the last
            // query reported success, and -1 can still come with rows from classes that completed
            // before the failure.
            return lngRes;
        }
    }
}
