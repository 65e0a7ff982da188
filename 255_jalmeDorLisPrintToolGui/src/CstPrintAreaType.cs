namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 当前打印区域(与 clsPrintLisReportBase.m_intCurrentPrintType 取值相同)
    /// </summary>
    public enum CstPrintAreaType
    {
        /// <summary>
        /// 抬头及检验项目
        /// </summary>
        ResultItemArea = 1,
        /// <summary>
        /// 图形检验项目
        /// </summary>
        ImageArea = 2,
        /// <summary>
        /// 实验室提示
        /// </summary>
        SummaryArea = 3,
        /// <summary>
        /// 附注
        /// </summary>
        AnnotationArea = 4,
        /// <summary>
        /// 打印完成
        /// </summary>
        End = 5
    }
}
