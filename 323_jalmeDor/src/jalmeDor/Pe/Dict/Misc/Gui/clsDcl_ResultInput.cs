/*
 * Forwards requests to remote result services and returns their long result codes and out tables
 * unchanged. Three methods go through Inf_clsResultInput_Svc, and the charge-flag update goes
 * through Inf_clsResultRequired_Svc.
 */
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    /// <summary>
    /// Result-input service callers, each scoped by the current hjalriria ID. Exceptions are not
    /// caught here.
    /// </summary>
    public class clsDcl_ResultInput : clsDomainController_Base
    {
        /// <summary>
        /// AllFlag is passed straight through with the registration date. Its meaning is defined by
        /// the service.
        /// </summary>
        public long m_lngGetPatientHaveLisItem(string RegDate, out DataTable dt,int AllFlag)
        {

            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsResultInput_Svc>().m_lngGetPatientHaveLisItem(RegDate, out dt,AllFlag,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// intSendAllFlag is passed through unchanged with the registration number.
        /// </summary>
        public long m_lngGetPELisItem(string RegNo, out DataTable dt,int intSendAllFlag)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsResultInput_Svc>().m_lngGetPELisItem(RegNo, out dt,intSendAllFlag,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }


        /// <summary>
        /// Both ArrayLists are passed through as given, together with the registration number.
        /// </summary>
        public long m_lngUpdatePEChargeFlag(string RegNo, ArrayList objAttach,ArrayList objGroupArr)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsResultRequired_Svc>().m_lngUpdatePEChargeFlag(RegNo, objAttach, objGroupArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// A single call fills two tables.
        /// </summary>
        public long m_lngGetEnterprise(out DataTable dt, out DataTable dt1)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsResultInput_Svc>().m_lngGetEnterprise( out dt, out dt1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
