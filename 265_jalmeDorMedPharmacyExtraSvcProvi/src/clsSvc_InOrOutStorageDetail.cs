/*
 * Keeps the per-batch pharmacy stock rows in t_ds_storage_detail up to date as prices, receipts,
 * issues, returns, suspensions, shelf racks and supply flags change. Each public method builds a
 * statement with positional ? placeholders and binds values in that same order. It binds either
 * one parameter set through CreateDatabaseParameter and lngExecuteParameterSQL, or a column-major
 * batch through m_lngSaveArrayWithParameters or its WithAffected variant, with one inner array per
 * placeholder. Stock-changing paths usually write the inpatient amounts first, then read the row
 * back and overwrite the outpatient quantity only when the stored value differs from the
 * recomputed one. System settings read per hjalriria choose the branch: "0078" switches how
 * available stock is handled, "5101" whether price changes match by lot and old price, and "5088"
 * whether repricing is limited to rows with canprovide_int = 1. The class has no fields, so
 * methods share only the table and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.EnterpriseServices;
using jalmeDor;
using System.Data;
using jalmeDor.Med.ValueObject;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    /// <summary>
    /// Writes to t_ds_storage_detail, which holds one row per batch of a medicine in a store, keyed
    /// by seriesid_int and always filtered by hjalriria. Inpatient ("ip") and outpatient ("op")
    /// columns hold the same stock in different units, with op = ip / packqty_dec. Each method
    /// creates or receives a clsHRPTableService and disposes it before returning. Most methods log
    /// failures and return -1 instead of throwing.
    /// </summary>
    public class clsSvc_InOrOutStorageDetail
    {
        /// <summary>
        /// 更改药剂科零售价
        /// </summary>
        /// <param name="p_strMedicineId"></param>
        /// <param name="p_decOpRetailPrice"></param>
        /// <param name="p_decIpRetailPrice"></param>
        /// <returns></returns>
        public long m_lngUpdateMedStoragePrice(clsHRPTableService objHrpSvc, string p_strMedicineId, decimal p_decOpRetailPrice
            , decimal p_decIpRetailPrice, string p_strHjalririaID)
        {
            //创建变量
            long lngRes = -1;
            // The service comes from the caller, and the finally block below disposes it. The
            // caller must not use that service again after this call: setting the parameter to
            // null clears only the local copy of the reference, not the caller's variable. Unlike
            // most methods here, a failure is not logged. The exception goes back to the caller
            // after lngRes has been set to -1.
            try
            {
                // This updates every store and every lot of the medicine within the hjalriria, with
                // no status filter.
                string sql = "update t_ds_storage_detail t set t.opretailprice_int=?,t.ipretailprice_int=? where t.medicineid_chr=? and t.hjalririaid_chr = ?";

                System.Data.IDataParameter[] objPara = null;
                // Four parameters: two prices, medicine, hjalriria.
                objHrpSvc.CreateDatabaseParameter(4, out objPara);
                // Prices are bound here as decimal values taken directly from the arguments. The
                // batch price methods further down bind double fields as DbType.Double instead.
                objPara[0].Value = p_decOpRetailPrice;
                objPara[1].Value = p_decIpRetailPrice;
                objPara[2].Value = p_strMedicineId;
                objPara[3].Value = p_strHjalririaID;

                long lngAffects = -1;
                // lngRes is the service's return code. The affected-row count is not examined, so
                // a medicine with no rows in this hjalriria still returns whatever code the
                // service reports for a statement that matched nothing.
                lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);


            }
            catch (Exception objEx)
            {
                lngRes = -1;
                // Rethrowing here means the finally block still runs first, so the caller receives
                // the exception with the service already disposed.
                throw objEx;
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            // This is reached only when no exception occurred, so the value is always the
            // service's own return code.
            return lngRes;
        }

        /// <summary>
        /// 药品调价审核
        /// </summary>
        /// <param name="p_strExamerID"></param>
        /// <param name="m_dtmExamTime"></param>
        /// <param name="p_objAdjustMedicineArr"></param>
        /// <returns></returns>
        public long m_lngModifyDsStorageMedicinePrice(string p_strExamerID, DateTime m_dtmExamTime,
                clsDS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, string p_strHjalririaID)
        {
            // -1 is the failure code. It stays in place unless a batch save succeeds.
            long lngRES = -1;
            // A null array is treated as a failure and never reaches the database.
            if (p_objAdjustMedicineArr == null)
            {
                return lngRES;
            }
            // An empty array is treated as success with nothing to do. It returns 1 before any
            // service or setting lookup is made.
            if (p_objAdjustMedicineArr.Length == 0)
            {
                lngRES = 1;
                return lngRES;
            }

            clsHRPTableService objHRPServ = null;

            try
            {
                // Every path below disposes this single instance: the two branches dispose it
                // explicitly, and finally disposes it if an exception came first.
                objHRPServ = new clsHRPTableService();

                // 2 selects the store-wide branch and 0 selects the lot-level branch. Setting
                // "5101" must equal the string "1" exactly to switch to 0. Any other returned
                // value keeps 2.
                int intStockOutSetting = 2;
                if (objHRPServ.m_strGetSysSettingValue ("5101", p_strHjalririaID) == "1")
                {
                    intStockOutSetting = 0;
                }
                // The first branch reprices every active batch of each medicine in the named
                // store. The else branch reprices only the batch whose lot and current outpatient
                // price match the entry, and only if it still holds stock.
                if (intStockOutSetting == 2)
                {
                    //是否可供药
                    bool blnCanProvide = objHRPServ.m_strGetSysSettingValue("5088", p_strHjalririaID) == "0";

                    // Setting "5088" equal to "0" appends a canprovide filter below. Any other
                    // value leaves rows with either flag eligible for repricing.
                    string strSql = @"update t_ds_storage_detail t
   set t.opretailprice_int = ?, t.ipretailprice_int = ?
   where t.medicineid_chr = ?
   and t.drugstoreid_chr = ?
and t.hjalririaid_chr = ?
   and t.status = 1";

                    if (blnCanProvide)
                    {
                        // The clause adds no placeholder, so the five-column binding below fits
                        // the statement with or without it.
                        strSql += " and t.canprovide_int = 1";
                    }

                    long lngAffects = -1;

                    // Binding follows placeholder order: op retail, ip retail, medicine, store,
                    // hjalriria.
                    DbType[] InTypes = new DbType[]{DbType.Double, DbType.Double, 
                    DbType.String, DbType.String, DbType.String };
                    // The layout is column-major. objArrPara[p][i] is the value for placeholder p
                    // in entry i, so index i across all five arrays makes up one entry's parameter
                    // set.
                    Object[][] objArrPara = new Object[5][];

                    // With three adjust entries, each of the five inner arrays holds three values,
                    // one per entry and in the same order.
                    int m_intRecordCnt = p_objAdjustMedicineArr.Length;
                    for (int i = 0; i < objArrPara.Length; i++)
                    {
                        objArrPara[i] = new Object[m_intRecordCnt];
                    }

                    for (int i = 0; i < m_intRecordCnt; i++)
                    {
                        // The new outpatient and inpatient retail prices are double fields, which
                        // matches the DbType.Double slots declared in InTypes.
                        objArrPara[0][i] = p_objAdjustMedicineArr[i].m_dblOPNewRetailPrice;
                        objArrPara[1][i] = p_objAdjustMedicineArr[i].m_dblIPNewRetailPrice;
                        objArrPara[2][i] = p_objAdjustMedicineArr[i].m_strMedicineID;
                        objArrPara[3][i] = p_objAdjustMedicineArr[i].m_strDrugStoreID;
                        // Every entry shares the one hjalriria argument, so a single call cannot
                        // reprice across hjalririas.
                        objArrPara[4][i] = p_strHjalririaID;
                    }

                    // Only lngRES decides success in this branch. The total affected count lands
                    // in lngAffects but takes no part in the outcome.
                    lngRES = objHRPServ.m_lngSaveArrayWithParametersWithAffected(
                        strSql, objArrPara, out lngAffects, InTypes);

                    // The service is disposed and nulled before the result check, so when the
                    // exception below is thrown, finally finds null and does not dispose it a
                    // second time.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    // A negative result is turned into an exception, so failure goes through the
                    // same catch-and-log path as a database error and the method returns -1.
                    if (lngRES < 0)
                    {
                        lngRES = -1;
                        throw new Exception();
                    }
                }
                else
                {


                    // The lines starting with -- are SQL comments inside the string. They carry no
                    // active placeholders, so the statement needs exactly seven bound values,
                    // matching InTypes. The iprealgross_int > 0 condition means batches with no
                    // inpatient stock keep their old price.
                    string strSql = @"update t_ds_storage_detail t
   set t.opretailprice_int = ?, t.ipretailprice_int = ?
   where t.medicineid_chr = ?
   and t.drugstoreid_chr = ?
and t.hjalririaid_chr = ?
   and t.status = 1
   and t.lotno_vchr=? 
   and t.opretailprice_int =?
and t.iprealgross_int > 0
   --and t.ipretailprice_int=?
   --and t.validperiod_dat = ?
";

                    long lngAffects = -1;

                    // Binding follows placeholder order: op retail, ip retail, medicine, store,
                    // hjalriria, lot, old op retail.
                    DbType[] InTypes = new DbType[]{DbType.Double, DbType.Double, 
                    DbType.String, DbType.String,DbType.String,DbType.String,DbType.Double};
                    // The outer array is sized from InTypes, so adding a type here automatically
                    // adds a value column. The fill loop below must then add the matching
                    // assignment.
                    Object[][] objArrPara = new Object[InTypes.Length][];

                    int m_intRecordCnt = p_objAdjustMedicineArr.Length;
                    int aa = 0;
                    // aa is declared outside the loop but only drives this allocation, which
                    // creates one value slot per adjust entry in each column.
                    for (; aa < objArrPara.Length; aa++)
                    {
                        objArrPara[aa] = new Object[m_intRecordCnt];
                    }

                    for (int i = 0; i < m_intRecordCnt; i++)
                    {
                        if (p_objAdjustMedicineArr[i].m_dblIPOldRetailPrice == p_objAdjustMedicineArr[i].m_dblOPNewRetailPrice)
                        {
                            //如果批次零售价格与当前零售价格相等时不需要调零售价格
                            continue;
                        }
                        // ae walks the placeholder positions in order. The seven assignments must
                        // therefore keep the same sequence as the ? marks and InTypes; inserting a
                        // parameter means inserting its assignment at the same position.
                        int ae = 0; 
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_dblOPNewRetailPrice;
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_dblIPNewRetailPrice;
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_strMedicineID;
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_strDrugStoreID;
                        objArrPara[ae++][i] = p_strHjalririaID;
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_strLotNO;
                        // The old outpatient price fills the "t.opretailprice_int = ?" match, so
                        // only batches still at that price change. For example, old 12.50 and new
                        // 13.00 updates batches priced 12.50 and leaves a batch already at 13.00
                        // alone.
                        objArrPara[ae++][i] = p_objAdjustMedicineArr[i].m_dblOPOldRetailPrice;
                    }
                    // Same batch call as the first branch, with seven columns and the extra lot
                    // and old-price filters.
                    lngRES = objHRPServ.m_lngSaveArrayWithParametersWithAffected(
                        strSql, objArrPara, out lngAffects, InTypes);

                    // As in the first branch, the service is released before the result check so
                    // that finally has nothing left to dispose.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    // A negative code from the lot-level save is turned into an exception and ends
                    // up as -1 through the catch.
                    if (lngRES < 0)
                    {
                        lngRES = -1;
                        throw new Exception();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure in either branch, including the deliberately thrown exceptions
                // above, is written to the text log. The caller only sees -1.
                lngRES = -1;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);//错误日志写入

            }
            finally
            {
                // The service is still non-null here only if an exception happened before one of
                // the explicit Dispose calls, for example during the setting lookups.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            // On success this is the positive code from whichever batch save ran.
            return lngRES;

        }

        /// <summary>
        /// 药品调价审核（同时更新批发价）
        /// </summary>
        /// <param name="p_strExamerID"></param>
        /// <param name="m_dtmExamTime"></param>
        /// <param name="p_objAdjustMedicineArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngModifyDsStorageMedicinePrice_Valledor(string p_strExamerID, DateTime m_dtmExamTime,
                clsDS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, string p_strHjalririaID)
        {
            // Same return contract as the retail-only price method: -1 for null, 1 for an empty
            // array, otherwise the batch save's code or -1.
            long lngRES = -1;
            if ( p_objAdjustMedicineArr == null)
            {
                return lngRES;
            }
            // An empty array counts as success, so callers can pass an empty adjustment list
            // without special handling.
            if (p_objAdjustMedicineArr.Length == 0)
            {
                lngRES = 1;
                return lngRES;
            }

            clsHRPTableService objHRPServ = null;

            try
            {
                // No "5101" lookup is made here. This variant always reprices every active batch
                // in the store and never matches by lot or old price.
                objHRPServ = new clsHRPTableService();


                //是否可供药
                bool blnCanProvide = objHRPServ.m_strGetSysSettingValue("5088", p_strHjalririaID) == "0";

                // This statement sets retail and wholesale prices for both unit columns at once.
                // In the where clause the hjalriria placeholder comes before the store
                // placeholder, which sets the binding order below.
                string strSql = @"update t_ds_storage_detail t
                                       set t.opretailprice_int    = ?,
                                           t.ipretailprice_int    = ?,
                                           t.opwholesaleprice_int = ?,
                                           t.ipwholesaleprice_int = ?
                                     where t.medicineid_chr = ?
and t.hjalririaid_chr = ?
                                       and t.drugstoreid_chr = ?
                                       and t.status = 1";

                if (blnCanProvide)
                {
                    // The appended clause has no placeholder, so it does not shift the seven bound
                    // columns.
                    strSql +=  " and t.canprovide_int = 1";
                }

                long lngAffects = -1;

                // Binding follows placeholder order: four prices, then medicine, hjalriria, store.
                DbType[] InTypes = new DbType[]{DbType.Double, DbType.Double, 
                    DbType.Double, DbType.Double,
                    DbType.String, DbType.String, DbType.String };
                // Seven columns match the seven placeholders: four prices followed by three keys.
                Object[][] objArrPara = new Object[7][];

                int m_intRecordCnt = p_objAdjustMedicineArr.Length;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[m_intRecordCnt];
                }

                // One loop pass fills index i of all seven columns for adjust entry i.
                for (int i = 0; i < m_intRecordCnt; i++)
                {
                    objArrPara[0][i] = p_objAdjustMedicineArr[i].m_dblOPNewRetailPrice;
                    objArrPara[1][i] = p_objAdjustMedicineArr[i].m_dblIPNewRetailPrice;
                    // The wholesale prices go to columns 2 and 3, right after the retail prices,
                    // matching the SET list order.
                    objArrPara[2][i] = p_objAdjustMedicineArr[i].m_dblOPNewWholeSalePrice;
                    objArrPara[3][i] = p_objAdjustMedicineArr[i].m_dblIPNewWholeSalePrice;
                    objArrPara[4][i] = p_objAdjustMedicineArr[i].m_strMedicineID;
                    // In this statement the hjalriria placeholder comes before the store
                    // placeholder, so column 5 is the hjalriria and column 6 is the store.
                    objArrPara[5][i] = p_strHjalririaID;
                    objArrPara[6][i] = p_objAdjustMedicineArr[i].m_strDrugStoreID;
                }

                // The affected count is collected but only the returned code is checked below.
                lngRES = objHRPServ.m_lngSaveArrayWithParametersWithAffected(
                    strSql, objArrPara, out lngAffects, InTypes);

                // The service is disposed before the check so the finally block skips it.
                objHRPServ.Dispose();
                objHRPServ = null;
                // A negative code is turned into an exception so it is logged and -1 is returned.
                if (lngRES < 0)
                {
                    lngRES = -1;
                    throw new Exception();
                }
            }
            catch (Exception objEx)
            {
                // Every exception, including the one thrown for a negative save result, becomes -1
                // after logging.
                lngRES = -1;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);//错误日志写入

            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            // On success this is the batch save's positive code.
            return lngRES;

        }


        /// <summary>
        /// 保存药品货位
        /// </summary>
        /// <param name="p_dicStorageRack"></param>
        /// <returns></returns>
        public long m_lngSaveStorageRack(Dictionary<string, string> p_dicStorageRack, string p_strHjalririaID)
        {
            // The result starts at 0, not -1. The catch below does not reset it, so a failure
            // raised before the save returns 0 rather than a negative code.
            long lngRes = 0;
            // The service is constructed before the try, so a failure in its constructor reaches
            // the caller instead of being logged.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            
            try
            {
                // The update matches on medicine, lot and hjalriria only. Every store's row for
                // that medicine and lot gets the same rack id.
                string sql = @"update t_ds_storage_detail a set a.storagerackid_chr = ?
                                    where a.medicineid_chr = ? and a.lotno_vchr = ? and a.hjalririaid_chr = ?";

                // Binding follows placeholder order: rack id, medicine id, lot, hjalriria.
                DbType[] objType = new DbType[4] { DbType.String, DbType.String, DbType.String, DbType.String };
                Object[][] objArrPara = new Object[4][];
                // A null dictionary throws here. The exception is logged and the method returns 0.
                int count = p_dicStorageRack.Count;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[count];
                }

                int j = 0;
                // Each key combines a medicine id and a lot number: the first 10 characters are
                // the medicine id and the rest is the lot. For example, a 15-character key gives a
                // 10-character medicine id and a 5-character lot. The value is the rack id.
                foreach (KeyValuePair<string, string> var in p_dicStorageRack)
                {
                    objArrPara[0][j] = var.Value;
                    // A key shorter than 10 characters makes Substring throw
                    // ArgumentOutOfRangeException, which the catch logs. A key of exactly 10
                    // characters gives an empty lot string.
                    objArrPara[1][j] = var.Key.Substring(0, 10);
                    objArrPara[2][j] = var.Key.Substring(10);
                    objArrPara[3][j] = p_strHjalririaID;
                    // j keeps the batch index aligned across the four columns, because a foreach
                    // over a dictionary has no index of its own.
                    j++;
                }

                // The variant without an affected count is used, so keys that match no row still
                // count toward a successful result.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(sql,objArrPara, objType);
                
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception e)
            {
                clsLogText objLog =new clsLogText();
                bool blnLog = objLog.LogError(e);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存是否可供药
        /// </summary>
        /// <param name="p_dtbModify"></param>
        /// <returns></returns>
        public long m_lngSaveProvide(DataTable p_dtbModify, string p_strHjalririaID)
        {
            // -1 is returned on failure. Otherwise the result is the batch save's code.
            long lngRes = -1;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                // The row is chosen by seriesid_int, so each DataTable row changes exactly one
                // batch in this hjalriria.
                string sql = @"update t_ds_storage_detail a set canprovide_int = ? where a.seriesid_int = ? and a.hjalririaid_chr = ?";

                // Binding follows placeholder order: flag, series id, hjalriria.
                DbType[] objType = new DbType[3] { DbType.Double, DbType.Int64, DbType.String };
                Object[][] objArrPara = new Object[3][];
                // The table must contain columns named canprovide_int and seriesid_int. A null
                // table throws here and results in -1.
                int count = p_dtbModify.Rows.Count;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[count];
                }

                // num equals count, which was just used to size the columns, so the loop fills
                // every slot.
                int num = p_dtbModify.Rows.Count;
                for (int i = 0; i < num; i++)
                {
                    DataRow row = p_dtbModify.Rows[i];
                    objArrPara[0][i] = Convert.ToDouble(row["canprovide_int"]);
                    // The series id is bound as Int64 to match the DbType declared for the second
                    // placeholder.
                    objArrPara[1][i] = Convert.ToInt64(row["seriesid_int"]);
                    objArrPara[2][i] = p_strHjalririaID;

                }

                // One batch call writes all flags. Rows whose series id is absent from this
                // hjalriria simply match nothing.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(sql, objArrPara, objType);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(e);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 保存可用库存(暂时不用)
        /// </summary>
        /// <param name="p_objHistory"></param>
        /// <returns></returns>
        public long m_lngSaveAmount(clsDS_StorageHistory_VO p_objHistory, string p_strHjalririaID)
        {
            // The result is the update's code, or the history insert's code when the update
            // succeeded.
            long lngRes = -1;
            // The service is created outside the try, so a constructor failure propagates to the
            // caller.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // The available quantities are overwritten with the new absolute values, not
                // adjusted by a difference. The batch is identified by m_lngSERIESID2_INT.
                string sql = @"update t_ds_storage_detail a
	set a.opavailablegross_num = ?,a.ipavailablegross_num = ? where a.seriesid_int = ? and a.hjalririaid_chr = ?";

                System.Data.IDataParameter[] objPara = null;
                // Four parameters: two available quantities, series id, hjalriria.
                objHRPServ.CreateDatabaseParameter(4, out objPara);
                objPara[0].Value = p_objHistory.m_dblNEWOPAVAILABLEGROSS_NUM;
                objPara[1].Value = p_objHistory.m_dblNEWIPAVAILABLEGROSS_NUM;
                objPara[2].Value = p_objHistory.m_lngSERIESID2_INT;
                objPara[3].Value = p_strHjalririaID;

                long lngAffects = -1;
                // A null p_objHistory throws while the parameters are filled above, so the catch
                // logs it and returns -1 without reaching this call.
                lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngAffects, objPara);

                // The history row is written only when the update's code is positive. A failed
                // update leaves no audit trail and returns its own code.
                if (lngRes > 0)//执行成功
                {
                    // The statement has 13 columns but 12 placeholders, because modifydate_dat
                    // takes the database's sysdate.
                    sql = @"insert into t_ds_storagedetail_history a
  (a.seriesid_int,
   a.seriesid2_int,
   a.drugstoreid_chr,
   a.ipavailablegross_num,
   a.newipavailablegross_num,
   a.ipunit_chr,
   a.opavailablegross_num,
   a.newopavailablegross_num,
   a.opunit_chr,
   a.modifydate_dat,
   a.modifyuserid_chr,a.medicineid_chr, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?,?, ?)";

                    long[] lngArrSeriesID = null;
                    // One key is requested for the history row. If the call leaves the array null,
                    // indexing it below throws, and the catch returns -1 after the stock update
                    // has already been sent.
                    objHRPServ.m_lngGetSequences("SEQ_T_DS_STORAGEDETAIL_HISTORY", 1, out lngArrSeriesID);
                    //对参数进行赋值
                    objHRPServ.CreateDatabaseParameter(12, out objPara);
                    objPara[0].Value = lngArrSeriesID[0];
                    objPara[1].Value = p_objHistory.m_lngSERIESID2_INT;
                    objPara[2].Value = p_objHistory.m_strDRUGSTOREID_CHR;
                    objPara[3].Value = p_objHistory.m_dblIPAVAILABLEGROSS_NUM;
                    objPara[4].Value = p_objHistory.m_dblNEWIPAVAILABLEGROSS_NUM;
                    objPara[5].Value = p_objHistory.m_strIPUNIT_CHR;
                    objPara[6].Value = p_objHistory.m_dblOPAVAILABLEGROSS_NUM;
                    objPara[7].Value = p_objHistory.m_dblNEWOPAVAILABLEGROSS_NUM;
                    objPara[8].Value = p_objHistory.m_strOPUNIT_CHR;
                    objPara[9].Value = p_objHistory.m_strMODIFYUSERID_CHR;
                    objPara[10].Value = p_objHistory.m_strMEDICINEID_CHR;
                    objPara[11].Value = p_strHjalririaID;

                    lngAffects = -1;
                    // lngRes now holds the insert's result, so the caller's code reflects the
                    // history write, not the stock update.
                    lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngAffects, objPara);

                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText obj = new clsLogText();
                bool b = obj.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 药品的停药状态
        /// </summary>
        /// <param name="p_clsStoreSp_VO">药品明细数据</param>
        /// <param name="blnIsSuspen">停药：true  取消停药状态：false </param>
        /// <returns></returns>
        public long m_lngModifySuspension(clsDS_StorageSuspension[] p_clsStoreSp_VO, bool blnIsSuspen, string p_strHjalririaID)
        {
            // -1 is returned if the batch save throws. Otherwise the result is that save's code.
            long lngRes = -1;
            string sql = null;
            // Both statements have the same placeholder shape: two pause quantities, a person, a
            // date, a series id and a hjalriria. This lets one six-column binding serve either
            // mode.
            if (blnIsSuspen)
            {
                // Suspending sets the paused quantities and records who suspended the batch and
                // when. The cancel columns are not touched.
                sql = @"update t_ds_storage_detail a
                               set a.ippausegross_int        = ?,
                                   a.oppausegross_int        = ?,
                                   a.suspensionperson_vchr = ?,
                                   a.suspensiondate_dat    = ?
                             where a.seriesid_int = ? and a.hjalririaid_chr = ?";
            }
            else
            {
                // Cancelling writes its own person and date columns. The suspension person and
                // date stay as they were.
                sql = @"update t_ds_storage_detail a
                               set a.ippausegross_int        = ?,
                                   a.oppausegross_int        = ?,
                                   a.cancelperson_vchr     = ?,
                                   a.canceldate_dat        = ?
                             where a.seriesid_int = ? and a.hjalririaid_chr = ?";
            }

            // The statements are built before the service exists. Only the code from here onward
            // runs inside the try.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // Binding follows placeholder order: ip pause, op pause, person, date, series id,
                // hjalriria.
                DbType[] objType = new DbType[6] { DbType.Double, DbType.Double, DbType.String, DbType.DateTime, DbType.String, DbType.String };
                Object[][] objArrPara = new Object[6][];
                // A null array throws here and the method returns -1 after logging.
                int count = p_clsStoreSp_VO.Length;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[count];
                }
                // Each entry fills index i of all six columns. Which fields feed columns 0–3
                // depends on the mode chosen by blnIsSuspen.
                for (int i = 0; i < p_clsStoreSp_VO.Length; i++)
                {
                    if (blnIsSuspen)
                    {
                        // Suspending stores the caller's paused quantities for both units. These
                        // are not checked against the batch's stock.
                        objArrPara[0][i] = p_clsStoreSp_VO[i].m_dblIPPausegross;
                        objArrPara[1][i] = p_clsStoreSp_VO[i].m_dblOPPausegross;
                        objArrPara[2][i] = p_clsStoreSp_VO[i].m_strSuspension_vchr;
                        objArrPara[3][i] = p_clsStoreSp_VO[i].m_dtmSuspension_dat;
                    }
                    else
                    {
                        // Cancelling sets both paused quantities to 0, whatever the caller's entry
                        // holds.
                        objArrPara[0][i] = 0;
                        objArrPara[1][i] = 0;
                        objArrPara[2][i] = p_clsStoreSp_VO[i].m_strCancel_vchr;
                        objArrPara[3][i] = p_clsStoreSp_VO[i].m_dtmCancel_dat;
                    }
                    // The series id is taken as a string and bound as DbType.String, matching the
                    // fifth type in objType.
                    objArrPara[4][i] = p_clsStoreSp_VO[i].m_strSeriesId;
                    objArrPara[5][i] = p_strHjalririaID;

                }

                // One batch call updates every listed batch. Series ids that are not in this
                // hjalriria match nothing.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(sql, objArrPara, objType);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                // This catch logs the exception's text through the string overload, while most
                // other methods here pass the exception object.
                bool blnLog = objLog.LogError(ex.ToString());
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 新增药品明细
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <returns></returns>
        public long m_lngAddStorage_detail(clsDS_StorageDetail_VO[] p_objDetail, string p_strHjalririaID)
        {
            // The result is the key fetch's code if key allocation fails, -1 on an exception, or
            // the batch insert's code otherwise.
            long lngRes = -1;
            //实例化业务层
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                long[] lngArrSeriesID = null;
                // A null array throws here, which is logged and returns -1. The insert is then
                // never attempted.
                int intMasterLen = p_objDetail.Length;
                //获取主键
                lngRes = objHrpSvc.m_lngGetSequences("SEQ_DS_STORAGE_detail", intMasterLen, out lngArrSeriesID);
                // The insert runs only if exactly one key was returned per entry. An empty input
                // asks for zero keys, so it always leaves through this early return with the key
                // call's code. The return still passes through finally, which disposes the
                // service.
                if (lngRes <= 0 || lngArrSeriesID == null || lngArrSeriesID.Length == 0 || lngArrSeriesID.Length != intMasterLen)
                {
                    return lngRes;
                }

                //定义入库明细sql
                string strDetailSql = @"insert into t_ds_storage_detail
  (seriesid_int,
   drugstoreid_chr,
   medicineid_chr,
   medicinename_vchr,
   medspec_vchr,
   lotno_vchr,   
   iprealgross_int,   
   ipunit_chr,
   oprealgross_int,
   opunit_chr,   
   packqty_dec,
   ipretailprice_int,
   opretailprice_int,
   ipwholesaleprice_int,
   opwholesaleprice_int,
   validperiod_dat ,
   instoreid_vchr,
   instoragedate_dat,   
   adjustpriceman_chr,
   adjustpricedate_dat,
   opavailablegross_num,
   ipavailablegross_num,
   status,
   productorid_chr,
   dsinstoreid_vchr,
   dsinstoragedate_dat, hjalririaid_chr
   )
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,sysdate, ?)";

                // The 26 types match the 26 placeholders. The insert names 27 columns because
                // dsinstoragedate_dat is filled by sysdate, which is why the last ? is the
                // hjalriria.
                DbType[] objType = new DbType[] {DbType.Int32, DbType.String, DbType.String,
                                       DbType.String, DbType.String, DbType.String, DbType.Double,DbType.String,
                                       DbType.Double, DbType.String, DbType.String, DbType.Double, DbType.Double, 
                                       DbType.Double, DbType.Double,DbType.DateTime, DbType.String,DbType.DateTime, 
                                       DbType.String,DbType.DateTime, DbType.Double, 
                                       DbType.Double, DbType.Double, DbType.String, DbType.String, DbType.String };

                // There is one column array per placeholder, each sized to the number of detail
                // entries.
                Object[][] objArrPara = new Object[26][];

                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[intMasterLen];
                }

                for (int i = 0; i < intMasterLen; i++)
                {
                    //主键
                    objArrPara[0][i] = lngArrSeriesID[i].ToString();
                    // Columns 1–19 copy the value object's fields in the same order as the column
                    // list of the insert.
                    objArrPara[1][i] = p_objDetail[i].m_strDRUGSTOREID_CHR;
                    objArrPara[2][i] = p_objDetail[i].m_strMEDICINEID_CHR;
                    objArrPara[3][i] = p_objDetail[i].m_strMEDICINENAME_VCHR;
                    objArrPara[4][i] = p_objDetail[i].m_strMEDSPEC_VCHR;
                    objArrPara[5][i] = p_objDetail[i].m_strLOTNO_VCHR;
                    objArrPara[6][i] = p_objDetail[i].m_dblIPREALGROSS_INT;
                    objArrPara[7][i] = p_objDetail[i].m_strIPUNIT_CHR;
                    objArrPara[8][i] = p_objDetail[i].m_dblOPREALGROSS_INT;
                    objArrPara[9][i] = p_objDetail[i].m_strOPUNIT_CHR;
                    objArrPara[10][i] = p_objDetail[i].m_dblPACKQTY_DEC;
                    objArrPara[11][i] = p_objDetail[i].m_dblIPRETAILPRICE_INT;
                    objArrPara[12][i] = p_objDetail[i].m_dblOPRETAILPRICE_INT;
                    objArrPara[13][i] = p_objDetail[i].m_dblIPWHOLESALEPRICE_INT;
                    objArrPara[14][i] = p_objDetail[i].m_dblOPWHOLESALEPRICE_INT;
                    objArrPara[15][i] = p_objDetail[i].m_dtmVALIDPERIOD_DAT;
                    objArrPara[16][i] = p_objDetail[i].m_strINSTOREID_VCHR;
                    objArrPara[17][i] = p_objDetail[i].m_dtmINSTORAGEDATE_DAT;
                    objArrPara[18][i] = p_objDetail[i].m_strADJUSTPRICEMAN_CHR;
                    objArrPara[19][i] = p_objDetail[i].m_dtmADJUSTPRICEDATE_DAT;
                    // Available stock starts equal to real stock, so a new batch is fully
                    // available. For example, receiving 100 inpatient units with a pack quantity
                    // of 10 stores 100/10 as real and the same 100/10 as available.
                    objArrPara[20][i] = p_objDetail[i].m_dblOPREALGROSS_INT;
                    objArrPara[21][i] = p_objDetail[i].m_dblIPREALGROSS_INT;
                    // Status 1 marks the batch active. This is the value the price, receipt and
                    // issue statements in this class filter on.
                    objArrPara[22][i] = 1;
                    objArrPara[23][i] = p_objDetail[i].m_strPRODUCTORID_CHR;
                    objArrPara[24][i] = p_objDetail[i].m_strDSINSTOREID_VCHR;
                    // Every entry is tagged with the one hjalriria passed in.
                    objArrPara[25][i] = p_strHjalririaID;

                }
                //入库明细
                lngRes = objHrpSvc.m_lngSaveArrayWithParameters(strDetailSql, objArrPara, objType);

                // The service is released here on success. finally then sees null and does
                // nothing.
                objHrpSvc.Dispose();
                objHrpSvc = null;


            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a single batch row with the same 27 columns and sysdate receipt date as the
        /// array overload. Its key comes from one direct nextval query instead of
        /// m_lngGetSequences. Returns the insert's code, or -1 after logging an exception.
        /// </summary>
        public long m_lngAddStorage_detail(clsDS_StorageDetail_VO p_objDetail, string p_strHjalririaID)
        {
            long lngRes = -1;
            
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                long lngSeriesID = 0;

                // A single nextval read from dual gives the new row's seriesid_int.
                string sqlS = "select SEQ_DS_STORAGE_detail.nextval as seqarr from dual";
                DataTable objDTseq = null;

                lngRes = objHrpSvc.lngGetDataTableWithoutParameters(sqlS, out objDTseq);
                // Only a positive result with at least one row supplies the key.
                if (lngRes > 0 && objDTseq != null && objDTseq.Rows.Count > 0)
                {
                    lngSeriesID = Convert.ToInt64(objDTseq.Rows[0]["seqarr"]);
                }
                else
                {
                    // If the sequence query fails or returns no rows, the key becomes 1 and the
                    // insert goes ahead with it.
                    lngSeriesID = 1;
                }

                //定义入库明细sql
                string strDetailSql = @"insert into t_ds_storage_detail
  (seriesid_int,
   drugstoreid_chr,
   medicineid_chr,
   medicinename_vchr,
   medspec_vchr,
   lotno_vchr,   
   iprealgross_int,   
   ipunit_chr,
   oprealgross_int,
   opunit_chr,   
   packqty_dec,
   ipretailprice_int,
   opretailprice_int,
   ipwholesaleprice_int,
   opwholesaleprice_int,
   validperiod_dat ,
   instoreid_vchr,
   instoragedate_dat,   
   adjustpriceman_chr,
   adjustpricedate_dat,
   opavailablegross_num,
   ipavailablegross_num,
   status,
   productorid_chr,
   dsinstoreid_vchr,
   dsinstoragedate_dat, hjalririaid_chr
   )
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,sysdate, ?)";

                System.Data.DbType[] objType = new System.Data.DbType[] {System.Data.DbType.Int32, System.Data.DbType.String
                    , System.Data.DbType.String,
                                       System.Data.DbType.String, System.Data.DbType.String, System.Data.DbType.String
                                       , System.Data.DbType.Double,System.Data.DbType.String,
                                       System.Data.DbType.Double, System.Data.DbType.String, System.Data.DbType.String
                                       , System.Data.DbType.Double, System.Data.DbType.Double, 
                                       System.Data.DbType.Double, System.Data.DbType.Double,System.Data.DbType.DateTime , System.Data.DbType.String
                                       ,System.Data.DbType.DateTime , System.Data.DbType.String
                                       ,System.Data.DbType.DateTime , System.Data.DbType.Double, 
                                       System.Data.DbType.Double, System.Data.DbType.Double, System.Data.DbType.String, System.Data.DbType.String };

                System.Data.IDataParameter[] objPara = null;
                long lngAffects = -1;

                // 26 parameters match the 26 placeholders. The statement's column order decides
                // which index gets which value.
                objHrpSvc.CreateDatabaseParameter(26, out objPara);


                // Here the key is bound as a long. The array overload binds it as a string.
                objPara[0].Value = lngSeriesID;
                objPara[1].Value = p_objDetail.m_strDRUGSTOREID_CHR;
                objPara[2].Value = p_objDetail.m_strMEDICINEID_CHR;
                objPara[3].Value = p_objDetail.m_strMEDICINENAME_VCHR;
                objPara[4].Value = p_objDetail.m_strMEDSPEC_VCHR;
                objPara[5].Value = p_objDetail.m_strLOTNO_VCHR;
                objPara[6].Value = p_objDetail.m_dblIPREALGROSS_INT;
                objPara[7].Value = p_objDetail.m_strIPUNIT_CHR;
                objPara[8].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[9].Value = p_objDetail.m_strOPUNIT_CHR;
                objPara[10].Value = p_objDetail.m_dblPACKQTY_DEC;
                objPara[11].Value = p_objDetail.m_dblIPRETAILPRICE_INT;
                objPara[12].Value = p_objDetail.m_dblOPRETAILPRICE_INT;
                objPara[13].Value = p_objDetail.m_dblIPWHOLESALEPRICE_INT;
                objPara[14].Value = p_objDetail.m_dblOPWHOLESALEPRICE_INT;
                objPara[15].Value = p_objDetail.m_dtmVALIDPERIOD_DAT;
                objPara[16].Value = p_objDetail.m_strINSTOREID_VCHR;
                objPara[17].Value = p_objDetail.m_dtmINSTORAGEDATE_DAT;
                objPara[18].Value = p_objDetail.m_strADJUSTPRICEMAN_CHR;
                objPara[19].Value = p_objDetail.m_dtmADJUSTPRICEDATE_DAT;
                // As in the array version, the available quantities start equal to the real
                // quantities and the status is 1.
                objPara[20].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[21].Value =  p_objDetail.m_dblIPREALGROSS_INT;
                objPara[22].Value = 1;
                objPara[23].Value = p_objDetail.m_strPRODUCTORID_CHR;
                objPara[24].Value = p_objDetail.m_strDSINSTOREID_VCHR;
                // The hjalriria fills the last placeholder, after the sysdate column.
                objPara[25].Value = p_strHjalririaID;

                //入库明细
                lngRes = objHrpSvc.lngExecuteParameterSQL(strDetailSql, out lngAffects, objPara);
                // Disposing here on success leaves finally with nothing to release.
                objHrpSvc.Dispose();
                objHrpSvc = null;


            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }

        //更新药品出入库明细=================================================================================
        /// <summary>
        /// 更新入库单药品明细
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <returns></returns>
        public long m_lngUpdateStorage_detail(clsDS_StorageDetail_VO p_objDetail, string p_strHjalririaID)
        {
            // The result is the code of the last statement that ran: the stock update, the
            // read-back, or the optional outpatient rewrite. It is -1 on an exception.
            long lngRes = -1;
           
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                // The row is matched by medicine, hjalriria, lot and pharmacy receipt id
                // (dsinstoreid_vchr). Store and status are not checked, so every row sharing those
                // four values receives the same increments. Signed amounts allow both increases
                // and decreases.
                string sql = @"update t_ds_storage_detail a
	set a.opavailablegross_num = a.opavailablegross_num + ?,
			 a.ipavailablegross_num = a.ipavailablegross_num + ?,
			 a.oprealgross_int      = a.oprealgross_int + ?,
			 a.iprealgross_int      = a.iprealgross_int + ?
 where a.medicineid_chr = ?
and a.hjalririaid_chr = ?
	 and a.lotno_vchr = ?
	 and dsinstoreid_vchr = ?";

                System.Data.IDataParameter[] objPara = null;
                long lngAffects = -1;

                // Eight parameters: four amounts, then medicine, hjalriria, lot and receipt.
                objHrpSvc.CreateDatabaseParameter(8, out objPara);
                // The same outpatient amount goes to available and real stock, and the same for
                // inpatient. The batch's available and real figures therefore move together.
                objPara[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                objPara[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                objPara[4].Value = p_objDetail.m_strMEDICINEID_CHR;
                objPara[5].Value = p_strHjalririaID;
                objPara[6].Value = p_objDetail.m_strLOTNO_VCHR;
                objPara[7].Value = p_objDetail.m_strDSINSTOREID_VCHR;

                //更新入库明细
                lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);

                //更新门诊属性
                sql = @"select a.oprealgross_int,a.iprealgross_int,a.packqty_dec from t_ds_storage_detail a where a.medicineid_chr = ?
                                    and a.hjalririaid_chr = ?
	                                     and a.lotno_vchr = ?
	                                     and dsinstoreid_vchr = ?";

                // After the increment, the row is read back with the same four keys so the
                // outpatient quantity can be recomputed from the inpatient one.
                objHrpSvc.CreateDatabaseParameter(4, out objPara);
                objPara[0].Value = p_objDetail.m_strMEDICINEID_CHR;
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_objDetail.m_strLOTNO_VCHR;
                objPara[3].Value = p_objDetail.m_strDSINSTOREID_VCHR;

                DataTable dt = new DataTable();
                // lngRes is overwritten by the read's code. The update's own code is not kept.
                lngRes = objHrpSvc.lngGetDataTableWithParameters(sql, out dt, objPara);

                // Only the first returned row is examined, even when several rows share the four
                // keys.
                if (dt.Rows.Count > 0)
                {
                    // The values are parsed from their string form. A DBNull gives an empty string
                    // and decimal.Parse throws FormatException, so the method returns -1 after the
                    // stock increment has already been sent.
                    decimal iprealgross_int = decimal.Parse(dt.Rows[0]["iprealgross_int"].ToString());

                    decimal packqty_dec = decimal.Parse(dt.Rows[0]["packqty_dec"].ToString());
                    // This is decimal division. For example, 250 inpatient units with a pack
                    // quantity of 10 give 25. A pack quantity of 0 throws DivideByZeroException,
                    // which the catch turns into -1.
                    decimal oprealgross_int = iprealgross_int / packqty_dec;

                    // The rewrite happens only when the stored outpatient value differs from the
                    // recomputed one. A stored 24 against a recomputed 25 triggers it; an equal
                    // value skips the extra write.
                    if (decimal.Parse(dt.Rows[0]["oprealgross_int"].ToString()) != iprealgross_int / packqty_dec)
                    {
                        // The corrected quantity is written back with the same four keys, so every
                        // row matching them gets this one value.
                        sql = @"update  t_ds_storage_detail a set
                                   a.oprealgross_int = ?
                             where a.medicineid_chr = ?
                            and a.hjalririaid_chr = ?
                            and a.lotno_vchr = ?
	                        and dsinstoreid_vchr = ?";

                        // Five parameters: the quantity, then medicine, hjalriria, lot and receipt.
                        objHrpSvc.CreateDatabaseParameter(5, out objPara);
                        objPara[0].Value = oprealgross_int;
                        objPara[1].Value = p_objDetail.m_strMEDICINEID_CHR;
                        objPara[2].Value = p_strHjalririaID;
                        objPara[3].Value = p_objDetail.m_strLOTNO_VCHR;
                        objPara[4].Value = p_objDetail.m_strDSINSTOREID_VCHR;

                        lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                    }
                }

                objHrpSvc.Dispose();
                objHrpSvc = null;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 药房入库撤销单据的特殊处理
        /// </summary>
        /// <param name="objHRPServ"></param>
        /// <param name="p_strInitialID"></param>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_strMedicineID"></param>
        /// <param name="p_strLotNO"></param>
        /// <param name="p_dblInAmount"></param>
        /// <returns></returns>
        public long m_lngDeleteStorageDetailUnCommit(clsHRPTableService objHRPServ, string p_strInitialID,
            string p_strStorageID, string p_strMedicineID, string p_strLotNO, double p_dblInAmount, string p_strHjalririaID)
        {

            // The receipt row is deleted only while it is untouched: still active, and with real
            // and available outpatient stock both equal to the amount received. For example, a
            // receipt of 5 is removed only if both columns still read 5. Otherwise nothing is
            // deleted.
            string strSql = @"delete from t_ds_storage_detail t
 where t.medicineid_chr = ?
   and t.lotno_vchr = ?
   and t.dsinstoreid_vchr = ?
   and t.drugstoreid_chr = ?
   and t.status = 1
   and t.oprealgross_int = ?
and t.hjalririaid_chr = ?
   and t.opavailablegross_num = ?";

            long lngRES = -1;

            try
            {
                System.Data.IDataParameter[] objPare = null;
                // Seven parameters. The received amount appears twice: at index 4 for
                // oprealgross_int and at index 6 for opavailablegross_num.
                objHRPServ.CreateDatabaseParameter(7, out objPare);

                objPare[0].Value = p_strMedicineID;
                objPare[1].Value = p_strLotNO;
                // The initial id fills the dsinstoreid_vchr match, which ties the delete to one
                // pharmacy receipt.
                objPare[2].Value = p_strInitialID;
                objPare[3].Value = p_strStorageID;
                objPare[4].Value = p_dblInAmount;
                objPare[5].Value = p_strHjalririaID;
                objPare[6].Value = p_dblInAmount;

                long lngAffects = -1;

                lngRES = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffects, objPare);

                // No deleted row means the batch was used or changed since receipt, and the method
                // returns -1. This return still runs finally.
                if (lngAffects <= 0)
                {
                    //更新失败
                    lngRES = -1;
                    return lngRES;
                }
            }
            catch (Exception objEx)
            {
                lngRES = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The caller's service is disposed here on every path. Clearing the parameter does
                // not clear the caller's own reference.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRES;
        }

        /// <summary>                
        /// 更新药品领用增加药房库存明细
        /// </summary>                
        /// <param name="p_objOutArr"></param>
        /// <returns></returns>                                            
        public long m_lngAddStorageDetailGross(clsDS_StorageDetail_VO[] p_objOutArr, string p_strHjalririaID)
        {
            // -1 is the starting result and the value returned after any exception.
            long lngRes = -1;
            // Null or empty input returns -1, unlike the price methods, which treat an empty array
            // as success.
            if (p_objOutArr == null || p_objOutArr.Length == 0)
            {
                return -1;
            }

            //实例化com对象
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                // Signed inpatient amounts are added to real and available stock. The outpatient
                // columns receive those amounts divided by the pack quantity. The two ">= 0"
                // conditions skip the row when the result would go negative. For example, a stock
                // of 20 with an amount of -30 gives -10, so that batch is left unchanged.
                string sql = @"update t_ds_storage_detail a
	set oprealgross_int        = oprealgross_int + ?,
			 opavailablegross_num   = opavailablegross_num + ?,
			 a.iprealgross_int      = a.iprealgross_int + ?,
			 a.ipavailablegross_num = a.ipavailablegross_num + ?
 where medicineid_chr = ?
and hjalririaid_chr = ?
	 and lotno_vchr = ?
	 and drugstoreid_chr = ?
	 and iprealgross_int + ? >= 0
	 and ipavailablegross_num + ? >= 0
	 and status = 1";

                // bytDatabase_Selector is a static value on the service class. Any value other
                // than 2 takes the per-entry path with an outpatient read-back. The value 2 sends
                // all entries in one batch without that read-back.
                if (jalmeDor.Base.HRPService.clsHRPTableService.bytDatabase_Selector != 2)
                {
                    System.Data.IDataParameter[] objPara = null;
                    for (int i = 0;i<p_objOutArr.Length;i++)
                    {
                        // A fresh 10-slot array is created for every entry, so no value carries
                        // over from the previous one.
                        objHrpSvc.CreateDatabaseParameter(10, out objPara);
                        // The outpatient change is rounded to 2 decimals, with halves rounded away
                        // from zero. For example, 25 inpatient units with a pack quantity of 12
                        // give 2.0833, stored as 2.08, and 5 with 8 gives 0.625, stored as 0.63.
                        objPara[0].Value = Math.Round(p_objOutArr[i].m_dblIPREALGROSS_INT / p_objOutArr[i].m_dblPACKQTY_DEC, 2, MidpointRounding.AwayFromZero);

                        objPara[1].Value = Math.Round(p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM / p_objOutArr[i].m_dblPACKQTY_DEC, 2, MidpointRounding.AwayFromZero);
                        //小单位计算后四舍五入
                        objPara[2].Value = p_objOutArr[i].m_dblIPREALGROSS_INT;

                        // Available stock moves by its own inpatient amount, which may differ from
                        // the real-stock amount in column 2.
                        objPara[3].Value = p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM;
                        objPara[4].Value = p_objOutArr[i].m_strMEDICINEID_CHR;
                        objPara[5].Value = p_strHjalririaID;
                        objPara[6].Value = p_objOutArr[i].m_strLOTNO_VCHR;
                        objPara[7].Value = p_objOutArr[i].m_strDRUGSTOREID_CHR;
                        // Slots 8 and 9 repeat the two inpatient amounts for the non-negative
                        // guards in the where clause.
                        objPara[8].Value = p_objOutArr[i].m_dblIPREALGROSS_INT;
                        objPara[9].Value = p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM;

                        long lngAffects = -1;

                        //更新入库明细
                        lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);


                        //更新门诊属性
                        string strSql = @"select a.oprealgross_int,a.iprealgross_int, a.packqty_dec from t_ds_storage_detail a where a.medicineid_chr = ?
                                    and a.hjalririaid_chr = ?
	                                     and a.lotno_vchr = ?
	                                     and drugstoreid_chr = ?";

                        // The read-back matches by medicine, hjalriria, lot and store but not by
                        // status, and only its first row is used.
                        objHrpSvc.CreateDatabaseParameter(4, out objPara);
                        objPara[0].Value = p_objOutArr[i].m_strMEDICINEID_CHR;
                        objPara[1].Value = p_strHjalririaID;
                        objPara[2].Value = p_objOutArr[i].m_strLOTNO_VCHR;
                        objPara[3].Value = p_objOutArr[i].m_strDRUGSTOREID_CHR;

                        DataTable dt = new DataTable();
                        // lngRes is reassigned by each statement. After the loop it holds the code
                        // of the last statement run for the last entry.
                        lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out dt, objPara);

                        if (dt.Rows.Count > 0)
                        {
                            decimal iprealgross_int = decimal.Parse(dt.Rows[0]["iprealgross_int"].ToString());

                            decimal packqty_dec = decimal.Parse(dt.Rows[0]["packqty_dec"].ToString());
                            // Unrounded decimal division gives the reference value. For example,
                            // 100 inpatient units with a pack quantity of 12 give 8.333…, which
                            // differs from a stored 8.33, so the rewrite below runs.
                            decimal oprealgross_int = iprealgross_int / packqty_dec;

                            if (decimal.Parse(dt.Rows[0]["oprealgross_int"].ToString()) != iprealgross_int / packqty_dec)
                            {
                                // The rewrite uses the same four keys as the read-back, so all
                                // rows sharing medicine, lot and store receive the recomputed
                                // quantity.
                                strSql = @"update  t_ds_storage_detail a set
                                   a.oprealgross_int = ?
                             where a.medicineid_chr = ?
                            and a.hjalririaid_chr = ?
                            and a.lotno_vchr = ?
	                        and drugstoreid_chr = ?";

                                // Five parameters: the quantity, then medicine, hjalriria, lot and
                                // store.
                                objHrpSvc.CreateDatabaseParameter(5, out objPara);
                                objPara[0].Value = oprealgross_int;
                                objPara[1].Value = p_objOutArr[i].m_strMEDICINEID_CHR;
                                objPara[2].Value = p_strHjalririaID;
                                objPara[3].Value = p_objOutArr[i].m_strLOTNO_VCHR;
                                objPara[4].Value = p_objOutArr[i].m_strDRUGSTOREID_CHR;

                                lngRes = objHrpSvc.lngExecuteParameterSQL(strSql, out lngAffects, objPara);
                            }
                        }
                    }
                }
                else
                {

                    // Ten types follow the placeholder order: four amounts, four keys, then the
                    // two guard amounts.
                    DbType[] objType = new DbType[] {DbType.Double, DbType.Double, 
                    DbType.Double, DbType.Double,
                    DbType.String,DbType.String,DbType.String,DbType.String,DbType.Double,DbType.Double};

                    Object[][] objArrPara = new Object[10][];

                    int count = p_objOutArr.Length;
                    for (int i = 0; i < objArrPara.Length; i++)
                    {
                        objArrPara[i] = new Object[count];
                    }
                    for (int i = 0; i < count; i++)
                    {
                        // The batch path stores the same 2-decimal rounded outpatient change as
                        // the per-entry path, but never recomputes the stored outpatient total
                        // afterwards.
                        objArrPara[0][i] = Math.Round(p_objOutArr[i].m_dblIPREALGROSS_INT / p_objOutArr[i].m_dblPACKQTY_DEC, 2, MidpointRounding.AwayFromZero);

                        objArrPara[1][i] = Math.Round(p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM / p_objOutArr[i].m_dblPACKQTY_DEC, 2, MidpointRounding.AwayFromZero);
                        //小单位计算后四舍五入
                        objArrPara[2][i] = p_objOutArr[i].m_dblIPREALGROSS_INT;

                        objArrPara[3][i] = p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM;
                        objArrPara[4][i] = p_objOutArr[i].m_strMEDICINEID_CHR;
                        objArrPara[5][i] = p_strHjalririaID;
                        objArrPara[6][i] = p_objOutArr[i].m_strLOTNO_VCHR;
                        objArrPara[7][i] = p_objOutArr[i].m_strDRUGSTOREID_CHR;
                        objArrPara[8][i] = p_objOutArr[i].m_dblIPREALGROSS_INT;
                        objArrPara[9][i] = p_objOutArr[i].m_dblIPAVAILABLEGROSS_NUM;
                    }
                    // One batch call without an affected count. Entries stopped by the guards do
                    // not change the returned code.
                    lngRes = objHrpSvc.m_lngSaveArrayWithParameters(sql, objArrPara, objType);
                }

                //更新出库成功
                objHrpSvc.Dispose();
                // On success the service is nulled here, so finally skips it.
                objHrpSvc = null;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 0078返回0不改变药房药剂科库存，为1时，所有出库都会改变药房药剂科库存（包括药剂科 1001 和药房 1002）
        /// 更新销售、采购验收单时，检查药剂科库存是否满足条件(权限):组合销售无关
        /// </summary>
        /// <param name="m_objUpdateArr"></param>
        /// <returns></returns>
        public long m_lngUpdateStorageAvalidAllowNega(clsDS_UpdateStorageBySeriesID_VO[] m_objUpdateArr, string p_strHjalririaID)
        {
            // The result is 1 when setting "0078" disables the update, otherwise -1 or the batch
            // code.
            long lngRes = -1;
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                string strValueZero = objHrpSvc.m_strGetSysSettingValue("0078", p_strHjalririaID);
                // The early return sits inside the try, so finally still disposes the service.
                if ("0" == strValueZero)//不更新库存，直接返回出库成功
                {
                    return 1;
                }
                string sql = "";
                // Only available stock is reduced, by series id. There is no floor condition, so
                // available stock can go below zero. For example, 3 minus 5 leaves -2.
                sql = @"update t_ds_storage_detail set 
                opavailablegross_num = opavailablegross_num - (?),
                ipavailablegross_num = ipavailablegross_num - (?)
                where seriesid_int = ? and hjalririaid_chr = ?";
                // Binding follows placeholder order: op amount, ip amount, series id, hjalriria.
                DbType[] InTypes = new DbType[] { DbType.Double, DbType.Double, DbType.Int64, DbType.String };
                Object[][] objArrPara = new Object[4][];
                // A null array throws here and the method returns -1 after logging.
                int len = m_objUpdateArr.Length;
                long lngAffects = -1;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[len];
                }
                for (int i = 0; i < m_objUpdateArr.Length; i++)
                {
                    objArrPara[0][i] = m_objUpdateArr[i].m_dblOPAvalid;
                    objArrPara[1][i] = m_objUpdateArr[i].m_dblIPAvalid;
                    // m_intSeriesID is bound as Int64, matching the third entry in InTypes.
                    objArrPara[2][i] = m_objUpdateArr[i].m_intSeriesID;
                    objArrPara[3][i] = p_strHjalririaID;
                }
                lngRes = objHrpSvc.m_lngSaveArrayWithParametersWithAffected(sql, objArrPara, out lngAffects, InTypes);
                //如果没有成功更新行数，判断为库存不足
                if (lngAffects < len)
                {
                    clsLogText logT = new clsLogText();
                    bool blnLog = logT.LogError("更新可用库存出错");
                    return -1;
                }
                // The service is only disposed here on success. The early -1 return above leaves
                // the cleanup to finally.
                objHrpSvc.Dispose();
                objHrpSvc = null;
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText logT = new clsLogText();
                bool blnLog = logT.LogError(ex);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }



        /// <summary>    
        /// 更新药品出入库明细
        /// </summary>
        /// <param name="p_strStorageID">当前登陆药房编码</param>
        /// <param name="p_objDetail">药品明细</param>
        /// <returns></returns>
        public long m_lngAddStorage_detail(string p_strStorageID, ref clsDS_StorageDetail_VO p_objDetail, string p_strHjalririaID)
        {
            // The result is the code of the last statement run, or the lookup's code when that
            // fails. It is -1 on an exception. p_objDetail is passed by ref so its Old* totals can
            // be filled in for the caller.
            long lngRes = -1;
           
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] objPara = null;
                // An active batch is reused only when medicine, lot, hjalriria, store, outpatient
                // retail price and outpatient wholesale price all match. A price difference starts
                // a new batch row.
                string sql = @"select  a.seriesid_int, a.iprealgross_int, a.oprealgross_int
                          from t_ds_storage_detail a
                         where a.medicineid_chr = ?
                           and a.lotno_vchr = ?
and a.hjalririaid_chr = ?
                           and a.drugstoreid_chr = ?
                           and a.opretailprice_int = ?
                           and a.opwholesaleprice_int = ?
                           and a.status = 1";

                // The expiry filter is added only for years after 2020. Earlier expiry dates match
                // existing batches whatever their stored date. The value is written into the SQL
                // text with a fixed format and a matching to_date mask, not bound as a parameter.
                if(p_objDetail.m_dtmVALIDPERIOD_DAT.Year > 2020 )
                    sql = sql + " and a.VALIDPERIOD_DAT=to_date( '" + p_objDetail.m_dtmVALIDPERIOD_DAT.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-mm-dd hh24:mi:ss')";

                DataTable dt = new DataTable();
                // Six parameters match the six placeholders. The two price slots are typed Double
                // explicitly so the comparison against the price columns is numeric.
                objHrpSvc.CreateDatabaseParameter(6, out objPara);
                objPara[0].Value = p_objDetail.m_strMEDICINEID_CHR;
                objPara[1].Value = p_objDetail.m_strLOTNO_VCHR;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_objDetail.m_strDRUGSTOREID_CHR;
                objPara[4].Value = p_objDetail.m_dblOPRETAILPRICE_INT;
                objPara[4].DbType = DbType.Double;
                objPara[5].Value = p_objDetail.m_dblOPWHOLESALEPRICE_INT;
                objPara[5].DbType = DbType.Double;
                lngRes = objHrpSvc.lngGetDataTableWithParameters(sql, out dt, objPara);

                // If the lookup fails, neither the update nor the insert runs, and the lookup's
                // code is returned.
                if (lngRes > 0)
                {
                    if (dt.Rows.Count > 0)
                    {   //库存明细表中该药品的批属性已存在，故更新该药品的批属性
                        // If several rows match, the first one returned is the one that gets
                        // updated.
                        long seriesid_int = Convert.ToInt64(dt.Rows[0]["seriesid_int"]);
                        //累计加上入库单药品明细对应的入库数量

                        p_objDetail.m_dblOldIPREALGROSS_INT = Convert.ToDouble(dt.Rows[0]["iprealgross_int"]) + p_objDetail.m_dblIPREALGROSS_INT;
                        // The Old* fields receive the stored stock plus the incoming amount, which
                        // is the expected total after the receipt. For example, a stored 40 and an
                        // incoming 60 give 100.
                        p_objDetail.m_dblOldOPREALGROSS_INT = Convert.ToDouble(dt.Rows[0]["oprealgross_int"]) + p_objDetail.m_dblOPREALGROSS_INT;
                        // The existing batch is updated by its series id. The same amounts are
                        // added to real and available stock.
                        sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?,
                                      a.opavailablegross_num = a.opavailablegross_num + ?,
                                      a.ipavailablegross_num = a.ipavailablegross_num + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";

                        objPara = null;
                        // Six parameters: four amounts, then series id and hjalriria.
                        objHrpSvc.CreateDatabaseParameter(6, out objPara);
                        objPara[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                        objPara[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                        objPara[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                        objPara[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                        objPara[4].Value = seriesid_int;
                        objPara[5].Value = p_strHjalririaID;

                        long lngAffects = -1;

                        lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);

                        //更新门诊属性
                        sql = @"select a.oprealgross_int,a.iprealgross_int,a.packqty_dec from t_ds_storage_detail a where a.medicineid_chr = ?
                                    and a.hjalririaid_chr = ?
                                     and a.lotno_vchr = ?
	                                     and drugstoreid_chr = ?";

                        // The read-back uses medicine, hjalriria, lot and store, without the price
                        // or status filters of the lookup.
                        objHrpSvc.CreateDatabaseParameter(4, out objPara);
                        objPara[0].Value = p_objDetail.m_strMEDICINEID_CHR;
                        objPara[1].Value = p_strHjalririaID;
                        objPara[2].Value = p_objDetail.m_strLOTNO_VCHR;
                        objPara[3].Value = p_objDetail.m_strDRUGSTOREID_CHR;

                        DataTable dt1 = new DataTable();
                        lngRes = objHrpSvc.lngGetDataTableWithParameters(sql, out dt1, objPara);

                        if (dt1.Rows.Count > 0)
                        {
                            decimal packqty_dec = decimal.Parse(dt1.Rows[0]["packqty_dec"].ToString());
                            decimal iprealgross_int = decimal.Parse(dt1.Rows[0]["iprealgross_int"].ToString());
                            // Here the recomputed outpatient quantity is rounded to 2 decimals
                            // through a "0.00" string. For example, 100 units with a pack quantity
                            // of 12 give "8.33", so a stored 8.33 is left alone. Formatting and
                            // parsing both use the current culture.
                            decimal oprealgross_int = decimal.Parse((iprealgross_int / packqty_dec).ToString("0.00"));
                            if (decimal.Parse(dt1.Rows[0]["oprealgross_int"].ToString()) != oprealgross_int)
                            {
                                // The corrected value is written to every row sharing medicine,
                                // lot and store, not just the batch that was updated.
                                sql = @"update  t_ds_storage_detail a set
                                   a.oprealgross_int = ?
                             where a.medicineid_chr = ?
                            and a.hjalririaid_chr = ?
                            and a.lotno_vchr = ?
	                        and drugstoreid_chr = ?";

                                // Five parameters: the quantity, then medicine, hjalriria, lot and
                                // store.
                                objHrpSvc.CreateDatabaseParameter(5, out objPara);
                                objPara[0].Value = oprealgross_int;
                                objPara[1].Value = p_objDetail.m_strMEDICINEID_CHR;
                                objPara[2].Value = p_strHjalririaID;
                                objPara[3].Value = p_objDetail.m_strLOTNO_VCHR;
                                objPara[4].Value = p_objDetail.m_strDRUGSTOREID_CHR;

                                lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                            }
                        }

                    }

                    else
                    {

                        //否则是增加一条记录
                        sql = @"insert into t_ds_storage_detail
                                  (seriesid_int,
                                   drugstoreid_chr,
                                   medicineid_chr,
                                   medicinename_vchr,
                                   medspec_vchr,
                                   lotno_vchr,
                                   iprealgross_int,
                                   ipunit_chr,
                                   oprealgross_int,
                                   opunit_chr,
                                   packqty_dec,
                                   ipretailprice_int,
                                   opretailprice_int,
                                   ipwholesaleprice_int,
                                   opwholesaleprice_int,
                                   validperiod_dat ,
                                   instoreid_vchr,
                                   instoragedate_dat,
                                   status,
                                   adjustpriceman_chr,
                                   adjustpricedate_dat,
                                   opavailablegross_num,
                                   ipavailablegross_num,dsinstoreid_vchr,dsinstoragedate_dat,productorid_chr, hjalririaid_chr
                                   )
                                values
                                  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?,?, ?)";

                        // The insert path has 27 placeholders. Unlike the other insert methods,
                        // status and dsinstoragedate_dat come from the value object instead of a
                        // constant and sysdate.
                        long lngSeriesID = 0;

                        string sqlS = "select SEQ_DS_STORAGE_detail.nextval as seqarr from dual";
                        DataTable objDTseq = null;

                        // The key comes from one nextval read, falling back to 1 when that read
                        // returns nothing.
                        lngRes = objHrpSvc.lngGetDataTableWithoutParameters(sqlS, out objDTseq);
                        if (lngRes > 0 && objDTseq != null && objDTseq.Rows.Count > 0)
                        {
                            lngSeriesID = Convert.ToInt64(objDTseq.Rows[0]["seqarr"]);
                        }
                        else
                        {
                            lngSeriesID = 1;
                        }

                        objPara = null;
                        objHrpSvc.CreateDatabaseParameter(27, out objPara);
                        objPara[0].Value = lngSeriesID;
                        objPara[1].Value = p_objDetail.m_strDRUGSTOREID_CHR;
                        objPara[2].Value = p_objDetail.m_strMEDICINEID_CHR;
                        objPara[3].Value = p_objDetail.m_strMEDICINENAME_VCHR;
                        objPara[4].Value = p_objDetail.m_strMEDSPEC_VCHR;
                        objPara[5].Value = p_objDetail.m_strLOTNO_VCHR;
                        objPara[6].Value = p_objDetail.m_dblIPREALGROSS_INT;
                        objPara[7].Value = p_objDetail.m_strIPUNIT_CHR;
                        objPara[8].Value = p_objDetail.m_dblOPREALGROSS_INT;
                        objPara[9].Value = p_objDetail.m_strOPUNIT_CHR;
                        objPara[10].Value = p_objDetail.m_dblPACKQTY_DEC;
                        objPara[11].Value = p_objDetail.m_dblIPRETAILPRICE_INT;
                        objPara[12].Value = p_objDetail.m_dblOPRETAILPRICE_INT;
                        objPara[13].Value = p_objDetail.m_dblIPWHOLESALEPRICE_INT;
                        objPara[14].Value = p_objDetail.m_dblOPWHOLESALEPRICE_INT;
                        objPara[15].Value = p_objDetail.m_dtmVALIDPERIOD_DAT;
                        objPara[16].Value = p_objDetail.m_strINSTOREID_VCHR;
                        objPara[17].Value = p_objDetail.m_dtmINSTORAGEDATE_DAT;
                        // The batch status is whatever the caller set. A value other than 1 makes
                        // the row invisible to the lookups in this class that require status 1.
                        objPara[18].Value = p_objDetail.STATUS;
                        objPara[19].Value = p_objDetail.m_strADJUSTPRICEMAN_CHR;
                        objPara[20].Value = p_objDetail.m_dtmADJUSTPRICEDATE_DAT;
                        // The new batch starts fully available: the available quantities equal the
                        // incoming real quantities.
                        objPara[21].Value = p_objDetail.m_dblOPREALGROSS_INT;
                        objPara[22].Value = p_objDetail.m_dblIPREALGROSS_INT;
                        objPara[23].Value = p_objDetail.m_strDSINSTOREID_VCHR;
                        objPara[24].Value = p_objDetail.m_dtmDSINSTORAGEDATE_DAT;
                        objPara[25].Value = p_objDetail.m_strPRODUCTORID_CHR;
                        objPara[26].Value = p_strHjalririaID;

                        long lngAffects = -1;

                        lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                        // For a new row, the expected totals are simply the incoming amounts.
                        p_objDetail.m_dblOldIPREALGROSS_INT = p_objDetail.m_dblIPREALGROSS_INT;
                        p_objDetail.m_dblOldOPREALGROSS_INT = p_objDetail.m_dblOPREALGROSS_INT;
                    }

                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }

            // On success this is the code of the last statement executed in whichever path ran.
            return lngRes;
        }

        /// <summary>
        /// 药品领用增减药房库存明细（只用于删明细时库存退回）
        /// </summary>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_objDetail"></param>
        /// <returns></returns>
        public long m_lngDeleteStorage_detail(string p_strStorageID, clsDS_StorageDetail_VO p_objDetail, string p_strHjalririaID)
        {
            // The result is the lookup's code when no batch matches, otherwise the update's code,
            // or -1 on an exception.
            long lngRes = -1;
            
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] objPara = null;
                // The batch is found by medicine, lot, hjalriria and store among active rows,
                // without any price filter. When several price batches exist, the first returned
                // row is reduced.
                string sql = @"select a.seriesid_int
                          from t_ds_storage_detail a
                         where a.medicineid_chr = ?
                           and a.lotno_vchr = ?
and a.hjalririaid_chr = ?
                           and a.drugstoreid_chr = ?
                           and a.status = 1";

                DataTable dt = new DataTable();
                // Four parameters: medicine, lot, hjalriria, store.
                objHrpSvc.CreateDatabaseParameter(4, out objPara);
                objPara[0].Value = p_objDetail.m_strMEDICINEID_CHR;
                objPara[1].Value = p_objDetail.m_strLOTNO_VCHR;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_objDetail.m_strDRUGSTOREID_CHR;
                lngRes = objHrpSvc.lngGetDataTableWithParameters(sql, out dt, objPara);

                // If no batch matches, nothing is subtracted and the method returns the lookup's
                // code unchanged.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {   //如果库存明细表中该药品的批属性存在，更新该药品的批属性
                    long seriesid_int = Convert.ToInt64(dt.Rows[0]["seriesid_int"]);

                    // The amounts are subtracted from real and available stock with no floor
                    // condition, so stock can drop below zero.
                    sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int -?,
                                      a.iprealgross_int      = a.iprealgross_int - ?,
                                      a.opavailablegross_num = a.opavailablegross_num - ?,
                                      a.ipavailablegross_num = a.ipavailablegross_num - ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";

                    objPara = null;
                    // Six parameters: four amounts, then series id and hjalriria.
                    objHrpSvc.CreateDatabaseParameter(6, out objPara);
                    // The outpatient and inpatient amounts are each bound twice, once for the real
                    // column and once for the available column.
                    objPara[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                    objPara[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                    objPara[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                    objPara[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                    objPara[4].Value = seriesid_int;
                    objPara[5].Value = p_strHjalririaID;

                    long lngAffects = -1;

                    // The affected count is not examined. The statement's code becomes the result.
                    lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }

            // This is the method's only return, so every path ends by passing through finally.
            return lngRes;
        }
        /// <summary>
        /// 更新药品明细
        /// </summary>
        /// <param name="p_objDetail">药品明细</param>
        /// <param name="intType">1基本库存修改2临床药房3门诊出库</param>
        /// <returns></returns>
        public long m_lngModifyStorageDetailGross(ref clsDS_StorageDetail_VO p_objDetail, short intType, long p_lngSeriesID, string p_strHjalririaID)
        {
            // The result is the code of the last statement run, or -1 when the update or read-back
            // fails or anything throws.
            long lngRes = -1;
            string sql;
            // The service and the parameters are set up before the try. A null p_objDetail
            // therefore throws to the caller instead of being logged.
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            System.Data.IDataParameter[] objPara = null;
            // Type 1 adds the given amounts to both real and available stock. Any other type
            // subtracts them from real stock only. For example, outpatient 2 and inpatient 20 in
            // type 2 lower the real stock by 2 and 20 and leave available stock unchanged.
            if (intType == 1)
            {
                sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int + ?,
a.iprealgross_int = a.iprealgross_int + ?,
a.opavailablegross_num = a.opavailablegross_num + ?,
a.ipavailablegross_num = a.ipavailablegross_num + ?
where a.seriesid_int=? and a.hjalririaid_chr = ?";
                // Six parameters: four amounts, then series id and hjalriria.
                objHrpSvc.CreateDatabaseParameter(6, out objPara);
                objPara[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                objPara[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                objPara[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                objPara[4].Value = p_lngSeriesID;
                objPara[5].Value = p_strHjalririaID;
            }
            else
            {
                sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int + ?,
a.iprealgross_int = a.iprealgross_int + ?
where a.seriesid_int=? and a.hjalririaid_chr = ?";
                // Four parameters: two amounts, then series id and hjalriria.
                objHrpSvc.CreateDatabaseParameter(4, out objPara);
                // The negation makes positive caller amounts reduce stock. A negative amount would
                // therefore increase it.
                objPara[0].Value = -p_objDetail.m_dblOPREALGROSS_INT;
                objPara[1].Value = -p_objDetail.m_dblIPREALGROSS_INT;
                objPara[2].Value = p_lngSeriesID;
                objPara[3].Value = p_strHjalririaID;
            }

            try
            {
                long lngAffects = -1;
                lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects,objPara);

                // A non-positive code is turned into an exception, which is logged, and -1 is
                // returned. The service is released first so that finally skips it.
                if (lngRes <= 0)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                    throw new Exception();
                }
                DataTable dt = new DataTable();
                // The select returns the SQL-rounded outpatient quantity as oprealgross_int and
                // the stored one as oprealgross_int0. The former fills the Old* field and the
                // latter is checked against the recomputed value.
                sql = @"select a.iprealgross_int,
       round(a.iprealgross_int / a.packqty_dec, 2) oprealgross_int, a.packqty_dec,a.oprealgross_int oprealgross_int0
  from t_ds_storage_detail a
                           where a.seriesid_int=? and a.hjalririaid_chr = ?";
                objHrpSvc.CreateDatabaseParameter(2, out objPara);
                objPara[0].Value = p_lngSeriesID;
                objPara[1].Value = p_strHjalririaID;
                lngRes = objHrpSvc.lngGetDataTableWithParameters(sql, out dt, objPara);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // The Old* fields receive the totals after the update. For example, 95
                    // inpatient units with a pack quantity of 10 give 95 and 9.5.
                    p_objDetail.m_dblOldIPREALGROSS_INT = Convert.ToDouble(dt.Rows[0]["iprealgross_int"]);
                    p_objDetail.m_dblOldOPREALGROSS_INT = Convert.ToDouble(dt.Rows[0]["oprealgross_int"]);
                    //更新门诊属性
                    decimal oprealgross_int = decimal.Parse(dt.Rows[0]["iprealgross_int"].ToString()) / decimal.Parse(dt.Rows[0]["packqty_dec"].ToString());
                    // The stored value is compared with unrounded decimal division. A stored 9.33
                    // against 9.333… triggers the rewrite.
                    if (decimal.Parse(dt.Rows[0]["oprealgross_int0"].ToString()) != oprealgross_int)
                    {
                        // The rewrite is keyed by the value object's medicine, lot and store, not
                        // by p_lngSeriesID, so those fields must describe the same batch as the
                        // series id.
                        sql = @"update t_ds_storage_detail a set
                                   a.oprealgross_int = ?
                             where a.medicineid_chr = ?
                            and a.hjalririaid_chr = ?
                            and a.lotno_vchr = ?
	                        and drugstoreid_chr = ?";

                        // Five parameters: the quantity, then medicine, hjalriria, lot and store.
                        objHrpSvc.CreateDatabaseParameter(5, out objPara);
                        objPara[0].Value = oprealgross_int;
                        objPara[1].Value = p_objDetail.m_strMEDICINEID_CHR;
                        objPara[2].Value = p_strHjalririaID;
                        objPara[3].Value = p_objDetail.m_strLOTNO_VCHR;
                        objPara[4].Value = p_objDetail.m_strDRUGSTOREID_CHR;

                        lngRes = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                    }
                }
                else
                {
                    // A read-back that fails or finds no row ends as -1 through the thrown
                    // exception.
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                    throw new Exception();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 药品领用
        /// </summary>
        /// <param name="m_objUpdateArr"></param>
        /// <param name="p_strMedicineName"></param>
        /// <returns></returns>
        public long m_lngUpdateStorageAvalid(clsDS_UpdateStorageBySeriesID_VO[] m_objUpdateArr,
                    out string p_strMedicineName, 
 string p_strHjalririaID)
        {
            // The out parameter is cleared first. It is only filled when a batch without enough
            // available stock stops the call.
            p_strMedicineName = string.Empty;
            long lngRes = -1;
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            // With setting "0078" equal to "0", available stock is left untouched and the call
            // reports success. The service created just above is disposed before returning.
            bool blnValueZero = objHrpSvc.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
            if (blnValueZero)//不更新库存
            {
                objHrpSvc.Dispose();
                objHrpSvc = null;
                return 1;
            }
            try
            {
                // Entries are split by the sign of m_dblIPAvalid. Positive amounts are deductions
                // that need a stock check; zero or negative amounts are applied without one.
                clsDS_UpdateStorageBySeriesID_VO[] objHaveAvalid = null,//之前可用库存大于零的，需要检查此次入库后是否会出现小于零的
                                                             objNoAvalid = null;//之前可用库存小于0 的
                int n = 0,//判断之前可用库存大于零的有几条记录
                    m = 0;//判断之前可用库存小于等于零的有几条记录
                // The first pass only counts the two groups so that both arrays can be allocated
                // at their exact size.
                for (int k = 0; k < m_objUpdateArr.Length; k++)
                {
                    if (m_objUpdateArr[k].m_dblIPAvalid > 0)
                    {
                        ++n;
                    }
                    else
                    {
                        ++m;
                    }
                }
                int consult = 0;

                if (n > 0)
                {
                    objHaveAvalid = new clsDS_UpdateStorageBySeriesID_VO[n];
                    for (int i = 0; i < m_objUpdateArr.Length; i++)
                    {
                        if (m_objUpdateArr[i].m_dblIPAvalid > 0)
                        {
                            objHaveAvalid[consult] = new clsDS_UpdateStorageBySeriesID_VO();
                            // Each entry is copied into a new value object with m_mthCopyTo. The
                            // later steps read these copies, not the caller's array.
                            m_objUpdateArr[i].m_mthCopyTo(objHaveAvalid[consult]);
                            consult += 1;
                        }
                    }
                }

                if (m > 0)
                {
                    consult = 0;
                    objNoAvalid = new clsDS_UpdateStorageBySeriesID_VO[m];
                    for (int i = 0; i < m_objUpdateArr.Length; i++)
                    {
                        if (m_objUpdateArr[i].m_dblIPAvalid <= 0)
                        {
                            objNoAvalid[consult] = new clsDS_UpdateStorageBySeriesID_VO();
                            m_objUpdateArr[i].m_mthCopyTo(objNoAvalid[consult]);
                            consult += 1;
                        }
                    }
                }

                string strSql;
                // Non-positive entries are applied first with no floor condition. Subtracting a
                // negative amount raises available stock; for example, -5 adds 5.
                if (m > 0)//objNoAvalid作更新处理
                {
                    strSql = @"update t_ds_storage_detail set 
                opavailablegross_num = opavailablegross_num - (?),
                ipavailablegross_num = ipavailablegross_num - (?)
                where seriesid_int = ? and hjalririaid_chr = ?";

                    // Binding follows placeholder order: op amount, ip amount, series id,
                    // hjalriria.
                    DbType[] InTypes = new DbType[] { DbType.Double, DbType.Double, DbType.Int64, DbType.String };
                    Object[][] objArrPara = new Object[4][];
                    int len = objNoAvalid.Length;
                    long lngAffects = -1;
                    for (int i = 0; i < objArrPara.Length; i++)
                    {
                        objArrPara[i] = new Object[len];
                    }
                    for (int i = 0; i < objNoAvalid.Length; i++)
                    {
                        objArrPara[0][i] = objNoAvalid[i].m_dblOPAvalid;
                        objArrPara[1][i] = objNoAvalid[i].m_dblIPAvalid;
                        objArrPara[2][i] = objNoAvalid[i].m_intSeriesID;
                        objArrPara[3][i] = p_strHjalririaID;
                    }
                    // m_intSeriesID is bound as Int64 for the series id placeholder.
                    lngRes = objHrpSvc.m_lngSaveArrayWithParametersWithAffected(strSql, objArrPara, out lngAffects, InTypes);
                    //如果没有成功更新行数，判断为库存不足
                    if (lngAffects < len)
                    {
                        clsLogText logT = new clsLogText();
                        bool blnLog = logT.LogError("更新可用库存出错！");
                        // This return sits inside the try, so finally disposes the service. The
                        // positive group has not been touched at this point.
                        return -1;
                    }
                }

                if (n > 0)//objHaveAvalid需要做检验处理
                {
                    // The select returns a row only when the batch's available inpatient stock is
                    // at least the bound amount. It is used as a pre-check before any deduction.
                    strSql = @"select a.medicinename_vchr
  from t_ds_storage_detail a
 where a.seriesid_int = ?
   and a.ipavailablegross_num >= ? and a.hjalririaid_chr = ?";

                    System.Data.IDataParameter[] objPare = null;
                    DataTable dt = new DataTable();
                    //为了适应更新语句，要加入对应的某些条可用库存的总和
                    System.Collections.Generic.Dictionary<long, double> dic = new System.Collections.Generic.Dictionary<long, double>();

                    // Each positive entry is checked separately. The first failure stops the whole
                    // call.
                    for (int i = 0; i < objHaveAvalid.Length; i++)
                    {
                        objPare = null;
                        // Three parameters: series id, running total, hjalriria.
                        objHrpSvc.CreateDatabaseParameter(3, out objPare);
                        objPare[0].Value = objHaveAvalid[i].m_intSeriesID;
                        // The amount is typed Decimal for the comparison against
                        // ipavailablegross_num.
                        objPare[1].DbType = System.Data.DbType.Decimal;
                        // A running total is kept per series id, so repeated ids are checked
                        // against cumulative demand. For example, requests of 3 and then 4 on
                        // series 7 are checked against 3 and then 7. The stored total is rounded
                        // to 2 decimals when it grows.
                        if (dic.ContainsKey(objHaveAvalid[i].m_intSeriesID))
                        {
                            objPare[1].Value = objHaveAvalid[i].m_dblIPAvalid + dic[objHaveAvalid[i].m_intSeriesID];
                            dic[objHaveAvalid[i].m_intSeriesID] = objHaveAvalid[i].m_dblIPAvalid
                                + Math.Round(Convert.ToDouble(dic[objHaveAvalid[i].m_intSeriesID]), 2);
                        }
                        else
                        {
                            objPare[1].Value = objHaveAvalid[i].m_dblIPAvalid;
                            dic.Add(objHaveAvalid[i].m_intSeriesID, objHaveAvalid[i].m_dblIPAvalid);
                        }
                        // Hjalriria is always the last parameter.
                        objPare[2].Value = p_strHjalririaID;
                        lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out dt, objPare);
                        // An empty result means too little stock. The entry's medicine name is
                        // returned through the out parameter and the method returns -1. Any
                        // non-positive updates have already been sent by then.
                        if (dt.Rows.Count == 0)
                        {
                            p_strMedicineName = objHaveAvalid[i].m_strMEDICINENAME_VCHR;
                            lngRes = -1;
                            return lngRes;
                        }
                    }

                    // The guarded update skips a row whose available inpatient stock would go
                    // below zero. This check is per row and does not use the running total.
                    strSql = @"update t_ds_storage_detail set 
                opavailablegross_num = opavailablegross_num - (?),
                ipavailablegross_num = ipavailablegross_num - (?)
                where seriesid_int = ? and ipavailablegross_num - (?) >= 0 and hjalririaid_chr = ?";

                    DbType[] InTypes = new DbType[] { DbType.Double, DbType.Double, DbType.Int64, DbType.Double, DbType.String };
                    Object[][] objArrPara = new Object[5][];
                    int len = objHaveAvalid.Length;
                    long lngAffects = -1;
                    for (int i = 0; i < objArrPara.Length; i++)
                    {
                        objArrPara[i] = new Object[len];
                    }
                    for (int i = 0; i < objHaveAvalid.Length; i++)
                    {
                        objArrPara[0][i] = objHaveAvalid[i].m_dblOPAvalid;
                        objArrPara[1][i] = objHaveAvalid[i].m_dblIPAvalid;
                        objArrPara[2][i] = objHaveAvalid[i].m_intSeriesID;
                        // The fourth column repeats the inpatient amount for the guard condition.
                        objArrPara[3][i] = objHaveAvalid[i].m_dblIPAvalid;
                        objArrPara[4][i] = p_strHjalririaID;
                    }
                    lngRes = objHrpSvc.m_lngSaveArrayWithParametersWithAffected(strSql, objArrPara, out lngAffects, InTypes);
                    //如果没有成功更新行数，判断为库存不足
                    if (lngAffects < len)
                    {
                        // Fewer affected rows than entries means at least one guard blocked its
                        // deduction.
                        lngRes = -1;
                        return lngRes;
                    }
                }

                // On success the service is released here and finally has nothing to do.
                objHrpSvc.Dispose();
                objHrpSvc = null;
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText log = new clsLogText();
                bool blnLog = log.LogError(ex);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 写入药品资料明细
        /// </summary>
        /// <param name="m_objForUpdateArr"></param>
        /// <param name="intType"></param>
        /// <returns></returns>
        public long m_lngUpdateStorageDetail(clsDS_UpdateStorageBySeriesID_VO m_objForUpdateArr, short intType, string p_strHjalririaID)
        {
            // The result is -1 when no row matches or on an exception. Otherwise it is the code of
            // the last statement run.
            long lngRES = -1;
            string sql;
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            System.Data.IDataParameter[] objPara = null;

            // Type 1 adds the given amounts to real stock only, without negation or any setting
            // lookup.
            if (intType == 1)
            {
                sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";
                // Four parameters: two amounts, series id, hjalriria.
                objHrpSvc.CreateDatabaseParameter(4, out objPara);
                objPara[0].Value = m_objForUpdateArr.m_dblOPReal;
                objPara[1].Value = m_objForUpdateArr.m_dblIPReal;
                objPara[2].Value = m_objForUpdateArr.m_intSeriesID;
                objPara[3].Value = p_strHjalririaID;
            }
            else
            {
                // Setting "0078" is read only on this path. The string "0" adds the two available
                // columns to the update.
                bool blnValueZero = objHrpSvc.m_strGetSysSettingValue("0078", p_strHjalririaID) == "0";
                // Both sign branches build identical statements and bindings, so the sign of
                // m_dblIPReal does not change what is written.
                if (m_objForUpdateArr.m_dblIPReal < 0)
                {
                    if (blnValueZero)//不更新库存
                    {
                        sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?,
                                      a.opavailablegross_num = a.opavailablegross_num + ?,
                                      a.ipavailablegross_num = a.ipavailablegross_num + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";
                        // Six parameters: four negated amounts, series id, hjalriria.
                        objHrpSvc.CreateDatabaseParameter(6, out objPara);
                        // The amounts are negated, so positive values lower stock. For example,
                        // m_dblIPReal 10 lowers inpatient real and available stock by 10, and -10
                        // raises them by 10.
                        objPara[0].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[1].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[2].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[3].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[4].Value = m_objForUpdateArr.m_intSeriesID;
                        objPara[5].Value = p_strHjalririaID;
                    }
                    else
                    {
                        sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";
                        // Four parameters: two negated amounts, series id, hjalriria.
                        objHrpSvc.CreateDatabaseParameter(4, out objPara);
                        // Without the "0078" switch, only the real columns move by the negated
                        // amounts.
                        objPara[0].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[1].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[2].Value = m_objForUpdateArr.m_intSeriesID;
                        objPara[3].Value = p_strHjalririaID;
                    }
                
                }
                else
                {
                    if (blnValueZero)//不更新库存
                    {
                        sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?,
                                      a.opavailablegross_num = a.opavailablegross_num + ?,
                                      a.ipavailablegross_num = a.ipavailablegross_num + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";
                        // Six parameters: four negated amounts, series id, hjalriria.
                        objHrpSvc.CreateDatabaseParameter(6, out objPara);
                        objPara[0].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[1].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[2].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[3].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[4].Value = m_objForUpdateArr.m_intSeriesID;
                        objPara[5].Value = p_strHjalririaID;
                    }
                    else
                    {
                        sql = @" update t_ds_storage_detail a
                                  set a.oprealgross_int      = a.oprealgross_int + ?,
                                      a.iprealgross_int      = a.iprealgross_int + ?
                                  where a.seriesid_int = ? and a.hjalririaid_chr = ?";
                        // Four parameters: two negated amounts, series id, hjalriria.
                        objHrpSvc.CreateDatabaseParameter(4, out objPara);
                        objPara[0].Value = -m_objForUpdateArr.m_dblOPReal;
                        objPara[1].Value = -m_objForUpdateArr.m_dblIPReal;
                        objPara[2].Value = m_objForUpdateArr.m_intSeriesID;
                        objPara[3].Value = p_strHjalririaID;
                    }
                }
                
        
            }
           

            // Building the statement and its parameters happens before the try, so exceptions
            // raised there, such as from a null argument, reach the caller.
            try
            {
                long lngAffects = -1;
                lngRES = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);


                // Zero affected rows means the series id is not in this hjalriria. The method
                // returns -1 before trying to recompute the outpatient quantity.
                if (lngAffects <= 0)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                    lngRES = -1;
                    return lngRES;
                }
                // The read-back below runs only after at least one row was updated.
                DataTable dt = new DataTable();

                // Only this one series id is read back, so the recompute applies to exactly the
                // updated batch.
                sql = @"select a.iprealgross_int,
       a.oprealgross_int, a.packqty_dec
  from t_ds_storage_detail a
                           where a.seriesid_int=? and a.hjalririaid_chr = ?";

                objHrpSvc.CreateDatabaseParameter(2, out objPara);
                objPara[0].Value = m_objForUpdateArr.m_intSeriesID;
                objPara[1].Value = p_strHjalririaID;
                lngRES = objHrpSvc.lngGetDataTableWithParameters(sql, out dt, objPara);
                // If the read-back fails or finds no row, the stock update stands and the read's
                // code is returned.
                if (lngRES > 0 && dt != null && dt.Rows.Count > 0)
                {
                    
                    //更新门诊属性
                    decimal oprealgross_int = decimal.Parse(dt.Rows[0]["iprealgross_int"].ToString()) / decimal.Parse(dt.Rows[0]["packqty_dec"].ToString());
                    // The stored outpatient quantity is compared with unrounded decimal division.
                    // For example, 30 units with a pack quantity of 4 give 7.5, so a stored 7 is
                    // rewritten.
                    if (decimal.Parse(dt.Rows[0]["oprealgross_int"].ToString()) != oprealgross_int)
                    {
                        // Unlike the other recompute steps in this class, this rewrite is keyed by
                        // series id.
                        sql = @"update t_ds_storage_detail a set
                                   a.oprealgross_int = ?
                             where a.seriesid_int = ?
                            and a.hjalririaid_chr = ?";

                        objHrpSvc.CreateDatabaseParameter(3, out objPara);
                        objPara[0].Value = oprealgross_int;
                        objPara[1].Value = m_objForUpdateArr.m_intSeriesID;
                        objPara[2].Value = p_strHjalririaID;

                        // lngRES becomes the rewrite's code when the rewrite runs.
                        lngRES = objHrpSvc.lngExecuteParameterSQL(sql, out lngAffects, objPara);
                    }
                }

                objHrpSvc.Dispose();
                objHrpSvc = null;
            }
            catch (Exception objEx)
            {
                lngRES = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRES;
        }

        /// <summary>
        /// 新增药品明细
        /// </summary>
        /// <param name="p_strStorageID">库房编码</param>
        /// <param name="p_objDetail">药品明细</param>
        /// <returns></returns> 
        public long m_lngAddStorage_detail(string p_strStorageID, clsDS_StorageDetail_VO[] p_objDetail, string p_strHjalririaID)
        {
            // The result is the key fetch's code when key allocation fails, -1 on an exception, or
            // the batch insert's code.
            long lngRes = -1;
            clsHRPTableService objHrpSvc = new clsHRPTableService();

            try
            {
                long[] lngArrSeriesID = null;
                // A null array throws here and the method returns -1 after logging.
                int intMasterLen = p_objDetail.Length;
                //获取主键
                lngRes = objHrpSvc.m_lngGetSequences("SEQ_DS_STORAGE_detail", intMasterLen, out lngArrSeriesID);               
                // As in the other array overload, an empty input or a key count that does not
                // match the entries returns the sequence call's code without inserting anything.
                if (lngRes <= 0 || lngArrSeriesID == null || lngArrSeriesID.Length == 0 || lngArrSeriesID.Length != intMasterLen)
                {
                    return lngRes;
                }

                //定义入库明细sql
                string strDetailSql = @"insert into t_ds_storage_detail
  (seriesid_int,
   drugstoreid_chr,
   medicineid_chr,
   medicinename_vchr,
   medspec_vchr,
   lotno_vchr,
   iprealgross_int,
   ipunit_chr,
   oprealgross_int,
   opunit_chr,
   packqty_dec,
   ipretailprice_int,
   opretailprice_int,
   ipwholesaleprice_int,
   opwholesaleprice_int,
   validperiod_dat ,
   instoreid_vchr,
   instoragedate_dat,
   status,
   adjustpriceman_chr,
   adjustpricedate_dat,
   opavailablegross_num,
   ipavailablegross_num,
   productorid_chr, hjalririaid_chr
   )
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?, ?)";

                // 25 types match 25 placeholders. This overload has no dsinstoreid_vchr or
                // dsinstoragedate_dat columns, and status sits at position 18, typed Double.
                DbType[] objType = new DbType[] {DbType.Int32, DbType.String, DbType.String, DbType.String, 
                    DbType.String, DbType.String, DbType.Double, DbType.String, DbType.Double, DbType.String,
                    DbType.String, DbType.Double, DbType.Double, DbType.Double, DbType.Double,
                    DbType.DateTime,DbType.String, DbType.DateTime,DbType.Double,DbType.String, DbType.DateTime, 
                    DbType.Double, DbType.Double, DbType.String, DbType.String};

                // There is one column per placeholder, each holding one value per detail entry.
                Object[][] objArrPara = new Object[25][];

                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[intMasterLen];
                }

                for (int i = 0; i < intMasterLen; i++)
                {
                    //主键
                    objArrPara[0][i] = lngArrSeriesID[i].ToString();
                    objArrPara[1][i] = p_objDetail[i].m_strDRUGSTOREID_CHR;
                    objArrPara[2][i] = p_objDetail[i].m_strMEDICINEID_CHR;
                    objArrPara[3][i] = p_objDetail[i].m_strMEDICINENAME_VCHR;
                    objArrPara[4][i] = p_objDetail[i].m_strMEDSPEC_VCHR;
                    objArrPara[5][i] = p_objDetail[i].m_strLOTNO_VCHR;
                    objArrPara[6][i] = p_objDetail[i].m_dblIPREALGROSS_INT;
                    objArrPara[7][i] = p_objDetail[i].m_strIPUNIT_CHR;
                    objArrPara[8][i] = p_objDetail[i].m_dblOPREALGROSS_INT;
                    objArrPara[9][i] = p_objDetail[i].m_strOPUNIT_CHR;
                    objArrPara[10][i] = p_objDetail[i].m_dblPACKQTY_DEC;
                    objArrPara[11][i] = p_objDetail[i].m_dblIPRETAILPRICE_INT;
                    objArrPara[12][i] = p_objDetail[i].m_dblOPRETAILPRICE_INT;
                    objArrPara[13][i] = p_objDetail[i].m_dblIPWHOLESALEPRICE_INT;
                    objArrPara[14][i] = p_objDetail[i].m_dblOPWHOLESALEPRICE_INT;
                    objArrPara[15][i] = p_objDetail[i].m_dtmVALIDPERIOD_DAT;
                    objArrPara[16][i] = p_objDetail[i].m_strINSTOREID_VCHR;
                    objArrPara[17][i] = p_objDetail[i].m_dtmINSTORAGEDATE_DAT;
                    // Every inserted batch starts with status 1, which makes it visible to the
                    // status-filtered lookups in this class.
                    objArrPara[18][i] = 1;
                    objArrPara[19][i] = p_objDetail[i].m_strADJUSTPRICEMAN_CHR;
                    objArrPara[20][i] = p_objDetail[i].m_dtmADJUSTPRICEDATE_DAT;
                    // Available stock starts equal to real stock for each new batch.
                    objArrPara[21][i] = p_objDetail[i].m_dblOPREALGROSS_INT;
                    objArrPara[22][i] = p_objDetail[i].m_dblIPREALGROSS_INT;
                    objArrPara[23][i] = p_objDetail[i].m_strPRODUCTORID_CHR;
                    // Every row is tagged with the single hjalriria passed in.
                    objArrPara[24][i] = p_strHjalririaID;

                }
                //入库明细
                lngRes = objHrpSvc.m_lngSaveArrayWithParameters(strDetailSql, objArrPara, objType);

                // The service is disposed after the batch insert whatever code it returned.
                objHrpSvc.Dispose();
                objHrpSvc = null;


            }           
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);

            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }
       

        /// <summary>
        /// 修改入库单是修改入库详细单的入库单号和入库单号日期
        /// </summary>
        /// <param name="p_strINDRUGSTOREID"></param>
        /// <param name="p_objSub"></param>
        /// <returns></returns>      
        public long m_lngUpdateStorageDetailInstoreId(string p_strINDRUGSTOREID, clsMS_OutStorageDetail_VO[] p_objSub, string p_strHjalririaID)
        {
            // The result is the batch save's code, or -1 when an exception is logged.
            long lngRes = -1;
            //实例化com                
            clsHRPTableService objhrpSvc = new clsHRPTableService();
            try
            {
                // Every row of the pharmacy receipt with the given medicine gets the new receipt
                // id and date, across all lots and stores, because the match has no lot or store
                // condition.
                string strSqlStorageDetail = @"update t_ds_storage_detail a
   set a.instoreid_vchr    = ?,
       a.instoragedate_dat = ?
 where a.dsinstoreid_vchr = ?
and a.hjalririaid_chr = ?
   and a.medicineid_chr = ?";

                // Columns follow the placeholder order: new receipt id, date, pharmacy receipt id,
                // hjalriria, medicine.
                DbType[] InTypes = new DbType[] {DbType.String, DbType.Date, DbType.String, DbType.String, DbType.String};
                // Five columns match the five placeholders. The column order must follow the
                // placeholder order.
                Object[][] objArrPara = new Object[5][];
                // A null array throws here and the method returns -1.
                int len = p_objSub.Length;
                for (int i = 0; i < objArrPara.Length; i++)
                {
                    objArrPara[i] = new Object[len];
                }

                for (int i = 0; i < p_objSub.Length; i++)
                {
                    objArrPara[0][i] = p_objSub[i].m_strINSTORAGEID_VCHR;
                    // The receipt date is declared as DbType.Date in InTypes.
                    objArrPara[1][i] = p_objSub[i].m_dtmINSTORAGEDATE_DAT;
                    // The same pharmacy receipt id is repeated in every entry. Only the medicine
                    // and the new id and date vary per entry.
                    objArrPara[2][i] = p_strINDRUGSTOREID;
                    objArrPara[3][i] = p_strHjalririaID;
                    objArrPara[4][i] = p_objSub[i].m_strMEDICINEID_CHR;

                }
                //药房药剂科药品明细更新
                lngRes = objhrpSvc.m_lngSaveArrayWithParameters(strSqlStorageDetail, objArrPara, InTypes);

                //更新成功
                objhrpSvc.Dispose();
                // On success the service is released here. If the save throws, finally releases
                // it.
                objhrpSvc = null;

                
            }
            catch (Exception objEx)
            {
                // Exceptions from allocation, binding or the save all end here as -1 after
                // logging.
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objEx);

            }
            finally
            {
                if (objhrpSvc != null)
                {
                    objhrpSvc.Dispose();
                    objhrpSvc = null;
                }
            }
            // This is the only return. The service has always been disposed by the time it runs.
            return lngRes;
        }

    }
}
