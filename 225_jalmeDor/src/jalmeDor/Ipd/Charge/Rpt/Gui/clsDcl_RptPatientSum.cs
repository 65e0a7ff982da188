/*
 * Holds a single lookup for the patient count report. It fetches the ward list from
 * Inf_clsRptPatientSumQuerySvc using the base controller's principal and the current hjalriria's
 * ID. It returns the service code, or 0 after logging an exception.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 功能:病人数统计表
    /// 描述:查询病人数统计
    /// </summary>
    class clsDcl_RptPatientSum:jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 查询病区信息
        /// <summary>
        /// 查询病区信息
        /// </summary>
        /// <param name="p_dtResult">病区信息数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetArea(out DataTable p_dtResult)
        {
            // p_dtResult is nulled so the catch path can return with it assigned.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsRptPatientSumQuerySvc objSvc = null;
            try
            {
                // Takes no filter other than the principal and the current hjalriria's ID.
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptPatientSumQuerySvc>();
                lngRes = objSvc.m_lngGetArea(base.objPrincipal, out p_dtResult,
                  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // The service's code is returned unchanged.
                return lngRes;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged by message and become a return of 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptPatientSumQuerySvc)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {

                // The reference is cleared without a null test, since assigning null to a local
                // needs no prior check.
                objSvc = null;

            }

        }
        #endregion
    }
}
