namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱状态(按钮灰化用), 代码同 status_int: -1 作废(取消), 0 保存, 1 提交, 2 执行, 4 重整(存在), 5 审核, 3 停止, 7 退回; -2 全忽略
    /// </summary>
    public enum enmBIHOrderStatus
    {
        全忽略 = -2,
        取消 = -1,
        保存 = 0,
        提交 = 1,
        执行 = 2,
        停止 = 3,
        存在 = 4,
        审核 = 5,
        退回 = 7
    }

    /// <summary>
    /// 医嘱状态(另一套名称)
    /// </summary>
    public enum EnumBIHOrderStatus
    {
        已执行 = 2,
        门诊转住院提交存储过程保存的记录 = 8
    }

    /// <summary>
    /// 医嘱状态(执行单用)
    /// </summary>
    public enum EnmOrderStatus
    {
        取消执行 = -1,
        停止执行 = 3
    }

    /// <summary>
    /// 录入控件中子医嘱的状态: 未保存的新行与已删除的行
    /// </summary>
    public enum EnumOrderStatus
    {
        NotSave = -2,
        Delete = -1
    }

    /// <summary>
    /// 执行类别: 1 长期, 2 临时, 3 带药
    /// </summary>
    public enum EnumBIHOrderExecuteType
    {
        长期 = 1,
        临时 = 2,
        带药 = 3
    }

    /// <summary>
    /// 医嘱列表过滤下拉框的项(clsBIHOrderInputDomain.m_arrOrderList 的下标)
    /// </summary>
    public enum EnumOrderStringList
    {
        全部医嘱 = 0,
        长期医嘱 = 1,
        临时医嘱 = 2,
        带药医嘱 = 3,
        未停医嘱 = 4,
        已停医嘱 = 5,
        新开医嘱 = 6,
        提交医嘱 = 7,
        转抄医嘱 = 8,
        执行医嘱 = 9,
        作废医嘱 = 10,
        退回医嘱 = 11,
        重整后医嘱 = 12,
        缺药医嘱 = 13
    }

    /// <summary>
    /// 特殊医嘱类型 (m_intTYPE_INT): 0 普通, 1 术后, 2 转科, 3/4/5 出院, 6 重整, 7 产房
    /// </summary>
    public enum enmOreorderType
    {
        Normal = 0,
        Special = 1,
        Temporary = 2,
        Out = 3,
        Outbalance = 5,
        LongTemp = 6,
        DeliverBed = 7
    }

    /// <summary>
    /// 出院医嘱类型 (m_intTYPE_INT): 3 出院, 4 死亡出院, 5 待定出院
    /// </summary>
    public enum ENM_BIHTYPE
    {
        OUTHJALRIRIA = 3,
        OUTHJALRIRIADEATH = 4,
        OUTHJALRIRIADEFINE = 5
    }

    /// <summary>
    /// 医嘱开立人类型 (m_intOrderType, 从1开始): 1 医生(临嘱), 2 护士
    /// </summary>
    public enum enmOrderType
    {
        ChildOrder = 1,
        临嘱 = 1,
        ChildNurseOrder = 2
    }

    /// <summary>
    /// 出院证明书/诊断窗口的操作类型: 1 出院(其它), 2 修改诊断
    /// </summary>
    public enum EnmOutHjalririaCertificateOperType
    {
        OutOther = 1,
        ModifyDiagnoses = 2
    }

    /// <summary>
    /// 质控提示窗口(frmPromptMessage)的类型: 1 新开医嘱, 3 单病种上报
    /// </summary>
    public enum enmVerify
    {
        OpenOrder = 1,
        SingleDiseaseReport = 3
    }

    /// <summary>
    /// 项目类别: 0 非药品, 1 药品
    /// </summary>
    public enum enmItemTypeIndex
    {
        NotDrug = 0,
        Drug = 1
    }

    /// <summary>
    /// frmSelectBox 的用途: 0 修改开始时间, 1 修改停止时间, 2 修改数量
    /// </summary>
    public enum enmSelectKind
    {
        修改开始时间 = 0,
        修改停止时间 = 1,
        修改数量 = 2
    }

    /// <summary>
    /// 合理用药结果灯 (ctlPass 的图标): 警示级别 0 黄, 1 橙, 2 红, 3 红灯黄标, 4 红灯橙标; 5 无灯(未审查或无结果)
    /// </summary>
    public enum eIcon
    {
        Yellow_Light = 0,
        Orange_Light = 1,
        Red_Light = 2,
        Red_Light_Yellow_Icon = 3,
        Red_Light_Orange_Icon = 4,
        NONE = 5
    }

    /// <summary>
    /// ctlPass 的列
    /// </summary>
    public enum eIconColumn
    {
        PassCheckIcon = 0
    }

    /// <summary>
    /// frmSelectBox 的用途(含附加次数与退回原因)
    /// </summary>
    public enum enmBihOrderSelectBoxType
    {
        StartTime = 0,
        StopTime = 1,
        Amount = 2,
        AttachTimes = 3,
        BackReason = 5
    }

    /// <summary>
    /// 医嘱执行状态: 7 审核退回
    /// </summary>
    public enum enmExecuteStatus
    {
        AduitRejection = 7
    }

    /// <summary>
    /// 医嘱状态(执行中): 2 执行
    /// </summary>
    public enum enumOrderStatus
    {
        Orders_Executing = 2
    }

    /// <summary>
    /// 药品医嘱状态: 2 执行中
    /// </summary>
    public enum EnmMedicineStatus
    {
        执行中 = 2
    }

    /// <summary>
    /// 执行类别: 1 长期, 2 临时, 3 带药
    /// </summary>
    public enum EnmOrderExecuteType
    {
        长期 = 1,
        临时 = 2,
        带药 = 3
    }

    /// <summary>
    /// 执行类别(长嘱/临嘱): 1 长嘱, 2 临嘱
    /// </summary>
    public enum enmOrderExectype
    {
        长嘱 = 1,
        临嘱 = 2
    }

    /// <summary>
    /// 特殊医嘱类型 (m_intTYPE_INT): 0 普通, 1 术后, 2 转科, 3 其它(出院)
    /// </summary>
    public enum EnumBIHOrderType
    {
        普通 = 0,
        术后 = 1,
        转科 = 2,
        其它 = 3
    }

    /// <summary>
    /// 出院方式 (m_intOutHjalririaType): 0 未定, 1 治愈/正常出院, 2 死亡
    /// </summary>
    public enum EnmOutHjalririaType
    {
        Normal = 1,
        Death = 2
    }

    /// <summary>
    /// 医嘱列表的状态颜色: 作废灰, 新开黑, 提交蓝, 执行绿, 停止红, 重整紫, 审核提交深蓝, 退回橙
    /// </summary>
    public static class clsOrderStatus
    {
        public static void s_mthGetColorByStatus(int p_intType, int p_intStatus, out System.Drawing.Color p_clrBack, out System.Drawing.Color p_clrFore)
        {
            p_clrBack = System.Drawing.Color.White;
            switch (p_intStatus)
            {
                case -1: p_clrFore = System.Drawing.Color.Gray; break;
                case 1: p_clrFore = System.Drawing.Color.Blue; break;
                case 2: p_clrFore = System.Drawing.Color.Green; break;
                case 3: p_clrFore = System.Drawing.Color.Red; break;
                case 4: p_clrFore = System.Drawing.Color.Purple; break;
                case 5: p_clrFore = System.Drawing.Color.DarkBlue; break;
                case 6: p_clrFore = System.Drawing.Color.DarkRed; break;
                case 7: p_clrFore = System.Drawing.Color.DarkOrange; break;
                default: p_clrFore = System.Drawing.Color.Black; break;
            }
        }
    }

    public partial class clsBIHOrderInputDomain
    {
        /// <summary>
        /// 医嘱编辑状态(m_SetDisplayOrderEditState 的参数): 0 无, 1 添加, 2 修改, 3 新增子医嘱
        /// </summary>
        public static class DisplayTpyeEnum
        {
            public const int NONE = 0;
            public const int ADD = 1;
            public const int MODIFY = 2;
            public const int ADDSUB = 3;
        }
    }
}
