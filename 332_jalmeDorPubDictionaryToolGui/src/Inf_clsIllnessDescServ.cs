/*
 * Declares one call that saves illness-symptom relations from a SQL string the caller builds.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsIllnessDescServ")]
	public interface Inf_clsIllnessDescServ
	{
		long m_lngSaveIllnessSymptomRelation(string p_strSaveSql);
	}
}
