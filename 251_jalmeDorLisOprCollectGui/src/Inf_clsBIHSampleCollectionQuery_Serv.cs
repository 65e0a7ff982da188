/*
 * Declares the query side of sample collection: applications with their samples, areas, report
 * data, sample remarks, sample records, employees, departments and organisations. Every member
 * except m_objConstructAppMainVO takes a hjalririaID string. Results come back through out
 * parameters; the return value is a long, or void for m_mthGetOrg.
 */
namespace jalmeDor.Lis.Opr.Collect.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using jalmeDor.Lis.ValueObject;
    
    
    /// <summary>
    /// The attribute pairs the interface with an assembly file name and a full class name under the
    /// Svc namespace.
    /// </summary>
    [ComImportAttribute("Lis.Opr.Collect.Svc.dll", "jalmeDor.Lis.Opr.Collect.Svc.clsBIHSampleCollectionQuery_Serv")]
    public interface Inf_clsBIHSampleCollectionQuery_Serv
    {
        /// <summary>
        /// sampleStatus is an int here, while the update interface takes a LisSampleStatus enum;
        /// every filter, dates included, is a plain string.
        /// </summary>
        long m_lngGetAppAndSampleInfo(int sampleStatus, string areaId, string beginDate, string endDate, string patientName, string patientCardId, string hosipitalNo, string bedNo, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        /// <summary>
        /// Maps one DataRow to an application VO, and unlike the other members takes no hjalririaID
        /// and returns no long.
        /// </summary>
        jalmeDor.Lis.ValueObject.clsLisApplMainVO m_objConstructAppMainVO(System.Data.DataRow p_objRow);
        
        long m_lngFindAreaByEmpID(string p_strEmpID, string strCode, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsBIHArea[] arrArea);
        
        long m_lngFindArea(string strCode, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsBIHArea[] arrArea);
        
        long m_lngGetApplicationReportInfo(string p_strSampleID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsLisApplyReportInfo_VO p_objResult);
        
        long m_lngGetSampleRemark(string p_ApplicationID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsSampleGroup_VO[] p_objSampleGroupVOArr);
        
        long m_lngGetSampleVOArrBySampleID(string p_strSampleID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsT_OPR_LIS_SAMPLE_VO[] p_objResultArr);
        
        long m_lngGetApplicationValid(string applicationId, string p_strHjalririaID, out bool isValid);
        
        long m_lngGetAllEmployee(string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        long m_lngGetAllDept(string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        
        /// <summary>
        /// Puts the out table first and the ID last, the reverse of its neighbours.
        /// </summary>
        void m_mthGetOrg(out System.Data.DataTable dtOrg, string strHjalririaid);
    }
}
