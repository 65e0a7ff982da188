/*
 * Each public method here is a thin client-side wrapper around the system-parameter service: it
 * creates a fresh proxy through clsServiceProxyFactory, forwards the request together with ids
 * taken from clsGlobalValueTool, and returns the service's long result unchanged. No method keeps
 * state between calls, and none needs to be called before another. When the proxy is null or the
 * call throws, the failure is written through clsLogText instead of being raised, and the method
 * returns 0. Out parameters are set before the service call, so callers get null or an empty table
 * when the service cannot be reached.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;


namespace jalmeDor.Base.BaseInfo.Gui
{
    class clsCtl_SysParamSmp
    {
        /// <summary>
        /// Every read builds a new instance; the class has no fields, so one instance works the
        /// same as any other.
        /// </summary>
        public static clsCtl_SysParamSmp s_object
        {
            get { return new clsCtl_SysParamSmp(); }
        }
        /// <summary>
        /// 新增一个系统参数
        /// </summary>
        /// <param name="sysParamVO"></param>
        /// <returns></returns>
        public long m_lngInsert(clsSysParamVO sysParamVO)
        {
            // 0 is what the caller sees both when the proxy is missing and when the call throws,
            // so a service result of 0 cannot be told apart from those two failures.
            long lngRes = 0;
            // The proxy is created anew on every call; a null proxy sends control to the else
            // branch, which only logs the failure.
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            if (bacSystemParamService != null)
            {
                try
                {
                    // Insert passes the employee id from the global employee object, while delete
                    // and update pass the employee id from the global login info.
                    lngRes = bacSystemParamService.m_lngInsert(sysParamVO, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                }
                catch (Exception e)
                {
                    // The exception is logged and swallowed, so lngRes keeps its initial 0 and
                    // nothing propagates to the form.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }
            return lngRes;
        }

        /// <summary>
        /// 删除一个系统参数
        /// </summary>
        /// <param name="sysParamCode">系统编号</param>
        /// <returns></returns>
        public long m_lngDelete(string sysParamCode)
        {
            long lngRes = 0;
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            if (bacSystemParamService != null)
            {
                try
                {
                    // Deletion is scoped to the current hjalriria, so the same code under another
                    // hjalriria is untouched.
                    lngRes = bacSystemParamService.m_lngDelete(sysParamCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                }
                catch (Exception e)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }
            return lngRes;
        }

        /// <summary>
        /// 修改一个系统参数
        /// </summary>
        /// <param name="sysParamVO"></param>
        /// <returns></returns>
        public long m_lngUpdate(clsSysParamVO sysParamVO, string[] p_strControlsNameArr)
        {
            long lngRes = 0;
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            if (bacSystemParamService != null)
            {
                try
                {
                    // The control name array is passed through unchanged; no hjalriria id is sent
                    // on update, so the VO itself must identify the record.
                    lngRes = bacSystemParamService.m_lngUpdate(sysParamVO, p_strControlsNameArr, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                }
                catch (Exception e)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }
            return lngRes;
        }

        /// <summary>
        /// 查询系统参数信息
        /// </summary>
        /// <returns></returns>
        public long m_lngFind(out clsSysParamVO[] arrParams)
        {
            long lngRes = 0;
            // An out parameter has to be assigned on every path, and this null is what the caller
            // gets back when no proxy is created.
            arrParams = null;
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            if (bacSystemParamService != null)
            {
                try
                {
                    // Only the current hjalriria id is sent, with no filter text, so the service
                    // decides what the full list for that id is; compare m_lngSearch, which adds
                    // the search string.
                    lngRes = bacSystemParamService.m_lngFind(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrParams);
                    
                }
                catch (Exception e)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }
            return lngRes;
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="strSearch"></param>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        public long m_lngSearch(string strSearch, out clsSysParamVO[] arrParams)
        {
            long lngRes = 0;
            // Preset to null for the same reason as in m_lngFind; it is only replaced if the
            // service call assigns it.
            arrParams = null;
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            if (bacSystemParamService != null)
            {
                try
                {
                    // Search is limited to the current hjalriria; matching rules are left to the
                    // service.
                    lngRes = bacSystemParamService.m_lngSearch(strSearch, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrParams);
                }
                catch (Exception e)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }

            return lngRes;
        }

        /// <summary>
        /// 加载参数的修改记录
        /// </summary>
        /// <param name="p_strParamCode"></param>
        /// <param name="p_dtResult"></param>
        public long m_lngLoadModifyRecords(string p_strParamCode, out DataTable p_dtResult)
        {
            //初始化
            long lngRes = 0;
            // The table is created up front so the caller gets a non-null, empty DataTable when
            // the proxy cannot be created.
            p_dtResult = new DataTable();
            
            //中间件对象
            Inf_clsSysParamSvc bacSystemParamService = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            
            // The change history is looked up by parameter code within the current hjalriria.
            if (bacSystemParamService != null)
            {
                try
                { 
                    //数据库操作返回值
                    lngRes = bacSystemParamService.m_lngLoadModifyRecords(p_strParamCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
                }
                catch (Exception e)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                }
                finally
                {
                    // Clearing the variable only drops the local reference; nothing is disposed or
                    // closed here.
                    bacSystemParamService = null;
                }
            }
            else
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("无法连接中间件clsSysParamSvc");
            }

            return lngRes;
        }
    }
}
