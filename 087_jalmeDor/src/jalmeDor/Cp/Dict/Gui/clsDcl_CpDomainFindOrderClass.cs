/*
 * Gets a proxy for the order-class query service from the proxy factory and writes the error
 * message to the log if creation throws. Neither argument is read, and the out table is set to
 * null first.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
/// <summary>
/// 功能：定义 查询类 域控制器
/// </summary>

namespace jalmeDor.Cp.Dict.Gui
{
    #region 查询类 -- 无参数
    /// <summary>
    /// 查询类 -- 无参数  域控制器（需要数据交互）
    /// </summary>
    public class clsDcl_CpDomainFindOrderClass : clsDomainController_Base
    {
        /// <summary>
        /// 获取处方单
        /// </summary>
        /// <param name="p_intClass">处方单代码</param>
        /// <param name="p_strAppuserid_chr">申请用户</param>
        public long m_lngGetApplyInvoice(int p_intClass, string p_strAppuserid_chr, out DataTable p_objResultArr)
        {
            //定义调用状态
            long lngRes = 0;

            //查询结果
            p_objResultArr = null;

            // Declared outside the try so the finally block can reach it.
            global::Cp.Opr.Svc.Inf_clsCpOrderClassQuery_Svc UserQuery = null;
            try
            {
                // If the factory throws, the reference stays null and control moves to the catch.
                UserQuery = Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpOrderClassQuery_Svc>();
            }
            catch (Exception exp)
            {
                // The exception is not rethrown; only its message reaches the log.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (UserQuery != null) UserQuery = null;
            }

            // lngRes is not changed above, so 0 is returned on every path.
            return lngRes;
        }
    }
    #endregion
}
