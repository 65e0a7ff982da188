namespace jalmeDor.Lis.Control.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 质控字典及批次查询服务（clsDcl_QCLisControl）
    /// </summary>
    [ComImportAttribute("Lis.Control.Svc.dll", "jalmeDor.Lis.Control.Svc.clsQueryQC_Serv")]
    public interface Inf_clsQueryQC_Serv
    {
        long m_lngGetCheckItemTree(string p_strHjalririaID, out clsLISUserGroupNode p_objRoot);

        long m_lngGetDeviceQCCheckItemByID(string p_strDeviceID, string p_strHjalririaID, out clsLISCheckItemNode[] p_objResultArr);

        long m_lngFindCheckMethod(string p_strHjalririaID, out clsLisCheckMethodVO[] p_objRecordArr);

        long m_lngFindConcentration(string p_strHjalririaID, out clsLisConcentrationVO[] p_objResultArr);

        long m_lngFindQCBatchCombinatorial(string p_strHjalririaID, clsLisQCBatchSchVO p_objCondition, out clsLisQCBatchVO[] p_objRecordArr);

        long m_lngFindVendor(string p_strHjalririaID, out clsLisVendorVO[] p_objResultArr);

        long m_lngFindWorkGroup(string p_strHjalririaID, out clsLisWorkGroupVO[] p_objResultArr);
    }
}
