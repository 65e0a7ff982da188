namespace jalmeDor.Base.Class.Public
{
    /// <summary>
    /// 报告节点类型：作为 m_mthLoadNodes 的 flag 传给 clsShowReportsSvc
    /// （其它已用的 flag：3 脑电图，5 检查(PACS)，6 第三方检验，7 就诊记录，8 病历，9 检验申请单，-1 FDA格式心电图）。
    /// </summary>
    public enum enuReportType
    {
        CARDIOGRAM = 1,
        DCARDIOGRAM = 2,
        TCD_REPORT = 4
    }
}

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 仪器报告格式：Real 为旧（实时）格式报告，另加载
    /// </summary>
    public enum enuInstrReport
    {
        FDA = 1,
        Real = 2
    }
}
