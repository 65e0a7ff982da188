/*
 * Reads administrative area dictionaries and the families and residents of an area. Dictionary
 * data comes from the public record service, the current area and the area lists from the family
 * record service, and a single resident from the inhabitant record service. Every call sends the
 * base controller's objPrincipal and returns the service's long result. No state is kept between
 * calls, so the methods can be called in any order.
 */
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using System.Data;

namespace jalmeDor.CommunityModule
{
    class clsDcl_SelectHousehold : clsDomainController_Base
    {
        /// <summary>
        /// 获取行政区域字典集合
        /// </summary>
        /// <param name="p_intKind"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCSDictSet(int p_intKind, out DataTable p_dtResult)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ ostRecordServ = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // p_intKind is passed through unchanged to pick which dictionary set comes back; no
            // range is checked here.
            return ostRecordServ.m_lngGetCSDictInfo(objPrincipal, p_intKind, out p_dtResult);
        }

        /// <summary>
        /// 获取当前行政区域
        /// </summary>
        /// <param name="p_intLevel"></param>
        /// <param name="p_strCurrentCSCode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ ostFamilyRecordServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Three values come back from one call: the area level, the area code and a table; all
            // are set by the service, and none are derived here.
            return ostFamilyRecordServ.m_lngGetCurrentCummunity(objPrincipal, out p_intLevel, out p_strCurrentCSCode, out p_dtResult);
        }

        /// <summary>
        /// 获取最小行政区域家庭信息
        /// </summary>
        /// <param name="p_strCSCode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinFamilyInfo(string p_strCSCode, out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ ostFamilyRecordServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            return ostFamilyRecordServ.m_lngGetMinFamilyInfo(objPrincipal, p_strCSCode, out p_dtResult);
        }

        /// <summary>
        /// 获取最小行政区域内居民信息
        /// </summary>
        /// <param name="p_strCSCode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinInhabitantList(string p_strCSCode, out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ ostFamilyRecordServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsFamilyRecordServ>();
            // Despite the local name, this calls the service's m_lngGetMinInhabitantInfo and
            // returns a table for a whole area; the single-resident lookup is the next method.
            return ostFamilyRecordServ.m_lngGetMinInhabitantInfo(objPrincipal, p_strCSCode, out p_dtResult);
        }
        /// <summary>
        /// 通过居民编码获取一个居民信息
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal long m_lngGetMinInhabitantInfo(string p_strInhabitantCode, out clsInhabitantRecord_VO p_objVO)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ ostrvInhabitantServ = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Keyed by resident code rather than area code, and answered by the inhabitant record
            // service as one VO instead of a table.
            return ostrvInhabitantServ.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantCode, out p_objVO);
        }
    }
}
