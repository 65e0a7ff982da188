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
        enm_StartDateTime = 4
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
        RecycleOutBody=4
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
        In_Liquid = 3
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
        Ver2015 = 1
    }
}
