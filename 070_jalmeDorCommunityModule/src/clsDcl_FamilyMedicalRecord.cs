/*
 * Passes family medical history and ICD lookup requests to remote services and hands their results
 * back unchanged. Each method builds a new proxy through clsServiceProxyFactory and makes one
 * service call with the inherited objPrincipal. It returns that call's long result, and any data
 * comes back through out parameters. Dictionary kinds and the full ICD code list come from the
 * public record service. ICD classes, ICD searches and family disease records come from the
 * inhabitant record service. The family disease methods cover reading, inserting, updating and
 * deleting records, keyed by family code or sequence id.
 */
using System;

using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;

using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The class declares no fields, so nothing is kept between calls. The only shared inputs are
    /// objPrincipal from clsDomainController_Base and, for the dictionary read, the global
    /// hjalriria object.
    /// </summary>
    internal class clsDcl_FamilyMedicalRecord : clsDomainController_Base
    {
        /// <summary>
        /// 获取数据字典所有类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable p_dtResult)
        {
            // The kind list is fixed at 12 and 13, so a caller cannot ask for other kinds through
            // this method.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
           // The hjalriria id is read from clsGlobalValueTool.m_OblGlobalHjalriria, so that object
           // must be set before this runs. If it is null, the call throws a
           // NullReferenceException.
           return  svcTemp.m_lngGetDictInfo(objPrincipal, new Int32[] {12,13}, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtResult);
        }

        /// <summary>
        /// 获取ICD分类
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDMainType(out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Only the principal is sent, so the caller has no way to narrow the list of main
            // types.
            return svcTemp.m_lngGetICDMainType(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取子分类
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetICDSectionType(string p_strType,out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
             // p_strType is not checked here, so a null or empty value is sent to the service
             // unchanged.
             return svcTemp.m_lngGetICDSectionType(objPrincipal, p_strType, out p_dtResult);
        }
        /// <summary>
        /// 查询ICD
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_strDeseaseName"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDByName(string p_strType, string p_strDeseaseName,out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Both the type and the disease name are sent as given, and the service decides how
            // they are matched.
            return svcTemp.m_lngGetICDByName(objPrincipal, p_strType,p_strDeseaseName, out p_dtResult);
        }
        /// <summary>
        /// 获取家族病史信息
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllFamilyDisease(string p_strFamilyCode, out clsFamilyMedical_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The records for p_strFamilyCode come back as an array of clsFamilyMedical_VO rather
            // than as a DataTable.
            return svcTemp.m_lngGetFamilyDiseases(objPrincipal, p_strFamilyCode, out p_objRecordArr);
        }
        /// <summary>
        /// 插入家族病史信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveFamilyDisease(clsFamilyMedical_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The service returns the new record's sequence id through p_lngSeqId. That is the
            // same kind of long key that m_lngDelFamilyDisease takes.
            return svcTemp.m_lngInsertFamilyDisese(objPrincipal, p_objRecord,out p_lngSeqId);
        }
        /// <summary>
        /// 更新家族病史 
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateFamilyDisease(clsFamilyMedical_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // No separate key is passed, so the record to change is identified only by what
            // p_objRecord carries.
            return svcTemp.m_lngUpdateFamilyDisease(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 删除家族病史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelFamilyDisease(long p_lngSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The record is deleted by sequence id alone, with no family code sent.
            return svcTemp.m_lngDelFamilyDisease(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 获取所有ICD编码和名称
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetICDandName(out DataTable p_dtResult)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Unlike the other ICD methods here, this one calls the public record service and
            // sends no filter.
            return svcTemp.m_lngGetICDandName(objPrincipal, out p_dtResult);
        }

    }
}
