/*
 * Supports creating and editing inhabitant members. It reads community, unit, dictionary, employee
 * and system parameter data, looks up inhabitants, and creates or updates inhabitant records
 * through remote services. Every method asks clsServiceProxyFactory for a proxy per call and
 * returns the service's long result, with data only in out parameters. Every method except the
 * employee lookup sends the inherited objPrincipal. Nothing is cached, so repeating a lookup calls
 * the service again.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunityModule_MCHServerIWcf;
    using CommunityModule_CheckSchemeServer;
    using CommunitySystem_ServIWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    internal class clsDcl_CreateMember : clsDomainController_Base
    {
        /// <summary>
        /// Returns the new inhabitant code and sequence id. No hjalriria id is sent, unlike the
        /// insert method below.
        /// </summary>
        internal long m_lngAddInhabitantRecord(clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode, out int p_intSeqID)
        {
            // Both out values come straight from the service call and are not checked here.
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngAddInhabitantRecord(objPrincipal, p_objRecord, out p_strInhabitantCode, out p_intSeqID);
        }

        /// <summary>
        /// Community codes come from the check scheme service, not from the public record service
        /// used by the other lookups.
        /// </summary>
        internal long m_lngGetCommunityInfo(out clsCommunityCode_VO[] p_objRecordArr)
        {
            Inf_clsCheckSchemeMainServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return objRemoteObject.m_lngGetCommunityInfo(objPrincipal, out p_objRecordArr);
        }

        internal long m_lngGetCreateUnitList(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetCreateUnitList(objPrincipal, out p_dtResult);
        }

        /// <summary>
        /// The kinds array and the global hjalriria id go to the service unchanged, so a null or
        /// empty array is not caught here.
        /// </summary>
        internal long m_lngGetCSDictSet(int[] p_intKindArr, out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetDictInfo(objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Returns three values in one call to the family record service: a level, the current
        /// community code and a table.
        /// </summary>
        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            Inf_clsFamilyRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objRemoteObject.m_lngGetCurrentCummunity(objPrincipal, out p_intLevel, out p_strCurrentCSCode, out p_dtResult);
        }

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No principal is sent; the employee list depends only on the hjalriria id.
            return objRemoteObject.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        internal long m_lngGetInhabitantRecord(string p_strInhabitantCode, out clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantCode, out p_objRecord);
        }

        /// <summary>
        /// Takes a type, search text and a p_intByNameOrId flag and returns an array, unlike the
        /// single-id lookup in clsDcl_ChildHealthChecked; all values pass through unchanged.
        /// </summary>
        internal long m_lngGetSpecifyInhabitant(int p_intInhabitantType, string p_strCondition, int p_intByNameOrId, out clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetSpecifyInhabitant(objPrincipal, p_intInhabitantType, p_strCondition, p_intByNameOrId, out p_objRecordArr);
        }

        /// <summary>
        /// The service signature puts out p_lngValue before the two ids, so this wrapper reorders
        /// arguments. Swapping p_strID1 and p_strID2 would still compile, since both are strings.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }

        /// <summary>
        /// Returns the raw string value from the service; no parsing or default is applied here.
        /// </summary>
        internal long m_lngGetSysparmValue(string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_lngGetSysparmValue(objPrincipal, p_strSyscode_chr, p_strParmcode_chr, out p_strParmvalue_vchr);
        }

        /// <summary>
        /// Unlike the add method, this sends the hjalriria id and also returns a patient id.
        /// </summary>
        internal long m_lngInsertInhabitantRecord(clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode, out int p_intSeqID, out string p_strPatientId)
        {
            // The hjalriria id is read from global settings at call time, so it reflects whatever
            // is set when the insert runs.
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngInsertInhabitantRecord(objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strInhabitantCode, out p_intSeqID, out p_strPatientId);
        }

        /// <summary>
        /// Forwards to the service's m_lngUpdateInhatitantCode2, sending the whole record.
        /// </summary>
        internal long m_lngUpdateInhatitantCode(clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngUpdateInhatitantCode2(objPrincipal, p_objRecord);
        }
    }
}
