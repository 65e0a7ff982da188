using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉记录当前所支持记录的字符串
    /// </summary>
    public enum enmRecordType
    {
        /// <summary>
        /// 当前支持麻醉用药
        /// </summary>
        enm_Goods = 0,
        /// <summary>
        /// 当前支持麻醉事件记录
        /// </summary>
        enm_Event = 1,
        /// <summary>
        /// 当前支持血压
        /// </summary>
        enm_Press = 2,
        /// <summary>
        /// 当前记录参数
        /// </summary>
        enm_Parameter = 3,
        /// <summary>
        /// 手术时间
        /// </summary>
        enm_StartDateTime = 4,
        NULL = -1,
        clsGoodsArg = enm_Goods,
        clsEventArg = enm_Event,
        clsVeinPressArg = enm_Press,
        clsParamValueArg = enm_Parameter,
        clsDateTimeArg = enm_StartDateTime,
        DateTimeDesc = enm_StartDateTime
    }

    /// <summary>
    /// 麻醉记录表现形式
    /// </summary>
    public enum enmOperationAnaItem
    {
        /// <summary>
        /// 麻醉事件
        /// </summary>
        Ana_Event = 0,
        /// <summary>
        /// 一次性用药
        /// </summary>
        SingleDrug = 1,
        /// <summary>
        /// 持续用药
        /// </summary>
        ContinueDrug = 2,
        /// <summary>
        /// 补液记录
        /// </summary>
        SupplyLiquid = 3,
        /// <summary>
        /// 回收记录
        /// </summary>
        RecycleOutBody=4,
        /// <summary>
        /// 麻醉事件（同 Ana_Event）
        /// </summary>
        AnaEvent = Ana_Event,
        /// <summary>
        /// 持续用药（同 ContinueDrug）
        /// </summary>
        ContinueDrugs = ContinueDrug,
        Note = 5,
        UpdateStart = 6,
        Event = Ana_Event,
        mne_Event = Ana_Event,
        事件 = Ana_Event,
        Drug = SingleDrug,
        mne_SingleDrug = SingleDrug,
        单次药物 = SingleDrug,
        mne_ContinueDrug = ContinueDrug,
        持续药物 = ContinueDrug,
        mne_SupplyLiquid = SupplyLiquid,
        Liquid = SupplyLiquid,
        LiquidDrug = SupplyLiquid,
        液体 = SupplyLiquid,
        mne_Recycle = RecycleOutBody,
        RecycleBlood = RecycleOutBody,
        RecycleOut = RecycleOutBody,
        回收血 = RecycleOutBody
    }

    /// <summary>
    /// 监护仪参数类型
    /// </summary>
    public enum enmICUParameterType
    {
        /// <summary>
        /// SPO2血氧饱和度
        /// </summary>
        enm_ICUOxygen_Saturation,

        /// <summary>
        /// SPO2血氧饱和度
        /// </summary>
        enm_ICUOxygen_Saturation_2,
        /// <summary>
        /// HR心率
        /// </summary>
        enm_HR ,

        /// <summary>
        /// Pulse脉搏
        /// </summary>
        enm_ICUPulse,
        /// <summary>
        /// 无创收缩压
        /// </summary>
        enm_NbpSystolic,
        /// <summary>
        /// 无创舒张压
        /// </summary>
        enm_NBPDiastolic,
        /// <summary>
        /// 无创平均压
        /// </summary>
        enm_NBPMean,
        /// <summary>
        /// 有创呼吸
        /// </summary>
        enm_ICUBreath,
        /// <summary>
        /// 有创舒张压
        /// </summary>
        enm_ARTDiastolic,
        /// <summary>
        /// 有创收缩压
        /// </summary>
        enm_ARTSystolic,
        /// <summary>
        /// 有创平均压
        /// </summary>
        enm_ARTMean,
        /// <summary>
        /// 体温1
        /// </summary>
        enm_TEMP1,
        /// <summary>
        ///  体温2
        /// </summary>
        enm_TEMP2,
        /// <summary>
        /// CO2
        /// </summary>
        enm_CO2,
        /// <summary>
        /// 不知道
        /// </summary>
        enm_Unknow
    }

    /// <summary>
    /// 持续用药的使用状态
    /// </summary>
    public enum enmOperateUseThing
    {
        /// <summary>
        /// 正在使用
        /// </summary>
        Continue_Medicine = 0,
        /// <summary>
        /// 已经被停止,需要重新启动才能使用
        /// </summary>
        Not_Continue_Medicine = 1,
        /// <summary>
        /// 输血中的状态
        /// </summary>
        In_Blood = 2,
        /// <summary>
        /// 输液中
        /// </summary>
        In_Liquid = 3,
        /// <summary>
        /// 一次性用药
        /// </summary>
        SingleDrug = 4,
        /// <summary>
        /// 持续用药
        /// </summary>
        ContinueDrug = 5,
        /// <summary>
        /// 补液
        /// </summary>
        SupplyLiquid = 6,
        /// <summary>
        /// 滴注（持续用药，同 ContinueDrug）
        /// </summary>
        Drop = ContinueDrug,
        /// <summary>
        /// 一次性用药（同 SingleDrug）
        /// </summary>
        OtTp_Once = SingleDrug,
        /// <summary>
        /// 持续用药（同 ContinueDrug）
        /// </summary>
        OtTp_Continue = ContinueDrug,
        /// <summary>
        /// 补液（同 SupplyLiquid）
        /// </summary>
        OtTp_SupplyLiquid = SupplyLiquid,
        /// <summary>
        /// 补液（同 SupplyLiquid）
        /// </summary>
        SuppleLiquid = SupplyLiquid,
        Modify = 7,
        NotModify = 8,
        ContinuousDrug = Continue_Medicine,
        NotContinuousDrug = Not_Continue_Medicine,
        Blood = In_Blood,
        Liquid = In_Liquid,
        单次药品 = SingleDrug,
        持续药品 = ContinueDrug,
        液体 = SupplyLiquid
    }

    /// <summary>
    /// 数据操作结果类型
    /// </summary>
    [Serializable]
    public enum enmOperationResult
    {
        /// <summary>
        /// 数据库操作成功
        /// </summary>
        DB_Succeed = 1,
        /// <summary>
        /// 数据库操作失败
        /// </summary>
        DB_Fail = 0,
        /// <summary>
        /// 参数错误
        /// </summary>
        Parameter_Error = -1,
        /// <summary>
        /// 记录已存在
        /// </summary>
        Record_Already_Exist = -10,
        /// <summary>
        /// 记录已删除
        /// </summary>
        Record_Already_Delete = -20,
        /// <summary>
        /// 记录已被修改
        /// </summary>
        Record_Already_Modify = -30,
        /// <summary>
        /// 没有权限
        /// </summary>
        Not_permission = -40
    }

    /// <summary>
    /// 排班类型
    /// </summary>
    public enum enmPlanTypeInfo
    { 
        /// <summary>
        /// 中班
        /// </summary>
        Middle_Shift = 0,
        /// <summary>
        /// 夜班
        /// </summary>
        Night_Shift = 1,
        /// <summary>
        /// 休假
        /// </summary>
        Break_Day = 2,
        /// <summary>
        /// 白班
        /// </summary>
        Day_Shift = 3,
        /// <summary>
        /// 缺班
        /// </summary>
        Abort_Shift = 4,
        /// <summary>
        /// 待命-上午
        /// </summary>
        Ache_AM_Shift = 5,
        /// <summary>
        /// 待命-下午
        /// </summary>
        Ache_PM_Shift = 6
    }



    /// <summary>
    /// [声明] 麻醉记录轨迹类型。
    /// </summary>
    public enum enmRecordTrackType
    {
        /// <summary>
        /// 缺省。
        /// </summary>
        Default,

        /// <summary>
        /// 麻醉踩查处。
        /// </summary>
        AnaCheckRoom
    }

    /// <summary>
    /// [声明] 麻药信息值显示模式。
    /// </summary>
    public enum enmDisplayMode
    {
        /// <summary>
        /// 点。
        /// </summary>
        Point,

        /// <summary>
        /// 线。
        /// </summary>
        Line,

        /// <summary>
        /// 混合。
        /// </summary>
        Mix
    }

    /// <summary>
    /// XML描述中基础节点与扩展节点的分界标识（即“扩展”这个词）。
    /// </summary>
    public enum enmAnaDrugXMLDesc
    {
        /// <summary>
        /// 基础与扩展节点的分界标识。
        /// </summary>
        Flag,

        /// <summary>
        /// 药剂ID。
        /// </summary>
        DrugID,

        /// <summary>
        /// 药剂名称。
        /// </summary>
        DrugName,

        /// <summary>
        /// 单位ID。
        /// </summary>
        UnitID,

        /// <summary>
        /// 单位名称。
        /// </summary>
        UnitName,

        /// <summary>
        /// 用药途径ID。
        /// </summary>
        RouteID,

        /// <summary>
        /// 用药途径名称。
        /// </summary>
        RouteName,

        /// <summary>
        /// 药剂配比。
        /// </summary>
        Chroma,

        /// <summary>
        /// 药剂用量。
        /// </summary>
        Qnantity,

        /// <summary>
        /// 输注速度。
        /// </summary>
        Speed
    }

    /// <summary>
    /// 麻醉记录数据版本。
    /// </summary>
    [Serializable]
    public enum EnmAnaRecordVersion
    {
        /// <summary>
        /// 老版本。
        /// </summary>
        VerOld = 0,

        /// <summary>
        /// 新版本（2015版）。
        /// </summary>
        Ver2015 = 1,

        /// <summary>
        /// 新版本（2015版，同 Ver2015）。
        /// </summary>
        Version_2015 = Ver2015,

        /// <summary>
        /// 数据库架构3.0（2015版打印，同 Ver2015）。
        /// </summary>
        iCare麻醉记录单数据库架构升级程序3_0 = Ver2015,

        /// <summary>
        /// 老版本记录单，医院接口自定义显示间隔。
        /// </summary>
        TelmeLor_WithoutKoala = 2
    }

    /// <summary>
    /// 趋势参数点的描绘符号类型（与 clsParamTypeInfo.m_intParamType 比较）
    /// </summary>
    public enum enDepict
    {
        /// <summary>
        /// 分类符号（●▲∧∨×等）
        /// </summary>
        DepictItemCategory = 0,
        /// <summary>
        /// 三角
        /// </summary>
        Triangle = 1,
        /// <summary>
        /// 曲线
        /// </summary>
        Curve = 2,
        /// <summary>
        /// 反贝塞尔（仿体外循环曲线标记）
        /// </summary>
        ReverseBazier = 3,
        /// <summary>
        /// 贝塞尔（体温）
        /// </summary>
        Bazier = 4,
        /// <summary>
        /// 方框（血压）
        /// </summary>
        Square = 5,
        /// <summary>
        /// 圆环（字母）
        /// </summary>
        Ring = 6,
        /// <summary>
        /// 倒三角
        /// </summary>
        ReverseTriangle = 7,
        /// <summary>
        /// 字符
        /// </summary>
        DepictItemChat = 13
    }

    /// <summary>
    /// 编号的编排样式
    /// </summary>
    public enum EnmTagNOStyle
    {
        /// <summary>
        /// 竖起来的圆 ⑴
        /// </summary>
        e_Type1 = 1,
        /// <summary>
        /// &lt;1&gt;
        /// </summary>
        e_Type2 = 2,
        /// <summary>
        /// 圆圈 ①
        /// </summary>
        e_Type3 = 3,
        /// <summary>
        /// 带点 ⒈
        /// </summary>
        e_Type4 = 4,
        /// <summary>
        /// 1)
        /// </summary>
        e_Type5 = 5
    }
}
