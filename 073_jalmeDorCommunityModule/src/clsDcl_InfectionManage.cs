/*
 * Wraps the infection management, public record and community dictionary WCF services for the
 * infection report screens. Each method is one remote call whose long result and out data are
 * handed back unchanged. The methods share no state of their own: each reads the inherited
 * principal and the global hjalriria id at call time, so that id must be set before any call. No
 * method depends on another, so they can run in any order, and only the patient info lookup checks
 * its input before going remote.
 */
namespace jalmeDor.CommunityModule
{
    using System;
    using System.Data;
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using CommunitySystemVO;

    /// <summary>
    /// Thin client for the infection report services. Every call builds a fresh proxy and scopes
    /// the request to the current hjalriria id.
    /// </summary>
    internal class clsDcl_InfectionManage : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Asks the public record service for all employees and returns the service's status code
        /// as is; the DataTable comes back through the out parameter.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ inf_clsPublicRecordServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This call takes the hjalriria id first and no principal, and the id is sent without
            // Trim.
            num = inf_clsPublicRecordServ.m_lngGetAllEmp( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_dtbSource);
            return num;
        }

        /// <summary>
        /// The fixed value 30 is the only selector sent besides the principal and the id, so
        /// callers cannot ask for another set; the id is not trimmed here.
        /// </summary>
        internal long m_lngGetSelectKindDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC inf_clsCommunityDictSVC =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            return inf_clsCommunityDictSVC.m_lngGetSelectKindDict(objPrincipal, 30, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Sends no filter beyond the trimmed hjalriria id; if the global id were null, Trim would
        /// throw after the proxy is built but before the request is sent.
        /// </summary>
        internal long m_lngGetInfectionRecord(out clsInfectionRecord_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetInfectionRecord(objPrincipal, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// Forwards all filters unchecked, so null or empty strings and a null age array reach the
        /// service as they are; the dates stay strings and their format is left to the service.
        /// </summary>
        internal long m_lngGetInfectionRecordByDat(string p_strStartDat, string p_strEndDat, string p_strDeptID, string p_strEmployeeID, string p_strPatientName, string p_strAddress, int[] p_iAgeArr, out clsInfectionRecord_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetInfectionRecordByDat(objPrincipal, p_strStartDat, p_strEndDat, p_strDeptID, p_strEmployeeID, p_strPatientName, p_strAddress, p_iAgeArr, out  p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// Finds the report to correct by its sequence id p_lngSeqid and sends it together with the
        /// correcting sequence id and date.
        /// </summary>
        internal long m_lngCorrectReport(long p_lngCorrectSeqId, string p_strCorrectDate, long p_lngSeqid)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngCorrectReport(objPrincipal, p_lngCorrectSeqId, p_strCorrectDate, p_lngSeqid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// This public overload finds the report by patient id and record date strings instead of a
        /// sequence id, and nothing is parsed here.
        /// </summary>
        public long m_lngCorrectReport(long p_lngCorrectSeqId, string p_strCorrectDate, string p_strPatientId, string p_strRecordDate)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngCorrectReport(objPrincipal, p_lngCorrectSeqId, p_strCorrectDate, p_strPatientId, p_strRecordDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// The temporary patient id is produced by the service and returned through the out string.
        /// </summary>
        public long m_lngGetTempPatientId(out string p_strTempPatientId)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetTempPatientId(objPrincipal, out  p_strTempPatientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        //查询编辑传染病病人登记的详细患者信息（由于已经上报获取传染病首诊信息不符合要求）
        internal long m_lngGetInfectionPatientInfo(string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord)
        {
            // The out value is set first because C# requires it to be assigned on the early return
            // path as well.
            p_objRecord = null;
            // A null or empty id, such as "", returns -1 with p_objRecord null and builds no
            // proxy.
            if (string.IsNullOrEmpty(p_strPatientId))
                return -1;

            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ inf_clsInfectionManageServ =  jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            return inf_clsInfectionManageServ.m_lngGetInfectionPatientInfo(objPrincipal, p_strPatientId, out  p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
