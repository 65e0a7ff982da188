using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using CommunityModule_MCHServerIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 体弱管理
    /// </summary>
    class clsDcl_ValetudinarianismChildManage : clsDomainController_Base
    {
    }
}
