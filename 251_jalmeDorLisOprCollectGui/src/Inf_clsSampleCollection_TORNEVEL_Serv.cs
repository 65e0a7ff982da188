/*
 * Declares two service contracts for the TORNEVEL collection flow: one for queries (applications
 * by department or area, barcode availability, application status, ward patients and departments)
 * and one for the collection itself and for pairing a barcode with serial numbers. The attribute
 * class names mark the first as the non-transaction service.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Lis.ValueObject;
    
    
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsSampleCollectionNotTransaction_TORNEVEL_Serv")]
    public interface Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv
    {        
        /// <summary>
        /// The status filter is a string here, unlike the enum used elsewhere; results come back as
        /// a VO array.
        /// </summary>
        long m_lngQueryApp(string p_strDeptID, bool p_blnIsArea, string p_strPatName, string p_strAppDatFrom, string p_strAppDatTo, string p_strStatus, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsLisAppMainBill_TORNEVEL_VO[] p_objResultArr);
        
        /// <summary>
        /// Availability comes back as a string in p_strHasUsed, not as a bool.
        /// </summary>
        long m_lngQueryBarCodeCanUse(string p_strBarCode, string p_strHjalririaID, out string p_strHasUsed);
        
        /// <summary>
        /// Unlike its neighbours, this takes no hjalriria ID.
        /// </summary>
        long m_lngQueryAppStatus(string p_strBarCode, out string p_strAppStatus);
        
        /// <summary>
        /// Takes only the out table, with no filter or hjalririaID argument.
        /// </summary>
        long m_lngGetAllWardPatient(out System.Data.DataTable p_dtResult);
        
        long m_lngGetDeptInfo(string p_strHjalririaID, out System.Data.DataTable p_dtResult);
    }

    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsSampleCollection_TORNEVEL_Serv")]
    public interface Inf_clsSampleCollection_TORNEVEL_Serv
    {
        
        /// <summary>
        /// Takes an application VO and an array of serial numbers together in one call.
        /// </summary>
        long m_lngSampleCollection(string p_strHjalririaID, jalmeDor.Lis.ValueObject.clsLisAppMain_TORNEVEL_VO p_objAppVO, string[] p_strSeiNOArr);
        
        /// <summary>
        /// Pairs one barcode with an array of serial numbers.
        /// </summary>
        long m_lngModifyBarCode(string[] p_strSerialnoArr, string p_strBarCode, string p_strHjalririaID);
    }
}
