/*
 * Passes patient lookups, by inpatient ID or by card number, to the patient-list query service. It
 * creates a new proxy from clsServiceProxyFactory on each call and returns the service's long
 * status unchanged.
 */
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// [功能描述:外来科控件外挂类]
    /// </summary>
    internal class clsCtl_AnaControl
    {
        /// <summary>
        /// Both lookups add the current hjalriria ID and return matches through the out array.
        /// </summary>
        public long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr)
        {
            Inf_clsPatientListQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsPatientListQuerySvc>();
            return objService.m_lngFindPatientInfoByInpatientID(p_strInpatientID, p_enmHjalriria, out p_objPatientInfoArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Differs from the inpatient lookup only in the key sent and the service method called;
        /// the out array holds whatever the service assigns.
        /// </summary>
        public long m_lngGetPatientInfoByCardNO(string p_strPatientCard, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr)
        {
            Inf_clsPatientListQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsPatientListQuerySvc>();
            return objService.m_lngGetPatientInfoByCardNO(p_strPatientCard, p_enmHjalriria, out p_objPatientInfoArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
