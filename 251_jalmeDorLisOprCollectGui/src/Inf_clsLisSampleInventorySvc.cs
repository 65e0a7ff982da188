/*
 * Declares a single write operation that records a batch of sample inventory entries under an
 * inventory barcode and an operator.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsLisSampleInventorySvc")]
    public interface Inf_clsLisSampleInventorySvc
    {
        /// <summary>
        /// The inventory barcode goes in, and p_strBarcode comes back out as a separate value.
        /// </summary>
        long m_lngInsertInventory(string p_strInvenBarcode, string p_strOperator, string p_strHjalririaID, jalmeDor.Lis.ValueObject.clsSample_Inventory_VO[] p_objSampleInventoryArr, out string p_strBarcode);
    }
}
