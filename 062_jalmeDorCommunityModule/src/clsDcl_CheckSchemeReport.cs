/*
 * Serves the check-scheme report by loading a scheme record, its members for printing or for
 * notices, and schemes within a date range. Each method creates a new Inf_clsCheckSchemeMainServ
 * proxy, passes objPrincipal first and returns the service's long result. Out values are filled by
 * the service and nothing is kept between calls. The print, record and date-range methods repeat
 * calls found in clsDcl_CheckSchemeMain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunityModule_CheckSchemeServer;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_CheckSchemeReport : clsDomainController_Base
    {
        /// <summary>
        /// 获取检测方案档案
        /// </summary>
        /// <param name="p_strCheckSchemeId"></param>
        /// <param name="m_strConditionArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckSchemeMemberForPrint(string p_strCheckSchemeId, string m_strConditionArr, out DataTable p_dtResult)
        {
            // Same service call as clsDcl_CheckSchemeMain.m_lngGetCheckSchemeMemberForPrint.
            // m_strConditionArr is one string forwarded unchanged.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckSchemeMemberForPrint(this.objPrincipal, p_strCheckSchemeId, m_strConditionArr, out p_dtResult);
        }
        /// <summary>
        /// 依据检测方案编码关联出检测方案档案实体类
        /// </summary>
        /// <param name="p_strCheckSchemeId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetCheckScheme(string p_strCheckSchemeId, out clsCheckScheme_VO p_objRecord)
        {
            // Loads the scheme VO for one id, the same id string the two member queries in this
            // class take.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckScheme(this.objPrincipal, p_strCheckSchemeId, out p_objRecord);
        }
        /// <summary>
        /// 获取检测方案人员信息
        /// </summary>
        /// <param name="p_strCheckSchemeId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckSchemeMemberForNotify(string p_strCheckSchemeId, out DataTable p_dtResult)
        {
            // Takes no condition string, unlike the print query, so only the scheme id selects
            // which member rows come back.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckSchemeMemberForNotify(this.objPrincipal, p_strCheckSchemeId, out p_dtResult);
        }
        /// <summary>
        /// 查询方案信息
        /// </summary>
        /// <param name="p_dtStart"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetCheckScheme(DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult)
        {

            // Public date-range overload making the same call as in clsDcl_CheckSchemeMain. The
            // bounds are passed as given.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckScheme(this.objPrincipal, p_dtStart, p_dtEnd, out p_dtbResult);     
        }

    }
}
