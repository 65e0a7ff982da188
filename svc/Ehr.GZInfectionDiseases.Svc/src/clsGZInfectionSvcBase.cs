using System;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ehr.GZInfectionDiseases.Svc
{
    /// <summary>
    /// 传染病报告卡(广州)中间件公共查询/执行 (参数化 SQL)
    /// </summary>
    public class clsGZInfectionSvcBase : clsMiddleTierBase
    {
        /// <summary>
        /// 执行带参数的查询
        /// </summary>
        protected long m_lngQuery(string p_strSQL, out DataTable p_dtbResult, params object[] p_objParamArr)
        {
            long lngRes = 0;
            p_dtbResult = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(p_objParamArr.Length, out objParamArr);
                for (int i = 0; i < p_objParamArr.Length; i++)
                {
                    objParamArr[i].Value = p_objParamArr[i] ?? DBNull.Value;
                }
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, objParamArr);
                p_dtbResult = dtbResult;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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
        /// 执行带参数的增删改，返回值 &gt;0 成功
        /// </summary>
        protected long m_lngExecute(string p_strSQL, params object[] p_objParamArr)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(p_objParamArr.Length, out objParamArr);
                for (int i = 0; i < p_objParamArr.Length; i++)
                {
                    objParamArr[i].Value = p_objParamArr[i] ?? DBNull.Value;
                }
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, ref lngAffected, objParamArr);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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

        protected static string m_strValue(DataRow p_dr, string p_strColumn)
        {
            if (p_dr.Table.Columns.Contains(p_strColumn) && !(p_dr[p_strColumn] is DBNull))
            {
                return p_dr[p_strColumn].ToString();
            }
            return null;
        }
    }
}
