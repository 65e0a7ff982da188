using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 医嘱报表(234 Inf_clsAdviceReportSvc): 打印过的执行记打印时间(同 clsReportOperateSvc). 输血三联单与配血申请单的读取不写:
    /// 没有文件说明哪些医嘱是血液制品
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsAdviceReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 一条执行(orderExeId)记打印时间; 病区与医嘱号不另作条件
        /// </summary>
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, string areaId, string orderId, string orderExeId, string p_strHjalririaID)
        {
            return clsReportOperateSvc.s_lngSetPrintDate(new List<string> { orderExeId }, p_strHjalririaID);
        }
    }
}
