using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 数据库连通测试(004 clsWatchDog / clsDBConnectionManager.IsDBAvailable)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDbTestService : clsMiddleTierBase
    {
        [AutoComplete]
        public bool m_blnActiveTest()
        {
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtbValue = null;
                long lngRes = objHRPServ.lngGetDataTableWithoutParameters("select 1 from dual", ref dtbValue);
                return lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return false;
            }
        }
    }
}
