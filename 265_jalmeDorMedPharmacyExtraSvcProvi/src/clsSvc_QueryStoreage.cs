/*
 * Checks and allocates pharmacy stock for charge items against the batch table
 * t_ds_storage_detail. m_blnGetMedDeduct groups the requested lines by executing department and
 * loads the matching batch rows through m_lngGetTheoryAmountByMedID. It can reject the request
 * when stock minus reservations is short, and otherwise splits each line across batches in the
 * order the query returns them. Any shortfall goes into a placeholder row whose medicine ID comes
 * from m_strGetMedicineIDByChargeItemID. m_blnCheckMedInventory separately sums one item's usable
 * stock and compares it with a needed amount in large, small or middle pack units. Per-hospital
 * settings 0078 and 0201 choose the stock columns, how reservations are handled and the batch
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    /// <summary>
    /// 药房查询病人药房库存服务类
    /// </summary>
    public partial class clsSvc_QueryStoreage
    {
        #region 库存扣减   HIS210版

        /// <summary>
        /// 根据药品执行科室和药品ID获取药品扣减库存信息
        /// </summary>
        /// <param name="p_lstMedVO">药品信息集合</param>
        /// <param name="p_lstMedDeductVO">药品扣减信息</param>
        /// <param name="p_strReturnMsg">返回信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public bool m_blnGetMedDeduct(
          List<MedDeduct_VO> p_lstMedVO,
          out List<clsMedDeduct_VO> p_lstMedDeductVO,
          out string p_strReturnMsg,
          string p_strHjalririaID,
          bool IsDrugstore = false
          )
        {
            // Counts items whose requested total exceeds available stock while the stock check is
            // enabled; any non-zero count rejects the whole request.
            int intEnough = 0;

            p_lstMedDeductVO = new List<clsMedDeduct_VO>();

            // Every message appended later starts with this prefix, so the caller can tell which
            // method produced it.
            p_strReturnMsg = "m_blnGetMedDeduct:";

            bool IsStock = false;
            clsHRPTableService objHRP = null;

            try
            {
                objHRP = new clsHRPTableService();
                // Only setting 9101 equal to "1" turns shortages into errors; any other value, or
                // a failure reading it, lets allocation continue and cover a shortfall with
                // placeholder rows.
                string sysValue = objHRP.m_strGetSysSettingValue("9101", p_strHjalririaID);
                IsStock = sysValue == "1";
            }
            catch (Exception objEx)
            {
                p_strReturnMsg = p_strReturnMsg + objEx.Message;
            }

            // dictItem maps department to item IDs and drives the batch query; an item ID appears
            // once per request line, so repeated lines repeat it.
            Dictionary<string, List<string>> dictItem = new Dictionary<string, List<string>>();

            // Totals requested amounts per item ID across all lines, so two lines of 3 and 4 for
            // one item are checked together as 7.
            Dictionary<string, decimal> dictMedAmount = new Dictionary<string, decimal>();

            foreach (MedDeduct_VO objVO in p_lstMedVO)
            {
                if (!dictItem.ContainsKey(objVO.strExecDeptID))
                {
                    List<string> lstItemID = new List<string>();

                    dictItem.Add(objVO.strExecDeptID, lstItemID);
                }

                dictItem[objVO.strExecDeptID].Add(objVO.strItemID);

                if (!dictMedAmount.ContainsKey(objVO.strItemID))
                {
                    dictMedAmount.Add(objVO.strItemID, 0M);
                }

                dictMedAmount[objVO.strItemID] += objVO.decAmount;
            }

            DataTable dtInventory = null;
            long lngRes = -1;
            if (dictItem.Count > 0)
            {
                lngRes = m_lngGetTheoryAmountByMedID(dictItem, out dtInventory, p_strHjalririaID);
            }

            // The query helper returns 0 both on empty input and when it throws, and an empty
            // input list leaves dtInventory null; each of these, or an empty table, ends the
            // method with false.
            if (lngRes == 0 || dtInventory == null || dtInventory.Rows.Count == 0)
            {
                return false;
            }

            // Makes sure each item's total is compared with stock only once, even when several
            // lines share the item ID.
            List<string> lstCalculated = new List<string>();

            foreach (MedDeduct_VO objVO in p_lstMedVO)
            {
                decimal decInventory = 0.0M;

                DataView dv = dtInventory.DefaultView;

                // Rows are matched by item ID alone, so batches of that item from every department
                // in the table are counted together. The item ID is joined straight into the
                // filter text.
                dv.RowFilter = "itemid_chr = '" + objVO.strItemID + "'";

                // Unit flag 0 turns each batch's small-unit quantity into packs by dividing by
                // that batch's pack size; any other flag keeps small units. For example zxsl 25
                // with pack size 10 gives 2.5.
                if (objVO.intUnitFlag == 0)
                {
                    foreach (DataRowView dr in dv)
                    {
                        decInventory += clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString()) / clsCommon.ConvertObjToDecimal(dr["packqty_dec"].ToString());
                    }
                }
                else
                {
                    foreach (DataRowView dr in dv)
                    {
                        decInventory += clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString());
                    }
                }

                // These stay zero whenever reservations are not subtracted below.
                decimal opoccupy = 0;
                decimal ipoccupy = 0;
                decimal ipqueue = 0;

                if (!IsDrugstore)
                {
                    // When setting 0078 is "0" the query read the real-gross columns, so
                    // reservations must be subtracted here; otherwise it read the available-gross
                    // columns and nothing is subtracted. Callers passing IsDrugstore true skip
                    // this step.
                    bool IsOccupyStock = objHRP.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
                    if (IsOccupyStock)
                    {
                        lngRes = m_lngGetOccupyInventory(objVO.strItemID, objVO.strExecDeptID, p_strHjalririaID, out opoccupy, out ipoccupy, out ipqueue);
                        // A helper result below 1 counts as failure: the message is logged and the
                        // whole request fails.
                        if (lngRes < 1)
                        {
                            p_strReturnMsg = p_strReturnMsg + "获取收费项目[" + objVO.strItemID + "]的相关药品占用库存异常！";

                            clsLogText objLogText = new clsLogText();
                            objLogText.LogError(p_strReturnMsg);
                            return false;
                        }
                    }
                }
                //当前药品的库存扣减掉占库存（不含处方占用)
                decInventory = decInventory - opoccupy - ipoccupy;

                if (!lstCalculated.Contains(objVO.strItemID))
                {
                    // dictMedAmount already holds the total for every line of this item, so only
                    // the first line seen for the item triggers the comparison.
                    if (dictMedAmount[objVO.strItemID] > decInventory)
                    {
                        if (IsStock)
                        {
                            p_strReturnMsg = p_strReturnMsg + "药品：" + objVO.strItemName + "库存不足，(药房当前可用库存数： " + decInventory.ToString() + ")";
                            intEnough++;
                        }
                    }
                    lstCalculated.Add(objVO.strItemID);
                }
            }

            // Shortage messages for all items are collected before rejecting, so the caller sees
            // every short item in one message.
            if (intEnough > 0)
            {
                p_strReturnMsg = p_strReturnMsg + "请联系药房。";
                return false;
            }

            #region 释放没必要的资源

            // The allocation pass below reads no settings, so the service object is released
            // before it.
            if (objHRP != null)
            {
                objHRP.Dispose();
                objHRP = null;
            }

            #endregion

            // Allocation pass: each line takes quantity from its item's batches in query order
            // (chosen by setting 0201) and writes the remainder back into zxsl, so a later line
            // for the same item starts from what is left.
            foreach (MedDeduct_VO objVO in p_lstMedVO)
            {
                DataView dv = dtInventory.DefaultView;

                dv.RowFilter = "itemid_chr = '" + objVO.strItemID + "'";

                decimal totalq = 0.0M;

                decimal curqty = 0.0M;

                bool enough = false;

                foreach (DataRowView dr in dv)
                {
                    if (objVO.intUnitFlag == 0)
                    {
                        curqty = clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString()) / clsCommon.ConvertObjToDecimal(dr["packqty_dec"].ToString());
                    }
                    else
                    {
                        curqty = clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString());
                    }

                    // Batches with nothing left, including those drained by earlier lines, are
                    // skipped.
                    if (curqty <= 0)
                    {
                        continue;
                    }

                    // Each batch drawn on yields one deduction record with its series, store,
                    // medicine, lot, pack size and rack, tied back to the request by recipe ID and
                    // row number.
                    clsMedDeduct_VO objDeduct = new clsMedDeduct_VO();

                    objDeduct.RecipeID = objVO.strRecipeID;

                    objDeduct.DSSeriesID = dr["seriesid_int"].ToString();

                    objDeduct.DrugStoreID = dr["drugstoreid_chr"].ToString();

                    objDeduct.MedicineID = dr["medicineid_chr"].ToString();

                    objDeduct.MedicineName = objVO.strItemName;

                    objDeduct.LotNo = dr["lotno_vchr"].ToString();

                    objDeduct.PackQty = clsCommon.ConvertObjToDecimal(dr["packqty_dec"]);

                    objDeduct.strRowNO2 = objVO.intRowNO.ToString();

                    objDeduct.StorageRackID = dr["storagerackid_chr"].ToString();



                    objDeduct.ChargeType = objVO.intUnitFlag;

                    objDeduct.MidPackQty = objVO.decMidPackQty;//收费项目的中包装数量

                    // Running total of what the batches seen so far can supply for this line.
                    totalq += curqty;

                    // When this batch completes the line, only the missing part is taken. Example
                    // in packs: request 5 with batches of zxsl 30 and 50 and pack size 10. The
                    // first batch gives 3 and is zeroed. The second has 5, total 8, so Amount is 5
                    // − (8 − 5) = 2 and zxsl becomes 50 − 2×10 = 30.
                    if (totalq >= objVO.decAmount)
                    {
                        objDeduct.Amount = objVO.decAmount - (totalq - curqty);

                        p_lstMedDeductVO.Add(objDeduct);

                        if (objVO.intUnitFlag == 0)
                        {
                            // For flag 0 the amount is in packs, so it is multiplied back by pack
                            // size before it is taken from the small-unit column.
                            dr["zxsl"] = clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString()) - objDeduct.Amount * clsCommon.ConvertObjToDecimal(dr["packqty_dec"].ToString());
                        }
                        else
                        {
                            dr["zxsl"] = clsCommon.ConvertObjToDecimal(dr["zxsl"].ToString()) - objDeduct.Amount;
                        }
                        enough = true;
                        break;
                    }
                    else
                    {
                        // This batch cannot finish the line, so all of it is taken and its stock
                        // set to zero.
                        objDeduct.Amount = curqty;

                        p_lstMedDeductVO.Add(objDeduct);

                        dr["zxsl"] = 0;
                    }
                }

                // Reached when the matched batches run out before the line is covered; the rest
                // goes into a single placeholder row.
                if (!enough)
                {
                    clsMedDeduct_VO objDeduct = new clsMedDeduct_VO();

                    objDeduct.RecipeID = objVO.strRecipeID;

                    // The placeholder has series "-999", lot and rack "*", and the line's
                    // executing department as its store. Its medicine ID comes from a separate
                    // lookup that yields an empty string when nothing is found.
                    objDeduct.DSSeriesID = "-999";

                    objDeduct.DrugStoreID = objVO.strExecDeptID;

                    objDeduct.MedicineID = m_strGetMedicineIDByChargeItemID(objVO.strItemID, p_strHjalririaID);

                    objDeduct.MedicineName = objVO.strItemName;

                    objDeduct.LotNo = "*";
                    // The pack size comes from the first matched batch, or is 0 when the item has
                    // no batch rows at all.
                    if (dv.Count > 0)
                    {
                        objDeduct.PackQty = clsCommon.ConvertObjToDecimal(dv[0]["packqty_dec"]);
                    }
                    else
                    {
                        objDeduct.PackQty = 0;
                    }
                    objDeduct.strRowNO2 = objVO.intRowNO.ToString();

                    // The uncovered remainder: a request of 10 with 6 allocated gives 4.
                    objDeduct.Amount = objVO.decAmount - totalq;

                    objDeduct.StorageRackID = "*";

                    objDeduct.ChargeType = objVO.intUnitFlag;

                    objDeduct.MidPackQty = objVO.decMidPackQty;

                    p_lstMedDeductVO.Add(objDeduct);
                }
            }

            if (p_lstMedDeductVO.Count == 0)
            {
                p_strReturnMsg = p_strReturnMsg + "扣减表信息生成异常";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从his药房批次表里取得药品理论库存
        /// </summary>
        /// <param name="p_dictItem">药品ID（键：药房；值：药品）</param>
        /// <param name="dtInventory">HIS药房批次表</param>
        /// <returns></returns>
        private long m_lngGetTheoryAmountByMedID(Dictionary<string, List<string>> p_dictItem, out DataTable dtInventory, string p_strHjalririaID)
        {
            // Stays 0 on empty input or when the query throws; otherwise it holds the query
            // helper's result.
            long lngRes = 0L;

            dtInventory = new DataTable();

            if (p_dictItem == null || p_dictItem.Count == 0)
            {
                return lngRes;
            }

            StringBuilder strWhere = new StringBuilder();

            List<string> lstPara = new List<string>();

            bool dept = false;

            // Builds one OR-joined group per department, "a.drugstoreid_chr = ? and b.itemid_chr
            // in (?, ?)". The department and then its item IDs go into lstPara in the same order
            // as their placeholders. AND binds tighter than OR, and the template wraps the clause
            // in parentheses, so the groups stay apart from the fixed conditions.
            foreach (KeyValuePair<string, List<string>> item in p_dictItem)
            {
                if (item.Value.Count == 0)
                {
                    continue;
                }

                if (dept)
                {
                    strWhere.Append(" or ");
                }

                strWhere.Append(" a.drugstoreid_chr = ? ");
                lstPara.Add(item.Key);

                strWhere.Append(" and b.itemid_chr in( ");

                // Set after the first item, so a comma comes before each later one.
                bool isFirst = false;

                foreach (string strItemID in item.Value)
                {
                    if (isFirst)
                    {
                        strWhere.Append(" , ");
                    }
                    strWhere.Append(" ? ");
                    lstPara.Add(strItemID);
                    isFirst = true;
                }
                strWhere.Append(" ) ");
                dept = true;
            }

            // With no non-empty group, a one-parameter condition keeps both the SQL and the
            // parameter count valid.
            if (strWhere.Length == 0)
            {
                strWhere.Append("1=?");

                lstPara.Add("2");
            }

            clsHRPTableService objHRP = null;

            try
            {
                objHRP = new clsHRPTableService();

                // {0} and {1} become the outpatient and inpatient stock columns, aliased jbsl and
                // zxsl; the caller reads only zxsl. {2} is the department and item clause, {3} the
                // ordering. Only batches for the hospital with status 1 and canprovide_int 1 are
                // returned.
                string strSQLQueryDStorageAmount =
@"select a.seriesid_int,
                               a.medicineid_chr,
                               a.instoragedate_dat,
                               b.itemid_chr,
                               a.validperiod_dat,
                               a.lotno_vchr,
                               a.packqty_dec,
                               a.storagerackid_chr,
                               a.{0} as jbsl,
                               a.{1} as zxsl,
                               a.drugstoreid_chr
                          from t_ds_storage_detail a, t_bse_chargeitem b
                         where b.itemsrcid_vchr = a.medicineid_chr
                           and a.status = 1
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
                           and a.canprovide_int = 1
                           and ({2}) 
                           {3}";

                string strSysPra2 = objHRP.m_strGetSysSettingValue("0078", p_strHjalririaID);
                string strOPColum = "opavailablegross_num";
                string strIPColum = "ipavailablegross_num";
                // Setting 0078 "0" switches both columns to real gross stock, and the caller then
                // subtracts reservations itself.
                if ("0" == strSysPra2)
                {
                    strOPColum = "oprealgross_int";
                    strIPColum = "iprealgross_int";
                }

                string strWh = strWhere.ToString().Trim();

                string strOrderBy = "";

                string strSysPra = objHRP.m_strGetSysSettingValue("0201", p_strHjalririaID);
                // Setting 0201 picks the batch order, which decides which batches the allocation
                // uses first. Values 2 and 4 put the earliest expiry first; 1, 3 and any other
                // value put the earliest pharmacy stock-in date first. instoreid_vchr breaks ties.
                switch (strSysPra)
                {
                    case "1":
                        {
                            strOrderBy = " order by a.dsinstoragedate_dat, a.instoreid_vchr";
                        }
                        break;
                    case "2":
                        {
                            strOrderBy = " order by a.validperiod_dat, a.instoreid_vchr";
                        }
                        break;
                    case "3":
                        {
                            strOrderBy = " order by a.dsinstoragedate_dat, a.validperiod_dat, a.instoreid_vchr";
                        }
                        break;
                    case "4":
                        {
                            strOrderBy = " order by a.validperiod_dat, a.dsinstoragedate_dat, a.instoreid_vchr";
                        }
                        break;
                    default:
                        strOrderBy = " order by a.dsinstoragedate_dat, a.instoreid_vchr";
                        break;
                }

                strSQLQueryDStorageAmount = string.Format(strSQLQueryDStorageAmount, strOPColum, strIPColum, strWh, strOrderBy);

                IDataParameter[] datas = null;

                // The two hjalriria placeholders come before {2} in the SQL text. The parameters
                // are positional, so they must come first in the list.
                lstPara.InsertRange(0, new string[] { p_strHjalririaID, p_strHjalririaID });

                // The count includes the two hospital IDs just inserted, so it matches the
                // placeholders in the final SQL.
                int rows = lstPara.Count;

                objHRP.CreateDatabaseParameter(rows, ref datas);

                for (int i = 0; i < rows; i++)
                {
                    datas[i].Value = lstPara[i];
                }

                lngRes = objHRP.lngGetDataTableWithParameters(strSQLQueryDStorageAmount, ref dtInventory, datas);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown; lngRes keeps its 0, which the caller
                // treats as failure.
                string mess = e.Message;
                clsLogText obj = new clsLogText();
                obj.LogError(e);
            }
            finally
            {
                if (objHRP != null)
                {
                    objHRP.Dispose();
                    objHRP = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据收费项目id获取药品id
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string m_strGetMedicineIDByChargeItemID(string ID, string p_strHjalririaID)
        {
            long lngRes = 0;
            string medicineId = "";
            // Returns the charge item's source ID only when that ID also exists in t_bse_medicine
            // for the same hospital. Parameters follow placeholder order: hospital, hospital, item
            // ID.
            string sql =
@"select  a.itemsrcid_vchr
                              from t_bse_chargeitem a, t_bse_medicine b
                             where a.itemsrcid_vchr = b.medicineid_chr 
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
                               and a.itemid_chr = ?";


            clsHRPTableService objHRP = new clsHRPTableService();

            try
            {
                IDataParameter[] datas = null;

                objHRP.CreateDatabaseParameter(3, ref datas);

                datas[0].Value = p_strHjalririaID;

                datas[1].Value = p_strHjalririaID;

                datas[2].Value = ID;

                DataTable dt = new DataTable();

                lngRes = objHRP.lngGetDataTableWithParameters(sql, ref dt, datas);
                // Only the first row is used. No row, a failed query or a logged exception all
                // leave an empty string.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    medicineId = dt.Rows[0][0].ToString().Trim();
                }

                objHRP.Dispose();
            }
            catch (Exception e)
            {
                string mess = e.Message;
                clsLogText obj = new clsLogText();
                obj.LogError(e);
            }
            finally
            {
                if (objHRP != null)
                {
                    objHRP.Dispose();
                    objHRP = null;
                }
            }

            return medicineId;
        }

        /// <summary>
        /// 验证当前药房指定药品的可用库存量是否等于或大于所需出库药品量
        /// </summary>
        /// <param name="p_strStoreID">药房编号 </param>
        /// <param name="p_strItemID">药品代码</param>
        /// <param name="p_decNeedMedAmount">所需药品数量</param>
        /// <param name="p_intUnitType">所需药品数量类型 0:大包装, 1:小包装, 2:中包装</param>
        /// <param name="p_decMidPackQty">中包装数量</param>
        /// <param name="p_decCurrentMedInventory">药品可用库存量</param>
        /// <returns>true:可用库存量充足 false:可用库存量不足</returns>
        public bool m_blnCheckMedInventory(string p_strStoreID,
                                          string p_strItemID,
                                          decimal p_decNeedMedAmount,
                                          int p_intUnitType,
                                          decimal p_decMidPackQty,
                                          out decimal p_decCurrentMedInventory,
                                          string p_strHjalririaID)
        {
            bool blnEnough = false;

            long lngRes = 0;
            p_decCurrentMedInventory = 0;
            clsHRPTableService objHRP = null;

            try
            {
                objHRP = new clsHRPTableService();

                // Sums stock for one item in one store, counting only batches not yet expired.
                // jbsl divides each batch's stock by its pack size (0 counted as 1), rounds to 2
                // places and sums; zxsl is the plain sum. {2} adds the grouping.
                string strSQL =
@"select sum(round(a.{0} / (case a.packqty_dec
                                   when 0 then
                                    1
                                   when null then
                                    1
                                   else
                                    a.packqty_dec
                                 end),
                                 2)) as jbsl,
                       sum(a.{1}) as zxsl,(case a.packqty_dec
                                   when 0 then
                                    1
                                   when null then
                                    1
                                   else
                                    a.packqty_dec
                                 end) packqty_dec
                  from t_ds_storage_detail a, t_bse_chargeitem b
                 where b.itemsrcid_vchr = a.medicineid_chr
                   and a.status = 1
                   and a.hjalririaid_chr = ?
                   and b.hjalririaid_chr = ?
                   and a.canprovide_int = 1
                   and a.drugstoreid_chr = ?
                   and b.itemid_chr = ? 
                   and a.validperiod_dat >= trunc(sysdate)
                   {2}";

                // As in the deduction method, "0" means the real-gross column plus separately
                // fetched reservations. Otherwise the available-gross column is used and the
                // reservations stay 0. This check also subtracts ipqueue.
                bool IsOccupyStock = objHRP.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";

                string colum = "ipavailablegross_num";

                decimal opoccupy = 0;
                decimal ipoccupy = 0;
                decimal ipqueue = 0;

                if (IsOccupyStock)
                {
                    colum = "iprealgross_int";

                    lngRes = m_lngGetOccupyInventory(p_strItemID, p_strStoreID, p_strHjalririaID, out opoccupy, out ipoccupy, out ipqueue);
                    if (lngRes < 1)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("获取收费项目[" + p_strItemID + "]的相关药品占用库存异常！");

                        blnEnough = false;
                        return blnEnough;
                    }
                }
                string strWh = string.Empty;

                // Grouping by pack size gives one row per distinct pack size. The figures below
                // are summed over all rows.
                strWh = " group by a.packqty_dec";

                // The same column fills both {0} and {1}, so jbsl and zxsl are one stock figure in
                // packs and in small units.
                strSQL = string.Format(strSQL, colum, colum, strWh);

                IDataParameter[] datas = null;

                objHRP.CreateDatabaseParameter(4, ref datas);

                datas[0].Value = p_strHjalririaID;

                datas[1].Value = p_strHjalririaID;

                datas[2].Value = p_strStoreID;

                datas[3].Value = p_strItemID;

                DataTable dt = null;

                lngRes = objHRP.lngGetDataTableWithParameters(strSQL, ref dt, datas);

                // With no rows, blnEnough stays false and the reported inventory stays 0.
                if (dt != null && dt.Rows.Count > 0)
                {
                    decimal currentMedInventory = 0;

                    decimal decNeedMedAmount = 0;

                    decimal decJbsl = 0;
                    decimal decZxsl = 0;
                    foreach (DataRow drRow in dt.Rows)
                    {
                        decJbsl += clsCommon.ConvertObjToDecimal(drRow["jbsl"]);
                        decZxsl += clsCommon.ConvertObjToDecimal(drRow["zxsl"]);
                    }

                    // Unit 0 compares in packs, using the first row's pack size for the
                    // reservations. Example: one pack size of 10 with 200 units gives jbsl 20, and
                    // reservations of 30 give 20 − 30/10 = 17.
                    if (p_intUnitType == 0)
                    {
                        // All reservations are divided into packs before they are subtracted.
                        currentMedInventory = decJbsl - (opoccupy + ipoccupy + ipqueue) / clsCommon.ConvertObjToDecimal(dt.Rows[0]["packqty_dec"]);
                        decNeedMedAmount = p_decNeedMedAmount;
                        p_decCurrentMedInventory = currentMedInventory;
                    }
                    else if (p_intUnitType == 1)
                    {
                        currentMedInventory = decZxsl - opoccupy - ipoccupy - ipqueue;
                        decNeedMedAmount = p_decNeedMedAmount;
                        p_decCurrentMedInventory = currentMedInventory;
                    }
                    else if (p_intUnitType == 2)
                    {
                        // Middle-pack requests compare in small units. Needing 9 middle packs of
                        // 10 means 90 against, say, 100 − 20 = 80, so the result is false, and the
                        // reported inventory is 80/10 = 8.00 middle packs.
                        currentMedInventory = decZxsl - opoccupy - ipoccupy - ipqueue;

                        decNeedMedAmount = p_decNeedMedAmount * p_decMidPackQty;

                        p_decCurrentMedInventory = clsCommon.Round((currentMedInventory / p_decMidPackQty), 2);
                    }

                    if (currentMedInventory >= decNeedMedAmount)
                    {
                        blnEnough = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);

                blnEnough = false;
            }
            finally
            {
                if (objHRP != null)
                {
                    objHRP.Dispose();
                    objHRP = null;
                }
            }

            return blnEnough;
        }
        #endregion
    }
}
