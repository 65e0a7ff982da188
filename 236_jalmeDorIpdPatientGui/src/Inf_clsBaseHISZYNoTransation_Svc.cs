/*
 * Declares a one-method contract, tagged by its attribute with a DLL file name and class name,
 * that hands back a DataTable through an out parameter.
 */
using System.Data;

using System.Security.Principal;

using System.Runtime.InteropServices;


using jalmeDor.Ipd.ValueObject;

using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc")]

    public interface  Inf_clsBaseHISZYNoTransation_Svc
    {

        long m_lngGetIpdDoctor(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);


    }




}
