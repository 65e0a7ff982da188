/*
 * Client-side wrappers forward bed requests from the GUI to middleware services: searching
 * appointments, listing patients waiting for admission, counting unused beds per department,
 * loading departments and doctors, confirming or rejecting applications, adding urgent
 * applications, and releasing or deleting applications. No method calls another, and none reads
 * instance state except objPrincipal, which the department and doctor lookups pass along. Beyond
 * the global hjalriria ID being set, no call order is needed. Results come back through out
 * parameters, which are cleared first so they have a value even when the remote call fails.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Bed.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using System;
using System.Data;
using System.Collections.Generic;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// Each method creates a new service proxy per call and adds the current hjalriria ID as the
    /// last input argument, so callers never pass it. All exceptions are logged through clsLogText
    /// and turned into a return value.
    /// </summary>
    public class clsDcl_BedAppointment : clsDomainController_Base
    {
        

        /// <summary>
        /// 床位预约
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="patientType"></param>
        /// <param name="status"></param>
        /// <param name="search"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetBedAppointmentData(String beginTime, String endTime, String patientType, String status, String search, out DataTable dtResult)
        {
            // An out parameter must be assigned on every path. Setting it first means a caller
            // gets null whenever proxy creation or the remote call throws.
            dtResult = null;
            // -1 is what the caller receives when the catch block runs, because execution
            // continues to the return after logging.
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                // The proxy is created inside the try, so a failure to build it is logged the same
                // way as a failure in the remote call.
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // The hjalriria ID is read from global state at call time, so it must already be
                // set before any method here runs.
                lngRes = iPreparation.m_lngGetBedAppointmentData(beginTime, endTime, patientType, status, search, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR , out dtResult);
                             
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                // Only ex.Message is written to the log, so the stack trace and any inner
                // exception details are not kept.
                logText.LogError("连接中间件Inf_clsBedAppointmentSvc.m_lngGetBedAppointmentData操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    // Clearing the local reference is the only cleanup done here. No close or
                    // dispose call is made on the proxy.
                    iPreparation = null;
                }
            }
            // On success the service's value is passed back unchanged. This layer does not
            // interpret it.
            return lngRes;
        }

        /// <summary>
        /// 获取待入科数据
        /// </summary>
        /// <param name="deptid"></param>
        /// <param name="search"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetBedAppTobeAdmittedData(String deptid, String search, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // deptid and search are passed through as given. This method does not check, trim
                // or default them, so an empty or null value reaches the service as is.
                lngRes = iPreparation.m_lngGetBedAppTobeAdmittedData(deptid, search, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsBedAppointmentSvc.m_lngGetBedAppTobeAdmittedData操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 床位管理面板床位统计
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetBedUnUsedCount(string deptId, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // The unused-bed figures arrive in dtResult. lngRes only carries the service's
                // return value and is not a count.
                lngRes = iPreparation.m_lngGetBedUnUsedCount(deptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsBedAppointmentSvc.m_lngGetBedUnUsedCount操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="dtbDept">科室记录</param>
        public void m_lngGetDept(out DataTable dtbDept)
        {
            // The method returns nothing, so a null dtbDept after the call is the caller's only
            // sign that the lookup failed.
            dtbDept = null;

            jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation iDept = null;
            try
            {
                iDept = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation>();
                // In this service's signature the hjalriria ID comes after the out parameter. The
                // long returned by m_lngGetAllArea is discarded.
                iDept.m_lngGetAllArea(objPrincipal, out dtbDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError("连接中间件 jalmeDor.Ipd.Base.Svc.clsBIHNoTransation.m_lngGetAllArea操作异常，" + objEx.Message);
            }
            finally
            {
                if (iDept != null) { iDept = null; }
            }
        }

        /// <summary>
        /// Loads the doctor list into p_dt through a different service interface from the one the
        /// appointment methods use.
        /// </summary>
        public long m_lngGetAllDoctorList(out DataTable p_dt)
        {
            p_dt = null;
            // The result starts at 0 rather than -1, so when the call throws this method returns
            // 0.
            long lngRes = 0;
            jalmeDor.Ipd.Bed.Svc.Inf_clsHISBeInHjalririaNoTransation_Svc iWardRound = null;
            try
            {

                iWardRound = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Bed.Svc.Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // As in the department lookup, objPrincipal goes first and the hjalriria ID
                // follows the out parameter.
                lngRes = iWardRound.m_lngGetAllDoctorList(objPrincipal, out p_dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetAllDoctorList操作异常，" + objEx.Message);

            }
            finally
            {
                if (iWardRound != null) { iWardRound = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 床位申请确认
        /// </summary>
        /// <param name="comfirm_VOs">申请记录</param>
        /// <param name="operid">操作按钮ID</param>
        /// <param name="status">如果拒绝传入拒绝原因</param>
        /// <param name="errormsg">执行错误信息</param>
        /// <returns></returns>
        public long m_lngApplyComfirm(List<clsBedApplyComfirm_VO> comfirm_VOs,string operid, string status , out string errormsg)
        {
            long lngRes = -1;
            // errormsg starts empty, so when an exception is caught the caller gets -1 with an
            // empty message. The exception text goes only to the log.
            errormsg = "";
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // The whole list of confirmation records is sent in one call. Per the parameter
                // notes, status carries the refusal reason when the action is a rejection.
                lngRes = iPreparation.m_lngApplyComfirm(comfirm_VOs,operid, status, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out errormsg);

            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsBedAppointmentSvc.m_lngApplyComfirm操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 紧急特需病床申请
        /// </summary>
        /// <returns></returns>
        public long m_lngAddBedUrgentApply(string appname , string appsex , string appidcard 
            , string apptel , string appbirth , string deptid , string deptname , string doctorid , string doctorname)
        {
            // Returns -1 if proxy creation or the call throws; otherwise it returns the service's
            // value.
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // All nine applicant and department values are strings passed by position, so
                // swapping two of them still compiles. Their order must match the service method
                // exactly.
                lngRes = iPreparation.m_lngAddBedUrgentApply(appname, appsex, appidcard, apptel, appbirth, deptid, deptname, doctorid, doctorname, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngAddBedUrgentApply操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 释放床位预約申請
        /// </summary>
        /// <param name="applyid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public long m_lngBedLessApply(string applyid,string status)
        {
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // applyid and status go to the service as given, with no validation in this
                // method.
                lngRes = iPreparation.m_lngBedLessApply(applyid , status , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngBedLessApply操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            // The service's result is returned without being checked, so the caller decides what a
            // non-success value means.
            return lngRes;
        }

        /// <summary>
        /// 床位预约申请删除
        /// </summary>
        /// <param name="applyid"></param>
        /// <returns></returns>
        public long m_lngDeleteApply(string applyid)
        {
            long lngRes = -1;
            jalmeDor.Ipd.Bed.Svc.Inf_clsBedAppointmentSvc iPreparation = null;

            try
            {
                iPreparation = ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBedAppointmentSvc>();
                // Deletion is keyed by applyid together with the hjalriria ID. A wrong ID is not
                // detected here; whatever the service returns is passed back.
                lngRes = iPreparation.m_lngDeleteApply(applyid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngDeleteApply操作异常，" + ex.Message);
            }
            finally
            {
                if (iPreparation != null)
                {
                    iPreparation = null;
                }
            }
            return lngRes;
        }
    }

}
