/*
 * Runs read-only lookups on hjalriria records, on a region dictionary table named by the caller,
 * and on the module table of one hjalriria, returning each result as a DataTable together with the
 * data service's long result code. Every method creates its own clsHRPTableService, binds the
 * caller's values to ? markers through CreateDatabaseParameter (m_lngGetCityInfo instead builds
 * the whole statement from caller text), runs the query, and disposes the service in finally on
 * every path. Exceptions are logged through clsLogText and swallowed, so callers must read the
 * return code, which keeps its starting value (0 or -1, per method) when the query throws.
 */
using System;
using System.EnterpriseServices;

using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

 

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Pooled, read-only hjalriria queries that join the caller's transaction when there is one.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsHjalririaManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the hjalriria itself plus every branch whose parent_hjalririaid_chr is this id.
        /// Rows are sorted by isbranchcourts_int, then by id. p_dtbResult stays null when the query
        /// throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Assigned before the try so the out parameter has a value on every path, including
            // when the query throws.
            p_dtbResult = null;
            long l_lngRes = 0;

            // The subquery picks the rows whose parent is the given id, and the OR adds the given
            // row itself. With no branches only that one row comes back, and an unknown id gives
            // an empty table.
            string p_strSQL = @"select t.hjalriria_name_chr,
                                   t.address_vchr,
                                   t.longlatitude,
                                   t.latitude,
                                   t.logoimage,
                                   t.hjalririaimage,
                                   t.phone_number_chr,
                                   t.phone_number2_chr,
                                   t.zip_chr,
                                   t.memo_vchr,
                                   t.hjalriria_no_chr,
                                   t.hjalririaid_chr,
                                   t.hjalriria_realname_chr,
                                   t.isbranchcourts_int,
                                   t.parent_hjalririaid_chr,
                                   t.countryid_vchr, t.countryname_vchr, t.provinceid_vchr, t.provincename_vchr, t.cityid_vchr, t.cityname_vchr,
                                   t.countyid_vchr, t.countyname_vchr, t.townid_vchr, t.townname_vchr, t.agencyid, t.wechatqrcode_vchr
                              from t_bse_hjalririainfo t
                             where t.hjalririaid_chr in
                             ( select hjalririaid_chr from t_bse_hjalririainfo b 
                              where b.parent_hjalririaid_chr=?
                             ) or t.hjalririaid_chr=?
                           order by t.isbranchcourts_int, t.hjalririaid_chr";
              


            // Created outside the try, so an exception from the constructor reaches the caller
            // instead of being logged.
            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {
				IDataParameter[] l_objIDbParameters = null;
				// Two parameters because the same id fills two markers: the first is the
				// subquery's parent test, the second the OR test.
				l_objHRPService.CreateDatabaseParameter(2, out l_objIDbParameters);					  
				l_objIDbParameters[0].Value = p_strHjalririaID;
                l_objIDbParameters[1].Value = p_strHjalririaID;
				// The service's code is passed back to the caller unchanged.
				l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out p_dtbResult, l_objIDbParameters);
 
            }
            catch (Exception l_err)
            {                
                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);
                l_objLogText = null;
            }
            finally
            {
                // Runs after both success and a logged exception, so the service is released on
                // every path out of the try.
                l_objHRPService.Dispose();
                l_objHRPService = null;
            }

            return l_lngRes;
        }

        /// <summary>
        /// 取所有医院信息列表
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHjalririaInfoList(out DataTable p_dtbResult)
        {
            // Lists every hjalriria with its columns aliased as hjalririaid and hjalririaname. There
            // is no status_int condition, so rows with a status of 0 are included, unlike in
            // m_lngGetHjalririaList.
            p_dtbResult = null;
            long l_lngRes = 0;

            string p_strSQL = @"select t.hjalririaid_chr as hjalririaid, t.hjalriria_name_chr as hjalririaname
                                from t_bse_hjalririainfo t
                            order by t.isbranchcourts_int, t.hjalririaid_chr";

            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {
				// The statement has no ? markers, so an empty parameter array is passed.
				l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out p_dtbResult, new IDataParameter[]{});

            }
            catch (Exception l_err)
            {
                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);
                l_objLogText = null;
            }
            finally
            {
                l_objHRPService.Dispose();
                l_objHRPService = null;
            }

            return l_lngRes;
        }

        /// <summary>
        /// 查询地区字典(国家、省、市、县、街道)
        /// </summary>
        /// <param name="strTableName">字典表名(别名t), 如t_aid_dict、t_aid_city</param>
        /// <param name="p_strContion">以别名t书写的where/order by子句, 由调用方给出</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCityInfo(string strTableName, string p_strContion, out DataTable p_dtbResult)
        {
            // Stays -1 when the service cannot be created or the query throws.
            long lngRes = -1;
            // If creating the service throws, the caller still receives this empty table rather
            // than null.
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPService = null;
            try
            {
                objHRPService = new clsHRPTableService();
                // Plain concatenation puts the table name and condition in as given, so the
                // condition must carry its own where or order by keyword and use alias t; for
                // example "t_aid_city" with "order by t.cityid_vchr" gives "select t.* from
                // t_aid_city t order by t.cityid_vchr".
                String p_strSQL = "select t.* from " + strTableName + " t " + p_strContion;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(p_strSQL, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // The null check is needed because the service is created inside the try and may
                // not exist when the constructor failed.
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有的医院
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHjalririaList(string p_strHjalririaId, out DataTable dtResult)
        {
            long lngRes = -1;
            // If creating the service throws, the caller still gets this empty table rather than
            // null.
            dtResult = new DataTable();
            clsHRPTableService objHRPService = null;
            try
            {
                objHRPService = new clsHRPTableService();
                String p_strSQL = "select  t.hjalriria_name_chr,t.hjalririaid_chr from t_bse_hjalririainfo t";
                // A null or empty id lists every hjalriria whose status_int is not 0. Otherwise
                // only that hjalriria is returned, and only if its status is not 0. A null
                // status_int fails the <> test, so such rows never appear.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // One ? marker, filled with the id below.
                    p_strSQL += " where t.status_int<>0 and t.hjalririaid_chr = ?  order by t.hjalririaid_chr";
                    IDataParameter[] iDataPatameter = null;
                    objHRPService.CreateDatabaseParameter(1, out iDataPatameter);
                    iDataPatameter[0].Value = p_strHjalririaId;
                    lngRes = objHRPService.lngGetDataTableWithParameters(p_strSQL,out dtResult, iDataPatameter);
                }
                else
                {
                    p_strSQL += " where t.status_int<>0 order by t.hjalririaid_chr";
                   lngRes = objHRPService.lngGetDataTableWithoutParameters(p_strSQL, out dtResult);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据医院ID获取模块
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMoudleByHjalririaId(string p_strHjalririaId, out DataTable dtResult)
        {
            // Stays -1 when the service cannot be created or the query throws.
            long lngRes = -1;
            dtResult = new DataTable();
            clsHRPTableService objHRPService = null;
            try
            {
                objHRPService = new clsHRPTableService();
                // Returns every column of t_sys_module for the hjalriria, with no status filter
                // and no order by, so rows come in no set order.
                String p_strSQL = "select * from t_sys_module t where t.hjalririaid_chr = ?";
                IDataParameter[] iDataPatameter = null;
                objHRPService.CreateDatabaseParameter(1, out iDataPatameter);
                iDataPatameter[0].Value = p_strHjalririaId;
                lngRes = objHRPService.lngGetDataTableWithParameters(p_strSQL, out dtResult, iDataPatameter);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                if (objHRPService != null)
                {
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            return lngRes;
        }
    }
}
