/*
 * Declares batch calls for nursing custom forms. Lookups take a form ID, often with an area ID,
 * and return a DataTable through the last out parameter. Batch and column writes take value
 * objects or lists and a hospital ID instead of a hjalriria ID. m_lngGetBatchId hands out a batch
 * ID, and m_lngGetBatchIdS and m_lngGetBatchDatas read batches back by form, area and batch ID.
 */
using System.Data;
namespace jalmeDor.Pub.CustomForm.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsNursingFormBatchServ")]
 public interface Inf_clsNursingFormBatchServ
 {
  long m_lngGetPatientCusTomInfo(string p_strFormId,string p_strAreaId,string p_strHjalririaId,out DataTable p_dtResult);
  long m_lngGetCustomColumnInfo(string p_strFormId,string p_strHjalririaId,out DataTable p_dtResult);
  long m_lngGetCustomColumnDetial(string p_strFormId,string p_strHjalririaId,out DataTable p_dtResult);
  long m_lngGetCustomConf(string p_strFormId,string p_strHjalririaId,out DataTable p_dtResult);
  /// <summary>
  /// This is the only method here with no hjalriria ID.
  /// </summary>
  long m_lngGetBatchId(out string p_strBatchId);
  /// <summary>
  /// Update and modify share the same signature: a list of clsBatchUpdateInfo, an employee ID and
  /// number, and a hospital ID.
  /// </summary>
  long m_lngBatchUpdateInfo(System.Collections.Generic.List<jalmeDor.Emr.ValueObject.clsBatchUpdateInfo> p_lstUpInfo,string p_strEmpid,string p_strEmpNo,string p_strHosptialId);
  long m_lngBatchModifyInfo(System.Collections.Generic.List<jalmeDor.Emr.ValueObject.clsBatchUpdateInfo> p_lstUpInfo,string p_strEmpid,string p_strEmpNo,string p_strHosptialId);
  long m_lngGetBatchIdS(string p_strFormId,string p_strAreaId,string p_strHjalririaId,out DataTable p_dtResult);
  long m_lngGetBatchDatas(string p_strFormId,string p_strAreaId,string p_strBatchId,string p_strHjalririaId,out DataTable p_dtResult);
  /// <summary>
  /// The insert returns the column number as a string through p_strColNum; the modify and delete
  /// calls take the whole value object, and delete also takes a parent ID.
  /// </summary>
  long m_lngInsertCustomColnum(jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo p_objInfo,string p_strHosptialId,out string p_strColNum);
  long m_lngModifyCustomColnum(jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo p_objInfo,string p_strHosptialId);
  long m_lngDelCustomColnum(jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo p_objInfo,string p_strParentId,string p_strHosptialId);
  long m_lngGetCellDatas(string p_strRecordId,string p_strFormId,string p_strAreaId,string p_strInpatientId,string p_strHjalririaId,out DataTable p_dtResult);
 }
}
