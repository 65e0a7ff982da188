/*
 * Declares one lookup that returns clsEquipmentParameterValue records through an out array, so the
 * caller's variable is replaced on return.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsParameterColorQuerySvc")]
    public interface Inf_clsParameterColorQuerySvc
    {
        long m_lngGetMonitorAllParam(out clsEquipmentParameterValue[] p_objInfoArr,
                                     string p_strHjalririaId);
    }
}
