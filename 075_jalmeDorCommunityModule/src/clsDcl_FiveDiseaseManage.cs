/*
 * Empty domain controller; it adds nothing to clsDomainController_Base.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;

    internal class clsDcl_FiveDiseaseManage : clsDomainController_Base
    {
    }
}
