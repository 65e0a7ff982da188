/*
 * Declares one interface of over eighty service calls for custom forms. The calls cover draft and
 * submitted form definitions with their pages, form types, sync fields between source and target
 * forms, patient records entered through forms, and lookups of patients, departments and sync
 * info. Every member except four name checks returns a long, and data comes back through out or
 * ref parameters rather than the return value. Every method but one takes a hjalriria ID string,
 * most often as the last argument. The interface holds no state, so each call carries its own
 * keys, such as form, record and register IDs.
 */
using System;
using System.Data;
namespace jalmeDor.Pub.CustomForm.Gui {



 /// <summary>
 /// The attribute's two strings give a DLL file name and a full class name; only the member
 /// signatures below are fixed here.
 /// </summary>
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsCustomFormServ")]
 public interface Inf_clsCustomFormServ
 {
  /// <summary>
  /// Pairs with m_lngGetSubmitPageAndConfig: both take an int form ID and return
  /// clsCustom_PagesValue arrays, one for the unsubmitted side and one for the submitted side.
  /// </summary>
  long m_lngGetUnSubmitPageAndConfig(int p_intFormID,out jalmeDor.Base.ValueObject.clsCustom_PagesValue[] Custom_PagesValue,String HjalririaID);
  /// <summary>
  /// Has exactly the same parameter list as m_lngHaltSubmitForm, so a mix-up between the two still
  /// compiles.
  /// </summary>
  long m_lngEnableSubmitForm(int p_intFormID,String p_strDeactivedid,DateTime p_dtmDeactivedTime,String HjalririaID);
  /// <summary>
  /// Patient rows arrive as a jagged object array with a separate DbType array beside it, and the
  /// record time is a string rather than a DateTime.
  /// </summary>
  long m_lngInsertPublicPatientData(object[][] m_PatientData,DbType[] dbTypes,String p_strFromID,String p_strRegesterid,String p_strHjalririaID,String dt_RecordTime);
  /// <summary>
  /// This and the next three calls take an IPrincipal first; the other methods of this interface
  /// that take one are m_lngGetDeptInfo and none of the record calls.
  /// </summary>
  long m_lngSaveFormElement(System.Security.Principal.IPrincipal p_objPrincipal,jalmeDor.Emr.ValueObject.clsInpatMedRec_Type p_objType,jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item[] p_objItems,String p_hjalririaID);
  long m_lngDeleteFormElement(System.Security.Principal.IPrincipal p_objPrincipal,String p_strFormID,String p_hjalririaID);
  /// <summary>
  /// The result comes back as a DataTable, not as a value object.
  /// </summary>
  long m_lngGetGUI_FROMData(System.Security.Principal.IPrincipal p_objPrincipal,String p_strFormID,out DataTable p_dtbResult,String p_hjalririaID);
  long m_lngGetMaxIDOfGUI_FORM(System.Security.Principal.IPrincipal p_objPrincipal,out int p_intID,String p_hjalririaID);
  long m_lngUpdateGUI_FROM(jalmeDor.Emr.ValueObject.clsInpatMedRec_Type p_objType,String p_hjalririaID);
  /// <summary>
  /// ref lets the implementation assign a new object to the caller's variable, so callers should
  /// read p_objContent again after the call.
  /// </summary>
  long m_lngAddUnSubmitForm(ref jalmeDor.Base.ValueObject.clsCustom_UnSubmitValue p_objContent,String p_hjalririaID);
  long m_lngGetUnSubmitForm(String p_strEmployeeID,out jalmeDor.Base.ValueObject.clsCustom_UnSubmitValue[] p_objContent,String p_hjalririaID);
  long m_lngGetSubmitPageAndConfig(int p_intFormID,out jalmeDor.Base.ValueObject.clsCustom_PagesValue[] p_objPages,String HjalririaID);
  long m_lngDelUnSubmitForm(String p_strEmployeeID,int p_intFormID,String HjalririaID);
  long m_lngHaltSubmitForm(int p_intFormID,String p_strDeactivedid,DateTime p_dtmDeactivedTime,String HjalririaID);
  long m_lngUpdateForm(jalmeDor.Base.ValueObject.clsCustom_UnSubmitValue p_objContent,String p_hjalririaID);
  long m_lngUpdateSubmitForm(jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objContent,String p_hjalririaID);
  /// <summary>
  /// The member name is spelled as shown; callers must use it exactly.
  /// </summary>
  long m_lngUpdateSunmitFormName(String p_strFormName,int p_intFormID,String p_hjalririaID);
  long m_lngUpdateSubmitFormTypeAndPosision(int p_intNewTypeID,int p_intNewPos,int p_intFormID,String p_hjalririaID);
  long m_lngSubmitNewForm(ref jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objContent,String p_hjalririaID);
  long m_lngAddType(ref jalmeDor.Base.ValueObject.clsCustom_Type p_objType,String p_hjalririaID);
  long m_lngUpdateType(jalmeDor.Base.ValueObject.clsCustom_Type p_objType,String p_hjalririaID);
  /// <summary>
  /// Overload of the previous m_lngUpdateType that adds a new parent ID as the first argument.
  /// </summary>
  long m_lngUpdateType(int p_intNewParentID,jalmeDor.Base.ValueObject.clsCustom_Type p_objType,String p_hjalririaID);
  long m_lngDeleteTypeAndSetChild(int p_intType_ID,String p_hjalririaID);
  long m_lngDeleteType(int p_intType_ID,String p_hjalririaID);
  /// <summary>
  /// The Tar and Sou sync calls form mirrored sets: add with ref, update, delete keyed by an int
  /// form ID plus a string form ID, and get returning one clsCustom_Sync.
  /// </summary>
  long m_lngAddTarSyncField(ref jalmeDor.Base.ValueObject.clsCustom_Sync p_objField,String p_hjalririaID);
  long m_lngAddSouSyncField(ref jalmeDor.Base.ValueObject.clsCustom_Sync p_objField,String p_hjalririaID);
  long m_lngUpdateTarSyncField(jalmeDor.Base.ValueObject.clsCustom_Sync p_objField,String p_strhjalririaid);
  long m_lngUpdateSouSyncField(jalmeDor.Base.ValueObject.clsCustom_Sync p_objField,String p_strhjalririaid);
  long m_lngDeleteTarSync(int p_intForm_ID,String p_strTargetFormID,String p_strhjalririaid);
  long m_lngDeleteSouSync(int p_intForm_ID,String p_strSourceFormID,String p_strhjalririaid);
  long m_lngGetTarSyncField(int p_intForm_ID,String p_strTargetFormID,out jalmeDor.Base.ValueObject.clsCustom_Sync p_objSyncField,String p_strhjalririaid);
  long m_lngGetSouSyncField(int p_intForm_ID,String p_strSourceFormID,out jalmeDor.Base.ValueObject.clsCustom_Sync p_objSyncField,String p_strhjalririaid);
  /// <summary>
  /// Three overloads differ only in department scope: one department ID, an array of them, or none.
  /// </summary>
  long m_lngGetSubmitForms(String p_strEmployeeID,String p_strDeptID,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue[] p_objContents,String p_hjalririaID);
  long m_lngGetSubmitForms(String p_strEmployeeID,String[] p_strDeptIDArr,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue[] p_objContents,String p_hjalririaID);
  long m_lngGetSubmitForms(String p_strEmployeeID,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue[] p_objContents,String p_hjalririaID);
  long m_lngGetSubmitFormsEmpCanSee(String p_strEmployeeID,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue[] p_objContents,String p_hjalririaID);
  /// <summary>
  /// Looks up a submitted form by name; m_lngGetSubmitFormByID does the same by string ID, while
  /// most other form calls use an int ID.
  /// </summary>
  long m_lngGetSubmitForm(String p_strFormName,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objContent,String p_hjalririaID);
  long m_lngGetSubmitFormByID(String p_strFormId,out jalmeDor.Base.ValueObject.clsCustom_SubmitValue p_objContent,String p_hjalririaID);
  long m_lngLoadAllType(out jalmeDor.Base.ValueObject.clsCustom_Type[] p_objTypeArr,String p_hjalririaID);
  /// <summary>
  /// Returns two counts through separate out ints for one type ID.
  /// </summary>
  long m_lngCheckChildType(int p_intType_ID,out int p_intTypeAmount,out int p_intSubmitAmount,String p_strHjalririaid);
  /// <summary>
  /// The four name checks return bool directly, so they have no long status; the second overload
  /// also takes the form ID.
  /// </summary>
  bool m_blnCheckUnSubmitName(String p_strName,String p_strhjalririaid);
  bool m_blnCheckUnSubmitName(String p_strName,int p_intFormId,String p_strhjalririaid);
  bool m_blnCheckSubmitName(int p_intParentID,String p_strName,String p_strhjalririaid);
  long m_lngModifyFormPosition(int p_intNewPos,int p_intForm_ID,String p_strHjalririaid);
  /// <summary>
  /// This and m_lngModifyRecord take an extra clsCustomDatas argument that their "New" counterparts
  /// omit.
  /// </summary>
  long m_lngAddNewRecord(ref jalmeDor.Base.ValueObject.clsCustom_Data p_objDataValue,String p_hjalririaID,jalmeDor.Emr.ValueObject.clsCustomDatas p_objSubjectValue);
  long m_lngAddNewRecordNew(ref jalmeDor.Base.ValueObject.clsCustom_Data p_objDataValue,String p_hjalririaID);
  /// <summary>
  /// m_lngGetRecByRecordID below also takes a string record ID, but it puts the hjalriria ID before
  /// the out parameter.
  /// </summary>
  long m_lngGetRecByRecord_ID(String p_strRecord_ID,out jalmeDor.Base.ValueObject.clsCustom_Data p_objData,String hjalririaid_chr);
  long m_lngGetRecByPatientID(String p_strPatientID,String p_strAppFormID,out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  long m_lngGetRecByInPatientInfo(String p_strRegisterID,String p_strAppFormID,out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  /// <summary>
  /// Here and in m_lngGetMainRecord the hjalriria ID comes before the out parameter, unlike the
  /// methods above.
  /// </summary>
  long m_lngGetRecByRecordID(String p_RecordID,String p_strHjalririaID,out jalmeDor.Base.ValueObject.clsCustom_Data p_objData);
  long m_lngGetMainRecord(String p_RecordID,String p_strHjalririaID,out jalmeDor.Base.ValueObject.clsCustom_Data p_objData);
  /// <summary>
  /// Keyed by type ID, register ID and open date together, and returns item-level rows rather than
  /// clsCustom_Data.
  /// </summary>
  long m_lngGetItemRecord(String p_strTypeID,String p_strRegisterID,DateTime p_dtmOpenDate,out jalmeDor.Base.ValueObject.clsCustom_Data_Item[] p_objItemContentArr,String p_strHjalririaid);
  long m_lngGetRecByInPatientInfoNew(String p_strRegisterID,String p_strAppFormID,out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String p_strHjalririaid);
  long m_lngGetAllRecords(out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  long m_lngGetAllForSeachRecords(out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  long m_lngGetRecByInHabitantCode(String p_strInHabitantCode,String p_strAppFormID,out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  long m_lngGetAllRecordsNew(out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  long m_lngModifyRecord(String p_strEmpid,jalmeDor.Base.ValueObject.clsCustom_Data p_objDataValue,String p_strHjalririaid,jalmeDor.Emr.ValueObject.clsCustomDatas p_objSubjectValue);
  long m_lngModifyRecordNew(String p_strEmpid,jalmeDor.Base.ValueObject.clsCustom_Data p_objDataValue,String hjalririaid_chr);
  /// <summary>
  /// The record ID is an int here, while the record lookups take it as a string.
  /// </summary>
  long m_lngDeleteRecord(String p_strEmpid,int p_intRecordID,String p_strOperatorID,String p_hjalririaID);
  long m_lngGetPatientLikeIDByArea(String p_strAreaID,String p_strLikeString,out jalmeDor.Base.ValueObject.clsOutpatientInfo[] p_objOutPatientInfoArr,String hjalririaid_chr);
  long m_lngGetAllPatientIDByArea(String p_strAreaID,out String[] p_strPatientIDArr,String hjalririaid_chr);
  long m_lngGetDeptIDByLoginEmpID(String m_strEmpyeeID,out String m_strDeptId,String hjalririaid_chr);
  long m_lngGetPatientInfoByID(String p_strPatientCardID,out jalmeDor.Base.ValueObject.clsOutpatientInfo p_objOutPatientInfo,String hjalririaid_chr);
  long m_lngGetAllSyncInfoForInPatient(out jalmeDor.Base.ValueObject.clsCustom_SyncInfo[] p_objSyncInfoArr,String hjalririaid_chr);
  long m_lngGetAllSyncInfo(out jalmeDor.Base.ValueObject.clsCustom_SyncInfo[] p_objSyncInfoArr,String hjalririaid_chr);
  long m_lngGetAllSyncInfoByDate(DateTime p_dtmBeginDate,DateTime p_dtmEndDate,out jalmeDor.Base.ValueObject.clsCustom_SyncInfo[] p_objSyncInfoArr,String hjalririaid_chr);
  long m_lngUpdateStatus(int p_intStatus,int p_intRecord_ID,String p_hjalririaID);
  long m_lngGetAllSource_GUI(out jalmeDor.Base.ValueObject.clsCustom_Target_GUI[] p_objTargetArr,String p_hjalririaID);
  long m_lngGetAllTarget_GUI(out jalmeDor.Base.ValueObject.clsCustom_Target_GUI[] p_objTargetArr,String p_hjalririaID);
  /// <summary>
  /// The only method here with no hjalriria ID; a bool is the last argument instead.
  /// </summary>
  long m_lngGetTarget_GUIByID(String p_strChildSql,out jalmeDor.Base.ValueObject.clsCustom_Target_GUI p_objTarget,bool p_blnIsTargetForm);
  long m_lngGetDeptInfo(System.Security.Principal.IPrincipal p_objPrincipal,out jalmeDor.Base.ValueObject.clsDepart_VO[] objDeptVOList,String hjalririaid_chr);
  long m_lngGetPatientByCardID(String p_strCardID,out jalmeDor.Emr.ValueObject.clsEmrPatient_VO p_objPatient,String p_hjalririaID);
  /// <summary>
  /// The hjalriria ID comes first here, and an SQL string is passed in with the register ID and
  /// item name.
  /// </summary>
  long m_lngGetTempCharInfoBySQL(String p_strHjalririaId,String p_strRegisterID,String p_strItemName,String p_strSQL,out String p_strResult);
  /// <summary>
  /// A second overload of m_blnCheckSubmitName declared far from the first; it has no parent ID.
  /// </summary>
  bool m_blnCheckSubmitName(String p_strName,String p_strHjalririaid);
  /// <summary>
  /// p_ostrDataArr is a single string despite its name, and the same holds for
  /// m_lngGetHistoryRecordContent.
  /// </summary>
  long m_lngGetAllRecordContent(String p_strRecordid,String p_strformid,out String p_ostrDataArr,String hjalririaid_chr);
  long m_lngGetHistoryRecByInPatientInfo(String p_strRegisterID,String p_strRecordId,out jalmeDor.Base.ValueObject.clsCustom_Data[] p_objDataArr,String hjalririaid_chr);
  /// <summary>
  /// Unlike m_lngGetAllRecordContent, this one also takes an open time, placed after the hjalriria
  /// ID.
  /// </summary>
  long m_lngGetHistoryRecordContent(String p_strRecordid,out String p_ostrDataArr,String hjalririaid_chr,DateTime dtOpenTime);
 }
}
