/*
 * Wraps order class maintenance for the client. It can check whether a class is referenced within
 * a department, list classes, look up a class ID by name and pinyin code, and add, change or
 * delete a class through a value object. It also looks up departments. Queries use the order class
 * query service, edits use the update service, and the department search uses the dictionary query
 * service. The methods keep no fields of their own and use only the inherited principal and the
 * global hjalriria object, so they can be called in any order.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Cp.ValueObject;
using Cp.Opr.Svc;
using Cp.Dict.Svc;


namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// Client-side controller for order classes and the department lookup. Every method creates a
    /// new service proxy per call, passes the current hjalriria's ID as the last argument, and
    /// returns the service's result code unchanged. On any exception the message is only logged and
    /// 0 is returned, so callers should read 0 as failure; nothing is rethrown.
    /// </summary>
    public class clsDcl_CpDomainOrderClass : clsDomainController_Base
    {
        /// <summary>
        /// 查询医嘱大类ID（名称）是否有引用
        /// </summary>
        /// <param name="p_strOrderClass">医嘱大类ID</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_blnIsUsed">返回true或false值的参数</param>
        /// <returns>成功或失败值</returns>
        public long m_lngCheckInvoiceNOIsUsed(string p_strOrderClass, string p_strDeptID, out bool p_blnIsUsed)
        {
            // The flag starts as true, so if the call throws the caller gets "in use" with a
            // return of 0. A caller that reads only the flag would then treat the class as
            // referenced.
            p_blnIsUsed = true;
            long lngRes;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // The hjalriria ID is read from global state inside the try, so if that global
                // object is null the exception is caught like a service failure and 0 comes back.
                lngRes = objLayer.m_lngCheckInvoiceNOIsUsed(this.objPrincipal, p_strOrderClass, p_strDeptID, out p_blnIsUsed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                // Only the fixed prefix and the exception message are written; the arguments and
                // stack trace are not, so the log alone does not show which class or department
                // was involved.
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                // Setting the local to null is all the cleanup done; the proxy itself is not
                // closed here.
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 新增医嘱大类名称
        /// </summary>
        /// <param name="objSaveVO">医嘱大类名称</param>
        /// <returns>数据修改状态</returns>
        public long m_lngDoAddNewOrderClass(clsCpOrderClass_VO objSaveVO)
        {
            long lngRes;
            Inf_clsCpOrderClassUpdate_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                // The value object is passed on as given, and none of its fields are read here.
                // Any check of objSaveVO, including for null, happens in the service call, and if
                // that throws the method returns 0.
                lngRes = objLayer.m_lngDoAddNewOrderClass(this.objPrincipal, objSaveVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + objEx.Message);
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
        /// 获取所有医嘱大类名称
        /// </summary>
        /// <param name="p_intClass">医嘱大类</param>
        /// <param name="p_strAppuserid_chr">科室ID</param>
        /// <param name="CpOrderClassArr">医嘱大类返回值</param>
        public long m_lngGetApplyInvoice(int p_intClass, string p_strAppuserid_chr, out clsCpOrderClass_VO[] CpOrderClassArr)
        {
            long lngRes;
            // The array stays null until the service fills it. On the exception path the caller
            // gets a null array, not an empty one, together with 0.
            CpOrderClassArr = null;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // p_intClass and the department ID are forwarded unchanged; the service decides
                // which classes come back for them.
                lngRes = objLayer.m_lngGetApplyInvoice(this.objPrincipal, p_intClass, p_strAppuserid_chr, out CpOrderClassArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
        /// 查询科室
        /// </summary>
        /// <param name="p_strEmpID">用户ID</param>
        /// <param name="p_objResultArr">查询结果</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetAllArea(string p_strEmpID, out DataTable p_objResultArr)
        {
            long lngRes;
            p_objResultArr = null;
            Inf_clsCpDictQuerySvc objLayer = null;
            try
            {
                // This uses the dictionary query service rather than the order class one, which is
                // why this file also imports Cp.Dict.Svc.
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();
                // Unlike the other calls here, this one passes no principal, only the employee ID
                // and the hjalriria ID.
                lngRes = objLayer.m_lngSeachKS(p_strEmpID, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
        ///删除医嘱大类名称（并修改）
        /// </summary>
        /// <param name="objSaveVO">医嘱大类名称</param>
        /// <returns>数据修改状态</returns>
        public long m_lngDoChangeOrderClass(clsCpOrderClass_VO objSaveVO)
        {
            long lngRes;
            Inf_clsCpOrderClassUpdate_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                // As with the add and delete calls, one value object goes in and a status code
                // comes out. The whole edit is one service call, so this side holds no partial
                // state to undo if it fails.
                lngRes = objLayer.m_lngDoChangeOrderClass(this.objPrincipal, objSaveVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + objEx.Message);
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
        /// 根据医嘱大类名称获取医嘱大类ID
        /// </summary>
        /// <param name="p_strClassName">医嘱大类名称</param>
        /// <param name="p_strPyCode">拼音</param>
        /// <param name="strID">医嘱大类ID</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetCnID(string p_strClassName, string p_strPyCode, out string strID)
        {
            long lngRes;
            // strID starts as an empty string, so on failure it is empty rather than null. Test
            // the return code before using it as an ID.
            strID = "";
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // Both the class name and the pinyin code are sent, and the service decides how
                // they are matched to find the ID.
                lngRes = objLayer.m_lngGetCnID(this.objPrincipal, p_strClassName, p_strPyCode, out strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
        /// 删除医嘱大类名称
        /// </summary>
        /// <param name="objSaveVO">医嘱大类名称</param>
        /// <returns>数据修改状态</returns>
        public long m_lngDoDelOrderClass(clsCpOrderClass_VO objSaveVO)
        {
            long lngRes;
            Inf_clsCpOrderClassUpdate_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                // The wrapper and the service method have different names (m_lngDoDelOrderClass
                // calls m_lngDelOrderClass), so search for the latter when tracing the server
                // side.
                lngRes = objLayer.m_lngDelOrderClass(this.objPrincipal, objSaveVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + objEx.Message);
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
