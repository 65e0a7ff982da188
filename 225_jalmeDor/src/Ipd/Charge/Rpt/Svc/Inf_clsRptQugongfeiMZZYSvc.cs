/*
 * Declares a report that takes two report IDs, two string arrays and a date range and fills four
 * tables, two summary and two detail, alongside a district lookup.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        /// <summary>
        /// The attribute names Ipd.Patient.Svc.dll and clsPatientSvc rather than a class in
        /// Ipd.Charge.Rpt.Svc.
        /// </summary>
        [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPatientSvc")]
        public interface Inf_clsRptQugongfeiMZZYSvc
        {
			long m_lngQugongfeiMZZY(IPrincipal p_objPrincipal, string strRptIDMZ, string strRptIDZY, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, out DataTable dtMZ, out DataTable dtMZDetail, out DataTable dtZY, out DataTable dtZYDetail, string p_strHjalririaID);
			long m_lngGetDistrict(IPrincipal p_objPrincipal, out DataTable p_dtDistrict, string p_strHjalririaID);
        }
}
