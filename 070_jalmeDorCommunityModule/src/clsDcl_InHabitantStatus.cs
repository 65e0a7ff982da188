/*
 * Queries inhabitants by code, last name and a numeric status through the remote inhabitant record
 * service, always sending the inherited objPrincipal with the request.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;


namespace jalmeDor.CommunityModule
{
    public class clsDcl_InHabitantStatus:clsDomainController_Base
    {
        internal long m_lngGetInhabitangByStatus(string p_strInhabitantCode, string p_strLastName, Int32 m_strStatus, out DataTable p_dtStatusMainInfo)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The service's long result and out table are handed back unchanged.
            return objClass.m_lngGetInhabitangByStatus(objPrincipal, p_strInhabitantCode, p_strLastName, m_strStatus, out p_dtStatusMainInfo);
        }
    }
}
