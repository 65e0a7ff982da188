namespace jalmeDor.Base.Rpt.Gui
{
    /// <summary>
    /// 数据窗体报表类型：frmDataWindowReportBase(Ex).DataWindowReportType 以此选择导出方式
    /// </summary>
    public enum enmDataWindowReportType
    {
        /// <summary>
        /// 普通数据窗(导出为Excel)
        /// </summary>
        PtDw,
        /// <summary>
        /// 报表数据窗
        /// </summary>
        RptDw,
        /// <summary>
        /// 多数据窗
        /// </summary>
        MultiDw
    }
}
