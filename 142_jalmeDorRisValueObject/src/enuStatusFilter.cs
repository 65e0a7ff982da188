/*
 * Flag bits that combine into one filter, e.g. UnCharged | Finished = 5; None (0) sets no flag.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// 状态过滤
    /// </summary>
    [Flags]
    public enum enuStatusFilter : int
    {
        None = 0,
        UnCharged = 1,
        Refund = 2,
        Finished = 4,
        Deleted = 8,
        CancelConfirm = 16
    }
}
