/*
 * Enumerates report kinds as explicitly numbered members in three bands (0–10, 50–56 and 100–101),
 * plus -1.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public enum ReportType
    {
        /// <summary>
        /// This is the only negative member. An unassigned ReportType field is 0, which is
        /// ChildHealthCare, not this value.
        /// </summary>
        Node = -1,
        ChildHealthCare = 0,
        ChildAppraiseMale = 1,
        ChildAppraiseFemale = 2,
        WomanCheckRegister = 3,
        FeedSituation = 4,
        SystemManageStatistics = 5,
        WomanHealthManage = 6,
        ChildHealthWork = 7,
        ChildHealthByMonth = 8,
        PageMentCheckedStatics = 9,
        ChronicNeedVisits = 10,


        InfReportByMonth = 50,
        InfReportRace = 51,
        InfReportAgeDistribution = 52,
        InfReportByStruct = 53,
        InfReportByCompare = 54,
        InfReportByAddress = 55,
        ChronicsManageRace = 56,

        Report_3_1_1 =100,
        Report_3_1_2 = 101,
    }
}
