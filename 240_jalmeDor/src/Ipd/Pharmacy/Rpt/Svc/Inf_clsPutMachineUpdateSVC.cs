/*
 * Service contract that saves a storage total built from a DataTable, creation time, type, ID
 * array and lot number, and marks the records in an ID array as printed.
 */
using System;
using System.Security.Principal;
using System.Data;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsPutMachineUpdateSVC")]
    public interface Inf_clsPutMachineUpdateSVC
    {
        long m_lngSaveStorageTotal(IPrincipal p_objPrincipal, DataTable p_dtbResult, DateTime p_dtmCreateTime, int p_intType, string[] p_strIDArr, string p_strLotno, string p_strHjalririaID);

        long m_lngSetPrintFlag(IPrincipal p_objPrincipal, string[] p_strIDArr, bool p_blnTotal, string p_strHjalririaID);
    }
}
