/*
 * Declares the query side of an ultrasound workstation service, with lookups of reports,
 * applications, patients, employees, departments, templates, BI_RADS data and system parameters.
 * All members but one return a long, and their data comes back through out or ref parameters as
 * DataTables, string arrays, strings or typed lists of value objects. Most members take a string
 * named p_strHjalririaID, but its position is not fixed: some take it before the out parameters
 * and others after. Each call therefore has to follow its own signature rather than a shared
 * pattern.
 */
namespace jalmeDor.Ris.Opr.US.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// The attribute gives the assembly file and the fully qualified class for this contract; that
    /// class sits in a Svc namespace, while the interface is declared in the Gui namespace.
    /// </summary>
    [ComImport("Ris.Opr.US.Svc.dll", "jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationQuerySvc")]
    public interface Inf_clsBultrasoundWorkStationQuerySvc
    {
        /// <summary>
        /// Unlike most lookups here it takes no p_strHjalririaID, and it returns a typed list of
        /// clsERGoodInfo instead of a DataTable.
        /// </summary>
        long m_lngGetERGoodInfoList(out List<jalmeDor.Ris.ValueObject.clsERGoodInfo> p_lstERGoodInfo);
        /// <summary>
        /// Three input IDs resolve to two string outputs, a patient ID and a patient card ID.
        /// </summary>
        long m_lngGetPatientIDsByIDs(string p_strAccountID, string p_strHjalririaID, string p_strVPId, out string p_strPatientID, out string p_strPatientCardID);
        long m_lngGetReport(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport);
        /// <summary>
        /// Takes a text argument p_strSqlCase and a separate untyped list p_lstParam. Two more
        /// overloads of this name appear at the end of the interface and take a status instead.
        /// </summary>
        long m_lngGetReportList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        /// <summary>
        /// Differs from the next overload only by the bool m_bolInterFace placed before
        /// p_strHjalririaID, so a call with four arguments binds to the other one.
        /// </summary>
        long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam, bool m_bolInterFace, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        /// <summary>
        /// Returns void and fills a DataTable passed by ref, so the caller supplies the variable,
        /// which, unlike an out argument, must be assigned before the call, even if only to null.
        /// </summary>
        void m_mthGetApplyDetail(ref DataTable dtRecords, string p_strApplyID, string p_strHjalririaID);
        #region 超声工作站 (349 Ris.Opr.US.Gui clsDomain_BultrasoundWorkStation): the class's other query methods
        /// <summary>
        /// Has no out parameter, so the long return is all the caller gets back.
        /// </summary>
        long m_lngDeleteTempLat(string p_strSetId, string p_strHjalririaId);
        long m_lngGetApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID);
        long m_lngGetApplyDataByRegNO(string p_strTypeID, string p_strRegNO, out List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID);
        long m_lngGetBI_RADSLevel(out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetBSTypeID(string p_strAttach, string p_strHjalririaID, out string p_strTypeID);
        long m_lngGetBultraSoundID(string p_strHjalririaID, out string m_strBultraSoundID);
        long m_lngGetBultraSoundWorkStationDefaultInfo(string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// p_intStatus is an int filter passed with a type string; this contract does not fix which
        /// values it accepts.
        /// </summary>
        long m_lngGetCheckPartBI_RADS(string p_strType, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetCheckPartListByLike(string m_strLike, string p_strType, string p_strHjalririaID, out DataTable m_objDataTable);
        long m_lngGetCheckRoomData(out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike the others it takes no p_strHjalririaID. It accepts a statement string, an object
        /// array and a bool switch, and fills a caller-supplied DataTable by ref.
        /// </summary>
        long m_lngGetDataByParmArr(string strSQL, ref DataTable m_dtRecords, object[] m_objArr, bool m_blnSetOtherDSN);
        long m_lngGetDefaultEmpData(out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Overload of the previous member with a criteria string added in front; both fill the
        /// same kind of out table.
        /// </summary>
        long m_lngGetDefaultEmpData(string p_strCriteria, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The result is a two-dimensional string array rather than a DataTable, and p_strDeptID
        /// and the ID string come after the out array.
        /// </summary>
        long m_lngGetDeptAreaByLike(string p_strLike, out string[,] p_strDeptArr, string p_strDeptID, string p_strHjalririaID);
        long m_lngGetDeptData(out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetDoctorDataByDeptID(string p_strDeptID, bool p_blnHasPrescriptionRight, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The two overloads differ only by m_strDeptLike, and here the ID string comes before the
        /// out array, the reverse of the department search above.
        /// </summary>
        long m_lngGetEmployeeNameByLike(string p_strLike, string p_strHjalririaID, out string[,] p_strNameArr);
        long m_lngGetEmployeeNameByLike(string p_strLike, string m_strDeptLike, string p_strHjalririaID, out string[,] p_strNameArr);
        long m_lngGetMechineData(out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetNewBI_RADSIndex(out int p_intIndex, string p_strHjalririaID);
        /// <summary>
        /// These three patient lookups each take an enmHjalriria value as well as a string ID, and
        /// each fills a clsPatientInfo_Value.
        /// </summary>
        long m_lngGetPatientByCardID(string p_strCardID, jalmeDor.Base.Global.Data.enmHjalriria p_objHjalriria, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient);
        long m_lngGetPatientByInPatID(string p_strInPatientID, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient);
        long m_lngGetPatientByPatientId(string p_strPatientID, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient);
        /// <summary>
        /// Three overloads without the enum: by card with the ID before the out value, by patient
        /// ID and card ID with the ID last, and by code with a DataTable out. Two strings followed
        /// by an out clsPatientInfo_Value bind to this first one.
        /// </summary>
        long m_lngGetPatientInfo(string p_strPatientCard, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient);
        long m_lngGetPatientInfo(string p_strPatientID, string p_strPatientCardID, out jalmeDor.Base.ValueObject.clsPatientInfo_Value p_objPatient, string p_strHjalririaID);
        long m_lngGetPatientInfo(string p_strCode, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Keyed by a MAC address string, with the ID before the out table.
        /// </summary>
        long m_lngGetRectCropArea(string p_strMacAddress, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetReportBI_RADS(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The report date is passed as a string, not a DateTime, unlike the date-range overload of
        /// m_lngGetReportList at the end.
        /// </summary>
        long m_lngGetReportID(string p_strPateinID, string p_strReortDate, string p_strHjalririaID, out string strReportID);
        long m_lngGetReportInfoByRegNO(int p_intStatus, string p_strRegNO, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport, string p_strHjalririaID);
        long m_lngGetReportInfoByRptID(string p_strReportID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport, string p_strHjalririaID);
        long m_lngGetRetrialReasonByReportID(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetSimilarApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> p_objResult, string p_strHjalririaID);
        long m_lngGetSimilarReportInfoByRptID(int p_intStatus, string p_strReportID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport, string p_strHjalririaID);
        long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue);
        long m_lngGetTemplateArr(string strTemplateSetID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplate[] arrTemplate);
        long m_lngGetVideoCardData(out DataTable p_dtbResult);
        /// <summary>
        /// The permission answer comes back in m_blnHasRole, separately from the long return.
        /// </summary>
        long m_lngJudgeModifyBultraReport(System.Security.Principal.IPrincipal m_objPrincipal, string m_strEmp, string m_strRoleName, string p_strHjalririaID, out bool m_blnHasRole);
        /// <summary>
        /// The two overloads differ in shape: this one takes one date string and also returns two
        /// out strings, while the next takes a filter with begin and end date strings. Both need an
        /// IPrincipal and return a list of apply value objects.
        /// </summary>
        long m_mthGetBultraSoundApplyList(System.Security.Principal.IPrincipal p_objPrincipal, string m_strTypeID, out string m_strUnPay, out string m_strReturn, string m_strDate, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> p_objValues);
        long m_mthGetBultraSoundApplyList(System.Security.Principal.IPrincipal p_objPrincipal, string m_strTypeID, string m_strFilter, string m_strBeginDate, string m_strEndDate, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsBultraSoundApplyVO> p_objValues);
        long m_mthGetCommonTemplateInfo(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA, out DataTable m_objTableB, string p_strHjalririaID);
        /// <summary>
        /// The _SZ variant returns only one table, where the previous method returns two.
        /// </summary>
        long m_mthGetCommonTemplateInfo_SZ(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA, string p_strHjalririaID);
        /// <summary>
        /// One overload takes a status and a day count; the other takes a status, card, name and
        /// in-patient strings and a DateTime range, with the ID last in both.
        /// </summary>
        long m_lngGetReportList(int p_intStatus, int p_intDays, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport, string p_strHjalririaID);
        long m_lngGetReportList(int p_intStatus, string p_strPatientCard, string p_strPatientName, string p_strInPatientID, System.DateTime p_datBegin, System.DateTime p_datEnd, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport, string p_strHjalririaID);
        #endregion
    }
}
