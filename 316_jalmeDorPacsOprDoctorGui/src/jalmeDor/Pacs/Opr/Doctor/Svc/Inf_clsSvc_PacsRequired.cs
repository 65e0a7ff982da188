/*
 * Declares the report data operations: getting new ids, adding, editing, submitting, auditing and
 * reusing report data, bone report data and technician sign data. It also covers saving or
 * deleting report images and DICOM entries, and window width entries. Every method returns a long,
 * and new ids come back through out strings. Almost every method ends with a Hjalriria id string.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    [ComImport("Pacs.Opr.Doctor.Svc.dll", "jalmeDor.Pacs.Opr.Doctor.Svc.clsSvc_PacsRequired")]
    public interface Inf_clsSvc_PacsRequired
    {
        long m_lngAddPacsWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID);
        long m_lngModifyPacsWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID);
        long m_lngDeletePacsWinWidth(string p_strName, string p_strHjalririaID);
        /// <summary>
        /// The report id is typed as System.String here, which is the same type as string, and the
        /// status is an int.
        /// </summary>
        long m_lngEditReportStatusByReportID(String p_strReportID, int p_intStatus, string p_strHjalririaID);
        /// <summary>
        /// This method and m_lngGetRptPictureID take only an out string and no Hjalriria id.
        /// </summary>
        long m_lngGetNewestReportID(out string p_strReportID);
        long m_lngAddReportData(clsImageReportInfo p_objInfo, out string p_strReportID, string p_strHjalririaID);
        long m_lngEditReportData(clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_lngSubmitReportData(string p_strReportID, string p_strHjalririaID);
        long m_lngAduitReportData(string p_strReportID, string p_strOrderID, string p_strAduitDocID, string p_strAduitDocName, string p_strHjalririaID);
        long m_lngEditAduitedReportStatus(string p_strReportID, int p_intReportStatus, string p_strHjalririaID);
        /// <summary>
        /// Reuse returns two new ids through out parameters: first an order id, then a report id.
        /// </summary>
        long m_lngReuseReportData(clsImageReportInfo p_objInfo, out string p_strOrderID, out string p_strReportID, string p_strHjalririaID);
        long m_lngGetBookingOrderData(string p_strOrderID, out clsPacsBookingOrder p_objInfo, string p_strHjalririaID);
        long m_lngReuseTechnicianSignData(string p_strOrderID, string p_strNewOrderID, string p_strHjalririaID);
        long m_lngGetTechnicianSignData(string p_strOrderID, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike m_lngAddReportData, adding bone report data returns no report id.
        /// </summary>
        long m_lngAddBoneReportData(clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_lngEditBoneReportData(clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_lngEditApplicationDataWithTechnician(clsImageReportInfo p_objInfo, string p_strHjalririaID);
        /// <summary>
        /// This method and m_lngSaveReportImages share the same parameter list, which is why they
        /// need distinct names; a caller chooses between them by name alone.
        /// </summary>
        long m_lngSaveReportImagesOld(clsImageReportPicture p_objPic, out string p_strPrctureID, string p_strHjalririaID);
        long m_lngGetRptPictureID(out string p_strRptPictureID);
        long m_lngSaveReportImages(clsImageReportPicture p_objPic, out string p_strPrctureID, string p_strHjalririaID);
        long m_lngDeleteReportImages(string p_strReportID, string p_strPrctureID, string p_strHjalririaID);
        long m_lngSaveReportDicoms(clsImageReportDicom p_objDicomReport, string p_strHjalririaID);
        /// <summary>
        /// Same shape as m_lngDeleteReportImages: a report id, then an id named p_strPrctureID,
        /// then the Hjalriria id.
        /// </summary>
        long m_lngDeleteReportDicoms(string p_strReportID, string p_strPrctureID, string p_strHjalririaID);
    }
}
