/*
 * Declares an empty domain controller that only inherits clsDomainController_Base and adds no
 * members.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using CommunityModule_CheckSchemeServer;
namespace jalmeDor.CommunityModule
{
    class clsDcl_HealthOptionTemplate:clsDomainController_Base
    {
    }
}
