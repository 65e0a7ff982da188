using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsLisScienceRptSvc")]
    public interface Inf_clsLisScienceRptSvc
    {
        /// <summary>
        /// Takes no IPrincipal, and the item ID comes before the hjalriria ID.
        /// </summary>
        long m_lngGetScienceStat(string p_strDateFrom, string p_strDateTo, string p_strItemID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
