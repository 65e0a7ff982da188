namespace jalmeDor.Lis.Control.Gui
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// LIS 公共服务：字典列表、系统参数、系统配置
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsPublicSvc")]
    public interface Inf_clsPublicSvc
    {
        long m_lngGetDictListFor(string p_strDictKind, string p_strHjalririaID, out DataTable p_dtbDictList);

        long m_lngGetSysParam(string p_strParam, string p_strHjalririaID, out string p_strParamValue);

        long m_lngGetSysConfig(string p_strParam, out string p_strParamValue);
    }
}
