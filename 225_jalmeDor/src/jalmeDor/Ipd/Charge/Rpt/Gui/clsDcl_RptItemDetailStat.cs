/*
 * Holds the single query for the charge-item detail report. It forwards an item code, a string
 * date range, two ArrayLists of department codes and a display-mode flag to
 * Inf_clsRptItemDetailStatQuerySvc, and returns one result table. Like the other controllers, it
 * returns the service code directly, or 0 after logging an exception.
 */
using System;
using System.Collections;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///  功能：收费项目明细统计表的领域控制器。
    /// 描述：收费项目明细统计表
    /// </summary>
    class clsDcl_RptItemDetailStat : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 查询收费项目明细
        /// <summary>
        /// 收费项目明细统计按开单时间查询
        /// </summary>
        /// <param name="CodeNo">编码</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="DeptIDArr">科室编码数组</param>
        /// <param name="p_arlExcuteDeptArr">执行科室编码集合</param>
        /// <param name="intState">显示查询的方式 1开单科室 2 执行科室</param>
        /// <param name="dt">查询结果集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngRptItemDetailStat(string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr, ArrayList p_arlExcuteDeptArr,
            int intState, out DataTable dt)
        {
            // dt starts as null so the catch path can return with it assigned.
            dt = null;
            long lngRes = 0;
            Inf_clsRptItemDetailStatQuerySvc objSvc = null;
            try
            {
                // Both ArrayLists are untyped and passed straight through, so their element types
                // are checked only by the service, if at all. intState is also forwarded
                // unchecked.
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptItemDetailStatQuerySvc>();
                lngRes = objSvc.m_lngRptItemDetailStat(base.objPrincipal, CodeNo, BeginDate, EndDate, DeptIDArr,
                    p_arlExcuteDeptArr, intState, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // The service's code is returned unchanged.
                return lngRes;
            }
            catch (Exception objEx)
            {
                // Only the exception message is logged, and the method then returns 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptItemDetailStatQuerySvc)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

        }
        #endregion
    }
}
