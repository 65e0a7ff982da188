/*
 * Declares illness-symptom queries and saves, each driven by a SQL string the caller builds, with
 * query results returned through ref DataTable parameters.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsIllnessSymptomServ")]
	public interface Inf_clsIllnessSymptomServ
	{
		long m_lngGetIllnessSymptomInf(string p_strSql,string p_strHjalririaID,ref DataTable dtResult);
		long m_lngGetICDInf(string p_strSql,ref DataTable dtResult);   
		long m_lngSaveIllnessSymptom(string p_strSql);  
		long m_lngGetMaxID(string p_strSql,ref DataTable dtResult);
	}
}
