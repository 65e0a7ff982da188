/*
 * Reads pharmacy lot stock from the storage-detail tables and turns it into per-lot value objects
 * and per store-and-medicine totals. Both public methods follow the same pattern: query lots in
 * batches of at most ten medicine IDs, offset negative lot balances against positive lots in a
 * chosen sort order, then take away quantities from pending dispensing records. System setting
 * "0078" is read in each method. The value "0" selects iprealgross_int as the lot quantity, and
 * any other value selects ipavailablegross_num. The setting also decides which pending-record
 * status is subtracted and where. m_lngCheckMediniceGross gets its lot rows from m_lngGetMedGross,
 * which matches medicines by shared medicine code, so its results can hold medicine IDs that were
 * not requested. Every value quoted into SQL text goes through m_strSqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    /// <summary>
    /// 库存信息数据
    /// </summary>
    public partial class clsSvc_QueryStoreage
    {
        /// <summary>
        /// 取公式包里面的药品库存数据
        /// </summary>
        /// <returns></returns>
        public long m_lngGetMedicineKC(Dictionary<string, List<string>> p_dtnMedID, int p_int1131, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID)
        {
            // -1 comes back unchanged for a null or empty request. After that, lngRes holds the
            // code of the last stock query, and that value is also what the caller gets after the
            // catch block has run.
            long lngRes = -1;
            // Both outputs stay null on the early return. p_objDsStorageVOArr also stays null when
            // no lot rows are found.
            p_dtnKCL = null;
            p_objDsStorageVOArr = null;
            clsHRPTableService objHrpTable = null;
            if (p_dtnMedID == null || p_dtnMedID.Count <= 0)
            {
                return lngRes;
            }
            try
            {
                int arrayCount = p_dtnMedID.Count;
                int medIdCounts = 0;
                int medIdCount = 0;
                int groupCount = 0;
                StringBuilder strMedIDs = null;
                List<string> array = null;
                int start = 0;
                int end = 0;
                DataTable dtm = null;
                DataTable dtm2 = null;
                string strSql = string.Empty;
                DataTable dtgetwell = null;
                DataTable dtnGross = null;
                List<clsDsStorageVO> aList;
                // Counts the IDs across all stores only to presize p_dtnKCL. That dictionary is
                // keyed per store and medicine, so it can end up with fewer or more entries than
                // this count.
                foreach (String key in p_dtnMedID.Keys)
                {
                    medIdCounts += p_dtnMedID[key].Count;
                }
                p_dtnKCL = new Dictionary<string, double>(medIdCounts);
                aList = new List<clsDsStorageVO>();
                //是否启用新取药相关逻辑
                objHrpTable = new clsHRPTableService();
                // When setting "0078" equals "0", the lot quantity is read from iprealgross_int
                // and the pending-dispense subtraction below is skipped. Any other value,
                // including a missing one that does not compare equal, uses ipavailablegross_num
                // and subtracts pending rows.
                bool blnUseGet = objHrpTable.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
                // Each key is the drugstore ID filter for its own queries. Its ID list is cut into
                // batches so that each IN list holds at most ten values.
                foreach (String key in p_dtnMedID.Keys)
                {
                    medIdCount = p_dtnMedID[key].Count;
                    // Example: 23 IDs give groupCount 3. Batches 0 and 1 take ten IDs each, and
                    // the last takes 23 % 10 = 3 IDs (indices 20 to 22). For exactly 20 IDs the
                    // last batch has end 0 and the loop breaks, so no empty IN list is sent. An
                    // empty list gives groupCount 1 and breaks at once.
                    groupCount = medIdCount / 10 + 1;
                    array = p_dtnMedID[key];
                    for (int i = 0; i < groupCount; i++)
                    {
                        start = i * 10;
                        if (i == groupCount - 1)
                        {
                            end = medIdCount % 10;
                            if (end != 0)
                            {
                                // Last, partial batch: writes 'id','id',... with the final entry
                                // carrying no trailing comma. The capacity passed to the builder
                                // is only a size hint.
                                strMedIDs = new StringBuilder(end * 13 - 1);
                                for (int k = 0; k < end - 1; k++)
                                {
                                    strMedIDs.Append("'");
                                    strMedIDs.Append(m_strSqlText(array[start + k]));
                                    strMedIDs.Append("',");
                                }
                                strMedIDs.Append("'");
                                strMedIDs.Append(m_strSqlText(array[start + end - 1]));
                                strMedIDs.Append("'");
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Full batch: nine quoted entries followed by commas, then the tenth
                            // without one.
                            strMedIDs = new StringBuilder(129);
                            for (int k = 0; k < 9; k++)
                            {
                                strMedIDs.Append("'");
                                strMedIDs.Append(m_strSqlText(array[start + k]));
                                strMedIDs.Append("',");
                            }
                            strMedIDs.Append("'");
                            strMedIDs.Append(m_strSqlText(array[start + 9]));
                            strMedIDs.Append("'");
                        }
                        // The {0} item is filled by string.Format below with the chosen quantity
                        // column. It is aliased ipgross so the Select filters later work in either
                        // mode. Lots must be providable, their stock header must be neither
                        // noqty-flagged nor stopped, and all three tables are held to the same
                        // hjalriria ID.
                        strSql = @"select distinct a.seriesid_int,
                                   a.medicineid_chr,
                                   a.packqty_dec,
                                   a.validperiod_dat,
                                   a.drugstoreid_chr,
                                   a.{0} ipgross,
                                   a.dsinstoragedate_dat,
                                   b.ipchargeflg_int
                              from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                             where a.medicineid_chr = b.medicineid_chr
                               and a.medicineid_chr = c.medicineid_chr
                               and a.drugstoreid_chr = c.drugstoreid_chr
                               and a.canprovide_int = 1
                               and c.noqtyflag_int = 0
                               and c.ifstop_int = 0
                               and a.medicineid_chr in (" + strMedIDs.ToString().Trim() + @")
                               and a.hjalririaid_chr ='" + m_strSqlText(p_strHjalririaID) + @"' 
                               and b.hjalririaid_chr ='" + m_strSqlText(p_strHjalririaID) + @"' 
                               and c.hjalririaid_chr ='" + m_strSqlText(p_strHjalririaID) + @"'
                               and a.drugstoreid_chr ='" + m_strSqlText(key) + "'";

                        //是否启用新的取药逻辑，减去发药申请中的数量
                        string strLeft = "ipavailablegross_num";

                        if (blnUseGet)
                        {
                            strLeft = "iprealgross_int";
                        }

                        strSql = string.Format(strSql, strLeft);
                        dtm = new DataTable();

                        // A fresh service object serves both queries of this batch and is disposed
                        // before the next batch.
                        objHrpTable = new clsHRPTableService();
                        // 返回的值
                        lngRes = objHrpTable.lngGetDataTableWithoutParameters(strSql, ref dtm);
                        // Old mode only. Fetches pending dispense rows (isput_int 0, status_int 0,
                        // executed within the last two days by database time) for the same store
                        // and ID batch, and collects them into dtgetwell for the final
                        // subtraction.
                        if (!blnUseGet)
                        {
                            dtm2 = new DataTable();
                            strSql = @"select a.get_dec,a.medid_chr,a.medstoreid_chr
                              from t_bih_opr_putmeddetail a
                             where a.isput_int = 0
                               and a.status_int = 0
                               and a.nurserexecorder_dat  between sysdate - 2 and sysdate
                               and a.medid_chr in (" + strMedIDs.ToString().Trim() + @")
                               and a.hjalririaid_chr ='" + m_strSqlText(p_strHjalririaID) + @"' 
                               and a.medstoreid_chr ='" + m_strSqlText(key) + "'";
                            // The result code of the pending query is kept in lngres and is not
                            // checked. Only lngRes from the stock query decides whether the method
                            // stops.
                            long lngres = objHrpTable.lngGetDataTableWithoutParameters(strSql, ref dtm2);
                            if (dtm2.Rows.Count > 0)
                            {
                                if (dtgetwell == null)
                                {
                                    // Clone copies only the schema, giving an empty table with
                                    // matching columns for the first merge.
                                    dtgetwell = dtm2.Clone();
                                }
                                dtgetwell.Merge(dtm2);
                                dtgetwell.AcceptChanges();
                            }
                            dtm2 = null;
                        }
                        objHrpTable.Dispose();
                        objHrpTable = null;
                        // A failed stock query ends the method here. p_dtnKCL is then allocated
                        // but empty, because it is filled only after all batches, and
                        // p_objDsStorageVOArr is still null.
                        if (lngRes < 0)
                        {
                            return lngRes;
                        }
                        // Rows from every store and batch are gathered in dtnGross so that netting
                        // and totals run over the whole result at once.
                        if (dtm.Rows.Count > 0)
                        {
                            if (dtnGross == null)
                            {
                                dtnGross = dtm.Clone();
                            }
                            dtnGross.Merge(dtm);
                            dtnGross.AcceptChanges();
                        }
                        dtm = null;

                    }
                }
                // If no store returned lot rows, the method returns with p_dtnKCL empty and
                // p_objDsStorageVOArr null.
                if (dtnGross != null && dtnGross.Rows.Count > 0)
                {
                    DataRow[] drTmp = null;
                    string keyTemp = string.Empty;
                    Dictionary<string, double> degDics = null;

                    // p_int1131 equal to 1 orders lots by inbound date first. Any other value
                    // orders by expiry date first. The remaining keys break ties so the order can
                    // be repeated. The same ordering is used for the positive rows below, and it
                    // decides which lots absorb a deficit first.
                    if (p_int1131 == 1)
                    {
                        drTmp = dtnGross.Select("ipgross < 0.00 ", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                    }
                    else
                    {
                        drTmp = dtnGross.Select("ipgross < 0.00 ", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                    }
                    // Negative lot balances are summed per "store*medicine" key into degDics.
                    // Example: lots of -2 and -3 for key S*M give a deficit of -5 for S*M, which
                    // is then taken out of that key's positive lots.
                    if (drTmp != null && drTmp.Length > 0)
                    {
                        int drNum = drTmp.Length;

                        degDics = new Dictionary<string, double>(drNum);

                        for (int i = 0; i < drNum; i++)
                        {
                            //药房+"*"+药剂ID
                            keyTemp = drTmp[i]["drugstoreid_chr"].ToString() + "*" + drTmp[i]["medicineid_chr"].ToString();
                            if (!degDics.ContainsKey(keyTemp))
                            {
                                //药房可用库存数
                                degDics.Add(keyTemp, Convert.ToDouble(drTmp[i]["ipgross"].ToString()));
                            }
                            else
                            {
                                degDics[keyTemp] = degDics[keyTemp] + Convert.ToDouble(drTmp[i]["ipgross"].ToString());
                            }
                        }
                    }
                    // Only rows above zero become value objects. A row at exactly zero appears in
                    // neither selection and is ignored entirely.
                    if (p_int1131 == 1)
                    {
                        drTmp = dtnGross.Select("ipgross > 0.00 ", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                    }
                    else
                    {
                        drTmp = dtnGross.Select("ipgross > 0.00 ", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                    }
                    int Count = drTmp.Length;
                    // One array entry is made per positive lot, including lots that the deficit
                    // later reduces to zero.
                    p_objDsStorageVOArr = new clsDsStorageVO[Count];
                    clsDsStorageVO vo = null;
                    for (int i = 0; i < Count; i++)
                    {
                        vo = new clsDsStorageVO();
                        vo.m_intSeriesID = Convert.ToInt32(drTmp[i]["seriesid_int"]);
                        vo.m_strMedicineID = drTmp[i]["medicineid_chr"].ToString();
                        vo.m_strPharmacyID = drTmp[i]["drugstoreid_chr"].ToString();
                        vo.m_dblPackqty = Convert.ToDouble(drTmp[i]["packqty_dec"]);
                        vo.m_dtmValidperiod = Convert.ToDateTime(drTmp[i]["validperiod_dat"]);
                        //初始药库存数量
                        vo.m_dblOriginalStock = Convert.ToDouble(drTmp[i]["ipgross"].ToString());
                        //可用库存数
                        vo.m_dblIpavailableGross = Convert.ToDouble(drTmp[i]["ipgross"].ToString());
                        vo.m_intIpChargeFlg = Convert.ToInt32(drTmp[i]["ipchargeflg_int"]);
                        p_objDsStorageVOArr[i] = vo;
                        // The same "store*medicine" key links this lot to its deficit in degDics
                        // and to its running total in p_dtnKCL.
                        keyTemp = vo.m_strPharmacyID + "*" + vo.m_strMedicineID;
                        if (degDics != null && degDics.ContainsKey(keyTemp))
                        {
                            // The deficit is used up lot by lot in sort order. Example: deficit -5
                            // with lots 3 then 10. The first gives 3 + (-5) = -2, so the lot
                            // becomes 0 and the deficit becomes -2. The second gives 10 + (-2) =
                            // 8, so the lot keeps 8 and the key is removed. A sum of exactly 0
                            // takes this branch, and the lot is kept at 0.
                            if (vo.m_dblIpavailableGross + degDics[keyTemp] >= 0)
                            {
                                vo.m_dblIpavailableGross = vo.m_dblIpavailableGross + degDics[keyTemp];
                                vo.m_dblOriginalStock = vo.m_dblIpavailableGross;
                                degDics.Remove(keyTemp);
                            }
                            else
                            {
                                degDics[keyTemp] = vo.m_dblIpavailableGross + degDics[keyTemp];
                                vo.m_dblIpavailableGross = 0;
                                vo.m_dblOriginalStock = 0;
                            }
                        }
                        // p_dtnKCL adds up the netted quantities of all lots per key. In the
                        // example above that is 0 + 8 = 8.
                        if (!p_dtnKCL.ContainsKey(keyTemp))
                        {
                            p_dtnKCL.Add(keyTemp, vo.m_dblIpavailableGross);
                        }
                        else
                        {
                            p_dtnKCL[keyTemp] = p_dtnKCL[keyTemp] + vo.m_dblIpavailableGross;
                        }
                    }
                    //减去归还中的药物数量, 如果被减到了0 下面的依旧取不到应返库存
                    if (!blnUseGet)
                    {
                        // Pending quantities lower only the per-key totals in p_dtnKCL, not the
                        // lots in p_objDsStorageVOArr. Rows whose key has no positive lot are
                        // ignored, and a total can drop below zero.
                        if (dtgetwell != null && dtgetwell.Rows.Count > 0)
                        {
                            for (int k = 0; k < dtgetwell.Rows.Count; k++)
                            {
                                DataRow dr = dtgetwell.Rows[k];
                                keyTemp = dr["medstoreid_chr"].ToString() + "*" + dr["medid_chr"].ToString();
                                if (p_dtnKCL.ContainsKey(keyTemp))
                                {
                                    // double.Parse throws on an empty or non-numeric get_dec, and
                                    // the catch below then ends the method.
                                    p_dtnKCL[keyTemp] = p_dtnKCL[keyTemp] - double.Parse(dr["get_dec"].ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. The outputs keep whatever had been built so
                // far, and lngRes keeps its last value.
                string strMsg = ex.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 计算药品库存
        /// </summary>
        /// <param name="p_gdicDeptDefMedID">key:"orderID*storageID" value:MedID </param>
        /// <param name="p_int1131">库存排序方式</param>
        /// <param name="p_gdicStroage">key:"storageID*medID"</param>
        public long m_lngCheckMediniceGross(Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131, out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage, out Dictionary<string, clsMedChange_VO> p_gdicNewMed, out DataTable p_dtMedCodeInfo, string p_strHjalririaID,out string p_strMessage,bool p_blnNurse=false)
        {
            // The value returned comes from m_lngGetMedGross, or from m_lngGetNewMedInfo when
            // pricing data is fetched.
            long lngRes = -1;
            //返回药品库存
            p_gdicStroage = new Dictionary<string, List<clsDsStorageVO>>();
            p_gdicNewMed = null;
            p_strMessage = string.Empty;
            // p_dtMedCodeInfo stays this empty table unless pricing data is fetched below.
            p_dtMedCodeInfo = new DataTable();

            DataTable dtMedSameCode = null;
            DataTable resultTable = null;
            string strError;

            //1.取库存数量
            lngRes = m_lngGetMedGross(p_gdicDeptDefMedID, out resultTable,out dtMedSameCode, out strError,p_strHjalririaID);
            // With no lot rows, the message is the names of the out-of-stock medicines collected
            // in strError followed by "库存不足". It is logged and returned in p_strMessage,
            // p_gdicNewMed stays null, and p_gdicStroage stays empty.
            if (resultTable.Rows.Count < 1)
            {
                string strMsg = strError + "库存不足";
                p_strMessage = strMsg;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(strMsg);
                return lngRes;
            }
            //3.取不同orderID 的 不同药品 应退药的库存

            DataRow dtmNew = null;
            p_gdicStroage = new Dictionary<string, List<clsDsStorageVO>>();
            List<clsDsStorageVO> arrNew = null;
            string strKeyDict = string.Empty;
            // lstMedIDNew starts as the distinct requested IDs across all keys. It later gains
            // each medicine ID found in the lot rows, which can include medicines that share a
            // medicine code with a requested one.
            List<string> lstMedIDNew = new List<string>();
            //大药剂lists
            foreach(string orderIDMedIDKey in p_gdicDeptDefMedID.Keys)
            {
                //药剂list
                foreach(string medid in p_gdicDeptDefMedID[orderIDMedIDKey])
                {
                    if(!lstMedIDNew.Contains(medid))
                    {
                        lstMedIDNew.Add(medid);
                    }
                }
            }
            Dictionary<string, double> dicDrugStorageTemp = null;
            DataRow[] drTmp = null;
            // Same ordering rule as in m_lngGetMedicineKC. A value of 1 puts inbound date before
            // expiry date, and the tie-breakers keep the order repeatable.
            if (p_int1131 == 1)
            {
                drTmp = resultTable.Select("ipavailablegross_num < 0", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
            }
            else
            {
                drTmp = resultTable.Select("ipavailablegross_num < 0", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
            }
            double drugStorageTmp = 0.0;
            //先减去不能使用的药物库存数量
            if (drTmp != null && drTmp.Length >0)
            {
                // Negative balances are summed per "store*medicine" key as deficits. The positive
                // lots of the same key absorb them below.
                dicDrugStorageTemp = new Dictionary<string, double>();
                foreach (DataRow dr in drTmp)
                {
                    strKeyDict = dr["drugstoreid_chr"].ToString() + "*" + dr["medicineid_chr"].ToString();
                    drugStorageTmp = Convert.ToDouble(dr["ipavailablegross_num"].ToString());
                    if (dicDrugStorageTemp.ContainsKey(strKeyDict))
                    {
                        dicDrugStorageTemp[strKeyDict] = dicDrugStorageTemp[strKeyDict] + drugStorageTmp;
                    }
                    else
                    {
                        dicDrugStorageTemp.Add(strKeyDict, drugStorageTmp);
                    }
                } 
            }
             // Positive rows only. Rows at exactly zero are not used, and the query already drops
             // lots whose iprealgross_int is zero.
             drTmp = null;
             if (p_int1131 == 1)
             {
                 drTmp = resultTable.Select("ipavailablegross_num > 0", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
             }
             else
             {
                 drTmp = resultTable.Select("ipavailablegross_num > 0", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
             }
            // Each surviving positive lot becomes a value object grouped under its
            // "store*medicine" key in p_gdicStroage. List order follows the sort, so the pending
            // subtraction further down drains the first lots first.
            int Count = drTmp.Length;
            //应退药的药物库存拆计算
            for (int i = 0; i < Count; i++)
            {
                //药库存中数据
                dtmNew = drTmp[i];
                strKeyDict = dtmNew["drugstoreid_chr"].ToString() + "*" + dtmNew["medicineid_chr"].ToString();
                if (!lstMedIDNew.Contains(dtmNew["medicineid_chr"].ToString()))
                {
                    lstMedIDNew.Add(dtmNew["medicineid_chr"].ToString());
                }
                // The two branches build the same object and differ only in whether the key's list
                // already exists.
                if (p_gdicStroage.ContainsKey(strKeyDict))
                {
                    arrNew = p_gdicStroage[strKeyDict];
                    clsDsStorageVO vo = new clsDsStorageVO();
                    vo.m_intSeriesID = Convert.ToInt32(dtmNew["seriesid_int"]);
                    vo.m_strMedicineID = dtmNew["medicineid_chr"].ToString();
                    vo.m_strPharmacyID = dtmNew["drugstoreid_chr"].ToString();
                    vo.m_dblPackqty = Convert.ToDouble(dtmNew["packqty_dec"]);
                    vo.m_dtmValidperiod = Convert.ToDateTime(dtmNew["validperiod_dat"]);
                    //初始药库存数量
                    vo.m_dblOriginalStock = Convert.ToDouble(dtmNew["ipavailablegross_num"].ToString());
                    //可用库存数
                    vo.m_dblIpavailableGross = Convert.ToDouble(dtmNew["ipavailablegross_num"].ToString());
                    vo.m_intIpChargeFlg = Convert.ToInt32(dtmNew["ipchargeflg_int"]);
                    //药物代码
                    vo.m_strMedicineCode = dtmNew["medicinecode_vchr"].ToString();
                    //药物是否相同
                    vo.m_blnSameProduction = true;
                    // orderid is the order part of a "order*store" request key, written into the
                    // query as a literal, or empty when the key had no '*'.
                    vo.m_strOrderID = dtmNew["orderid"].ToString();
                    if (dicDrugStorageTemp != null)
                    {
                        if (dicDrugStorageTemp.ContainsKey(strKeyDict))
                        {
                            // Unlike m_lngGetMedicineKC, a lot whose sum with the deficit is zero
                            // or less is dropped through continue instead of kept at zero.
                            // Example: deficit -5 with lots 5 then 4. The first gives 0, which is
                            // not above zero, so that lot is dropped and the deficit becomes 0.
                            // The second gives 4, is kept with 4, and the key is removed.
                            if (vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict] > 0)
                            {
                                vo.m_dblIpavailableGross = vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict];
                                vo.m_dblOriginalStock = vo.m_dblIpavailableGross;
                                dicDrugStorageTemp.Remove(strKeyDict);
                            }
                            else
                            {
                                dicDrugStorageTemp[strKeyDict] = vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict];
                                continue;
                            }
                        }
                    }
                    arrNew.Add(vo);

                }
                else
                {
                    // For a new key, the list is registered only after its first lot survives the
                    // deficit check. A key whose lots are all used up therefore never appears in
                    // p_gdicStroage.
                    arrNew = new List<clsDsStorageVO>();
                    clsDsStorageVO vo = new clsDsStorageVO();
                    vo.m_intSeriesID = Convert.ToInt32(dtmNew["seriesid_int"]);
                    vo.m_strMedicineID = dtmNew["medicineid_chr"].ToString();
                    vo.m_strPharmacyID = dtmNew["drugstoreid_chr"].ToString();
                    vo.m_dblPackqty = Convert.ToDouble(dtmNew["packqty_dec"]);
                    vo.m_dtmValidperiod = Convert.ToDateTime(dtmNew["validperiod_dat"]);
                    //初始药库存数量
                    vo.m_dblOriginalStock = Convert.ToDouble(dtmNew["ipavailablegross_num"].ToString());
                    //可用库存数
                    vo.m_dblIpavailableGross = Convert.ToDouble(dtmNew["ipavailablegross_num"].ToString());
                    vo.m_intIpChargeFlg = Convert.ToInt32(dtmNew["ipchargeflg_int"]);
                    //药物代码
                    vo.m_strMedicineCode = dtmNew["medicinecode_vchr"].ToString();
                    //药物是否相同
                    vo.m_blnSameProduction = true;
                    vo.m_strOrderID = dtmNew["orderid"].ToString();
                    if (dicDrugStorageTemp != null)
                    {
                        if (dicDrugStorageTemp.ContainsKey(strKeyDict))
                        {
                            if (vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict] > 0)
                            {
                                vo.m_dblIpavailableGross = vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict];
                                vo.m_dblOriginalStock = vo.m_dblIpavailableGross;
                                dicDrugStorageTemp.Remove(strKeyDict);
                            }
                            else
                            {
                                dicDrugStorageTemp[strKeyDict] = vo.m_dblIpavailableGross + dicDrugStorageTemp[strKeyDict];
                                continue;
                            }
                        }
                    }
                    arrNew.Add(vo);

                    p_gdicStroage.Add(strKeyDict, arrNew);

                }
            }
            //判断是否启用新取药
            clsHRPTableService objserver = new clsHRPTableService();
            // The setting is read again here. dtMedSameCode holds pending rows only if
            // m_lngGetMedGross also read "0", because otherwise that method returns an empty
            // table.
            bool blnUseGet = objserver.m_strGetSysSettingValue("0078",p_strHjalririaID)=="0";
            if(dtMedSameCode.Rows.Count>0)
            {
                if(blnUseGet&&p_blnNurse)
                {
                    // Pending quantities are taken out only for nurse callers in the new mode.
                    // Each get_dec is drained from its key's lots in list order. Example: lots 3
                    // and 10 with a pending 5. The first lot is below 5, so it drops to 0 and 2
                    // remain. The second lot covers 2 and becomes 8.
                    for(int i=0;i<dtMedSameCode.Rows.Count;i++)
                    {
                        DataRow dr = dtMedSameCode.Rows[i];
                        string key = dr["medstoreid_chr"].ToString()+"*"+dr["medid_chr"].ToString();
                        double dlbGet_num=0;
                        if(p_gdicStroage.ContainsKey(key))
                        {
                            // Parsed only for keys that have lots. Pending rows for other keys are
                            // skipped. When a key's lots hold less than the pending amount, all of
                            // them become 0 and the remainder is not carried anywhere.
                            dlbGet_num=double.Parse(dr["get_dec"].ToString());
                            foreach(clsDsStorageVO temvo in p_gdicStroage[key])
                            {
                                if(temvo.m_dblIpavailableGross>=dlbGet_num)
                                {
                                    temvo.m_dblIpavailableGross=temvo.m_dblIpavailableGross-dlbGet_num;
                                    temvo.m_dblOriginalStock=temvo.m_dblOriginalStock-dlbGet_num;
                                    break;
                                }
                                else
                                {
                                    dlbGet_num-=temvo.m_dblIpavailableGross;
                                    temvo.m_dblIpavailableGross=0;
                                    temvo.m_dblOriginalStock=0;
                                }
                            }
                        }
                    }
                }
            }
            // Price and charge-item data are fetched only when at least one lot survived.
            // Otherwise p_gdicNewMed stays null.
            if (p_gdicStroage.Count > 0)
            {
                //取最新药剂费
                if (lstMedIDNew != null && lstMedIDNew.Count > 0)
                {
                    resultTable = null;
                    // A failed lookup is logged, and processing then continues with whatever
                    // resultTable holds.
                    lngRes = m_lngGetNewMedInfo(lstMedIDNew, out resultTable,p_strHjalririaID);
                    if (lngRes < 0)
                    {
                        string strMsg = "取得新的药品数据失败";
                        clsLogText objLogger = new clsLogText();
                        objLogger.LogError(strMsg);
                    }
                    int rowCount = resultTable.Rows.Count;
                    p_gdicNewMed = new Dictionary<string, clsMedChange_VO>(rowCount);
                    for (int i = 0; i < rowCount; i++)
                    {
                        dtmNew = resultTable.Rows[i];
                        // Only the first row per medicine ID fills p_gdicNewMed. Later rows for
                        // the same ID are skipped.
                        if (p_gdicNewMed.ContainsKey(dtmNew["medicineid_chr"].ToString()))
                        {
                            continue;
                        }
                        else
                        {
                            clsMedChange_VO objVO = new clsMedChange_VO();
                            // decimal.Parse throws on an empty string such as one from a DBNull
                            // value, and this method has no catch, so the exception reaches the
                            // caller.
                            objVO.m_dclUnitPrice = decimal.Parse(dtmNew["unitprice_mny"].ToString());

                            objVO.m_strChargeItemID = dtmNew["itemid_chr"].ToString();

                            objVO.m_strChargeItemName = dtmNew["itemname_vchr"].ToString();

                            objVO.m_strIPUnit = dtmNew["ipunit_chr"].ToString();

                            objVO.m_strMedID = dtmNew["medicineid_chr"].ToString();

                            objVO.m_strOPUnit = dtmNew["opunit_chr"].ToString();

                            objVO.m_dclIPUnitPirce = decimal.Parse(dtmNew["ipunitprice_mny"].ToString());
                            p_gdicNewMed.Add(dtmNew["medicineid_chr"].ToString(), objVO);
                        }
                    }
                    // These six pricing and naming columns are removed, and p_dtMedCodeInfo gets
                    // the rest. DataColumnCollection.Remove throws if a named column is absent, so
                    // the lookup result must contain all six.
                    resultTable.Columns.Remove("medicinename_vchr");
                    resultTable.Columns.Remove("opunit_chr");
                    resultTable.Columns.Remove("ipunit_chr");
                    resultTable.Columns.Remove("unitprice_mny");
                    resultTable.Columns.Remove("itemid_chr");
                    resultTable.Columns.Remove("itemname_vchr");
                    resultTable.AcceptChanges();
                    p_dtMedCodeInfo = resultTable;

                }
            }
            // Returns the code of the pricing lookup when it ran, and otherwise the code of the
            // stock query.
            return lngRes;
        }

        /// <summary>
        /// 取药品库存数量
        /// </summary>
        /// <param name="p_gdicDeptDefMedID">key:"orderID*storageID" value:MedID </param>
        /// <param name="dtMedSameCode">药品库存数据,该数据没有排序</param>
        /// <param name="strError">药剂库存不足信息</param>  
        /// <returns></returns> 
        private long m_lngGetMedGross(Dictionary<string, List<string>> p_gdicDeptDefMedID, out DataTable dtMedSameCode, out DataTable dtbPharmacy, out string strError,string p_strHjalririaID)
        {
            // dtMedSameCode receives the distinct lot rows. dtbPharmacy receives the pending
            // dispense rows and stays an empty table when the setting is not "0".
            dtMedSameCode = null;
            dtbPharmacy = new DataTable();
            long lngRes = -1;
            //每组10个药剂 但不是最后一组 
            int all = 10;
            //SQL药剂 '',
            StringBuilder strSqlMedID = new StringBuilder(25 * all);
            string strMedID = string.Empty;
            string strStorageID = string.Empty;
            string strSql = string.Empty;
            strError = string.Empty;
            //返回库存
            DataTable dtnResult = new DataTable();
            try
            {
                //药剂List;
                clsHRPTableService objHrpTable = new clsHRPTableService();
                IDataParameter[] objParam = null;
                List<string> list = null;
                dtMedSameCode = new DataTable();
                //是否启用新取药判断
                bool blnUseGet = objHrpTable.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
                string istone = "ipavailablegross_num";
                if (blnUseGet)
                {
                    istone = "iprealgross_int";
                }
                foreach (String key in p_gdicDeptDefMedID.Keys)
                {
                    //科室*处方
                    bool bDefArr;
                    // For a key containing '*', the part before it is the order ID written into
                    // the orderid column and the part after it is the store. Without '*', the
                    // whole key is the store and orderid is empty. With more than one '*', only
                    // the first two parts are used.
                    bDefArr = key.IndexOf('*') > -1 ? true : false;
                    //库房ID
                    string strStoreID = string.Empty;
                    //处方ID
                    string strDefArrID = string.Empty;
                    if (bDefArr)
                    {
                        //库房 ID
                        strStoreID = key.Split('*')[1];
                        //处方ID
                        strDefArrID = key.Split('*')[0];
                    }
                    else
                    {
                        strStoreID = key;
                    }
                    strStorageID = strStoreID;
                    list = p_gdicDeptDefMedID[key];
                    // IDs accumulate in the builder. When i reaches 10, 20 and so on, the ten IDs
                    // already collected are queried before the ID at i is appended. Example: 23
                    // IDs are queried as 0 to 9 at i = 10, 10 to 19 at i = 20, and 20 to 22 after
                    // the loop.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (i % all == 0 && i > 0)
                        {
                            strMedID = strSqlMedID.ToString().Trim(',');
                            // The exists subquery matches lots by medicinecode_vchr, so lots of
                            // any medicine sharing a code with a requested ID are returned. Only
                            // lots with a nonzero iprealgross_int pass, whichever column is
                            // reported as the quantity.
                            strSql = @"select " + (bDefArr == true ? ("'" + m_strSqlText(strDefArrID) + "' orderid,") : "'' orderid, ") + @"
                                                           a.seriesid_int,
                                                           a.medicineid_chr,
                                                           a.packqty_dec,
                                                           a.validperiod_dat,
                                                           a.drugstoreid_chr,
                                                           a.{0} ipavailablegross_num,
                                                           a.dsinstoragedate_dat,
                                                           b.ipchargeflg_int,
                                                           b.medicinecode_vchr,
                                                           b.medicineid_chr as medid
                                                      from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                                                     where a.medicineid_chr = b.medicineid_chr
                                                       and a.medicineid_chr = c.medicineid_chr
                                                       and a.drugstoreid_chr = c.drugstoreid_chr
                                                       and a.iprealgross_int <> 0
                                                       and a.canprovide_int = 1
                                                       and c.noqtyflag_int = 0
                                                       and c.ifstop_int = 0
                                                       and a.drugstoreid_chr = ?
                                                       and exists
                                                     (select ta.medicineid_chr, ta.medicinecode_vchr
                                                              from t_bse_medicine ta
                                                             where ta.medicinecode_vchr = b.medicinecode_vchr
                                                               and ta.medicineid_chr in (" + strMedID + @")
                                                              and ta.hjalririaid_chr = ? )
                                                             and a.hjalririaid_chr= ? 
                                                              and b.hjalririaid_chr= ? 
                                                                and c.hjalririaid_chr= ? ";
                            // The builder is cleared before the current ID is appended. strMedID
                            // already holds the text of this batch.
                            strSqlMedID = null;
                            strSqlMedID = new StringBuilder(25 * all);
                            strSql = string.Format(strSql,istone);
                            // The ? markers are positional: store ID first, then the hjalriria ID
                            // of the exists clause, then the three table filters. The values must
                            // keep this order.
                            objHrpTable.CreateDatabaseParameter(5, ref objParam);
                            objParam[0].Value = strStorageID;
                            objParam[1].Value = p_strHjalririaID;
                            objParam[2].Value = p_strHjalririaID;
                            objParam[3].Value = p_strHjalririaID;
                            objParam[4].Value = p_strHjalririaID;
                            lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, ref dtnResult, objParam);
                            // An empty result triggers a lookup of the batch's medicine names,
                            // which are appended to strError for the caller's shortage message.
                            if (dtnResult.Rows.Count == 0)
                            {
                                strSql = @"select ta.medicinename_vchr
                                                              from t_bse_medicine ta
                                                             where 
                                                                ta.medicineid_chr in (" + strMedID + @")
                                                              and ta.hjalririaid_chr = '"+m_strSqlText(p_strHjalririaID)+"'";
                                DataTable dtTempTbale = new DataTable();
                                objHrpTable.lngGetDataTableWithoutParameters(strSql, ref dtTempTbale);
                                List<string> listTemp = dtTempTbale.Rows.Cast<DataRow>().Select(p => p["medicinename_vchr"].ToString()).ToList();
                                strError += string.Join(",", listTemp);
                            }
                            // Rows from every batch and key build up in dtMedSameCode before the
                            // distinct pass.
                            dtMedSameCode.Merge(dtnResult);
                        }
                        strSqlMedID.Append(@"'" + m_strSqlText(list[i].ToString().Trim()) + @"',");
                    }
                    // Flushes the leftover partial batch. An empty ID list leaves the builder
                    // empty, so no query is sent for that key.
                    if (strSqlMedID.Length > 1)
                    {
                        strMedID = strSqlMedID.ToString().Trim(',');
                        // Cleared here so the next key starts with an empty batch.
                        strSqlMedID = new StringBuilder(25 * all);
                        strSql = @"select " + (bDefArr == true ? ("'" + m_strSqlText(strDefArrID) + "' orderid,") : "'' orderid, ") + @" 
                                                       a.seriesid_int,
                                                       a.medicineid_chr,
                                                       a.packqty_dec,
                                                       a.validperiod_dat,
                                                       a.drugstoreid_chr,
                                                       a.{0} ipavailablegross_num,
                                                       a.dsinstoragedate_dat,
                                                       b.ipchargeflg_int,
                                                       b.medicinecode_vchr,
                                                       b.medicineid_chr as medid
                                                  from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                                                 where a.medicineid_chr = b.medicineid_chr
                                                   and a.medicineid_chr = c.medicineid_chr
                                                   and a.drugstoreid_chr = c.drugstoreid_chr
                                                   and a.iprealgross_int <> 0
                                                   and a.canprovide_int = 1
                                                   and c.noqtyflag_int = 0
                                                   and c.ifstop_int = 0
                                                   and a.drugstoreid_chr = ?
                                                   and exists
                                                 (select ta.medicineid_chr, ta.medicinecode_vchr
                                                          from t_bse_medicine ta
                                                         where ta.medicinecode_vchr = b.medicinecode_vchr
                                                           and ta.medicineid_chr in (" + strMedID + @")
                                                          and ta.hjalririaid_chr = ? )
                                                            and a.hjalririaid_chr = ? 
                                                              and b.hjalririaid_chr = ? 
                                                                and c.hjalririaid_chr = ? ";
                        // The parameter values follow the same positional order as in the batch
                        // query above.
                        objHrpTable.CreateDatabaseParameter(5, ref objParam);
                        objParam[0].Value = strStorageID;
                        objParam[1].Value = p_strHjalririaID;
                        objParam[2].Value = p_strHjalririaID;
                        objParam[3].Value = p_strHjalririaID;
                        objParam[4].Value = p_strHjalririaID;
                        strSql = string.Format(strSql, istone);
                        lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, ref dtnResult, objParam);
                        if (dtnResult.Rows.Count == 0)
                        {
                            strSql = @"select ta.medicinename_vchr
                                                              from t_bse_medicine ta
                                                             where 
                                                                ta.medicineid_chr in (" + strMedID + @")
                                                              and ta.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'" ;
                            DataTable dtTempTbale = new DataTable();
                            objHrpTable.lngGetDataTableWithoutParameters(strSql, ref dtTempTbale);
                            List<string> listTemp = dtTempTbale.Rows.Cast<DataRow>().Select(p => p["medicinename_vchr"].ToString()).ToList();
                            strError += string.Join(",", listTemp);
                        }
                        dtMedSameCode.Merge(dtnResult);
                    }

                }
                clsDataSetHelper objHelper = new clsDataSetHelper();
                string[] arrColumnName = { "orderid", "seriesid_int", "medicineid_chr", "packqty_dec", "validperiod_dat", "drugstoreid_chr", "ipavailablegross_num", "dsinstoragedate_dat", "ipchargeflg_int", "medicinecode_vchr", "medid" };
                // orderid is among the eleven columns passed to SelectDistinct. Rows for one lot
                // that came from different order keys therefore differ in that column.
                dtMedSameCode = objHelper.SelectDistinct("dtResult", dtMedSameCode, "", arrColumnName);
                //新的取药机制存在时 需要减去拆零申请的药品数
                if (blnUseGet)
                {
                    // Replaces the table created at the top, and collects pending rows from all
                    // stores.
                    dtbPharmacy = new DataTable();
                    // Each store is asked once for its distinct medicine IDs, so pending rows of a
                    // store that several request keys share are not counted twice.
                    Dictionary<string, List<string>> dicPendMedID = new Dictionary<string, List<string>>();
                    foreach (String pendKey in p_gdicDeptDefMedID.Keys)
                    {
                        // The store is taken with the same split rule as the stock queries, so
                        // pending rows line up with the lot rows per store.
                        string strPendStoreID = pendKey.IndexOf('*') > -1 ? pendKey.Split('*')[1] : pendKey;
                        if (!dicPendMedID.ContainsKey(strPendStoreID))
                            dicPendMedID.Add(strPendStoreID, new List<string>());
                        foreach (string strPendMedID in p_gdicDeptDefMedID[pendKey])
                        {
                            if (!dicPendMedID[strPendStoreID].Contains(strPendMedID.Trim()))
                                dicPendMedID[strPendStoreID].Add(strPendMedID.Trim());
                        }
                    }
                    foreach (String strPendStoreID in dicPendMedID.Keys)
                    {
                        List<string> lstPendIDs = dicPendMedID[strPendStoreID];
                        // Batches of ten through Skip and Take. Example: 23 IDs give starting
                        // offsets 0, 10 and 20.
                        for (int g = 0; g < lstPendIDs.Count; g += all)
                        {
                            string strPendIDs = string.Join(",", lstPendIDs.Skip(g).Take(all).Select(p => "'" + m_strSqlText(p.ToString().Trim()) + "'").ToArray());
                            // This mode subtracts status_int 1 rows. m_lngGetMedicineKC uses
                            // status_int 0 rows in the other mode. Both look back two days by
                            // database time.
                            string strSqlTone = @"select a.get_dec,a.medid_chr,a.medstoreid_chr
                              from t_bih_opr_putmeddetail a
                             where a.isput_int = 0
                               and a.status_int = 1
                               and a.nurserexecorder_dat  between sysdate - 2 and sysdate
                               and a.medid_chr in (" + strPendIDs + @")
                               and a.hjalririaid_chr ='"+m_strSqlText(p_strHjalririaID)+@"' 
                               and a.medstoreid_chr ='" + m_strSqlText(strPendStoreID) + "'";
                            DataTable dtPendTemp = new DataTable();
                            // lngRes1 is not checked. Whatever dtPendTemp holds is merged.
                            long lngRes1 = objHrpTable.lngGetDataTableWithoutParameters(strSqlTone, ref dtPendTemp);
                            dtbPharmacy.Merge(dtPendTemp);
                        }
                    }
                }
                objHelper.Dispose();
                objHelper = null;
                objHrpTable.Dispose();
                objHrpTable = null;
                strSqlMedID = null;
                strSql = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and the outputs keep whatever had been
                // assigned.
                string strMsg = ex.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(ex);
            }
            // Returns the code of the last stock batch query. A later pending query does not
            // change it.
            return lngRes;
        }

        /// <summary>
        /// SQL文本值转义
        /// </summary>
        private static string m_strSqlText(string p_strValue)
        {
            // Doubles each single quote so the value stays inside a SQL string literal, for
            // example a'b becomes a''b. A null value becomes an empty string.
            return p_strValue == null ? string.Empty : p_strValue.Replace("'", "''");
        }
    }
}
