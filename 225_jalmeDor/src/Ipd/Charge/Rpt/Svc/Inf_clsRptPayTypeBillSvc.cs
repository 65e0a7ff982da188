using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptPayTypeBillSvc")]
        public interface Inf_clsRptPayTypeBillSvc
        {
			long m_lngGetPatientFeeDetByPayType(IPrincipal p_objPrincipal, string RegID, string PayTypeID, out DataTable dt, string p_strHjalririaID);
			/// <summary>
			/// The only input is the principal, besides the hjalriria ID.
			/// </summary>
			long m_getZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
        }
}
