// 取病案字典（麻醉方式、ICD诊断编码）的中间层接口，实现类在 Pub.DictionaryTool.Svc.dll。签名按本部件的调用写出。
namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsDictFromBAServ")]
	public interface Inf_clsDictFromBAServ
	{
		long m_lngGetAnaesthesiaMode(string p_strInput, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
		long m_lngGetICDDiagnosisCode(string p_strInput, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
	}
}
