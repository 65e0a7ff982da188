namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 保存动作: 新增/修改 (clsCtl_ReceiveExamineRecord.m_mthSave: 1 新增, 其他 修改).
    /// (no file held the enum; written from its caller ctlReceiveExamineRecord)
    /// </summary>
    public enum EnumActionCode
    {
        Insert = 1,
        Modify = 2
    }

    /// <summary>
    /// 健康档案通用定义 (no file held it; written from its caller ctlReceiveExamineRecord)
    /// </summary>
    public static class Enum_GenerallyEHRDal
    {
        /// <summary>
        /// 打开查找居民(frmLookUp.M_intInhabitantType)的界面类型
        /// </summary>
        public enum ViewType
        {
            /// <summary>健康档案界面</summary>
            HealthRecordView = 0
        }
    }
}
