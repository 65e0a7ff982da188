using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 按医院ID取数的公共查询
    /// </summary>
    internal static class clsNurseDictQuery
    {
        internal static long s_lngQuery(string p_strSql, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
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
