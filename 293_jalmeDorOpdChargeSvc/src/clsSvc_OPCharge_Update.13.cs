/*
 * Looks up the apply-type id for an order-dictionary item, matched on both the item id and the
 * hjalriria id, in t_bse_bih_orderdic. It returns that value, or an empty string when there is no
 * match or the query fails.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        #region 获取项目分类
        /// <summary>
        /// 获取项目分类
        /// </summary>
        [AutoComplete]
        public string m_strGetTypeID(string p_strOrdericID, string p_strHjalririaID)
        {
            // strRtn stays empty unless a matching row is found, so an empty result can mean no
            // match or a failure.
            string strRtn = string.Empty;
            // A null or empty item id returns an empty string without querying; the hjalriria id is
            // not checked.
            if (string.IsNullOrEmpty(p_strOrdericID) == true)
            {
                return strRtn;
            }

            // The ? placeholders are positional, so parameter 0 must be the item id and parameter
            // 1 the hjalriria id.
            string strSql = "select a.applytypeid_chr\r\n" +
                            "  from t_bse_bih_orderdic a\r\n" +
                            " where a.applytypeid_chr is not null\r\n" +
                            "   and a.orderdicid_chr = ? and a.hjalririaid_chr = ?\r\n";

            clsHRPTableService clsHRP = new clsHRPTableService();
            DataTable dtbOrdericType = new DataTable();

            try
            {
                IDataParameter[] objPara = null;
                // Two parameters are created, matching the two placeholders and the indexes 0 and
                // 1 set below.
                clsHRP.CreateDatabaseParameter(2, ref objPara);
                objPara[0].Value = p_strOrdericID;
                objPara[1].Value = p_strHjalririaID;
                clsHRP.lngGetDataTableWithParameters(strSql, ref dtbOrdericType, objPara);

                // The query has no order by, so if several rows match, which row's value comes
                // back is not fixed.
                if (dtbOrdericType != null && dtbOrdericType.Rows.Count > 0)
                {
                    strRtn = dtbOrdericType.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, so callers get the empty string instead of an
                // exception.
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // The table service is disposed here whether the query succeeded or threw.
                if (clsHRP != null)
                {
                    clsHRP.Dispose();
                    clsHRP = null;
                }
            }

            return strRtn;
        }
        #endregion
    }
}
