/*
 * Declares read-only lookups for sample inventory, either over a date range with a barcode or by
 * barcode alone, plus sample details by barcode; results come back as DataTables or a
 * clsSampleInfo through out parameters.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using jalmeDor.Lis.ValueObject;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsLisSampleInventoryQuerySvc")]
    public interface Inf_clsLisSampleInventoryQuerySvc
    {
        long m_lngQueryInventoryInfo(string p_strDateFrom, string p_strDateTo, string p_strBarcode, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        /// <summary>
        /// Overload without the date range, told apart from the one above by parameter count; the
        /// out table stays the last argument in both.
        /// </summary>
        long m_lngQueryInventoryInfo(string p_strBarcode, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        long m_lngSampleInfoByBarcode(string p_strBarcode, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsSampleInfo p_objSampleInfo);
        
        long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
    }
}
