/*
 * Declares a remote service contract with one call that returns a count through an out int for a
 * hjalriria ID and area ID.
 */
using jalmeDor.Base.BaseInfo.Gui.Domain;
using System.Data.SqlTypes;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsBedManageSvc")]
    public interface Inf_clsBedManageSvc
    {
        long m_lngStatBedNumberByAreaID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strAreaid_chr, out int intNumber);
    }

}
