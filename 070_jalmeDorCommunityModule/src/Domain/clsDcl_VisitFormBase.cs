/*
 * Declares a domain class that adds no members to clsDomainController_Base.
 */
using jalmeDor;
using jalmeDor.Base.Gui;


namespace jalmeDor.CommunityModule.Domain
{
    public class clsDcl_VisitFormBase : jalmeDor.Base.Gui.clsDomainController_Base
    {
        

        
    }
}
