/*
 * Supports moving a resident into a household. It reads community dictionaries, the current
 * community with its level, the families and residents under a community code, and one resident's
 * record, then records the move and a family change entry. Each method gets a proxy from
 * clsServiceProxyFactory, passes objPrincipal, and returns the service's long result. The move and
 * the change entry are two separate server calls.
 */
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for moving a resident into a household. Its community dictionary call passes the
    /// hjalriria id, while clsDcl_MemberMoveOut uses an overload without it.
    /// </summary>
    class clsDcl_MemberMoveIn : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// p_intKind picks the dictionary; in this overload the out table comes before the
        /// hjalriria id in the argument order.
        /// </summary>
        internal long m_lngGetCSDictSet(int p_intKind, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return dcl.m_lngGetCSDictInfo(objPrincipal, p_intKind, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 迁入

        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
           // Three values come back together: the level, the current community code and a table.
           // The result is kept in lngRes and returned as is, with no check on it here.
           long lngRes= dcl.m_lngGetCurrentCummunity(objPrincipal,out  p_intLevel,out  p_strCurrentCSCode,out  p_dtResult);
           return lngRes;
        }

        internal long m_lngGetMinFamilyInfo(string p_strCSCode, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            return dcl.m_lngGetMinFamilyInfo(objPrincipal, p_strCSCode, out  p_dtResult);
        }

        internal long m_lngGetMinInhabitantList(string p_strCSCode, out DataTable p_dtResult)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // This wrapper is named ...List but calls the service's m_lngGetMinInhabitantInfo,
            // while the wrapper named m_lngGetMinInhabitantInfo below calls
            // m_lngGetInhabitantRecord.
            return dcl.m_lngGetMinInhabitantInfo(objPrincipal, p_strCSCode, out  p_dtResult);
        }

        internal long m_lngGetMinInhabitantInfo(string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objVO)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return dcl.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantCode, out  p_objVO);
        }

        internal long m_lngMemberMoveNewFamily(jalmeDor.CommunitySystemVO.clsFamilyChange_VO p_objVO)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Sends the change VO to carry out the move; only the long status comes back.
            return  dcl.m_lngMemberMoveNewFamily(objPrincipal,p_objVO);
        }

        internal long m_lngSaveFamilyChange(jalmeDor.CommunitySystemVO.clsFamilyChange_VO p_objRecord, out long p_lngSeqId)
        {
            var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Stores the change entry through m_lngInsertChange and reports its new sequence id;
            // clsDcl_MemberMoveOut has an identical method.
            return dcl.m_lngInsertChange(objPrincipal,p_objRecord,out p_lngSeqId);
        }

        #endregion
    }
}
