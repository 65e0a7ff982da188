/*
 * Reads insurance-type data and pay-type-to-insurance-type relations for one hjalriria through
 * clsHRPTableService. Each method returns a DataTable it creates itself, so the out table is never
 * null. m_lngGetYBTypeInfo first asks the base class to check the caller's privilege and returns
 * that check's negative code without querying. m_lngGetPayTypeYbTypeRle reads the system parameter
 * with code 0026 as a semicolon-separated list of pay type IDs, then lists the relations whose pay
 * type is not on that list. Errors are logged and swallowed, so the table may be left empty.
 */
using System;
using System.Data;

using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Security.Principal;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// A pooled COM+ component that joins a caller's transaction when there is one. Both methods
    /// only read.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_PayTpeYbTypeRelation_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetYBTypeInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dt)
        {
            // Assigned first so the out table exists even when the privilege check fails or the
            // query throws.
            p_dt = new DataTable();

            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Base.Dict.Svc.clsSvc_PayTpeYbTypeRelation_Query", "m_mthGetPatientCatInfo");
            // A negative privilege result is returned unchanged, and no query runs.
            if (lngRes < 0) return lngRes;

            string strSQL = string.Empty;
            // Created inside the try and null-checked in finally, so an exception during
            // construction leaves nothing to dispose.
            clsHRPTableService objHRPTableService = null;
            try
            {
                strSQL = "select a.typeid_chr,a.typename_vchr,a.usercode_chr from t_aid_zalranextype a  where hjalririaid_chr = ? order by a.typeid_chr";
                objHRPTableService = new clsHRPTableService();
                IDataParameter[] p_objKey = null;
                objHRPTableService.CreateDatabaseParameter(1, ref p_objKey);
                p_objKey[0].Value = p_strHjalririaID;

                // If an exception is raised before this call returns, the method returns the
                // non-negative privilege result instead of a query result.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dt, p_objKey);
            }
            catch (Exception objEx)
            {
                string strDesc = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the relation rows, excluding pay types listed in system parameter 0026. If the
        /// parameter is missing, all rows for the hjalriria are returned.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeYbTypeRle(string p_strHjalririaID, out DataTable dtResult)
        {
            dtResult = new DataTable();
            // Returns 0 when an exception happens before either query returns a result.
            long lngSqlRes = 0;
            DataTable dt = new DataTable();
            string pStrWhere = string.Empty;
            string strSql = string.Empty;
            string pStr = string.Empty;
            // Starts empty, so without a parameter row the second query gets only the hjalriria
            // parameter.
            string[] arrPayTypeID = new string[0];

            clsHRPTableService clsHRPService = null;
            try
            {
                clsHRPService = new clsHRPTableService();
                strSql = @" select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = ? and a.hjalririaid_chr = ? ";
                IDataParameter[] paraValues = null;
                clsHRPService.CreateDatabaseParameter(2, ref paraValues);
                paraValues[0].Value = "0026";
                paraValues[1].Value = p_strHjalririaID;
                lngSqlRes = clsHRPService.lngGetDataTableWithParameters(strSql, ref dt, paraValues);
                if (dt.Rows.Count > 0)
                {
                    // Only the first row's first column is used. For example, "A;B" splits into
                    // two IDs, and pStr becomes "?,?".
                    string p_str = dt.Rows[0][0].ToString().Trim();
                    arrPayTypeID = p_str.Split(';');
                    for (int i = 0; i < arrPayTypeID.Length; i++)
                    {
                        pStr += (i == 0) ? "?" : ",?";
                    }
                }
                // With no parameter row, the list stays empty. There is then no NOT IN clause, and
                // only the hjalriria ID is bound.
                if (pStr != string.Empty)
                {
                    pStrWhere = "and b.paytypeid_chr not in("
                                + pStr + ")";
                }
                //检索支付类型和医保类型关系表
                strSql = @"select b.paytypeid_chr,
                                   b.paytypename_vchr,
                                   b.ybtypeid_chr,
                                   b.ybtypename_vchr,
                                   b.percent_dec,b.payflag_dec
                              from t_bse_paytypeybtyperla b
                              where b.hjalririaid_chr = ?
                                {0}
                             order by b.paytypeid_chr, b.ybtypeid_chr";
                // string.Format puts the NOT IN clause, or nothing, where {0} stands. With "A;B"
                // the clause reads "and b.paytypeid_chr not in(?,?)", and three parameters are
                // created below.
                strSql = string.Format(strSql, pStrWhere);
                IDataParameter[] paraValue1 = null;
                // One parameter for the hjalriria plus one for each excluded ID. The hjalriria ID
                // goes first because its placeholder comes before the NOT IN list.
                clsHRPService.CreateDatabaseParameter(1 + arrPayTypeID.Length, ref paraValue1);
                paraValue1[0].Value = p_strHjalririaID;
                for (int j = 0; j < arrPayTypeID.Length; j++)
                {
                    // Slot j+1 holds ID j, so for "A;B" the array is [hjalriria, A, B], which
                    // matches the placeholder order.
                    paraValue1[j + 1].Value = arrPayTypeID[j];
                }
                lngSqlRes = clsHRPService.lngGetDataTableWithParameters(strSql, ref dtResult, paraValue1);
            }
            catch (Exception objEx)
            {
                string strDescription = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsWrite = objLogger.LogError(objEx);
            }
            finally
            {
                if (clsHRPService != null)
                {
                    clsHRPService.Dispose();
                    clsHRPService = null;
                }
            }
            return lngSqlRes;
        }

    }
}
