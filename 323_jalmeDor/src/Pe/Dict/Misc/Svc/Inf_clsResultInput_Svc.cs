/*
 * Declares queries that return their results as DataTable out parameters.
 */
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    /// <summary>
    /// ſиƹܵĹ߼
    /// </summary>
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsResultInput_Svc")]
    public interface Inf_clsResultInput_Svc
    {
        /// <summary>
        /// The registration date is passed as a string, not a DateTime.
        /// </summary>
        long m_lngGetPatientHaveLisItem(string RegDate, out DataTable dt, int AllFlag, string p_strHjalririaID);
        long m_lngGetPELisItem(string RegNo, out DataTable dt, int SendAllFlag, string p_strHjalririaID);
        /// <summary>
        /// Fills two tables in one call and takes no key besides the hjalriria.
        /// </summary>
        long m_lngGetEnterprise(out DataTable dt, out DataTable dt1, string p_strHjalririaID);
    }
}
