/*
 * Finds patients by name, ID and home address, reads two tables for one patient, and updates that
 * patient's disease flag. All three calls go through the inhabitant records service with the base
 * controller's objPrincipal.
 */
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public class cls_DclDiseaseaudit : clsDomainController_Base
    {
        internal long m_lngGetJDPatient(string p_patientName, string p_strID, string strHomeAddress, out DataTable dtResult)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordsSVC osrvClient = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // The three search strings are forwarded unchanged; no empty or null check is made
            // here.
            lngRes = osrvClient.m_lngGetJDPatient(objPrincipal, p_patientName, p_strID, strHomeAddress, out dtResult);
            return lngRes;
        }
        internal long m_lngGetZDAndBS(string p_patientidID, out DataTable dtHisDate, out DataTable dtmembermedical)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordsSVC osrvClient = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // Two tables come back from a single call for the same patient ID.
            lngRes = osrvClient.m_lngGetZDAndBS(objPrincipal, p_patientidID, out dtHisDate, out dtmembermedical);
            return lngRes;
        }
        internal long m_lngUpdateDiseaseFlag(string p_patientidID, int m_intDiseaseFlag)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordsSVC osrvClient = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // m_intDiseaseFlag is forwarded as is; its value is not checked here.
            lngRes = osrvClient.m_lngUpdateDiseaseFlag(objPrincipal, p_patientidID, m_intDiseaseFlag);
            return lngRes;
        }
        
    }
}
