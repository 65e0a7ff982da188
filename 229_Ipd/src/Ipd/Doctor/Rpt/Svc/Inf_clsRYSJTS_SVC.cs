/*
 * Declares a service contract whose single method takes a principal, two date strings and an
 * integer state, and returns a long status with its results in an out DataTable.
 */
using System.Data;
using System.Security.Principal;
using System.Data.SqlClient;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

namespace Ipd.Doctor.Rpt.Svc
{
    [ComImportAttribute("Ipd.Doctor.Rpt.Svc.dll ", "Ipd.Doctor.Rpt.Svc.clsRYSJTS_SVC")]
    public interface Inf_clsRYSJTS_SVC
    {


        long GetDT(IPrincipal p_objPrincipal, string p_DateTime1, string p_DateTime2, int state, out DataTable p_dtResult, string p_strHjalririaID);


    }
}
