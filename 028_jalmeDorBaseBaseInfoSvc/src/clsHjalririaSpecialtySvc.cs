/*
 * Maintains the specialty rows of a hjalriria in t_web_hjalriria_specialty. m_lngDelete removes
 * all of them by hjalriria id. m_lngAddNew inserts one row whose id comes from the Oracle sequence
 * SEQ_HOS_SPECIALTY, read through dual. Both return the table service status, or 0 after a logged
 * exception.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 维护医院专科信息
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsHjalririaSpecialtySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 删除指定医院的专科信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public long m_lngDelete(string p_strHjalririaID)
        {
            long lngRes = 0;
            // Removes every specialty row of the hjalriria, not just one entry.
            string p_strSQL = @"  delete t_web_hjalriria_specialty where hjalririaid_chr = ? ";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            
            try
            {
                #region "执行语句"
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                long lngAffecteRow = 0;
                // The affected-row count is read but not returned; only the status goes back to
                // the caller.
                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, out lngAffecteRow, objParams);
                #endregion
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Adds one specialty to a hjalriria. The new row's id is taken from the sequence before
        /// the insert, so each call uses up one sequence value even when the insert then fails.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(string p_strHjalririaSpecialtyID, string p_strHjalririaID)
        {
            long lngRes = 0;

            string seqsql = "select SEQ_HOS_SPECIALTY.nextval from dual";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            DataTable dtTem = new DataTable();
            // This query runs outside the try block, so a failure here, or an empty result at
            // Rows[0], is neither logged nor turned into 0 and reaches the caller as an exception.
            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(seqsql, out dtTem);
            // The sequence query's status in lngRes is replaced by the insert's status below.
            string strSEQ = dtTem.Rows[0][0].ToString();

            string strInsert = @"insert into t_web_hjalriria_specialty
  (id_vchr,
   hjalririaid_chr,
   specialty_vchr,
   createtime
)
values
  (?,?,?,?)";

            try
            {
                #region "执行语句"
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4,out objParams);
                objParams[0].Value = strSEQ;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaSpecialtyID;
                // createtime is bound as the text of DateTime.Now.ToString(), so its format
                // follows the server's current culture.
                objParams[3].Value = DateTime.Now.ToString();

                Int64 intRows = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strInsert, out intRows, objParams);

                #endregion
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
                // Makes a failed insert return 0.
                lngRes = 0;
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;


        }
    }
}
