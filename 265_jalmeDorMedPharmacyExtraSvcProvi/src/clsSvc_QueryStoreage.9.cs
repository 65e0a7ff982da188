/*
 * Splits prescription drug lines across stock lots that each carry their own retail price, and
 * later writes the chosen lot text back onto saved detail rows. The first method reads each
 * department's lot stock through m_lngGetLotRetailPriceFromDSByDrugdeptidItemid and removes
 * quantity held by orders sorted ahead of the recipe. It then takes each line's quantity from the
 * front lots, merges adjacent identical pieces and renumbers them. It also builds one audit row
 * per line, which it stores in t_opr_lotpricetakeinfo when the recipe's status is 4. The stored
 * LotPriceLotInfo text, made of "newRowNo:lotText" lines, is what m_mthSetRecipeDetailLotnoInfo
 * parses to fill a lot column by row number, so that method finds data only after the first one
 * has saved for the same recipe and hjalriria. Within one call, stock per department and item is
 * cached and reduced as lines consume it, so lines earlier in the table get the earlier lots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    {
        #region 后台排批次/普药单独开单/手工
        /// <summary>
        /// 先不删除，确保方法得到充分验证
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_dtRecipeDetail"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtLotPriceInfo"></param>
        /// <returns></returns>
        public DataTable m_dtSplitAndMergePrescriptionDetail2_____________DELETED(string p_strRecipeID, DataTable p_dtRecipeDetail, string p_strHjalririaID, out DataTable dtLotPriceInfo)
        {
            // Runs only when setting 5101 is "1" for the hjalriria; otherwise the table returns as
            // given and dtLotPriceInfo stays null. dtLotPriceInfo is also null when no line
            // qualifies.
            string mItemid;
            // hrpService is created inside the try and disposed in finally. dtLotPriceInfo is
            // assigned before the try, so the out parameter is set on every path, including when
            // an exception is thrown.
            clsHRPTableService hrpService = null;
            dtLotPriceInfo = null;
            //读取指定科室，指定项目ID下的库存明细
            DataTable dtItemdeptStorItem;
            // Keyed by "execdeptid_itemid", this holds the lot stock still left for that key. It
            // shrinks as each line takes from it, so a second line for the same drug and
            // department draws only from what the first line left.
            Dictionary<string, DataTable> dicItemdeptStorItem;
            try
            {
                hrpService = new clsHRPTableService();
                if (hrpService.m_strGetSysSettingValue("5101", p_strHjalririaID) == "1")
                {
                    // The lot column is added before the table is cloned at dt, so dt and every
                    // split copy carry it; split rows write "lot->qty;" text into it.
                    if (!p_dtRecipeDetail.Columns.Contains("lotno_vchr")) p_dtRecipeDetail.Columns.Add("lotno_vchr");
                    // Only rows whose recipeclass is 1 or 2 are split, and rows of any other class
                    // are never touched. The list keeps the table's row order, and that order
                    // decides which line gets the front lots.
                    List<DataRow> cutprice = p_dtRecipeDetail.Select("recipeclass=1 or recipeclass=2").ToList();
                    if (cutprice.Count > 0)
                    {
                        // Holds one audit row per processed line that found stock, covering stock,
                        // occupancy and take text. Every column is an untyped string and is
                        // converted only when the rows are saved.
                        dtLotPriceInfo = new DataTable();
                        dtLotPriceInfo.Columns.Add("ChargeItemID");
                        dtLotPriceInfo.Columns.Add("OriginRowNo");
                        dtLotPriceInfo.Columns.Add("ChargeItemName");
                        dtLotPriceInfo.Columns.Add("OpchargeFlg");
                        dtLotPriceInfo.Columns.Add("PackQty");
                        dtLotPriceInfo.Columns.Add("DrugDeptID");
                        dtLotPriceInfo.Columns.Add("DoctPerQty");
                        dtLotPriceInfo.Columns.Add("DoctTotalQty");
                        dtLotPriceInfo.Columns.Add("OccupyRecipes");
                        dtLotPriceInfo.Columns.Add("LotPriceDetail");
                        dtLotPriceInfo.Columns.Add("LotPriceTakeInfo");
                        dtLotPriceInfo.Columns.Add("LotPriceLotInfo");
                        dicItemdeptStorItem = new Dictionary<string, DataTable>();//避免重复查询，存储科室下项目库存的信息
                        // Holds the occupancy text built the first time a key is fetched, so later
                        // lines with the same key reuse it instead of querying again.
                        Dictionary<string, string> dicItemdeptOccupyRecipes = new Dictionary<string, string>();//缓存非挑药单占用信息
                        #region 原代码转换
                        // dt starts as an empty copy of the schema and collects the new rows
                        // before they replace the source rows.
                        DataTable dt = p_dtRecipeDetail.Clone();

                        foreach (DataRow dr in cutprice)
                        {
                            mItemid = dr["itemid"].ToString();
                            string execdeptid = dr["execdeptid_chr"].ToString();
                            string storageKey = string.Format("{0}_{1}", execdeptid, mItemid);
                            // This is true when opchargeflg_int is "0". In that case the
                            // outpatient columns oprealgross_int and opretailprice_int are read
                            // and written, and otherwise the inpatient ip columns are used; it is
                            // stored as "0" or "1" in OpchargeFlg.
                            bool isOpChargeFlg = dr["opchargeflg_int"].ToString()=="0";
                            DataRow taketemp = dtLotPriceInfo.NewRow();
                            taketemp["ChargeItemID"] = mItemid;
                            // deductrowno is the key that later links this audit row to the
                            // renumbered rows through dicLotnoAfter.
                            taketemp["OriginRowNo"] = Convert.ToInt32(dr["deductrowno"]);
                            taketemp["ChargeItemName"] = dr["itemname"].ToString();
                            taketemp["OpchargeFlg"] = isOpChargeFlg?"0":"1";
                            taketemp["PackQty"] = dr["packqty_dec"];
                            taketemp["DrugDeptID"] = execdeptid;
                            taketemp["DoctPerQty"] = dr["qty_dec"];
                            taketemp["DoctTotalQty"] = dr["quantity"];


                            #region 查看库存
                            dtItemdeptStorItem = null;
                            // A cached key already has occupancy subtracted and earlier lines'
                            // takes removed, so the detail text built here lists only the stock
                            // that is left, and no new query runs.
                            if (dicItemdeptStorItem.ContainsKey(storageKey))
                            {
                                dtItemdeptStorItem = dicItemdeptStorItem[storageKey];
                                taketemp["OccupyRecipes"] = dicItemdeptOccupyRecipes[storageKey];
                                var sbLotPriceDetail = new StringBuilder();
                                int detailcount = 1;
                                foreach (DataRow detalrow in dtItemdeptStorItem.Rows)
                                {
                                    sbLotPriceDetail.AppendLine($"{detailcount++} 批号={detalrow["lotno_vchr"].ToString()} 库存量={detalrow[isOpChargeFlg?"oprealgross_int":"iprealgross_int"].ToString()} 价格={detalrow[isOpChargeFlg?"opretailprice_int":"ipretailprice_int"].ToString()} 库存明细ID={detalrow["seriesid_int"].ToString()} 入库时间={Convert.ToDateTime(detalrow["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")} 有效期={Convert.ToDateTime(detalrow["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")}");
                                }
                                taketemp["LotPriceDetail"] = sbLotPriceDetail.ToString().Trim();
                            }
                            else
                            {
                                // The lot rows come back in an order that becomes the order of
                                // consumption, because both loops below take Rows[0] each time.
                                m_lngGetLotRetailPriceFromDSByDrugdeptidItemid(execdeptid, mItemid, out dtItemdeptStorItem, p_strHjalririaID);


                                // When no stock rows come back, nothing is cached for the key. A
                                // later line with the same key then queries again, and this line
                                // falls to the branch that keeps it unchanged.
                                if (dtItemdeptStorItem != null && dtItemdeptStorItem.Rows.Count > 0)
                                {
                                    var sbLotPriceDetail = new StringBuilder();
                                    int detailcount = 1;
                                    foreach (DataRow detalrow in dtItemdeptStorItem.Rows)
                                    {
                                        sbLotPriceDetail.AppendLine($"{detailcount++} 批号={detalrow["lotno_vchr"].ToString()} 库存量={detalrow[isOpChargeFlg ? "oprealgross_int" : "iprealgross_int"].ToString()} 价格={detalrow[isOpChargeFlg ? "opretailprice_int" : "ipretailprice_int"].ToString()} 库存明细ID={detalrow["seriesid_int"].ToString()} 入库时间={Convert.ToDateTime(detalrow["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")} 有效期={Convert.ToDateTime(detalrow["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")}");
                                    }
                                    taketemp["LotPriceDetail"] = sbLotPriceDetail.ToString().Trim();
                                    DataTable itemdeptStorOccupy;
                                    // Reads the quantity that other orders hold against this
                                    // department and item. It runs only on a cache miss, so
                                    // occupancy is subtracted once per key.
                                    m_lngGetLotpriceOccupyInventoryByDrugdeptidItemid(mItemid, execdeptid, p_strHjalririaID, out itemdeptStorOccupy);

                                    var sbOccupyRecipes = new StringBuilder();
                                    if (itemdeptStorOccupy != null && itemdeptStorOccupy.Rows.Count > 0)
                                    {
                                        //先分配位置在前的单据，其他的行占用也计算入非当前排药单。防止个别情况下，机器记录占用前清除了待发药单据。
                                        var dv = itemdeptStorOccupy.DefaultView;
                                        // Sorting by orderno lets the loop count the orders ahead
                                        // of the current recipe. Summing stops at the first row
                                        // whose orderno equals p_strRecipeID, and if the recipe is
                                        // absent every row counts.
                                        dv.Sort = "orderno ASC";
                                        var dtOccupySort = dv.ToTable();
                                        // Running total of the quantity already occupied by orders
                                        // ahead of this recipe.
                                        decimal tollmyflg = 0;//预计需要的量
                                        var detailcounter = 1;
                                        foreach (DataRow dro in dtOccupySort.Rows)
                                        {
                                            string currorderno = dro["orderno"].ToString();
                                            if (currorderno == p_strRecipeID)
                                            {
                                                break;
                                            }
                                            tollmyflg = tollmyflg + clsCommon.ConvertObjToDecimal(dro["tolqty_dec"]);
                                            sbOccupyRecipes.AppendLine($"{detailcounter++} 单据号={dro["orderno"].ToString()} 占用类型={dro["octype"].ToString()} 占用量={dro["tolqty_dec"].ToString()} 占用周期={Convert.ToDateTime(dro["recordtime"]).ToString("yyyy-MM-dd_HH:mm:ss")}-{Convert.ToDateTime(dro["totime"]).ToString("yyyy-MM-dd_HH:mm:ss")}");

                                        }
                                        //计算可用量

                                        while (tollmyflg > 0 && dtItemdeptStorItem.Rows.Count > 0)
                                        {
                                            // The occupied quantity is taken from the front lots.
                                            // For an occupied 5 with lots of 3 then 10, the first
                                            // lot is removed (5 - 3 = 2) and the second drops to
                                            // 8. If occupancy exceeds all stock the table ends
                                            // empty, is still cached, and later lines with this
                                            // key stay unsplit.
                                            DataRow firstLotno = dtItemdeptStorItem.Rows[0];
                                            var lotQty = clsCommon.ConvertObjToDecimal(firstLotno[isOpChargeFlg ? "oprealgross_int" : "iprealgross_int"]);

                                            if (lotQty < tollmyflg)
                                            {
                                                tollmyflg = tollmyflg - lotQty;
                                                dtItemdeptStorItem.Rows.RemoveAt(0);
                                                continue;
                                            }
                                            else
                                            {
                                                firstLotno[isOpChargeFlg ? "oprealgross_int" : "iprealgross_int"] = (lotQty - tollmyflg);
                                                tollmyflg = 0;
                                                break;

                                            }
                                        }
                                    }

                                    // A key reaches this point only once because of the
                                    // ContainsKey check above. Both maps are filled together so
                                    // the cached branch can read occupancy by the same key.
                                    dicItemdeptOccupyRecipes.Add(storageKey,sbOccupyRecipes.ToString().Trim());
                                    taketemp["OccupyRecipes"] = dicItemdeptOccupyRecipes[storageKey];
                                    dicItemdeptStorItem.Add(storageKey, dtItemdeptStorItem);
                                }
                            }
                            #endregion

                            if (dtItemdeptStorItem != null && dtItemdeptStorItem.Rows.Count > 0)
                            {
                                #region 退药拆分到不同批次
                                // Example: for quantity 10 with lot A (gross 4, price 2.5) then
                                // lot B (gross 20, price 3), lot A is used up and gives a row of 4
                                // at 2.5 marked "A->4;". Lot B then gives a row of 6 at 3 marked
                                // "B->6;", and B's gross drops to 14 in the cache.
                                var soucesoucequantity = clsCommon.ConvertObjToDecimal(dr["quantity"].ToString());
                                var reallocationRows = new List<DataRow>();
                                var tolconutQflg = soucesoucequantity;
                                var detailcounter = 1;
                                var sbLotPriceTakeInfo = new StringBuilder();
                                // Each piece is a full copy of the source row made through
                                // ItemArray, with quantity, price, submoney and the lot text
                                // overwritten.
                                while (tolconutQflg > 0 && dtItemdeptStorItem.Rows.Count>0)
                                {
                                    DataRow currentLotno = dtItemdeptStorItem.Rows[0];
                                    var currLotNoRetailPrice = clsCommon.ConvertObjToDecimal(currentLotno[isOpChargeFlg ? "opretailprice_int" : "ipretailprice_int"]);
                                    var currLotNogross = clsCommon.ConvertObjToDecimal(currentLotno[isOpChargeFlg ? "oprealgross_int" : "iprealgross_int"]);
                                    string currLotNo = currentLotno["lotno_vchr"].ToString();
                                    if (currLotNogross < tolconutQflg)
                                    {
                                        DataRow dtRow = p_dtRecipeDetail.NewRow();
                                        dtRow.ItemArray = dr.ItemArray;
                                        dtRow["lotno_vchr"] = $"{currLotNo}->{currLotNogross};";
                                        dtRow["quantity"] = currLotNogross;
                                        dtRow["price"] = currLotNoRetailPrice;
                                        // For rows whose flag is not "0", submoney is the lot
                                        // price itself. For flag "0" rows it is the price divided
                                        // by packqty_dec and rounded to 4 places, for example 12 /
                                        // 10 = 1.2.
                                        dtRow["submoney"] = !isOpChargeFlg ? currLotNoRetailPrice : clsCommon.Round(currLotNoRetailPrice / clsCommon.ConvertObjToDecimal(dtRow["packqty_dec"]), 4);
                                        reallocationRows.Add( dtRow);

                                        tolconutQflg = tolconutQflg - currLotNogross;
                                        sbLotPriceTakeInfo.AppendLine($"{detailcounter++} 库存明细ID={dtItemdeptStorItem.Rows[0]["seriesid_int"].ToString()} 批次号={currLotNo} 批次价格={currLotNoRetailPrice} 取量={currLotNogross} 库存变化={currLotNogross}->0");

                                        dtItemdeptStorItem.Rows.RemoveAt(0);
                                        continue;
                                    }
                                    else
                                    {
                                        DataRow dtRow = p_dtRecipeDetail.NewRow();
                                        dtRow.ItemArray = dr.ItemArray;
                                        dtRow["lotno_vchr"] = $"{currLotNo}->{tolconutQflg};";
                                        dtRow["quantity"] = tolconutQflg;
                                        dtRow["price"] = currLotNoRetailPrice;
                                        dtRow["submoney"] = !isOpChargeFlg ? currLotNoRetailPrice : clsCommon.Round(currLotNoRetailPrice / clsCommon.ConvertObjToDecimal(dtRow["packqty_dec"]), 4);
                                        reallocationRows.Add(dtRow);
                                        // Only the last lot taken stays in the table, with its
                                        // gross reduced, so the next line with this key starts
                                        // from it.
                                        currentLotno[isOpChargeFlg ? "oprealgross_int" : "iprealgross_int"] = currLotNogross-tolconutQflg;

                                        sbLotPriceTakeInfo.AppendLine($"{detailcounter++} 库存明细ID={dtItemdeptStorItem.Rows[0]["seriesid_int"].ToString()} 批次号={currLotNo} 批次价格={currLotNoRetailPrice} 取量={tolconutQflg} 库存变化={currLotNogross}->{currLotNogross-tolconutQflg}");

                                        tolconutQflg = 0;
                                        break;
                                    }
                                }
                                // Any quantity the lots could not cover stays on a copy of the
                                // line at its original price.
                                if (tolconutQflg > 0)
                                {
                                    DataRow dtRow = p_dtRecipeDetail.NewRow();
                                    dtRow.ItemArray = dr.ItemArray;
                                    dtRow["quantity"] = tolconutQflg;
                                    reallocationRows.Add(dtRow);
                                }
                                // Commits the gross edits so the cached table holds the reduced
                                // stock as its current values for the following lines.
                                dtItemdeptStorItem.AcceptChanges();
                                dicItemdeptStorItem[storageKey] = dtItemdeptStorItem;
                                taketemp["LotPriceTakeInfo"] = sbLotPriceTakeInfo.ToString().Trim();

                                // A single piece overwrites the source row in place and is copied
                                // into dt, while several pieces go into dt as separate rows.
                                // Either way the source row itself is removed from
                                // p_dtRecipeDetail further down.
                                if (reallocationRows.Count == 1)
                                {
                                    dr["lotno_vchr"] = reallocationRows[0]["lotno_vchr"];
                                    dr["quantity"] = reallocationRows[0]["quantity"];
                                    dr["price"] = reallocationRows[0]["price"];
                                    dr["submoney"] = reallocationRows[0]["submoney"];
                                    var lotnorow = dt.NewRow();
                                    lotnorow.ItemArray = dr.ItemArray;
                                    dt.Rows.Add(lotnorow);

                                }
                                else if (reallocationRows.Count > 1)
                                {
                                    foreach (var reallocationRow in reallocationRows)
                                    {
                                        var lotnorow = dt.NewRow();
                                        lotnorow.ItemArray = reallocationRow.ItemArray;
                                        dt.Rows.Add(lotnorow);
                                    }


                                }
                                // An audit row is added only when stock existed, so lines kept
                                // unsplit have none.
                                dtLotPriceInfo.Rows.Add(taketemp);
                                #endregion
                                
                            }
                            else
                            {
                                //如果没库存，就维持原样
                                var lotnorow = dt.NewRow();
                                // With no stock, the line is copied unchanged and keeps its price
                                // and lot value.
                                lotnorow.ItemArray = dr.ItemArray;
                                dt.Rows.Add(lotnorow);
                            }
                        }
                        if (dt.Rows.Count > 0)
                        {
                            DataTable dt2=dt.Clone();
                            // These columns are ignored when deciding whether two adjacent rows
                            // are the same line, and the names are compared case-insensitively.
                            // price and submoney are compared like any other column, so only
                            // adjacent pieces with the same price merge.
                            string[] mFields = new string[]{"quantity","lotno_vchr","SUMMONEY","SORTNO","DEDUCTROWNO" };
                            List<string> mFiledsLowers = mFields.Select(m => m.ToLower()).ToList();
                            dt2.ImportRow(dt.Rows[0]);
                            // Each row is compared only with the last row kept in dt2, so only
                            // consecutive rows can merge. mIsDiffrent stays true when every
                            // compared column matches.
                            for (int barRow = 1; barRow < dt.Rows.Count; barRow++)
                            {
                                DataRow mRowBar= dt.Rows[barRow];
                                DataRow mRow2 = dt2.Rows[dt2.Rows.Count-1];
                                var mIsDiffrent = true;
                                foreach (DataColumn mColumn in dt.Columns)
                                {
                                    #region 看似多此一举，实则为了增加动态功能，用于不确定后者是否对字段列添加了id
                                    if (mFiledsLowers.Contains(mColumn.ColumnName.ToLower()))
                                    {
                                        continue;
                                    }
                                    #endregion
                                    if (!Equals(mRowBar[mColumn.ColumnName], mRow2[mColumn.ColumnName]))
                                    {
                                        mIsDiffrent = false;
                                        break;
                                    }
                                }
                                if (mIsDiffrent)
                                {
                                    // A merge sums the quantities and joins the lot texts, so
                                    // "A->4;" and "A->2;" become quantity 6 with "A->4;A->2;".
                                    mRow2["quantity"] = Convert.ToDecimal(mRow2["quantity"]) + Convert.ToDecimal(mRowBar["quantity"]);
                                    mRow2["lotno_vchr"] = $"{mRow2["lotno_vchr"]}{mRowBar["lotno_vchr"]}";
                                    continue;
                                }
                                dt2.ImportRow(mRowBar);
                            }
                            // dt is refilled from dt2 so the rest of the method works on the
                            // merged rows.
                            dt.Clear();
                            foreach (DataRow mRow in dt2.Rows)
                            {
                                dt.ImportRow(mRow);
                            }

                            // New numbers start after the highest deductrowno and sortno in the
                            // whole table, read before the source rows are removed. Field<decimal>
                            // requires both columns to hold decimals. For example, a maximum
                            // deductrowno of 5 with three new rows gives 6, 7 and 8.
                            decimal mAllDeductrownoBefore = p_dtRecipeDetail.AsEnumerable().Max(m => m.Field<decimal>("deductrowno"));
                            decimal mAllSortnoBefore = p_dtRecipeDetail.AsEnumerable().Max(m => m.Field<decimal>("sortno"));

                            Dictionary<int, List<string>> dicLotnoAfter=new Dictionary<int, List<string>>();
                            foreach (DataRow mRow in dt.Rows)
                            {
                                // The original number is read before it is overwritten, so that
                                // each new row can be grouped under the source line it came from.
                                int mOriginRowNo = Convert.ToInt32(mRow["deductrowno"]);
                                object mLotnoBeforeInfo = mRow["lotno_vchr"];

                                    int mNewId = (int)(++mAllDeductrownoBefore);
                                if (dicLotnoAfter.ContainsKey(mOriginRowNo))
                                {
                                    // Each entry has the form "newId:lotText", such as "6:A->4;",
                                    // which is the format m_mthSetRecipeDetailLotnoInfo parses.
                                    dicLotnoAfter[mOriginRowNo].Add($"{mNewId}:{mLotnoBeforeInfo}");
                                }
                                else
                                {
                                    dicLotnoAfter.Add(mOriginRowNo, new List<string>() {$"{mNewId}:{mLotnoBeforeInfo}"});
                                }
                                mRow["deductrowno"] = mNewId;
                                mRow["sortno"] = (++mAllSortnoBefore);
                            }
                            // The source rows are removed and the new rows appended at the end,
                            // while rows of other classes keep their place.
                            foreach (DataRow mRow in cutprice)
                            {
                                p_dtRecipeDetail.Rows.Remove(mRow);
                            }
                            foreach (DataRow mRow in dt.Rows)
                            {
                                p_dtRecipeDetail.ImportRow(mRow);
                            }
                            p_dtRecipeDetail.AcceptChanges();
                            // LotPriceLotInfo joins the entries with CRLF. An audit row whose
                            // origin number produced no new rows keeps this value empty.
                            foreach (DataRow dro in dtLotPriceInfo.Rows)
                            {
                                int currddeductrowno = Convert.ToInt32(dro["OriginRowNo"]);
                                if(dicLotnoAfter.ContainsKey(currddeductrowno))
                                dro["LotPriceLotInfo"] = string.Join("\r\n", dicLotnoAfter[currddeductrowno]);
                            }
                        }
                        // Saving runs only when the recipe's pstauts_int in t_opr_outpatientrecipe
                        // is 4. Otherwise the audit table is only handed back through the out
                        // parameter.
                        if (dtLotPriceInfo.Rows.Count>0)
                        {
                            #region 保存批次成本计算的记录
                            string sqlGetRecipe = @"select pstauts_int from t_opr_outpatientrecipe t where outpatrecipeid_chr=? and hjalririaid_chr= ?";
                            IDataParameter[] prams = null;
                            hrpService.CreateDatabaseParameter(2, ref prams);

                            prams[0].Value=p_strRecipeID;
                            prams[1].Value=p_strHjalririaID;

                            DataTable dtRecipe = null;
                            long retval = hrpService.lngGetDataTableWithParameters(sqlGetRecipe, ref dtRecipe, prams);
                            if (dtRecipe != null && dtRecipe.Rows.Count > 0)
                            {
                                int pstauts_int = Convert.ToInt32(dtRecipe.Rows[0]["pstauts_int"]);
                                if (pstauts_int == 4)
                                {
                                    //先删除
                                    sqlGetRecipe = @"delete from t_opr_lotpricetakeinfo where outpatrecipeid_chr=? and hjalririaid_chr=?";
                                    // The stored take-info for this recipe is deleted first, so a
                                    // repeated call replaces the records instead of adding to
                                    // them.
                                    prams = null;
                                    hrpService.CreateDatabaseParameter(2, ref prams);

                                    prams[0].Value=p_strRecipeID;
                                    prams[1].Value=p_strHjalririaID;

                                    long efflines = 0;
                                    retval = hrpService.lngExecuteParameterSQL(sqlGetRecipe, ref efflines, prams);


                                    //再插入
                                    string sqlSaveTakeinfo = @"insert into t_opr_lotpricetakeinfo(
outpatrecipeid_chr,hjalririaid_chr,ChargeItemID,ChargeItemName,
OpchargeFlg,PackQty,DrugDeptID,DoctPerQty,
DoctTotalQty,OccupyRecipes,LotPriceDetail,LotPriceTakeInfo,
LotPriceLotInfo,ORIGINROWNO,SOURCE,PATIENTID_CHR
) values(
?,?,?,?,
?,?,?,?,
?,?,?,?,
?,?,0,?
)";
                                    // The fifteen types follow the order of the fifteen
                                    // placeholders. SOURCE is written as the literal 0 and takes
                                    // no parameter.
                                    DbType[] dbTypes = {DbType.String,DbType.String,DbType.String,DbType.String,
                                            DbType.Int16,DbType.Decimal,DbType.String,DbType.Decimal,
                                            DbType.Decimal,DbType.String,DbType.String,DbType.String,
                                            DbType.String,DbType.Int16,DbType.String
                                        };
                                    // The layout is column-major: there is one array per
                                    // parameter, each holding one value per audit row. They are
                                    // filled in placeholder order through arrPosition, so the
                                    // order of the assignments below must match dbTypes.
                                    object[][] arrObjectValues = new object[dbTypes.Length][];

                                    for (int i = 0; i < arrObjectValues.Length; i++)
                                    {
                                        arrObjectValues[i] = new object[dtLotPriceInfo.Rows.Count];
                                    }
                                    for (int idtRow = 0; idtRow < dtLotPriceInfo.Rows.Count; idtRow++)
                                    {
                                        int arrPosition = 0;
                                        DataRow row = dtLotPriceInfo.Rows[idtRow];

                                        arrObjectValues[arrPosition++][idtRow]= p_strRecipeID;
                                        arrObjectValues[arrPosition++][idtRow]= p_strHjalririaID;
                                        arrObjectValues[arrPosition++][idtRow]= row["ChargeItemID"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["ChargeItemName"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= Convert.ToInt16(row["OpchargeFlg"]);
                                        arrObjectValues[arrPosition++][idtRow]= Convert.ToDecimal(row["PackQty"]);
                                        arrObjectValues[arrPosition++][idtRow]= row["DrugDeptID"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= Convert.ToDecimal(row["DoctPerQty"]);
                                        arrObjectValues[arrPosition++][idtRow]= Convert.ToDecimal(row["DoctTotalQty"]);
                                        arrObjectValues[arrPosition++][idtRow]= row["OccupyRecipes"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["LotPriceDetail"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["LotPriceTakeInfo"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["LotPriceLotInfo"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["OriginRowNo"].ToString();
                                        arrObjectValues[arrPosition++][idtRow]= row["PATIENTID_CHR"].ToString();


                                    }
                                    retval = hrpService.m_lngSaveArrayWithParameters(sqlSaveTakeinfo, arrObjectValues, dbTypes);

                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown. The table is returned in whatever
                // state it had reached, and dtLotPriceInfo may be partly filled.
                var log = new clsLogText();
                log.LogError("批次价格处理出错：" + ex.Message);
                log.LogError(ex);
            }
            finally
            {
                if (hrpService != null)
                {
                    hrpService.Dispose(); hrpService = null;
                }
            }

            return p_dtRecipeDetail;
        }

        /// <summary>
        /// 保存时，根据批次记录，对明细进行合并。
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="filedRecipID"></param>
        /// <param name="filedRowno2"></param>
        /// <param name="filedLotno"></param>
        /// <param name="p_dtRecipeDetail"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>

        public DataTable m_mthSetRecipeDetailLotnoInfo(string p_strRecipeID, string filedRecipID, string filedRowno2, string filedLotno, DataTable p_dtRecipeDetail, string p_strHjalririaID)
        {
            // Behind the same setting 5101 gate, this reads the LotPriceLotInfo text saved by the
            // split method for this recipe and hjalriria. It writes each lot text onto the detail
            // row whose filedRowno2 value equals the saved new row number. When no records are
            // stored, the table is returned unchanged.
            clsHRPTableService hrpService = null;
            try
            {
                hrpService = new clsHRPTableService();
                if (hrpService.m_strGetSysSettingValue("5101", p_strHjalririaID) == "1")
                {
                    string sqlgetLotnocosthistory =
                        @"select t.lotpricelotinfo from jalmedor.t_opr_lotpricetakeinfo t where t.outpatrecipeid_chr=? and t.hjalririaid_chr=?";
                    IDataParameter[] sqlpr = null;
                    hrpService.CreateDatabaseParameter(2, ref sqlpr);
                    sqlpr[0].Value = p_strRecipeID;
                    sqlpr[1].Value = p_strHjalririaID;
                    DataTable dtpaiinfo = null;
                    long lngRes = hrpService.lngGetDataTableWithParameters(sqlgetLotnocosthistory, ref dtpaiinfo, sqlpr);
                    if (dtpaiinfo != null && dtpaiinfo.Rows.Count > 0)
                    {
                        Dictionary<string, string> dicLotnoMapping = new Dictionary<string, string>();
                        foreach (DataRow dr in dtpaiinfo.Rows)
                        {
                            // Splits on LF with an optional CR, matching the CRLF join used when
                            // the text was built, and empty lines are skipped.
                            string[] itemarr = Regex.Split(dr["lotpricelotinfo"].ToString(), "\\r?\\n");
                            foreach (string item in itemarr)
                            {
                                if (string.IsNullOrEmpty(item))
                                {
                                    continue;
                                }
                                // Each line needs a colon: the text before the first colon is the
                                // key and the rest is the lot text, so "6:A->4;B->2;" maps "6" to
                                // "A->4;B->2;". A key repeated across stored rows makes Add throw;
                                // the exception is caught below and the table is returned without
                                // lot changes, because nothing is written until the map is
                                // complete.
                                int index = item.IndexOf(":");
                                string lotkey = item.Substring(0, index);
                                string lotvalue = item.Substring(index + 1);
                                dicLotnoMapping.Add(lotkey, lotvalue);
                            }
                        }

                        foreach (DataRow dr in p_dtRecipeDetail.Rows)
                        {
                            // Only rows whose filedRecipID column matches p_strRecipeID are
                            // updated, so rows of other recipes are left alone. A row whose number
                            // has no entry keeps its lot value.
                            string currRecipeid = dr[filedRecipID].ToString();
                            if (currRecipeid == p_strRecipeID)
                            {
                                string currRowno2 = dr[filedRowno2].ToString();
                                if (dicLotnoMapping.ContainsKey(currRowno2))
                                    dr[filedLotno] = dicLotnoMapping[currRowno2];
                            }
                        }
                        // Commits the lot edits so the returned rows show no pending changes.
                        p_dtRecipeDetail.AcceptChanges();

                    }
                }
            }
            catch (Exception ex)
            {
                var log = new clsLogText();

                // The error is logged only, and the table goes back as far as it had been updated.
                log.LogError(ex);
            }
            finally
            {
                if (hrpService != null)
                {
                    hrpService.Dispose(); hrpService = null;
                }
            }

            return p_dtRecipeDetail;
        }
        #endregion
    }
}
