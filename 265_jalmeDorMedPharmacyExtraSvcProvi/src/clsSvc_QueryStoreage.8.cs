/*
 * Splits prescription detail rows by the price of stock lots when the lot-price setting is on, and
 * records how each drug's quantity was taken from its lots. For each drug row, the method loads
 * the lots held by the dispensing department and subtracts stock already held by earlier orders.
 * It then takes the quantity from the lots in the order the lookup returns them, grouping takes of
 * equal price into one or more replacement rows. A cache keyed by department and item carries
 * leftover stock from one row to the next, so a repeated item draws from what earlier rows left.
 * The resulting take log is saved to t_opr_lotpricetakeinfo only when the recipe's pstauts_int is
 * 4.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    {


        /// <summary>
        /// Returns p_dtRecipeDetail changed in place. Rows of recipeclass 1 or 2 get lotno_vchr,
        /// quantity, price and submoney from the lots, or are replaced by several rows when the
        /// lots carry more than one price. dtLotPriceInfo stays null when the table is empty, the
        /// setting is off or no row has recipeclass 1 or 2. On any exception the error is logged
        /// and the table is returned as it stands at that point, possibly half changed.
        /// </summary>
        public DataTable m_dtSplitAndMergePrescriptionDetail(String p_strRecipeID, DataTable p_dtRecipeDetail, string p_strHjalririaID, out DataTable dtLotPriceInfo)
        {
            clsHRPTableService objHRPServ = null;
            dtLotPriceInfo = null;
            try
            {
                // An empty table returns before the service is created or any setting is read.
                if (p_dtRecipeDetail.Rows.Count == 0)
                    return p_dtRecipeDetail;
                objHRPServ = new clsHRPTableService();
                // Any value other than "1" for setting 5101 leaves the detail untouched and
                // dtLotPriceInfo null.
                if (objHRPServ.m_strGetSysSettingValue("5101", p_strHjalririaID) != "1")
                {
                    //没有批次价格管理的处理
                    return p_dtRecipeDetail;
                }
                // Split rows record their lot takes here as text such as "L1->4;L2->3;", so the
                // column must exist before any row is cloned.
                if (!p_dtRecipeDetail.Columns.Contains("lotno_vchr"))
                    p_dtRecipeDetail.Columns.Add("lotno_vchr");
                // The current maxima seed the numbering of rows added by a split. With a
                // deductrowno maximum of 5, two new rows get 6 and 7, so they do not collide with
                // existing rows.
                decimal decDeductrowno = p_dtRecipeDetail.AsEnumerable().Max(m => m.Field<decimal>("deductrowno"));
                decimal decSortno = p_dtRecipeDetail.AsEnumerable().Max(m => m.Field<decimal>("sortno"));

                // Only recipeclass 1 and 2 rows are split; other rows pass through unchanged.
                List<DataRow> lstPreQuery = p_dtRecipeDetail.Select("recipeclass=1 or recipeclass=2").ToList<DataRow>();
                if (lstPreQuery.Count == 0)
                    return p_dtRecipeDetail;
                // Holds one log row per processed detail row. Its columns mirror the insert at the
                // end, and all of them hold text until they are converted there.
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
                dtLotPriceInfo.Columns.Add("PATIENTID_CHR");
                dtLotPriceInfo.Columns.Add("DOSAGEUNIT_CHR");
                dtLotPriceInfo.Columns.Add("UNIT_CHR");
                dtLotPriceInfo.Columns.Add("SPEC_VCHR");

                // Both are keyed by execdeptid_chr + "_" + itemid. dicLotPriceVal holds the lots
                // still available after earlier rows took from them, and dicLotPriceOccupyInfo
                // holds the occupation text built when the key was first seen.
                Dictionary<string, DataTable> dicLotPriceVal = new Dictionary<string, DataTable>();
                Dictionary<string, string> dicLotPriceOccupyInfo = new Dictionary<string, string>();
                // Rows created by multi-price splits are appended only after the loop, so the
                // table is not changed while lstPreQuery is walked.
                List<DataRow> lstAddRow = new List<DataRow>();
                foreach (DataRow dr in lstPreQuery)
                {
                    string itemId = dr["itemid"].ToString();
                    string strDeptAndItemid = dr["execdeptid_chr"].ToString()+"_"+itemId;
                    // An opchargeflg_int of "0" selects a lot's op columns (oprealgross_int,
                    // opretailprice_int); any other value selects the ip columns.
                    bool isOp = dr["opchargeflg_int"].ToString() == "0";
                    DataRow drNew = dtLotPriceInfo.NewRow();
                    #region 信息记录
                    drNew["ChargeItemID"] = itemId;
                    drNew["OriginRowNo"] = Convert.ToInt32(dr["deductrowno"]);
                    drNew["ChargeItemName"] = dr["itemname"].ToString();
                    drNew["OpchargeFlg"] = isOp ? "0" : "1";
                    drNew["PackQty"] = dr["packqty_dec"];
                    drNew["DrugDeptID"] = dr["execdeptid_chr"].ToString();
                    drNew["DoctPerQty"] = dr["qty_dec"];
                    drNew["DoctTotalQty"] = dr["quantity"];
                    drNew["PATIENTID_CHR"] = dr["PATIENTID_CHR"];
                    drNew["DOSAGEUNIT_CHR"] = dr["dosageunit_chr"];
                    drNew["UNIT_CHR"] = dr["unit"];
                    drNew["SPEC_VCHR"] = dr["itemspec_vchr"];
                    #endregion
                    DataTable dtLotPriceVal = null;
                    // A key seen before reuses the cached lots. Their stock already reflects
                    // occupation and earlier rows, so the detail text shows what is left rather
                    // than the stored stock.
                    if (dicLotPriceVal.ContainsKey(strDeptAndItemid))
                    {
                        dtLotPriceVal = dicLotPriceVal[strDeptAndItemid];
                        drNew["OccupyRecipes"] = dicLotPriceOccupyInfo[strDeptAndItemid];
                        StringBuilder sb = new StringBuilder();
                        int j = 1;
                        foreach (DataRow drLotPriceVal in dtLotPriceVal.Rows)
                        {
                            sb.AppendLine(string.Format("{0} 批号={1} 库存量={2} 价格={3} 库存明细ID={4} 入库时间={5} 有效期={6}",
                                j++, drLotPriceVal["lotno_vchr"].ToString(), drLotPriceVal[isOp ? "oprealgross_int" : "iprealgross_int"].ToString(),
                                drLotPriceVal[isOp ? "opretailprice_int" : "ipretailprice_int"].ToString(), drLotPriceVal["seriesid_int"].ToString(),
                                Convert.ToDateTime( drLotPriceVal["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss"), Convert.ToDateTime( drLotPriceVal["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")));
                        }
                        drNew["LotPriceDetail"] = sb.ToString().Trim();
                    }
                    else
                    {
                        // The first time a key appears, its lots are loaded. If none come back,
                        // nothing is cached, so a later row with the same key queries again.
                        m_lngGetLotRetailPriceFromDSByDrugdeptidItemid(dr["execdeptid_chr"].ToString(), itemId, out dtLotPriceVal, p_strHjalririaID);
                        if (dtLotPriceVal != null && dtLotPriceVal.Rows.Count > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            int j = 1;
                            foreach (DataRow drLotPriceVal in dtLotPriceVal.Rows)
                            {
                                sb.AppendLine(string.Format("{0} 批号={1} 库存量={2} 价格={3} 库存明细ID={4} 入库时间={5} 有效期={6}",
                                    j++, drLotPriceVal["lotno_vchr"].ToString(), drLotPriceVal[isOp?"oprealgross_int":"iprealgross_int"].ToString(),
                                    drLotPriceVal[isOp?"opretailprice_int":"ipretailprice_int"].ToString(), drLotPriceVal["seriesid_int"].ToString(),
                                    Convert.ToDateTime(drLotPriceVal["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss"), Convert.ToDateTime(drLotPriceVal["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")));
                            }
                            // The detail text is built before occupation is subtracted, so it
                            // shows the stock as loaded.
                            drNew["LotPriceDetail"] = sb.ToString().Trim();
                            //处理已经占用的量

                            DataTable dtOccpy = null;
                            // Stock held by other orders for this drug and department is
                            // subtracted from the lots before this recipe takes anything.
                            m_lngGetLotpriceOccupyInventoryByDrugdeptidItemid(itemId, dr["execdeptid_chr"].ToString(), p_strHjalririaID, out dtOccpy);
                            StringBuilder sb1 = new StringBuilder();
                            if (dtOccpy != null && dtOccpy.Rows.Count > 0)
                            {
                                DataView dv = dtOccpy.DefaultView;
                                // Orders are sorted by orderno and summed only up to the current
                                // recipe. The loop stops at p_strRecipeID, so the recipe itself
                                // and any order sorting after it do not reduce the stock. For
                                // example, orders R1 holding 5 and R2 holding 3 ahead of recipe R3
                                // give a sum of 8.
                                dv.Sort = "orderno ASC";
                                DataTable dtTemp = dv.ToTable();
                                decimal sumToolQty;
                                sumToolQty = 0;
                                int i = 1;
                                foreach (DataRow d in dtTemp.Rows)
                                {
                                    string strCurRecepieNo = d["orderno"].ToString();
                                    if (strCurRecepieNo == p_strRecipeID)
                                    {
                                        break;
                                    }
                                    sumToolQty += clsCommon.ConvertObjToDecimal(d["tolqty_dec"]);
                                    sb1.AppendLine(string.Format("{0} 单据号={1} 占用类型={2} 占用量={3} 占用周期={4}-{5}",
                                        i++, d["orderno"].ToString(), d["octype"].ToString(), d["tolqty_dec"].ToString(), Convert.ToDateTime(d["recordtime"]).ToString("yyyy-MM-dd_HH:mm:ss"), Convert.ToDateTime(d["totime"]).ToString("yyyy-MM-dd_HH:mm:ss")));
                                }
                                // The occupied sum is taken from the front lots first. With 8
                                // occupied, a lot of 6 is removed and 2 is taken from the next
                                // lot, so 10 becomes 8. Any occupied amount the lots cannot cover
                                // is dropped once the lots run out.
                                while (sumToolQty > 0 && dtLotPriceVal.Rows.Count > 0)
                                {
                                    DataRow dcur = dtLotPriceVal.Rows[0];
                                    decimal decCurQty = clsCommon.ConvertObjToDecimal(dcur[isOp?"oprealgross_int":"iprealgross_int"]);
                                    if (decCurQty < sumToolQty)
                                    {
                                        sumToolQty -= decCurQty;
                                        dtLotPriceVal.Rows.RemoveAt(0);
                                    }
                                    else
                                    {
                                        dcur[isOp?"oprealgross_int":"iprealgross_int"] = decCurQty - sumToolQty;
                                        sumToolQty = 0;
                                        break;
                                    }
                                }
                            }
                            // This branch runs only when the key is absent, so Add cannot meet a
                            // duplicate key here.
                            dicLotPriceOccupyInfo.Add(strDeptAndItemid, sb1.ToString().Trim());

                            drNew["OccupyRecipes"] = dicLotPriceOccupyInfo[strDeptAndItemid];
                            dicLotPriceVal.Add(strDeptAndItemid, dtLotPriceVal);
                        }
                    }
                    // Splitting runs for both cached and newly loaded lots, as long as any lots
                    // remain.
                    if (dtLotPriceVal != null && dtLotPriceVal.Rows.Count > 0)
                    {
                        #region 按价格处理拆分
                        List<DataRow> lstCurItemData = new List<DataRow>();
                        decimal decrecipeItemQty = clsCommon.ConvertObjToDecimal(dr["quantity"].ToString());

                        decimal decItemRemainQty = decrecipeItemQty;
                        StringBuilder sbTakeinfo = new StringBuilder();
                        int k = 1;
                        // Lots are consumed from the first row onward. Example: quantity 10 with
                        // lots A (price 2, stock 4), B (price 2, stock 3) and C (price 3, stock
                        // 10). A and B go whole into one price-2 row of 7 with lotno "A->4;B->3;",
                        // then C gives 3 to a price-3 row and keeps 7.
                        while (decItemRemainQty > 0 && dtLotPriceVal.Rows.Count > 0)
                        {
                            DataRow drVal = dtLotPriceVal.Rows[0];
                            decimal decLotPrice = clsCommon.ConvertObjToDecimal(drVal[isOp?"opretailprice_int":"ipretailprice_int"]);
                            decimal decLotQty = clsCommon.ConvertObjToDecimal(drVal[isOp?"oprealgross_int":"iprealgross_int"]);
                            // Lots with no stock are dropped without creating a row.
                            if (decLotQty == 0)
                            {
                                dtLotPriceVal.Rows.RemoveAt(0);
                                continue;
                            }
                            string strLotNo = drVal["lotno_vchr"].ToString();
                            // Takes at an equal price share one row, so each distinct price used
                            // yields one resulting row.
                            DataRow drCurPrice = lstCurItemData.FirstOrDefault(m => m.Field<double>("price") == (double)decLotPrice);
                            if (drCurPrice == null)
                            {
                                drCurPrice = p_dtRecipeDetail.NewRow();
                                // A new row copies every column of the original row, including its
                                // deductrowno and sortno, and starts with quantity 0.
                                drCurPrice.ItemArray = dr.ItemArray;
                                drCurPrice["quantity"] = 0;
                                lstCurItemData.Add(drCurPrice);
                            }
                            // When the lot cannot cover what is left, it is emptied and removed,
                            // and the loop moves on to the next lot.
                            if (decLotQty < decItemRemainQty)
                            {
                                drCurPrice["lotno_vchr"] = drCurPrice["lotno_vchr"].ToString() + string.Format("{0}->{1};", strLotNo, decLotQty);
                                drCurPrice["quantity"] = Convert.ToDecimal(drCurPrice["quantity"]) + decLotQty;
                                drCurPrice["price"] = decLotPrice;
                                // submoney is the lot price when opchargeflg_int is not "0".
                                // Otherwise it is the price divided by packqty_dec, rounded to
                                // four places; for example, price 12 with packqty 10 gives 1.2.
                                drCurPrice["submoney"] = !isOp ? decLotPrice : clsCommon.Round(decLotPrice / clsCommon.ConvertObjToDecimal(drCurPrice["packqty_dec"]), 4);
                                decItemRemainQty -= decLotQty;
                                sbTakeinfo.AppendLine(string.Format("{0} 库存明细ID={1} 批次号={2} 批次价格={3} 取量={4} 库存变化={5}->0",
                                    k++, dtLotPriceVal.Rows[0]["seriesid_int"].ToString(), strLotNo, decLotPrice, decLotQty, decLotQty));
                                dtLotPriceVal.Rows.RemoveAt(0);
                            }
                            else
                            {
                                // When the lot covers the rest, its stock is reduced in the cached
                                // table for later rows with the same key, and the loop ends.
                                drCurPrice["lotno_vchr"] = drCurPrice["lotno_vchr"].ToString() + string.Format("{0}->{1};", strLotNo, decItemRemainQty);
                                drCurPrice["quantity"] = Convert.ToDecimal(drCurPrice["quantity"]) + decItemRemainQty;
                                drCurPrice["price"] = decLotPrice;
                                drCurPrice["submoney"] = !isOp ? decLotPrice : clsCommon.Round(decLotPrice / clsCommon.ConvertObjToDecimal(drCurPrice["packqty_dec"]), 4);
                                drVal[isOp ? "oprealgross_int" : "iprealgross_int"] = decLotQty - decItemRemainQty;
                                sbTakeinfo.AppendLine(string.Format("{0} 库存明细ID={1} 批次号={2} 批次价格={3} 取量={4} 库存变化={5}->{6}",
                                    k++, drVal["seriesid_int"].ToString(), strLotNo, decLotPrice, decItemRemainQty, decLotQty, (decLotQty - decItemRemainQty).ToString()));
                                decItemRemainQty = 0;
                                break;
                            }
                        }
                        // If stock runs out before the quantity is met, the shortfall is added to
                        // the last price row's quantity without a lot entry, so the rows still
                        // total the prescribed quantity.
                        if (decItemRemainQty > 0 && lstCurItemData.Count > 0)
                        {
                            DataRow drLast = lstCurItemData[lstCurItemData.Count - 1];
                            drLast["quantity"] = Convert.ToDecimal(drLast["quantity"]) + decItemRemainQty;
                        }
                        dtLotPriceVal.AcceptChanges();
                        // The same table object is stored back, keeping the reduced stock for
                        // later rows with this key.
                        dicLotPriceVal[strDeptAndItemid] = dtLotPriceVal;
                        // With one price, the original row is updated in place and keeps its row
                        // numbers. With several prices, it is marked for removal and each price
                        // row gets the next deductrowno and sortno. With no price rows, the
                        // original stays as it was.
                        if (lstCurItemData.Count == 1)
                        {
                            dr["lotno_vchr"] = lstCurItemData[0]["lotno_vchr"];
                            dr["quantity"] = lstCurItemData[0]["quantity"];
                            dr["price"] = lstCurItemData[0]["price"];
                            dr["submoney"] = lstCurItemData[0]["submoney"];
                        }
                        else if (lstCurItemData.Count > 1)
                        {
                            dr["lotno_vchr"] = "delete";
                            for (int i = 0; i < lstCurItemData.Count; i++)
                            {
                                DataRow drNewRecipeInfo = lstCurItemData[i];
                                drNewRecipeInfo["deductrowno"] = ++decDeductrowno;
                                drNewRecipeInfo["sortno"] = ++decSortno;
                                lstAddRow.Add(drNewRecipeInfo);
                            }
                        }
                        drNew["LotPriceTakeInfo"] = sbTakeinfo.ToString().Trim();
                        var sbLotPriceLotInfo = new StringBuilder();
                        for (int i = 0; i < lstCurItemData.Count; i++)
                        {
                            // Each line reads "deductrowno:lotno", linking a resulting row to the
                            // lots it took from.
                            sbLotPriceLotInfo.AppendLine(lstCurItemData[i]["deductrowno"].ToString() + ":" + lstCurItemData[i]["lotno_vchr"].ToString());
                        }
                        drNew["LotPriceLotInfo"] = sbLotPriceLotInfo.ToString().Trim();
                        dtLotPriceInfo.Rows.Add(drNew);
                        #endregion
                    }
                }
                // Marked rows are removed from the end backward, so a removal does not shift
                // indices still to be visited; the split rows are then appended.
                if (lstAddRow.Count > 0)
                {
                    for (int i = p_dtRecipeDetail.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow dr = p_dtRecipeDetail.Rows[i];
                        if (dr["lotno_vchr"].ToString() == "delete")
                            p_dtRecipeDetail.Rows.RemoveAt(i);
                    }
                    for (int i = 0; i < lstAddRow.Count; i++)
                    {
                        p_dtRecipeDetail.Rows.Add(lstAddRow[i]);
                    }
                }
                // AcceptChanges leaves every remaining row Unchanged, including the appended ones.
                p_dtRecipeDetail.AcceptChanges();
                #region 信息保存
                if (dtLotPriceInfo.Rows.Count > 0)
                {
                    // The log is saved only when the stored recipe's pstauts_int is 4. For any
                    // other status, or when no recipe row is found, nothing is written.
                    string strSqlPre = "select pstauts_int from t_opr_outpatientrecipe t where outpatrecipeid_chr=? and hjalririaid_chr= ?";
                    IDataParameter[] parmt = null;
                    objHRPServ.CreateDatabaseParameter(2, ref parmt);
                    parmt[0].Value = p_strRecipeID;
                    parmt[1].Value = p_strHjalririaID;
                    DataTable dt = null;
                    long lngRes = objHRPServ.lngGetDataTableWithParameters(strSqlPre, ref dt, parmt);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int pstauts_int = Convert.ToInt32(dt.Rows[0]["pstauts_int"]);
                        if (pstauts_int == 4)
                        {
                            // This recipe's existing log rows are deleted first, so a repeated
                            // call replaces them rather than adding duplicates.
                            strSqlPre = "delete from t_opr_lotpricetakeinfo where outpatrecipeid_chr=? and hjalririaid_chr=?";
                            parmt = null;
                            objHRPServ.CreateDatabaseParameter(2, ref parmt);
                            parmt[0].Value = p_strRecipeID;
                            parmt[1].Value = p_strHjalririaID;
                            long lngAffectRow = 0;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSqlPre, ref lngAffectRow, parmt);
                            // The eighteen placeholders match the eighteen entries of dbTypes in
                            // order; SOURCE is written as the literal 0.
                            strSqlPre = @"insert into t_opr_lotpricetakeinfo(
outpatrecipeid_chr,hjalririaid_chr,ChargeItemID,ChargeItemName,
OpchargeFlg,PackQty,DrugDeptID,DoctPerQty,
DoctTotalQty,OccupyRecipes,LotPriceDetail,LotPriceTakeInfo,
LotPriceLotInfo,ORIGINROWNO,SOURCE,PATIENTID_CHR,
DOSAGEUNIT_CHR,UNIT_CHR,SPEC_VCHR
) values(
?,?,?,?,
?,?,?,?,
?,?,?,?,
?,?,0,?,
?,?,?
)";
                            var dbTypes = new DbType[]{ DbType.String,DbType.String,DbType.String,DbType.String,
                            DbType.Int16,DbType.Decimal,DbType.String,DbType.Decimal,
                            DbType.Decimal,DbType.String,DbType.String,DbType.String,
                            DbType.String,DbType.Int16,DbType.String,DbType.String,
                            DbType.String,DbType.String};
                            // Parameter values are laid out by column: prmValues[p][r] is the
                            // value of parameter p for log row r, so each inner array holds one
                            // value per log row.
                            object[][] prmValues = new object[dbTypes.Length][];
                            for (int i = 0; i < prmValues.Length; i++)
                            {
                                prmValues[i] = new object[dtLotPriceInfo.Rows.Count];
                            }
                            for (int i = 0; i < dtLotPriceInfo.Rows.Count; i++)
                            {
                                int j = 0;
                                var dr = dtLotPriceInfo.Rows[i];
                                prmValues[j++][i] = p_strRecipeID;
                                prmValues[j++][i] = p_strHjalririaID;
                                prmValues[j++][i] = dr["ChargeItemID"].ToString();
                                prmValues[j++][i] = dr["ChargeItemName"].ToString();
                                prmValues[j++][i] = Convert.ToInt16(dr["OpchargeFlg"]);
                                prmValues[j++][i] = Convert.ToDecimal(dr["PackQty"]);
                                prmValues[j++][i] = dr["DrugDeptID"].ToString();
                                prmValues[j++][i] = Convert.ToDecimal(dr["DoctPerQty"]);
                                prmValues[j++][i] = Convert.ToDecimal(dr["DoctTotalQty"]);
                                prmValues[j++][i] = dr["OccupyRecipes"].ToString();
                                prmValues[j++][i] = dr["LotPriceDetail"].ToString();
                                prmValues[j++][i] = dr["LotPriceTakeInfo"].ToString();
                                prmValues[j++][i] = dr["LotPriceLotInfo"].ToString();
                                prmValues[j++][i] = dr["OriginRowNo"].ToString();
                                prmValues[j++][i] = dr["PATIENTID_CHR"].ToString();
                                prmValues[j++][i] = dr["DOSAGEUNIT_CHR"].ToString();
                                prmValues[j++][i] = dr["UNIT_CHR"].ToString();
                                prmValues[j++][i] = dr["SPEC_VCHR"].ToString();
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSqlPre, prmValues, dbTypes);
                        }
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Errors are only logged. The caller gets the table in whatever state it reached
                // and cannot tell that processing failed.
                clsLogText objLog = new clsLogText();
                objLog.LogError("批次价格处理出错：" + err.Message);
                objLog.LogError(err);
            }
            finally
            {
                // The service is disposed on every path, including the early returns inside try.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return p_dtRecipeDetail;
        }
    }
}
