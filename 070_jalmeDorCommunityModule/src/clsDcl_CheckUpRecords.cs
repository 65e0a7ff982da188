/*
 * Gives the check-up screens a thin client over three remote services. The inhabitant record
 * service handles reads, inserts, updates and deletes of check-ups and their related histories. A
 * separate inhabitant records service handles one history query that returns a table. The public
 * record service supplies dictionaries, employees, settings and the server time. Most methods pass
 * the principal inherited from the base controller. The methods keep no state between calls, so
 * they can be called in any order.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunitySystem_ServIWcf;
    using jalmeDor.CommunitySystemVO;
    using System;
    using System.Data;

    /// <summary>
    /// Covers check-ups plus hjalriria-stay, home-bed, medicine and vaccination history. Each call
    /// makes a new proxy, and service status codes are returned unchanged.
    /// </summary>
    internal class clsDcl_CheckUpRecords : clsDomainController_Base
    {
        /// <summary>
        /// Each of the five delete methods sends the id of the deleting user together with the
        /// sequence id, and all of them use the same service.
        /// </summary>
        internal long m_lngDelCheckUpRecord(long p_lngSeqId, string p_strDeleteUserID)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelCheckUpRecord(this.objPrincipal, p_lngSeqId, p_strDeleteUserID);
        }

        internal long m_lngDelFamilyBedHistoryRecord(long p_lngSeqId, string p_strDeleteUserID)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelFamilyBedHistoryRecord(this.objPrincipal, p_lngSeqId, p_strDeleteUserID);
        }

        internal long m_lngDelInhjalririaHistoryRecord(long p_lngSeqId, string p_strDeleteUserID)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelInhjalririaHistoryRecord(this.objPrincipal, p_lngSeqId, p_strDeleteUserID);
        }

        internal long m_lngDelMainUseMedicineRecord(long p_lngSeqId, string p_strDeleteUserID)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelMainUseMedicineRecord(this.objPrincipal, p_lngSeqId, p_strDeleteUserID);
        }

        internal long m_lngDelUnLayOutVaccinateRecord(long p_lngSeqId, string p_strDeleteUserID)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngDelUnLayOutVaccinateRecord(this.objPrincipal, p_lngSeqId, p_strDeleteUserID);
        }

        /// <summary>
        /// Returns medicine entries for one inhabitant, narrowed by a drug sequence id that is
        /// passed as a string.
        /// </summary>
        internal long m_lngGetCheckUpEidtDrug(string p_strInhabitantCode, string p_strDrugSeqID, out clsMainUseMedicine_VO[] p_objMainUseMedicineArr)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngGetCheckUpEidtDrug(this.objPrincipal, p_strInhabitantCode, p_strDrugSeqID, out p_objMainUseMedicineArr);
        }

        /// <summary>
        /// This overload passes a modify time and returns typed check-up objects. The overload
        /// below goes to a different service and returns a DataTable, and callers choose between
        /// them by their argument list.
        /// </summary>
        internal long m_lngGetCheckUpRecordHistory(string p_strSeqID, DateTime dtModifyTime, out clsCheckUpRecord_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngGetCheckUpRecordHistory(this.objPrincipal, p_strSeqID, dtModifyTime, out p_objRecordArr);
        }

        internal long m_lngGetCheckUpRecordHistory(string p_strSeqID, out DataTable p_dtRecord)
        {
            Inf_clsInhabitantRecordsSVC local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // This call goes to Inf_clsInhabitantRecordsSVC, not to Inf_clsInhabitantRecordServ,
            // so the two overloads can change independently.
            return local1.m_lngGetCheckUpRecordHistory(this.objPrincipal, p_strSeqID, out p_dtRecord);
        }

        /// <summary>
        /// One round trip fills all four arrays for the inhabitant: check-ups, hjalriria stays, home
        /// beds and vaccinations.
        /// </summary>
        internal long m_lngGetCheckUpRecords(string p_strInhabitantCode, out clsCheckUpRecord_VO[] p_objRecordArr, out clsInhjalririaHistory_VO[] p_objInhjalririaHistoryArr, out clsFamilyBedHistory_VO[] p_objFamilyBedHistoryArr, out clsUnLayOutVaccinate_VO[] p_objUnLayOutVaccinateArr)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return local1.m_lngGetCheckUpRecords(this.objPrincipal, p_strInhabitantCode, out p_objRecordArr, out p_objInhjalririaHistoryArr, out p_objFamilyBedHistoryArr, out p_objUnLayOutVaccinateArr);
        }

        /// <summary>
        /// Several dictionary kinds are fetched at once, scoped to the current hjalriria taken from
        /// the global settings.
        /// </summary>
        internal long m_lngGetCSDictSet(int[] p_intKindArr, out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The hjalriria id is read on every call, so a change to the global value takes effect
            // on the next request without recreating this controller.
            return local1.m_lngGetDictInfo(this.objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Sends only the hjalriria id and no principal.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num1 = 0L;
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The zero set above is always overwritten here, and an exception from the service
            // call reaches the caller without being caught.
            num1 = local1.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return num1;
        }

        internal long m_lngGetInhabitantRecord(int p_intType, string p_strID, out clsInhabitantRecord_VO p_objInhabitantInfo)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // The integer type tells the service how to interpret the id string, and that rule is
            // defined on the service side.
            return local1.m_lngGetInhabitantRecord(this.objPrincipal, p_intType, p_strID, out p_objInhabitantInfo);
        }

        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The status comes back through the first argument, which is declared long even though
            // its name suggests an int. The set and module ids follow it.
            return local1.m_lngGetSystemFunctionSettingOutStatus(this.objPrincipal, out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }

        /// <summary>
        /// Despite its name, this returns the server's DateTime directly, so there is no status
        /// code to check.
        /// </summary>
        internal DateTime m_lngGetServerTime()
        {
            Inf_clsPublicRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return local1.m_mthGetCurrentDateTime();
        }

        internal long m_lngSaveCheckUpRecord(clsCheckUpRecord_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Saving maps to the service's insert call, and the new record's sequence id is
            // returned as a long.
            return local1.m_lngInsertCheckUpRecord(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateCheckUpRecord(clsCheckUpRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ local1 = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // The whole check-up record is sent, and the service returns its status code
            // unchanged.
            return local1.m_lngUpdateCheckUpRecord(this.objPrincipal, p_objRecord);
        }
    }
}
