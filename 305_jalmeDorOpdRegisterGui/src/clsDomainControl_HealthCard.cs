/*
 * Gives public access to the department-code lookup and the patient-card check, in the same form
 * as the internal health-card domain class. Each method creates a new service proxy, adds the
 * current hjalriria ID from clsGlobalValueTool, logs any exception without rethrowing it, and
 * returns 0 when the call fails.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.Gui;
    using System;

    public class clsDomainControl_HealthCard : clsDomainController_Base
    {
        public long m_lngGetDeptCodeByID(string p_deptID, out string p_strDeptCode)
        {
            long num = 0L;
            p_strDeptCode = string.Empty;
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                // The hjalriria ID comes from global state. On failure the code stays empty.
                num = svc.m_lngGetDeptCodeByID(p_deptID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strDeptCode);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }

        public long m_lngCheckPatientCard(string p_strCardNO)
        {
            // 0 is returned both when the service reports 0 and when the proxy or the call throws.
            // A null first argument is sent, and only the card number and the hjalriria ID carry
            // data.
            long num = 0L;
            Inf_clsRegister_SupportedSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                num = svc.m_lngCheckCarID(null, p_strCardNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }
    }
}
