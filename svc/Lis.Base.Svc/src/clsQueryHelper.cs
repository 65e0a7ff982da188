using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Base.Svc
{
    /// <summary>
    /// 本中间层的查询公共方法: 以参数执行查询, 出错记日志并返回 -1
    /// </summary>
    internal static class clsQueryHelper
    {
        internal static long s_lngQuery(string p_strSql, out DataTable p_dtResult, params object[] p_objValues)
        {
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(p_objValues.Length, out aprmParms);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    aprmParms[i].Value = p_objValues[i];
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref p_dtResult, aprmParms);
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
