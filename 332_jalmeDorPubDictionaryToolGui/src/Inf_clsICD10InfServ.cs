/*
 * Declares the contract for looking up and saving ICD10 illness data, with results returned in
 * DataTables passed by ref or out.
 */
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsICD10InfServ")]
	public interface Inf_clsICD10InfServ
	{
		long m_lngGetIllnessInf(string p_FindStr,int p_CZType,string p_strHjalririaID,ref DataTable dtResult);
		long m_lngGetIllnessList(string p_FindStr,string p_strHjalririaID,ref DataTable dtResult);
		long m_lngSaveInPatient_ICD(clsInPatient_ICDInf p_objInPatient_ICDInf,int p_intCz,string p_strHjalririaID);
		/// <summary>
		/// Unlike the other members, this takes no p_strHjalririaID; the ID length, field and table
		/// are passed in as arguments.
		/// </summary>
		string m_strGetID(int intIDLength,string strIDField,string strIDTable);
		long m_lngGetICDDic(out DataTable p_dtResult,string p_strHjalririaID);	
		long m_lngGetICD10Dic(string filter,out DataTable p_dtResult,string p_strHjalririaID);
	}
}
