namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// 诊疗项目按所含收费项目个数过滤 (frmOrderdic的使用状态单选: 1 全部, 2 一个, 3 没有, 4 多个; clsCtl_Orderdic.useMark)
    /// </summary>
    public enum crdClinicRecipeEnum
    {
        /// <summary>只含一个收费项目</summary>
        NotSelectedCount = 2,
        /// <summary>不含收费项目</summary>
        ZeroCount = 3,
        /// <summary>含多个收费项目</summary>
        MuchCount = 4
    }
}
