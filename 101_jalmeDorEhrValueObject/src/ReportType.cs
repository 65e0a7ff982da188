using System;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 报表类型
    /// </summary>
    [Serializable]
    public enum ReportType
    {
        /// <summary>
        /// 节点
        /// </summary>
        Node = -1,

        /// <summary>
        /// 儿童基本情况
        /// </summary>
        ChildHealthCare = 0,

        /// <summary>
        /// 男婴儿不低于正常值人数统计表
        /// </summary>
        ChildAppraiseMale = 1,

        /// <summary>
        /// 女婴儿不低于正常值人数统计表
        /// </summary>
        ChildAppraiseFemale = 2,

        /// <summary>
        /// 孕产妇保健登记
        /// </summary>
        WomanCheckRegister = 3,

        /// <summary>
        /// 6个月-岁喂养情况
        /// </summary>
        FeedSituation = 4,

        /// <summary>
        /// 系统管理各项统计
        /// </summary>
        SystemManageStatistics = 5,

        /// <summary>
        /// 孕产妇保健管理统计
        /// </summary>
        WomanHealthManage = 6,

        /// <summary>
        /// 0-6岁儿童保健工作情况
        /// </summary>
        ChildHealthWork = 7,

        /// <summary>
        /// 0-6岁儿童保健月统计
        /// </summary>
        ChildHealthByMonth = 8,

        /// <summary>
        /// 新生儿访视情况统计 
        /// </summary>
        PageMentCheckedStatics = 9,

        /// <summary>
        /// 慢性病随访情况统计
        /// </summary>
        ChronicNeedVisits = 10,

        /// <summary>
        /// 传染病月报统计
        /// </summary>
        InfReportByMonth = 50,

        /// <summary>
        /// 传染病种族统计
        /// </summary>
        InfReportRace = 51,

        /// <summary>
        /// 年龄段分布
        /// </summary>
        InfReportAgeDistribution = 52,

        /// <summary>
        /// 传染病结构统计
        /// </summary>
        InfReportByStruct = 53,

        /// <summary>
        /// 同期传染病比较
        /// </summary>
        InfReportByCompare = 54,

        /// <summary>
        /// 传染病地区统计
        /// </summary>
        InfReportByAddress = 55,

        /// <summary>
        /// 种族统计
        /// </summary>
        ChronicsManageRace = 56,



        /// <summary>
        /// Values are explicit and have gaps (-1, 0 to 10, 50 to 56, 100 to 101). If stored as
        /// numbers they map back by value, so an existing value must not change. An int outside the
        /// set casts to an unnamed ReportType without error.
        /// </summary>
        Report_3_1_1 = 100,

        /// <summary>
        /// Reusing any listed number for a new member would make two report kinds
        /// indistinguishable.
        /// </summary>
        Report_3_1_2 = 101,
    }
}
