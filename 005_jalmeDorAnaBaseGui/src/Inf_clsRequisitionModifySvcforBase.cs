/*
 * Broader contract bound to the same clsRequisitionModifySvc class as Inf_clsRecordModifySvc. It
 * covers requisition workflow steps, record edits, print tracking, messages and high-capital
 * entries. Every method returns a long status and ends with p_strHjalririaId. Some methods take a
 * List of requisitions and others take an array.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsRequisitionModifySvc 的摘要说明。
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", "jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionModifySvc")]
    public interface Inf_clsRequisitionModifySvcforBase
    {
        /// <summary>
        /// Commit, un-commit and cancel share one shape: a whole list of requisitions and one
        /// operator ID per call.
        /// </summary>
        long m_lngCommit(List<clsOperationRequisition> p_lstOperation, string p_strOperatorID, string p_strHjalririaId);
        long m_lngUnCommit(List<clsOperationRequisition> p_lstOperation, string p_strOperatorID, string p_strHjalririaId);
        long m_lngCancel(List<clsOperationRequisition> p_lstOperation, string p_strOperatorID, string p_strHjalririaId);

        // 新增记录
        long m_lngGetAanaesthesiaID(out int p_intAnaesthesiaID, string p_strHjalririaId);
        long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        /// <summary>
        /// Has the same signature as m_lngModifyRecord, so callers choose between the two by name
        /// alone.
        /// </summary>
        long m_lngModifyRecord_gy(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
        long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
        /// <summary>
        /// Overload of m_lngAddNewRecord that is told apart by ref, so the service can hand back a
        /// changed requisition through the caller's variable.
        /// </summary>
        long m_lngAddNewRecord(ref clsOperationRequisition p_objRecordContent, string p_strHjalririaId);
        long m_lngUpdatePrint(int p_intAnaID, string p_strMacAddress, string p_strHjalririaId);
        /// <summary>
        /// This method and m_lngCheckedEquipment take an array of requisitions, not a List.
        /// </summary>
        long m_lngConfirmReceive(clsOperationRequisition[] p_objRequistionArr, string p_strHjalririaId);
        long m_lngCheckedEquipment(clsOperationRequisition[] p_objRequistionArr, string p_strHjalririaId);
        #region 1月修改
        long m_lngMessageInfo(clsAnaSendMessageUseMao p_objMessageInfo, string p_strHjalririaId);
        /// <summary>
        /// p_lsltDeptid holds string arrays, not single department IDs, so one call passes several
        /// entries.
        /// </summary>
        long m_lngSaveHighCapticl(List<string[]> p_lsltDeptid, string p_strCaptial, string p_steEmpid, string p_strCaptialCode, string p_strHjalririaId);
        /// <summary>
        /// Takes the new department, capital and employee values first, then the current department
        /// and capital pair.
        /// </summary>
        long m_lngModdifyHighCaptial(string p_strDeptid_New, string p_strCaptial_New, string p_strEmpdi_New, string p_strDeptid, string p_strCaptial, string p_strHjalririaId);
        long m_lngDelHighCapital(string p_strDeptid, string p_strCaptial, string p_strHjalririaId);
        #endregion
    }
}
