/*
 * Declares one interface per service class, each tagged by ComImport with the same assembly file
 * and the name of the class it stands for. Reads and writes mostly sit in separate query and
 * modify interfaces, and several write members repeat with identical signatures across them.
 * Records are keyed by inpatient id with dates, by register id with open date, by patient id with
 * open date, or by an int anaesthesia id. Nearly every member returns a long and hands data back
 * through out or ref parameters. All but m_lngUpdateFirstPrintDate and the two ToDateTime methods
 * take a string hjalriria id as their last argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
  #region clsAnaBloodOutSetQuerySvc
  /// <summary>
  /// This is the query half of a pair. Inf_clsAnaBloodOutSetSvc writes the amount under the same
  /// int ana id that m_lngQueryBloodOut reads it from.
  /// </summary>
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaBloodOutSetQuerySvc")]
  public interface Inf_clsAnaBloodOutSetQuerySvc
  {
    /// <summary>
    /// The amount comes back through the out decimal, so the caller's variable is assigned whenever
    /// the call returns normally. The long return is the only other result.
    /// </summary>
    long m_lngQueryBloodOut(int p_intAnaID, out decimal p_decBloodCount, string p_strHjalririaId);
  } 
  #endregion

  #region clsAnaBloodOutSetSvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaBloodOutSetSvc")]
  public interface Inf_clsAnaBloodOutSetSvc
  {
    /// <summary>
    /// Takes the same int ana id and decimal that m_lngQueryBloodOut returns, so a value that was
    /// read can be passed straight back.
    /// </summary>
    long m_lngAddBloodOut(int p_intAnaID, decimal p_decBloodCount, string p_strHjalririaId);
  } 
  #endregion

  #region clsAnaCollectionAerateParam
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaCollectionAerateParamQuerySvc")]
  public interface Inf_clsAnaCollectionAerateParamQuerySvc
  {
    /// <summary>
    /// Rows are keyed by inpatient id, inpatient date and open date, the same triple one
    /// m_lngGetRecordContent overload in the settings service accepts.
    /// </summary>
    long m_lngGetAllAerateParams
      (string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, out clsAnaCollectionAerateParam[] objParams, string p_strHjalririaId);
  }

  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaCollectionAerateParamService")]
  public interface Inf_clsAnaCollectionAerateParamService
  {
    long m_lngAddAerateParam(clsAnaCollectionAerateParam objParam, string p_strHjalririaId);
    /// <summary>
    /// Besides objParam, the values to store arrive as separate arguments: two decimals, the
    /// operate and end dates, p_strIR and four bool flags. There are no defaults, so callers must
    /// supply every one even when only one changes.
    /// </summary>
    long m_lngModifyAerateParam(clsAnaCollectionAerateParam objParam
          , decimal dmlVT, decimal dmlF, DateTime dtOperateDate,DateTime p_dtmEndDate
          , string p_strIR, bool p_blnSport, bool p_blnIPPV, bool p_blnSIMV, bool p_blnPCV, string p_strHjalririaId);
    /// <summary>
    /// Delete takes the whole record object, as add does, rather than a key.
    /// </summary>
    long m_lngDeleteAerateParam(clsAnaCollectionAerateParam objParam, string p_strHjalririaId);
  }
  #endregion

  #region clsAnaContinuesDrugService

  /// <summary>
  /// Both add methods take the record by ref, so the service may leave a different object in the
  /// caller's variable. Modify and delete take it by value.
  /// </summary>
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaContinuesDrugService")]
  public interface Inf_clsAnaContinuesDrugService
  {
    long m_lngAddDrugContentServ(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);
    long m_lngDelDrugContentServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId);
    long m_lngModifContinueDrug(clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);
    /// <summary>
    /// Stopping takes only the int drug sequence and a stop date, not the record, so callers need
    /// the sequence from an earlier add or query.
    /// </summary>
    long m_lngStopContinueDrug(int m_intDrugseq, DateTime p_dtStopDate, string p_strHjalririaId);
    long m_lngAddContiuneDrug(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);
  }
  #endregion

  #region clsAnaGasControlService
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaGasControlService")]
  public interface Inf_clsAnaGasControlService
  {
    long m_lngGetGasInfoByPatient(int p_intPatientAge, out clsAnaGasValue p_objAnaGasValue, string p_strHjalririaId);
  } 
  #endregion

  #region clsAnaImageManageService
  /// <summary>
  /// Groups event images and records, event types, and hickey sorts with their entries.
  /// </summary>
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaImageManageService")]
  public interface Inf_clsAnaImageManageService
  {
    //Image List
    long m_lngSetEventImage(string strImageDesc, byte[] bytImage, byte[] bytImage_S, string p_strEventTypeID, string p_strHjalririaId);
    /// <summary>
    /// Deletes by string event id, while m_lngDeleteEventRecord deletes by the event record object.
    /// </summary>
    long m_lngDeleteAnaEventImage(string strEventID, string p_strHjalririaId);
    /// <summary>
    /// Differs from m_lngAddHotKeyEventRecord only in also returning p_lngNextNum through out.
    /// </summary>
    long m_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, out long p_lngNextNum, string p_strHjalririaId);
    long m_lngAddHotKeyEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, string p_strHjalririaId);
    long m_lngDeleteEventRecord(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId);
    long m_lngUpdateEventRecord(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId);

    // OPRDoctor 自定义事件类型
    long m_lngAddAnaEnentType(string p_strPEnentTypeID, string p_strEnentTypeName, ref string p_strEnentTypeID, string p_strHjalririaId);
    /// <summary>
    /// Fills the clsImage array by ref. Because the parameter is ref, the caller must assign the
    /// variable, even if only to null, before the call.
    /// </summary>
    long m_lngGetAllClassifiedEventServ(ref clsImage[] m_objImage, string p_strHjalririaId);
    /// <summary>
    /// Edit takes id, name and parent id in that order, while m_lngAddAnaEnentType takes the parent
    /// id first and returns the new id by ref.
    /// </summary>
    long m_lngEditAnaEnentType(string p_strEnentTypeID, string p_strEnentTypeName, string p_strPEnentTypeID, string p_strHjalririaId);
    long m_lngDelAnaEnentType(string p_strEnentTypeID, string p_strHjalririaId);
    /// <summary>
    /// Returns the events of one type in the ref DataTable, so the caller's table may be replaced.
    /// </summary>
    long m_lngGetAnaEnentByAnaEnentType(string p_strAnaEnentTypeID, ref System.Data.DataTable p_dtRecord, string p_strHjalririaId);
    /// <summary>
    /// Moves one event to a type by passing two string ids. m_lngUpdateDBAfterDelServ below takes
    /// only a type id.
    /// </summary>
    long m_lngUpdateAfterClassify(string p_strEvenID, string p_strEvenTypeID, string p_strHjalririaId);
    long m_lngUpdateDBAfterDelServ(string p_strEventTypeID, string p_strHjalririaId);

    // OPRDoctor 报警分类
    long m_lngAddHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, ref string p_strHickeySortPID, string p_strHjalririaId);
    /// <summary>
    /// m_lngEditHickeySort, m_lngEditAnaHickeySort and m_lngEditAnaSort all take id, name and
    /// parent id as strings. The compiler will not catch these arguments in the wrong order.
    /// </summary>
    long m_lngEditHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, string p_strHickeySortPID, string p_strHjalririaId);
    long m_lngDelHickeySort(string p_strHickeySortID, string p_strHjalririaId);
    long m_lngUpdateAfterSort(string p_strHickeySortID, string p_strHickeySortPID, string p_strHjalririaId);
    /// <summary>
    /// Returns long despite its m_mth prefix. It fills a non-generic ArrayList by ref, so the
    /// element types are not checked at compile time.
    /// </summary>
    long m_mthGetAllHickey(ref System.Collections.ArrayList p_objHickeyArr, string p_strHjalririaId);
    long m_lngEditAnaHickeySort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHjalririaId);
    long m_lngUpdateAfterHickeyClassify(string p_strHickeyID, string p_strHickeySortID, string p_strHjalririaId);
    long m_lngEditAnaSort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHjalririaId);
    /// <summary>
    /// Argument order differs from m_lngAddHickeySort: this method takes the parent id first and
    /// returns the sort id by ref, while the other takes the sort id first and returns the parent
    /// id by ref. Swapping them still compiles.
    /// </summary>
    long m_lngAddNewAnaHickeySort(string p_strHickeySort_PID, string p_strHickeySortName, ref string p_strHickeySortID, string p_strHjalririaId);
    /// <summary>
    /// Takes a string named p_strHickeyID, unlike the sort-id arguments of the other sort methods.
    /// </summary>
    long m_lngUpdateHickeySortAfterDelServ(string p_strHickeyID, string p_strHjalririaId);
    long m_lngDelAnaHickeySort(string p_strHickeySortID, string p_strHjalririaId);

    // OPRDoctor 报警分类明细
    long m_lngAddNewAnaHickey(string p_strHickeySort_ID, string p_strHickeyName, string p_strHickeyKey, ref string p_strHickeyID, string p_strHjalririaId);
    /// <summary>
    /// Editing an entry can also move it to another sort through p_strHickeySort_ID.
    /// m_lngUpdateAfterHickeyClassify changes the sort alone.
    /// </summary>
    long m_lngEditAnaHickey(string p_strHickeyID, string p_strHickeyName, string p_strHickeySort_ID, string p_strHjalririaId);
    long m_lngDelAnaHickey(string p_strHickeyID, string p_strHjalririaId);
    /// <summary>
    /// The sort list goes in by value as a plain ArrayList, and the matching entries come back in
    /// the ref DataTable.
    /// </summary>
    long m_lngGetAllAnaHickeyBySort(System.Collections.ArrayList arlSort, ref System.Data.DataTable p_dtRecord, string p_strHjalririaId);
  }

  #endregion

  #region clsAnaPCARegisterQueryService
  /// <summary>
  /// The patient-id lookups have the same signatures as m_lngGetRecordTimeListByPatientID and
  /// m_lngGetRecordContentByPatientID in the two record query services.
  /// </summary>
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaPCARegisterQueryService")]
  public interface Inf_clsAnaPCARegisterQueryService
  {
    long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Returns the registers for an inpatient id as an out array.
    /// </summary>
    long m_lngGet(string strInPatientID, out clsAnaPatientRegister[] p_objResultArr, string p_strHjalririaId);
  }

  #endregion

  #region clsAnaPCARegisterService
  /// <summary>
  /// Add, modify and delete share their signatures with the same-named members of
  /// Inf_clsAnaParamSettingModifySvc and Inf_clsAnaesthesiaRecordModifySvc.
  /// </summary>
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaPCARegisterService")]
  public interface Inf_clsAnaPCARegisterService
  {
    long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Sets status by patient id and open date, while m_lngSetRecordStatus sets it from a record
    /// object. Both take the status as a plain int.
    /// </summary>
    long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
  }

  #endregion

  #region clsAnaParamSettingModifySvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaParamSettingModifySvc")]
  public interface Inf_clsAnaParamSettingModifySvc
  {
    /// <summary>
    /// Saves a whole clsParamSetting. The read side is m_lngGetCollectSettingServ, which returns
    /// the same type through out.
    /// </summary>
    long m_lngSavePatientSettingService(clsParamSetting p_objSetting, string p_strHjalririaId);
    long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Unlike the other members, this takes a principal and no hjalriria id. The inpatient and open
    /// dates arrive as strings that the caller formats.
    /// </summary>
    long m_lngUpdateFirstPrintDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInPatientID, string p_strInPatientDate
                                  , string p_strOpenDate, DateTime p_dtmFirstPrintDate);
    long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Takes the collection record alone. m_lngSetRecordStatus and m_lngModifyOperationStartTime
    /// each add one value to the same record argument.
    /// </summary>
    long m_lngRenewCollectionService(clsRecordContentBase p_objCollection, string p_strHjalririaId);
    long m_lngSetRecordStatus(clsRecordContentBase p_objRecordContent, int p_intStatus, string p_strHjalririaId);
    long m_lngModifyOperationStartTime(clsRecordContentBase p_objRecordContent, DateTime p_dtmNewStartTime, string p_strHjalririaId);
    long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    /// <summary>
    /// Room state goes in as clsAna_OpRoom_CurrentStateValue, the type that m_lngCloseOperation
    /// also takes.
    /// </summary>
    long m_lngUpdateOperationRoomState(clsAna_OpRoom_CurrentStateValue p_objState, string p_strHjalririaId);
  }

  #endregion

  #region clsAnaParamSettingSvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaParamSettingSvc")]
  public interface Inf_clsAnaParamSettingSvc
  {
    long m_lngGetEventRecordOnCollection(clsRecordContentBase m_objAnaCollectSetting, out System.Data.DataTable dtbValue, string p_strHjalririaId);
    /// <summary>
    /// Drugs for one collection come back split across three out arrays, single, continue and
    /// liquid, so all three are filled by one call.
    /// </summary>
    long m_lngGetDrugRecordOnCollection(clsRecordContentBase p_objCollectSetting
      , out clsAna_Collection_DrugContentValue[] p_objSingleDrugArr
      , out clsAna_Collection_DrugContentValue[] p_objContinueDrugArr
      , out clsAna_Collection_DrugContentValue[] p_objLiquidDrugArr, string p_strHjalririaId);
    long m_lngGetCollectSettingServ(string p_strInPatientID, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate
                                  , out clsParamSetting p_objCollectSetting, string p_strHjalririaId);
    /// <summary>
    /// There are three m_lngGetRecordTimeList overloads. The first and third both take a string
    /// register id and differ only in their out types, so the types of the variables passed decide
    /// which overload runs.
    /// </summary>
    long m_lngGetRecordTimeList(string p_strRegisterID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Keyed by inpatient id and inpatient date. Create and open dates come back as two separate
    /// out arrays.
    /// </summary>
    long m_lngGetRecordTimeList(string p_strInPatientID, DateTime p_dtmInPatientDate, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    long m_lngGetRecordTimeList(string p_strRegisterID, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    /// <summary>
    /// m_lngGetRecordContent has three overloads: inpatient id with inpatient and open dates,
    /// register id with open date, or the int anaesthesia id.
    /// </summary>
    long m_lngGetRecordContent(string p_strInPatientID, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Yields only the end date, from a collection record the caller already holds.
    /// </summary>
    long m_lngGetAnaCollectionEndDate(clsRecordContentBase objCollection, out DateTime p_dtmEndDate, string p_strHjalririaId);
    long m_lngGetRecordContent(string p_strRegisterID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Uses the same keys as the inpatient m_lngGetRecordTimeList overload, plus a delete user id.
    /// </summary>
    long m_lngGetDeleteRecordTimeList(string p_strInPatientID, DateTime p_dtmInPatientDate, string p_strDeleteUserID, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    long m_lngGetRecordContent(int p_intAnaesthesiaID, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
    long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// clsParamSetting goes in without ref or out, so the caller's reference is never replaced. The
    /// long is the only value returned.
    /// </summary>
    long m_lngGetRecordByAnaID(int p_intAnaID, clsParamSetting p_objParmSetVO, string p_strHjalririaId);
  }
  #endregion

  #region clsAnaPatientRegisterService
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaPatientRegisterService")]
  public interface Inf_clsAnaPatientRegisterService
  {
    long m_lngAddNew(clsAnaPatientRegister p_objRecord, string p_strHjalririaId);
    long m_lngModify(clsAnaPatientRegister p_objRecord, string p_strHjalririaId);
    long m_lngDelete(clsAnaPatientRegister objRecord, string p_strHjalririaId);
    /// <summary>
    /// Both generators return a string directly, with no long status, and take only the hjalriria
    /// id. Inf_clsAnaesthesiaRecordSvc declares the same pair.
    /// </summary>
    string m_strCreateAnaNumber(string p_strHjalririaId);
    string m_strCreateFlowNo(string p_strHjalririaId);
  }

  #endregion

  #region clsAnaUseDrugQuerySvc

  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaUseDrugQuerySvc")]
  public interface Inf_clsAnaUseDrugQuerySvc
  {
    long m_lngQueryChargeByUsegeID(string p_strUsegeID, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    /// <summary>
    /// Fills the out bool from two int keys, p_intDrugSeq and p_intSeq_Drug. Because they share a
    /// type, swapping them still compiles.
    /// </summary>
    long m_lngCheckContinuesIsLastMed(int p_intDrugSeq, int p_intSeq_Drug, out bool p_blnIsLastMed, string p_strHjalririaId);
  }
  #endregion

  #region clsAnaesthesiaRecordModifySvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaesthesiaRecordModifySvc")]
  public interface Inf_clsAnaesthesiaRecordModifySvc
  {
    long m_lngAddEventRecordService(clsAna_Collection_EventContentValue p_objAnaEventCont, string p_strHjalririaId);
    /// <summary>
    /// Returns a DateTime directly from an object and takes no hjalriria id.
    /// Inf_clsAnaesthesiaRecordSvc declares the same method.
    /// </summary>
    DateTime ToDateTime(Object objValue);
    /// <summary>
    /// A collection can be ended from the record object here, or from the inpatient id, inpatient
    /// date and open date triple in the next member.
    /// </summary>
    long m_lngEndCollectionServiceByVO(clsAnaesthesiaRecord p_objContent, string p_strHjalririaId);
    long m_lngEndCollectionService(string p_strInPatientID, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate, string p_strHjalririaId);
    long m_lngCloseFinishedOpt(clsRecordContentBase p_objOpt, DateTime p_dtmFinish, string p_strHjalririaId);
    long m_lngUpdateOperationRoomCurrentStatus(clsRecordContentBase p_objAnaRecord, string p_strHjalririaId);
    long m_lngAddCollectionParamService(clsAna_CollectionEqpParamValue[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting, string p_strHjalririaId);
    long m_lngAddCollectionAnePlane(int p_intAneID, string p_strOperatorID, clsAnaEventInfo objEvent, string p_strHjalririaId);
    /// <summary>
    /// Delete and modify find a plane entry by ane id and its old time, so callers must keep the
    /// original time. Modify takes the replacement as objEvent.
    /// </summary>
    long m_lngDeleteCollectionAnePlane(int p_intAneID, DateTime p_dtmOldTime, string p_strOperatorID, string p_strHjalririaId);
    long m_lngModifyCollectionAnePlane(int p_intAneID, DateTime p_dtmOldTime, string p_strOperatorID, clsAnaEventInfo objEvent, string p_strHjalririaId);
    long m_lngAddCollectionContentService(clsAnaesthesiaRecord p_objContent, string p_strHjalririaId);
    long m_lngModifyCollectionContentService(clsAnaesthesiaRecord p_objContent, string p_strHjalririaId);
    /// <summary>
    /// Has the same argument shape as m_lngAddCollectionParamService: an array of param values plus
    /// the collection setting.
    /// </summary>
    long m_lngAddMonitorParam_Manual(clsAna_CollectionEqpParamValue[] p_objParamArr, clsParamSetting p_objSetting, string p_strHjalririaId);
    /// <summary>
    /// Takes the same monitor-id and param-id pair as m_lngAddToDefaultValueServ and
    /// m_blnIsInDefaultParamServ.
    /// </summary>
    long m_lngDelMonitorParamSetting(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId);
    long m_lngAddToDefaultValueServ(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId);
    long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngCloseOperation(clsAna_OpRoom_CurrentStateValue p_objRoom, string p_strHjalririaId);
    long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    /// <summary>
    /// Sets status by the int ana id, whereas m_lngUpdateStatus uses patient id and open date.
    /// </summary>
    long m_lngUpdateCollectionStatus(int p_intAnaID, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    long m_lngInsertRptRecord(clsAna_Record_ReportValue p_objInfo, string p_strHjalririaId);
    long m_lngUpdateAnaApplInfo(clsOperationRequisition p_objOperationInfoVO, string p_strHjalririaId);
    long m_lngUpdateApplVoid(int p_intAnaID, string p_strHjalririaId);
    /// <summary>
    /// The application calls key on the int ana id. Committing also takes a status and an operator
    /// id.
    /// </summary>
    long m_lngCommitAnaAppl(int p_intAnaID, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    long m_lngSendPatient(string p_strOperationRoomID, int p_intAnaID, string p_strHjalririaId);
    /// <summary>
    /// Each of the four date updates takes the int ana id and one DateTime. The operation end
    /// update is spelled m_lngUpdateoperationEndDate, with a lowercase o, and callers must match
    /// that spelling.
    /// </summary>
    long m_lngUpdateOperationStartDate(int p_intAnaID, DateTime p_dateTime, string p_strHjalririaId);
    long m_lngUpdateoperationEndDate(int p_intAnaID, DateTime p_dateTime, string p_strHjalririaId);
    long m_lngUpdateAnaStartDate(int p_intAnaID, DateTime p_dtDateTime, string p_strHjalririaId);
    long m_lngUpdateAnaEndDate(int p_intAnaID, DateTime p_dtDateTime, string p_strHjalririaId);
  }
  #endregion

  #region clsAnaesthesiaRecordSvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsAnaesthesiaRecordSvc")]
  public interface Inf_clsAnaesthesiaRecordSvc
  {
    long m_lngGetRecordTimeList(string p_strRegisterID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Besides a date range, takes condition text and a List&lt;object&gt; of parameters. Because
    /// the elements are object, their types are not checked at compile time.
    /// </summary>
    long m_lngGetAnaesthesiaRecordList(out clsAnaesthesiaRecord[] p_lstRecord, string p_strSqlCase, List<object> p_lstParam, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaId);
    DateTime ToDateTime(Object objValue);
    long m_lngGetMonitorAllParam(out clsEquipmentParameterValue[] p_objInfoArr, string p_strHjalririaId);
    long m_lngGetMonitorAllParamWithParm(string[] strMonitorIDArrRes, out System.Data.DataTable DTResult, string p_strHjalririaId);
    /// <summary>
    /// Reads values for one anaesthesia id over a begin and end range, with an interval in seconds,
    /// the param ids and a history flag. m_lngGetMonitorParams_Manual takes only the id and the
    /// param ids.
    /// </summary>
    long m_lngGetMonitorParams(int p_intAnaesthesiaID, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, int p_intIntervalSecs
                                , string[] p_strParamIDArr, out clsAna_CollectionEqpParamValue[] p_objParamsArr, bool p_blnIsHistory, string p_strHjalririaId);
    string m_strCreateFlowNo(string p_strHjalririaId);
    string m_strCreateAnaNumber(string p_strHjalririaId);
    /// <summary>
    /// Returns a bool directly, with no long status.
    /// </summary>
    bool m_blnIsInDefaultParamServ(string p_strCurrentMonitorID, string p_strParamID, string p_strHjalririaId);
    /// <summary>
    /// The three monitor lookups each fill a ref DataTable, keyed by room id, param id or monitor
    /// id.
    /// </summary>
    long m_lngGetMonitorIDByRoomIDServ(string p_strRoomID, ref System.Data.DataTable p_dtRes, string p_strHjalririaId);
    long m_lngGetMonitorIDByParamIDServ(string p_strParam_ID, ref System.Data.DataTable p_dtRes, string p_strHjalririaId);
    long m_lngGetDefaultParamByMonitorIDServ(string p_strMonitorID, ref System.Data.DataTable p_dtRes, string p_strHjalririaId);
    long m_lngGetRecordTimeList(string p_strInPatientID, DateTime p_dtmInPatientDate, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    long m_lngGetRecordContent(string p_strInPatientID, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngGetDeleteRecordTimeList(string p_strInPatientID, DateTime p_dtmInPatientDate, string p_strDeleteUserID, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    long m_lngGetRecordContent(string p_strRegisterID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngGetRecordTimeList(string p_strRegisterID, out DateTime[] p_lstCreateDate, out DateTime[] p_lstOpenDate, string p_strHjalririaId);
    long m_lngGetMonitorParams_Manual(int p_intAnaesthesiaID, string[] p_strParamIDArr, out clsAna_CollectionEqpParamValue[] p_objParamsArr, string p_strHjalririaId);
    long m_lngGetRecordContent(int p_intAnaesthesiaID, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    long m_lngGetAnePlane(int p_intAneId, out List<clsAnaEventInfo> p_lstPlane, string p_strHjalririaId);
    long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
    long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    /// <summary>
    /// Unfinished operations come back as a list of clsRecordContentBase, the type that
    /// m_lngGetLastOperateTime and m_lngCloseFinishedOpt take.
    /// </summary>
    long m_lngGetAllUnfinishedOpt(out List<clsRecordContentBase> lstOperation, string p_strHjalririaId);
    long m_lngGetLastOperateTime(clsRecordContentBase p_objOpt, out DateTime p_dtmLastOperate, string p_strHjalririaId);
    /// <summary>
    /// The hjalriria is passed twice, as enmHjalriria and as a string id, and each is supplied
    /// independently.
    /// </summary>
    long m_lngQueryAnaInfo(int p_intAnaID, out clsAnaesthesiaRecord p_objRecordContent, out clsOperation p_objOperVO, out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objEmrSignVOArr, enmHjalriria p_objHjalriria, string p_strHjalririaId);
    long m_lngQueryRptParm(out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    long m_lngQueryApplInfo(clsQueryApplication_VO p_objQueryVO, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    /// <summary>
    /// Takes a string named p_objQueryVO, not the clsQueryApplication_VO that m_lngQueryApplInfo
    /// takes.
    /// </summary>
    long m_lngQueryApplInfoIsHas(string p_objQueryVO, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    long m_lngQueyPatintInfo(string p_strPatientCard, out clsPatient_VO p_objPatientVO, string p_strHjalririaId);
    long m_lngQueryDeviceInfo(string p_strDeviceID, out clsDevice p_objDeviceInfo, string p_strHjalririaId);
    long m_lngQueryAnaParm(out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    /// <summary>
    /// Returns two tables, p_dtbPatientInfo and p_dtResult, for one ana id.
    /// </summary>
    long m_lngQueryMedicalInfo(int p_intAnaID, out System.Data.DataTable p_dtbPatientInfo, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    /// <summary>
    /// Maps an inpatient id to its inpatient date and register id through two outs, which supplies
    /// the keys the date-based and register-based overloads need.
    /// </summary>
    long m_lngGetInPatintDate(string p_strInPatientid, out DateTime p_dtmInPatientdate, out string p_strRegisterid, string p_strHjalririaId);
  }
  #endregion

  #region clsCentralMonitorSvc
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsCentralMonitorSvc")]
  public interface Inf_clsCentralMonitorSvc
  {
    /// <summary>
    /// Takes the same two hjalriria arguments as m_lngQueryAnaInfo.
    /// </summary>
    long m_lngGetOperationInfoByRoomID(string p_strRoomID, out clsOperation p_objOperation, enmHjalriria p_enmHjalriria, string p_strHjalririaId);
    /// <summary>
    /// Operations come back as an ICollection, so callers get Count and enumeration but no indexer.
    /// </summary>
    long m_lngGetOperationInfo(out ICollection<clsOperation> p_objOperation, string p_strHjalririaId);
    long m_lngGetICUGEWaveParam(ref System.Data.DataTable p_dtRecord, string p_strHjalririaId);
    /// <summary>
    /// Fills two ref tables in one call.
    /// </summary>
    long m_lngGetICUGEParam(ref System.Data.DataTable p_dtRecordT, ref System.Data.DataTable p_dtRecordV, string p_strHjalririaId);
  } 
  #endregion

  #region clsChangeRecycleService
  [ComImport("Ana.Opr.Doctor.Svc.dll", "jalmeDor.Ana.Opr.Doctor.Svc.clsChangeRecycleService")]
  public interface Inf_clsChangeRecycleService
  {
    /// <summary>
    /// Takes the event content object and returns only the long.
    /// </summary>
    long m_lngAddRecycleOutBody(clsAna_Collection_EventContentValue p_objEvent, string p_strHjalririaId);
  }

  #endregion
}
