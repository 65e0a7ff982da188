/*
 * Serves pharmacy lot (batch) queries and a manual lot retail-price change for a COM+ service
 * class. Each public method creates its own clsHRPTableService, builds SQL with positional ?
 * markers, binds values in marker order, and disposes the service in finally; an exception is
 * logged and the method returns its current result value. The first two queries first format
 * column names and ORDER BY text into the SQL, chosen from system settings and the store type.
 * m_lngGetAllLotRetailPriceByMedid returns rows with the column names m_lngModiLotRetailPrice
 * reads. That method updates each row's lot price, writes a history row through
 * m_mthAddLotpriceSetHis on the same service object, and can then update the medicine and
 * charge-item prices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    {
        /// <summary>
        /// 根据领药药房从指定的药库药房取所有批次的零售价及规格（药剂科）
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_strMedicineid"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete(false)]
        public long m_lngGetLotRetailPriceFromDSByDsidMedid(string p_strDrugStoreID, string p_strMedicineid, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            // Stays 0 if an exception is thrown before the query returns, because the catch block
            // only logs.
            long longReturn = 0;
            // The out table is created before the try, so callers get an empty, non-null table
            // even when the lookup fails.
            p_dtbValue = new DataTable();
            clsHRPTableService clsHRPTableService = null;
            try
            {
                clsHRPTableService = new clsHRPTableService();
                // {0} to {3} are filled by string.Format further down with column names and ORDER
                // BY text; only the ? markers are bound parameters. {1} and {2} receive the same
                // column, so the > 0 filter tests the column returned as iprealgross_int.
                string strSql = @"select a.seriesid_int,
                               a.medicineid_chr,
                               a.instoragedate_dat,
                               a.validperiod_dat,
                               a.lotno_vchr,
                               a.packqty_dec,
                               a.{0} as oprealgross_int,
                               a.{1} as iprealgross_int,
                               a.ipretailprice_int,
                               a.opretailprice_int
                          from t_ds_storage_detail a
                          join t_bse_medstore ds on ds.deptid_chr=a.drugstoreid_chr and ds.hjalririaid_chr=a.hjalririaid_chr
                         where a.status = 1 and a.hjalririaid_chr = ?
                           and a.canprovide_int = 1
                           and a.{2} >0 
                           and ds.medstoreid_chr = ? 
                           and a.medicineid_chr = ? 
                           order by {3}"; 
                string strStoragedetailMode = clsHRPTableService.m_strGetSysSettingValue("0078", p_strHjalririaID); //药品库存明细核算方式 1：按照药品订单方式核售 0：按照药品按单位规格核售
                // These defaults are used unless setting 0078 is exactly "0". With "1", {0}
                // becomes opavailablegross_num and both {1} and {2} become ipavailablegross_num.
                string iprealgross_int = "opavailablegross_num";
                string ipavailablegross_num = "ipavailablegross_num";
                // Only the exact string "0" switches to the real-gross columns. Any other value
                // keeps the available-gross columns from the lines above.
                if ("0" == strStoragedetailMode)
                {
                    iprealgross_int = "oprealgross_int";
                    ipavailablegross_num = "iprealgross_int";
                }

                string strOrderby = "";//排序方法
                // The third argument is 1 here. The charge-item variant below passes 2 with a
                // department ID.
                int intType = m_intGetDrugStoreType(p_strDrugStoreID, p_strHjalririaID, 1);
                if (intType == 2)//选“制剂科”，优先先进先出
                {
                    string strSetting = clsHRPTableService.m_strGetSysSettingValue("1131", p_strHjalririaID);
                    // With setting "1", lots are sorted by store in-date before expiry date. Any
                    // other value puts expiry date first. Both lists end with seriesid, store and
                    // medicine, so lots with equal dates still come back in a fixed order.
                    if (strSetting == "1")
                    {
                        strOrderby = @"dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc";
                    }
                    else
                    {
                        strOrderby = @"validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc";
                    }
                }
                else
                {
                    string strSetting = clsHRPTableService.m_strGetSysSettingValue("0201", p_strHjalririaID);
                    // Unlisted values, including "1", use the default in-date order. "2" sorts by
                    // expiry date only, "3" by in-date then expiry, and "4" by expiry then
                    // in-date. Every branch ends with instoreid_vchr as the last sort key.
                    switch (strSetting)
                    {
                        case "2":
                            strOrderby = " a.validperiod_dat, a.instoreid_vchr";
                            break;
                        case "3":
                            strOrderby = " a.dsinstoragedate_dat, a.validperiod_dat, a.instoreid_vchr";
                            break;
                        case "4":
                            strOrderby = " a.validperiod_dat, a.dsinstoragedate_dat, a.instoreid_vchr";
                            break;
                        case "1":
                        default:
                            strOrderby = " a.dsinstoragedate_dat, a.instoreid_vchr";
                            break;
                    }
                }
                // With setting 0078 = "0" and setting 0201 = "2", the SQL selects
                // a.oprealgross_int and a.iprealgross_int, filters a.iprealgross_int > 0, and ends
                // with order by a.validperiod_dat, a.instoreid_vchr.
                strSql = string.Format(strSql, iprealgross_int, ipavailablegross_num, ipavailablegross_num, strOrderby);
                IDataParameter[] objParams = null;
                // Values follow the order of the ? marks: hjalriria, store, medicine. The store ID
                // is matched against medstoreid_chr of the store joined through the lot's
                // department.
                clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strDrugStoreID;
                objParams[2].Value = p_strMedicineid;
                
                // The rows are written into p_dtbValue through the ref argument. The method
                // returns whatever status value lngGetDataTableWithParameters gives back.
                longReturn = clsHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
            }
            finally
            {
                // Runs on both success and failure, so the service created in the try block is
                // disposed exactly once per call.
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return longReturn;
        }
        /// <summary>
        /// 根据领药药房从指定的药库药房取所有批次的零售价及规格（药剂科）
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_chargeitemid"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete(false)]
        public long m_lngGetLotRetailPriceFromDSByDrugdeptidItemid(string p_strDrugDeptID, string p_strChargeItemID, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            long longReturn = 0;
            p_dtbValue = new DataTable();
            clsHRPTableService clsHRPTableService = null;
            try
            {
                clsHRPTableService = new clsHRPTableService();
                // Same query shape as the method above, with two differences. The store is matched
                // directly on a.drugstoreid_chr instead of through t_bse_medstore. The medicine is
                // found by joining t_bse_chargeitem, whose itemsrcid_vchr holds the medicine ID,
                // and filtering on the charge item ID.
                string strSql = @"select a.seriesid_int,
                               a.medicineid_chr,
                               a.instoragedate_dat,
                               a.validperiod_dat,
                               a.lotno_vchr,
                               a.packqty_dec,
                               a.{0} as oprealgross_int,
                               a.{1} as iprealgross_int,
                               a.ipretailprice_int,
                               a.opretailprice_int
                          from t_ds_storage_detail a
                          join t_bse_chargeitem ci on a.medicineid_chr=ci.itemsrcid_vchr and ci.hjalririaid_chr=a.hjalririaid_chr
                         where a.status = 1 and a.hjalririaid_chr = ?
                           and a.canprovide_int = 1
                           and a.{2} >0 
                           and a.drugstoreid_chr = ? 
                           and ci.itemid_chr = ? 
                           order by {3}";
                string strStoragedetailMode = clsHRPTableService.m_strGetSysSettingValue("0078", p_strHjalririaID); //药品库存明细核算方式 1：按照药品订单方式核售 0：按照药品按单位规格核售
                string iprealgross_int = "opavailablegross_num";
                string ipavailablegross_num = "ipavailablegross_num";
                // Same column choice as the store-ID variant: only "0" selects the real-gross
                // columns.
                if ("0" == strStoragedetailMode)
                {
                    iprealgross_int = "oprealgross_int";
                    ipavailablegross_num = "iprealgross_int";
                }

                string strOrderby = "";//排序方法
                // The department ID is passed with mode argument 2, where the store-ID variant
                // passes 1.
                int intType = m_intGetDrugStoreType(p_strDrugDeptID, p_strHjalririaID, 2);
                if (intType == 2)//选“制剂科”，优先先进先出
                {
                    string strSetting = clsHRPTableService.m_strGetSysSettingValue("1131", p_strHjalririaID);
                    if (strSetting == "1")
                    {
                        strOrderby = @"dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc";
                    }
                    else
                    {
                        strOrderby = @"validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc";
                    }
                }
                else
                {
                    string strSetting = clsHRPTableService.m_strGetSysSettingValue("0201", p_strHjalririaID);
                    switch (strSetting)
                    {
                        case "2":
                            strOrderby = " a.validperiod_dat, a.instoreid_vchr";
                            break;
                        case "3":
                            strOrderby = " a.dsinstoragedate_dat, a.validperiod_dat, a.instoreid_vchr";
                            break;
                        case "4":
                            strOrderby = " a.validperiod_dat, a.dsinstoragedate_dat, a.instoreid_vchr";
                            break;
                        case "1":
                        default:
                            strOrderby = " a.dsinstoragedate_dat, a.instoreid_vchr";
                            break;
                    }
                }
                strSql = string.Format(strSql, iprealgross_int, ipavailablegross_num, ipavailablegross_num, strOrderby);
                IDataParameter[] objParams = null;
                // Binding follows marker order: hjalriria ID, then department ID against
                // a.drugstoreid_chr, then charge item ID against ci.itemid_chr.
                clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strDrugDeptID;
                objParams[2].Value = p_strChargeItemID;

                longReturn = clsHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return longReturn;
        }
        /// <summary>
        /// 根据药品ID取所有药房和药库的批次零售价(药剂科)
        /// </summary>
        /// <param name="p_strMedicineid"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete(false)]
        public long m_lngGetAllLotRetailPriceByMedid(string p_strMedicineid, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            long longReturn = 0;
            p_dtbValue = new DataTable();
            clsHRPTableService clsHRPTableService = null;
            try
            {
                clsHRPTableService = new clsHRPTableService();
                // The pharmacy half reads t_ds_storage_detail and labels rows '药房'; the storehouse
                // half reads t_ms_storage_detail and labels rows '药库'. Both halves alias their
                // columns to the same names (storeid, gross, price, unit and so on). The union
                // needs this, and m_lngModiLotRetailPrice reads the rows by these names. The
                // pharmacy half returns op* unit, quantity and prices but filters on
                // iprealgross_int > 0. Its canprovide shows '是' for canprovide_int = 1, while the
                // storehouse half shows '是' for canprovide = 0. The union also drops rows that are
                // identical across both halves.
                string strSql = @"select distinct
'药房' as dstype,
a.drugstoreid_chr storeid,
ds.medstorename_vchr storename,
 med.assistcode_chr,
 a.seriesid_int,
       a.medicineid_chr,
       a.medicinename_vchr,
       a.Instoreid_Vchr Instoreid,
       a.instoragedate_dat instoragedate,
       a.validperiod_dat,
       a.lotno_vchr,
       a.Medspec_Vchr,
       a.packqty_dec,
       --a.Ipunit_Chr unit,
       a.opunit_chr unit,
       --a.iprealgross_int gross,
       a.oprealgross_int gross,
       --a.ipretailprice_int price,
       a.opretailprice_int price,
       --a.Ipwholesaleprice_Int callprice,
       a.opwholesaleprice_int callprice,
       decode(a.canprovide_int,1,'是','否')  canprovide
  from t_ds_storage_detail a
  join t_bse_medstore ds on ds.deptid_chr = a.drugstoreid_chr and ds.hjalririaid_chr = a.hjalririaid_chr
    join t_bse_medicine med on med.medicineid_chr=a.medicineid_chr and med.hjalririaid_chr=a.hjalririaid_chr
 where a.status = 1
   and a.hjalririaid_chr = ?
   and a.iprealgross_int > 0
   and a.medicineid_chr = ?
union
select distinct
'药库' as dstype,
a.storageid_chr storeid,
ms.medicineroomname storename,
 med.assistcode_chr,
 a.seriesid_int,
       a.medicineid_chr,
       a.medicinename_vchr,
       a.Instorageid_Vchr Instoreid,
       a.instoragedate_dat instoragedate,
       a.validperiod_dat,
       a.lotno_vchr,
       a.Medspec_Vchr,
       med.packqty_dec,
       a.opunit_vchr unit,
       a.realgross_int gross,
       a.retailprice_int price,
       a.CALLPRICE_INT callprice,
       decode(a.canprovide,0,'是','否')  canprovide
  from t_ms_storage_detail a
  join t_ms_medicinestoreroomset ms on ms.medicineroomid = a.storageid_chr and ms.hjalririaid_chr = a.hjalririaid_chr
  join t_bse_medicine med on med.medicineid_chr=a.medicineid_chr and med.hjalririaid_chr=a.hjalririaid_chr
 where a.status = 1
   and a.hjalririaid_chr = ?
   and a.realgross_int > 0
   and a.medicineid_chr = ?
order by dstype,storename,validperiod_dat desc,seriesid_int
";
                IDataParameter[] objParams = null;
                // There are four values because each half of the union has its own hjalriria and
                // medicine marks.
                clsHRPTableService.CreateDatabaseParameter(4, ref objParams);
                // Indexes 0 and 1 bind the pharmacy half, and 2 and 3 bind the storehouse half, in
                // the order their markers appear.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strMedicineid;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strMedicineid;

                longReturn = clsHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return longReturn;
        }
        /// <summary>
        /// 通过配药项目及发药药房配药信息（药剂科）
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        [AutoComplete(false)]
        public long m_lngGetLotPriceTakeInfo(string strKeyword, string strChargeItemName, DateTime dt1, DateTime dt2, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            long longReturn = 0;
            p_dtbValue = new DataTable();
            clsHRPTableService clsHRPTableService = null;
            try
            {
                clsHRPTableService = new clsHRPTableService();
                // Every join is a left join, so a take record stays in the result even without a
                // matching patient, order or department; unmatched columns come back null. A
                // patient with several cards in status 1 or 3 produces one row per card. BETWEEN
                // includes both dt1 and dt2.
                string strSql = @"
select pat.lastname_vchr,pat.idcard_chr,patc.patientcardid_chr,reg.inpatientid_chr,decode(t.SOURCE,1,'住院','门诊') oporip,dept.deptname_vchr,
reg.inpatientid_chr || '('||to_char(reg.inpatient_dat,'yyyy/mm/dd')||')' as inpatientinfo, 
to_char(t.doctperqty) || t.dosageunit_chr onceqty,to_char(t.docttotalqty) || t.unit_chr totalqty,
 t.* from  jalmedor.t_opr_lotpricetakeinfo t
left join t_bse_patient pat on pat.patientid_chr=t.patientid_chr and pat.hjalririaid_chr=t.hjalririaid_chr
left join t_bse_patientcard patc on patc.status_int in (1,3) and patc.patientid_chr=pat.patientid_chr and patc.hjalririaid_chr=pat.hjalririaid_chr
left join t_opr_bih_orderexecute ordexec on ordexec.orderexecid_chr=t.outpatrecipeid_chr and ordexec.hjalririaid_chr=t.hjalririaid_chr
left join t_opr_bih_order ord on ord.orderid_chr=ordexec.orderid_chr and ord.hjalririaid_chr=ordexec.hjalririaid_chr
left join t_opr_bih_register reg on reg.registerid_chr=ord.registerid_chr and reg.hjalririaid_chr=ord.hjalririaid_chr
left join t_bse_deptdesc dept on dept.deptid_chr=t.drugdeptid and dept.hjalririaid_chr=t.hjalririaid_chr
where t.hjalririaid_chr=? and t.CREATETIME between ? and ?


";
                // Values are collected in a list because the number of markers depends on which
                // optional filters are added. Each value must be appended in the same order its ?
                // is appended to the SQL.
                System.Collections.Generic.List<object> objParams = new System.Collections.Generic.List<object>();
                objParams.Add(p_strHjalririaID);
                objParams.Add(dt1);
                objParams.Add(dt2);
                // The keyword must equal one of six columns exactly. pat.idcard_chr is listed
                // twice, so six copies of the keyword are added to match the six markers.
                if (!string.IsNullOrEmpty(strKeyword))
                {
                    strSql += " and (t.outpatrecipeid_chr=? or pat.idcard_chr=? or pat.lastname_vchr=? or pat.idcard_chr=? or reg.inpatientid_chr=? or ord.orderid_chr=?)";
                    for (int i = 0; i < 6; i++ )
                    {
                        objParams.Add(strKeyword);
                    }
                }
                // Matches anywhere in the charge item name. For example, "amox" is bound as
                // "%amox%".
                if (!string.IsNullOrEmpty(strChargeItemName))
                {
                    strSql += " and t.chargeitemname like ?";
                    objParams.Add("%"+strChargeItemName+"%");
                }
                IDataParameter[] objParamArr = null;
                // The array size equals the collected value count: 3 with no filters, 9 with the
                // keyword, 4 with the name, or 10 with both.
                clsHRPTableService.CreateDatabaseParameter(objParams.Count, ref objParamArr);
                for (int i = 0; i < objParams.Count; i++)
                {
                    // Only indexes 1 and 2 are typed as dates. This holds because the date range
                    // is always added right after the hjalriria ID; a value inserted before them
                    // would shift the typing onto the wrong parameters.
                    if (i == 1 || i == 2)  objParamArr[i].DbType = DbType.DateTime;
                    // Any index other than 1 or 2 keeps the parameter type that
                    // CreateDatabaseParameter set, and receives a string value.
                    objParamArr[i].Value = objParams[i];
                }
                longReturn = clsHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objParamArr);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            return longReturn;
        }
        /// <summary>
        /// 批次调价api
        /// </summary>
        [AutoComplete]
        public long m_lngModiLotRetailPrice(decimal newPrice, DataTable dtData, string empID, string empNo, string empName, string reason, bool apply2MedDic, string p_strHjalririaID)
        {
            // Holds the status of the most recently executed statement.
            long longReturn = 0;
            long longRow = -1;
            clsHRPTableService clsHRPTableService = null;
            IDataParameter[] objParams = null;

            try
            {
                clsHRPTableService = new clsHRPTableService();

                // Maps each medicine ID to the pack quantity of its first row. Later rows for the
                // same medicine do not change this value, so the dictionary update further down
                // uses that first pack quantity.
                System.Collections.Generic.Dictionary<string, decimal> dicMedInfo = new System.Collections.Generic.Dictionary<string, decimal>();

                // Every row needs the columns produced by m_lngGetAllLotRetailPriceByMedid,
                // including dstype, storeid, unit, gross, price and storename. A missing column or
                // a DBNull passed to Convert throws, and the catch block then aborts the
                // transaction.
                foreach (DataRow dr in dtData.Rows)
                {
                    string medID = dr["medicineid_chr"].ToString();
                    decimal packqty = Convert.ToDecimal(dr["packqty_dec"]);

                    if (!dicMedInfo.ContainsKey(medID))
                        dicMedInfo.Add(medID, packqty);

                    // 更新批次药品价格
                    if (dr["dstype"].ToString() == "药房")
                    {
                        // Pharmacy lots get both prices: opretailprice_int takes newPrice, and
                        // ipretailprice_int takes newPrice divided by pack quantity. The lot is
                        // found by seriesid within the hjalriria.
                        string strSql = @"update t_ds_storage_detail set ipretailprice_int = ?, opretailprice_int = ?
where status = 1 and seriesid_int = ? and hjalririaid_chr = ?";
                        objParams = null;
                        clsHRPTableService.CreateDatabaseParameter(4, ref objParams);
                        // Sent as a string rounded to four decimals. For example, newPrice 12 with
                        // packqty 10 gives "1.2000", and newPrice 10 with packqty 3 gives
                        // "3.3333". A packqty of 0 throws DivideByZeroException, which rolls the
                        // whole call back.
                        objParams[0].Value = (newPrice / packqty).ToString("0.0000");
                        objParams[1].Value = newPrice;
                        objParams[2].Value = dr["seriesid_int"].ToString();
                        objParams[3].Value = p_strHjalririaID;

                        longReturn = clsHRPTableService.lngExecuteParameterSQL(strSql, ref longRow, objParams);
                    }
                    else if (dr["dstype"].ToString() == "药库")
                    {
                        // Storehouse lots have a single retail price, which is set to newPrice
                        // without dividing by pack quantity.
                        string strSql = @"update t_ms_storage_detail set retailprice_int = ?
where status = 1 and seriesid_int = ? and hjalririaid_chr = ?";
                        objParams = null;
                        clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = newPrice;
                        objParams[1].Value = dr["seriesid_int"].ToString();
                        objParams[2].Value = p_strHjalririaID;

                        longReturn = clsHRPTableService.lngExecuteParameterSQL(strSql, ref longRow, objParams);
                    }

                    // 增加调价日志
                    long longTmpTest = m_mthAddLotpriceSetHis(clsHRPTableService, medID, p_strHjalririaID, dr["medicinename_vchr"].ToString(), dr["Medspec_Vchr"].ToString(), packqty, dr["unit"].ToString(),
                        Convert.ToDecimal(dr["gross"]), Convert.ToDateTime(dr["validperiod_dat"]), dr["dstype"].ToString(), dr["storeid"].ToString(), dr["seriesid_int"].ToString(), dr["lotno_vchr"].ToString(),
                        "手工调价", Convert.ToDecimal(dr["price"]), newPrice, empID, empName, dr["storename"].ToString(), reason);

                }

                // 是否更新药品价格
                if (apply2MedDic)
                {
                    // Runs once per distinct medicine after all lot rows are done. Both the
                    // medicine dictionary and its charge item receive newPrice. The dictionary's
                    // ipunitprice_mny uses the same four-decimal division as the pharmacy lots.
                    foreach (var key in dicMedInfo)
                    {
                        string medID = key.Key;
                        decimal packqty = key.Value;
                        string strSql = @"update t_bse_medicine set ipunitprice_mny = ?, unitprice_mny = ?
where deleted_int = 0 and medicineid_chr = ? and hjalririaid_chr = ?";
                        objParams = null;
                        clsHRPTableService.CreateDatabaseParameter(4, ref objParams);
                        objParams[0].Value = (newPrice / packqty).ToString("0.0000");
                        objParams[1].Value = newPrice;
                        objParams[2].Value = medID;
                        objParams[3].Value = p_strHjalririaID;

                        longReturn = clsHRPTableService.lngExecuteParameterSQL(strSql, ref longRow, objParams);

                        // Charge items are linked to the medicine through itemsrcid_vchr, and only
                        // rows with deleted_int = 0 are changed.
                        strSql = @"update t_bse_chargeitem set itemprice_mny = ?
where deleted_int = 0 and itemsrcid_vchr = ? and hjalririaid_chr = ?";

                        objParams = null;
                        clsHRPTableService.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = newPrice;
                        objParams[1].Value = medID;
                        objParams[2].Value = p_strHjalririaID;

                        longReturn = clsHRPTableService.lngExecuteParameterSQL(strSql, ref longReturn, objParams);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(ex);
                // The method carries [AutoComplete], so a normal return votes to commit and
                // SetAbort votes to roll back every update and history insert made in this call.
                // The result is reset to 0 so the caller sees the failure.
                ContextUtil.SetAbort();
                longReturn = 0;
            }
            finally
            {
                if (clsHRPTableService != null)
                {
                    clsHRPTableService.Dispose();
                    clsHRPTableService = null;
                }
            }
            // On success longReturn holds only the result of the last statement executed; earlier
            // results are overwritten. With no rows and apply2MedDic false, or after an error, it is 0.
            return longReturn;
        }
        /// <summary>
        /// 批次调价操作记录
        /// </summary>
        [AutoComplete(false)]
        public long m_mthAddLotpriceSetHis(clsHRPTableService objHRPSvc, string medID, string hosID, string medName, string medSpec, decimal packQty, string ipuint,
            decimal gross, DateTime validDat, string DSTYPE, string msdsID, string seriesid, string lotNo,
            string optype, decimal oldprice, decimal newprice, string empID, string empName,string MSDSName, string reason)
        {
            // Each of the 19 ? markers is bound by position, so the parms indexes below must
            // follow the column list exactly. The old price goes to IPRETAILPRICE_INT and the new
            // price to NEWIPRETAILPRICE_INT. The row's gross and unit fill IPREALGROSS_INT and
            // IPUNIT_CHR.
            string strSql = @"insert into T_OPR_LOTPRICESETHIS(
MEDICINEID_CHR, HJALRIRIAID_CHR, MEDICINENAME_VCHR, MEDSPEC_VCHR, PACKQTY_DEC, 
IPUNIT_CHR, IPREALGROSS_INT, VALIDPERIOD_DAT, DSTYPE, MSDSID, 
SERIESID_INT, LOTNO_VCHR, OPTYPE, IPRETAILPRICE_INT, NEWIPRETAILPRICE_INT,
EMPID_CHR, EMPNAME_VCHR,MSDSName,REASON) values (
?, ?, ?, ?, ?, 
?, ?, ?, ?, ?, 
?, ?, ?, ?, ?, 
?, ?, ?, ?
)";
            long lngRes = 0;
            long lngRowCount = -1;
            IDataParameter[] parms = null;
            // Uses the caller's service object, so the insert runs in the same connection and
            // transaction context as the price updates.
            objHRPSvc.CreateDatabaseParameter(19, ref parms);
            parms[0].Value = medID;
            parms[1].Value = hosID;
            parms[2].Value = medName;
            parms[3].Value = medSpec;
            parms[4].Value = packQty;
            parms[5].Value = ipuint;
            parms[6].Value = gross;
            parms[7].Value = validDat;
            parms[8].Value = DSTYPE;
            parms[9].Value = msdsID;
            parms[10].Value = seriesid;
            parms[11].Value = lotNo;
            parms[12].Value = optype;
            parms[13].Value = oldprice;
            parms[14].Value = newprice;
            parms[15].Value = empID;
            parms[16].Value = empName;
            parms[17].Value = MSDSName;
            parms[18].Value = reason;
            // There is no try/catch here, so a failure propagates to the caller. In
            // m_lngModiLotRetailPrice that leads to SetAbort.
            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowCount, parms);
            return lngRes;
        }
    }
}
