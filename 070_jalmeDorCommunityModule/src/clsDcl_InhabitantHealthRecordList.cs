/*
 * Fetches eight kinds of health-record lists from a remote records service, one method per kind:
 * inhabitant, allergy, member medical, operation, wound, blood, family medical and habit records.
 * Each method creates a new Inf_clsInhabitantRecordsListServ proxy through clsServiceProxyFactory
 * and passes it objPrincipal. It returns the service's long result and hands back the filled array
 * through an out parameter. The methods keep no state of their own and need no call order.
 */
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Declares no fields; objPrincipal, sent with every call, is inherited from
    /// clsDomainController_Base.
    /// </summary>
    class clsDcl_InhabitantHealthRecordList : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// The out array is whatever the service sets, with no null or length check here, so
        /// callers should test both it and the returned long.
        /// </summary>
        internal long m_lngGetInhabitantRecordArr(out clsInhabitantRecordsList_VO[] p_objRecordArr)
        {
            // The proxy is local and dropped after the call, so each request builds its own.
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetInhabitantRecord(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetAllergicsRecordArr(out clsAllergicRecordsList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            // The allergy list comes from the service method m_lngGetAllergicremedy, whose name
            // does not follow the wrapper's.
            return objComm.m_lngGetAllergicremedy(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetMemberMedicalArr(out clsMemberMedicalList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetMemberMedical(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetOperationHistoryArr(out clsOperationHistoryList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetOperationHistory(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetWoundHistoryArr(out clsWoundHistoryList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetWoundHistory(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetBloodHistoryArr(out clsBloodHistoryList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create
                <Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetBloodHistory(objPrincipal, out  p_objRecordArr);
        }
        internal long m_lngGetFamilyMedicalArr(out clsFamilyMedicalList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetFamilyMedical(objPrincipal, out p_objRecordArr);
        }
        internal long m_lngGetHabitRecordsArr(out clsHabitRecordsList_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordsListServ objComm = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsListServ>();
            return objComm.m_lngGetHabitRecords(objPrincipal, out p_objRecordArr);
        }
    }
}
