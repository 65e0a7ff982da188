/*
 * Wraps calls to the charge-dictionary middleware for mapping order items to departments. Each
 * method creates a service proxy through clsServiceProxyFactory, passes its arguments on, and
 * returns the service's long result together with its out data. Every method except
 * m_lngGetDepartmentList also sends the hjalriria id from clsGlobalValueTool.m_OblGlobalHjalriria,
 * so that global must be set before they are called. Reads go through Inf_clsSvc_ChargeDict_Query,
 * and only m_lngSaveAllData writes, through Inf_clsSvc_ChargeDict_Update. An exception is caught
 * and logged through clsLogText, and the method then returns 0 instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// Declares no fields of its own, so its methods share no state here and can be called in any
    /// order.
    /// </summary>
    public class clsCtl_DeptOrderdicCat : clsController_Base
    {
        public clsCtl_DeptOrderdicCat()       {        }      

        #region 公共方法

        /// <summary>
        /// 调用中间件取得科室
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        public long m_lngGetDepartmentList(string p_strHjalririaId,string p_strEmpID, ref System.Data.DataTable p_dtbResult)
        {
            // Starts at 0 and is only overwritten by the service call, so if creating the proxy or
            // calling the service throws, the method returns 0.
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The hjalriria id comes from the caller here. Because p_dtbResult is passed to
                // the service as an out argument, the service cannot read the table the caller
                // passed in by ref and must assign a new one.
                lngRes = objService.m_lngGetDepartmentList(p_strHjalririaId,p_strEmpID, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Failures are only logged. The caller sees them only as the returned 0, with no
                // exception and no message box.
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    // Only drops the local reference. No Close or Dispose is called on the proxy
                    // here.
                    objService = null;
                }
            }
            return lngRes;
        }

       /// <summary>
       /// 获取登录人所关联的科室
       /// </summary>
       /// <param name="p_deptid"></param>
       /// <param name="p_dtbEntry"></param>
       /// <param name="strEmpID"></param>
       /// <param name="intType"></param>
       /// <returns></returns>
        public long m_lngGetEntry(string p_deptid ,ref System.Data.DataTable p_dtbEntry,string strEmpID,int intType)
        {
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The hjalriria id comes from the global hjalriria info, unlike
                // m_lngGetDepartmentList, which takes it from the caller.
                lngRes = objService.m_lngGetOrderEntry(p_deptid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEntry, strEmpID, intType);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取登录人所关联的科室
        /// </summary>
        /// <param name="p_lstdeptid"></param>
        /// <param name="p_dtbEntry"></param>
        /// <param name="strEmpID"></param>
        /// <param name="intType"></param>
        /// <returns></returns>
        public long m_lngGetEntry(List<string> p_lstdeptid, ref System.Data.DataTable p_dtbEntry, string strEmpID, int intType)
        {
            // Same result rules as the single-department overload: 0 after any caught exception,
            // otherwise the service's own code.
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Sends the whole list of department ids in one call. The service overload is
                // picked at compile time from the List<string> argument, not from the
                // single-string form above.
                lngRes = objService.m_lngGetOrderEntry(p_lstdeptid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEntry, strEmpID, intType);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取所有项目主类
        /// </summary>
        /// <param name="p_objOrderCateArr"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderCate( out clsT_aid_bih_ordercate_VO[] p_objOrderCateArr)
        {
            // An out parameter must be assigned on every path, including the catch path. If the
            // failure happens before the service assigns it, the caller gets a null array and a 0
            // result.
            p_objOrderCateArr = null ;
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null; 
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The category array comes back from the service and is passed to the caller as
                // is, with no filtering here.
                lngRes = objService.m_lngGetAidOrderCate(""
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objOrderCateArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取医嘱字典
        /// </summary>
        /// <param name="p_strMedType">类型</param>
        /// <param name="p_strFindText">检索文字</param>
        /// <param name="p_intCount">返回记录数</param>
        /// <param name="p_blnStop">停用是否显示</param>
        /// <param name="p_dtbOrderdic">医嘱字典</param>
        public long m_lngFindOrderdic(string p_strMedType, string p_strFindText, int p_intCount, bool p_blnStop, out DataTable p_dtbOrderdic)
        {
            // Starts as null so the out rule holds even when the proxy cannot be created. Callers
            // must check for null before using the table.
            p_dtbOrderdic = null;
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The type, search text, count and stop flag are passed on unchanged, with the
                // global hjalriria id added before the out table. Nothing here checks the count or
                // the text, so any value the caller gives reaches the service.
                lngRes = objService.m_lngFindOrderDic(p_strMedType,p_strFindText,p_intCount,p_blnStop,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbOrderdic);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query )操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取收费项目
        /// </summary>
        public long m_lngGetChargeItem(string strText, string strCatName, bool isShowStop, out DataTable dtChargeItem)
        {
            // Null until the service assigns it, so a caught failure before that point leaves the
            // caller with a null table and 0.
            dtChargeItem = null;
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // strText, strCatName and isShowStop go through as given, and the hjalriria id is
                // inserted just before the out table.
                lngRes = objService.m_lngGetChargeItem(strText,strCatName, isShowStop, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtChargeItem);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
     
        #endregion

        #region 中间层调用

        /// <summary>
        /// 医嘱项目科室对应关系的批量增加与删除
        /// </summary>
        /// <param name="p_strEmpID">医生ID</param>
        /// <param name="p_stringDeptID">科室ID</param>
        /// <param name="p_lstAddData">被添加医嘱ID列表</param>
        /// <param name="p_lstDelData">被删除医嘱ID列表</param>
        /// <param name="intType">项目</param>
        /// <returns>执行状态Log</returns>
        public long m_lngSaveAllData(string p_strEmpID, string p_stringDeptID, List<string> p_lstAddData, List<string> p_lstDelData, int intType)
        {
            // 0 is also returned when the update throws, so a caller cannot tell a logged failure
            // apart from a service that itself returned 0.
            long lngRes = 0;
            Inf_clsSvc_ChargeDict_Update objService = null;
            try
            {
                // Both the add list and the delete list go in one service call. Neither list is
                // checked here for null, emptiness or overlap.
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // Uses the update service, unlike the other methods here, and takes the hjalriria
                // id from the global hjalriria info.
                lngRes = objService.m_lngSaveAllData(p_strEmpID, p_stringDeptID,
                    p_lstAddData, p_lstDelData, intType,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The log text names the update service, which separates batch-save failures from
                // the query failures logged by the other methods.
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取收费项目类型字典
        /// </summary>
        public long m_lngGetChargeItemCat(out DataTable dtChargeItemCat)
        {
            // Takes no filter. The only input is the global hjalriria id, and dtChargeItemCat
            // stays null if the call fails before the service assigns it.
            dtChargeItemCat = null;
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                lngRes = objService.m_lngGetChargeItemCat(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtChargeItemCat);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion

    }
}
