/*
 * Declares the contract for keeping infection dictionary entries: the add, modify and delete calls
 * return long, and two checks return bool, all taking p_strHjalririaID.
 */
using jalmeDor;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsHjalririaInfectionServ")]
	public interface Inf_clsHjalririaInfectionServ
	{
		/// <summary>
		/// Standard values and explanation values arrive as two separate string arrays in one call.
		/// </summary>
		long m_lngAddHjalririaInfection(string[] p_strStandardValues,string[] p_strExplanValues,string p_strHjalririaID);
		long m_lngAddHjalririaInfectionExplan(string[] p_strValues,int p_intId,string p_strHjalririaID);
		long m_lngModifyHjalririaInfection(string[] p_strStandardValues,string[] p_strExplanValues,string p_strHjalririaID);
		long m_lngDeleteHjalririaInfection(string p_strId,string p_strHjalririaID);
		bool m_blnIsExitExplan(string p_strId,string p_strHjalririaID);
		bool m_blnIsManager(string p_strEmpId,string p_strHjalririaID);
	}
}
