/*
 * Looks up the charge item code for a medicine source code within one hjalriria ID. It checks the
 * caller's privilege, queries the charge item table with parameters, and returns the first
 * matching code through the out parameter. The return value is the status of the last step that
 * ran, and exceptions are logged, not rethrown.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;
namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    ///  项目名称: 住院管理
    ///  类 名 称: clsMedicineSvc
    ///  模       块:    药品基础数据服务
    ///  描       述：  
    ///                     负责与客户端进行交互，对业务模块的操作是一个受事务支持的操作。      
    /// </summary>
    /// 
    public partial class clsMedicineSvc : clsMiddleTierBase
    {

        /// 根据药品的源编码获得药品的收费项目编码.

        /// <param name="strMedid">药品项目源编码</param>
        /// <param name="stritemID">药品收费项目编码</param>
        /// <returns>
        /// >=0　　成功 <br></br>
        /// < 0   -1 调用该方法的用户没有权限
        ///  </returns>
        [AutoComplete]
        public long m_lngGetItemID(System.Security.Principal.IPrincipal p_objPrincipal, string strMedid, out string stritemID,string p_strHjalririaID)
        {
            // Despite its name this holds a status code: first the privilege result, then the
            // query result. It becomes the return value.
            long strSQL = 0;
            // Set first so callers get null when privilege fails, no row matches or an exception
            // occurs.
            stritemID = null;

            //权限检查
            strSQL = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Med.Base.Svc.clsMedicineSvc", "m_lngGetItemID");

            if (strSQL < 0)
            {
                // Returns before any database access.
                return -1;
            }
            else
            {
                string strSql = "select itemid_chr from t_bse_chargeitem where itemsrcid_vchr=? and hjalririaid_chr = ?";
                DataTable dtbRes = new DataTable();
                try
                {
                    clsHRPTableService objHRPTableService = new clsHRPTableService();

                    System.Data.IDataParameter[] parameters = null;
                    // Two parameters, bound in order to the two ? placeholders.
                    objHRPTableService.CreateDatabaseParameter(2, ref parameters);
                    parameters[0].Value = strMedid;
                    // A null hjalriria ID is bound as an empty string.
                    parameters[1].Value = p_strHjalririaID ?? string.Empty;
                    strSQL = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dtbRes, parameters);

                    // Only the first row is read, so any further matching rows are ignored.
                    if (strSQL > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                    {
                        stritemID = dtbRes.Rows[0]["ITEMID_CHR"].ToString();
                    }
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;
                    clsLogText objLogText = new clsLogText();
                    bool b = objLogText.LogError(ex);
                }
            }

            // After a logged exception, this returns the last stored status. If the query never
            // returned, that is the non-negative privilege result.
            return strSQL;
        }
    }
}
