/*
 * Saves supplementary material rows for inpatient orders, reads them back, and works out how much
 * stock each store batch can supply. m_lngCheckMediniceGross is the stock entry point. It gathers
 * batch rows per store through m_lngGetMedGross, ten medicine IDs per query. It then nets negative
 * batches against positive ones, either by expiry or by in-storage order. Finally it fetches
 * prices and units through m_lngGetNewMedInfo, fifty IDs per query. Its batch map, keyed
 * "store*medicine", has the same shape as the stock input of m_lngGeMaterialByDir, which rewrites
 * an order's material rows, subtracts charged amounts from those batches and sends the differences
 * to the storage service. Each service method first checks the caller's privilege and returns -1
 * if that fails, and every query filters each table by the same hjalriria ID.
 */
using System;
using System.EnterpriseServices;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Security.Principal;
using System.Data;

//公共类组
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

//相关表对象组
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;

using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
namespace jalmeDor.Ipd.Charge.Svc
{
  
    /// <summary>
    /// Runs as a pooled COM+ component that requires a transaction, so ContextUtil.SetAbort in any
    /// method marks the current transaction for rollback instead of commit.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsMaterial: clsMiddleTierBase
    {
        public clsMaterial()
        {
        }
        /// <summary>
        /// 根据实际的药品消耗进行补充耗材
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtnStorageVO">库存消耗列表</param>
        /// <param name="OrderDicArr"></param>
        /// <param name="PatientChargeArr"></param>
        /// <param name="Type">0 表示新增显示医嘱，1表示更新显示医嘱</param>
        /// <param name="OrderID">传进来是空字符串，传出去是新建的医嘱ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGeMaterialByDir(IPrincipal p_objPrincipal, Dictionary<string, List<clsDsStorageVO>> p_dtnStorageVO, ArrayList OrderDicArr, ArrayList PatientChargeArr, int Type, ref string OrderID,string p_strHjalririaID,string p_strEmpName="")
        {
            // lngRes is the status handed back: -1 for a failed privilege check, an insert
            // mismatch or an exception; -1000 when the storage service fails or throws; otherwise
            // the storage service's last result.
            long lngRes = 0;
            long lngAffectedNum = 0;
            string strSQL = "";

            //权限验证(验证调用本方法的权限)
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGenPatientChargeByDir");
            if (lngRes < 0)
                return -1;
            try
            {
                // One table service handles both deletes and the batch insert; it is disposed only
                // when the try block runs to its end, not on the early returns or on an exception.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objCurParam = null;
                strSQL = "delete from t_opr_bih_material where orderid_chr = ? and hjalririaid_chr = ?";
                // A non-empty OrderID means the order already exists: its material rows and
                // patient-charge rows for this hjalriria ID are deleted first, so the insert below
                // replaces them rather than adding to them. The delete results are overwritten and
                // not checked.
                if (OrderID != "") 
                {
                    objHRPTableService.CreateDatabaseParameter(2, out objCurParam);
                    objCurParam[0].Value = OrderID;
                    objCurParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, out lngAffectedNum, objCurParam);
                    strSQL = "delete from t_opr_bih_patientcharge where orderid_chr = ? and hjalririaid_chr = ?";
                    objHRPTableService.CreateDatabaseParameter(2, out objCurParam);
                    objCurParam[0].Value = OrderID;
                    objCurParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, out lngAffectedNum, objCurParam);
                }
                else
                {
                    // A new order ID is built from the clock down to ten-thousandths of a second,
                    // giving an 18-digit string, and goes back to the caller through the ref
                    // parameter.
                    OrderID = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
                }

                //初始化字段数组
                DbType[] arrDbType = null;
                object[][] objValueArr = null;
                int intRowCount = 0;

                //医嘱数据集合不为空
                if (null != OrderDicArr)
                {
                    // One column type per ? placeholder, in placeholder order; entry k must match
                    // the k-th value written in the loop below, 21 in all.
                    arrDbType = new DbType[]
				    {
                        DbType.String,DbType.Int16,DbType.Int32,DbType.String,DbType.String,
                        DbType.String,DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.String,
                        DbType.Decimal,DbType.Decimal,DbType.String,DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.String
                        ,DbType.String,DbType.String,DbType.String
                    };
                    // Values are held column-major, objValueArr[column][row]: one inner array per
                    // placeholder, each with a slot per order entry. This is the layout handed to
                    // m_lngSaveArrayWithParametersWithAffected.
                    objValueArr = new object[arrDbType.Length][];
                    for (int li = 0; li < objValueArr.Length; li++)
                    {
                        objValueArr[li] = new object[OrderDicArr.Count];
                    }

                    //遍历医嘱数组对象
                    for (int li = 0; li < OrderDicArr.Count; li++)
                    {
                        // intRowCount is the column index, reset for each entry; it walks the 21
                        // columns in placeholder order, so adding or moving a column means
                        // changing the SQL, arrDbType and this sequence together.
                        intRowCount = 0;
                        // An element that is not a clsBihOrderDic_VO becomes null here, and the
                        // property reads below then throw, which lands in the outer catch and
                        // aborts.
                        clsBihOrderDic_VO objOrderDic_VO = OrderDicArr[li] as clsBihOrderDic_VO;

                        // The same statement text is assigned on every pass. orderid_int comes
                        // from the seq_recipeorderid sequence and createdate_dat from sysdate, so
                        // neither uses a parameter.
                        strSQL = @"insert into   t_opr_bih_material
                                              (orderid_int, orderid_chr, type_int, orderque_int, orderdicid_chr,
                                               orderdicname_vchr, spec_vchr, qty_dec, pricemny_dec, totalmny_dec,
                                               attachorderid_vchr, attachorderbasenum_dec, sbbasemny_dec, registerid_chr,
                                               createdate_dat,createarea_chr,dosage_dec,execfreqid_chr,dosetypeid_chr,dosageunit_chr,unit_vchr,hjalririaid_chr,creatdocid_chr)
                                            values
                                              (seq_recipeorderid.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
                                               sysdate, ?, ?, ?, ?, ?, ?, ?, ?)";

                        // Every row written for this call carries the same OrderID, whether it was
                        // passed in or generated above.
                        objValueArr[intRowCount++][li] = OrderID;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.Type;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.OrderQue;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.OrderDicID;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.OrderDicName;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.Spec;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.Qty;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.PriceMny;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.TotalMny;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.AttachOrderID;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.AttachOrderBaseNum;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.SbBaseMny;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strRegisterID;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strCreateArea;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.dosage_dec;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strExecfreqid;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strDosetypeid;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strDosageunit_chr;
                        objValueArr[intRowCount++][li] = objOrderDic_VO.m_strUnit_vchr;
                        // The last two columns are hjalririaid_chr and creatdocid_chr. The
                        // employee-name argument fills creatdocid_chr, which
                        // m_lngGetMaterialOfSupplement later joins to t_bse_employee.empid_chr.
                        objValueArr[intRowCount++][li] = p_strHjalririaID;
                        objValueArr[intRowCount++][li] = p_strEmpName;
                    }

                    // An empty list must skip the save, because strSQL still holds a delete
                    // statement when the loop has not run.
                    if (OrderDicArr.Count != 0)
                    {
                        long lngAffectNum = 0;
                        lngRes = objHRPTableService.m_lngSaveArrayWithParametersWithAffected(strSQL, objValueArr, out lngAffectNum, arrDbType);

                        // The batch must affect exactly one row per entry. For example, 3 entries
                        // with 2 rows affected logs both counts, aborts the transaction and
                        // returns -1 before any stock is touched.
                        if (lngAffectNum != OrderDicArr.Count)
                        {
                            clsLogText objLogTxt = new clsLogText();
                            objLogTxt.LogError("耗材补充，插入t_opr_bih_material表的响应行数错误，应响应：" + OrderDicArr.Count + "行，实际响应：" + lngAffectNum + "行");
                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                }

                //在耗材模组中更新库房库存和发放数量和出库流水

                //组织库房库存更新变量
                clsDS_UpdateStorageInf_VO[] objsUpdateStorageVO = new clsDS_UpdateStorageInf_VO[1];
                List<string> lsDstorageIDs = null;
                Dictionary<string, double> dicChangedStorage = new Dictionary<string, double>();
                // Ordered list of the keys whose batches changed; its order decides the order of
                // the update records built below.
                lsDstorageIDs = new List<string>(p_dtnStorageVO.Count);
                //创建记录需要更新物品的id和数量的字典
                Dictionary<string, clsDsStorageVO> dicChangedStorageInfo = new Dictionary<string, clsDsStorageVO>();
                //计算需要更新的库存
                foreach (string stritem in p_dtnStorageVO.Keys)
                {
                    List<clsDsStorageVO> lsTemp = new List<clsDsStorageVO>();
                    lsTemp = p_dtnStorageVO[stritem];
                    foreach (clsDsStorageVO objtemp in lsTemp)
                    {
                        for (int i = 0; i < PatientChargeArr.Count; i++)
                        {
                            clsBihPatientCharge_VO objtemp1 = PatientChargeArr[i] as clsBihPatientCharge_VO;
                            if (objtemp1.m_strITEMSRCID_VCHR.Contains(objtemp.m_strMedicineID))
                            {
                                decimal decQty = objtemp1.Amount;
                                // For example, a batch with 100 available and two matching charges
                                // of 20 and 10 ends at 70.
                                objtemp.m_dblIpavailableGross = objtemp.m_dblIpavailableGross - (double)decQty;
                            }
                        }
                        // A batch counts as changed once its available amount differs from
                        // m_dblOriginalStock, the baseline that m_lngCheckMediniceGross sets equal
                        // to the available amount when it builds the VO.
                        if (objtemp.m_dblIpavailableGross != objtemp.m_dblOriginalStock)
                        {
                            if (!lsDstorageIDs.Contains(stritem)) lsDstorageIDs.Add(stritem);
                            if (!dicChangedStorageInfo.ContainsKey(stritem)) dicChangedStorageInfo.Add(stritem, objtemp);
                            if (dicChangedStorage.ContainsKey(stritem))
                                dicChangedStorage[stritem] += (objtemp.m_dblOriginalStock - objtemp.m_dblIpavailableGross);
                            else
                                dicChangedStorage.Add(stritem, (objtemp.m_dblOriginalStock - objtemp.m_dblIpavailableGross));
                        }
                    }
                }
                lsDstorageIDs.TrimExcess();
                int indexs = lsDstorageIDs.Count;
                // The update array starts with one slot and is reallocated only when two or more
                // keys changed, so a single changed key uses the original slot.
                if (indexs > 1)
                {
                    objsUpdateStorageVO = new clsDS_UpdateStorageInf_VO[indexs];
                }
                int x = 0;
                double dclTemp = 0;
                //组织需要更新的变量
                foreach (string str in lsDstorageIDs)
                {
                    // Each record takes the series ID, amounts and store from the first changed VO
                    // of its key.
                    objsUpdateStorageVO[x] = new clsDS_UpdateStorageInf_VO();
                    objsUpdateStorageVO[x].m_lngSERIESID_INT = dicChangedStorageInfo[str].m_intSeriesID;
                    // IP amount is baseline minus remaining, and OP amount is that divided by the
                    // pack quantity. For example, baseline 100, remaining 70 and pack 10 give 30
                    // and 3.
                    dclTemp = dicChangedStorageInfo[str].m_dblOriginalStock - dicChangedStorageInfo[str].m_dblIpavailableGross;
                    objsUpdateStorageVO[x].m_dblIPREALGROSS_INT = dclTemp;
                    dclTemp = (dicChangedStorageInfo[str].m_dblOriginalStock - dicChangedStorageInfo[str].m_dblIpavailableGross) / dicChangedStorageInfo[str].m_dblPackqty;
                    objsUpdateStorageVO[x].m_dblOPREALGROSS_INT = dclTemp;
                    // Every record is linked to the register ID of the first order entry, so
                    // OrderDicArr must hold at least one clsBihOrderDic_VO whenever any batch
                    // changed.
                    objsUpdateStorageVO[x].m_strRelateRecipeId = ((clsBihOrderDic_VO)OrderDicArr[0]).m_strRegisterID;
                    objsUpdateStorageVO[x].m_strOperatorid = p_strEmpName;
                    objsUpdateStorageVO[x].m_strRelatedeptid = dicChangedStorageInfo[str].m_strPharmacyID;
                    // The source flag is a fixed label with the IP amount appended.
                    objsUpdateStorageVO[x].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-住院医嘱执行发送,最小库存量" + objsUpdateStorageVO[x].m_dblIPREALGROSS_INT;   
                    x++;
                }

                // Reset so the value returned from here on reflects only the storage calls.
                lngRes = -1;
                try
                {
                    clsSVC_UpdateStorage objUpdateStorage=new clsSVC_UpdateStorage();
                    string m_lngDsInstorageid = "";
                    // Stock is deducted for all records first; material account entries are added
                    // only when that deduction returns a positive result.
                    lngRes = objUpdateStorage.m_lngDeductAllStorageByZY(objsUpdateStorageVO, out m_lngDsInstorageid, p_strHjalririaID);
                    //药品医嘱药品库存正常更新后，进行耗材的库存更新
                    if(lngRes > 0)
                    {
                        lngRes = objUpdateStorage.m_lngAddDSMaterilAccountInfo(null, objsUpdateStorageVO, 1, p_strHjalririaID, 2);
                    }
                    // A result below 1 from either call aborts the transaction and returns -1000,
                    // after the material rows above have already been written in this transaction.
                    if (lngRes < 1)
                    {
                        ContextUtil.SetAbort();
                        return -1000;
                    }
                }
                catch 
                {
                    // Any exception from the storage service is caught here without being logged
                    // and is reported as -1000.
                    ContextUtil.SetAbort();
                    return -1000;
                }
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                // Failures in the deletes, the insert or the VO handling end here: the transaction
                // is aborted, the exception is logged and -1 is returned.
                ContextUtil.SetAbort();
                lngRes = -1;
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            // On full success this is the result of m_lngAddDSMaterilAccountInfo.
            return lngRes;
        }

        /// <summary>
        /// 根据挂号流水号得到医嘱耗材（置补）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMaterialOfSupplement(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbReulst,string p_strHjalririaID)
        {
            long lngRes = 0;
            // The output stays null when the privilege check fails and becomes an empty table
            // before the query runs.
            p_dtbReulst = null;
            //权限验证(验证调用本方法的权限)
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetMaterialOfSupplement");
            if (lngRes < 0)
                return -1;

            // The (+) outer joins keep a material row when its department, charge-item mapping,
            // charge item or employee is missing; those columns then come back null. A material
            // row repeats once for each charge item mapped to its order dictionary entry.
            // Pstatus_Int is fixed at 1, precent and acctmoney at 0, and totalmoney_dec is qty
            // times price, so 3 at 2.50 gives 7.50.
            string strSql = @"Select t.Orderid_Chr,
       1   Pstatus_Int,
       t.Createarea_Chr,
       d.Deptname_Vchr  As Execarea,
       e.itemcode_vchr,
       e.itemname_vchr chargeitemname_chr,
        e.itemid_chr chargeitemid_chr,
       e.itemspec_vchr,
       t.unit_vchr,
       t.qty_dec amount_dec,
       t.pricemny_dec unitprice_dec,
       (t.qty_dec*t.pricemny_dec) as totalmoney_dec,
       0 precent_dec,
       0 acctmoney_dec,
       t.createarea_chr,
       t.createarea_chr clacarea_chr,e.itemsrcid_vchr medicineid_chr,
       t.attachorderid_vchr, emp.lastname_vchr as creatorname
  From t_Opr_Bih_Material t,
       t_Bse_Deptdesc   d,
       t_Bse_Chargeitem e,
       t_Aid_Bih_Orderdic_Charge r,
       t_bse_employee   emp
 Where
 t.Createarea_Chr = d.Deptid_Chr(+)
 And t.Orderdicid_Chr = r.Orderdicid_Chr(+)
 And r.Itemid_Chr = e.Itemid_Chr(+)
 And t.creatdocid_chr = emp.empid_chr(+)
 And t.Registerid_Chr = ?
 And t.Hjalririaid_Chr = ?
 And d.Hjalririaid_Chr(+) = ?
 And e.hjalririaid_chr(+)=?
 And r.Hjalririaid_Chr(+) =? 
 And emp.hjalririaid_chr (+ )= ?";
            p_dtbReulst = new DataTable();

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objCurParam = null;

                // There are six parameters in placeholder order: the register ID, then the
                // hjalriria ID for the material, department, charge item, mapping and employee
                // tables.
                objHRPTableService.CreateDatabaseParameter(6, out objCurParam);
                objCurParam[0].Value = p_strRegID;
                objCurParam[1].Value = p_strHjalririaID;
                objCurParam[2].Value = p_strHjalririaID;
                objCurParam[3].Value = p_strHjalririaID;
                objCurParam[4].Value = p_strHjalririaID;
                objCurParam[5].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                // The query result is passed through unchanged. On an exception the
                // privilege-check result is returned instead, so a non-negative value alone does
                // not show that the query ran.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt, objCurParam);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                clsDataSetHelper objDataSetHelper = new clsDataSetHelper();
                p_dtbReulst = dt;

            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 根据医嘱ID得到医嘱耗材列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OrderID">医嘱ID</param>
        /// <param name="p_blInhjalriria">标识是否在执行时使用 true已执行 ， false未执行</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetmaterial(IPrincipal p_objPrincipal, string OrderID, out DataTable dt, bool p_blInhjalriria, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dt is created before the privilege check, so callers always get a non-null table
            // back.
            dt = new DataTable();
            // The privilege is checked under the clsHISZYNoTransation_Svc entry for order
            // dictionary reads.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOrderDic");
            if (lngRes < 0)
                return -1;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objCurParam = null;
                string strSQL = "";
                // True selects the fuller form, which adds dosage fields plus usage and frequency
                // names through outer joins. False returns only the base material columns. Both
                // forms sort by orderque_int to keep entry order.
                if (p_blInhjalriria)
                {
                    strSQL = @" select a.orderid_int, a.orderid_chr, a.type_int, a.orderque_int,
                                       a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr, a.qty_dec,
                                       a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                                       a.attachorderbasenum_dec, a.sbbasemny_dec,a.createarea_chr,a.dosage_dec,a.dosageunit_chr,
                                       a.dosetypeid_chr,b.usagename_vchr,a.execfreqid_chr,c.freqname_chr,a.unit_vchr
                                  from t_opr_bih_material a,t_bse_usagetype b,t_aid_recipefreq c
                                 where a.dosetypeid_chr=b.usageid_chr(+)
                                 and a.execfreqid_chr = c.freqid_chr(+)
                                 and a.orderid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?                                         
                              order by a.orderque_int ";
                    // Parameters in placeholder order: the order ID, then the hjalriria ID for the
                    // material, usage-type and frequency tables.
                    objHRPTableService.CreateDatabaseParameter(4, out objCurParam);
                    objCurParam[0].Value = OrderID;
                    objCurParam[1].Value = p_strHjalririaID;
                    objCurParam[2].Value = p_strHjalririaID;
                    objCurParam[3].Value = p_strHjalririaID;
                }
                else
                {
                    strSQL = @" select a.orderid_int, a.orderid_chr, a.type_int, a.orderque_int,
                                       a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr, a.qty_dec,
                                       a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                                       a.attachorderbasenum_dec, a.sbbasemny_dec,a.createarea_chr
                                  from t_opr_bih_material a
                                 where a.orderid_chr = ?  and a.hjalririaid_chr =?                                     
                              order by a.orderque_int ";
                    objHRPTableService.CreateDatabaseParameter(2, out objCurParam);
                    objCurParam[0].Value = OrderID;
                    objCurParam[1].Value = p_strHjalririaID;
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out dt, objCurParam);
                // The service is disposed only when the query step does not throw.
                objHRPTableService.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
            }
            // Returns the query's status, or the privilege-check status if an exception was
            // logged.
            return lngRes;
        }

        //1、根据传过来的库房和药品集合计算出各个药品的可用库存总量提供跨医嘱产品类型和理论库存量判断
        /// <summary>
        /// 检查药品医嘱库存情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_gdicDeptDefMedID">库房<->药品id</param>
        /// <param name="p_int1131">空:自动供药判断</param>
        /// <param name="p_gdicStroage">库存计算列表</param>
        /// <param name="p_gdicNewMed">新病人药品定价</param>
        /// <param name="p_dtMedCodeInfo">药品医保扩展属性</param>
        /// <returns></returns>
        public long m_lngCheckMediniceGross(IPrincipal p_objPrincipal,
                                            Dictionary<string, List<string>> p_gdicDeptDefMedID,
                                            int p_int1131,
                                            out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage,
                                            out Dictionary<string, clsMedChange_VO> p_gdicNewMed,
                                            out DataTable p_dtMedCodeInfo,string p_strHjalririaID)
        {
            //权限验证(验证调用本方法的权限)

            long lngRes = -1;

            // Outputs are set before the privilege check: an empty storage map, a null price map
            // and an empty code table. The price map stays null unless at least one batch is kept.
            p_gdicStroage = new Dictionary<string, List<clsDsStorageVO>>();
            p_gdicNewMed = null;
            p_dtMedCodeInfo = new DataTable();
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Nurse.Svc.clsBIHOrderExecuteService", "m_lngCheckMediniceGross");
            if (lngRes < 0)
            {
                return -1;
            }

            DataTable dtMedSameCode = null;
            //首先查找库房下医嘱剩余库存
            lngRes = m_lngGetMedGross(p_objPrincipal,
                                   p_gdicDeptDefMedID,
                                   out dtMedSameCode,p_strHjalririaID);
            // With no stock rows the method returns m_lngGetMedGross's status and leaves the
            // defaults above.
            if (dtMedSameCode.Rows.Count < 1)
            {
                return lngRes;
            }
            else
            {
                DataRow dr = null;
                //遍历药品数据集计算门诊库存集合药品药品数量总量
                p_gdicStroage = new Dictionary<string, List<clsDsStorageVO>>();
                List<clsDsStorageVO> lsStorageValue = null;
                string num = "";
                // lsRecentMedid starts with each requested medicine ID once. It later gains the
                // IDs of same-code medicines found in stock, so prices are looked up for both.
                List<string> lsRecentMedid = new List<string>();
                //保存药品相同id的药品
                foreach (string deptid in p_gdicDeptDefMedID.Keys)
                {
                    foreach (string medid in p_gdicDeptDefMedID[deptid])
                    {
                        if (!lsRecentMedid.Contains(medid)) lsRecentMedid.Add(medid);
                    }
                }
                Dictionary<string, double> dicDeductValue = null;

                DataRow[] drs = null;
                //根据查询数据集的顺序扣减相同药品间的库存
                if (p_int1131 == 1)
                {
                    drs = dtMedSameCode.Select("ipavailablegross_num < 0", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                }
                else
                {
                    drs = dtMedSameCode.Select("ipavailablegross_num < 0", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                }

                #region
                double doubletemp = 0;
                // Negative batches are summed per "store*medicine" key into a pending deduction.
                // For example, batches of -3 and -4 for the same store and medicine give -7 under
                // that key.
                if (null != drs && drs.Length > 0)
                {
                    dicDeductValue = new Dictionary<string, double>();
                    foreach (DataRow temp in drs)
                    {
                        num = temp["drugstoreid_chr"].ToString() + "*" + temp["medicineid_chr"].ToString();
                        doubletemp = System.Convert.ToDouble(temp["ipavailablegross_num"].ToString());
                        if (dicDeductValue.ContainsKey(num))
                        {
                            dicDeductValue[num] = dicDeductValue[num] + doubletemp;
                        }
                        else
                        {
                            dicDeductValue.Add(num, doubletemp);
                        }
                    }
                }
                #endregion

                // Positive batches are walked in the same sort order, so a pending deduction is
                // taken from the earliest batch first.
                if (p_int1131 == 1)
                {
                    drs = dtMedSameCode.Select("ipavailablegross_num > 0", "dsinstoragedate_dat asc,validperiod_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                }
                else
                {
                    drs = dtMedSameCode.Select("ipavailablegross_num > 0", "validperiod_dat asc,dsinstoragedate_dat asc,seriesid_int asc,drugstoreid_chr asc,medicineid_chr asc");
                }
                #region
                int relength = drs.Length;
                for (int ri = 0; ri < relength; ri++)
                {
                    dr = drs[ri];
                    //增加按照库房列表查询时的顺序进行处理,相同药品编码药品扣减数据也按照相同药品编码顺序排列
                    num = dr["drugstoreid_chr"].ToString() + "*" + dr["medicineid_chr"].ToString();
                    // Same-code medicines found in stock are added to the price lookup list.
                    if (!lsRecentMedid.Contains(dr["medicineid_chr"].ToString()))
                    {
                        lsRecentMedid.Add(dr["medicineid_chr"].ToString());
                    }
                    // A key already seen appends to its existing list. A new key starts a list,
                    // which enters the map only if its first batch survives the deduction.
                    if (p_gdicStroage.ContainsKey(num))
                    {
                        lsStorageValue = p_gdicStroage[num];
                        clsDsStorageVO objDsStorageVO = new clsDsStorageVO();

                        objDsStorageVO.m_intSeriesID = System.Convert.ToInt32(dr["seriesid_int"]);
                        objDsStorageVO.m_strMedicineID = dr["medicineid_chr"].ToString();
                        objDsStorageVO.m_strPharmacyID = dr["drugstoreid_chr"].ToString();
                        objDsStorageVO.m_dblPackqty = System.Convert.ToDouble(dr["packqty_dec"]);
                        objDsStorageVO.m_dtmValidperiod = System.Convert.ToDateTime(dr["validperiod_dat"]);
                        objDsStorageVO.m_dblOriginalStock = System.Convert.ToDouble(dr["ipavailablegross_num"].ToString());
                        objDsStorageVO.m_dblIpavailableGross = System.Convert.ToDouble(dr["ipavailablegross_num"].ToString());
                        objDsStorageVO.m_intIpChargeFlg = System.Convert.ToInt32(dr["ipchargeflg_int"]);
                        objDsStorageVO.m_strMedicineCode = dr["medicinecode_vchr"].ToString();
                        objDsStorageVO.m_blnSameProduction = true;
                        // If the batch covers the pending deduction, the batch is reduced, its
                        // baseline is reset to the reduced amount and the deduction is cleared.
                        // Otherwise the shortfall is carried forward and the batch is left out.
                        // For example, -7 pending over batches of 5 and then 8: 5-7=-2, so the
                        // first is dropped with -2 pending; 8-2=6, so the second is kept at 6.
                        if (null != dicDeductValue && dicDeductValue.ContainsKey(num))
                        {
                            if (objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num] > 0)
                            {
                                objDsStorageVO.m_dblIpavailableGross = objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num];
                                // Resetting the baseline means m_lngGeMaterialByDir's change test
                                // sees only later charges, not this netting.
                                objDsStorageVO.m_dblOriginalStock = objDsStorageVO.m_dblIpavailableGross;
                                dicDeductValue.Remove(num);
                            }
                            else
                            {
                                // A result of exactly zero also drops the batch, leaving a zero
                                // deduction that the next batch of the key clears.
                                dicDeductValue[num] = objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num];
                                continue;
                            }
                        }
                        lsStorageValue.Add(objDsStorageVO);
                    }
                    else
                    {
                        lsStorageValue = new List<clsDsStorageVO>();
                        clsDsStorageVO objDsStorageVO = new clsDsStorageVO();

                        objDsStorageVO.m_intSeriesID = System.Convert.ToInt32(dr["seriesid_int"]);
                        objDsStorageVO.m_strMedicineID = dr["medicineid_chr"].ToString();
                        objDsStorageVO.m_strPharmacyID = dr["drugstoreid_chr"].ToString();
                        objDsStorageVO.m_dblPackqty = System.Convert.ToDouble(dr["packqty_dec"]);
                        objDsStorageVO.m_dtmValidperiod = System.Convert.ToDateTime(dr["validperiod_dat"]);
                        objDsStorageVO.m_dblOriginalStock = System.Convert.ToDouble(dr["ipavailablegross_num"].ToString());
                        objDsStorageVO.m_dblIpavailableGross = System.Convert.ToDouble(dr["ipavailablegross_num"].ToString());
                        objDsStorageVO.m_intIpChargeFlg = System.Convert.ToInt32(dr["ipchargeflg_int"]);
                        objDsStorageVO.m_strMedicineCode = dr["medicinecode_vchr"].ToString();
                        objDsStorageVO.m_blnSameProduction = true;
                        // Same netting as above, applied when this batch is the first of its key.
                        if (null != dicDeductValue && dicDeductValue.ContainsKey(num))
                        {
                            if (objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num] > 0)
                            {
                                objDsStorageVO.m_dblIpavailableGross = objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num];
                                objDsStorageVO.m_dblOriginalStock = objDsStorageVO.m_dblIpavailableGross;
                                dicDeductValue.Remove(num);
                            }
                            else
                            {
                                dicDeductValue[num] = objDsStorageVO.m_dblIpavailableGross + dicDeductValue[num];
                                continue;
                            }
                        }
                        lsStorageValue.Add(objDsStorageVO);
                        p_gdicStroage.Add(num, lsStorageValue);
                    }
                }
                #endregion
                #region
                //2 若发现该药品不存在（或者part），弹出药品选择框，选择等效药品
                //==》成功说明药品存在，直接获取效期有效的药品
                //==》失败说明药品不存在，那么就手动选择药品
                if (p_gdicStroage.Count > 0 && null != lsRecentMedid && lsRecentMedid.Count > 0)
                {
                    int l_int = 0;
                    dtMedSameCode = null;
                    // A null unit price reaches decimal.Parse as an empty string and throws, and
                    // this method has no catch of its own.
                    lngRes = m_lngGetNewMedInfo(p_objPrincipal, lsRecentMedid, out dtMedSameCode,p_strHjalririaID);
                    l_int = dtMedSameCode.Rows.Count;
                    p_gdicNewMed = new Dictionary<string, clsMedChange_VO>(l_int);
                    for (int li = 0; li < l_int; li++)
                    {
                        dr = dtMedSameCode.Rows[li];
                        // The map is keyed by medicine ID. When the join gives several charge
                        // items for one medicine, the first row wins.
                        if (!p_gdicNewMed.ContainsKey(dr["medicineid_chr"].ToString()))
                        {
                            clsMedChange_VO objtemp = new clsMedChange_VO();
                            objtemp.m_dclUnitPrice = decimal.Parse(dr["unitprice_mny"].ToString());
                            objtemp.m_strChargeItemID = dr["itemid_chr"].ToString();
                            objtemp.m_strChargeItemName = dr["itemname_vchr"].ToString();
                            objtemp.m_strIPUnit = dr["ipunit_chr"].ToString();
                            objtemp.m_strMedID = dr["medicineid_chr"].ToString();
                            objtemp.m_strOPUnit = dr["opunit_chr"].ToString();
                            objtemp.m_dclIPUnitPirce = decimal.Parse(dr["ipunitprice_mny"].ToString());
                            p_gdicNewMed.Add(dr["medicineid_chr"].ToString(), objtemp);
                        }
                    }
                    // Six columns are dropped after the map is built, so the code table returned
                    // keeps only medicineid_chr, medicinecode_vchr and ipunitprice_mny.
                    // AcceptChanges then marks every row unchanged.
                    dtMedSameCode.Columns.Remove("medicinename_vchr");
                    dtMedSameCode.Columns.Remove("opunit_chr");
                    dtMedSameCode.Columns.Remove("ipunit_chr");
                    dtMedSameCode.Columns.Remove("unitprice_mny");
                    dtMedSameCode.Columns.Remove("itemid_chr");
                    dtMedSameCode.Columns.Remove("itemname_vchr");
                    dtMedSameCode.AcceptChanges();
                    p_dtMedCodeInfo = dtMedSameCode;
                }
                // Returns m_lngGetNewMedInfo's status when prices were fetched, otherwise
                // m_lngGetMedGross's.
                return lngRes;
                #endregion
            }
        }

        //2、 计算药品全院库存总量（药品医院编码和药物编码check，选择可用库存总量大于医嘱药品数量供药）
        /// <summary>
        /// 查询医院药品库存
        /// </summary>
        /// <param name="p_objPrincipal">用户登录信息</param>
        /// <param name="p_gdicDeptDefMedID">库房<->药品字典</param>
        /// <param name="dtMedSameCode">药品医嘱库存到</param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngGetMedGross(IPrincipal p_objPrincipal,
                                      Dictionary<string, List<string>> p_gdicDeptDefMedID,
                                      out DataTable dtMedSameCode,
                                      string p_strHjalririaID)
        {
            dtMedSameCode = null;
            long lngRes = -1;

            //权限验证(验证调用本方法的权限)
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Nurse.Svc.clsBIHOrderExecuteService", "m_lngGetMedGross");
            if (lngRes < 0)
            {
                return -1;
            }

            // Medicine IDs are sent ten per query. l_int is that chunk size and also sizes the
            // placeholder buffer and the ID list.
            int l_int = 10;
            StringBuilder sbmedid = new StringBuilder(25 * l_int);
            List<string> lsMedIDParam = new List<string>(l_int);
            string stemp1 = string.Empty;
            string strSql = string.Empty;
            DataTable dttemp = new DataTable();
            try
            {
                #region
                clsHRPTableService objHRPTableService = null;
                IDataParameter[] objCurParam = null;
                List<string> lsTemp = null;
                dtMedSameCode = new DataTable();
                // For each store, a query runs whenever ten IDs have gathered, before the next one
                // is added, and any remainder runs after the loop. For example, 23 IDs give
                // queries of 10, 10 and 3.
                foreach (string stritem in p_gdicDeptDefMedID.Keys)
                {
                    lsTemp = p_gdicDeptDefMedID[stritem];
                    for (int i = 0; i < lsTemp.Count; i++)
                    {
                        if (i % l_int == 0 && i > 0)
                        {
                            // Trim(',') drops the trailing comma left by the last "?,".
                            stemp1 = sbmedid.ToString().Trim(',');
                            // The EXISTS subquery matches on medicinecode_vchr, so the rows cover
                            // every medicine sharing a code with a requested ID. Excluded are
                            // batches with zero available or not providable, and stores flagged
                            // noqtyflag or ifstop.
                            strSql = @"select a.seriesid_int,
                                                           a.medicineid_chr,
                                                           a.packqty_dec,
                                                           a.validperiod_dat,
                                                           a.drugstoreid_chr,
                                                           a.ipavailablegross_num,
                                                           a.dsinstoragedate_dat,
                                                           b.ipchargeflg_int,
                                                           b.medicinecode_vchr,
                                                           b.medicineid_chr as medid
                                                      from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                                                     where a.medicineid_chr = b.medicineid_chr
                                                       and a.medicineid_chr = c.medicineid_chr
                                                       and a.drugstoreid_chr = c.drugstoreid_chr
                                                       and a.ipavailablegross_num <> 0
                                                       and a.canprovide_int = 1
                                                       and c.noqtyflag_int = 0
                                                       and c.ifstop_int = 0
                                                       and a.drugstoreid_chr = ?
                                                       and exists
                                                     (select ta.medicineid_chr, ta.medicinecode_vchr
                                                              from t_bse_medicine ta
                                                             where ta.medicinecode_vchr = b.medicinecode_vchr
                                                               and ta.medicineid_chr in (" + stemp1 + @")
                                                              and ta.hjalririaid_chr = ? )
                                                             and a.hjalririaid_chr= ? 
                                                              and b.hjalririaid_chr= ? 
                                                                and c.hjalririaid_chr= ? 
";
                            sbmedid = null;
                            sbmedid = new StringBuilder(25 * l_int);
                            objHRPTableService = new clsHRPTableService();
                            // There are 5 + n parameters: [0] is the store, [1..n] are the
                            // medicine IDs, and the last four are the hjalriria ID for the
                            // subquery, then tables a, b and c, in placeholder order.
                            objHRPTableService.CreateDatabaseParameter(5 + lsMedIDParam.Count, out objCurParam);
                            objCurParam[0].Value = stritem;
                            for (int pi = 0; pi < lsMedIDParam.Count; pi++)
                            {
                                objCurParam[pi + 1].Value = lsMedIDParam[pi];
                            }
                            // With ten IDs, the four hjalriria values sit at positions 11 to 14 of
                            // 15 parameters.
                            int intHjalririaIndex = lsMedIDParam.Count + 1;
                            objCurParam[intHjalririaIndex].Value = p_strHjalririaID;
                            objCurParam[intHjalririaIndex + 1].Value = p_strHjalririaID;
                            objCurParam[intHjalririaIndex + 2].Value = p_strHjalririaID;
                            objCurParam[intHjalririaIndex + 3].Value = p_strHjalririaID;
                            // The ID list is cleared alongside the placeholder text reset above,
                            // so the next chunk's count matches its placeholders.
                            lsMedIDParam.Clear();
                            lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dttemp, objCurParam);
                            // Each chunk's rows are merged into one result table across all
                            // stores.
                            dtMedSameCode.Merge(dttemp);
                            objHRPTableService.Dispose();
                            objHRPTableService = null;
                        }
                        sbmedid.Append("?,");
                        lsMedIDParam.Add(lsTemp[i].ToString().Trim());
                    }
                    // A store with no IDs leaves the builder empty and runs no query; a single ID
                    // gives "?," of length 2, which passes.
                    if (sbmedid.Length > 1)
                    {
                        stemp1 = sbmedid.ToString().Trim(',');
                        strSql = @"select a.seriesid_int,
                                                       a.medicineid_chr,
                                                       a.packqty_dec,
                                                       a.validperiod_dat,
                                                       a.drugstoreid_chr,
                                                       a.ipavailablegross_num,
                                                       a.dsinstoragedate_dat,
                                                       b.ipchargeflg_int,
                                                       b.medicinecode_vchr,
                                                       b.medicineid_chr as medid
                                                  from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                                                 where a.medicineid_chr = b.medicineid_chr
                                                   and a.medicineid_chr = c.medicineid_chr
                                                   and a.drugstoreid_chr = c.drugstoreid_chr
                                                   and a.ipavailablegross_num <> 0
                                                   and a.canprovide_int = 1
                                                   and c.noqtyflag_int = 0
                                                   and c.ifstop_int = 0
                                                   and a.drugstoreid_chr = ?
                                                   and exists
                                                 (select ta.medicineid_chr, ta.medicinecode_vchr
                                                          from t_bse_medicine ta
                                                         where ta.medicinecode_vchr = b.medicinecode_vchr
                                                           and ta.medicineid_chr in (" + stemp1 + @")
                                                          and ta.hjalririaid_chr = ? )
                                                            and a.hjalririaid_chr = ? 
                                                              and b.hjalririaid_chr = ? 
                                                                and c.hjalririaid_chr = ? ";
                        objHRPTableService = new clsHRPTableService();
                        // Same parameter layout as the chunk query: the store, then the IDs, then
                        // four hjalriria values.
                        objHRPTableService.CreateDatabaseParameter(5 + lsMedIDParam.Count, out objCurParam);
                        objCurParam[0].Value = stritem;
                        for (int pi = 0; pi < lsMedIDParam.Count; pi++)
                        {
                            objCurParam[pi + 1].Value = lsMedIDParam[pi];
                        }
                        int intLastHjalririaIndex = lsMedIDParam.Count + 1;
                        objCurParam[intLastHjalririaIndex].Value = p_strHjalririaID;
                        objCurParam[intLastHjalririaIndex + 1].Value = p_strHjalririaID;
                        objCurParam[intLastHjalririaIndex + 2].Value = p_strHjalririaID;
                        objCurParam[intLastHjalririaIndex + 3].Value = p_strHjalririaID;
                        lsMedIDParam.Clear();
                        // Both buffers must be empty before the next store's loop, or its first
                        // chunk would carry this store's IDs.
                        sbmedid = new StringBuilder(25 * l_int);
                        lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dttemp, objCurParam);
                        dtMedSameCode.Merge(dttemp);
                        objHRPTableService.Dispose();
                        objHRPTableService = null;
                    }
                }

                clsDataSetHelper objDataSetHelper = new clsDataSetHelper();
                // Rows from different chunks can repeat the same batch when requested IDs share a
                // code. The helper's result, built over these ten columns, replaces the merged
                // table.
                dtMedSameCode = objDataSetHelper.SelectDistinct("dtResult", dtMedSameCode, "", new string[]{   "seriesid_int",
                                                                                                                "medicineid_chr",
                                                                                                                "packqty_dec",
                                                                                                                "validperiod_dat",
                                                                                                                "drugstoreid_chr",
                                                                                                                "ipavailablegross_num",
                                                                                                                "dsinstoragedate_dat",
                                                                                                                "ipchargeflg_int",
                                                                                                                "medicinecode_vchr",
                                                                                                                "medid"});
                    objDataSetHelper.Dispose();
                    objDataSetHelper = null;
                    sbmedid = null;
                    strSql = string.Empty;
                #endregion
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
            }
            // After a logged exception, the status so far is returned, and dtMedSameCode may hold
            // only the chunks merged before the failure.
            return lngRes;
        }
        //3、校对是否存在可替换的药品
        /// <summary>
        /// 根据传过来的药品id集合取该药品的适用信息
        /// </summary>
        /// <param name="p_objPrincipal">用户登录信息</param>
        /// <param name="p_glsMedID">药品id集合</param>
        /// <param name="dtResult">药品适用信息数据集</param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngGetNewMedInfo(IPrincipal p_objPrincipal,
                                        List<string> p_glsMedID,
                                        out DataTable dtResult,
                                        string p_strHjalririaID)
        {
            dtResult = null;

            long lngRes = -1;
            //权限验证(验证调用本方法的权限)
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Nurse.Svc.clsBIHOrderExecuteService", "m_lngGetNewMedInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = string.Empty;
            // Medicine IDs go fifty per query.
            int i = 50;
            DataTable dttemp = null;
            try
            {
                StringBuilder sbTemp = new StringBuilder(25 * i);
                List<string> lsMedIDParam = new List<string>(i);
                IDataParameter[] objCurParam = null;
                string stemp = "";
                // One service instance serves every chunk and is disposed only when no exception
                // occurs.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                dtResult = new DataTable();
                // A chunk runs when fifty IDs have gathered; for example, 120 IDs give 50, 50 and
                // 20. An empty list runs nothing and returns an empty table with the
                // privilege-check status.
                for (int idx = 0; idx < p_glsMedID.Count; idx++)
                {
                    if (idx > 0 && idx % i == 0)
                    {
                        stemp = sbTemp.ToString().TrimEnd(',');
                        // Medicines join charge items on itemsrcid_vchr. A medicine with no charge
                        // item is absent from the result, and one with several appears once per
                        // item.
                        strSql = @"select  a.medicineid_chr, a.medicinename_vchr, a.opunit_chr, a.ipunit_chr,
                                           a.unitprice_mny, b.itemid_chr, b.itemname_vchr, a.medicinecode_vchr,
                                           a.ipunitprice_mny
                                      from t_bse_medicine a, t_bse_chargeitem b
                                     where a.medicineid_chr = b.itemsrcid_vchr
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                       and a.medicineid_chr in (" + stemp.Trim() + ")";
                        // There are 2 + n parameters: both hjalriria IDs come first, because their
                        // placeholders come before the IN list.
                        objHRPTableService.CreateDatabaseParameter(2 + lsMedIDParam.Count, out objCurParam);
                        // Both hjalriria IDs take the first two slots because their placeholders
                        // come before the IN list; the IDs follow from slot 2.
                        objCurParam[0].Value = p_strHjalririaID;
                        objCurParam[1].Value = p_strHjalririaID;
                        for (int pi = 0; pi < lsMedIDParam.Count; pi++)
                        {
                            objCurParam[pi + 2].Value = lsMedIDParam[pi];
                        }
                        lngRes= objHRPTableService.lngGetDataTableWithParameters(strSql,out dttemp, objCurParam);
                        dtResult.Merge(dttemp);
                        sbTemp = null;
                        sbTemp = new StringBuilder(25 * i);
                        lsMedIDParam.Clear();
                    }
                    sbTemp.Append("?,");
                    lsMedIDParam.Add(p_glsMedID[idx].Trim());
                }
                // Runs the final chunk with whatever IDs remain, between one and fifty.
                if (sbTemp.Length > 0)
                {
                    stemp = sbTemp.ToString().TrimEnd(',');
                    strSql = @"select  a.medicineid_chr, a.medicinename_vchr, a.opunit_chr, a.ipunit_chr,
                                       a.unitprice_mny, b.itemid_chr, b.itemname_vchr, a.medicinecode_vchr,
                                       a.ipunitprice_mny
                                  from t_bse_medicine a, t_bse_chargeitem b
                                 where a.medicineid_chr = b.itemsrcid_vchr
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                   and a.medicineid_chr in (" + stemp.Trim() + ")";
                    objHRPTableService.CreateDatabaseParameter(2 + lsMedIDParam.Count, out objCurParam);
                    objCurParam[0].Value = p_strHjalririaID;
                    objCurParam[1].Value = p_strHjalririaID;
                    for (int pi = 0; pi < lsMedIDParam.Count; pi++)
                    {
                        objCurParam[pi + 2].Value = lsMedIDParam[pi];
                    }
                    lngRes= objHRPTableService.lngGetDataTableWithParameters(strSql,out dttemp, objCurParam);
                    dtResult.Merge(dttemp);
                }
                objHRPTableService.Dispose();
                objHRPTableService = null;
                sbTemp = null;
                // Assigning null to p_glsMedID only clears the local reference; the caller's list
                // is unchanged.
                p_glsMedID = null;
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
            }
            // After a logged exception, dtResult holds only the chunks merged before the failure.
            return lngRes;
        }

    }
}
