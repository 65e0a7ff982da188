/*
 * Forwards employee-extension requests to a service proxy made by clsServiceProxyFactory:
 * combo-box data for a group, update-or-insert of an employee, and lookup of extended data by id.
 * Each method creates a fresh proxy per call and returns the service's value unchanged. Any
 * exception is caught and its message logged, and the method then returns 0, so a 0 result covers
 * both a service reply of 0 and a logged failure.
 */
using System;
using System.Data;
using Newtonsoft.Json.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.BaseInfo.Gui.Domain
{
    public class clsDcl_employeeExtend : clsDomainController_Base
    {
        public long m_lngInitComboxData(String strGroupId, out DataTable dt)
        {
            // 返回结果
            Int64 rtnInt = 0;
            // Assigned before the call so the caller gets a non-null empty table if the call fails
            // before the service assigns dt.
            dt = new DataTable();
            Inf_clsEmployeeManageSvc objProxy = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                rtnInt = objProxy.m_lngInitComboxData(strGroupId, out dt);
            }
            catch (Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsEmployeeManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    // This only drops the local reference; nothing is closed or disposed here.
                    objProxy = null;
                }
            }
            return rtnInt;
        }
        public Int64 m_lngUpdateOrInsert(string strEmpId,clsEmployee_VO objEmp)
        {
            Int64 lng = 0;
            Inf_clsEmployeeManageSvc objProxy = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                // On an exception lng keeps its initial 0, which is what the caller sees.
                lng = objProxy.m_lngUpdateOrInsert(strEmpId, objEmp);
            }
            catch (System.Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsEmployeeManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return lng;
        }
        public Int64 m_lngSelectEmpExtendById(string strEmpId, out DataTable dtb_employeeExtend)
        {
            Int64 lng = 0;
            // As in the combo-box method, the empty table is what the caller gets if the call
            // fails before the service assigns it.
            dtb_employeeExtend = new DataTable();
            Inf_clsEmployeeManageSvc objProxy = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                lng = objProxy.m_lngSelectEmpExtendById(strEmpId,out dtb_employeeExtend);
            }
            catch (System.Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsEmployeeManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return lng;
        }
    }
}
