namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 申请与仪器标本绑定的状态(clsLISAppDeviceRelation_VO.m_intSTATUS_INT), 未保存的新绑定为 -1
    /// </summary>
    public enum enmBindStatus
    {
        /// <summary>
        /// 未保存(界面上新增、尚未确认的绑定)
        /// </summary>
        e_UnvalidstatusTag = -1,
        /// <summary>
        /// 已绑定
        /// </summary>
        e_Binded = 1,
        /// <summary>
        /// 未绑定(仪器标本尚无结果)
        /// </summary>
        e_NotBind = 2
    }

    /// <summary>
    /// 仪器关联状态
    /// </summary>
    public enum DeviceRelationStatus
    {
        绑定 = (int)enmBindStatus.e_Binded
    }

    /// <summary>
    /// 关联的处理类型: 状态为删除关联(0)的绑定在保存后从界面移除
    /// </summary>
    public enum RelationType
    {
        RemoveRelation = 0
    }

    /// <summary>
    /// 按钮状态: 普通/扩展编辑
    /// </summary>
    public enum enmButtonTag
    {
        Normal,
        Extend
    }

    /// <summary>
    /// 是否
    /// </summary>
    public enum LisYesNo
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// 检验结果类型(resulttype_chr): 0 数值, 1 文字, 2 公式(计算), 3 图形
    /// </summary>
    public enum LisResultType
    {
        Formula = 2
    }
}
