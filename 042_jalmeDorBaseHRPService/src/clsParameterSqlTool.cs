using System;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.HRPService
{
    /// <summary>
    /// 中间层共用: 以值数组作 ? 参数(null 传 DBNull)执行查询或更新; 出错记日志并返回 -1
    /// </summary>
    public static class clsParameterSqlTool
    {
        /// <summary>
        /// 带参数查询; 出错时 p_dtbResult 为空表
        /// </summary>
        public static long s_lngQuery(string p_strSql, out DataTable p_dtbResult, params object[] p_objValues)
        {
            DataTable dtbResult = null;
            long lngRes = s_lngRun(p_objValues, (objHRPServ, aprmParms) => objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbResult, aprmParms));
            p_dtbResult = dtbResult ?? new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 带参数执行增删改, 返回值 &gt;0 成功
        /// </summary>
        public static long s_lngExecute(string p_strSql, params object[] p_objValues)
        {
            long lngAffected;
            return s_lngExecute(p_strSql, out lngAffected, p_objValues);
        }

        /// <summary>
        /// 带参数执行增删改, 返回值 &gt;0 成功, p_lngAffected 为影响行数
        /// </summary>
        public static long s_lngExecute(string p_strSql, out long p_lngAffected, params object[] p_objValues)
        {
            long lngAffected = 0;
            long lngRes = s_lngRun(p_objValues, (objHRPServ, aprmParms) => objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAffected, aprmParms));
            p_lngAffected = lngAffected;
            return lngRes;
        }

        private static long s_lngRun(object[] p_objValues, Func<clsHRPTableService, IDataParameter[], long> p_fncRun)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(p_objValues.Length, out aprmParms);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    aprmParms[i].Value = p_objValues[i] ?? DBNull.Value;
                }
                lngRes = p_fncRun(objHRPServ, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
