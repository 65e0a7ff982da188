using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 功能:坏账统计
    /// 描述:查询坏账统计
    /// </summary>
    class clsDcl_RptBadCharge : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_RptBadCharge()
            : base()
        {

        }

    }
}
