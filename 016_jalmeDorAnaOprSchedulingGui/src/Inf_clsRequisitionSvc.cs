using System;
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// 手术申请查询服务：与 Ana.Base.Gui 的 Inf_clsRequisitionSvcforBase 是同一个中间层类，
    /// 这里加上排班界面用到的申请单列表查询
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", "jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionSvc")]
    public interface Inf_clsRequisitionSvc : Inf_clsRequisitionSvcforBase
    {
        /// <summary>
        /// 按条件取手术申请列表：p_strCondition 为以 and 开头、用 ? 占位的条件片段，p_lstValues 依次为各占位的值
        /// </summary>
        long m_lngGetRequisitionList(out List<clsOperation> p_lstOperation, string p_strCondition, List<object> p_lstValues, string p_strHjalririaId);

        /// <summary>取手术间某日的台次（订单号）</summary>
        long m_lngGetNum(string p_strRoomID, DateTime p_dtmOperationDate, out System.Data.DataTable p_dtbRoomNum, string p_strHjalririaId);

        /// <summary>取时间段内的（病区）手术病人</summary>
        long m_lngGetWarPatient(out System.Data.DataTable p_dtbResult, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strHjalririaId);

        // 以下为手术申请界面（Ana.Requisition.Gui）用到的查询
        long m_lngGetUseBodyInfo(out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        long m_lngGetPatient(string p_strInPatientID, out System.Data.DataTable p_dtbValue, string p_strHjalririaId);
        long m_lngGetPhoneNum(out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        long m_lngGetAnaLevel(out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        long m_lngGetOpLevel(out string[] p_strLevelArr, string p_strHjalririaId);
        long m_lngGetHighCapital(string p_strDeptID, string p_strCapitalName, out System.Data.DataTable p_dtbHighCapital, string p_strHjalririaId);
        long m_lngGetDeptInfo(out System.Data.DataTable p_dtbDept, string p_strHjalririaId);
        long m_lngGetDeptNameByDeptID(string[] p_strDeptIDArr, out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
    }

    /// <summary>
    /// 手术申请单状态（status_int）：停止 -1（停手术），已保存 0（未提交），已审核 1（已审批），新开 3（未存的新单）
    /// </summary>
    public enum enmRecordStatus
    {
        停止 = -1,
        已保存 = 0,
        已审核 = 1,
        新开 = 3
    }

    /// <summary>
    /// 手术申请修改服务：与 Ana.Base.Gui 的 Inf_clsRequisitionModifySvcforBase 是同一个中间层类
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", "jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionModifySvc")]
    public interface Inf_clsRequisitionModifySvc : Inf_clsRequisitionModifySvcforBase
    {
    }
}
