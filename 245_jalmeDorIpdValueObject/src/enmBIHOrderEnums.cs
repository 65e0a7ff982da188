namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱状态 (t_opr_bih_order.status_int): -1 作废, 0 新开, 1 提交, 2 执行, 3 停止, 4 重整, 5 审核提交, 6 审核停止, 7 退回.
    /// 医嘱录入(228)与护士站(233)按这些名称比较 m_intStatus.
    /// </summary>
    public enum enmOrderStatus
    {
        Abandon = -1,
        New = 0,
        Input = 0,
        Save = 0,
        新开医嘱 = 0,
        保存未提交 = 0,
        保存未提交_医嘱浏览器申请 = 0,
        Committed = 1,
        WaitCommit = 1,
        医生已提交 = 1,
        Have = 2,
        yi_fenvelio_xing = 2,
        Stop = 3,
        Shook = 5,
        Check = 5,
        shen_he_ti_jiao = 5,
        Return = 7
    }

    /// <summary>
    /// 医嘱执行类别 (m_intExecuteType): 1 长期, 2 临时, 3 带药 (clsBIHOrder.m_strExecuteTypeName).
    /// TempLong/Time/Timing 不在这三个代码中, 取其后未用的值.
    /// </summary>
    public enum enmExecuteType
    {
        Long = 1,
        LongOrder = 1,
        TempliateOrder = 2,
        OnceTime = 2,
        TemporaryWest = 2,
        Medicine = 3,
        TempLong = 4,
        Time = 5,
        Timing = 6
    }
}
