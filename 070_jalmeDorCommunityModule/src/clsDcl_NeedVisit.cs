/*
 * Lists residents needing a visit for the given kind through the inhabitant record service,
 * returning its table and long result.
 */
using System.Data;
namespace jalmeDor.CommunityModule
{
  public class clsDcl_NeedVisit: jalmeDor.Base.Gui.clsDomainController_Base
    {
      internal long m_lngGetNeedVisit(int m_intKand, out DataTable dtResult)
      {
          var dcl = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
          return dcl.m_lngGetNeedVisit(objPrincipal, m_intKand, out dtResult);
      }
    
    }
}
