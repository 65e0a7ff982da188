/*
 * Supports moving a resident out of a household. It reads employees, community dictionaries, the
 * current community, community codes and a community's families, and writes a change entry, the
 * resident's record, the move out, a move into another family or a newly created family. Each
 * method gets a proxy from clsServiceProxyFactory and forwards to one service call, passing
 * objPrincipal in every case except the employee list. The calls share no state here, so any
 * sequencing of move, change entry and record update is left to the caller.
 */
using System.Data;

namespace jalmeDor.CommunityModule
{
    class clsDcl_MemberMoveOut : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // lngRes starts at 0 but is overwritten by the service call before it is returned.
            long lngRes = 0;
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This call takes only the hjalriria id, with no objPrincipal.
            lngRes = dcl.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// p_intKind selects the dictionary, as in the move-in version.
        /// </summary>
        internal long m_lngGetCSDictSet(int p_intKind, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This overload carries no hjalriria id, unlike the one in clsDcl_MemberMoveIn.
            return dcl.m_lngGetCSDictInfo(objPrincipal, p_intKind, out p_dtResult);
        }

        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Same call as in clsDcl_MemberMoveIn, with the result returned directly instead of
            // through a local.
            return dcl.m_lngGetCurrentCummunity(objPrincipal, out  p_intLevel, out  p_strCurrentCSCode, out  p_dtResult);
        }

        /// <summary>
        /// 获取域名，用于检测校验
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCommunityInfo(out jalmeDor.CommunitySystemVO.clsCommunityCode_VO[] p_objRecordArr)
        {
            // This proxy comes from the check-scheme service rather than the family or inhabitant
            // services, and the codes return as a clsCommunityCode_VO array.
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            return dcl.m_lngGetCommunityInfo(objPrincipal, out  p_objRecordArr);
        }

        internal long m_lngGetMinFamilyInfo(string p_strCSCode, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            return dcl.m_lngGetMinFamilyInfo(objPrincipal, p_strCSCode, out  p_dtResult);
        }


        internal long m_lngSaveFamilyChange(jalmeDor.CommunitySystemVO.clsFamilyChange_VO p_objRecord, out long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Same as the move-in version: the entry's sequence id comes back in p_lngSeqId.
            return dcl.m_lngInsertChange(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateInhabitantRecord(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Forwards to the service's m_lngUpdateInhatitantCode, the name under which the
            // service exposes this update.
            return dcl.m_lngUpdateInhatitantCode(objPrincipal, p_objRecord);
        }

        internal long m_lngMemberMoveOut(jalmeDor.CommunitySystemVO.clsFamilyChange_VO p_objFamilyChangeVO)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // m_lngMemberMoveOut and m_lngMemberMoveNewFamily take the same clsFamilyChange_VO
            // type but call different service operations.
            return dcl.m_lngMemberMoveOut(objPrincipal, p_objFamilyChangeVO);
        }

        internal long m_lngMemberMoveNewFamily(jalmeDor.CommunitySystemVO.clsFamilyChange_VO p_objFamilyChangeVO)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            return dcl.m_lngMemberMoveNewFamily(objPrincipal, p_objFamilyChangeVO);
        }

        internal long m_lngMemberCreateNewFamily(jalmeDor.CommunitySystemVO.clsFamilyRecord_VO p_objRecord, out string p_strFamilyCode)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Creates a family from a clsFamilyRecord_VO; the code the service assigns comes back
            // in p_strFamilyCode.
            return dcl.m_lngMemberCreateNewFamily(objPrincipal, p_objRecord, out p_strFamilyCode);
        }

    }
}
