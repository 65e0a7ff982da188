using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule.Domain
{
    internal class clsDcl_AllElderlyView : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取所有老年人信息
        /// </summary>
        /// <param name="p_dataTable"></param>
        /// <param name="m_objInhabitantArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllChronic(out DataTable p_dataTable, out clsInhabitantRecord_VO[] m_objInhabitantArr)
        {
            // Loads the elderly list as a table together with a matching value-object array in one
            // call.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objInhabitantRecordService
                = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();

            return objInhabitantRecordService.m_lngGetAllElderlyInfo(objPrincipal, out p_dataTable, out m_objInhabitantArr);
        }

        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes;
            lngRes = 0;
            // This service is scoped by the global hjalriria ID.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objPublicService =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Unlike the other calls here, this one passes no objPrincipal, only the hjalriria ID.
            lngRes = objPublicService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);

            return lngRes;
        }

        /// <summary>
        /// 获取数据字典信息
        /// </summary>
        /// <param name="p_intKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetDictInfo(int[] p_intKindArr, out DataTable p_dtResult)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objPublicService =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();

            // Both the kind list and the hjalriria ID narrow which dictionary rows come back.
            return objPublicService.m_lngGetDictInfo(objPrincipal, p_intKindArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
