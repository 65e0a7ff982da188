/*
 * Wraps login-related service calls: setting the local clock to the database time, recording a
 * login and later its exit time, changing a password, and marking an employee online or logged
 * off. Every method except the clock sync creates a fresh proxy from clsServiceProxyFactory and
 * logs and swallows any exception. The methods that return a code give back the service's result,
 * which stays 0 when the call throws. The login-record methods and the password change take the
 * hjalriria ID from the global hjalriria object, while the online and logoff calls take it as an
 * argument.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 登录设置值工具
    /// </summary>
    public class clsLoginSetValueTool
    {
        /// <summary>
        /// 系统初始化时同步app与数据库的时间
        /// </summary>
        public static void m_mthSyncTime()
        {
            // Reads the database's current time and sets the machine clock to it. There is no try
            // block, so any exception from either call reaches the caller.
            clsGetCurrentTime objGetCurTime = new clsGetCurrentTime();
            clsSetSystemTime.m_mthSetSystemTime(objGetCurTime.m_dtmDateTimeNowFromDB());
        }

        /// <summary>
        /// 登录信息
        /// </summary>
        /// <param name="strMachineName">机器名</param>
        /// <param name="strMacAddress">机器地址</param>
        /// <param name="dtLogTime">登录时间</param>
        /// <param name="strRoleID">角色</param>
        /// <param name="strEmpID">登录员工</param>
        /// <param name="p_lngIndex">操作log索引</param>
        /// <returns>执行成功标志</returns>
        public long m_lngInsertLoginInfo(string strMachineName, string strMacAddress, DateTime dtLogTime, string strRoleID, string strEmpID, out long p_lngIndex)
        {
            // 0 is returned when the proxy cannot be created or the call throws, so a thrown error
            // and a service result of 0 look the same to the caller.
            long lngRes = 0;
            // Assigned before the try so the out parameter has a value even when the call throws;
            // callers then get index 0.
            p_lngIndex = 0;
            Inf_clsLoginSetValueSvc clsLogin = null;
            try
            {
                clsLogin = (Inf_clsLoginSetValueSvc)clsServiceProxyFactory.Create<Inf_clsLoginSetValueSvc>();
                // The hjalriria ID is read from global state, so the global hjalriria object must be
                // loaded before logins are recorded. The index returned here is what
                // m_lngUpdateLoginInfo needs later to stamp the exit time.
                lngRes = clsLogin.m_lngInsertLoginInfo(strMachineName, strMacAddress, dtLogTime, strRoleID, strEmpID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lngIndex);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsLoginSetValueSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsLogin != null)
                    clsLogin = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新退出时间
        /// </summary>
        /// <param name="p_lngIndex">操作log索引</param>
        /// <param name="dtExitTime">退出时间</param>
        /// <returns>执行成功标志</returns>
        public long m_lngUpdateLoginInfo(long p_lngIndex, DateTime dtExitTime)
        {
            long lngRes = 0;
            Inf_clsLoginSetValueSvc clsLogin = null;
            try
            {
                clsLogin = (Inf_clsLoginSetValueSvc)clsServiceProxyFactory.Create<Inf_clsLoginSetValueSvc>();
                // The index from m_lngInsertLoginInfo selects the record, and the hjalriria ID
                // again comes from global state.
                lngRes = clsLogin.m_lngUpdateLoginInfo(p_lngIndex, dtExitTime,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsLoginSetValueSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsLogin != null)
                    clsLogin = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="strNewPassword">新密码</param>
        /// <returns>执行成功标志</returns>
        public long m_lngChangePassword(string strEmpID, string strNewPassword)
        {
            long lngRes = 0;
            Inf_clsLoginSetValueSvc clsLogin = null;
            try
            {
                clsLogin = (Inf_clsLoginSetValueSvc)clsServiceProxyFactory.Create<Inf_clsLoginSetValueSvc>();
                // The new password is forwarded unchanged to the service together with the global
                // hjalriria ID.
                lngRes = clsLogin.m_lngChangePassword(strEmpID, strNewPassword,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsLoginSetValueSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsLogin != null)
                    clsLogin = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 激活系统
        /// </summary>
        /// <param name="strEmpId">员工ID</param>
        /// <param name="strHjalririaId">账户标识</param>
        /// <param name="dtActiveDat">激活时间</param>
        public void m_mthActiveOnlin(string strEmpId, string strHjalririaId, DateTime dtActiveDat)
        {
            Inf_clsGlobalDataSvc objGlobalData = null;
            try
            {
                // Uses the global data service, not the login service, and takes the hjalriria ID
                // from the caller instead of global state. The service's return value is
                // discarded, so the caller learns nothing about success.
                objGlobalData = (Inf_clsGlobalDataSvc)clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                objGlobalData.m_lngActiveOnlin(strEmpId, strHjalririaId, dtActiveDat);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件(Inf_clsGlobalDataSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objGlobalData != null)
                {
                    objGlobalData = null;
                }
            }
            return;
        }
        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="strEmpId">员工ID</param>
        /// <param name="strHjalririaId">账户标识</param>
        public void m_mthLoginOff(string strEmpId, string strHjalririaId)
        {
            Inf_clsGlobalDataSvc objGlobalData = null;
            try
            {
                objGlobalData = (Inf_clsGlobalDataSvc)clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                // Counterpart of m_mthActiveOnlin; any failure is only logged.
                objGlobalData.m_lngLoginOff(strEmpId, strHjalririaId);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件(Inf_clsGlobalDataSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objGlobalData != null)
                {
                    objGlobalData = null;
                }
            }
            return;
        }
    }
}
