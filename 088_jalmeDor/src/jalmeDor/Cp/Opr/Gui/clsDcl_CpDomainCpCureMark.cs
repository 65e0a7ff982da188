/*
 * Forwards one patient's clinical-pathway node requests to the middle-tier services. There are two
 * reads, for treatment work items and for orders, a check for whether any work item is still
 * alive, and two writes that add work items or back-record orders for them. Reads go through the
 * order class query service and writes go through the update service. Each method stands alone and
 * keeps no state between calls, so no call order is needed. Every call sends the inherited
 * principal plus the pathway, node and registration ID it is given, returns the service's long
 * code, and hands data back in out or ref parameters.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Cp.ValueObject;
using Cp.Opr.Svc;


namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// Client-side controller for treatment work items and orders on one node of one patient's
    /// pathway. Same pattern as the order class controller: one proxy per call, hjalriria ID
    /// appended, exceptions logged and turned into 0.
    /// </summary>
    public class clsDcl_CpDomainCpCureMark : clsDomainController_Base
    {
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strCpPath">路径目录</param>
        /// <param name="intCpNode">节点</param>
        /// <param name="m_strRegisterId">病人ID</param>
        /// <param name="p_objResultArr">查询结果</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetCpCure(string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_objResultArr)
        {
            long lngRes;
            // The table is set before the try so it has a definite value on the exception path.
            // After a failure the caller gets null together with a return of 0, so both should be
            // checked.
            p_objResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                // A fresh proxy is made for each call and held only in this local, so nothing is
                // kept on this instance between calls.
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objLayer.m_lngGetCpCure(this.objPrincipal, strCpPath, intCpNode, m_strRegisterId, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                // A service that itself returned 0 would look the same to the caller, so 0 alone
                // does not say whether the connection or the service failed.
                return 0;
            }
            finally
            {
                // This only clears the local reference; the proxy is not closed or disposed in
                // this method.
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询是否有诊疗、护理工作项存活
        /// </summary>
        public long m_lngCpCureWorkAlive(string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref System.Collections.Generic.List<string> lstCpCureWork)
        {
            long lngRes;
            // The flag defaults to false, so if the call throws the caller sees "nothing alive"
            // along with a return of 0. Check the return code before trusting the flag.
            blnIsUsed = false;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // lstCpCureWork is passed by ref, so the service may fill or replace it. On an
                // exception the caller's reference is not reassigned here.
                lngRes = objLayer.m_lngCpCureWorkAlive(this.objPrincipal, strCpPath, intCpNode, m_strRegisterId, out blnIsUsed, ref lstCpCureWork, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 添加新诊疗项目
        /// </summary>
        public long m_lngDoAddNewCureWork(string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstCpNurseWork, string m_strEmpID)
        {
            long lngRes;
            Inf_clsCpOrderClassUpdate_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                // The employee ID and work item list are sent unchanged, and nothing on this side
                // checks them for null or emptiness; any checking is left to the service.
                lngRes = objLayer.m_lngDoAddNewCureWork(this.objPrincipal, strCpPath, intCpNode, m_strRegisterId, lstCpNurseWork, m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strCpPath">路径目录</param>
        /// <param name="intCpNode">节点</param>
        /// <param name="m_strRegisterId">病人ID</param>
        /// <param name="p_objResultArr">查询结果</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetCpOrder(string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_objResultArr)
        {
            long lngRes;
            p_objResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // This takes the same inputs as m_lngGetCpCure but asks the service for orders
                // instead of work items. The table stays null whenever the catch returns 0.
                lngRes = objLayer.m_lngGetCpOrder(this.objPrincipal, strCpPath, intCpNode, m_strRegisterId, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 诊疗工作项补录医嘱
        /// </summary>
        public long m_lngRetroactiveOrder(string strCpPath, int intCpNode, string m_strRegisterId, System.Collections.Generic.List<string> lstCpNurseWork, string m_strEmpID)
        {
            long lngRes;
            Inf_clsCpOrderClassUpdate_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                // This takes the same argument list as m_lngDoAddNewCureWork but calls the
                // service's back-record operation on the list.
                lngRes = objLayer.m_lngRetroactiveOrder(this.objPrincipal, strCpPath, intCpNode, m_strRegisterId, lstCpNurseWork, m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
    }
}
