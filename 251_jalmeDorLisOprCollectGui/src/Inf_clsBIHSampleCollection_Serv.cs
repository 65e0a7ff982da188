/*
 * Declares write operations for ward sample collection: marking applications printed or unprinted,
 * recording a collection by an operator, and saving an organisation ID against a sample.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsBIHSampleCollection_Serv")]
    public interface Inf_clsBIHSampleCollection_Serv
    {
        
        /// <summary>
        /// Takes an array, so one call applies the same printed flag to several applications.
        /// </summary>
        long m_lngSetApplPrintedStatus(string[] arrApplicationId, bool isPrinted, string p_strHjalririaID);
        
        long m_lngUpdateCollected(string p_strSampleID, string p_strOperatorID, string p_strHjalririaID);
        
        long m_lngSaveOrg(string strOrdId, string strSampleID, string strHjalririaID);
    }
}
