/*
 * Fetches ward daily report data from middleware: ward lists (all, or filtered by employee), ward
 * temperature data for one date or a time range, room log details, and a medicine's print name.
 * Each method builds an Inf_clsPatientDailySvc proxy, forwards the inherited objPrincipal and the
 * global hjalriria ID, and returns the service code. Exceptions are caught and logged, so the code
 * stays 0 and nothing is rethrown. Out defaults differ by method: null tables for the ward and
 * room log queries, new empty DataTables for the temperature reports, and string.Empty for the
 * print name. No state is kept between calls.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 类名：clsDcl_PatientDaily
    /// 描述：Dcl层的类，负责统一发出调用Svc层服务的请求
    /// 创建时间：2011-01-05
    /// </summary>
    public class clsDcl_PatientDaily : clsDomainController_Base
    {
        /// <summary>
        /// 取病区
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetsickArea(out DataTable p_dtbResult)
        {
            // Stays 0 when the call fails, so callers must treat 0 as possibly a connection
            // failure.
            long returnValue = 0;
            // Null, not an empty table, is returned if the proxy cannot be created, so callers
            // must null-check before binding or reading rows.
            p_dtbResult = null;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                returnValue = notifyService.m_lngGetsickArea(this.objPrincipal, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.m_lngGetsickArea)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;

        }

        /// <summary>
        /// 取病区
        /// </summary>
        /// <param name="p_blnIsAll"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetsickArea(bool p_blnIsAll, string p_strEmpID, out DataTable p_dtbResult)
        {
            // Overload with the same service method name; p_blnIsAll and p_strEmpID are passed
            // straight through, so any rule for combining them is applied by the service.
            long returnValue = 0;
            p_dtbResult = null;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                returnValue = notifyService.m_lngGetsickArea(objPrincipal, p_blnIsAll, p_strEmpID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.m_lngGetsickArea)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 取全病区体温信息
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="strDateTime"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngRepAllDeptByDate(string p_strDeptID, string strDateTime, out DataTable p_dtbResult)
        {
            // A new empty table, so a caller reading Rows after a failed proxy creation sees zero
            // rows instead of a null reference.
            p_dtbResult = new DataTable();
            long returnValue = 0;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                // strDateTime is forwarded as an unparsed string, so its format must be whatever
                // the service expects.
                returnValue = notifyService.m_lngRepAllDeptByDate(objPrincipal, p_strDeptID, strDateTime, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.m_lngRepAllDeptByDate)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 取病区体温信息
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_dtFromTime"></param>
        /// <param name="p_dtToTime"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngRepDeptByDate(string p_strDeptID, DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult)
        {
            // Same empty-table default as m_lngRepAllDeptByDate; here the range comes in as
            // DateTime values rather than a string.
            p_dtbResult = new DataTable();
            long returnValue = 0;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                // The from and to times are forwarded without checking their order.
                returnValue =notifyService.m_lngRepDeptByDate(objPrincipal, p_strDeptID, p_dtFromTime, p_dtToTime, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.m_lngRepDeptByDate)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Type_int is forwarded untouched; the values it may take are set by the service, not
        /// here.
        /// </summary>
        public long GetAllSickRoomLogDetail(string AreaID, DateTime p_dtStatTime, DateTime p_dtToTime, int Type_int, out DataTable dtbResult)
        {
            long returnValue = 0;
            // Null default, unlike the temperature reports above, so callers must null-check this
            // result.
            dtbResult = null;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                returnValue = notifyService.GetAllSickRoomLogDetail(objPrincipal, AreaID, p_dtStatTime, p_dtToTime, Type_int,out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.GetAllSickRoomLogDetail)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }
        public long m_lngGetMedPrintName(string p_strMedicineID, out string p_strPrintName)
        {
            long returnValue = 0;
            // string.Empty, so callers can display the name directly even when the proxy cannot be
            // created.
            p_strPrintName = string.Empty;
            Inf_clsPatientDailySvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsPatientDailySvc>();
                returnValue = notifyService.m_lngGetMedPrintName(objPrincipal, p_strMedicineID, out p_strPrintName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only the message text is logged; the caller sees just the 0 return and the empty
                // name.
                objLog.LogError("连接中间件Inf_clsPatientDailySvc.m_lngGetMedPrintName)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }
    }//end class 
}
