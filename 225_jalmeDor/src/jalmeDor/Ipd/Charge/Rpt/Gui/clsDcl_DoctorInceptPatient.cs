/*
 * Wraps the remote doctor-intake query service for the report screens. Each public method builds a
 * new Inf_clsDoctorInceptPatientQuerySvc proxy and forwards its filters to it, with objPrincipal
 * first and the current hjalriria ID last. It then passes back the service's long result and its
 * DataTable. No state is kept on the controller between calls, so the methods do not depend on one
 * another and can be called in any order. A failure is written to clsLogText with only the
 * exception message, and the caller gets a return of 0.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Each method creates a new service proxy per call and scopes the query to the current
    /// hjalriria ID, which is passed as the last argument. Errors are logged and never rethrown.
    /// </summary>
    class clsDcl_DoctorInceptPatient : jalmeDor.Base.Gui.clsDomainController_Base
    {
       
        #region 根据查询条件统计医生接诊人数

        /// <summary>
        /// 根据查询条件统计医生接诊人数
        /// </summary>
        /// <param name="p_strStartDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_strType">科室类型</param>
        /// <param name="p_blnIns">是否输出按医生明显数据：true-输出，false-不输出</param>
        /// <returns>返回执行结果</returns>
        public long m_lngGetDoctorInceptPatientDate(string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus,string p_strDeptId, bool p_blnIns, out DataTable p_dtbData)
        {
            // C# requires every out parameter to be assigned on every path, including the catch
            // path. Assigning it first means the caller gets null here if the proxy cannot be
            // created.
            p_dtbData = null;
            // Stays 0 if anything in the try block throws. Apart from the log entry, this return
            // value is the method's only sign of failure.
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                // The proxy is created fresh on every call. Nothing is cached on this controller,
                // so repeated calls never reuse an earlier proxy.
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                // Argument order must match the service signature: the principal comes first, the
                // hjalriria ID last, and the out table just before it.
                lngRes = svcQuery.m_lngGetDoctorInceptPatientDate(objPrincipal, p_strStartDate, p_strEndDate, p_strType, p_strStatus,p_strDeptId, p_blnIns, out p_dtbData,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                // Only exp.Message is logged, so the stack trace and any inner exception are not
                // recorded. The exception is swallowed here, and execution falls through to return
                // lngRes.
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                // The finally block only drops the local reference. No close or Dispose is called
                // on the proxy.
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }
        #endregion
        
        #region 获取医生接诊患者明细总条数
        /// <summary>
        /// 获取医生接诊患者明细总条数
        /// </summary>
        public long m_lngGetDoctorInceptPatientDetial(string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus,string p_strDeptId, bool p_blnIns, out DataTable p_dtbData)
        {
            p_dtbData = null;
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                // This overload takes the same filter set as m_lngGetDoctorInceptPatientDate
                // (dates, type, status, department and p_blnIns), but calls the service's Detial
                // method.
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                // Returns straight from inside try, and the finally block still runs. The later
                // return of lngRes is reached only through the catch path, where lngRes is still
                // 0.
                return svcQuery.m_lngGetDoctorInceptPatientDetial(objPrincipal, p_strStartDate, p_strEndDate, p_strType, p_strStatus, p_strDeptId, p_blnIns, out p_dtbData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 获取医生接诊患者明细条数
        /// <summary>
        /// 获取医生接诊患者明细条数
        /// </summary>
        public long m_lngGetDoctorInceptPatientDetial(string p_strStartDate, string p_strEndDate, string p_strDoctorId, bool p_blnIns, out DataTable p_dtbData)
        {
            p_dtbData = null;
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                // This overload has the same name as the one above but a different argument list.
                // The compiler picks between them from the arguments the caller supplies.
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                // Narrows the detail query to one doctor through p_strDoctorId, instead of the
                // type, status and department filters. As in the overload above, the service
                // result is returned directly from inside try.
                return svcQuery.m_lngGetDoctorInceptPatientDetial(objPrincipal, p_strStartDate, p_strEndDate, p_strDoctorId, p_blnIns, out p_dtbData,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 获取所有科室
        /// <summary>
        /// 获取所有科室
        /// </summary>
        public long m_lngGetAllDept(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                 svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                 // Apart from the principal, the only input is the hjalriria ID. The table
                 // therefore holds whatever department list the service returns for the current
                 // hjalriria.
                 lngRes = svcQuery.m_lngGetAllDept(objPrincipal, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }

        #endregion

        #region 获取所有医生
        /// <summary>
        /// 获取所有医生
        /// </summary>
        public long m_lngGetAllEmployee(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                // Follows the same steps as m_lngGetAllDept but asks the service for employees. If
                // the proxy cannot be created, p_dtResult stays null and 0 is returned.
                lngRes = svcQuery.m_lngGetAllEmployee(objPrincipal, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }

        #endregion
    }
}
