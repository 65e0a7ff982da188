/*
 * Wraps remote middleware services for the inpatient nurse station so that forms can call them
 * with plain arguments. Every method follows one pattern: set its out values to a default, create
 * a proxy for one service interface through clsServiceProxyFactory, forward the arguments with the
 * hjalriria ID read from clsGlobalValueTool, and return the service's long result. Any exception
 * is logged through clsLogText and swallowed, whether it comes from creating the proxy, reading
 * the globals or the call itself, so the caller gets 0 and the defaults. The methods share no
 * instance state except objPrincipal from the base class, and they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 住院护士站报表及医嘱相关的中间件调用类
    /// </summary>
    public class clsDcl_Report_d_bih : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 根据查询码查询病区
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="objItemArr"></param>
        /// <returns></returns>
        internal long m_lngFindArea(string strFindCode, out jalmeDor.Ipd.ValueObject.clsBIHArea[] objItemArr)
        {
            // The empty array is the result whenever proxy creation fails, so in that case a
            // caller can read objItemArr.Length without a null check; for example, a factory
            // failure gives Length 0 and a return of 0.
            objItemArr = new jalmeDor.Ipd.ValueObject.clsBIHArea[0];

            // 0 is also what the caller gets after any caught exception, so the return value alone
            // cannot tell a failure apart from a service that itself returned 0.
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc proxy = null;

            try
            {
                // The factory call is inside the try, so a failure to build the proxy is logged
                // and swallowed in the same way as a failure of the call.
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc>();
                // The hjalriria ID is read from global state on every call. If m_OblGlobalHjalriria
                // is null, the NullReferenceException is thrown inside the try, caught below and
                // logged, and the method returns 0.
                returnValue = proxy.m_lngFindArea(objPrincipal, strFindCode, out objItemArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // A new clsLogText is created for each failure; the logged text holds the service
                // and method name plus ex.Message, without the stack trace.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrdersPrintSvc.m_lngFindArea)操作异常，" + ex.Message);
            }
            finally
            {
                // This only clears the local reference; no Dispose or Close is called on the proxy
                // anywhere in this class.
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据住院ID查询医嘱信息
        /// </summary>
        /// <param name="p_strRegisterid"></param>
        /// <param name="arrOrder"></param>
        /// <returns></returns>
        internal long GetOrderByRegisterId(string p_strRegisterid, out jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder)
        {
            // As in m_lngFindArea, arrOrder starts as a zero-length array, so a caller that gets 0
            // back after a factory failure still holds a non-null array.
            arrOrder = new jalmeDor.Ipd.ValueObject.clsBIHOrder[0];
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc proxy = null;

            try
            {
                // A new proxy is created on every call; none is cached on the instance between
                // methods.
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc>();
                // p_strRegisterid is passed through unchanged; a null or empty value is not
                // screened here and reaches the service as it is.
                returnValue = proxy.GetOrderByRegisterId(objPrincipal, p_strRegisterid, out arrOrder, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrdersPrintSvc.GetOrderByRegisterId)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据住院病人ID,得到所有医嘱及其医嘱项目
        /// </summary>
        /// <param name="registerid_chr"></param>
        /// <param name="m_dtChargeList"></param>
        /// <returns></returns>
        internal long m_lngGetOrderByRegisterid(string registerid_chr, out DataTable m_dtChargeList)
        {
            // Unlike the array-returning methods above, the table defaults to null, so callers
            // must check for null before reading rows when the call fails early.
            m_dtChargeList = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc>();
                // This uses the doctor-advice service interface rather than the print service used
                // above; the hjalriria ID is still the last argument.
                returnValue = proxy.m_lngGetOrderByRegisterid(objPrincipal, registerid_chr, out m_dtChargeList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsDoctorAdviceSvc.m_lngGetOrderByRegisterid)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 得到医嘱的特殊执行状态
        /// </summary>
        internal long m_lngAddGetSPECORDERCATE(out jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo)
        {
            long returnValue = 0;
            // The value object comes back through out. Whatever the service writes back becomes the
            // result, and it stays null when the proxy cannot be created.
            m_objSpecateVo = null;
            // The proxy is typed to the base-service interface from jalmeDor.Ipd.Base.Svc, not to
            // one of the nurse-station interfaces that the other methods use.
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHSPM_Svc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Base.Svc.Inf_clsBIHSPM_Svc>();
                // The returned value object goes back to the caller as it is; nothing here reads
                // or checks its fields.
                returnValue = proxy.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        ///  <summary>
        /// 得到执行科室下拉列表
        ///  </summary>
        ///  <param name="p_objAreaArr"></param>
        ///  <returns></returns>
        public long m_lngGetDeptInfo(out jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objAreaArr)
        {
            // This method is public, unlike the internal ones above, so code outside this assembly
            // can call it too; the zero-length array default works the same way.
            p_objAreaArr = new Ipd.ValueObject.clsBIHArea[0];
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsHISDoctorAdviceNoTransation_Svc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                // The service gets no filter argument, so the returned list depends only on
                // objPrincipal and the hjalriria ID.
                returnValue = proxy.m_lngGetDeptInfo(objPrincipal, out p_objAreaArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISDoctorAdviceNoTransation_Svc.m_lngGetDeptInfo)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 得到执行状态
        /// </summary>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // The zero-length default means a factory failure gives Length 0 instead of null,
            // which a combo box binding can take without a null check.
            p_objResultArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[0];
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The second argument is always an empty string here; no caller value reaches it.
                // The array comes back through out and replaces the empty one.
                returnValue = proxy.m_lngGetAidOrderCate(objPrincipal, "", out p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery.m_lngGetAidOrderCate)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 获得执行时间医嘱
        /// </summary>
        /// <param name="lstOrderID"></param>
        /// <param name="dt"></param>
        /// <param name="SecondMax"></param>
        /// <returns></returns>
        public long m_lngGetExecute(List<string> lstOrderID, out DataTable dt, ref string SecondMax)
        {
            // dt defaults to null here, not to an empty table.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC>();
                // SecondMax is passed by ref, so the caller's current value goes to the service
                // and whatever the service writes back replaces it. If proxy creation throws, the
                // call never runs and SecondMax keeps the caller's value. A null or empty
                // lstOrderID is not short-circuited here and still goes to the service.
                returnValue = proxy.m_lngGetExecute(objPrincipal, lstOrderID, out dt, ref SecondMax, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonUseOrderDicSVC.m_lngGetExecute)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 得到医嘱的单据类型
        /// </summary>
        internal long m_lngGetOrderCPClassName(string p_strOrderID, out string p_strCPClassName)
        {
            long returnValue = 0;
            // The out name starts as string.Empty rather than null, so after an early failure a
            // caller holds an empty name and a return of 0.
            p_strCPClassName = string.Empty;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc proxy = null;

            try
            {
                // The doctor-advice interface is the same one used by m_lngGetOrderByRegisterid,
                // m_lngGetHistoryPatient and m_lngGetTreeOrderTable.
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc>();
                returnValue = proxy.m_lngGetOrderCPClassName(objPrincipal, p_strOrderID, out p_strCPClassName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrderExec_Supported_Svc.m_lngGetOrderCPClassName)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }


        /// <summary>
        /// 修改时间方法
        /// </summary>
        public long m_lngModifyTime(DateTime newTime, string strEmpID, string strEmpName, Hashtable hasOrder, string OrderID)
        {
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC>();
                // newTime, both employee fields, the hasOrder table and OrderID are forwarded in
                // the order given; this method reads none of them itself.
                returnValue = proxy.m_lngModifyTime(objPrincipal, newTime, strEmpID, strEmpName, hasOrder, OrderID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonUseOrderDicSVC.m_lngModifyTime)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 修改核对时间
        /// </summary>
        /// <param name="newTime"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strEmpName"></param>
        /// <param name="listOrders"></param>
        /// <returns></returns>
        public long m_lngModifyCheckTime(DateTime newTime, string strEmpID, string strEmpName, List<string> listOrders)
        {
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC>();
                // No objPrincipal is sent on this call, unlike m_lngModifyTime on the same
                // interface; the only identity values passed are strEmpID, strEmpName and the
                // hjalriria ID.
                returnValue = proxy.m_lngModifyCheckTime(newTime, strEmpID, strEmpName, listOrders, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonUseOrderDicSVC.m_lngModifyCheckTime)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }
        /// <summary>
        /// 根据医护人员Id获取角色数组
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="arrRoles"></param>
        /// <returns></returns>
        public long m_lngGetRolesByID(string strEmpID, out ArrayList arrRoles)
        {
            // arrRoles defaults to null; it is an untyped ArrayList, and this method does not fix
            // the type of its elements.
            arrRoles = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC>();
                // strEmpID is sent as given; the roles list comes back through out together with
                // the service's return value.
                returnValue = proxy.m_lngGetRolesByID(objPrincipal, strEmpID, out arrRoles, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonUseOrderDicSVC.m_lngGetRolesByID)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="p_lstBIHOrder"></param>
        /// <returns></returns>
        public long m_lngUpdateOrderCheckageStatus(List<jalmeDor.Ipd.ValueObject.clsBIHOrder> p_lstBIHOrder)
        {
            // No out value is involved; the only result is the long from the service, or 0 if
            // anything throws.
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc>();
                // The whole list goes over in one call; an empty list is still sent, and this
                // method does not look at any order in it.
                returnValue = proxy.m_lngUpdateOrderCheckageStatus(objPrincipal, p_lstBIHOrder, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrderdicChargeSvc.m_lngUpdateOrderCheckageStatus)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取历史点滴病人
        /// </summary>
        /// <param name="zyh">病人住院号</param>
        /// <param name="m_dtHistoryPatient">病人结果</param>
        /// <returns></returns>
        internal long m_lngGetHistoryPatient(string zyh, out DataTable m_dtHistoryPatient)
        {
            // The table defaults to null, so a factory failure gives a null table and a return of
            // 0.
            m_dtHistoryPatient = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc>();
                // zyh is forwarded unchanged after objPrincipal; the result table comes back
                // through out.
                returnValue = proxy.m_lngGetHistoryPatient(objPrincipal, zyh, out m_dtHistoryPatient, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsDoctorAdviceSvc.m_lngGetHistoryPatient)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 取得树型菜单的Table
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="m_arrOrderExecTable"></param>
        /// <param name="m_arrTreeOrderTable"></param>
        /// <returns></returns>
        internal long m_lngGetTreeOrderTable(string m_strRegisterID, out DataTable m_arrOrderExecTable, out DataTable m_arrTreeOrderTable)
        {
            // Both tables start as null and are filled by a single service call, so when proxy
            // creation fails the caller gets null for both.
            m_arrOrderExecTable = null;
            long returnValue = 0;
            m_arrTreeOrderTable = null;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsDoctorAdviceSvc>();
                // The register ID is the only input besides objPrincipal and the hjalriria ID, and
                // the service fills the exec table first and the tree table second.
                returnValue = proxy.m_lngGetTreeOrderTable(objPrincipal, m_strRegisterID, out m_arrOrderExecTable, out m_arrTreeOrderTable, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsDoctorAdviceSvc.m_lngGetTreeOrderTable)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 获得检体采集标本数据
        /// </summary>
        /// <param name="dtListName">下拉列表内容</param>
        /// <returns>执行结果</returns>
        public long m_lngGetOrderListTable(out DataTable dtListName)
        {
            // dtListName defaults to null when the proxy cannot be built.
            dtListName = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc>();
                // The only inputs are objPrincipal and the hjalriria ID, so repeated calls differ
                // only if the data on the service side changes.
                returnValue = proxy.m_lngGetOrderListTable(objPrincipal, out dtListName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrderdicChargeSvc.m_lngGetOrderListTable)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 保存执行科室的是否弹出窗口，和弹出窗口中显示的科室
        /// </summary>
        /// <param name="p_strSeq">医嘱XH</param>
        /// <param name="p_strExeDeptID">执行科室ID</param>
        /// <returns></returns>
        public long m_lngUpdateExeDeptID(int m_intType, string p_strSeq, string p_strExeDeptID, string m_strOrderId)
        {
            long returnValue = 0;
            // This uses the same charge-dictionary interface as m_lngUpdateOrderCheckageStatus and
            // m_lngGetOrderListTable.
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrderdicChargeSvc>();
                // None of the four arguments is checked here; all go to the service as given,
                // along with the hjalriria ID.
                returnValue = proxy.m_lngUpdateExeDeptID(objPrincipal, m_intType, p_strSeq, p_strExeDeptID, m_strOrderId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrderdicChargeSvc.m_lngUpdateExeDeptID)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 查询手环打印信息
        /// </summary>
        internal long m_lngGetWristBandInfo(string m_strInPatientId, out DataTable dt)
        {
            // dt defaults to null, so a caller printing the wristband must handle a null table
            // after an early failure.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsHISDoctorAdviceNoTransation_Svc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Svc.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                // m_strInPatientId is forwarded unchanged after objPrincipal.
                returnValue = proxy.m_lngGetWristBandInfo(objPrincipal, m_strInPatientId, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // The logged text names only the interface and not the method, so to trace this
                // entry in the log search for Inf_clsHISDoctorAdviceNoTransation_Svc.
                objLogText.LogError("连接中间件Inf_clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 方法修改非护护术医嘱说明
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_intFh"></param>
        /// <param name="p_strXZ"></param>
        /// <param name="p_strZX"></param>
        /// <param name="p_strHD"></param>
        /// <param name="p_strTZ"></param>
        /// <param name="p_lstOrderIds"></param>
        /// <param name="p_strMode"></param>
        internal long m_lngModifyFHsj(string p_strOrderId, int p_intFh, string p_strXZ, string p_strZX, string p_strHD, string p_strTZ,
            List<string> p_lstOrderIds, string p_strMode)
        {
            // No out values here; the result is only the long from the service, or 0 after a
            // caught exception.
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc>();
                // C# evaluates arguments left to right before the call runs, so the hjalriria ID,
                // the employee ID from m_ObjGlobalEmployee and the result of m_strGetMacInfo() are
                // all read first. If m_ObjGlobalEmployee is null, the NullReferenceException is
                // caught below and the service is never called. No objPrincipal is sent; the
                // employee ID and machine info go as the last two arguments.
                returnValue = proxy.m_lngModifyFHsj(p_strOrderId, p_intFh, p_strXZ, p_strZX, p_strHD, p_strTZ, p_lstOrderIds, p_strMode,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_strGetMacInfo());
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrdersPrintSvc.m_lngModifyFHsj)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取非护非术医嘱的检查说明信息.
        /// </summary>
        /// <param name="p_dtdFH"></param>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        internal long m_lngGetOrderFhInfos(out System.Data.DataTable p_dtdFH, string p_strRegisterId)
        {
            long returnValue = 0;
            // p_dtdFH starts as an empty DataTable rather than null, unlike every other
            // table-returning method here, so after a factory failure a caller can read Rows.Count
            // and gets 0, with a return of 0.
            p_dtdFH = new DataTable();
            jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsOrdersPrintSvc>();
                // In this signature the out table comes first and the register ID second, and no
                // objPrincipal is passed.
                returnValue = proxy.m_lngGetOrderFhInfos(out p_dtdFH, p_strRegisterId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsOrdersPrintSvc.m_lngGetOrderFhInfos)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }

        /// <summary>
        /// 修改医嘱创建时间
        /// </summary>
        /// <param name="newTime"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strEmpName"></param>
        /// <param name="p_listOrders"></param>
        /// <returns></returns>
        public long m_lngModifyCreateTime(DateTime newTime, string strEmpID, string strEmpName, List<string> p_listOrders)
        {
            long returnValue = 0;
            jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC proxy = null;

            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Svc.Inf_clsCommonUseOrderDicSVC>();
                // This has the same argument shape as m_lngModifyCheckTime: no objPrincipal, a new
                // time, the employee ID and name, a list of order IDs, then the hjalriria ID.
                returnValue = proxy.m_lngModifyCreateTime(newTime, strEmpID, strEmpName, p_listOrders, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonUseOrderDicSVC.m_lngModifyCreateTime)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null) { proxy = null; }
            }
            return returnValue;
        }
    }
}
