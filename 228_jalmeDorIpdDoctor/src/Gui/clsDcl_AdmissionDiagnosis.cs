/*
 * Connects admission-diagnosis work to the order and clinical pathway middleware. It fetches basic
 * info, checks whether a patient is on a pathway, saves the pathway patient and its execution
 * steps, and records the admission diagnosis with a reason and a status. Each method builds its
 * own proxy, reads the hjalriria ID from clsGlobalValueTool at call time, and turns any exception
 * into a logged error and a default return. No state is kept between calls, so the caller decides
 * the order of the check and the saves.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;
using Inf_clsBIHOrderServiceNoTransation_Svc = jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc;
using Cp.Opr.Svc;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using Global = jalmeDor.Base.Global;
namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 入院诊断
    /// </summary>
    internal class clsDcl_AdmissionDiagnosis : clsDomainController_Base
    {
        /// <summary>
        /// Fills p_dtValue from the basic-info call for the current hjalriria. Any exception is
        /// logged and swallowed, so the method returns 0 and the table may be null; callers must
        /// check both.
        /// </summary>
        public long m_logDclGetIDC(out DataTable p_dtValue)
        {
            long lngResult = 0;
            p_dtValue = null;
            Inf_clsBIHOrderServiceNoTransation_Svc svcOrder = null;
            try
            {
                svcOrder =
                   ObjectGenerator.clsServiceProxyFactory.Create<
                      Inf_clsBIHOrderServiceNoTransation_Svc>();
                // This is the only call in the class that sends objPrincipal along with the
                // hjalriria ID.
                lngResult = svcOrder.m_lngGetBasicinfo(objPrincipal, out p_dtValue,
                  Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，"
                   + e.Message);
            }
            finally
            {
                if (svcOrder != null)
                {
                    svcOrder = null;
                }
            }
            return lngResult;
        }

        /// <summary>
        /// 判断病人是否入径
        /// </summary>
        /// <param name="m_strPatientID"></param>
        /// <returns></returns>
        public bool m_blnQuiryPatientInCp(string m_strPatientID)
        {
            Inf_clsCpSupported_Svc svcSupported = null;
            // The start value of true is never returned as it stands: the service answer
            // overwrites it, or the catch sets it to false.
            bool bolFlag = true;
            try
            {
                //实例化     
                svcSupported = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                //判断病人是否入径
                bolFlag = svcSupported.m_blnJudgePatientInCp(m_strPatientID,
                  Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();

                // On failure the error is logged and the flag is false, since the pathway service
                // gave no answer.
                objLogger.LogError(exce);
                bolFlag = false;
            }
            finally
            {
                //释放资源
                svcSupported = null;
            }
            return bolFlag;
        }

        /// <summary>
        /// 保存入径病人
        /// </summary>
        /// <param name="objCpPatientVO"></param>
        /// <returns></returns>
        public long m_logInsetCpPatient(clsCpPatient_VO objCpPatientVO)
        {
            // Saves the pathway patient for the current hjalriria and returns 0 on any exception.
            // Unlike the order service calls, the pathway services here are not given
            // objPrincipal.
            long lngResult = 0;
            Inf_clsCpRequired_Svc svcRequired = null;
            try
            {
                svcRequired =
                ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
                // The service code is returned as is. After an exception the result is 0, and the
                // whole exception object is logged rather than only its message, as the order
                // wrappers do.
                lngResult = svcRequired.m_lngSaveCpPatient(objCpPatientVO,
                   Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                bool strDiagnose = objLogger.LogError(exce);
            }
            finally
            {
                svcRequired = null;
            }
            return lngResult;
        }

        /// <summary>
        /// 保存路径执行过程
        /// </summary>
        /// <param name="objExeProVO"></param>
        /// <returns></returns>
        public long m_logInsetCpExecuteProcess(clsCpExecuteProcess_VO objExeProVO)
        {
            long lngResult = 0;
            Inf_clsCpRequired_Svc svcRequired = null;
            try
            {
                svcRequired =
                ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
                // Takes one execution-process value object per call, so several process entries
                // need one call each.
                lngResult = svcRequired.m_lngInsertCpExecuteProcess(objExeProVO,
                          Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {

                clsLogText objLogger = new clsLogText();
                bool strDiagnose = objLogger.LogError(exce);
            }

            finally
            {
                svcRequired = null;
            }

            return lngResult;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="objExeProVO"></param>
        /// <param name="m_strReason"></param>
        /// <param name="m_strStatus"></param>
        /// <returns></returns>
        public long m_logInsetAdmissionDiagnosis(clsCpPatient_VO objExeProVO, string m_strReason, string m_strStatus)
        {
            long lngResult = 0;
            Inf_clsBIHOrderService svcExeOrd = null;
            try
            {
                svcExeOrd =
                ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
                // This order service call sends no objPrincipal. m_strReason and m_strStatus go to
                // the service unchanged, next to the pathway patient object, and nothing here
                // checks that the status is a known value.
                lngResult = svcExeOrd.m_lngInsertAdmissionDiag(objExeProVO, m_strReason,
                   m_strStatus, Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                bool strDiagnose = objLogger.LogError(exce);
            }
            finally
            {
                svcExeOrd = null;
            }

            return lngResult;
        }
    }
}
