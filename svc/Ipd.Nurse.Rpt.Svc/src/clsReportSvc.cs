using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    /// <summary>
    /// 病区报表打印记录(235 Inf_clsReportSvc): 静脉滴注单、病区手术单打印过的行, 记其执行的打印时间(svc/Ipd.Nurse.Record.Svc clsReportOperateSvc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsReportSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, DataTable p_dtRecord, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Record.Svc.clsReportOperateSvc().UpdateBihOrderExecPrintDate(p_objPrincipal, p_dtRecord, p_strHjalririaID);
        }
    }
}
