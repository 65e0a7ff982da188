namespace WpfControlLib.WpfContronLibSvc
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;

    // WPF 病历面板的中间层接口：类在 364 WpfContronLibSvc.dll（命名空间 WpfContronLibSvc）。

    /// <summary>检验报告主表与明细</summary>
    [ComImport("WpfContronLibSvc.dll", "WpfContronLibSvc.clsLisCheckResultSvc")]
    internal interface Inf_clsLisCheckResultSvc
    {
        long m_lngGetLabMainInfo(string p_strHjalririaID, string p_strRegisterid, out DataTable p_dtbLibMainArr);
        long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyId, out DataTable p_dtbLibMSubArr);
    }

    /// <summary>病历医嘱</summary>
    [ComImport("WpfContronLibSvc.dll", "WpfContronLibSvc.clsCaseOrderSimpleSvc")]
    internal interface Inf_clsCaseOrderSimpleSvc
    {
        long m_lngGetCaseOrderSimples(string p_strHjalririaID, string p_strRegisterid, ref DataTable p_dtbCaseOrderSimples);
    }

    /// <summary>病人过敏史</summary>
    [ComImport("WpfContronLibSvc.dll", "WpfContronLibSvc.clsCaseAllergicSvc")]
    internal interface Inf_clsCaseAllergicSvc
    {
        long m_lngGetCaseAllergic(string p_strHjalririaID, string p_strPatentid, out DataTable p_dtbCaseAllergics);
    }
}
