/*
 * Declares a single update call that takes a registration ID, an order ID and a creation time and
 * returns a long.
 */
namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using System;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPacsPatientQueryModifySvc")]
    public interface Inf_clsPacsPatientQueryModifySvc
    {
        long m_lngUpdatePatientStatus(IPrincipal p_objPrincipal, string p_registerid, string p_orderid, DateTime p_dtCreatdat, string p_strHjalririaID);
    }
}
