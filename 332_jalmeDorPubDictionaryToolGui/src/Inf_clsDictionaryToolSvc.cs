/*
 * Declares the client-side contract for a dictionary lookup service. Each method takes a
 * p_strHjalririaID value, returns a long, and hands back one dictionary as a DataTable through an
 * out parameter.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	/// <summary>
	/// The attribute ties the interface to the assembly and class named in its two strings.
	/// </summary>
	[ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsDictionaryToolSvc")]
	public interface Inf_clsDictionaryToolSvc
	{
		long m_lngGetAnaesthesiaDict(string p_strHjalririaID, out System.Data.DataTable p_dtbAnaesthesiaDict);
		long m_lngGetICD10Dict_CHN_Syndrome(string p_strHjalririaID, out System.Data.DataTable p_dtbICD10Dict);
		long m_lngGetICD10Dict_CHN(string p_strHjalririaID, out System.Data.DataTable p_dtbICD10Dict);
		long m_lngGetICD10Dict(string p_strHjalririaID, out System.Data.DataTable p_dtbICD10Dict);
		/// <summary>
		/// The out table here is named p_dtbICD10Dict, as in the three ICD10 methods above.
		/// </summary>
		long m_lngGetHjalririaDiagnoseDict(string p_strHjalririaID, out System.Data.DataTable p_dtbICD10Dict);
		long m_lngGetOperationDict(string p_strHjalririaID, out System.Data.DataTable p_dtbOperationDict);
		long m_lngGetWoundHealDict(string p_strHjalririaID, out System.Data.DataTable p_dtbWoundHealDict);
		long m_lngGetWoundGradeDict(string p_strHjalririaID, out System.Data.DataTable p_dtbWoundGradeDict);
		long m_lngGetHealDict(string p_strHjalririaID, out System.Data.DataTable p_dtbHealDict);
	}
}
