/*
 * Declares one write that takes three strings: a parameter id, an RGB value and p_strHjalririaId.
 * Because all three are strings, the compiler does not check their order.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsParameterColorSvc")]
    public interface Inf_clsParameterColorSvc
    {
        long m_lngUpdateParmInfo(string p_intParam_id,
                                               string p_strRGBvalue,
                                               string p_strHjalririaId);
    }
}
