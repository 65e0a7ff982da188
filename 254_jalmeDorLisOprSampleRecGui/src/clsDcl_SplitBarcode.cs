/*
 * Thin pass-throughs used by the split controller, which checks status, loads units and then
 * splits. They hold no state of their own.
 */
namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;
    using System.Data;

    /// <summary>
    /// Wrappers for splitting. Queries use Inf_clsSplitBarcodeQuerySvc and the split itself uses
    /// Inf_clsSplitBarcodeSvc. Each call gets the current hjalriria ID.
    /// </summary>
    internal class clsDcl_SplitBarcode : clsDomainController_Base
    {
        public long m_lngQueryAppUnitByBarcode(string p_strBarcode, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsSplitBarcodeQuerySvc>().m_lngQueryAppUnitByBarcode(p_strBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngQuerySampleStatus(string p_strBarcode, out LisSampleStatus p_SampelStatus)
        {
            // The controller checks this status before splitting and refuses to split when it
            // reads ProcessingResult.
            return clsServiceProxyFactory.Create<Inf_clsSplitBarcodeQuerySvc>().m_lngQuerySampleStatus(p_strBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_SampelStatus);
        }

        public long m_lngSplitBarcode(string p_strBarcode, string p_strOperatorID, ref clsSplitBarcodeVO[] p_objSplitVoArr)
        {
            // The array travels by ref so the server's version replaces it. The controller then
            // reads each element's m_strSampleID to print the new barcodes.
            return clsServiceProxyFactory.Create<Inf_clsSplitBarcodeSvc>().m_lngSplitBarcode(p_strBarcode, p_strOperatorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objSplitVoArr);
        }
    }
}
