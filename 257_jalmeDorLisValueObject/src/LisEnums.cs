/*
 * Enumerations for patient type, record edit state, report kinds, and the status of samples,
 * applications and reports. All are serializable and every member carries an explicit number. The
 * status enums mix negative values with zero and positive steps. Every enum here has a member at
 * 0, so an unassigned field of any of these types reads as that member.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public enum LisPatientType
    {        
        Unknown = 0,
        Inpatient = 1,
        Outpatient = 2,
        PEpatient = 3
    }
    /// <summary>
    /// clsApplyUnitProperty and clsPropertyValue keep their State in this type, and a new wrapper
    /// starts at Original, the zero value.
    /// </summary>
    [Serializable]
    public enum enmRecordState
    {
        Original = 0,
        Modify =1,
        New = 2
    }
    #region 等待作废
    [Serializable]
    public enum LisSampleStatus
    {
        /// <summary>
        /// The members run -7, -1, 0, 1, 2, 3, 5, 6 with no member for 4, so casting 4 gives an
        /// unnamed value.
        /// </summary>
        SampleRollBack = -7,
        HistoryRecord = -1,
        Invalid = 0,
        InitialStatus = 1,
        Collected = 2,
        Acceptance = 3,
        ProcessingResult = 5,
        Commited = 6,
    }
    [Serializable]
    public enum LisAppStatus
    {
        /// <summary>
        /// Unlike LisSampleStatus, this enum and LisReportStatus also have a member at -8.
        /// </summary>
        CommitAndCancel = -8,
        SampleRollBack = -7,
        HistoryRecord = -1,
        Invalid = 0,
        InitialStatus = 1,//初始
        HasSend = 2,
    }
    [Serializable]
    public enum LisReportStatus
    {       
        CommitAndCancel = -8,
        SampleRollBack = -7,
        HistoryRecord = -1,
        Invalid = 0,
        InitialStatus = 1,
        ProcessingResult = 2,
        Commited = 3
    }

    

    /// <summary>
    /// Report kinds are numbered 0 to 9 with no gaps.
    /// </summary>
    [Serializable]
    public enum enuLISReportType
    {
        /// <summary>
        /// 报表
        /// </summary>
        enuReport = 0,
        /// <summary>
        /// 报告者工作量统计
        /// </summary>
        enuWorkLoadByCommitorID = 1,
        /// <summary>
        /// 按申请医生统计
        /// </summary>
        enuWorkLoadByAppDoctor = 2,
        /// <summary>
        /// 按申请科室统计
        /// </summary>
        enuWorkLoadByAppDept = 3,
        /// <summary>
        /// 按检验项目统计
        /// </summary>
        enuWorkLoadByCheckItem = 4,
        /// <summary>
        /// 按检验结果统计
        /// </summary>
        enuWorkLoadByCheckResult = 5,
        /// <summary>
        /// 按仪器统计
        /// </summary>
        enuWorkLoadByDevice = 6,
        /// <summary>
        /// 按检验项目统计
        /// </summary>
        enuWorkLoadAppUnitByCustomGroup = 7,
        /// <summary>
        /// 采样信息
        /// </summary>
        enuWOrkLoadBySampleInfo = 8,
        /// <summary>
        /// 组统计
        /// </summary>
        enuWorkLoadByCutomGroup = 9
    }
    #endregion
}
