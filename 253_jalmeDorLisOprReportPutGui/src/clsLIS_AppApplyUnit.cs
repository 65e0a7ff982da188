namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 选中的申请单元(申请项目)
    /// </summary>
    public class clsLIS_AppApplyUnit
    {
        /// <summary>
        /// 申请单元ID
        /// </summary>
        public string m_StrApplyUnitID;
        /// <summary>
        /// 申请单元名称
        /// </summary>
        public string m_StrApplyUnitName;

        /// <summary>
        /// 列表中显示申请单元名称
        /// </summary>
        public override string ToString()
        {
            return m_StrApplyUnitName;
        }
    }

    /// <summary>
    /// 默认的检验报告(报告组); 控制类只缓存并清空它
    /// </summary>
    public class clsLIS_AppCheckReport
    {
    }
}
