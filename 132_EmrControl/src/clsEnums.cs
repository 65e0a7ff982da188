namespace EmrControl
{
    /// <summary>
    /// 部门属性类型 (科室/病区选择控件的显示类型)。值(补零到7位)作为部门属性ID传给中间层,
    /// 前八项与 jalmeDor.Base.Global.Info.enmDeptAttributeType 同序同值;
    /// 其后为编辑器各界面用到的类型 (别名与所对应的查询相同)。
    /// </summary>
    public enum enmDeptAttributeType
    {
        全部,
        部门,
        科室,
        病区,
        仅可见病区,
        医生所属专业组,
        值班医生所见病区,
        仅可见科室,
        病案统计组,
        医生站,
        护士站,
        未知,
        主任科室,
        医师科室,
        All = 全部,
        /// <summary>同 医生所属专业组 (按医生查专业组)</summary>
        科室组 = 医生所属专业组,
        /// <summary>同 值班医生所见病区 (按医生查病区)</summary>
        行政区域 = 值班医生所见病区,
        /// <summary>同 仅可见病区 (按员工查病区)</summary>
        科室除行政区域 = 仅可见病区,
    }

    /// <summary>
    /// 表示树形节点的类型 (PropertyNodeItem.m_enmNodeType)
    /// </summary>
    public enum enmNodeType
    {
        /// <summary>
        /// 文书目录节点
        /// </summary>
        CaseNode = 1,
        /// <summary>
        /// 文书模板节点
        /// </summary>
        CaseTemplate = 2,
        /// <summary>
        /// 段落节点
        /// </summary>
        Paragraph = 3,
        /// <summary>
        /// 语句块节点
        /// </summary>
        Block = 4,
        /// <summary>
        /// 目录节点 (同 CaseNode)
        /// </summary>
        Node = CaseNode,
        /// <summary>
        /// 目录节点 (同 CaseNode)
        /// </summary>
        CatalogNode = CaseNode,
        /// <summary>
        /// 病历(文书)节点 (同 CaseTemplate)
        /// </summary>
        Case = CaseTemplate,
        /// <summary>
        /// 病历(文书)节点 (同 CaseTemplate)
        /// </summary>
        eFile = CaseTemplate,
        /// <summary>
        /// 病历模板树中的模板节点 (同 CaseTemplate)
        /// </summary>
        病历模板树 = CaseTemplate,
    }

    /// <summary>
    /// 时间轴单元的时段类型 (ctlTimeLine 按它分成四段): 质控时按时限分为 正常(≤8小时)、预警(9-12)、超时(13-24)、严重超时(>24)
    /// </summary>
    public enum enmTimeLineType
    {
        First,
        Second,
        Third,
        Last,
        正常 = First,
        预警 = Second,
        超时 = Third,
        严重超时 = Last,
    }
}
