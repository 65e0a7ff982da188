/*
 * Medicine base-data service methods check for duplicate drugs, price changes, remaining stock and
 * existing references, and load lookup lists for suppliers, price caps, drug listings, antibiotic
 * grades and charge-item categories. Every query is limited to one hjalriria ID. Each method
 * creates its own clsHRPTableService, binds values to positional '?' placeholders, runs one or two
 * queries, and either returns the resulting DataTable or turns a count or sum into an out flag.
 * The catch blocks log through clsLogText and do not rethrow. Callers therefore receive the
 * query's long return code together with whatever value the out parameter held when the failure
 * happened. No state is shared between calls.
 */
using System;
using System.EnterpriseServices;           //引用命名空间
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Med.Base.Svc
{
    public partial class clsMedicineSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 联动表检查

        /// <summary>
        /// 添加或修改药品信息时,判断该药品是否已存在具有相同的药品助记码,药品规格,厂家
        /// 的药品信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strMedicineID">传入该参数为了检测其他药品。</param>
        /// <param name="p_strAssistCode"></param>
        /// <param name="p_strMedicineSpec"></param>
        /// <param name="p_strProductor"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strAssistCode, string p_strMedicineSpec, string p_strProductor, out bool p_blnExistSameMedicine, string p_strHjalririaID)
        {
            // The flag is raised only after a successful query returns a count above zero. A
            // failed query or a logged exception leaves it false, so the return code is the only
            // way to tell "no duplicate" from "not checked".
            p_blnExistSameMedicine = false;
            long lngCall = 0;
            clsHRPTableService objQuery = new clsHRPTableService();

            #region 操作过程
            try
            {
                string strSQL = String.Empty;
                // The four placeholders are, in text order: assist code, spec, hjalriria,
                // productor. The parameter indexes 0 to 3 below must keep that order, because
                // binding is by position and not by name.
                strSQL = @"select count(*) rowsum from t_bse_medicine a
where a.assistcode_chr = ?
and a.medspec_vchr = ?
and a.hjalririaid_chr = ?
and a.productorid_chr = ?";
                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                // An empty medicine ID is the add case, which compares against every drug. A
                // non-empty ID is the edit case, which must leave out the drug's own row so that
                // it never matches itself.
                if (string.IsNullOrEmpty(p_strMedicineID))
                {
                    objQuery.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strAssistCode;
                    objParams[1].Value = p_strMedicineSpec;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strProductor;
                }
                else
                {
                    // The appended clause puts a fifth placeholder at the end of the text, so the
                    // medicine ID is bound last, at index 4.
                    strSQL += " and a.medicineid_chr != ? ";
                    objQuery.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = p_strAssistCode;
                    objParams[1].Value = p_strMedicineSpec;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strProductor;
                    objParams[4].Value = p_strMedicineID;
                }
                lngCall = objQuery.lngGetDataTableWithParameters(strSQL, out dtbSource, objParams);
                // count(*) always yields one row, even when nothing matches. The row checks only
                // protect against a null or empty result, and rowsum is what decides the flag.
                if (lngCall > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dtbSource.Rows[0]["rowsum"]) > 0)
                    {
                        p_blnExistSameMedicine = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is swallowed. lngCall keeps the value it had before the throw,
                // which is 0 if the query was never reached.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery.Dispose();
                    objQuery = null;
                }
            }
            #endregion

            return lngCall;
        }

        /// <summary>
        /// 添加药品信息时，判断新增的药品编号在药品表中是否已经存在
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSameCode"></param>
        /// <param name="p_blnExistSameMedicine"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID)
        {
            p_blnExistSameMedicine = false;
            long lngCall = 0;
            clsHRPTableService objQuery = new clsHRPTableService();
            #region 操作过程
            try
            {
                string strSQL = String.Empty;
                // A code taken by any drug of this hjalriria, including a stopped one, counts as a
                // duplicate.
                strSQL = @"select count(*) rowsum from t_bse_medicine a
where a.medicinecode_vchr = ? and a.hjalririaid_chr = ?";
                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                // Two placeholders in text order: the code first, then the hjalriria ID.
                objQuery.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strSameCode;
                objParams[1].Value = p_strHjalririaID;
                lngCall = objQuery.lngGetDataTableWithParameters(strSQL, out dtbSource, objParams);
                if (lngCall > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dtbSource.Rows[0]["rowsum"]) > 0)
                    {
                        p_blnExistSameMedicine = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery.Dispose();
                    objQuery = null;
                }
            }
            #endregion

            return lngCall;
        }

        /// <summary>
        /// 更改药品信息时，判断新的药品编码在药品表中是否已经存在
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSameCode"></param>
        /// <param name="p_blnExistSameMedicine"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal, String p_strMedicineID, string p_strSameCode, out bool p_blnExistSameMedicine, string p_strHjalririaID)
        {
            p_blnExistSameMedicine = false;
            long lngCall = 0;
            clsHRPTableService objQuery = new clsHRPTableService();

            #region 操作过程
            try
            {
                string strSQL = String.Empty;
                // This is the edit overload. The drug's own row is left out, so saving a drug with
                // its code unchanged does not count as a duplicate. For example, if drug A keeps
                // code "X", its row is skipped and the count is 0 unless another drug also uses
                // "X".
                strSQL = @"select count(*) rowsum
  from t_bse_medicine a
 where a.medicinecode_vchr = ?
and a.hjalririaid_chr = ?
   and a.medicineid_chr <> ?";
                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                // Three placeholders in text order: code, hjalriria, medicine ID.
                objQuery.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strSameCode;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strMedicineID;
                lngCall = objQuery.lngGetDataTableWithParameters(strSQL, out dtbSource, objParams);
                if (lngCall > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dtbSource.Rows[0]["rowsum"]) > 0)
                    {
                        p_blnExistSameMedicine = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery.Dispose();
                    objQuery = null;
                }
            }
            #endregion

            return lngCall;
        }

        /// <summary>
        /// 功能：得到生产厂家信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbVendor"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            p_dtbVendor = null;

            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Only vendor types 2 and 3 are returned, sorted by name. A type 3 vendor also
                // appears in the provider list.
                string strSql = @"select t.vendorid_chr id,
		                         t.vendorname_vchr name,
		                         t.usercode_chr code,
		                         t.pycode_chr,
		                         t.wbcode_chr,
		                         t.vendoralias_vchr alias
                                 from t_bse_vendor t
                                 where (vendortype_int = 2
	                             or vendortype_int = 3)
and hjalririaid_chr = ?
                                 order by t.vendorname_vchr";

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                // The DataTable is passed on exactly as the service returns it. If the query is
                // never reached, p_dtbVendor stays null.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbVendor, objParams);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 功能：得到供应商列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbProvider"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetProvider(IPrincipal p_objPrincipal, out DataTable p_dtbProvider, string p_strHjalririaID)
        {
            p_dtbProvider = null;

            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Only vendor types 1 and 3 are returned, so type 3 vendors show up both here and
                // in the manufacturer list.
                string strSql = @"select t.vendorid_chr id,
t.vendorname_vchr name,
t.usercode_chr code,
t.pycode_chr,
t.wbcode_chr,
t.vendoralias_vchr alias
from t_bse_vendor t
where (vendortype_int = 1 or vendortype_int = 3)
and t.hjalririaid_chr = ?
order by t.vendorname_vchr";
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbProvider, objParams);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 功能：判断药品价格是否与药品表中的价格不同
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_blnDeffPrice"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckExistDiffPrice(IPrincipal p_objPrincipal, string p_strMedicineID, double p_dblPrice, out bool p_blnDeffPrice, string p_strHjalririaID)
        {
            // The flag starts as true, so a medicine ID that is not found for this hjalriria counts
            // as a different price.
            p_blnDeffPrice = true;
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            #region 操作过程
            try
            {
                // The lookup requires both the ID and the hjalriria to match. Any other result
                // leaves the flag true.
                string strSql = @"select a.unitprice_mny
                                    from t_bse_medicine a
                                   where  a.medicineid_chr = ? and a.hjalririaid_chr = ?";


                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strMedicineID;
                objParams[1].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbSource, objParams);
                if (lngRes > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToDouble(dtbSource.Rows[0]["unitprice_mny"]).ToString("0.0000") == p_dblPrice.ToString("0.0000"))
                    {
                        p_blnDeffPrice = false;
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            #endregion

            return lngRes;
        }


        /// <summary>
        /// 取得最高限价设置表信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbTopPriceInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID)
        {
            p_dtbTopPriceInfo = null;
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Each row holds a begin price, an end price, a ratio, an added amount and a
                // medicine type ID. The rows are returned in rowno order without any processing
                // here.
                string strSql = @"select a.rowno,
       a.beginprice_int,
       a.endprice_int,
       a.addratio_int,
       a.addprice_int,
       a.medicinetypeid_chr
  from t_bse_medicinetoppriceset a
where a.hjalririaid_chr = ?
 order by a.rowno";
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbTopPriceInfo, objParams);
                // On success the service is disposed here and set to null, so the finally block
                // does not dispose it a second time. The finally block only acts when an exception
                // skipped these lines.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 判断药品是否有库存，如果有库存则不允许停用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal, string p_strMedicineID, out bool p_blnHasStorage, string p_strHjalririaID)
        {
            //初始化
            p_blnHasStorage = false;
            // The two stock tables are checked one after the other, each with its own flag, and
            // the flags are combined only at the end.
            bool blnHasInStore = false;
            bool blnHasOpCurrent = false;
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // SUM over no matching rows gives one row holding NULL rather than 0. That is why
                // the empty-string test below is needed.
                string strSql = @"select sum(instoregross_int) instoregross_int from t_ms_storage where medicineid_chr = ? and hjalririaid_chr = ?";
                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strMedicineID;
                objParams[1].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbSource, objParams);
                if (lngRes > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToString(dtbSource.Rows[0]["instoregross_int"]) != "")
                    {
                        if (Convert.ToDouble(dtbSource.Rows[0]["instoregross_int"]) > 0)
                        {
                            blnHasInStore = true;
                        }
                    }
                }

                // Both references are cleared before the second query so that it gets freshly
                // created parameters and a fresh table.
                objParams = null;
                dtbSource = null;
                strSql = @"select sum(opcurrentgross_num) opcurrentgross_num from t_ds_storage where medicineid_chr = ? and hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strMedicineID;
                objParams[1].Value = p_strHjalririaID;

                // lngRes is overwritten here. The returned code reflects only the second query,
                // and a failure in the first one cannot be seen by the caller.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbSource, objParams);
                if (lngRes > 0 && dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    if (Convert.ToString(dtbSource.Rows[0]["opcurrentgross_num"]) != "")
                    {
                        if (Convert.ToDouble(dtbSource.Rows[0]["opcurrentgross_num"]) > 0)
                        {
                            blnHasOpCurrent = true;
                        }
                    }
                }
                // This is the same as a logical OR of the two flags. Because p_blnHasStorage is
                // set only here, an exception in the second query leaves it false even when the
                // first query found stock.
                p_blnHasStorage = blnHasInStore ? true : blnHasOpCurrent;
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断药品是否被引用，如果有则不允许停用或删除
        /// </summary>
        /// <param name="p_strMedicineID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckIfHasUsed(string p_strMedicineID, out bool p_blnHasUsed, string p_strHjalririaID)
        {
            //初始化
            p_blnHasUsed = false;
            // Starting at -1 means the caller sees -1 if the query is never reached.
            long lngRes = -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // There are three UNION ALL branches, and any row from any branch means the drug
                // is in use. The first branch covers put-medicine detail rows with a status above
                // 0. The other two cover prescription detail rows whose charge item's source ID is
                // the medicine ID and whose prescription status is not -1.
                string strSql = @"select 1
  from t_bih_opr_putmeddetail t
 where t.status_int > 0
and t.hjalririaid_chr = ?
   and t.medid_chr = ?
union all
select 1
  from t_opr_outpatientpwmrecipede t,
       t_bse_chargeitem            a,
       t_opr_outpatientrecipe      b
 where t.outpatrecipeid_chr = b.outpatrecipeid_chr
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and t.itemid_chr = a.itemid_chr
   and b.pstauts_int <> -1
   and a.itemsrcid_vchr = ?
union all
select 1
  from t_opr_outpatientcmrecipede t,
       t_bse_chargeitem           a,
       t_opr_outpatientrecipe     b
 where t.outpatrecipeid_chr = b.outpatrecipeid_chr
   and t.itemid_chr = a.itemid_chr
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and b.pstauts_int <> -1
   and a.itemsrcid_vchr = ?";

                DataTable dtbSource = null;
                IDataParameter[] objParams = null;
                // The '?' placeholders are positional, and the values must follow the query text.
                // The first branch takes hjalriria then medicine. Each prescription branch takes
                // hjalriria three times and then medicine. That gives 10 in all.
                objHRPSvc.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strMedicineID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strMedicineID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strMedicineID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbSource, objParams);
                // The service is released before the result is read, and setting it to null keeps
                // the finally block from disposing it again.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // The flag depends only on whether any rows came back, not on lngRes.
                if (dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    p_blnHasUsed = true;
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        #endregion

        /// <summary>
        /// 药品分类列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="medType"></param>
        /// <param name="dtbResult"></param>
        /// <param name="p_blSTOP"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMetSortList(IPrincipal p_objPrincipal, int[] medType, out DataTable dtbResult, bool p_blSTOP, int intHjalriria, string p_strHjalririaID)
        {
            //初始化
            long lngRes = 0;
            // An empty table, not null, is what the caller gets if the privilege check fails.
            dtbResult = new DataTable();

            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetMetDgList");
            // A failed privilege check returns -1 before any SQL is built or run.
            if (lngRes < 0) return -1;

            // For example, medType {1, 3} produces " and (a.basicmedicine_int=1 or
            // a.basicmedicine_int=3)". The values are ints, so only digits are concatenated into
            // the text.
            string strWhere = " and (";
            if (medType.Length > 0)
            {
                for (int i = 0; i < medType.Length; i++)
                {
                    if (i == 0)
                        strWhere = strWhere + @"a.basicmedicine_int=" + medType[i] + "";
                    else
                        strWhere = strWhere + @" or a.basicmedicine_int=" + medType[i] + "";
                }
            }
            // This closes the parenthesis. For an empty array it drops the clause entirely, so no
            // medicine-sort filter is applied.
            strWhere = medType.Length > 0 ? strWhere + ")" : "";
            
            string strStop="";/*是否停用*/
            // When p_blSTOP is false, only drugs that are not stopped are listed. When it is true,
            // the stop filter is left out and stopped drugs are included. The fragment ends in
            // "and" so that it joins the first join condition after WHERE.
            if(!p_blSTOP)
             strStop=" a.IFSTOP_INT=0 and ";

            // The select list turns flag columns into display text such as ticks, crosses or
            // yes/no words. Flags with values outside the listed cases come out as NULL. The text
            // stops without FROM so that an optional column can be appended with a leading comma
            // before strFrom.
            string strSql = @"SELECT a.*, a.medicinecode_vchr, c.vendorname_vchr provideName, h.itemopcode_chr,
case
 when DEPTPREP_INT = 1 then
	'是'
 else
	'否'
end as DEPTPREP,
case
 when a.gbstandard_int = '1' then
          '√'
 when a.gbstandard_int = '0' then
          '×'
end as GBSTANDARD,
zz.msortname_vchr as BASICMEDICINE,
case
 when a.buyoutside_int = '1' then
          '√'
 when a.buyoutside_int = '0' then
          '×'
end as BUYOUTSIDE,
case
 when a.ISPOISON_CHR = 'T' then
	'√'
 when a.ISPOISON_CHR = 'F' then
	'×'
end as ISPOISON,
case
 when a.ISCHLORPROMAZINE2_CHR = 'T' then
	'√'
 when a.ISCHLORPROMAZINE2_CHR = 'F' then
	'×'
end as ISCHLORPROMAZINE2,
case
 when a.ISANAESTHESIA_CHR = 'T' then
	'√'
 when a.ISANAESTHESIA_CHR = 'F' then
	'×'
end as ISANAESTHESIA,
case
 when a.ISCHLORPROMAZINE_CHR = 'T' then
	'√'
 when a.ISCHLORPROMAZINE_CHR = 'F' then
	'×'
end as ISCHLORPROMAZIN,
case
 when a.ISCOSTLY_CHR = 'T' then
	'√'
 when a.ISCOSTLY_CHR = 'F' then
	'×'
end as ISCOSTLY,
case
 when a.ISSELF_CHR = 'T' then
	'√'
 when a.ISSELF_CHR = 'F' then
	'×'
end as ISSELF,
case
 when a.ISIMPORT_CHR = 'T' then
	'进口'
 when a.ISIMPORT_CHR = 'F' then
	'国产'
 when a.isimport_chr = 'H' then
	'合资'
end as ISIMPORT,
case
 when a.ISSELFPAY_CHR = 'T' then
	'√'
 when a.ISSELFPAY_CHR = 'F' then
	'×'
end as ISSELFPAY,
case
 when a.STANDARD_INT = 1 then
	'√'
 when a.STANDARD_INT = 0 then
	'×'
end as isSTANDARD,
case
 when a.POFLAG_INT = 1 then
	'是'
 when a.POFLAG_INT = 0 then
	'否'
end as POFLAG,
b.USAGENAME_VCHR,
case
 when a.OPCHARGEFLG_INT = 0 then
	'基本单位'
 when a.OPCHARGEFLG_INT = 1 then
	'最小单位'
end as OPCHARGEFLG,
case
 when a.IPCHARGEFLG_INT = 0 then
	'基本单位'
 when a.IPCHARGEFLG_INT = 1 then
	'最小单位'
end as IPCHARGEFLG,
case
 when a.IFSTOP_INT = 1 then
	'是(停用)'
 when a.IFSTOP_INT = 0 then
	'否(正常)'
end as IFSTOP,
case
 when a.MULTIUNITFLAG_INT = 1 then
	'有'
 when a.MULTIUNITFLAG_INT = 0 then
	'无'
end as MULTIUNITFLAG,
f.MEDICINETYPENAME_VCHR,
g.MEDICINEPREPTYPENAME_VCHR,
h.ITEMOPCALCTYPE_CHR,
h.ITEMIPCALCTYPE_CHR,
h.ITEMOPINVTYPE_CHR,
h.ITEMIPINVTYPE_CHR,
j.TYPENAME_VCHR,
v.TYPENAME_VCHR as TYPENAME_VCHR1,
h.ITEMBIHCTYPE_CHR,
k.PHARMANAME_VCHR,
a.PHARMAID_CHR,
U.ORDERCATENAME_VCHR,
p.FREQNAME_CHR,
q.NAME_CHR,
case
 when a.PUTMEDTYPE_INT = 0 then
	'非摆药类'
 when a.PUTMEDTYPE_INT = 1 then
	'摆药类'
 else
	''
end as PUTMEDTYPEName,
case
 when a.ISPUBLICEXPENSE = 1 then
	'是'
 when a.ISPUBLICEXPENSE = 0 then
	'否'
 else
	''
end as ISPUBLICEXPENSE1,case
 when a.PAEDIATRIC_INT = 1 then
	'√'
 when a.PAEDIATRIC_INT = 0 then
	'×'
end as PAEDIATRIC,case
 when a.EXCITEDRUG_INT = 1 then
	'√'
 when a.EXCITEDRUG_INT = 0 then
	'×'
end as EXCITEDRUG,case
 when a.TRANSFUSION_INT = 1 then
	'√'
 when a.TRANSFUSION_INT = 0 then
	'×'
end as TRANSFUSION,case
 when a.AVOIDLIGHT_INT = 1 then
	'√'
 when a.AVOIDLIGHT_INT = 0 then
	'×'
end as AVOIDLIGHT,case
 when a.WASHPIPE_INT = 1 then
	'√'
 when a.WASHPIPE_INT = 0 then
	'×'
end as WASHPIPE,case
 when a.COLDSTORAGE_INT = 1 then
	'√'
 when a.COLDSTORAGE_INT = 0 then
	'×'
end as COLDSTORAGE,
case
 when a.CHEMODRUG_INT = 1 then
	'√'
 when a.CHEMODRUG_INT = 0 then
	'×'
end as CHEMODRUG,
case
 when a.ANTIBIOTICS_INT = 1 then
	'√'
 when a.ANTIBIOTICS_INT = 0 then
	'×'
end as ANTIBIOTICS,
decode(a.medicnetype_int,
  1,
  '西药',
  2,
  '中药',
  3,
  '材料',
  4,
  '中西药') medicnetype,
r.typename_vchr itemopcalctype,
s.typename_vchr itemipcalctype,
t.typename_vchr itemopinvtype,
y.typename_vchr itemipinvtype,
x.typename_vchr itembihctype,
z.mgrdname_vchr mgrdcode,
decode(a.hype_int, 0, '否', 1, '是') hype,
h.ybself_scale,
a.medicinemessage_vchr,
case
 when a.group_public_int = 1 then
	'√'
 when a.group_public_int = 0 then
	'×'
end as group_public";

            // Each joined table is first narrowed to the hjalriria in its own subquery. The Oracle
            // (+) outer joins then keep medicine rows that have no matching lookup row, with those
            // columns left empty. strWhere is placed among the join conditions and starts with "
            // and (".
            string strFrom = @" FROM (select * from T_BSE_MEDICINE temp where  temp.deleted_int=0 and temp.hjalririaid_chr = ?) a,
(select * from t_bse_usagetype temp where temp.hjalririaid_chr = ?)            b,
(select * from T_AID_MEDICINETYPE temp where temp.hjalririaid_chr = ?)         f,
(select * from T_AID_MEDICINEPREPTYPE temp where temp.hjalririaid_chr = ?)     g,
(select * from t_bse_chargeitem temp where  temp.deleted_int=0 and temp.hjalririaid_chr = ?)           h,
(select * from T_AID_ZALRANEXTYPE temp where temp.hjalririaid_chr = ?)         j,
(select * from t_bse_pharmatype temp where temp.hjalririaid_chr = ?)           k,
(select * from t_aid_bih_orderperformcate temp where temp.hjalririaid_chr = ?) U,
(select * from t_aid_recipefreq temp where temp.hjalririaid_chr = ?)           p,
(select * from T_AID_ZALRANEXTYPE temp where temp.hjalririaid_chr = ?)         v,
(select * from T_AID_BIH_ORDERCATE temp where temp.hjalririaid_chr = ?)        q,
(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = ?)     r,
(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = ?)     s,
(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = ?)     t,
(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = ?)     y,
(select * from t_bse_chargeitemextype temp where temp.hjalririaid_chr = ?)     x,
(select * from t_bse_medicinegrade temp where temp.hjalririaid_chr = ?)        z,
(select * from t_bse_medicinesort temp where temp.hjalririaid_chr = ?)         zz,
(select * from t_bse_vendor temp where temp.hjalririaid_chr = ?)               c
WHERE " + strStop + @" a.MEDICINETYPEID_CHR = f.MEDICINETYPEID_CHR(+)
AND a.MEDICINEPREPTYPE_CHR = g.MEDICINEPREPTYPE_CHR(+)
and a.USAGEID_CHR = b.USAGEID_CHR(+) " + strWhere + @"
and a.MEDICINEID_CHR = h.ITEMSRCID_VCHR(+)
and a.INSURANCETYPE_VCHR = j.TYPEID_CHR(+)
and a.INPINSURANCETYPE_VCHR = v.TYPEID_CHR(+)
and a.PHARMAID_CHR = k.PHARMAID_CHR(+)
and a.ORDERCATEID_CHR = U.ORDERCATEID_CHR(+)
and a.FREQID_CHR = p.FREQID_CHR(+)
and a.ORDERCATEID1_CHR = q.ORDERCATEID_CHR(+) and a.deleted_int=0
and h.itemopcalctype_chr = r.typeid_chr(+)
and h.itemipcalctype_chr = s.typeid_chr(+)
and h.itemopinvtype_chr = t.typeid_chr(+)
and h.itemipinvtype_chr = y.typeid_chr(+)
and h.itembihctype_chr = x.typeid_chr(+)
and a.mgrdcode_vchr = z.mgrdcode_vchr(+)
and a.basicmedicine_int = zz.msortcode_vchr(+)
and a.provideid_vchr = c.vendorid_chr(+)
ORDER BY a.MEDICINETYPEID_CHR, a.ASSISTCODE_CHR";
            // Only when intHjalriria is 2 is the GOVPRICEFLAG column added, so the set of result
            // columns depends on this argument.
            if (intHjalriria == 2)
            {
                strSql = strSql + @", case 
                         when a.govpriceflag_int = 1 then
                          '是'
                         else
                          '否'
                       end as GOVPRICEFLAG  " + strFrom;
            }
            else
            {
                strSql += strFrom;
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Every '?' in strFrom takes the hjalriria ID, so the order of the parameters does
                // not matter. The count must still match the placeholders exactly. Adding a '?'
                // anywhere in strSql or strFrom means raising this number and binding the new
                // value by position.
                objHRPSvc.CreateDatabaseParameter(19, out objParams);
                for (int i = 0; i < objParams.Length; i++)
                {
                    objParams[i].Value = p_strHjalririaID;
                }
                // On success dtbResult is replaced by the service's table. Otherwise it stays the
                // empty table created at the start.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 取得抗菌药物分级
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMedAGrade(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            //初始化
            p_dtbResult = null;
            long lngRes = 0;

            // The first branch adds a row with an empty code and an empty name to the result. Only
            // grades with status 1 follow it. There is no ORDER BY.
            string strSql = @"select '' as magrdcode_vchr, '' as magrdname_vchr
  from dual
union all
select t.magrdcode_vchr, t.magrdname_vchr
  from t_bse_medantibioticsgrade t
 where t.magrdstatus_int = 1 and t.hjalririaid_chr = ? ";
            try
            {
                // The service is created and disposed inside the try block with no finally block.
                // Disposal happens only on the success path.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnReturn = objLog.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// 获取物价项目种类数据
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeItemCat(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // -1 is returned if creating the service or its parameters throws before the query
            // runs.
            long lngRes = -1;
            //初始化
            p_dtbResult = null;
            string strSql = @"select t.itemcatid_chr, t.itemcatname_vchr
                                from t_Bse_Chargeitemcat t
                               where t.hjalririaid_chr = ?
                               order by t.itemcatid_chr";
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            try
            {
                // Creating the service inside the try block means a constructor failure is logged,
                // and the null check in the finally block covers that case.
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Only the message text is passed to the log, not the exception object.
                objLog.LogError(objEx.Message);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

    }
}
