/*
 * Runs read-only lookups for a charge-item rollback report. One method finds charge items by a
 * typed prefix. Two methods build per-item queries over outpatient charges joined to recipe lines:
 * the summary returns a row per recipe line with department, status, quantity and amount, and the
 * detail query adds patient, card, unit and price. Both report methods share one shape: a switch
 * on recipe type picks the recipe detail table, a date clause picks operation or record date, and
 * positional parameters are filled in marker order and passed to clsHRPTableService. Each method
 * opens its own service in a using block, logs any exception through clsLogText and returns the
 * service's result code, which stays 0 when the call throws; the class holds no fields, so calls
 * share no state and can come in any order.
 */
using System;
using System.Text;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 项目回退汇总统计
    /// 项目回退明细统计
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsSvc_ItemBeFell : clsMiddleTierBase
    {
        /// <summary>
        /// 查询相关的项目
        /// </summary>
        [AutoComplete]
        public long GetItem(string itemName,string p_strHjalririaID, out DataTable dtbResult)
        {
            // lngRes starts at 0 and is only replaced by the service's return value. An exception
            // thrown before the query call completes therefore leaves the caller with 0.
            long lngRes = 0;
            // The out table is created before the try, so the caller gets an empty table rather
            // than null when the query fails.
            dtbResult = new DataTable();
            // The four LIKE tests are bracketed together so the hjalriria filter applies to each of
            // them.
            string sql = @"
                        select a.itemid_chr,a.itemcode_vchr,a.itemname_vchr 
                          from t_bse_chargeitem a
                         where (a.itemcode_vchr like ?
                            or a.itemname_vchr like ?
                            or a.itempycode_chr like ?
                            or a.itemwbcode_chr like ?) and a.hjalririaid_chr = ?";
            // The service is disposed when the using block ends, whether the query returns or
            // throws, so each call opens and releases its own service.
            using (clsHRPTableService s = new clsHRPTableService())
            {
                // Everything that can throw is inside this try, from building parameters to
                // running the query, so no exception leaves the method.
                try
                {
                    IDataParameter[] prams = null;
                    // Five markers: the same prefix for the four searched columns, then the
                    // hjalriria id, in the order they appear in the statement.
                    s.CreateDatabaseParameter(5, out prams);
                    // Adding the char '%' turns the input into a prefix pattern for all four
                    // columns: "AB" becomes "AB%". An empty or null itemName becomes "%" and
                    // matches every item of the hjalriria. Any % or _ the user types also acts as a
                    // wildcard.
                    prams[0].Value = itemName + '%';
                    prams[1].Value = itemName + '%';
                    prams[2].Value = itemName + '%';
                    prams[3].Value = itemName + '%';
                    // The hjalriria id gets no wildcard, so it has to equal the stored value
                    // exactly.
                    prams[4].Value = p_strHjalririaID;

                    // The table is passed by ref so the service can fill or replace the one
                    // created above. Its rows carry item id, code and name, and the id is the
                    // value later passed as p_ITEMID to the two report methods.
                    lngRes = s.lngGetDataTableWithParameters(sql, ref dtbResult,prams);
                }
                catch (Exception objEx)
                {
                    // The exception is logged and not rethrown. The caller learns of the failure
                    // only from the returned code and from whatever the table holds.
                    string strErrMsg = objEx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRes = objLogText.LogError(objEx);
                }
            }
            // Returns the service's code on success, or 0 if the query call never completed.
            return lngRes;
        }

        /// <summary>
        /// 项目回退汇总统计
        /// </summary>
        /// <param name="p_DataType">按操作日期1或发生日期2查询</param>
        /// <param name="p_intRecipeType">处方种类</param>
        [AutoComplete]
        public long GetItemCollect(int p_DataType, int p_intRecipeType, string p_strBegin, string p_strEnd,
                                   string p_ITEMID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // As in GetItem, 0 is what the caller receives when anything in the try throws.
            long lngRes = 0;
            // Assigned up front so the out parameter is a usable empty table even when the query
            // fails.
            p_dtResult = new DataTable();
            // The statement is built in two steps: the recipe-type select first, then the date
            // clause appended to the end of its where clause.
            StringBuilder strSql = new StringBuilder("");
            // p_intRecipeType picks the recipe detail table joined as b. Every branch returns the
            // same four columns under the same names (deptname_chr, status_int, qty_dec,
            // tolprice_mny), so the caller reads the result the same way for any type. Every
            // branch also ends with the item-id marker, which keeps the parameter order below
            // identical across types.
            switch (p_intRecipeType)
            {
                case 1:
                    // One row comes back per recipe line, with no grouping. Each row carries
                    // status_int, so charged and refunded lines must be told apart from it when
                    // totalling by department. Each joined table is filtered on the same hjalriria
                    // id, so only that hjalriria's rows combine.
                    strSql.Append(@"select        e.deptname_vchr as deptname_chr, 
                                           a.status_int, 
                                           b.tolqty_dec qty_dec,
                                           b.tolprice_mny  
                                        from t_opr_charge a,
                                             t_opr_reciperelation c,
                                             t_opr_outpatientpwmrecipede b,
                                             t_bse_deptdesc e
                                        where a.chargeno_chr = c.chargeno_chr
                                          and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                          and a.deptid_chr = e.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and b.itemid_chr = ?");
                    break;
                // Type 2 derives quantity instead of reading it: qty_dec is times_int multiplied
                // by min_qty_dec. For example, 3 times with a minimum quantity of 2 gives qty_dec
                // 6.
                case 2:
                    strSql.Append(@"select 
                                            e.deptname_vchr as deptname_chr, 
                                            a.status_int, 
                                            b.times_int * b.min_qty_dec qty_dec,
                                            b.tolprice_mny   
        
                                        from t_opr_charge a,
                                             t_opr_reciperelation c,
                                             t_opr_outpatientcmrecipede b,
                                             t_bse_deptdesc e
                                        where a.chargeno_chr = c.chargeno_chr
                                          and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                          and a.deptid_chr = e.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and b.itemid_chr = ?");
                    break;
                // Type 3 joins the check recipe table and reads qty_dec as stored. The joins and
                // the four hjalriria filters match the other branches, so the markers fall in the
                // same places.
                case 3:
                    strSql.Append(@"select 
                                            e.deptname_vchr as deptname_chr, 
                                            a.status_int, 
                                            b.qty_dec,
                                            b.tolprice_mny
                                        from t_opr_charge a,
                                             t_opr_reciperelation c,
                                             t_opr_outpatientchkrecipede b,
                                             t_bse_deptdesc e
                                        where a.chargeno_chr = c.chargeno_chr
                                        and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                        and a.deptid_chr = e.deptid_chr
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?
                                        and e.hjalririaid_chr = ?
                                         and b.itemid_chr = ?");
                    break;
                // Type 4 joins the test recipe table. Quantity and total price come straight from
                // its columns, as in type 3.
                case 4:
                    strSql.Append(@"select 
                                            e.deptname_vchr as deptname_chr, 
                                            a.status_int, 
                                            b.qty_dec,
                                            b.tolprice_mny
    
                                       from t_opr_charge a,
                                            t_opr_reciperelation c,
                                            t_opr_outpatienttestrecipede b,
                                            t_bse_deptdesc e
                                       where a.chargeno_chr = c.chargeno_chr
                                        and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                        and a.deptid_chr = e.deptid_chr
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?
                                        and e.hjalririaid_chr = ?
                                        and b.itemid_chr = ?");
                    break;
                // Type 5 joins the ops recipe table, with the same columns and marker layout as
                // types 3 and 4.
                case 5:
                    strSql.Append(@"select 
                                            e.deptname_vchr as deptname_chr, 
                                            a.status_int, 
                                            b.qty_dec,
                                            b.tolprice_mny
    
                                       from t_opr_charge a,
                                            t_opr_reciperelation c,
                                             t_opr_outpatientopsrecipede b,
                                            t_bse_deptdesc e
                                       where a.chargeno_chr = c.chargeno_chr
                                        and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                        and a.deptid_chr = e.deptid_chr
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?
                                        and e.hjalririaid_chr = ?
                                        and b.itemid_chr = ?");
                    break;
                // Type 6 joins the other-recipe table, with the same four output columns and the
                // same marker order as every other branch.
                case 6:
                    strSql.Append(@"select 
                                            e.deptname_vchr as deptname_chr, 
                                            a.status_int, 
                                            b.qty_dec,
                                            b.tolprice_mny   
                                        from t_opr_charge a,
                                             t_opr_reciperelation c,
                                             t_opr_outpatientothrecipede b,
                                             t_bse_deptdesc e
                                        where a.chargeno_chr = c.chargeno_chr
                                        and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                        and a.deptid_chr = e.deptid_chr
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?
                                        and e.hjalririaid_chr = ?
                                        and b.itemid_chr = ?");
                    break;
            }
            // p_DataType 1 filters on the charge's operation date and 2 on its record date. Both
            // bounds are inclusive. The appended text begins with " and", so it continues the
            // where clause of whichever branch was chosen.
            if (p_DataType == 1)
            {
                strSql.Append(@" and a.operdate_dat >= ?
                                 and a.operdate_dat <= ?");
            }
            else if (p_DataType == 2)
            {
                strSql.Append(@" and a.recdate_dat >= ?
                                and a.recdate_dat <= ?");
            }
            using (clsHRPTableService s = new clsHRPTableService())
            {
                try
                {
                    IDataParameter[] prams = null;
                    // The seven ? markers bind by position, not by name: four hjalriria ids, then
                    // the item id that ends every recipe-type branch, then begin and end from the
                    // date clause. Adding a filter means adding a slot here at its marker's
                    // position and raising the count.
                    s.CreateDatabaseParameter(7, out prams);
                    // The first four values fill the hjalriria markers for tables a, b, c and e,
                    // in the order they appear in the statement. All four take the same id, so
                    // only one hjalriria's rows combine.
                    prams[0].Value = p_strHjalririaID;
                    prams[1].Value = p_strHjalririaID;
                    prams[2].Value = p_strHjalririaID;
                    prams[3].Value = p_strHjalririaID;
                    // The item id fills the b.itemid_chr marker, the last marker written by the
                    // switch.
                    prams[4].Value = p_ITEMID;
                    // DateTime.Parse reads the strings with the current culture. A string it
                    // cannot read throws, the catch logs it, and the method returns 0 with an
                    // empty table. A string with no time part parses to midnight, so on the end
                    // bound it compares against the start of that day.
                    prams[5].Value = DateTime.Parse(p_strBegin);
                    prams[6].Value = DateTime.Parse(p_strEnd);
                    // The finished statement runs only after all seven values are bound. The
                    // result table comes back through the same ref pattern as GetItem.
                    lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), ref p_dtResult, prams);
                }
                catch (Exception objEx)
                {
                    // Logged and absorbed like the other methods; the caller sees only the code
                    // and the table.
                    string strErrMsg = objEx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRes = objLogText.LogError(objEx);
                }
            }
            // Returns the service's code, or 0 when parsing or the query threw first.
            return lngRes;
        }

        /// <summary>
        /// 项目回退明细统计
        /// </summary>
        /// <param name="p_DataType">按操作日期1或发生日期2查询</param>
        /// <param name="p_intRecipeType">处方种类</param>
        [AutoComplete]
        public long m_lngGetItemEntry(int p_DataType, int p_intRecipeType, string p_strBegin, string p_strEnd,
                                    string p_ITEMID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Starts at 0 so a failure anywhere in the try shows up to the caller as 0.
            long lngRes = 0;
            // Created before the try so the out table is never null.
            p_dtResult = new DataTable();
            // Built like the summary query: a recipe-type select, then a date clause appended to
            // its where clause.
            StringBuilder strSql = new StringBuilder("");
            // Every branch names its output columns the same way: deptname_chr, deptid_chr,
            // patientname_chr, balance_dat, status_int, patientcardid_chr, unitid_chr, tolqty_dec,
            // unitprice_mny and tolprice_mny. Some branches do this through aliases. balance_dat
            // is always the operation date, even when p_DataType 2 filters by record date.
            switch (p_intRecipeType)
            {
                case 1:
                    // The patient card join is an inner join. A charge whose patient has no card
                    // row for this hjalriria is left out, and a patient with several card rows
                    // appears once per card.
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,              
                                               c.unitid_chr,       
                                               c.tolqty_dec,
                                               c.unitprice_mny,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatientpwmrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f
       
                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and c.itemid_chr = ?");
                    break;
                // Type 2 derives tolqty_dec as times_int multiplied by min_qty_dec, as the summary
                // query does. For example, 4 times with a minimum quantity of 0.5 gives 2.
                case 2:
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,       
                                               c.unitid_chr unitid_chr,
                                               c.times_int * c.min_qty_dec tolqty_dec,
                                               c.unitprice_mny,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard  b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatientcmrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f
                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr 
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ? 
                                          and c.itemid_chr = ?");
                    break;
                // The check recipe table stores unit and price as itemunit_vchr and price_mny, so
                // they are aliased to unitid_chr and unitprice_mny to match the other branches.
                case 3:
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,       
                                               c.itemunit_vchr unitid_chr,
                                               c.qty_dec tolqty_dec,   
                                               c.price_mny unitprice_mny,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatientchkrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f   
                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and c.itemid_chr = ?");
                    break;
                // Type 4 uses the same aliases as type 3 for the test recipe table's unit,
                // quantity and price columns.
                case 4:
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,       
                                               c.itemunit_vchr unitid_chr,
                                               c.qty_dec tolqty_dec,
                                               c.price_mny unitprice_mny,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatienttestrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f   

                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and c.itemid_chr = ?");
                    break;
                // Type 5 reads the ops recipe table with the same aliases as types 3 and 4, so the
                // output columns line up.
                case 5:
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,       
                                               c.itemunit_vchr unitid_chr,
                                               c.qty_dec tolqty_dec,
                                               c.price_mny unitprice_mny,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatientopsrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f 
                                               
                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and c.itemid_chr = ?");
                    break;
                // Type 6 also returns a.patientid_chr, a column no other branch has. Code that
                // reads rows by column name can use it only for this type.
                case 6:
                    strSql.Append(@"select f.deptname_vchr as deptname_chr,
                                               a.deptid_chr,
                                               a.patientid_chr,
                                               d.lastname_vchr as patientname_chr,
                                               a.operdate_dat as balance_dat,
                                               a.status_int,
                                               b.patientcardid_chr,       
                                               c.unitid_chr unitid_chr,
                                               c.qty_dec tolqty_dec,
                                               c.unitprice_mny ,
                                               c.tolprice_mny
                                        from t_opr_charge a,
                                             t_bse_patientcard         b,
                                             t_opr_reciperelation e,
                                             t_opr_outpatientothrecipede c,
                                             t_bse_patient d,
                                             t_bse_deptdesc f   

                                        where a.patientid_chr = b.patientid_chr
                                          and a.chargeno_chr = e.chargeno_chr
                                          and c.outpatrecipeid_chr = e.outpatrecipeid_chr
                                          and a.patientid_chr = d.patientid_chr
                                          and a.deptid_chr = f.deptid_chr
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?
                                          and d.hjalririaid_chr = ?
                                          and e.hjalririaid_chr = ?
                                          and f.hjalririaid_chr = ?
                                          and c.itemid_chr = ?");
                    break;
            }
            // Same choice as the summary query: operation date for 1, record date for 2, both
            // bounds inclusive, appended after the item-id marker.
            if (p_DataType == 1)
            {
                strSql.Append(@"  and a.operdate_dat >= ?
                                  and a.operdate_dat <= ?");
            }
            else if (p_DataType == 2)
            {
                strSql.Append(@"  and a.recdate_dat >= ?
                                  and a.recdate_dat <= ?");
            }
            using (clsHRPTableService s = new clsHRPTableService())
            {
                try
                {
                    IDataParameter[] prams = null;
                    // Nine values in marker order: six hjalriria ids for tables a, b, c, d, e and
                    // f, then the item id, then begin and end. A new table or filter needs its own
                    // slot at the matching position.
                    s.CreateDatabaseParameter(9, out prams);
                    // The six hjalriria values fill the markers for tables a, b, c, d, e and f, in
                    // statement order.
                    prams[0].Value = p_strHjalririaID;
                    prams[1].Value = p_strHjalririaID;
                    prams[2].Value = p_strHjalririaID;
                    prams[3].Value = p_strHjalririaID;
                    prams[4].Value = p_strHjalririaID;
                    prams[5].Value = p_strHjalririaID;
                    // The item id fills the c.itemid_chr marker, which every branch places last.
                    prams[6].Value = p_ITEMID;
                    // Parsed with the current culture. A bad string throws into the catch, giving
                    // 0 and an empty table. A date-only end value is midnight of that day.
                    prams[7].Value = DateTime.Parse(p_strBegin);
                    prams[8].Value = DateTime.Parse(p_strEnd);
                    // Runs the assembled statement with all nine values bound and fills the out
                    // table through the ref parameter.
                    lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), ref p_dtResult, prams);
                }
                catch (Exception objEx)
                {
                    // Logged and not rethrown, matching the other two methods.
                    string strErrMsg = objEx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRes = objLogText.LogError(objEx);
                }
            }
            // Returns the service's code, or 0 if anything in the try threw before the query call
            // completed.
            return lngRes;
        }

    }
}
