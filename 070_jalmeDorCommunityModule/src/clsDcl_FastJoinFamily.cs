using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.Global.Info;
using CommunityModule_MCHServerIWcf;
using CommunitySystem_ServIWcf;
using CommunityModule_CheckSchemeServer;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_FastJoinFamily : clsDomainController_Base
    {
        internal long m_lngGetCommunityInfo(out clsCommunityCode_VO[] p_objRecordArr)
        {
            Inf_clsCheckSchemeMainServ svcTemp = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            clsCommunityCode_VO[] objRecordArr; 
            // The result goes into a local first and is then copied to the out parameter. This
            // works the same as passing p_objRecordArr directly.
            long lngRes=svcTemp.m_lngGetCommunityInfo(objPrincipal, out objRecordArr);
            p_objRecordArr = objRecordArr;
            return lngRes;
        }
        /// <summary>
        /// 根据社区code获取 总户数 ，家庭数 ，已签家庭数 
        /// </summary>
        /// <param name="p_strCSCode"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        internal long m_lngGetFamilyInfoByCS(string p_strCSCode, out DataTable p_dtRecord)
        {
            Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // This call passes no objPrincipal. The service receives only the community code.
            return svcTemp.m_lngGetFamilyInfoByCS(p_strCSCode, out p_dtRecord);
        }
        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            Inf_clsFamilyRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Three values come back from one call: the level, the current community code and a
            // result table.
            return svcTemp.m_lngGetCurrentCummunity(objPrincipal, out p_intLevel, out p_strCurrentCSCode, out p_dtResult);
        }
        /// <summary>
        /// 获取数据字典信息
        /// </summary>
        /// <param name="p_intKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCSDictSet(Int32[] p_intKindArr, out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The caller chooses the dictionary kinds. The hjalriria id again comes from the global
            // hjalriria object, which must already be set.
            return svcTemp.m_lngGetDictInfo(objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 根据居住地址查询家庭记录
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strFindString"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        internal long m_lngGetFamilyInfo(Int32 p_intType, string p_strFindString, out DataTable p_dtRecord)
        {
            Inf_clsInhabitantRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // p_intType and p_strFindString are passed on unchanged and without objPrincipal.
            // Checking them is left to the service.
            return svcTemp.m_lngGetFamilyInfo(p_intType, p_strFindString,out p_dtRecord);
        }

        /// <summary>
        /// 成员迁入另一个家庭
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal long m_lngMemberMoveNewFamily(clsFamilyChange_VO p_objVO)
        {
            Inf_clsFamilyRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The whole member move is sent as one clsFamilyChange_VO in a single call.
            return svcTemp.m_lngMemberMoveNewFamily(objPrincipal, p_objVO);
        }

        internal long m_lngSaveFamilyRecord(clsFamilyRecord_VO p_objRecord, out string p_strFamilyCode, out string p_strInhabitantId)
        {
            Inf_clsFamilyRecordServ svcTemp = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The global hjalriria id is sent with the record. The service returns the saved family
            // code and inhabitant id through the out parameters.
            return svcTemp.m_lngInsertFamilyRecord(objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFamilyCode, out p_strInhabitantId);
        }
    }
}
