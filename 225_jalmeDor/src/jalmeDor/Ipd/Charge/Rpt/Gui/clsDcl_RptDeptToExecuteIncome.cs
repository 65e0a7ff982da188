/*
 * Defines a report controller whose only member is a constructor chaining to
 * clsDomainController_Base.
 */
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_RptDeptToExecuteIncome : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_RptDeptToExecuteIncome()
            : base()
        {
        }
    }
}
