/*
 * Serves the insurance summary report through Inf_clsRptPayTypeBillSvc. One method loads the
 * insurance-type table, and the other loads one patient's fee details for a given register ID and
 * pay-type code. Both use the base controller's principal and the current hjalriria's ID. Both
 * return the service code unchanged, or 0 after logging an exception.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///  功能：医保汇总表的领域控制器。
    /// 描述：执行判断是否按医保类型汇总
    /// 创建时间：2010-11-9
    /// </summary>
    class clsDcl_RptPayTypeBill: jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 查询医保类型
        /// <summary>
        /// 查询医保类型
        /// </summary>
        /// <param name="p_dtbYBType">通过医保类后汇总后的医保类型</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetYBType(out DataTable p_dtbYBType)
        {
            // m_lngRes holds the service code, and p_dtbYBType is nulled so the catch path can
            // return with it assigned.
            long m_lngRes = 0;
            p_dtbYBType = null;

            Inf_clsRptPayTypeBillSvc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptPayTypeBillSvc>();                
                // The service method is m_getZALRANEXTYPE, which has a different name from this
                // wrapper.
                m_lngRes = m_objSvc.m_getZALRANEXTYPE(base.objPrincipal, out p_dtbYBType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The service's code is passed back unchanged.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message only and become a return of 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptPayTypeBillSvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 获得一个住院号的医保信息
        /// <summary>
        /// . 获得一个住院号的医保信息
        /// </summary>
        /// <param name="RegID">交易流水号</param>
        /// <param name="PayTypeID">付费类别0000自费 8000医保</param>
        /// <param name="dt">所有该付费类别的医嘱数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetPatientFeeDetByPayType(string RegID, string PayTypeID, out DataTable dt)
        {
            // dt starts as null so the catch path can return with it assigned.
            dt = null;
            long lngRes = 0;
            Inf_clsRptPayTypeBillSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptPayTypeBillSvc>();
                // RegID and PayTypeID are forwarded as given, with no check that the pay type is
                // one of the documented codes.
                lngRes = objSvc.m_lngGetPatientFeeDetByPayType(base.objPrincipal, RegID, PayTypeID, out  dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A positive code is the only sign that dt was filled.
                return lngRes;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged by message and become a return of 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptPayTypeBillSvc)操作异常，" + objEx.Message);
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
