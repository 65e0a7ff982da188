/*
 * Serves patient lookup screens: it reads departments and community record strings, runs a
 * parameterised patient search, links resident records in two forms, and reads one system function
 * setting. Each method gets a proxy from clsServiceProxyFactory, passes objPrincipal first, and
 * returns the service's long result.
 */
using System.Data ;
namespace jalmeDor.CommunityModule 
{
    internal class clsDcl_PatientQuery : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetDept(out DataTable p_dtResult)
        {
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            lngRes = dcl.m_lngGetDept(objPrincipal, out  p_dtResult);
            return lngRes;

        }
        internal long m_lngGetHisCommunityRecords(out string [] p_objRecordArr)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ>();
            return dcl.m_lngGetHisCommunityRecord(objPrincipal, out  p_objRecordArr);
        }
        internal long m_lngGetPatientInfo(string p_strCondition, object[] p_objParamsArr, DbType[] p_dtParamType, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO[] p_objVOArr, int p_p_intSelectType)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The condition string, the value array and the DbType array pass through untouched;
            // building them and pairing them up is left to the caller and the service.
            return dcl.m_lngQueryPatient(objPrincipal, p_strCondition, p_objParamsArr, p_dtParamType, out  p_objVOArr, p_p_intSelectType);
            
        }

        internal long m_lngUpdatePatientRelevance(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objMZInhabitantVO, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCommunityInhabitantVO, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The three-VO form sends objMZInhabitantVO, objCommunityInhabitantVO and objResult in
            // that order.
            return dcl.m_lngUpdatePatientRelevance(objPrincipal, objMZInhabitantVO, objCommunityInhabitantVO, objResult);
        }

        internal long m_lngUpdatePatientRelevance_ZJ(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCurrentInhabitantVO1, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCurrentInhabitantVO2)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The _ZJ form takes two current resident VOs instead of three.
            return dcl.m_lngUpdatePatientRelevance_ZJ(objPrincipal, objCurrentInhabitantVO1, objCurrentInhabitantVO2);
        }

        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Argument order changes here: the wrapper takes the two ids first, while the service
            // call takes the out value before them.
            return dcl.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out  p_lngValue, p_strID1, p_strID2);
        }

    }
}
