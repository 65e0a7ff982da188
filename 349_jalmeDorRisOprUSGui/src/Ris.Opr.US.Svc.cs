/*
 * Declares the ultrasound workstation service contract, covering reports, images, server file
 * records, per-employee defaults, BI-RADS values and crop areas. Every member returns a long. Data
 * leaves the service only through that return value and through out parameters. Overloads are told
 * apart only by their parameter lists.
 */
namespace jalmeDor.Ris.Opr.US.Gui
{
    #region IDE 生成的接口
    /// <summary>
    /// The two strings name the assembly file and the full type name this interface is declared
    /// against. Every member takes the hjalriria ID as its last parameter, except the two
    /// m_lngAddNew overloads.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport( 
        "Ris.Opr.US.Svc.dll", 
        "jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationSvc")]
    public interface Inf_clsBultrasoundWorkStationSvc
    {
        /// <summary>
        /// The image travels as a raw byte array, and its width and height are passed separately
        /// beside it.
        /// </summary>
        long m_lngSaveImage(string p_strPathologyID, string p_strImageID, System.Byte[] p_bteImageArr, int p_intWidth, int p_intHeight, string p_strHjalririaID);
        long m_mthUpdateRemark_vchrbyID(string p_strRemark_vchr, string p_strRecordid, string p_strControlid, string p_strImageid, string p_strHjalririaID);
        long m_lngAddNew(jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport, out string p_strReportID);
        /// <summary>
        /// This differs from the previous overload only by the trailing Boolean, so which one runs
        /// depends on whether the caller passes that flag.
        /// </summary>
        long m_lngAddNew(jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport, out string p_strReportID, System.Boolean blnRegister);
        long m_lngCommit(string p_strReportID, string p_strHjalririaID);
        long m_lngDelete(string p_strReportID, string p_strHjalririaID);
        long m_lngModify(jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport, string p_strHjalririaID);
        long m_mthUpdateOrderNo(string m_strEmployeeID, string m_strFormName, System.Collections.Generic.List<string> m_objList, string p_strHjalririaID);
        /// <summary>
        /// This takes the same image UID, report ID, modality and client file name as the first
        /// m_lngUpdateServerFileDataInfo overload below, but no server path.
        /// </summary>
        long m_lngClearServerFileDataInfo(string p_strClientImageUid, string p_strReportID, string p_strModality, string p_strClientFileName, string p_strHjalririaID);
        long m_lngUpdateServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFileName, string p_strServerFilePath, string p_strHjalririaID);
        /// <summary>
        /// Unlike the previous overload, this takes a client file path rather than a file name, and
        /// adds an int upload status.
        /// </summary>
        long m_lngUpdateServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFilePath, string p_strServerFilePath, int p_intUploadStatus, string p_strHjalririaID);
        long m_lngAuditBSReport(string p_strReportID, string p_strHjalririaID);
        long m_lngSaveBultraSoundWorkStationDefaultInfo(jalmeDor.Ris.ValueObject.clsRis_DefaultItemVO p_objDefaultVO, string p_strHjalririaID);
        long m_lngUpdateDefaultPart(string p_strEmpID, string p_strPartID, string p_strHjalririaID);
        long m_lngUpdateDefaultCaptureType(string p_strEmpID, int p_intVideoTypeIndex, string p_strVideoType, string p_strHjalririaID);
        long m_lngUpdateDefaultSex(string p_strEmpID, int p_intSex, string p_strHjalririaID);
        /// <summary>
        /// BI-RADS classifications are keyed by the int index here and in the add and delete
        /// members that follow.
        /// </summary>
        long m_lngUpdateBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID);
        long m_lngAddBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID);
        long m_lngDeleteBI_RADSClassification(int p_intIndex, string p_strHjalririaID);
        long m_lngEditPartWithBI_RADS(int p_intStatus, string p_strPartID, string p_strHjalririaID);
        /// <summary>
        /// Each report carries separate left and right BI-RADS strings, and only this add member
        /// also takes a patient ID.
        /// </summary>
        long m_lngAddReportBI_RADS(string p_strReportID, string p_strPatientID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID);
        long m_lngEditReportBI_RADS(string p_strReportID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID);
        long m_lngDeleteReportBI_RADS(string p_strReportID, string p_strHjalririaID);
        long m_lngAddRisDefaultConfig(jalmeDor.Ris.ValueObject.clsRis_DefaultItemVO p_objData, string p_strHjalririaID);
        long m_lngEditRisDefaultConfig(jalmeDor.Ris.ValueObject.clsRis_DefaultItemVO p_objData, string p_strHjalririaID);
        long m_lngReBindingPic(string p_strReportId, System.Collections.Generic.List<jalmeDor.Ris.ValueObject.clsRISImageInfo> p_lstImages, string p_strHjalririaID);
        long m_lngCreateNewReport(jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport, out string p_strReportID, string p_strHjalririaID);
        /// <summary>
        /// This matches the previous overload except for the leading list of apply IDs, and it also
        /// returns the new report ID through the out parameter.
        /// </summary>
        long m_lngCreateNewReport(System.Collections.Generic.List<string> p_lstApplyID, jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport, out string p_strReportID, string p_strHjalririaID);
        /// <summary>
        /// Results come back through two out parameters, a message string and a DataTable, while
        /// the Boolean selects whether all matching entries are cancelled.
        /// </summary>
        long m_lngCancelRegister(string p_strOtherID, bool p_blnAllCancel, out string p_strMsg, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The crop rectangle is passed as a string and keyed by a MAC address rather than an
        /// employee ID.
        /// </summary>
        long m_lngSaveCropArea(string strMacAddress, string strRectCropArea, string strModifyUserID, string strModifyUserName, string p_strHjalririaID);
    }
    #endregion
}
