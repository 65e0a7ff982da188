using System.ComponentModel;


namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 文本框控件的扩展类型 —— 用于数据映射
    /// </summary>
    public enum TextBlockExtType
    {
        /// <summary>
        /// The numbers are set explicitly because they map to stored data. Renumbering a member
        /// would change what saved fields map to. Description holds the label shown to users.
        /// </summary>
        [Description("文本")]
        NormalText = 1,                //普通文本
        [Description("数值")]
        NumberText = 2,                //数值
        [Description("日期")]
        DateText = 3,                  //日期（不包括时间）
        [Description("时间")]
        DateTimeText = 4,              //日期时间（包括年月日时分秒）
        [Description("病历元素")]
        Others = 5,
        /// <summary>
        /// Element and DropList are other names of Others (病历元素, chosen from a drop list).
        /// </summary>
        [Description("病历元素")]
        Element = Others,
        [Description("病历元素")]
        DropList = Others,
        [Description("诊断")]
        Diagnosis = 6,                 //诊断值的输入框
        [Description("科室列表")]
        Dept = 7,                      //科室选择值的输入框
        [Description("签名")]
        EmrSign = 8,                   //签名
        /// <summary>
        /// No member uses 9. Operation starts at 10.
        /// </summary>
        [Description("手术")]
        Operation = 10,                //手术值的输入框
        [Description("二维码")]
        QrCode = 11,                  //二维码控件
        [Description("条码")]
        BarCode = 12,                  //条码控件
        /// <summary>
        /// NumberJudge pairs with the conditions in JudgementConditionEnum. Those take implicit
        /// values 0 to 8 in declaration order, so reordering them changes their numbers.
        /// </summary>
        [Description("数值判断语句")]
        NumberJudge = 13,               //数值判断逻辑语句
        [Description("中医诊断")]
        TcmDiagnosis = 14,              //中医诊断
        [Description("中医辩证")]
        TcmSyndrome = 15                //中医辩证
    }

    /// <summary>
    /// 符号判断条件
    /// </summary>
    public enum JudgementConditionEnum
    {
        /// <summary>
        /// ==
        /// </summary>
        [Description("等于")]
        Equation,
        /// <summary>
        /// >
        /// </summary>
        [Description("大于")]
        Greater,
        /// <summary>
        /// <
        /// </summary>
        [Description("小于")]
        LessThan,
        /// <summary>
        /// >=
        /// </summary>
        [Description("大于或等于")]
        GreaterOrEqual,
        /// <summary>
        /// <=
        /// </summary>
        [Description("小于或等于")]
        LessThanOrEqual,
        /// <summary>
        /// 开区间
        /// </summary>
        [Description("大于下限，小于上限")]
        LeftOpenRightOpen,
        /// <summary>
        /// 闭开区间
        /// </summary>
        [Description("大于或等于下限，小于上限")]
        LeftCloseRightOpen,
        /// <summary>
        /// 开闭区间
        /// </summary>
        [Description("大于下限，小于或等于上限")]
        LeftOpenRightClose,
        /// <summary>
        /// 闭区间
        /// </summary>
        [Description("大于或等于下限，小于或等于上限")]
        LeftCloseRightClose
    }


    /// <summary>
    /// 数值判断编辑状态
    /// </summary>
    public enum NumberJudgementEditStatus
    {
        /// <summary>
        /// 新建状态
        /// </summary>
        New,
        /// <summary>
        /// 编辑状态
        /// </summary>
        Edit,
        /// <summary>
        /// 未打开
        /// </summary>
        None
    }
    //签名类型
    public enum EmrSignType
    {
        /// <summary>
        /// All is 0, so it is also the default value. Doctor and Nurse take 1 and 2 implicitly, and
        /// inserting a member before them would shift those values.
        /// </summary>
        [Description("全部")]
        All = 0,             //全部 按模式 医生，护士，其他
        [Description("医生")]
        Doctor,              //医生
        [Description("护士")]
        Nurse                //护士
    }
}
