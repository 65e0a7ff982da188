/*
 * Declares the state-changing operations on a sample: setting its barcode, emergency flag,
 * collection and print state, rebinding, storing a byte array by ID and cancelling collection.
 * Several calls take a LisSampleStatus together with collector and date strings.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;
    using System.Collections.Generic;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsSampleCollection_Serv")]
    public interface Inf_clsSampleCollection_Serv
    {        
        /// <summary>
        /// The collection date is passed as a string, not a DateTime, so its format is up to the
        /// caller.
        /// </summary>
        long m_lngUpdateBarcode(string p_strBarCode, string p_strSampleID, string p_strCollectId, string p_strCollectDate, string p_strHjalririaID, jalmeDor.Lis.ValueObject.LisSampleStatus p_enuSampleStatus);
        
        /// <summary>
        /// The emergency flag is an int, not a bool.
        /// </summary>
        long m_lngUpdateEmergency(string p_strSampleID, int p_intEmergency, string p_strOperatorID, string p_strHjalririaID);
        
        /// <summary>
        /// Takes strPhysiologicalid as its last argument, as does the single-sample cancel
        /// overload.
        /// </summary>
        long m_lngUpdateCollect(string p_strSampleId, string p_strCollectID, string p_strCollectDate, string p_strHjalririaID, jalmeDor.Lis.ValueObject.LisSampleStatus p_enuSampleStatus, string strPhysiologicalid);
        
        long m_lngUpdatePrint(string p_strSampleId, string p_strOperatorID, bool p_blnPrint, string p_strHjalririaID);
        
        long m_lngUpdatePrintApp(string p_strSampleID, string p_strEmpID, string p_strCollectDate, string p_strHjalririaID, jalmeDor.Lis.ValueObject.LisSampleStatus p_objSampleStatus);
        
        long m_lngRebindBarcode(string p_strSampleID, string p_strOperatorid, string p_strHjalririaID);
        
        long m_lngInsert(string strID, string p_strHjalririaID, byte[] p_bytArr);
        
        long m_lngCancelCollect(string p_strSampleId, string p_strCollectID, string p_strHjalririaID, string strPhysiologicalid);
        
        /// <summary>
        /// Batch overload: takes a list of sample IDs and one operator, and has no
        /// strPhysiologicalid argument.
        /// </summary>
        long m_lngCancelCollect(System.Collections.Generic.List<string> p_lstSampleID, string p_strOperatorID, string p_strHjalririaID);
    }
}
