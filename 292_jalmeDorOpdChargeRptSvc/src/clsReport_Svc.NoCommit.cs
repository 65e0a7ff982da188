using System;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsReport_Svc
    {
        /// <summary>
        /// 只读查询: 本次调用不提交事务(COM+上下文中把一致位和完成位置为否)。
        /// 中间层在进程内调用时没有COM+上下文, 也就没有可设置的事务。
        /// </summary>
        private void m_mthSetNoCommit()
        {
            try
            {
                ContextUtil.DisableCommit();
            }
            catch (Exception)
            {
                // 进程内调用: 无COM+上下文
            }
        }
    }
}
