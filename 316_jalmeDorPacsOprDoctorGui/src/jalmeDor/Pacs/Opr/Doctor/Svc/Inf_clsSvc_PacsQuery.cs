/*
 * Declares queries over PACS records, DICOM series and images, thumbnails, report images,
 * registration data, technician names and system parameters. Every method returns a long and
 * passes its results back through out parameters. Most results are a DataTable; a plain string or
 * bool is used where one value is returned.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
	[ComImport("Pacs.Opr.Doctor.Svc.dll", "jalmeDor.Pacs.Opr.Doctor.Svc.clsSvc_PacsQuery")]
	public interface Inf_clsSvc_PacsQuery 
	{
        /// <summary>
        /// Two results come back together: the rows in p_dtbResult and a separate p_isUploaded
        /// flag.
        /// </summary>
        long m_lngGetPaceRecordUploadStatus(string p_strPatientID, out DataTable p_dtbResult, out bool p_isUploaded, string p_strHjalririaID);
        long m_lngGetPacsDicomImagesNumber(string p_strCategory, string p_strPatientID, string p_strHjalririaID,out string p_strImageNumder);
        /// <summary>
        /// The two m_lngGetPacsDicomImagesArchive overloads differ in how many strings come before
        /// the out table. This one takes three and no Hjalriria id. A call with four strings before
        /// the table binds to the overload below.
        /// </summary>
        long m_lngGetPacsDicomImagesArchive(string p_strStudyDate, string p_strLikeSeriesUID, string p_strPatientID, out DataTable p_dtbArchive);
        long m_lngGetPacsDicomImagesArchive(string p_strPatientID, string p_strStudyUID, string p_strSeriesUID, string p_strHjalririaID, out DataTable p_dtbArchive);
        long m_lngQueryComputerBelongsPACS(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetPacsWinWidth(out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetTechnicianName(string p_stReportID, out string p_strTechnician, string p_strHjalririaID);
        /// <summary>
        /// Besides the string filters, this takes an array of decimal values and a bool. Here the
        /// out table comes before p_strHjalririaID.
        /// </summary>
        long m_lngGetPacsThumbnail(string p_strSerialsID, string p_strCategory, string p_strPatientID, string p_strImageNumber, decimal[] p_decUIDArr, bool p_blnWithImage,out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetPacsRptRecord(clsPatientInfoQuery p_objPatInfo, bool p_blnIsCheckDate, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetPacsRptRecordByOrderID(string p_strOrderID, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetReportImages(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetRegDataWithRegNO(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetPacsRptRecordByRegNO(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetPatientPacsIdByCard(string p_strPatientCardNo, out string p_strPatientid, string p_strHjalririaID);
        /// <summary>
        /// p_strHjalririaId comes second and the out value last, unlike most methods here. A
        /// positional call must follow this order.
        /// </summary>
        long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue);
	}
}
