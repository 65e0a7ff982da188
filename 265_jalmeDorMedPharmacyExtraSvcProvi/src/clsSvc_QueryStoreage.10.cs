/*
 * Splits each executable inpatient order's drug charges across stock lots that carry different
 * prices, then saves a text trace of how each charge was priced. Each order that has both charge
 * rows and dispense-detail rows is handled in turn. For each drug charge, lot rows are loaded for
 * its store and item, and quantity occupied by earlier order executions is subtracted. The charge
 * amount is then taken from the lots in row order. When a single price results, the original
 * charge and detail are updated in place; otherwise they are replaced by one copied charge and
 * detail per price. Lot tables are cached per store and item for the whole call, so later orders
 * see stock already taken by earlier ones. Old trace rows for each execution ID are deleted and
 * the new rows inserted in one batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using jalmeDor.Base.HRPService;
using System.Data.SqlClient;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    {
        /// <summary>
        /// The list object is never reassigned; the method changes values and replaces the charge
        /// and dispense-detail arrays on its elements, so callers see the split rows through the
        /// same list they passed.
        /// </summary>
        public void m_dtSplitAndMergeIPPatientCharge(ref List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, string p_strHjalririaID)
        {
            // Declared before the try so the finally block can dispose it; if the constructor
            // throws, it stays null and the finally block skips disposal.
            clsHRPTableService CHTSvc = null;
            try
            {
                CHTSvc = new clsHRPTableService();
                // Nothing is done unless the list is non-empty and setting "5101" equals "1" for
                // this hjalriria. Otherwise the list comes back untouched.
                if (m_glstExecutablePhysicianOrderList.Count > 0 && CHTSvc.m_strGetSysSettingValue("5101", p_strHjalririaID) == "1")
                {
                    //批次库存扣库存*/
                    //组织药品明细数据
                    Dictionary<string, DataTable> dicLotPriceInfo = new Dictionary<string, DataTable>();
                    // Keyed by the same store_item string as dicLotPriceInfo. It holds the text
                    // list of occupations subtracted when that key was first loaded, so later
                    // charges with the same key reuse the text without subtracting the occupation
                    // again.
                    Dictionary<string, string> dicOccupyRecipes = new Dictionary<string, string>();
                    // One trace row per drug charge that found lot stock. Columns added by name
                    // alone are string-typed, so numeric values are held as text and converted
                    // back with Convert.ToDecimal and Convert.ToInt16 when the insert parameters
                    // are built.
                    DataTable dtLotPriceTakeInfo = new DataTable();
                    dtLotPriceTakeInfo.Columns.Add("OrderExecID");
                    dtLotPriceTakeInfo.Columns.Add("ChargeItemID");
                    dtLotPriceTakeInfo.Columns.Add("OriginRowNo");
                    dtLotPriceTakeInfo.Columns.Add("ChargeItemName");
                    dtLotPriceTakeInfo.Columns.Add("OpchargeFlg");
                    dtLotPriceTakeInfo.Columns.Add("PackQty");
                    dtLotPriceTakeInfo.Columns.Add("DrugDeptID");
                    dtLotPriceTakeInfo.Columns.Add("DoctPerQty");
                    dtLotPriceTakeInfo.Columns.Add("DoctTotalQty");
                    dtLotPriceTakeInfo.Columns.Add("OccupyRecipes");
                    dtLotPriceTakeInfo.Columns.Add("LotPriceDetail");
                    dtLotPriceTakeInfo.Columns.Add("LotPriceTakeInfo");
                    dtLotPriceTakeInfo.Columns.Add("LotPriceLotInfo");

                    // These four values are copied straight from the charge and become the last
                    // four insert parameters.
                    dtLotPriceTakeInfo.Columns.Add("PATIENTID_CHR");
                    dtLotPriceTakeInfo.Columns.Add("DOSAGEUNIT_CHR");
                    dtLotPriceTakeInfo.Columns.Add("UNIT_CHR");
                    dtLotPriceTakeInfo.Columns.Add("SPEC_VCHR");

                    // Only dispense details whose m_intMEDICNETYPE_INT is 1, 2 or 4 are priced by
                    // lot; charges with any other type are left unchanged and get no trace row.
                    int[] medtype = new int[] { 1, 2, 4 };

                    //写病人执行行的记账行
                    Dictionary<string, int> orgOrderPatientRowNo = new Dictionary<string, int>();
                    // orgOrderPatientRowNo numbers trace rows and splitIndexNo numbers split
                    // lines, both per execution ID starting at 1. They are only created, never
                    // reset, so numbering continues if the same execution ID appears in more than
                    // one list element.
                    Dictionary<string, int> splitIndexNo = new Dictionary<string, int>();
                    int i = 0;
                    while (i < m_glstExecutablePhysicianOrderList.Count)
                    {
                        clsExecOrderVO ExecOrder = m_glstExecutablePhysicianOrderList[i];
                        // An order that lacks either charges or dispense details is skipped whole
                        // and left as it was.
                        if (ExecOrder.m_arrPatientChareVO != null && !(ExecOrder.m_arrPatientChareVO.Length < 1) && ExecOrder.m_arrPutmeddetail_VO != null && !(ExecOrder.m_arrPutmeddetail_VO.Length < 1))
                        {
                            if (!orgOrderPatientRowNo.ContainsKey(ExecOrder.ORDEREXECID_CHR))
                            {
                                orgOrderPatientRowNo.Add(ExecOrder.ORDEREXECID_CHR, 1);
                                splitIndexNo.Add(ExecOrder.ORDEREXECID_CHR, 1);
                            }

                            // These collect the per-price copies for all charges of this order.
                            // They are appended only after the charge loop, so the array walked by
                            // j is not changed while it is being indexed.
                            List<clsBihPatientCharge_VO> NewChargeRecord = new List<clsBihPatientCharge_VO>();
                            List<clsT_Bih_Opr_Putmeddetail_VO> NewPutMedDetail = new List<clsT_Bih_Opr_Putmeddetail_VO>();
                            int j = 0;
                            while (j < ExecOrder.m_arrPatientChareVO.Length)
                            {
                                clsBihPatientCharge_VO charge = ExecOrder.m_arrPatientChareVO[j];
                                //遍历药品 取出库存 取批次价
                                string itemid = charge.ChargeItemID;
                                // The detail is matched by the order's ID and the charge item ID,
                                // and the first match wins. With no match, the charge is left
                                // unchanged and no trace row is written.
                                clsT_Bih_Opr_Putmeddetail_VO detail = ExecOrder.m_arrPutmeddetail_VO.FirstOrDefault(m => m.m_strORDERID_CHR == ExecOrder.ORDERID_CHR && m.m_strCHARGEITEMID_CHR == itemid);
                                
                                 if (detail != null)
                                    {
                                        //优化药品护理的批价算法，只对药品计价，只对药品取批次得到价格 2011-09-05
                                        if (!(medtype.Contains(detail.m_intMEDICNETYPE_INT)))
                                        {
                                            j++;
                                            continue;
                                        }

                                        // Stock is cached per store and item, so two charges for
                                        // the same drug from the same store draw on one shared
                                        // table.
                                        string drugdeptid = detail.m_strMEDSTOREID_CHR;
                                        string dicstr = drugdeptid + "_" + itemid;
                                        // A flag of 0 selects the op* stock and price columns of
                                        // the lot table and any other value selects the ip*
                                        // columns. The same test also writes OpchargeFlg as "0" or
                                        // "1".
                                        bool op = detail.m_intIPChargeFlag == 0;//operfalg

                                        DataRow newitemrow = dtLotPriceTakeInfo.NewRow();
                                        newitemrow["OrderExecID"] = ExecOrder.ORDEREXECID_CHR;
                                        newitemrow["ChargeItemID"] = itemid;
                                        // Post-increment gives this row the current number and
                                        // advances the counter. For example, three drug charges on
                                        // one execution ID get OriginRowNo 1, 2 and 3.
                                        newitemrow["OriginRowNo"] = orgOrderPatientRowNo[ExecOrder.ORDEREXECID_CHR]++;
                                        // The execution date is appended to the name only in the
                                        // trace row; the charge's own name is not changed.
                                        newitemrow["ChargeItemName"] = charge.ChargeItemName + "(" + ExecOrder.EXECUTEDATE_VCHR + ")";

                                        //SMALL使用门诊库存 BIG使用住院库存
                                        newitemrow["OpchargeFlg"] = op ? "0" : "1";

                                        newitemrow["PackQty"] = charge.m_decPackqty;
                                        newitemrow["DrugDeptID"] = drugdeptid;
                                        newitemrow["DoctPerQty"] = detail.m_dblDOSAGE_DEC;
                                        newitemrow["DoctTotalQty"] = charge.Amount;
                                        newitemrow["PATIENTID_CHR"] = charge.PatientID;
                                        newitemrow["DOSAGEUNIT_CHR"] = charge.m_strDOSAGEUNIT_CHR;
                                        newitemrow["UNIT_CHR"] = charge.Unit;
                                        newitemrow["SPEC_VCHR"] = charge.SPEC_VCHR;

                                        DataTable dt = null;
                                        // Cache hit: dt is the table left by earlier charges with
                                        // the same key. It has already been reduced by occupation
                                        // and earlier takings, so LotPriceDetail shows the
                                        // remaining stock rather than the stored stock.
                                        if (dicLotPriceInfo.ContainsKey(dicstr))
                                        {
                                            dt = dicLotPriceInfo[dicstr];
                                            newitemrow["OccupyRecipes"] = dicOccupyRecipes[dicstr];
                                            StringBuilder sb = new StringBuilder();
                                            int ix = 1;
                                            foreach (DataRow r in dt.Rows)
                                            {
                                                sb.AppendLine(string.Format("{0} 批号={1} 库存量={2} 价格={3} 库存明细ID={4} 入库时间={5} 有效期={6}", ix++
                                                    , r["lotno_vchr"].ToString()
                                                    , r[op ? "oprealgross_int" : "iprealgross_int"].ToString()
                                                    , r[op ? "opretailprice_int" : "ipretailprice_int"].ToString()
                                                    , r["seriesid_int"].ToString()
                                                    , Convert.ToDateTime(r["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")
                                                    , Convert.ToDateTime(r["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")));
                                            }
                                            //如果已经检索过 就用批次计算过的库存 这里取得的库存多半是批次扣完库存后结余的库存
                                            newitemrow["LotPriceDetail"] = sb.ToString().Trim();
                                        }
                                        else
                                        {
                                            // Cache miss: the lots are loaded fresh. If the result
                                            // is null or empty, nothing is cached, so the next
                                            // charge with the same key queries again.
                                            m_lngGetLotRetailPriceFromDSByDrugdeptidItemid(drugdeptid, itemid, out dt, p_strHjalririaID);
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                //批次扣完库存后结余的库存 并保存在dicLotPriceInfo用于更新 批次和库存
                                                StringBuilder sb = new StringBuilder();
                                                int ix = 1;
                                                foreach (DataRow r in dt.Rows)
                                                {
                                                    sb.AppendLine(string.Format("{0} 批号={1} 库存量={2} 价格={3} 库存明细ID={4} 入库时间={5} 有效期={6}", ix++
                                                        , r["lotno_vchr"].ToString()
                                                        , r[op ? "oprealgross_int" : "iprealgross_int"].ToString()
                                                        , r[op ? "opretailprice_int" : "ipretailprice_int"].ToString()
                                                        , r["seriesid_int"].ToString()
                                                        , Convert.ToDateTime(r["instoragedate_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")
                                                        , Convert.ToDateTime(r["validperiod_dat"]).ToString("yyyy-MM-dd_HH:mm:ss")));
                                                }
                                                newitemrow["LotPriceDetail"] = sb.ToString().Trim();
                                                DataTable dtoccupy;
                                                // Loads the rows recording quantity already occupied
                                                // for this item and store, each tagged with the
                                                // execution ID in orderno.
                                                m_lngGetLotpriceOccupyInventoryByDrugdeptidItemid(itemid, drugdeptid, p_strHjalririaID, out dtoccupy);
                                                StringBuilder sboccupy = new StringBuilder();
                                                //扣库存
                                                if (dtoccupy != null && dtoccupy.Rows.Count > 0)
                                                {
                                                    //排除本执行序号之后的执行序号的占用的库存量
                                                    DataView dtview = dtoccupy.DefaultView;
                                                    // After sorting by orderno, the loop below sums
                                                    // quantities only from rows ordered before the first
                                                    // row matching the current execution ID. If this
                                                    // execution ID is absent, every occupation row is
                                                    // summed.
                                                    dtview.Sort = "orderno ASC";
                                                    DataTable sdtoccupy = dtview.ToTable();

                                                    decimal decoccupyqty = 0;
                                                    int k = 1;
                                                    foreach (DataRow row in sdtoccupy.Rows)
                                                    {
                                                        string orderexecid = row["orderno"].ToString();
                                                        // The loop stops at this execution's own row, so its
                                                        // own occupation and any later ones are not
                                                        // subtracted from the stock it takes from.
                                                        if (orderexecid == ExecOrder.ORDEREXECID_CHR)
                                                        {
                                                            break;
                                                        }
                                                        decoccupyqty += clsCommon.ConvertObjToDecimal(row["tolqty_dec"]);
                                                        sboccupy.AppendLine(string.Format("{0} 医嘱执行ID={1} 占用类型={2} 占用量={3} 占用周期={4}-{5}", k++
                                                            , row["orderno"].ToString()
                                                            , row["octype"].ToString()
                                                            , row["tolqty_dec"].ToString()
                                                            , Convert.ToDateTime(row["recordtime"]).ToString("yyyy-MM-dd_HH:mm:ss")
                                                            , Convert.ToDateTime(row["totime"]).ToString("yyyy-MM-dd_HH:mm:ss")));

                                                    }
                                                    //如果有占用量 对批次里的库存 先减掉占用量
                                                    while (decoccupyqty > 0 && dt.Rows.Count > 0)
                                                    {
                                                        // Occupied quantity comes off the first lot onward.
                                                        // A lot smaller than the remainder is removed whole;
                                                        // otherwise that lot's stock is reduced by the
                                                        // remainder. For example, an occupation of 30
                                                        // against lots of 20 and 50 removes the first lot
                                                        // and leaves the second at 40.
                                                        DataRow r = dt.Rows[0];
                                                        decimal decqty = clsCommon.ConvertObjToDecimal(r[op ? "oprealgross_int" : "iprealgross_int"]);
                                                        if (decqty < decoccupyqty)
                                                        {
                                                            decoccupyqty -= decqty;
                                                            dt.Rows.RemoveAt(0);
                                                        }
                                                        else
                                                        {
                                                            // Writing back into the row makes the reduced
                                                            // quantity the starting stock for the taking loop
                                                            // and for later cache hits.
                                                            r[op ? "oprealgross_int" : "iprealgross_int"] = decqty - decoccupyqty;
                                                            decoccupyqty = 0;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // Add rather than the indexer is used because this
                                                // branch runs only on a cache miss, so the key is
                                                // new. An empty string is stored when there was no
                                                // occupation.
                                                dicOccupyRecipes.Add(dicstr, sboccupy.ToString().Trim());
                                                newitemrow["OccupyRecipes"] = dicOccupyRecipes[dicstr];

                                                // From here on, later charges with this key share
                                                // this reduced table, including its removed rows and
                                                // changed quantities.
                                                dicLotPriceInfo.Add(dicstr, dt);
                                            }
                                        }
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            // The whole charged quantity is to be covered by lots;
                                            // restqty counts down what is still unassigned.
                                            decimal packqty = charge.Amount;
                                            decimal restqty = packqty;
                                            StringBuilder sb = new StringBuilder();
                                            int ix = 1;
                                            // Price groups are numbered from 1. The number goes
                                            // into the copied charge's m_strPUTMEDREQID_CHR and
                                            // the copied detail's m_strPUTMEDDETAILID_CHR, which
                                            // links each pair.
                                            int availableNo = 1;

                                            //使用第一行的库存 按批次价格拆分行数
                                            List<clsBihPatientCharge_VO> lst_BihCharge = new List<clsBihPatientCharge_VO>();
                                            List<clsT_Bih_Opr_Putmeddetail_VO> lst_PutMeddetail = new List<clsT_Bih_Opr_Putmeddetail_VO>();
                                            // If the lots run out before restqty reaches 0, the
                                            // rest is added to the last line, so the lines still
                                            // add up to charge.Amount.
                                            while (restqty > 0 && dt.Rows.Count > 0)
                                            {
                                                // Always the first row: lots that are used up are
                                                // removed, so the loop works through the table in
                                                // its row order.
                                                DataRow r = dt.Rows[0];
                                                decimal decLotPrice = clsCommon.ConvertObjToDecimal(r[op ? "opretailprice_int" : "ipretailprice_int"]);
                                                decimal decqty = clsCommon.ConvertObjToDecimal(r[op ? "oprealgross_int" : "iprealgross_int"]);
                                                // A lot with zero stock is dropped without producing
                                                // a line or a trace entry.
                                                if (decqty == 0)
                                                {
                                                    dt.Rows.RemoveAt(0);
                                                    continue;
                                                }
                                                string lotno = r["lotno_vchr"].ToString();

                                                // Lots with equal price merge into one line. For
                                                // example, with amount 12 and lots A and B both
                                                // priced 2.50 holding 10 and 5, the result is one
                                                // line with Amount 12 and OrderID "A->10;B->2;".
                                                clsBihPatientCharge_VO clsBihCharge_VO = lst_BihCharge.FirstOrDefault(m => m.UnitPrice == decLotPrice);
                                                if (clsBihCharge_VO == null)
                                                {
                                                    // OrderID is reused here to log lot->quantity pairs,
                                                    // so it is cleared before += appends to it. Amount
                                                    // is zeroed so it sums only what is taken from lots.
                                                    clsBihCharge_VO = DeepCopyBihPatientChargeVO(charge);
                                                    clsBihCharge_VO.OrderID = string.Empty;
                                                    clsBihCharge_VO.m_strPUTMEDREQID_CHR = (availableNo++).ToString();
                                                    clsBihCharge_VO.Amount = 0;
                                                    lst_BihCharge.Add(clsBihCharge_VO);
                                                }

                                                // Detail copies are grouped by the same price,
                                                // compared as double because the detail stores its
                                                // price as double.
                                                clsT_Bih_Opr_Putmeddetail_VO clsPutMeddetail_VO = lst_PutMeddetail.FirstOrDefault(m => m.m_dblUNITPRICE_MNY == Convert.ToDouble(decLotPrice));
                                                if (clsPutMeddetail_VO == null)
                                                {
                                                    clsPutMeddetail_VO = DeepCopyT_Bih_Opr_Putmeddetail_VO(detail);
                                                    // Gives the detail copy the same group number as its
                                                    // charge copy.
                                                    clsPutMeddetail_VO.m_strPUTMEDDETAILID_CHR = clsBihCharge_VO.m_strPUTMEDREQID_CHR;
                                                    // The copied GET quantity starts at zero so it sums
                                                    // only takings, matching the charge copy's Amount.
                                                    clsPutMeddetail_VO.m_dblGET_DEC = 0;
                                                    lst_PutMeddetail.Add(clsPutMeddetail_VO);
                                                }

                                                if (decqty < restqty)
                                                {
                                                    clsBihCharge_VO.OrderID += string.Format("{0}->{1};", lotno, decqty);
                                                    clsBihCharge_VO.Amount += decqty;
                                                    clsBihCharge_VO.UnitPrice = decLotPrice;
                                                    // The total is recomputed from the whole accumulated
                                                    // Amount each time, so merged lots stay consistent.
                                                    clsBihCharge_VO.TotalMoney_dec = clsBihCharge_VO.UnitPrice * clsBihCharge_VO.Amount;

                                                    clsPutMeddetail_VO.m_dblGET_DEC += Convert.ToDouble(decqty);
                                                    clsPutMeddetail_VO.m_dblUNITPRICE_MNY = Convert.ToDouble(decLotPrice);

                                                    restqty -= decqty;

                                                    // The stock change is logged as decqty->0 because
                                                    // the lot is used up.
                                                    sb.AppendLine(string.Format("{0} 库存明细ID={1} 批次号={2} 批次价格={3} 取量={4} 库存变化={5}->{6}", ix++, dt.Rows[0]["seriesid_int"].ToString(), lotno, decLotPrice, decqty, decqty, 0));

                                                    dt.Rows.RemoveAt(0);
                                                }
                                                else
                                                {
                                                    clsBihCharge_VO.OrderID += string.Format("{0}->{1};", lotno, restqty);
                                                    clsBihCharge_VO.Amount += restqty;
                                                    clsBihCharge_VO.UnitPrice = decLotPrice;
                                                    clsBihCharge_VO.TotalMoney_dec = clsBihCharge_VO.UnitPrice * clsBihCharge_VO.Amount;

                                                    clsPutMeddetail_VO.m_dblGET_DEC += Convert.ToDouble(restqty);
                                                    clsPutMeddetail_VO.m_dblUNITPRICE_MNY = Convert.ToDouble(decLotPrice);

                                                    // Writes the leftover stock back into the cached row
                                                    // so later charges with this key start from it.
                                                    r[op ? "oprealgross_int" : "iprealgross_int"] = decqty - restqty;
                                                    sb.AppendLine(string.Format("{0} 库存明细ID={1} 批次号={2} 批次价格={3} 取量={4} 库存变化={5}->{6}", ix++
                                                        , r["seriesid_int"].ToString()
                                                        , lotno
                                                        , decLotPrice
                                                        , restqty
                                                        , decqty
                                                        , (decqty - restqty).ToString()));
                                                    // Setting restqty to 0 keeps the leftover block
                                                    // below from adding anything.
                                                    restqty = 0;
                                                    break;
                                                }
                                            }

                                            // If every lot had zero stock, no line exists. The
                                            // charge then keeps its amount and price, but a trace
                                            // row with empty LotPriceLotInfo is still written
                                            // below.
                                            if (restqty > 0 && lst_BihCharge.Count > 0)
                                            {
                                                clsBihPatientCharge_VO lastCharge = lst_BihCharge[lst_BihCharge.Count - 1];
                                                lastCharge.Amount += restqty;
                                                lastCharge.TotalMoney_dec = lastCharge.UnitPrice * lastCharge.Amount;
                                                // The leftover also goes onto the last detail copy,
                                                // so charge and detail quantities stay equal.
                                                lst_PutMeddetail[lst_PutMeddetail.Count - 1].m_dblGET_DEC += Convert.ToDouble(restqty);
                                            }

                                            //保存更改后的库存
                                            dt.AcceptChanges();
                                            // dt is already the object stored under dicstr on both
                                            // paths, so the cache keeps pointing at the same
                                            // table.
                                            dicLotPriceInfo[dicstr] = dt;

                                            StringBuilder sbLotNo = new StringBuilder();
                                            for (int x = 0; x < lst_BihCharge.Count; x++)
                                            {
                                                // Each line is numbered with the running
                                                // per-execution counter, giving text such as
                                                // "1:A->10;B->2;".
                                                sbLotNo.AppendLine(string.Format("{0}:{1}", splitIndexNo[ExecOrder.ORDEREXECID_CHR]++, lst_BihCharge[x].OrderID));
                                            }
                                            // This lot log is the only copy of the lot->quantity
                                            // pairs that survives, because the copies' OrderID is
                                            // reset below.
                                            newitemrow["LotPriceLotInfo"] = sbLotNo.ToString().Trim();

                                            if (lst_BihCharge.Count == 1)
                                            {
                                                /*批次相同*/
                                                charge.Amount = lst_BihCharge[0].Amount;
                                                // Single price: the original charge takes the line's
                                                // amount, which equals the charge amount plus any
                                                // leftover, along with its price and total. It is
                                                // not marked "delete", so it survives the filters.
                                                charge.UnitPrice = lst_BihCharge[0].UnitPrice;
                                                charge.TotalMoney_dec = lst_BihCharge[0].TotalMoney_dec;

                                                // The original detail is updated the same way and
                                                // keeps its own IDs and series fields.
                                                detail.m_dblGET_DEC = lst_PutMeddetail[0].m_dblGET_DEC;
                                                detail.m_dblUNITPRICE_MNY = lst_PutMeddetail[0].m_dblUNITPRICE_MNY;

                                            }
                                            else if (lst_BihCharge.Count > 1)
                                            {
                                                //批次不同 按批次拆分处理
                                                charge.ChargeItemID = "delete";
                                                // Both originals are marked "delete" so the filters
                                                // after the charge loop drop them and the per-price
                                                // copies take their place.
                                                detail.m_strCHARGEITEMID_CHR = "delete";

                                                foreach (clsBihPatientCharge_VO bihCharge1 in lst_BihCharge)
                                                {
                                                    // The copies' OrderID held the lot log; it is
                                                    // restored to the original charge's OrderID before
                                                    // the copies are added.
                                                    bihCharge1.OrderID = charge.OrderID;
                                                }

                                                // m_strSeriesID and m_strIPAvailableGross are
                                                // parallel '*'-separated lists. Quantities are
                                                // summed per series ID, for example "S1*S2*S1" with
                                                // "3*4*2" gives S1=5 and S2=4, and then read in the
                                                // SortedList's key order.
                                                string[] sord = detail.m_strSeriesID.Split(new char[] { '*' });
                                                string[] sgros = detail.m_strIPAvailableGross.Split(new char[] { '*' });
                                                SortedList<string, double> itvs = new SortedList<string, double>();
                                                for (int y = 0; y < sord.Length; y++)
                                                {
                                                    if (string.IsNullOrEmpty(sord[y]))
                                                    {
                                                        // Empty IDs, such as those from a trailing '*', are
                                                        // skipped together with their matching quantity.
                                                        continue;
                                                    }
                                                    else if (itvs.ContainsKey(sord[y]))
                                                        itvs[sord[y]] += Convert.ToDouble(sgros[y]);
                                                    else
                                                        itvs.Add(sord[y], Convert.ToDouble(sgros[y]));
                                                }

                                                // Each copy's GET quantity is drawn from the series
                                                // in key order, and itvs is drained so later copies
                                                // continue where earlier ones stopped. With S1=5 and
                                                // S2=4 and copies of 6 then 3, the first copy gets
                                                // "S1*S2"/"5*1" and the second gets "S2"/"3".
                                                foreach (var n in lst_PutMeddetail)
                                                {
                                                    n.m_strSeriesID = string.Empty;
                                                    n.m_strIPAvailableGross = string.Empty;

                                                    double outqty = n.m_dblGET_DEC;
                                                    // The keys are copied with ToList because setting
                                                    // itvs values inside the loop would otherwise break
                                                    // enumeration of the live key collection.
                                                    foreach (string sorid in itvs.Keys.ToList())
                                                    {
                                                        // Series already used up by earlier copies are
                                                        // passed over.
                                                        if (itvs[sorid] <= 0)
                                                        {
                                                            continue;
                                                        }
                                                        if (outqty <= itvs[sorid])
                                                        {
                                                            itvs[sorid] = itvs[sorid] - outqty;
                                                            if (!string.IsNullOrEmpty(n.m_strSeriesID)) { n.m_strSeriesID += "*"; }
                                                            n.m_strSeriesID += sorid;
                                                            if (!string.IsNullOrEmpty(n.m_strIPAvailableGross)) { n.m_strIPAvailableGross += "*"; }
                                                            n.m_strIPAvailableGross += outqty.ToString();
                                                            // The copy is fully covered by this series, so no
                                                            // further series are read for it.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            outqty = outqty - itvs[sorid];
                                                            if (!string.IsNullOrEmpty(n.m_strSeriesID)) { n.m_strSeriesID += "*"; }
                                                            n.m_strSeriesID += sorid;
                                                            if (!string.IsNullOrEmpty(n.m_strIPAvailableGross)) { n.m_strIPAvailableGross += "*"; }
                                                            n.m_strIPAvailableGross += itvs[sorid].ToString();
                                                            // This series is used up; if all series run out
                                                            // first, the copy records only what was available.
                                                            itvs[sorid] = 0;
                                                        }
                                                    }
                                                }

                                                // New rows are added only in the multi-price case;
                                                // the single-price case changed the originals in
                                                // place.
                                                NewChargeRecord.AddRange(lst_BihCharge);
                                                NewPutMedDetail.AddRange(lst_PutMeddetail);
                                            }

                                            // The trace row is added only when the lot table had
                                            // stock, so a charge with no lots found is priced as
                                            // it was and leaves no trace.
                                            newitemrow["LotPriceTakeInfo"] = sb.ToString().Trim();
                                            dtLotPriceTakeInfo.Rows.Add(newitemrow);
                                        }
                                    }
                                // j advances on every path that does not already continue,
                                // including when no detail matched.
                                j++;
                            }
                            if (NewChargeRecord.Count > 0)
                            {
                                // The filter keeps unmarked charges in their original order and
                                // appends the per-price copies at the end.
                                ExecOrder.m_arrPatientChareVO = ExecOrder.m_arrPatientChareVO.Where(c => c.ChargeItemID != "delete").Concat(NewChargeRecord).ToArray();
                            }
                            if (NewPutMedDetail.Count > 0)
                            {
                                ExecOrder.m_arrPutmeddetail_VO = ExecOrder.m_arrPutmeddetail_VO.Where(p => p.m_strCHARGEITEMID_CHR != "delete").Concat(NewPutMedDetail).ToArray();
                            }
                        }
                        // Orders that were skipped and orders that were processed both move to the
                        // next index; the list length never changes.
                        i++;
                    }
                    // Database writes happen once, after all orders, and only if at least one
                    // trace row was made.
                    if (dtLotPriceTakeInfo.Rows.Count > 0)
                    {
                        long lng_Res = 0;
                        string strSql = string.Empty;

                        // Old trace rows for each distinct execution ID are deleted first, so
                        // running again for the same execution replaces its rows instead of adding
                        // to them.
                        List<string> orders = dtLotPriceTakeInfo.AsEnumerable().Select(m => m.Field<string>("OrderExecID")).Distinct().ToList();

                        foreach (string s in orders)
                        {
                            strSql = @"delete from t_opr_lotpricetakeinfo where outpatrecipeid_chr=? and hjalririaid_chr=?";
                            IDataParameter[] dDelParameter = null;
                            CHTSvc.CreateDatabaseParameter(2, ref dDelParameter);
                            // Placeholders are positional '?' and are filled in order: execution
                            // ID, then hjalriria ID.
                            dDelParameter[0].Value = s;
                            dDelParameter[1].Value = p_strHjalririaID;
                            long lngRes = 0;
                            lng_Res = CHTSvc.lngExecuteParameterSQL(strSql, ref lngRes, dDelParameter);
                        }

                        // SOURCE is the literal 1 in the statement, so 19 columns take 18
                        // parameters, matching the 18 entries in dbtypes.
                        strSql = @"insert into t_opr_lotpricetakeinfo(
outpatrecipeid_chr,hjalririaid_chr,ChargeItemID,ChargeItemName,
OpchargeFlg,PackQty,DrugDeptID,DoctPerQty,
DoctTotalQty,OccupyRecipes,LotPriceDetail,LotPriceTakeInfo,
LotPriceLotInfo,ORIGINROWNO,SOURCE,PATIENTID_CHR,
DOSAGEUNIT_CHR,UNIT_CHR,SPEC_VCHR
) values(
?,?,?,?,
?,?,?,?,
?,?,?,?,
?,?,1,?,
?,?,?
)";

                        // This order must match both the '?' placeholders above and the order in
                        // which values are filled below.
                        DbType[] dbtypes = new DbType[18]{ DbType.String,DbType.String,DbType.String,DbType.String
                        ,DbType.Int16,DbType.Decimal,DbType.String,DbType.Decimal
                        ,DbType.Decimal,DbType.String,DbType.String,DbType.String
                        ,DbType.String,DbType.Int16,DbType.String,DbType.String
                        ,DbType.String,DbType.String
                    };
                        // The values array is column-major: one array per parameter, each holding
                        // one entry per trace row, passed in that form to
                        // m_lngSaveArrayWithParameters.
                        object[][] values = new object[dbtypes.Length][];
                        for (int j = 0; j < values.Length; j++)
                        {
                            values[j] = new object[dtLotPriceTakeInfo.Rows.Count];
                        }
                        for (int j = 0; j < dtLotPriceTakeInfo.Rows.Count; j++)
                        {
                            // The column counter advances with each assignment, so the statement
                            // order below must follow dbtypes exactly.
                            int column = 0;
                            DataRow r = dtLotPriceTakeInfo.Rows[j];

                            values[column++][j] = r["OrderExecID"].ToString();
                            values[column++][j] = p_strHjalririaID;
                            values[column++][j] = r["ChargeItemID"].ToString();
                            values[column++][j] = r["ChargeItemName"].ToString();
                            // OpchargeFlg was stored as the text "0" or "1" and becomes a number
                            // here.
                            values[column++][j] = Convert.ToInt16(r["OpchargeFlg"]);
                            values[column++][j] = Convert.ToDecimal(r["PackQty"]);
                            values[column++][j] = r["DrugDeptID"].ToString();
                            values[column++][j] = Convert.ToDecimal(r["DoctPerQty"]);
                            values[column++][j] = Convert.ToDecimal(r["DoctTotalQty"]);
                            values[column++][j] = r["OccupyRecipes"].ToString();
                            values[column++][j] = r["LotPriceDetail"].ToString();
                            values[column++][j] = r["LotPriceTakeInfo"].ToString();
                            values[column++][j] = r["LotPriceLotInfo"].ToString();
                            values[column++][j] = r["OriginRowNo"].ToString();

                            values[column++][j] = r["PATIENTID_CHR"].ToString();
                            values[column++][j] = r["DOSAGEUNIT_CHR"].ToString();
                            values[column++][j] = r["UNIT_CHR"].ToString();
                            values[column++][j] = r["SPEC_VCHR"].ToString();
                        }
                        // All trace rows go in one batched call after the deletes have run.
                        lng_Res = CHTSvc.m_lngSaveArrayWithParameters(strSql, values, dbtypes);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in splitting or in the database calls, is logged with its
                // message and the full exception before being rethrown.
                clsLogText LogTxt = new clsLogText();
                LogTxt.LogError("批次价格处理出错：" + ex.Message);
                LogTxt.LogError(ex);
                // The rethrown exception carries only the message with a method-name prefix; the
                // original stack trace survives only in the log.
                throw new Exception("m_dtSplitAndMergeIPPatientCharge批次价格处理出错：" + ex.Message);
            }
            finally
            {
                if (CHTSvc != null)
                {
                    CHTSvc.Dispose();
                    // The finally block disposes the service whether the method returns normally
                    // or rethrows.
                    CHTSvc = null;
                }
            }
        }

        /// <summary>
        /// Builds a new charge VO and assigns the properties listed below one at a time; any
        /// property not listed keeps the new object's default value.
        /// </summary>
        static clsBihPatientCharge_VO DeepCopyBihPatientChargeVO(clsBihPatientCharge_VO original)
        {
            clsBihPatientCharge_VO result = new clsBihPatientCharge_VO();
            result.PchargeID = original.PchargeID;
            result.m_decSINGLEAMOUNT_DEC = original.m_decSINGLEAMOUNT_DEC;
            result.PutMedicineFlag = original.PutMedicineFlag; ;
            result.AttachOrderBaseNum = original.AttachOrderBaseNum;
            result.AttachOrderID = original.AttachOrderID;
            result.PATIENTNURSE_INT = original.PATIENTNURSE_INT;
            result.NEWDISCOUNT_DEC = original.NEWDISCOUNT_DEC;
            result.AcctMoney_dec = original.AcctMoney_dec;
            result.m_strITEMSRCID_VCHR = original.m_strITEMSRCID_VCHR;
            result.m_dblTotalDiffMoney = original.m_dblTotalDiffMoney;
            result.SPEC_VCHR = original.SPEC_VCHR;
            result.INSURACEDESC_VCHR = original.INSURACEDESC_VCHR;
            result.ConfirmDat = original.ConfirmDat;
            result.Confirmer = original.Confirmer;
            result.ConfirmerID = original.ConfirmerID;
            result.NeedConfirm = original.NeedConfirm;
            result.DoctorGroupID = original.DoctorGroupID;
            // The split code recomputes TotalMoney_dec from Amount and price, so this copied total
            // is overwritten whenever lot quantities are added.
            result.TotalMoney_dec = original.TotalMoney_dec;
            result.Doctor = original.Doctor;
            result.m_intITEMSRCTYPE_INT = original.m_intITEMSRCTYPE_INT;
            result.m_intMEDICNETYPE_INT = original.m_intMEDICNETYPE_INT;
            result.SelfPayRatioInstru = original.SelfPayRatioInstru;
            result.InsTreatment = original.InsTreatment;
            result.m_strJNYBzfbl = original.m_strJNYBzfbl;
            result.m_decPackqty = original.m_decPackqty;
            result.m_intPlusFlag = original.m_intPlusFlag;
            result.m_intIPChargeFlag = original.m_intIPChargeFlag;
            result.m_intINUREFLAG = original.m_intINUREFLAG;
            // The split code overwrites this value with the price-group number straight after
            // copying.
            result.m_strPUTMEDREQID_CHR = original.m_strPUTMEDREQID_CHR;
            result.m_intExecFlag = original.m_intExecFlag;
            result.CHARGEDOCTORGROUPID_CHR = original.CHARGEDOCTORGROUPID_CHR;
            result.CHARGEDOCTOR_VCHR = original.CHARGEDOCTOR_VCHR;
            result.CHARGEDOCTORID_CHR = original.CHARGEDOCTORID_CHR;
            result.m_intSortCode = original.m_intSortCode;
            result.m_strDOSAGEUNIT_CHR = original.m_strDOSAGEUNIT_CHR;
            result.m_decDOSAGE_DEC = original.m_decDOSAGE_DEC;
            result.m_intPUTMEDTYPE_INT = original.m_intPUTMEDTYPE_INT;
            result.m_intDiscountFlag = original.m_intDiscountFlag;
            result.DoctorID = original.DoctorID;
            result.CurBedID = original.CurBedID;
            result.CurAreaID = original.CurAreaID;
            result.Discount = original.Discount;
            // Amount is copied here but reset to 0 by the split code, which then sums lot takings
            // into it.
            result.Amount = original.Amount;
            // UnitPrice is replaced by each lot's price as quantities are taken.
            result.UnitPrice = original.UnitPrice;
            result.Unit = original.Unit;
            result.ChargeItemName = original.ChargeItemName;
            result.ChargeItemID = original.ChargeItemID;
            result.InvCateID = original.InvCateID;
            result.Ismepay = original.Ismepay;
            result.CalcCateID = original.CalcCateID;
            result.ClacArea = original.ClacArea;
            result.OrderExecID = original.OrderExecID;
            result.OrderExecType = original.OrderExecType;
            // OrderID is first cleared for the lot log and later reset to the original charge's
            // OrderID.
            result.OrderID = original.OrderID;
            result.ActiveDat = original.ActiveDat;
            result.RegisterID = original.RegisterID;
            // PatientID, Unit and SPEC_VCHR are the same values the trace row reads from the
            // original charge.
            result.PatientID = original.PatientID;
            result.CreateArea = original.CreateArea;
            result.Des = original.Des;
            result.CreateType = original.CreateType;
            result.Creator = original.Creator;
            result.BmStatus = original.BmStatus;
            result.RefundmentDat = original.RefundmentDat;
            result.RefundmentChecker = original.RefundmentChecker;
            result.IsConfirmRefundment = original.IsConfirmRefundment;
            result.IsRich = original.IsRich;
            result.ActivateType = original.ActivateType;
            result.Activator = original.Activator;
            result.PayMoneyID = original.PayMoneyID;
            result.DayaccountID = original.DayaccountID;
            result.ChearAccountDat = original.ChearAccountDat;
            result.PStatus = original.PStatus;
            result.Status = original.Status;
            result.DeactivateDat = original.DeactivateDat;
            result.Deactivator = original.Deactivator;
            result.ModifyDat = original.ModifyDat;
            result.Operator = original.Operator;
            result.CreateDat = original.CreateDat;
            result.InsuranceFlag = original.InsuranceFlag;
            return result;
        }
    }
}
