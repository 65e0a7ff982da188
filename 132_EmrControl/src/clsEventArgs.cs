using System;
using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    #region 公共协同事件参数 (ctlAreaPatientSelected / ctlDeptSelected / ctlDeptItemSelection)

    /// <summary>
    /// 病区选择参数: 选中的病区, Cancel 为 true 时取消此次改变
    /// </summary>
    public class clsAreaDataEventArg : EventArgs
    {
        public clsAreaDataEventArg(clsEmrDept_VO p_objSelectedArea)
        {
            this.SelectedArea = p_objSelectedArea;
        }
        /// <summary>
        /// 选中的病区
        /// </summary>
        public clsEmrDept_VO SelectedArea { get; set; }
        /// <summary>
        /// 是否取消改变
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 科室选择参数: 选中的科室, Cancel 为 true 时取消此次改变
    /// </summary>
    public class clsDeptDataEventArg : EventArgs
    {
        public clsDeptDataEventArg(clsEmrDept_VO p_objSelectedDept)
        {
            this.SelectedDept = p_objSelectedDept;
        }
        /// <summary>
        /// 选中的科室
        /// </summary>
        public clsEmrDept_VO SelectedDept { get; set; }
        /// <summary>
        /// 是否取消改变
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 住院日期(session)选择参数: 选中的住院记录及其在下拉框中的索引
    /// </summary>
    public class clsSessionEventArg : EventArgs
    {
        public clsSessionEventArg(clsEmrPatientSessionInfo_VO p_objSession, int p_intWhichIndex)
        {
            this.Session = p_objSession;
            this.WhichIndex = p_intWhichIndex;
            this.Cancel = false;
        }
        public clsEmrPatientSessionInfo_VO Session { get; set; }
        public int WhichIndex { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 住院日期改变参数: 上一次的 session 与当前选中的 session
    /// </summary>
    public class clsSelectedSessionChangeEventArg : EventArgs
    {
        public clsSelectedSessionChangeEventArg(clsEmrPatientSessionInfo_VO p_objOldSession, clsEmrPatientSessionInfo_VO p_objNewSession)
        {
            this.OldSession = p_objOldSession;
            this.CurrentSelectedSession = p_objNewSession;
        }
        /// <summary>
        /// 上一次的 session
        /// </summary>
        public clsEmrPatientSessionInfo_VO OldSession { get; set; }
        /// <summary>
        /// 当前选中的 session
        /// </summary>
        public clsEmrPatientSessionInfo_VO CurrentSelectedSession { get; set; }
        /// <summary>
        /// 是否取消改变
        /// </summary>
        public bool Cancel { get; set; }
    }

    #endregion
}
