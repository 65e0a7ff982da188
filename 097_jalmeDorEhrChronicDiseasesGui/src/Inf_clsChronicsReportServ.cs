/*
 * Declares the report queries: chronic types, the community list as either a string array or a
 * DataTable (chosen by the type of the caller's out variable), and area queries up to an end date
 * or within a start and end range, all with dates passed as strings.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsChronicsReportServ")]
	public interface Inf_clsChronicsReportServ
	{
		long m_lngGetChronicsType(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetAllCommunity(IPrincipal p_objPrincipal, string p_strHjalririaId, out string[] p_strResultArr);

		long m_lngGetAllCommunity(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngQueryChronicsByArea(IPrincipal p_objPrincipal, string p_strEndDat, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngQueryHasChrinicsByArea(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, string p_strHjalririaId, out DataTable p_dtResult);
	}
}
