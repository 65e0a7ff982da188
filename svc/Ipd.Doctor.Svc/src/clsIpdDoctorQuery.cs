using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 本中间层各类共用的参数化查询
    /// </summary>
    internal static class clsIpdDoctorQuery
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
                    aprmParms[i].Value = p_objValues[i] == null ? (object)DBNull.Value : p_objValues[i];
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref p_dtResult, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            if (p_dtResult == null) p_dtResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 数值列取 int, 空值为 0
        /// </summary>
        internal static int s_intGet(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim() == "") ? 0 : Convert.ToInt32(p_objValue);
        }
    }
}
