/*
 * Runs one order-test query over the remote query service and returns the rows in p_dtResult. It
 * forwards the check age, the range p_intBeginAge to p_intEndAge and the last check age unchanged,
 * so a reversed range reaches the service as given.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_MCHServerIWcf;
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    public class clsDcl_ChildInfo : clsDomainController_Base
    {
        internal long m_lngOrderTestQuery(string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge, out DataTable p_dtResult)
        {
            long num = 0L;
            Inf_clsQueryServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsQueryServ>();
            return objRemoteObject.m_lngOrderTestQuery(objPrincipal, p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge, out p_dtResult);
        }
    }
}
