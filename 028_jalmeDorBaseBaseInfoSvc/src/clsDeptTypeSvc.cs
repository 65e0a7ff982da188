/*
 * Reads and replaces the department classification list kept per hjalriria in t_aid_depttype,
 * where each row is a code and a name. m_lngGetDeptTypeSet returns the rows ordered by code.
 * m_lngSaveDeptTypeSet first calls the private delete to clear every row of the hjalriria, then
 * inserts the given code/name pairs. It does this one statement per pair, or as one array call,
 * depending on clsHRPTableService.bytDatabase_Selector. Each method opens its own
 * clsHRPTableService and disposes it in finally; read and delete log errors and return a status,
 * while save logs and rethrows.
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
    /// 存取科室分类方式的业务组件
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsDeptTypeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取得科室分类设置
        /// </summary>
        /// <param name="p_dtbDeptType">返回科室分类结果集</param>
        /// <returns>long </returns>
        [AutoComplete]
        public long m_lngGetDeptTypeSet(string p_strHjalririaID,out DataTable p_dtbDeptType)
        {
            // The table starts null; on an exception the error is logged and lngRes, still 0, is
            // returned.
            p_dtbDeptType = null;
            long lngRes = 0;
            string p_strSQL = @"select code, name
                                    from t_aid_depttype
                                   where hjalririaid_chr = ?
                                   order by code";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            
            try
            {
                IDataParameter[] objParams = null;
                
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, out p_dtbDeptType, objParams);

            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
            }
            finally
            {
                // Disposing in finally releases the service whether or not the query succeeded;
                // the reference is then cleared.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除科室分类设置
        /// </summary>
        /// <returns>long</returns>
        [AutoComplete]
        private long m_lngDeleteDeptTypeSet(string p_strHjalririaID)
        {
            // Stays 0 if the delete throws; the save method ignores this result either way.
            long lngRes = 0;
           
            // Clears every classification row of the hjalriria. This is called only from the save
            // method below.
            string p_strSQL = "delete from t_aid_depttype where hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            
            try
            {
                long lngAffectedRow = 0;
                IDataParameter[] objParams = null;
                
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, out lngAffectedRow,objParams);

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
        /// 保存科室分类方式
        /// </summary>
        /// <param name="p_intCode">科室分类</param>
        /// <param name="p_strName">科室代码</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngSaveDeptTypeSet(int[] p_intCode, string[] p_strName, string p_strHjalririaID)
        {
            //先删除所有的纪录，再保存出新的纪录
            m_lngDeleteDeptTypeSet(p_strHjalririaID);

            // This check runs after the delete, so null or unequal-length arrays throw with the
            // hjalriria's rows already deleted; codes and names are paired by index.
            if (p_intCode == null || p_strName == null || p_intCode.Length != p_strName.Length)
            {
                throw new Exception("无效参数！");
            }

			long lngRes = 0;
			
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            
            try
            {
                string strInsert = "insert into t_aid_depttype (code, name,hjalririaid_chr) values (?, ?,?)";
                Int64 intRows = -1;
				// Any selector value other than 2 takes the row-by-row branch; the value 2 takes
				// the array branch.
				if (clsHRPTableService.bytDatabase_Selector != 2)
				{
					IDataParameter[] objParams = null;
					//since OLE DB provider doesn't support array parameters, we have to do it here
					for (int i=0;i<p_intCode.Length;i++)
					{
						// The parameter set is created again for every pair, so each insert binds
						// its own three values.
						objHRPSvc.CreateDatabaseParameter(3, out objParams);
						objParams[0].Value = p_intCode[i];
						objParams[1].Value = p_strName[i];
                        objParams[2].Value = p_strHjalririaID;
						// lngRes is overwritten on each pass, so the method returns the status of
						// the last insert only.
						lngRes = objHRPSvc.lngExecuteParameterSQL(strInsert, out intRows, objParams);
					}
				}
				else
				{
					// The types follow the placeholder order: code, name, hjalriria.
					DbType[] objDbTypeArray = {DbType.Int32, DbType.String, DbType.String};
					// Values are laid out by column, not by row: for codes {1, 2} and names {"A",
					// "B"} the three arrays become [1, 2], ["A", "B"] and [id, id].
					object[][] objParameterValueArray = new object[3][];
					// With empty arrays nothing is inserted and 0 is returned; the hjalriria's
					// classification has already been cleared by this point.
					if (p_intCode.Length > 0)
					{
						for (int i=0; i < objParameterValueArray.Length; i++)
							objParameterValueArray[i] = new object[p_intCode.Length];
						for (int i=0;i<p_intCode.Length;i++)
						{
							objParameterValueArray[0][i] = p_intCode[i];
							objParameterValueArray[1][i] = p_strName[i];
							objParameterValueArray[2][i] = p_strHjalririaID;
						}
						// One call inserts all pairs, and its status becomes the method's result.
						lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strInsert, objParameterValueArray, objDbTypeArray);
					}
				}
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;

                clsLogText objLogError = new clsLogText();
                objLogError.LogError(objEx);
                // Unlike the read and delete methods, failures here are rethrown after logging, so
                // the caller gets the exception instead of a status.
                throw;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;

        }
    }
}
