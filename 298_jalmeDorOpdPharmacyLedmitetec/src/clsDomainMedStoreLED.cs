/*
 * Runs two outpatient pharmacy LED queries through a service proxy. Each method creates an
 * Inf_clsSvc_OPMedStoreWinLed_Query proxy, forwards its arguments, and returns the proxy's long
 * result, with the DataTable filled by reference. Any exception is logged instead of thrown.
 * clsConfigvo holds display settings and config file paths, and clsPatientListVo holds one patient
 * entry for display.
 */
using System;
using System.IO;
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Opd.Pharmacy.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    public class clsDomainMedStoreLED:clsDomainController_Base
    {
        public clsDomainMedStoreLED()
        { 
        }
        /// <summary>
        /// 取未发药病人列表(1)
        /// </summary>
        public long m_lngGetSendMedPatientList(string m_strCreateDate, string m_strMedStoreid, ref DataTable dtResult)
        {
            // Stays 0 when proxy creation or the call throws, so the caller reads 0 with an empty
            // table on failure.
            long lngRes = 0;
            // The caller's table is replaced before the call, so after an exception it is empty
            // rather than holding stale rows.
            dtResult = new DataTable();
            Inf_clsSvc_OPMedStoreWinLed_Query MedDefineClass = null;
            try
            {
                MedDefineClass = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinLed_Query>();
                // The hjalriria ID comes from the static clsConfigvo.p_strHjalririaID, so it must be
                // set before this call; until then an empty string is sent.
                lngRes = MedDefineClass.m_lngGetSendMedPatientList(m_strCreateDate, m_strMedStoreid, clsConfigvo.p_strHjalririaID, ref dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only the exception message is logged; the stack trace is lost and nothing
                // reaches the caller except the 0 result.
                objLog.LogError("连接中间件clsSvc_OPMedStoreWinLed_Query)操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (MedDefineClass != null)
                {
                    // This only clears the local reference; nothing on the proxy is called here.
                    MedDefineClass = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Gets window information for a med store, following the same create-call-log pattern as
        /// the patient list query.
        /// </summary>
        public long m_lngGetWindowInfo(string m_strMedStoreid, string m_strHjalririaID, ref DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new DataTable();
            Inf_clsSvc_OPMedStoreWinLed_Query MedDefineClass = null;
            try
            {
                MedDefineClass = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinLed_Query>();
                // Unlike the patient list, the hjalriria ID here comes from the caller, not from
                // clsConfigvo.
                lngRes = MedDefineClass.m_lngGetWindowInfo(m_strMedStoreid, m_strHjalririaID, ref dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OPMedStoreWinLed_Query)操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (MedDefineClass != null)
                {
                    MedDefineClass = null;
                }
            }
            return lngRes;
        }
    }
    public class clsConfigvo
    {
        public static string p_strHjalririaID = string.Empty;
        public int m_intInterval = 10;
        public string[] m_strSendWindowIDArr;
        /// <summary>
        /// Both paths are built once from Application.StartupPath when the class is first used, so
        /// they stay fixed for the rest of the run.
        /// </summary>
        public static string ConfigPath = Application.StartupPath + "\\Opd.Pharmacy.Led\\galvarix\\Opd.Pharmacy.Led.mitetec.config";
        public static string XMLPath_HjalririaID = Application.StartupPath + "\\Opd.Pharmacy.Led\\galvarix\\Opd.Pharmacy.Led.HjalririaID.xml";
        public int m_intRollTimeInterval = 2;
        public string m_strLeftLedHeight;
        public string m_strLeftLedWidth;
        public string m_strLeftPositionX;
        public string m_strLeftPositionY;
        public string m_strMedStoreid;
        /// <summary>
        /// Default pause text for the display, used unless something overwrites it.
        /// </summary>
        public string m_strPauseWarning = "暂停服务";
        public string m_strRightLedHeight;
        public string m_strRightLedWidth;
        public string m_strRightPositionX;
        public string m_strRightPositionY;
    }
    public class clsPatientListVo
    {
        public int m_intCalled;
        public int m_intCurrentCall;
        /// <summary>
        /// Defaults to 1, while the other int fields start at 0.
        /// </summary>
        public int m_intPause = 1;
        public string m_strPatientName;
        public string m_strSendWindowName;
    }
}
