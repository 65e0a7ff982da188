using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    /// <summary>
    /// ˰
    /// </summary>
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsPeExpertEmptyExcel")]
    public interface Inf_clsPeExpertEmptyExcel
    {
        long m_lngGetEnterpriseList(out System.Data.DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The hjalriria is passed twice, as the int p_intHjalririaId and as the string
        /// p_strHjalririaID, so callers supply both.
        /// </summary>
        long m_lngGetEnterpriseInfo(string p_strEncode, out System.Data.DataTable p_dtResult, int p_intHjalririaId,string p_strHjalririaID);
    }
}
