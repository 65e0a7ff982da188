/*
 * Declares a single lookup that returns clsPACUBed records through an out array, assigned by the
 * callee, for the p_strHjalririaId given.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsPACUBedQuerySvc")]
    public interface Inf_clsPACUBedQuerySvc
    {
        long m_lngGetAllBedInfo(out clsPACUBed[] p_lstBed,
                                string p_strHjalririaId);
    }
}
