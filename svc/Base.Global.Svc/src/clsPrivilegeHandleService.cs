using System;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：登录权限处理。
    /// Inf_clsPrivilegeHandleService 的方法(m_lngCheckEmployeeSign, m_lngCheckLoginName,
    /// m_lngLogout, m_lngUpdateLoginInfo)程序中没有调用者,故此处不实现。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsPrivilegeHandleService : clsMiddleTierBase
    {
        public clsPrivilegeHandleService()
            : base()
        {
            this.strObjectName = "clsPrivilegeHandleService";
        }
    }
}
