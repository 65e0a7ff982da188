/*
 * Fetches patient data for the editor from four remote services. Vital signs and a case summary
 * come back as XML from the share-platform service, and name, department and bed come from the
 * run-mode editor service. Historical case lists and to-do counts come from the case-archiving
 * service, and an application list comes from the patient detail service. Each method sends the
 * hjalriria ID, adds a register ID or the employee's details where the call needs them, and
 * returns the service's long result. The methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Windows;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using System.IO;
using Emr.EditorTool.Svc;
using jalmeDor.EmrEditor.Elements;

namespace WpfControlLib
{
    /// <summary>
    /// Each method creates a fresh service proxy per call and reads the hjalriria ID from
    /// clsGlobalValueTool. Every exception is logged and swallowed, so a return of 0 is what
    /// callers see when the service is unreachable or the global settings are not loaded.
    /// </summary>
    class clsGetEMRShareDataDomain
    {
        /// <summary> 
        /// 从共享平台获取患者生命体征
        /// </summary>
        /// <param name="p_strRegisterID">病案号</param>
        /// <param name="p_strDataXML">返回数据</param>
        public long m_lngGetPatientVitalSigns(string p_strRegisterID, out string p_strDataXML)
        {
            long lngRes = 0; 
            // The value is initialised because it is passed on by ref, which needs a definitely
            // assigned value. The service may overwrite it, and callers get an empty string when
            // the call fails.
            p_strDataXML = "";
            jalmeDor.Emr.IWcf.Inf_clsEMR_ShareControlService objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsEMR_ShareControlService>();
                lngRes = objSer.m_lngGetPatientVitalSigns(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strRegisterID
                    , ref p_strDataXML);
                objSer = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The stack trace is logged as well as the message, which the methods using the
                // other services do not do.
                objLog.LogError("连接中间件clsEMR_ShareControlService)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }

        /// <summary> 
        /// 从共享平台获得病案小结
        /// </summary>
        public long m_lngGetPatientCaseSummary(string p_strRegisterID, out string p_strDataXML)
        {
            long lngRes = 0;
            p_strDataXML = "";
            jalmeDor.Emr.IWcf.Inf_clsEMR_ShareControlService objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsEMR_ShareControlService>();
                lngRes = objSer.m_lngGetPatientCaseSummary(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strRegisterID
                    , ref p_strDataXML);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEMR_ShareControlService)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            // With no finally block, this line runs after both success and a caught exception, so
            // the effect matches the other methods.
            objSer = null;
            return lngRes;
        }

        /// <summary>
        /// 获取病人姓名，科室，床号
        /// </summary>
        public long m_lngPatientInfo(string strRegisterID, ref DataTable dtParagraphInfo)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // dtParagraphInfo is a ref parameter handed to the service as out. If the proxy
                // cannot be created, the caller's table is left as it was.
                lngRes = objSer.m_lngGetPatientInfo(strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtParagraphInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 调阅历史病历
        /// </summary>
        public long m_lngGetCaseListByRegisterID(string strRegisterID,out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();
                lngRes = objSer.m_lngGetCaseListByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strRegisterID, out p_dtbResult);
                // Sorting the DefaultView by creatdate_dat descending and copying it with ToTable
                // gives a new table with the newest cases first. For example, rows created on days
                // 3, 1, 2 come back as 3, 2, 1. If the service returned null or the column is
                // missing, the exception is caught and logged. p_dtbResult then stays as the
                // service returned it, and lngRes keeps the service's result.
                p_dtbResult.DefaultView.Sort = "creatdate_dat desc";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }

        public long m_lngGetToBeDoneCountByEmpID(out string[] p_ArrResult)
        {
            long lngRes = 0;
            // The array is pre-allocated with three null slots so the ref argument is assigned. On
            // failure the caller gets this array of nulls; otherwise it gets whatever the service
            // writes into it or puts in its place.
            p_ArrResult = new String[3];
            Inf_clsCaseArchivingSvc objSer = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();
                // Counts are scoped by hjalriria, employee, department and the employee's default
                // IPD ID, all taken from global state.
                lngRes = objSer.m_lngGetToBeDoneListCountByEmpID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strDEPTCODE_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID, ref p_ArrResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }


        //获取当前操作账户的申请
        public long m_lngGetBorrowtLst(out DataTable Dt_PerMit)
        {
            long lngRes = 0;
            Emr.EditorTool.Svc.Inf_PatientDtailViewServ objSer = null;
            Dt_PerMit = null;
            try
            {
                objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_PatientDtailViewServ>();
                // Only the hjalriria ID is sent with the request; Dt_PerMit stays null if the
                // proxy cannot be created or the call throws.
                lngRes = objSer.m_lngGetBorrowtLst(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  Dt_PerMit);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSer != null)
                {
                    objSer = null;
                }
            }

            return lngRes;
        }
    }
}
