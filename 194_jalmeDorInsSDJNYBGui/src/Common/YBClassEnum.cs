namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 医保类别: 市医保 / 省直医保 (frmYBCustomerManage.ybEnum, YBProjectApiProvider.Build, YBProvider.Build).
    /// </summary>
    public enum YBClassEnum
    {
        /// <summary>省直医保</summary>
        ShengFenvelioYiBao = 1,
        /// <summary>市医保</summary>
        ShiYiBao = 0
    }

    /// <summary>
    /// 对照目录类别 (ICDMatchedManage): ICD 疾病诊断, 其他为手术/计划生育.
    /// </summary>
    public enum CodeEnum
    {
        ICD = 0,
        IcdCode = ICD,
        OprnCode = 1
    }

}
