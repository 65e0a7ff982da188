/*
 * Forwards screen queries and one update to remote services: each method gets a proxy from
 * clsServiceProxyFactory, passes its arguments through unchanged and returns the service's long
 * result, along with any DataTable or string output. All methods follow the same pattern: out
 * parameters are set before the call, an exception is logged through clsLogText with the service
 * method's name, and 0 is returned in that case. The methods share no state and can be called in
 * any order, since a new proxy is created on each call.
 */
using System;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Call.Led_3y_New
{
	/// <summary>
	/// 领域对象控制器类
	/// </summary>
	public class clsDomain_Screen : clsDomainController_Base
    {

        /// <summary>
        /// Lookup by screen number, hjalriria ID and doctor ID; the result table comes from the
        /// service.
        /// </summary>
        public long m_lngGetCallInfo(string p_strScreenNum, string p_strHjalririaID, string p_strDoctorID, out DataTable p_dtbResult)
        {
            long i_lngRes = 0;
            // Assigned first so that the out table is an empty DataTable, not unassigned, when
            // creating the proxy throws.
            p_dtbResult = new DataTable();
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                // Each call creates its own proxy, so nothing is reused between calls.
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                i_lngRes = i_svcCallScreenQuery.m_lngGetCallInfo(p_strScreenNum, p_strHjalririaID, p_strDoctorID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngGetCallInfo)操作异常，" + ex.Message);

                // On an exception the result is 0, the same as i_lngRes's starting value; the log
                // keeps only the exception message.
                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    // Only clears the local reference; nothing is disposed or closed on the proxy.
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        /// <summary>
        /// If reading the global hjalriria value throws, it is caught and logged like a service
        /// failure, and 0 is returned.
        /// </summary>
        public long m_lngGetCallInfo(string p_strScreenNum, string p_strDoctorID, out DataTable p_dtbResult)
        {
            long i_lngRes = 0;
            p_dtbResult = new DataTable();
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                // Same as the four-argument overload, but the hjalriria ID comes from the global
                // hjalriria setting.
                i_lngRes = i_svcCallScreenQuery.m_lngGetCallInfo(p_strScreenNum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDoctorID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngGetCallInfo)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        /// <summary>
        /// Lookup by hjalriria ID and employee number; the table comes back in dtResult.
        /// </summary>
        public long m_lnggettp(string p_strHjalririaID,string empno_chr, out DataTable dtResult)
        {
            long i_lngRes = 0;
            dtResult = new DataTable();
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                i_lngRes = i_svcCallScreenQuery.m_lnggettp(p_strHjalririaID, empno_chr, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lnggettp)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        /// <summary>
        /// 通过科室区域id和就诊日期获取医生排班信息
        /// </summary>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <param name="weekday_int">就诊日期</param>
        /// <param name="areaID">科室区域id</param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetDoctorCallByAreaID(string p_strHjalririaID, int weekday_int, int areaID, out DataTable p_objResult)
        {
            // weekday_int and areaID are forwarded as given, with no range check here.
            long i_lngRes = 0;
            p_objResult = new DataTable();
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                i_lngRes = i_svcCallScreenQuery.m_lngGetDoctorCallByAreaID(p_strHjalririaID, weekday_int, areaID, out p_objResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngGetDoctorCallByAreaID)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        /// <summary>
        /// Uses the doctor query service, not the call-screen one, keyed by hjalriria ID and doctor
        /// ID.
        /// </summary>
        public long m_lngGetPatientList1(string p_strHjalririaID, string strDcotorId,out DataTable p_dtbResult)
        {
            long i_lngRes = 0;
            p_dtbResult = new DataTable();
            Inf_clsSvc_Doctor_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                i_lngRes = i_svcCallScreenQuery.m_lngGetPatientList1(p_strHjalririaID, strDcotorId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngGetPatientList1)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        /// <summary>
        /// Same shape as m_lngGetPatientList1 on the doctor query service, but it calls
        /// m_lngGetPatientListjiuzhen.
        /// </summary>
        public long m_lngGetPatientListjiuzhen(string p_strHjalririaID, string strDcotorId, out DataTable p_dtbResult)
        {
            long i_lngRes = 0;
            p_dtbResult = new DataTable();
            Inf_clsSvc_Doctor_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                i_lngRes = i_svcCallScreenQuery.m_lngGetPatientListjiuzhen(p_strHjalririaID, strDcotorId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngGetPatientListjiuzhen)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        public long m_lngFindSendSound(int strDiagnoseareaid_int,string p_strHjalririaID, out DataTable dtResult)
        {

            long i_lngRes = 0;
            // Callers get an empty table back, not null, even when the proxy cannot be created.
            dtResult = new DataTable();
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                // The area ID comes first here, the reverse of the hjalriria-first order used by
                // the other queries.
                i_lngRes = i_svcCallScreenQuery.m_lngFindSendSound(strDiagnoseareaid_int, p_strHjalririaID, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_lngFindSendSound)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }

            return i_lngRes;
        }

        public long m_mthGetPatient(string strPatient, int diagnoseareaid_int, out string Patientid)
        {

            long i_lngRes = 0;
            // Patientid starts as null and stays null when creating the proxy throws.
            Patientid = null;
            Inf_clsSvc_CallLed_Query i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                // The service receives strPatient and diagnoseareaid_int and fills Patientid.
                i_lngRes = i_svcCallScreenQuery.m_mthGetPatient(strPatient, diagnoseareaid_int, out Patientid);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_CallLed_Query.m_mthGetPatient)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }
            return i_lngRes;
        }

        /// <summary>
        /// The one write in this class, sent through the doctor update service with only the
        /// patient ID.
        /// </summary>
        public long m_lngUpdateSendSound(string strPatientId)
        {

            long i_lngRes = 0;
            Inf_clsSvc_Doctor_Update i_svcCallScreenQuery = null;
            try
            {
                i_svcCallScreenQuery = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                // The service's result is returned as is; 0 is also what a caught exception
                // yields.
                i_lngRes = i_svcCallScreenQuery.m_lngUpdateSendSound(strPatientId);
            }
            catch (Exception ex)
            {
                clsLogText i_objLogText = new clsLogText();

                i_objLogText.LogError("连接中间件(clsSvc_Doctor_Update.m_lngUpdateSendSound)操作异常，" + ex.Message);

                return 0;
            }
            finally
            {
                if (i_svcCallScreenQuery != null)
                {
                    i_svcCallScreenQuery = null;
                }
            }
            return i_lngRes;
        }
	}

}
