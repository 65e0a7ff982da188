/*
 * Declares calls that read and save one certificate value object, keyed either by a register ID or
 * by an inpatient ID.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Security.Principal;
    using jalmeDor.Ipd.ValueObject;

    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsOutHosCertificateSvc")]
    public interface Inf_clsOutHosCertificateSvc
    {
        long m_lngGetOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);

        /// <summary>
        /// This is the only call here that writes: it takes the value object as input, adds an
        /// operator ID, and has no out parameter.
        /// </summary>
        long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);

        long m_lngGetOutHosCerByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);
    }
}
