/*
 * Declares two contracts bound to the US_AI ultrasound service assembly. The first adds, edits,
 * deletes, audits and commits reports and manages BI_RADS entries, default settings, images and
 * server file records. The second is a small query interface. Every method returns a long, and new
 * report IDs and query results are passed out where needed. Both attributes name the same assembly
 * file, each with a different class.
 */
namespace jalmeDor.Ris.Opr.US_AI.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ris.ValueObject;
    using System.Collections.Generic;

    [ComImport("Ris.Opr.US_AI.Svc.dll", "jalmeDor.Ris.Opr.US_AI.Svc.clsBultrasoundWorkStationSvc")]
    public interface Inf_clsBultrasoundWorkStationSvc
    {
        long m_lngAddBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID);
        /// <summary>
        /// The second overload adds only the bool blnRegister, and both hand the new report ID back
        /// through out.
        /// </summary>
        long m_lngAddNew(clsUltraSoundReport p_objReport, out string p_strReportID);
        long m_lngAddNew(clsUltraSoundReport p_objReport, out string p_strReportID, bool blnRegister);
        long m_lngAddReportBI_RADS(string p_strReportID, string p_strPatientID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID);
        long m_lngAddRisDefaultConfig(clsRis_DefaultItemVO p_objData, string p_strHjalririaID);
        long m_lngAuditBSReport(string p_strReportID, string p_strHjalririaID);
        long m_lngClearServerFileDataInfo(string p_strClientImageUid, string p_strReportID, string p_strModality, string p_strClientFileName, string p_strHjalririaID);
        long m_lngCommit(string p_strReportID, string p_strHjalririaID);
        long m_lngDelete(string p_strReportID, string p_strHjalririaID);
        long m_lngDeleteBI_RADSClassification(int p_intIndex, string p_strHjalririaID);
        long m_lngDeleteReportBI_RADS(string p_strReportID, string p_strHjalririaID);
        long m_lngEditPartWithBI_RADS(int p_intStatus, string p_strPartID, string p_strHjalririaID);
        long m_lngEditReportBI_RADS(string p_strReportID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID);
        long m_lngEditRisDefaultConfig(clsRis_DefaultItemVO p_objData, string p_strHjalririaID);
        /// <summary>
        /// Takes only the report object, with no separate p_strHjalririaID, as the m_lngAddNew
        /// overloads do.
        /// </summary>
        long m_lngModify(clsUltraSoundReport p_objReport);
        long m_lngReBindingPic(string p_strReportId, List<jalmeDor.Ris.ValueObject.clsRISImageInfo> p_lstImages, string p_strHjalririaID);
        long m_lngSaveBultraSoundWorkStationDefaultInfo(clsRis_DefaultItemVO p_objDefaultVO, string p_strHjalririaID);
        /// <summary>
        /// Raw image bytes are passed with separate width and height ints, and nothing in the
        /// signature ties those sizes to the array length.
        /// </summary>
        long m_lngSaveImage(string p_strPathologyID, string p_strImageID, byte[] p_bteImageArr, int p_intWidth, int p_intHeight, string p_strHjalririaID);
        long m_lngUpdateBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID);
        /// <summary>
        /// Here the ID string comes first rather than last, and the amount is a decimal.
        /// </summary>
        long m_lngUpdateChargeDetail(string p_strHjalririaID, string p_strReportID, string p_strPatientID, string p_strOrderNo, decimal p_paymoney);
        long m_lngUpdateDefaultCaptureType(string p_strEmpID, int p_intVideoTypeIndex, string p_strVideoType, string p_strHjalririaID);
        long m_lngUpdateDefaultPart(string p_strEmpID, string p_strPartID, string p_strHjalririaID);
        long m_lngUpdateDefaultSex(string p_strEmpID, int p_intSex, string p_strHjalririaID);
        long m_mthUpdateOrderNo(string m_strEmployeeID, string m_strFormName, List<string> m_objList, string p_strHjalririaID);
        long m_mthUpdateRemark_vchrbyID(string p_strRemark_vchr, string p_strRecordid, string p_strControlid, string p_strImageid, string p_strHjalririaID);
        /// <summary>
        /// The second overload adds p_intUploadStatus and calls its fourth argument a client file
        /// path rather than a file name. Because both are strings, only the int decides which
        /// overload is bound.
        /// </summary>
        long m_lngUpdateServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFileName, string p_strServerFilePath, string p_strHjalririaID);
        long m_lngUpdateServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFilePath, string p_strServerFilePath, int p_intUploadStatus, string p_strHjalririaID);
    }

    /// <summary>
    /// Unlike the other contracts, this interface has no Inf_ prefix, and its name matches the
    /// class named in its attribute.
    /// </summary>
    [ComImport("Ris.Opr.US_AI.Svc.dll", "jalmeDor.Ris.Opr.US_AI.Svc.clsBultrasoundWorkStationQuerySvc")]
    public interface clsBultrasoundWorkStationQuerySvc
    {
        /// <summary>
        /// Same signature as m_lngGetBultraSoundID in the US query contract, but this one is bound
        /// to the US_AI assembly.
        /// </summary>
        long m_lngGetBultraSoundID(string p_strHjalririaID, out string m_strBultraSoundID);

        /// <summary>
        /// Returns a list of strings, and the contract fixes neither how many there are nor their
        /// order.
        /// </summary>
        long m_lngGetAIParams4Wechat(string p_strHjalririaID, out List<string> p_lstAIParams);
    }
}
