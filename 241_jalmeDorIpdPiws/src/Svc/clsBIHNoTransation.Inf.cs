/*
 * Declares the call that fetches all areas into an out DataTable for a principal and identifier,
 * returning a long.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Piws.Svc
{
    /// <summary>
    /// Binds this interface to the named assembly file and full class name.
    /// </summary>
    [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation")]
    public interface Inf_clsBIHNoTransation
    {
       //clsBIHNoTransation
       long m_lngGetAllArea(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
    }
}
