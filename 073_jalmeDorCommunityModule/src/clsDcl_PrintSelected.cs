/*
 * Fetches, for printing, the infection configuration and the stored report records of several card
 * types, each by patient id, record date and status. Every method builds a fresh service proxy,
 * sends the principal and the trimmed hjalriria id, and returns the service's long result
 * unchanged. The record date arrives as text. It is converted with Convert.ToDateTime for every
 * card type except the general infection report, which receives the string as is.
 */
using System;
using jalmeDor.CommunitySystemVO;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Stateless apart from the base class principal, so its methods can be called in any order.
    /// </summary>
    internal class clsDcl_PrintSelected : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取传染病配置表（用于报卡）
        /// </summary>
        internal long m_lngGetInfectionConfig(int p_intInfectionId, out clsInfectionConfig_VO[] p_objRecordArr)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionRecordServ>();
            // Looks up configuration rows for one infection id through the infection record
            // service rather than the management service.
            return objLayer.m_lngGetInfectionConfig(objPrincipal, p_intInfectionId, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 根据ID和日期获得传染病报告
        /// </summary>
        internal long m_lngGetInfectionRecord(string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsInfectionRecord_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionManageServ>();
            // The record date is passed on as a string, so its format must match what the service
            // accepts.
            return objLayer.m_lngGetInfectionByIdAndDat(objPrincipal, p_strPatientId, p_strRecordDat, p_intStatus, out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// 根据ID和日期获得STD报告卡
        /// </summary>
        internal long m_lngGetSTDRecord(string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsSTDRecord_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsSTDRecordServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsSTDRecordServ>();
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // unparsable text; this service takes the status before the patient id.
            return objLayer.m_lngGetStdVoByPatientIdAndRecordDate(objPrincipal,p_intStatus, p_strPatientId, Convert.ToDateTime(p_strRecordDat),out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// 根据ID和日期获得乙肝疑似病例
        /// </summary>
        internal long m_lngGetVirusReport(string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsVirusHepatitisRecord_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisRecordServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisRecordServ>();
            // This service takes the patient id and parsed date before the status, unlike the STD
            // call above.
            return objLayer.m_lngSelectVirusReport(objPrincipal, p_strPatientId, Convert.ToDateTime(p_strRecordDat), p_intStatus, out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 根据ID和日期获得乙肝调查卡
        /// </summary>
        internal long m_lngGetVirusResearchRecord(string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsVirusHepatitisResearch_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisResearchServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsVirusHepatitisResearchServ>();
            // Same argument order as the hepatitis record call: patient id, parsed date, then
            // status.
            return objLayer.m_lngGetResearchVoByPatientRecordDate(objPrincipal, p_strPatientId, Convert.ToDateTime(p_strRecordDat), p_intStatus, out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// 根据id和报告日期获得麻疹疑似病例记录
        /// </summary>
        internal long m_lngGetDoubtResearchRecord(string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsDoubtMeaslesResearch_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsDoubtMeaslesResearchServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsDoubtMeaslesResearchServ>();
            // Status comes first here, then patient id and the parsed record date.
            return objLayer.m_lngSelectDoubtRecordByIdAndDate(objPrincipal, p_intStatus, p_strPatientId, Convert.ToDateTime(p_strRecordDat), out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 根据ID和日期获得新生儿破伤风记录
        /// </summary>
        internal long m_lngGetDoubtBabyRecord(string p_strPatientId,string p_strRecordDat,int p_intStatus,out clsLockjaw_VO p_objRecord)
        {
            CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsLockjawServ>();
            // The newborn tetanus record is fetched with status first, like the STD and measles
            // calls, and the date parsed from text.
            return objLayer.m_lngGetStdVoByPatientIdAndRecordDate(objPrincipal, p_intStatus, p_strPatientId, Convert.ToDateTime(p_strRecordDat), out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
