using System.ComponentModel;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// 报告状态
    /// </summary>
    public enum RISREPORT : int
    {
        /// <summary>
        /// A default int of 0 reads as SAVE; APPLY has to be set explicitly as -1.
        /// </summary>
        [Description("申请")]
        APPLY = -1,
        [Description("保存")]
        SAVE = 0,
        [Description("提交")]
        COMMIT = 1,
        [Description("审核")]
        AUDIT = 2,
        [Description("退审")]
        RETRIAL = 3,
        // Names the ultrasound workstation (349) uses for the same states; Revert (撤回: saved again after a commit,
        // awaiting audit) has no number of its own above. New is a request not yet registered, or a registration
        // cancelled back to its request (349 reads a report in that state as gone).
        New = APPLY,
        Commit = COMMIT,
        Audit = AUDIT,
        Retrial = RETRIAL,
        [Description("撤回")]
        Revert = 4
    }
}
