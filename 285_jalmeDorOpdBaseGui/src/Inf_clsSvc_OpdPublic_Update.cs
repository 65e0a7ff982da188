/*
 * Declares the write side for local settings: adding one from a clsLocalSetting_VO, and deleting
 * one by IP and key.
 */
namespace jalmeDor.Opd.Base.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	using global::System.Data;

	/// <summary>
	/// clsSvc_OpdPublic_Update 的摘要说明。
	/// </summary>
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Update")]
	public interface Inf_clsSvc_OpdPublic_Update
	{
		long m_lngAddLocalSetting(jalmeDor.Opd.ValueObject.clsLocalSetting_VO p_objLocalSettingVO, string p_strHjalririaID);

		long m_lngDelLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID);
	}
}
