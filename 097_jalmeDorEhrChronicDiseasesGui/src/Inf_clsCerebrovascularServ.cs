/*
 * Declares one call, which the attribute names as clsCerebrovascularServ in
 * Ehr.ChronicDiseases.Svc.dll, that fills a DataTable from an array of kind strings.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsCerebrovascularServ")]
	public interface Inf_clsCerebrovascularServ
	{
		long m_lngGetCerRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, string p_strHjalririaId, out DataTable p_dtResult);
	}
}
