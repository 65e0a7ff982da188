/*
 * Declares queries for looking up collected samples: a filtered application list, sample detail, a
 * barcode count check, emergency applications and patient card numbers by strPeNo.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;
    using System.Data;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsQuerySampleCollection_Serv")]
    public interface Inf_clsQuerySampleCollection_Serv
    {        
        /// <summary>
        /// Filters arrive bundled in one clsQuerySampleCollection object instead of the separate
        /// strings the ward query interface takes.
        /// </summary>
        long m_lngGetAppAndSampleInfo(jalmeDor.Lis.ValueObject.clsQuerySampleCollection p_objQuerySampleCollectionVO, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        long m_lngQuerySampleDetailInfo(string p_strSampleID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsSampleInfo p_objSampleInfo);
        
        /// <summary>
        /// Reports a count through p_intCount for a barcode paired with a sample ID.
        /// </summary>
        long m_lngQueryBarcode(string p_strSampleID, string p_strBarCode, string p_strHjalririaID, out int p_intCount);
        
        long m_lngAppEmergency(string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        long m_lngGetPatientCardNoByPeNo(string strPeNo, string strHjalririaId, out System.Data.DataTable dt);
    }
}
