/*
 * Saves, updates and loads tetanus reports through the lockjaw service, and reads dictionary sets
 * through the public record service. Each method builds its own proxy and returns the service's
 * long status. An insert yields a sequence id, an update sends the whole record, and a load looks
 * the report up by patient id, record date and status.
 */
namespace jalmeDor.CommunityModule
{
    using System;
    using System.Data;
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using CommunitySystemVO;

    /// <summary>
    /// Saves and loads tetanus reports. All calls go through new proxies for the current hjalriria.
    /// </summary>
    internal class clsDcl_Lockjaw : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Because of params, m_lngGetDictSet(out dt, 1, 2) sends {1, 2}, and a call with no kinds
        /// sends an empty array rather than null.
        /// </summary>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet, params int[] p_intDictKindArr)
        {
            long num = 0L;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ inf_clsPublicRecordServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The hjalriria id is sent untrimmed here, unlike the lockjaw service calls below.
            num = inf_clsPublicRecordServ.m_lngGetDictInfo(objPrincipal, p_intDictKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  m_dtDictSet);
            return num;
        }
        /// <summary>
        /// Saves a new report through m_lngSaveReport, and the new sequence id comes back through
        /// m_lngSeqId.
        /// </summary>
        internal long m_lngInsertLockjaw(clsLockjaw_VO p_objRecord, out long m_lngSeqId)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ inf_clsLockjawSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ>();
            return inf_clsLockjawSVC.m_lngSaveReport(objPrincipal, p_objRecord, out m_lngSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// Sends the whole record to m_lngUpdateJawRecords with no key of its own, so the VO must
        /// identify the report to update.
        /// </summary>
        internal long m_lngUpdateLockjaw(clsLockjaw_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ inf_clsLockjawSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ>();
            return inf_clsLockjawSVC.m_lngUpdateJawRecords(objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// The service takes the status before the patient id and date, so the arguments are
        /// reordered here; keep that mapping if either signature changes.
        /// </summary>
        internal long m_lngGetLockjawVOByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsLockjaw_VO p_objSTDVO)
        {
            long num = 0L;
            CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ inf_clsLockjawSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ>();
            num = inf_clsLockjawSVC.m_lngGetStdVoByPatientIdAndRecordDate(objPrincipal, p_intStatus, p_strPatientID, p_datRecordDate, out  p_objSTDVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return num;
        }
        /// <summary>
        /// Unlike the employee lookup in clsDcl_InfectionManage, this one goes through the lockjaw
        /// service and sends the principal and a trimmed id.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ inf_clsLockjawSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ>();
            num = inf_clsLockjawSVC.m_lngGetEmplyee(objPrincipal, out  p_dtbSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return num;
        }
    }
}
