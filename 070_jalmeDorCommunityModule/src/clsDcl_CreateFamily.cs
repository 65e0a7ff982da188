/*
 * Handles creating a family. It sends a new family record and its change entry to the
 * family-record service in one call. It also reads the family-structure dictionary from the
 * public-record service and resolves a postal code from a community code. Each request uses a
 * fresh proxy and the inherited objPrincipal.
 */
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    class clsDcl_CreateFamily : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Both VOs go in one call, and the service hands back the new family code and an
        /// inhabitant id as strings.
        /// </summary>
        internal long m_lngSaveFamilyRecord(clsFamilyRecord_VO p_objRecord
            , clsFamilyChange_VO p_objFamilyChangeVO, out string p_strFamilyCode, out string p_strInhabitantId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ pobjFamilyRecordServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
                

                return pobjFamilyRecordServ.m_lngInsertFamilyRecord(objPrincipal, p_objRecord, p_objFamilyChangeVO, out p_strFamilyCode, out p_strInhabitantId);
               
               
            
        }

        internal long m_lngGetDictSet(out DataTable p_dtResult)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
           // The dictionary type is fixed to FAMILYSTRUCTURE, cast to int for the service call, so
           // only that dictionary's rows are requested.
           return pobjServ.m_lngGetCSDictInfo(objPrincipal, (int)clsCSDictInfo_SVO.EnmDictType.FAMILYSTRUCTURE, out p_dtResult);
        }

        /// <summary>
        /// 根据地域编码获取邮政编码
        /// </summary>
        /// <param name="p_strCommunityCode"></param>
        /// <returns></returns>
        internal long m_lngPostCodeByCommunityCode(string p_strCommunityCode, out string p_strPostCode)
        {
            // Takes a community code and returns its postal code as a string through the
            // family-record service.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ pobjFamilyRecordServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
               

            return pobjFamilyRecordServ.m_lngPostCodeByCommunityCode(objPrincipal, p_strCommunityCode, out p_strPostCode);
        }

    }
}
