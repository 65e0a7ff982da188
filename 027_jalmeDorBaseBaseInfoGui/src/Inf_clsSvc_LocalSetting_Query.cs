/*
 * Setting query contract. Local settings are read by IP, either as a whole table or as one value
 * by key. System settings are read by ID, either one at a time as an int or in bulk as a string
 * dictionary.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSvc_LocalSetting_Query")]
    public interface Inf_clsSvc_LocalSetting_Query
    {
        long m_lngGetLocalSetting(string p_strIP, string p_strHjalririaID, out DataTable p_dtRecord);
        long m_lngGetLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID, ref string p_strVal);
        int m_intGetSysSetting(string p_strSetId, string p_strHjalririaID);
        Dictionary<string, string> m_dictGetSysSetting(List<string> p_lstSetIds, string p_strHjalririaID);
    }
}
