/*
 * Serves the order printing screens by fetching data from middleware. It finds a patient's ward,
 * lists patients for printing within a date range, loads a registration's orders, and fetches two
 * category lookups. Each method creates its own proxy, forwards the inherited objPrincipal and the
 * global hjalriria ID, and returns the service's status code. Failures are caught and logged,
 * leaving the code at 0 and the out parameter at its preset default, which is null for some
 * methods and an empty array for others. The class is internal and its methods share no state.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 类名：clsDcl_OrdersPrint
    /// 描述：Dcl层的类，负责统一发出调用Svc层服务的请求
    /// 创建时间：2011-09-01
    /// </summary>
    internal class clsDcl_OrdersPrint : clsDomainController_Base
    {
        /// <summary>
        /// 根据病人查询患者所在病区
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="objItemArr"></param>
        /// <returns></returns>
        internal long m_lngFindArea(string strFindCode,out clsBIHArea[] objItemArr)
        {
            // Assigned first so the out parameter is definitely set on the path that ends in the
            // catch block; callers get null if the proxy cannot be created.
            objItemArr = null;
            // Stays 0 on any caught exception, the same as every other method in this class.
            long lngRes = 0;
            Inf_clsOrdersPrintSvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrdersPrintSvc>();
                lngRes = notifyService.m_lngFindArea(this.objPrincipal, strFindCode, out objItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrdersPrintSvc.m_lngFindArea)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists patients matching m_strFindCode between m_dtStart and m_dtEnd; both dates are
        /// forwarded without checking that the start comes before the end.
        /// </summary>
        internal long m_lngFindPatientListPrint(string m_strFindCode, DateTime m_dtStart, DateTime m_dtEnd, out DataTable m_dtPatientList)
        {
            long returnValue = 0;
            // A null table, not an empty one, is returned when the proxy cannot be created, so
            // callers must null-check before reading rows.
            m_dtPatientList = null;
            Inf_clsOrdersPrintSvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrdersPrintSvc>();
                returnValue = notifyService.m_lngFindPatientListPrint(this.objPrincipal, m_strFindCode, m_dtStart, m_dtEnd, out m_dtPatientList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrdersPrintSvc.m_lngFindPatientListPrint)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        internal long GetOrderByRegisterId(string p_strRegisterid, out clsBIHOrder[] arrOrder)
        {
            // Unlike m_lngFindArea, this starts as an empty array, so a caller looping over the
            // result after a failed proxy creation runs zero iterations instead of hitting null.
            arrOrder = new clsBIHOrder[0];
            long returnValue = 0;
            Inf_clsOrdersPrintSvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrdersPrintSvc>();
                // Sends only the registration ID to Inf_clsOrdersPrintSvc; the method of the same
                // name in clsDcl_PatchOrder also takes a department list and calls a different
                // service.
                returnValue = notifyService.GetOrderByRegisterId(objPrincipal, p_strRegisterid, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrdersPrintSvc.GetOrderByRegisterId)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 取辅助科目
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Starts as an empty array for the same reason as GetOrderByRegisterId.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long returnValue = 0;
            Inf_clsCommonQuery notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The second argument is fixed in this method, so callers cannot pass a filter of
                // their own.
                returnValue = notifyService.m_lngGetAidOrderCate(this.objPrincipal, "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCommonQuery.m_lngGetAidOrderCate)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 取特采审批科目
        /// </summary>
        /// <param name="m_objSpecateVo"></param>
        /// <returns></returns>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo)
        {
            // Null default: a failed proxy creation leaves callers with no object to read, so they
            // must check before use.
            m_objSpecateVo = null;
            long returnValue = 0;
            Inf_clsBIHSPM_Svc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                // Only the principal and hjalriria ID are sent; the result comes back solely
                // through m_objSpecateVo.
                returnValue = notifyService.m_lngAddGetSPECORDERCATE(this.objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }
    }// End Of Class
}
