/*
 * Fetches data for an inhabitant's main page: summary info by ID, and disease records and the SFBS
 * table by inhabitant code. Each method creates a new service proxy per call and passes the
 * inherited objPrincipal and the key. Each returns the service's long code, with the result in an
 * out DataTable, and no state is kept between calls.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;


namespace jalmeDor.CommunityModule.Domain
{
    public class clsDcl_InhabitantMain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取主页信息
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngRecordMainInfo(string p_strID, out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objInhabitantRecordService
                                      = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>
                                            ();

           // The result code is passed back unchanged, so callers must check it themselves.
           return   objInhabitantRecordService.m_lngGetHealthRecordMainInfoByid(objPrincipal,p_strID,out p_dtResult);

        }


        /// <summary>
        /// 获取疾病诊断信息表
        /// </summary>
        /// <param name="p_strInhabitantcode"></param>
        /// <param name="p_dtDiseRecode"></param>
        /// <returns></returns>
        internal long m_lngGetDiseCodeByInhabitantcode(string p_strInhabitantcode, out DataTable p_dtDiseRecode)
        {
            long lngRes;
            // This zero is always overwritten by the service call below.
            lngRes = 0;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objDiseService =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The inhabitant code goes to the service as given, with no trimming or null check
            // here.
            lngRes = objDiseService.m_lngGetMemberDisease(objPrincipal, p_strInhabitantcode, out p_dtDiseRecode);

            return lngRes;
        }


        /// <summary>
        ///  得到双向转诊信息
        /// </summary>
        /// <param name="p_strInhabitantcode"></param>
        /// <param name="p_dtDiseRecode"></param>
        /// <returns></returns>
        internal long m_lngGetSFBS(string p_strInhabitantcode, out DataTable p_dtDiseRecode)
        {
            long lngRes;
            lngRes = 0;
            // Unlike the other two methods, this one uses the Inf_clsInhabitantRecordsSVC
            // interface, not Inf_clsInhabitantRecordServ.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC objDiseService =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
            lngRes = objDiseService.m_lngGetSFBS(objPrincipal, p_strInhabitantcode, out p_dtDiseRecode);


            return lngRes;
        }

    }
}
