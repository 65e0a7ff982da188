/*
 * Two helpers for the ECG GUI live here. UISync keeps one static ISynchronizeInvoke, and Execute
 * posts actions to it, so Init must run first. The domain controller forwards device FTP records
 * and patient ECG file records to Inf_clsECGBaseSvc. Its calls read the current hjalriria and
 * employee from clsGlobalValueTool. Callers receive the service's long result, or -1 when an
 * exception was caught and logged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// 跨线程更新UI操作类
    /// </summary>
    public class UISync
    {
        /// <summary>
        /// Shared by every caller in the process, and null until Init runs, so calling Execute
        /// earlier throws a NullReferenceException.
        /// </summary>
        private static ISynchronizeInvoke Sync;

        public static void Init(ISynchronizeInvoke sync)
        {
            // A later call replaces the target, so every action posted after that goes to the
            // newest synchronizer.
            Sync = sync;
        }

        /// <summary>
        /// 异步执行UI线程
        /// </summary>
        public static void Execute(Action action)
        {
            // BeginInvoke returns without waiting and the IAsyncResult is discarded, so the caller
            // gets no completion signal and no return value from the action.
            Sync.BeginInvoke(action, null);
        }
    }

    /// <summary>
    /// Each method creates a service proxy, sends the current hjalriria id, and returns the service
    /// result, or -1 after logging any exception.
    /// </summary>
    public class clsDomainController_RISDeviceInfoManage : Base.Gui.clsDomainController_Base
    {
        #region private DomainControll 基本信息获取
        private string getHjalririaId()
        {
            // Read on every call, so each request uses whichever hjalriria is current at that
            // moment.
            return Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        //获取操作人
        private string getEmpId()
        {
            // Read fresh on each call; the add, update and patient file insert send it as the
            // operator id.
            return Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }
        #endregion
        #region 设备基本信息管理
        /// <summary>
        /// 获取FTP设备信息
        /// </summary>
        public long m_lngGetDeviceFtpInfos(out DataTable dtDeviceInfos)
        {
            // Set before the try so the out parameter is assigned even when proxy creation throws;
            // the caller then sees null alongside -1.
            dtDeviceInfos = null;
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // The table is filled by the service through its own out parameter, and the
                // service's result is returned unchanged.
                ret = svc.m_lngGetDeviceFtpInfos(getHjalririaId(), out dtDeviceInfos);
                return ret;
            }
            catch (System.Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                // -1 is the failure code used here for any exception from proxy creation or the
                // service call.
                return -1L;
            }
            finally
            {
                // This only drops the local reference; nothing closes or disposes the proxy.
                svc = null;
            }
        }

        /// <summary>
        /// 增加新的设备FTP信息
        /// </summary>
        public long m_lngAddNewDeviceFtpInfo(Ris.ValueObject.ECGDeviceFtpInfo p_clsDeviceInfo)
        {
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // The argument order is hjalriria id, employee id, then the device record.
                ret = svc.m_lngAddNewDeviceFtpInfo(getHjalririaId(), getEmpId(), p_clsDeviceInfo);
                return ret;
            }
            catch (Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                return -1L;
            }
            finally
            {
                svc = null;
            }
        }

        /// <summary>
        /// 更新设备FTP信息
        /// </summary>
        public long m_lngUpdateDeviceFtpInfo(string p_strDeviceInfoId, Ris.ValueObject.ECGDeviceFtpInfo p_clsDeviceInfo)
        {
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // In this signature the device id sits between the hjalriria id and the employee
                // id, unlike the add call.
                ret = svc.m_lngUpdateDeviceFtpInfo(getHjalririaId(), p_strDeviceInfoId, getEmpId(), p_clsDeviceInfo);
                return ret;
            }
            catch (Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                return -1L;
            }
            finally
            {
                svc = null;
            }
        }

        /// <summary>
        /// 删除设备FTP信息
        /// </summary>
        public long m_lngDelDeviceFtpInfo(string p_strDeviceInfoId)
        {
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // Deletes are scoped by hjalriria only; no employee id is sent.
                ret = svc.m_lngDelDeviceFtpInfo(getHjalririaId(), p_strDeviceInfoId);
                return ret;
            }

            catch (Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                return -1L;
            }
            finally
            {
                svc = null;
            }
        }

       /// <summary>
       /// 增加患者文件信息表
       /// </summary>
        public long m_lngAddPatientEcgFileInfo(string p_strFileName, string p_strPatientId, DateTime p_dtReportTime, string p_strSevrPath, string p_strDeviceInfoId, string p_strOriginalData)
        {
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // Five of these arguments are strings, so the compiler would not catch a swap. The
                // order is hjalriria, employee, file name, patient id, report time, server path,
                // device id, original data.
                ret = svc.m_lngAddPatientEcgFileInfo(getHjalririaId(), getEmpId(), p_strFileName, p_strPatientId, p_dtReportTime, p_strSevrPath, p_strDeviceInfoId, p_strOriginalData);
                return ret;
            }
            catch (Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                return -1L;
            }
            finally
            {
                svc = null;
            }
        }

        /// <summary>
        /// 删除患者文件信息
        /// </summary>
        public long m_lngDelPatientEcgFileInfo(string p_strFileInfoId)
        {
            Inf_clsECGBaseSvc svc = null;
            var ret = 0L;
            try
            {
                svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                // Like the device delete, this sends only the hjalriria id and the record id, with
                // no operator.
                ret = svc.m_lngDelPatientEcgFileInfo(getHjalririaId(), p_strFileInfoId);
                return ret;
            }

            catch (Exception exc)
            {
                var log = new Pub.Utility.clsLogText();
                log.LogError(exc);
                return -1L;
            }
            finally
            {
                svc = null;
            }
        }

        /// <summary>
        /// Maps a device patient number to the hjalriria patient number; Patientid stays null if
        /// creating the proxy throws.
        /// </summary>
        public long m_lngFindPaitentId(string EcgPatientId,out string Patientid)
        {
            // An out parameter must be assigned on every path, including the catch, so it starts
            // as null here.
            Patientid = null;
             Inf_clsECGBaseSvc svc = null;
             var ret = 0L;
             try
             {
                 svc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsECGBaseSvc>();
                 // Here the ECG patient id comes before the hjalriria id, the reverse of the other
                 // service calls.
                 ret = svc.m_lngFindPaitentId(EcgPatientId,getHjalririaId(), out Patientid);
                 return ret;
             }

             catch (Exception exc)
             {
                 var log = new Pub.Utility.clsLogText();
                 log.LogError(exc);
                 // On this path Patientid keeps whatever it held when the exception occurred. That
                 // is null if proxy creation failed.
                 return -1L;
             }
             finally
             {
                 svc = null;
             }
        }
        #endregion

       

    }
}
