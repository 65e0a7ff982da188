/*
 * Fetches a patient's past abnormal results over a registration date range through the
 * patient-abnormity middleware service, with the current hjalriria ID added as the last argument.
 * The caller gets back the service's return code and table. Any exception is logged and yields -1
 * with a null table.
 */
namespace jalmeDor.Pe.Rpt.Gui
{
    public class clsDcl_PatientAbnormity : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取体检者历史异常结果
        /// </summary>
        /// <param name="p_strEncode"></param>
        /// <param name="p_strRegBegDate"></param>
        /// <param name="p_strRegEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientAbnormity(string p_strEncode,string p_strRegBegDate,string p_strRegEndDate, out System.Data.DataTable p_dtResult)
        {
            // -1 stays the result when building the proxy or making the call throws, so a negative
            // value can mean a connection failure as well as a service error code.
            long lngRes = -1;
            p_dtResult = null;

            global::Pe.Rpt.Svc.Inf_clsPE_PatientAbnormity_Svc objNet=null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_PatientAbnormity_Svc>();
                lngRes = objNet.m_lngGetPatientAbnormity(p_strEncode, p_strRegBegDate, p_strRegEndDate, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message is logged, not the stack trace.
                objLog.LogError("连接中间件clsPE_PatientAbnormity_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if(objNet!=null){
                    objNet=null;
                }
            }

            return lngRes;
        }
    }
}
