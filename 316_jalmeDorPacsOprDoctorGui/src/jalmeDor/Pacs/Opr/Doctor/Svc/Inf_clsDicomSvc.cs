using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// DICOM影像维护 (middle tier clsDicomSvc): the members the image manager (clsCtl_DicomImageManager) and the
    /// domain classes (clsDcl_PACS, clsDcl_PacsScreen) call.
    /// </summary>
    [ComImport("Pacs.Opr.Doctor.Svc.dll", "jalmeDor.Pacs.Opr.Doctor.Svc.clsDicomSvc")]
    public interface Inf_clsDicomSvc
    {
        long m_lngUpdateDicomImageStatus(string p_strImageUid, int p_intStatus, string p_strHjalririaID);
        long m_lngDestoryImage(string p_strImageUid, string p_strHjalririaID);
        long m_lngUpdateDicomImagePrintStatus(string p_strImageUid, int p_intPrintStatus, string p_strHjalririaID);
        long m_lngUpdateStudies(string p_strStudiesID, string p_strCheakNO, string p_strName, string p_strHjalririaID);
        long m_lngUpdateSeries(string p_strSerisesID, string p_strCheakNO, string p_strName, string p_strHjalririaID);
        long m_lngUpdateImage(string p_strImageID, string p_strCheakNO, string p_strName, string p_strHjalririaID);
        long m_lngMatching(string p_strCheckNO, string p_strCheckNUM, string p_strSID, string p_strName, string p_strHjalririaID);
        long m_lngAddComment(string p_strUID, string p_strComment, string p_strCreatorID, string p_strHjalririaID);
    }
}
