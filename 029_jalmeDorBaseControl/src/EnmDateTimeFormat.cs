namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 掩码日期框的日期格式. 真正的格式只有五种(年月日、年月日时分、年月、年、时分),
    /// 其余名称是各窗体设计器里使用的别名, 与对应的格式同值.
    /// </summary>
    public enum EnmDateTimeFormat
    {
        /// <summary>yyyy年MM月dd日</summary>
        YearMonthDay = 0,
        /// <summary>yyyy年MM月dd日 HH时mm分</summary>
        YearMonthDayHourMinute = 1,
        /// <summary>yyyy年MM月</summary>
        YearMonth = 2,
        /// <summary>yyyy年</summary>
        Year = 3,
        /// <summary>HH时mm分</summary>
        HourMinute = 4,

        #region 年月日的别名
        Chinese_LongDateFormatTimeHM = YearMonthDay,
        DATE = YearMonthDay,
        Date = YearMonthDay,
        DateBase = YearMonthDay,
        DateChineseDay = YearMonthDay,
        DateDay = YearMonthDay,
        DateEastern = YearMonthDay,
        DateInChi = YearMonthDay,
        DateLong = YearMonthDay,
        DateOnly = YearMonthDay,
        DateTime1 = YearMonthDay,
        DateTimeFormat = YearMonthDay,
        DateTimeToMinuteFormat = YearMonthDay,
        DateWithYear = YearMonthDay,
        DateWithoutSecond = YearMonthDay,
        Default = YearMonthDay,
        DefaultDateFormat = YearMonthDay,
        EngDateSplitCn = YearMonthDay,
        EnmDateFormat_CHSState = YearMonthDay,
        Format3 = YearMonthDay,
        Format_yyyyMMdd_Chinese = YearMonthDay,
        Legal = YearMonthDay,
        LongDate = YearMonthDay,
        LongDateTime = YearMonthDay,
        ShortDate = YearMonthDay,
        SimpleChina = YearMonthDay,
        Standard = YearMonthDay,
        YMD = YearMonthDay,
        YMDHMS = YearMonthDay,
        YYYYMMDD_ZH = YearMonthDay,
        YYYY_MM_DD = YearMonthDay,
        YYYY年_MM月_DD日 = YearMonthDay,
        YearMonthDayChinese = YearMonthDay,
        YearToDate = YearMonthDay,
        YearToDay = YearMonthDay,
        _normal = YearMonthDay,
        _长日期_年月日 = YearMonthDay,
        yMd = YearMonthDay,
        yyyy55nowMM55nowdd93yyyy5595 = YearMonthDay,
        yyyyMMdd = YearMonthDay,
        yyyyMMdd_Chinese = YearMonthDay,
        yyyy__mm_月_dd_日 = YearMonthDay,
        yyyy_yearCHN_MM_monthCHN_dd_dayCHN = YearMonthDay,
        yyyynMMyddr = YearMonthDay,
        yyyy年MM月dd日 = YearMonthDay,
        中文年月日 = YearMonthDay,
        年月日 = YearMonthDay,
        日期 = YearMonthDay,
        长日期 = YearMonthDay,
        长时间格式 = YearMonthDay,
        #endregion

        #region 年月日时分的别名
        DateHourMinute = YearMonthDayHourMinute,
        DateTimeFull = YearMonthDayHourMinute,
        FormatWithTime1 = YearMonthDayHourMinute,
        _2 = YearMonthDayHourMinute,
        yMd_hm = YearMonthDayHourMinute,
        yyyyMMddHHmm = YearMonthDayHourMinute,
        yyyyMMdd_HHmm = YearMonthDayHourMinute,
        #endregion

        #region 年月的别名
        YYYYMotnthDayDaY = YearMonth,
        YearAndMonth = YearMonth,
        YearMonthInChi = YearMonth,
        yyyy年M月 = YearMonth,
        #endregion

        #region 年的别名
        YearMonthChinese = Year,
        yyyy年 = Year,
        年 = Year,
        #endregion

        #region 时分的别名
        Format7 = HourMinute,
        TotalpPregnancy = HourMinute,
        #endregion
    }
}
