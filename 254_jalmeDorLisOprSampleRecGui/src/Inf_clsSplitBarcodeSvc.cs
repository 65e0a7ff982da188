namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;

    /// <summary>
    /// 条码拆分查询服务（clsDcl_SplitBarcode）
    /// </summary>
    [ComImportAttribute("Lis.Opr.SampleRec.Svc.dll", "jalmeDor.Lis.Opr.SampleRec.Svc.clsSplitBarcodeQuerySvc")]
    public interface Inf_clsSplitBarcodeQuerySvc
    {
        long m_lngQueryAppUnitByBarcode(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult);

        long m_lngQuerySampleStatus(string p_strBarcode, string p_strHjalririaID, out LisSampleStatus p_SampelStatus);
    }

    /// <summary>
    /// 条码拆分服务：每组申请单元生成新标本，p_objSplitVoArr 返回新标本ID
    /// </summary>
    [ComImportAttribute("Lis.Opr.SampleRec.Svc.dll", "jalmeDor.Lis.Opr.SampleRec.Svc.clsSplitBarcodeSvc")]
    public interface Inf_clsSplitBarcodeSvc
    {
        long m_lngSplitBarcode(string p_strBarcode, string p_strOperatorID, string p_strHjalririaID, ref clsSplitBarcodeVO[] p_objSplitVoArr);
    }
}
