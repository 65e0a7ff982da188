/*
 * Looks up an employee's default department ID by creating a public record service proxy for each
 * call and passing it the inherited objPrincipal. The service's long result and out value are
 * returned unchanged.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystem
{
    internal class clsDcl_CSBaseControl : clsDomainController_Base
    {
        internal long m_lngGetDefaultDeptId(string p_strEmpID, out string p_strDefaultDeptID)
        {
            Inf_clsPublicRecordServ l_objCommunitySystem_Server = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return l_objCommunitySystem_Server.m_lngGetDefaultDeptId(objPrincipal, p_strEmpID, out p_strDefaultDeptID);
        }
    }
}
