/*
 * Declares a one-method contract tied to the assembly and class named in the attribute; the result
 * comes back as a Hashtable out parameter.
 */
using System.Security.Principal;
using System.Collections;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.VELVOLIX
{
    [ComImport("Ins.VELVOLIX.Svc.dll", "jalmeDor.Ins.VELVOLIX.Svc.clsInsVELVOLIXQuery")]
    public interface Inf_clsInsVELVOLIXQuery
    {
        long m_lngGetIPInvoCat(IPrincipal p_objPrincipal, string p_strItemID, out Hashtable p_hasCat, string strHjalririaID);
    }
}
