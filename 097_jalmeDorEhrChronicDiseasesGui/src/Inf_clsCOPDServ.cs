/*
 * Declares one call, which the attribute names as clsCOPDServ in Ehr.ChronicDiseases.Svc.dll, that
 * fills a DataTable from an array of kind strings.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsCOPDServ")]
	public interface Inf_clsCOPDServ
	{
		long m_lngGetCopdRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, string p_strHjalririaId, out DataTable p_dtResult);
	}
}
