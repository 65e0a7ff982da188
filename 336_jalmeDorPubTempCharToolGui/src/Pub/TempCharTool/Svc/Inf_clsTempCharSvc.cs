/*
 * Declares the calls the GUI makes to a TempChar service. They cover form design (main and info
 * forms, cell styles, scales, time cells and time configs, binding sets, lamp info), patients and
 * their one-day records, lookups of areas, departments and patients, and dated "things" entries.
 * Every member takes a hjalriria ID string, and every delete and most updates also take an
 * employee ID. Reads return DataTables or value objects from the referenced ValueObject
 * namespaces. Several inserts return the new record's ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
namespace Pub.TempCharTool.Svc
{
    /// <summary>
    /// The attribute pairs this contract with an assembly file name and a fully qualified class
    /// name.
    /// </summary>
    [ComImport(@"Pub.TempCharTool.Svc.dll","jalmeDor.Pub.TempCharTool.Svc.clsTempCharSvc")]
    public interface Inf_clsTempCharSvc
    {
        
        /// <summary>
        /// Every member except m_blnCheckIfCanSetBedDept returns a long and hands results back
        /// through out parameters. Parameter order is not uniform: the hjalriria ID may come first
        /// or last, and some out parameters lead the list, so match each signature exactly.
        /// </summary>
        long m_lngGetAllAreaPatientOneDayRecord(string FormID, string AreaID, bool IsInHosp, string p_strHjalririaID, System.DateTime RecordDate, out DataTable AllOneDayData);
        /// <summary>
        /// HasData comes back beside OneDayData, so callers get a separate flag to check before
        /// using the day's values.
        /// </summary>
        long m_lngGetOneDayRecord(string FormID, string p_strTempCharPatientRecordID, string p_strHjalririaID, DateTime RecordDate, out clsTempCharData.OneDayData OneDayData, out bool HasData);
        /// <summary>
        /// The default form is read and written as an ID and name pair per hjalriria ID;
        /// m_lngSetDefaultForm takes the same pair.
        /// </summary>
        long m_lngGetDefaultForm(string HjalririaID, out string p_strformid, out string p_strformname);
        long m_lngSetDefaultForm(string HjalririaID, string p_strformid, string p_strformname);
        /// <summary>
        /// Takes a whole array of TempChatDaysInfoVO in one call and returns only the long.
        /// </summary>
        long m_lngInsertPublicPatientData(TempChatDaysInfoVO[] m_PatientData, string p_strHjalririaID);
        /// <summary>
        /// Reads all of a patient record's rows into one DataTable.
        /// m_longGetAllRecordByPatientRecordID_toUpdate has the same inputs, and
        /// m_longGetFirstRecordByPatientRecordID adds p_intRowNum.
        /// </summary>
        long m_longGetAllRecordByPatientRecordID(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID);
        long m_GetPatient(string p_strPatientSequence, string p_strTempcharFormID, string p_strHjalririaID, out DataTable p_dtPatientInfo);
        /// <summary>
        /// Matches patients in an area by p_strLikeString; here the hjalriria ID comes last, named
        /// hjalririaid_chr.
        /// </summary>
        long m_lngGetPatientLikeIDByArea(string p_strAreaID, string p_strLikeString, out DataTable p_objOutPatientInfoArr, string hjalririaid_chr);
        long m_lngGetAllPatientIDByArea(string p_strAreaID, out string[] p_strPatientIDArr, string hjalririaid_chr);
        long m_lngGetPatientInfoByID(string p_strPatientCardID, out clsOutpatientInfo p_objOutPatientInfo, string hjalririaid_chr);
        long m_lngGetDepartmentList(string m_hjalririaID, out clsDepartment[] arrDept);
        long m_lngGetPatientByCardID(string p_strCardID, out clsEmrPatient_VO p_objPatient, string p_hjalririaID);
        /// <summary>
        /// This group passes the caller's IPrincipal right after the hjalriria ID and ahead of the
        /// ID being looked up.
        /// </summary>
        long m_lngGetAreaByDocID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbValue);
         /// <summary>
         /// Answers for one department or area ID given the principal, with no out parameter.
         /// </summary>
         bool m_blnCheckIfCanSetBedDept(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptOrAreaID);
        /// <summary>
        /// Differs from m_lngGetAreaByDocID's inputs only by p_blnJustInPatient.
        /// </summary>
        long m_lngGetAreaByEmp(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue);

        long m_lngGetAreaInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbValue);

        long m_lngGetSpecialAreaInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strAreaID, out DataTable p_dtbValue);
        long m_lngGetSpecialMinPatinetInfoByDeptID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out DataTable p_dtbValue);
        long m_lngGetTempCharDataByPatientSequence(string p_strPatientSequence, out DataTable p_TempCharData, string p_strHjalririaID);
        /// <summary>
        /// Takes the hours as a string array for one main form and returns the config's ID through
        /// the leading out parameter. m_lngUpdateTimeConfigByDate adds a date and a RegesterID.
        /// </summary>
        long m_lngUpdateTimeConfig(out string TimeConfigID, string[] p_strhour, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetTimeConfig(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data);
        /// <summary>
        /// Passes a ScaleYS in and receives one back through the leading out parameter;
        /// m_lngUpdateTimeCell does the same with ScaleX.
        /// </summary>
        long m_lngUpdateScaleInfo(out clsTempCharData.ScaleYS ScaleFinfoID, clsTempCharData.ScaleYS p_Scale, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetScaleInfo(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data);
        long m_lngGetSScaleInfo(string p_strtScaleID, string p_strHjalririaID, out DataTable Data);
        /// <summary>
        /// The insert returns the new Bcell ID through its out parameter, and the update takes that
        /// ID as input.
        /// </summary>
        long m_lngInsertBcellInfo(out string BcellInfoID, clsTempCharData.OneBCell p_BCell, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngUpdateBcellInfo(string BcellInfoID, clsTempCharData.OneBCell p_BCell, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetBcellInfo(string BCellInfoID, string p_strHjalririaID, out DataTable Data);
        long m_lngGetSBcellInfo(string BCellInfoID, string p_strHjalririaID, out DataTable Data);
        /// <summary>
        /// Saves a whole CellInfo array for a main form; m_lngSaveInfoFormStyle takes the same
        /// array for an info form.
        /// </summary>
        long m_lngSaveMainFormStyle(clsTempCharData.CellInfo[] p_CellCollection, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetMainFormStyle(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data);


        long m_lngSaveInfoFormStyle(clsTempCharData.CellInfo[] p_CellCollection, string p_strTempCharInfoFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetInfoFormStyle(string p_strTempCharInfoFormID, string p_strHjalririaID, out DataTable Data);
        long m_lngUpdateTimeCell(out clsTempCharData.ScaleX TimeCellID, clsTempCharData.ScaleX p_Scale, string p_strTempChatMainFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetTimeCell(string p_strTempChatMainFormID, string p_strHjalririaID, out DataTable Data);
        /// <summary>
        /// Both take an InfoBCellID and a ScaleID beside the SpecialInfo, and neither takes an
        /// employee ID; the insert returns the new form ID.
        /// </summary>
        long m_lngUpdateInfoForm(clsTempCharData.SpecialInfo p_InfoForm, string InfoBCellID, string ScaleID,string p_strHjalririaID);
        long m_lngInsertInfoForm(out string InfoFormID, clsTempCharData.SpecialInfo p_InfoForm, string InfoBCellID, string ScaleID,string p_strHjalririaID);
        long m_lngDeltInfoForm(string p_strTempCharInfoFormID, string p_strHjalririaID, string p_strDelEmpID);

        /// <summary>
        /// The update ends with Operatorid where the deletes use p_strDelEmpID; the insert takes no
        /// employee ID.
        /// </summary>
        long m_lngUpdateMainForm(clsTempCharData.GridInfo p_MainForm, string BCellID, string p_strHjalririaID,string Operatorid);
        long m_lngInsertMainForm(out string MainFormID, clsTempCharData.GridInfo p_MainForm, string BCellID, string p_strHjalririaID);
        long m_lngDelMainForm(string p_strTempCharMainFormID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngGetAllMainForm(string p_strHjalririaID,out DataTable dt);
        long m_lngGetMainForm(string p_strTempCharMainFormID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Returns the new patient ID, created from a patient sequence and a form ID.
        /// </summary>
        long m_lngInsertPatient(out string PatientID, string p_strPatientSequence, string p_strTempcharFormID, string p_strHjalririaID);
        /// <summary>
        /// Insert and update take the FormID and the patient record ID with one OneDayData. The
        /// delete names the day by a date string instead of a DateTime.
        /// </summary>
        long m_lngInsertOneDayRecord(string FormID, clsTempCharData.OneDayData OneDayData, string p_strTempCharPatientRecordID, string p_strHjalririaID);
        long m_lngUpdateOneDayRecord(string FormID, clsTempCharData.OneDayData OneDayData, string p_strTempCharPatientRecordID, string p_strHjalririaID, string p_strDelEmpID);
        long m_lngDelOneDayRecord(string date, string p_strTempCharPatientRecordID, string p_strHjalririaID, string p_strDelEmpID);

        long m_lngGetPageForm(string p_strTempCharMainFormID, string p_strHjalririaID,out DataTable dt);

        long m_lngGetBindingSet(string TempcharMainID, string p_strHjalririaID, out DataTable SetInfo);
        /// <summary>
        /// Two lists, one of strings and one of ints, go to the cell at rowIndex and columnIndex.
        /// m_lngDelBindingSet takes the same indices plus an isAllDel flag.
        /// </summary>
        long m_lngInsertBindingSet(string TempcharMainID, string p_strHjalririaID, List<string> FirstDisplays, List<int> Types, int rowIndex, int columnIndex);
        long m_lngDelBindingSet(string TempcharMainID, string p_strHjalririaID, string p_strDelEmpID, int rowIndex, int columnIndex,bool isAllDel);

        /// <summary>
        /// Same inputs as m_lngGetPatientStatus_New; this one returns a list of strings, while the
        /// _New form returns a DataTable.
        /// </summary>
        long m_lngGetPatientStatus(string ConfigSetStr, string HjalririaID, out List<string> AllStatus);

        long m_lngGetPatinetInfoByRegesterID (string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strID , out DataTable p_dtbValue );

        long m_longGetFirstRecordByPatientRecordID(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID, int p_intRowNum);

        /// <summary>
        /// Things entries carry a form ID, record, start and end times, type and content. Delete
        /// and modify address one entry by p_strId, and modify repeats every field.
        /// </summary>
        long m_lngAddNewThings(string HjalririaID, string p_strformid, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent, string p_strEmpId);
        long m_lngDelThings(string HjalririaID, string p_strId, string p_strEmpId);
        long m_lngModifyThings(string HjalririaID, string p_strId, string p_strEmpId, string p_strRecord, DateTime dtStart, DateTime dtEnd, string p_strType, string p_strContent,string p_strformid);
        long m_lngGetPatientThings(string HjalririaID, string p_strformid, string p_strRecord, out DataTable dt);
        /// <summary>
        /// Reads time information for a register ID into a DataTable.
        /// </summary>
        long m_GetHISTime(string p_strRegister, string p_strHjalririaID, out DataTable p_dtTimeInfo);

        /// <summary>
        /// An int type travels with the LampInfo and the main form ID; there is no employee ID.
        /// </summary>
        long m_lngUpdateLampInfo(clsTempCharData.LampInfo p_LampInfo, string p_strTempChatMainFormID, string p_strHjalririaID, int type);
        long m_lngGetPatientStatus_New(string ConfigSetStr, string HjalririaID, out DataTable AllStatus);


        long m_longGetAllRecordByPatientRecordID_toUpdate(out DataTable alldayRecord, string p_strTempCharPatientRecordID, string p_strHjalririaID);


        /// <summary>
        /// By-date variant of m_lngGetTimeConfig that adds a date and a RegesterID to the form ID.
        /// </summary>
        long m_lngGetTimeConfigByDate(string p_strTempChatMainFormID, DateTime tDate, string RegesterID, string p_strHjalririaID, out DataTable Data);
        long m_lngUpdateTimeConfigByDate(out string TimeConfigID, string[] p_strhour, string p_strTempChatMainFormID, DateTime tDate, string RegesterID, string p_strHjalririaID, string p_strDelEmpID);



    }
}
