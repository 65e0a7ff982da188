/*
 * Gives the medical record screens one internal method per server operation: dictionary lists, ICD
 * disease categories, one resident's record, personal diseases, clinic disease history, household
 * members and family disease history. Every method asks clsServiceProxyFactory for a service
 * proxy, passes objPrincipal from the base controller first, and returns the service's long result
 * along with whatever the out parameter received. No state is kept between calls, so the methods
 * can be called in any order. The save methods report a sequence id through an out parameter, and
 * the delete methods identify a record by a sequence id alone.
 */
using System.Data;

namespace jalmeDor.CommunityModule
{
    class clsDcl_MedicalRecord : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 字典获取
        /// <summary>
        /// Takes no arguments because the kind list is fixed in the array literal below, so showing
        /// another dictionary kind means adding its number to that array.
        /// </summary>
        internal long m_lngGetDictSet(out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The three dictionary kinds are fetched in one round trip and come back in one table.
            // The hjalriria id is read from the global settings on every call, not cached here.
            return dcl.m_lngGetDictInfo(objPrincipal, new int[] { 12, 13, 113 }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_dtResult);
        }
        #endregion

        #region 慢病类型相关
        /// <summary>
        /// 获取ICD类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDMainType(out DataTable p_dtResult)
        {
            // Has no filter parameter, unlike the section and name lookups below, which both take
            // a p_strType string.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetICDMainType(objPrincipal, out  p_dtResult);
        }

        /// <summary>
        /// 获取ICD章节类型
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDSectionType(string p_strType, out DataTable p_dtResult)
        {
            // p_strType is forwarded unchanged, so any handling of an empty or null type is up to
            // the service.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetICDSectionType(objPrincipal, p_strType, out  p_dtResult);
        }

        /// <summary>
        /// 通过当名获取ICD疾病类型优化
        /// </summary>
        /// <param name="p_strDeseaseName"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetICDByName(string p_strType, string p_strDeseaseName, out DataTable p_dtResult)
        {
            // The type and the disease name are both forwarded as given; any matching on partial
            // names happens in the service, not here.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetICDByName(objPrincipal, p_strType, p_strDeseaseName, out  p_dtResult);
        }
        #endregion

        #region 病历相关
        internal long m_lngGetInhabitantRecord(string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            // Fetches one resident's full record VO by inhabitant id, through the same service
            // call that clsDcl_MemberMoveIn.m_lngGetMinInhabitantInfo uses.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantId, out p_objRecord);
        }
        #endregion

        #region 个人慢病相关
        internal long m_lngSaveMemberDisease(jalmeDor.CommunitySystemVO.clsMemberMedical_VO p_objRecord, out long p_lngSeqId)
        {
            // Save maps to the service's insert call, and the new row's sequence id comes back
            // through p_lngSeqId.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngInsertMemberDisease(objPrincipal, p_objRecord, out  p_lngSeqId);
        }

        internal long m_lngUpdateMemberDisease(jalmeDor.CommunitySystemVO.clsMemberMedical_VO p_objRecord)
        {
            // The whole VO is sent with no separate key, so which row changes is decided by the
            // service from the VO's own fields.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngUpdateMemberDisease(objPrincipal, p_objRecord);
        }

        internal long m_lngGetMemberDisease(string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsMemberMedical_VO[] p_objRecordArr)
        {
            // Lists a resident's personal disease entries as an array of VOs, keyed by inhabitant
            // code.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetMemberDisease(objPrincipal, p_strInhabitantCode, out  p_objRecordArr);
        }

        internal long m_lngDelMemberDisease(long p_lngSeqId)
        {
            // Deletion needs only a sequence id, such as the one m_lngSaveMemberDisease reported.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngDelMemberDisease(objPrincipal, p_lngSeqId);
        }

        #endregion 

        #region 门诊慢病病史获取
        internal long m_lngGetClinicDisease(string p_strPatientId,
            out jalmeDor.CommunitySystemVO.clsClinicDisease_VO[] p_objRecordArr)
        {
            // Clinic disease history is keyed by a patient id parameter rather than by an
            // inhabitant code.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetClinicDisease(objPrincipal,p_strPatientId,out  p_objRecordArr);
        }
        #endregion

        #region 家族患者信息获取

        internal long m_lngGetMinInhabitant(string p_strFamilyCode, out jalmeDor.CommunitySystemVO.clsMinInhabitant_VO[] p_objRecordArr)
        {
            // The wrapper name differs from the service call: it forwards to m_lngGetMemBerNameSex
            // and returns the members under the family code as clsMinInhabitant_VO entries.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetMemBerNameSex(objPrincipal, p_strFamilyCode, out  p_objRecordArr);
        }
        #endregion

        #region 家族病史相关

        /// <summary>
        /// 获取家族病史
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllFamilyDisease(string p_strFamilyCode,
            out jalmeDor.CommunitySystemVO.clsFamilyMedical_VO[] p_objRecordArr)
        {
            // Forwards to the service's m_lngGetFamilyDiseases with the family code only.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetFamilyDiseases(objPrincipal,p_strFamilyCode,out  p_objRecordArr);
        }

        /// <summary>
        /// 增加家族病史
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveFamilyDisease(jalmeDor.CommunitySystemVO.clsFamilyMedical_VO p_objRecord, out long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Forwards to the service's m_lngInsertFamilyDisese; the new entry's sequence id comes
            // back in p_lngSeqId.
            return dcl.m_lngInsertFamilyDisese(objPrincipal, p_objRecord, out  p_lngSeqId);
        }

        /// <summary>
        /// 修改家族病史
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateFamilyDisease(jalmeDor.CommunitySystemVO.clsFamilyMedical_VO p_objRecord)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // As with member diseases, no key besides the VO is passed.
            return dcl.m_lngUpdateFamilyDisease(objPrincipal, p_objRecord);
        }

        /// <summary>
        ///  删除家族病史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelFamilyDisease( long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Removal sends only the sequence id; no family code is sent.
            return dcl.m_lngDelFamilyDisease( objPrincipal, p_lngSeqId);
        }
        #endregion
    }
}
