/*
 * Wraps the death certificate service for the GUI. It reads patient details by register ID or by
 * patient ID, and adds, modifies, reads and deletes certificate records. The class holds no state
 * of its own. Every method reads the hjalriria ID from clsGlobalValueTool when it is called, so a
 * change to that global value takes effect on the next call.
 */
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// Each call creates a new service proxy and scopes the request to the current global hjalriria
    /// ID. The long returned is the service's result code, passed through unchanged.
    /// </summary>
    public class clsCertificateDeathsDomain 
    {
        /// <summary>
        /// Looks up patient details by register ID. The out value is whatever the service assigns,
        /// so callers should read it together with the returned code.
        /// </summary>
        public long m_lngPatientDetialServ(string p_strRegisterID, out clsEmrPatient_VO p_objRecordContent)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngPatientDetialServ(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objRecordContent);

        }
        /// <summary>
        /// Does the same lookup keyed by patient ID. It calls the service's m_lngPatientDetialServ1
        /// operation rather than m_lngPatientDetialServ, so choosing between these two wrappers
        /// also chooses the service operation.
        /// </summary>
        public long m_lngPatientDetialwbServ(string p_strPatientID, out clsEmrPatient_VO p_objRecordContent)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngPatientDetialServ1(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, out p_objRecordContent);

        }

        /// <summary>
        /// Inserts a new certificate record. The value object is passed to the service as given,
        /// with no checks here.
        /// </summary>
        public long m_lngAddNewRecord2DB(clsCertificateDeaths_VO objRecordContentContent)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngAddNewRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objRecordContentContent);
        }

        /// <summary>
        /// Updates a record. No key is passed apart from the value object itself.
        /// </summary>
        public long m_lngModifyRecord2DB(clsCertificateDeaths_VO p_objRecordContent)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngModifyRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecordContent);
        }

        /// <summary>
        /// Reads the certificate stored for a register ID, the same key that m_lngPatientDetialServ
        /// and m_lngDeleteRecord2DB take.
        /// </summary>
        public long m_lngGetContentServ(string p_strRegisterID, out clsCertificateDeaths_VO p_objRecordContent)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngGetContentServ(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objRecordContent);
        }

        /// <summary>
        /// Deletes by register ID within the current hjalriria. No death certificate data object is
        /// needed.
        /// </summary>
        public long m_lngDeleteRecord2DB(string m_StrRegisterID)
        {
            Inf_clsCertificateDeathsService objService = clsServiceProxyFactory.Create<Inf_clsCertificateDeathsService>();
            return objService.m_lngDeleteRecord2DB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_StrRegisterID);
        }
    }
}
