/*
 * Local-setting write contract: add takes a whole clsLocalSetting_VO, while delete is keyed by IP,
 * key and Hjalriria identifier.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSvc_LocalSetting_Update")]
    public interface Inf_clsSvc_LocalSetting_Update
    {
        long m_lngAddLocalSetting(clsLocalSetting_VO p_objLocalSettingVO);
        long m_lngDelLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID);
    }
}
