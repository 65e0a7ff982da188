/*
 * Declares one lookup that returns clsAnaModuleInfo records through an out array for the
 * p_strHjalririaId given; the callee assigns the array on a normal return.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_AnaModuleConfig_Query")]
    public interface Inf_clsSvc_AnaModuleConfig_Query
    {
        long m_lngGetAllModuleInfo(out clsAnaModuleInfo[] p_objAnaModuleInfoArr,
                                    string p_strHjalririaId);
    }
}
