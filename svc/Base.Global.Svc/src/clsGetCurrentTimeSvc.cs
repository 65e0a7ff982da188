using System;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：获取当前时间
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGetCurrentTimeSvc : clsMiddleTierBase
    {
        public clsGetCurrentTimeSvc()
            : base()
        {
            this.strObjectName = "clsGetCurrentTimeSvc";
        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <param name="bytFale">1 取数据库时间; 其它 取中间层服务器时间</param>
        /// <returns>当前时间</returns>
        [AutoComplete]
        public DateTime m_mthGetCurrentDateTime(byte bytFale)
        {
            if (bytFale != 1)
            {
                return DateTime.Now;
            }

            DateTime dtmNow = DateTime.Now;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
            }
            catch (Exception objEx)
            {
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
            return dtmNow;
        }
    }
}
