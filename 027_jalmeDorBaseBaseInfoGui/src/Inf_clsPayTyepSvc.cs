/*
 * Single query that returns the pay-type list for a Hjalriria as a DataTable.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsPayTyepSvc")]
    public interface Inf_clsPayTyepSvc
    {
        long m_lngGetPayTypeList(string p_strHjalririaId, out DataTable dtResult);
    }
}
