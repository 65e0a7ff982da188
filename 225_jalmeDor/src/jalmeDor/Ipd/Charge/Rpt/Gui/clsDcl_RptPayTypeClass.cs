/*
 * Defines an empty report controller whose only member is a parameterless constructor chaining to
 * the base controller.
 */
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_RptPayTypeClass : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_RptPayTypeClass()
            : base()
        {
        }
    }
}
